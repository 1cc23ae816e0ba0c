/*
 * Checks that the period box fills its five periods on first paint. Through the five period events
 * wired to the endings box in the constructor, each chosen period refills the endings box with its
 * own entries. Both boxes hold PeriodComboBox.ListEntry items, and the tests compare their display
 * texts.
 */
using System;
using System.Linq;
using Intuit.FenriVex.UI.CustomControls;
using Xunit;
using ReportingPeriodType = Intuit.FenriVex.Periods.ReportingPeriodType;

namespace Intuit.FenriVex.UI.CustomControls.Tests
{
    public class PeriodComboBoxTests : HostedTest
    {
        private readonly PeriodComboBox m_Periods = new PeriodComboBox();
        private readonly PeriodEndingComboBox m_Endings = new PeriodEndingComboBox();

        public PeriodComboBoxTests()
        {
            m_Periods.MonthlySelected += m_Endings.OnMonthlySelected;
            m_Periods.BimonthlySelected += m_Endings.OnBimonthlySelected;
            m_Periods.QuarterlySelected += m_Endings.OnQuarterlySelected;
            m_Periods.BiannualSelected += m_Endings.OnBiannualSelected;
            m_Periods.AnnualSelected += m_Endings.OnAnnualSelected;
        }

        private static string[] Texts(System.Windows.Forms.ComboBox box)
        {
            return box.Items.Cast<PeriodComboBox.ListEntry>().Select(item => item.DisplayText).ToArray();
        }

        [Fact]
        public void FirstPaintFillsThePeriodsAndTheEndingBoxFollowsTheChoice()
        {
            m_Periods.DefaultValue = ReportingPeriodType.REPORTINGPERIOD_QUARTER1;
            // Hosting paints the boxes, which fills the period list and applies the default.
            Host(m_Periods, m_Endings);

            Assert.Equal(new[] { "Monthly", "Bimonthly", "Quarter", "Bianual", "Annual" }, Texts(m_Periods));
            Assert.Equal(ReportingPeriodType.REPORTINGPERIOD_QUARTER1, m_Periods.SelectedPeriod);
            // A quarterly period gives three year-end endings, with the first selected and the box
            // enabled.
            Assert.Equal(new[] { "Every year on December 31", "Every year on September 30", "Every year on October 31" }, Texts(m_Endings));
            Assert.Equal(0, m_Endings.SelectedIndex);
            Assert.True(m_Endings.Enabled);

            m_Periods.SelectedPeriod = ReportingPeriodType.REPORTINGPERIOD_MONTHLY;
            // Monthly has no endings, so the box shows one blank entry and is disabled.
            Assert.Equal(new[] { " " }, Texts(m_Endings));
            Assert.False(m_Endings.Enabled);
        }

        [Fact]
        public void EachPeriodListsItsOwnEndingsFromTheResources()
        {
            Host(m_Periods, m_Endings);

            m_Periods.SelectedPeriod = ReportingPeriodType.REPORTINGPERIOD_BIMONTHLY1;
            Assert.Equal(new[] { "Every month on last day", "Every month on 15th" }, Texts(m_Endings));
            m_Periods.SelectedPeriod = ReportingPeriodType.REPORTINGPERIOD_BIANNUAL6;
            Assert.Equal(6, m_Endings.Items.Count);
            // Carriage returns are removed so the check holds whatever line ending the resource
            // text uses.
            Assert.Equal("Every year on September 30\nand March 31", Texts(m_Endings)[1].Replace("\r", ""));
            m_Periods.SelectedPeriod = ReportingPeriodType.REPORTINGPERIOD_ANNUAL_DEC;
            Assert.Equal(12, m_Endings.Items.Count);
            // With ANNUAL_DEC chosen, the endings box selects ANNUAL_JAN.
            Assert.Equal(ReportingPeriodType.REPORTINGPERIOD_ANNUAL_JAN, m_Endings.SelectedValue);
            Assert.True(m_Endings.Enabled);
        }

        [Fact]
        public void WithoutADefaultNothingIsSelectedAndNoEventIsRaised()
        {
            int raised = 0;
            m_Periods.MonthlySelected += (s, e) => raised++;
            Host(m_Periods, m_Endings);

            Assert.Equal(5, m_Periods.Items.Count);
            // With no default, the box selects nothing, reports the DUMMY period and raises no
            // event, so the endings box stays empty.
            Assert.Equal(ReportingPeriodType.ReportingPeriodType_DUMMY, m_Periods.SelectedPeriod);
            Assert.Equal(0, raised);
            Assert.Empty(m_Endings.Items);

            // A later paint does not fill the list a second time.
            Form.Refresh();
            Assert.Equal(5, m_Periods.Items.Count);
        }

        [Fact]
        public void AnItemThatIsNotAPeriodIsSkippedAndCannotBeSelected()
        {
            Host(m_Periods, m_Endings);
            // A plain string is put ahead of the periods.
            m_Periods.Items.Insert(0, "not a period");

            m_Periods.SelectedPeriod = ReportingPeriodType.REPORTINGPERIOD_ANNUAL_DEC;
            // Setting SelectedPeriod skips the string and still finds its period, while selecting
            // the string by index throws.
            Assert.Equal(ReportingPeriodType.REPORTINGPERIOD_ANNUAL_DEC, m_Periods.SelectedPeriod);
            Assert.Throws<ArgumentException>(() => m_Periods.SelectedIndex = 0);
        }
    }
}
