/*
 * Defines the numeric codes for reporting periods as an enum nested in a static class.
 */
namespace Intuit.FenriVex
{
    /// <summary>
    /// enumerated types for Reporting Period
    /// </summary>
    public static class Periods
    {
        public enum ReportingPeriodType
        {
            /// <summary>
            /// Monthly is 0, so a default-initialized value of this enum reads as monthly.
            /// </summary>
            REPORTINGPERIOD_MONTHLY = 0,

            REPORTINGPERIOD_QUARTER1 = 1,
            REPORTINGPERIOD_QUARTER2 = 2,
            REPORTINGPERIOD_QUARTER3 = 3,

            /// <summary>
            /// The twelve annual members follow month order from 4, so MAR is 4 + 2 = 6.
            /// </summary>
            REPORTINGPERIOD_ANNUAL_JAN = 4,
            REPORTINGPERIOD_ANNUAL_FEB = 5,
            REPORTINGPERIOD_ANNUAL_MAR = 6,
            REPORTINGPERIOD_ANNUAL_APR = 7,
            REPORTINGPERIOD_ANNUAL_MAY = 8,
            REPORTINGPERIOD_ANNUAL_JUN = 9,
            REPORTINGPERIOD_ANNUAL_JUL = 10,
            REPORTINGPERIOD_ANNUAL_AUG = 11,
            REPORTINGPERIOD_ANNUAL_SEP = 12,
            REPORTINGPERIOD_ANNUAL_OCT = 13,
            REPORTINGPERIOD_ANNUAL_NOV = 14,
            REPORTINGPERIOD_ANNUAL_DEC = 15,

            REPORTINGPERIOD_BIMONTHLY1 = 16,
            REPORTINGPERIOD_BIMONTHLY2 = 17,

            REPORTINGPERIOD_BIANNUAL1 = 18,
            REPORTINGPERIOD_BIANNUAL2 = 19,
            REPORTINGPERIOD_BIANNUAL3 = 20,
            REPORTINGPERIOD_BIANNUAL4 = 21,
            REPORTINGPERIOD_BIANNUAL5 = 22,
            REPORTINGPERIOD_BIANNUAL6 = 23,

            /// <summary>
            /// Its value sits far above the 0 to 23 range used by the other members.
            /// </summary>
            ReportingPeriodType_DUMMY = 0x7fff
        }
    }
}
