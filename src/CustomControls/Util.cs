using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using Intuit.FenriVex.UI.InterOpUtils;

namespace Intuit.FenriVex.UI.CustomControls
{
    /// <summary>
    /// Utility class
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// Tries to parse a string representation of percent and return a double 
        /// representation of the parsed percent.
        /// 
        /// Percent is defined to be the decimalized percentage value, in other words percent
        /// value 10% is defined to be 0.1.
        /// </summary>
        /// <param name="percentageString">a string representation of percentage - e.g. 10%</param>
        /// <param name="percentageValue">a double representation of the decimalized value of the 
        /// percentageString - e.g. 0.1</param>
        /// <returns>returns true if parsing was successful otherwise false</returns>
        public static bool TryParsePercentString(string percentageString, out double percentageValue)
        {
            // A null or empty string returns false with NaN. Text that fails to parse also returns
            // false, but with 0, because double.TryParse always writes its out argument.
            bool isParseSuccessful = false;
            percentageValue = double.NaN;
            if (!String.IsNullOrEmpty(percentageString))
            {
                // Every occurrence of the current culture's percent symbol is stripped, so "10%"
                // and "%10" both parse. The remaining digits are read with the same culture's
                // number rules.
                percentageString = percentageString.Replace(Thread.CurrentThread.CurrentCulture.NumberFormat.PercentSymbol, "");
                if (double.TryParse(percentageString, out percentageValue))
                {
                    // The value is decimalized, e.g. "12.5%" parses to 12.5 and becomes 0.125.
                    percentageValue = percentageValue / 100.0;
                    isParseSuccessful = true;
                }
            }
            return isParseSuccessful;
        }

        /// <summary>
        /// Can be used to convert a percent double value to a percent string for presentation.
        /// </summary>
        /// <param name="percentValue">the double representation of the percent value. 
        /// Percent is defined to be the decimalized percentage value, in other words
        /// a percent value 10% is defined to be 0.1.</param>
        /// <param name="includePercentSymbol">bool indicating whether the percent 
        /// symbol should be included in the string.</param>
        /// <returns>returns a string representation of the percentValue</returns>
        public static string Double2PercentString(double percentValue, bool includePercentSymbol)
        {
            // "P" multiplies by 100 and uses the current culture with two decimals by default,
            // e.g. 0.125 gives 12.50 plus the culture's percent symbol.
            string percentString = percentValue.ToString("P");
            if (!includePercentSymbol)
            {
                // Only the symbol is removed. Any space the culture's pattern places beside it
                // stays in the string.
                percentString = percentString.Replace(Thread.CurrentThread.CurrentCulture.NumberFormat.PercentSymbol, "");
            }
            return percentString;
        }


        /// <summary>
        /// Can be used to convert a currency string to a currency double value.
        /// </summary>
        /// <param name="currencyString">string representation of the currency 
        /// that should be converted in to a double.</param>
        /// <param name="dblValue">a double representation of the value of 
        /// the currencyString.</param>
        /// <returns>returns true if parsing was successful otherwise false.
        /// </returns>
        public static bool TryParseCurrencyString(string currencyString, out double dblValue)
        {
            bool ifParseSuccessful = false;
            // If parsing fails, dblValue keeps NaN because the assignment below never completes.
            dblValue = double.NaN;
            try
            {
                // NumberStyles.Currency accepts the current culture's currency symbol, group
                // separators, decimals and parenthesised negatives.
                dblValue =
                double.Parse(currencyString, NumberStyles.Currency);
                ifParseSuccessful = true;
            }
            catch (FormatException)
            {
            }
            catch (Exception e)
            {
                // Null input (ArgumentNullException) and out-of-range input (OverflowException)
                // end up here. They are logged as warnings and return false. Plain format errors
                // return false without logging.
                Operations.Manager.WARNING_MSG("Exception: {0}", e.ToString());
            }
            return ifParseSuccessful;
        }

        /// <summary>
        /// Can be used to convert a currency double value to a currency string for presentation.
        /// </summary>
        /// <param name="currencyValue">a double representation of a currency</param>
        /// <param name="includeCurrencySymbol">bool indicating whether the currency 
        /// symbol should be included in the string.</param>
        /// <returns>a string representation of the currencyValue</returns>
        public static string Double2CurrencyString(double currencyValue, bool includeCurrencySymbol)
        {
            // "C" uses the current culture's currency symbol, negative pattern and default number
            // of decimals.
            string currencyString = currencyValue.ToString("C");
            if (!includeCurrencySymbol)
            {
                currencyString = currencyString.Replace(Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencySymbol, "");
            }
            return currencyString;
        }

        /// <summary>
        ///  Handles converting a double to a currency string, and will allow a user to
        ///  specify whether or not to override the negative sign to use parenthesis. This 
        ///  can be useful when the table which a currency string will be displayed in 
        ///  currently only allows a single currency alignment to be specified for the 
        ///  positive and negative sign. by specifying overrideNegativeSign to true,
        ///  then the table display string may not have to change its negative currency
        ///  string formatting.
        /// </summary>
        /// <param name="currencyValue">the double representation of the currency</param>
        /// <param name="includeCurrencySymbol">indicates whether the returned string 
        /// should include the currency symbol</param>
        /// <param name="overrideNegativeSign">indicates whether the double negative
        /// sign should be overridden to use parenthesis.</param>
        public static string Double2CurrencyString(double currencyValue,
            bool includeCurrencySymbol, bool overrideNegativeSign)
        {
            string currencyString = String.Empty;
            if (overrideNegativeSign)
            {
                // clone the number format. const enumeration identifying
                // NumberFormatInfo currency negative pattern 0 is ($n), in parentheses.
                NumberFormatInfo nfi = Thread.CurrentThread.CurrentCulture.NumberFormat.Clone() as NumberFormatInfo;
                nfi.CurrencyNegativePattern = 0;
                currencyString = currencyValue.ToString("C", nfi);
            }
            else
            {
                currencyString = currencyValue.ToString("C");
            }

            if (!includeCurrencySymbol)
            {
                // The symbol is looked up on the thread culture, which matches the symbol in the
                // clone above.
                currencyString = currencyString.Replace(Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencySymbol, "");
            }
            return currencyString;
        }

        /// <summary>
        /// Returns how many decimal places a double number has
        /// </summary>
        /// <param name="value">number that you want to know the number of decimal places for</param>
        /// <returns>the number of decimal places a value has</returns>
        public static int NumberOfDecimalPlaces(double value)
        {
            int decimalPlaces = 0;
            // NaN and infinities report 0 places.
            if (!double.IsNaN(value) && !double.IsInfinity(value))
            {
                // The double-to-Decimal conversion keeps at most 15 significant digits, so 0.1
                // counts as 1 place, not its long binary expansion. Magnitudes beyond Decimal's
                // range throw OverflowException.
                Decimal decimalValue = (Decimal)value;
                while ((decimalValue % 1) != 0)
                {
                    // Each pass shifts one digit left, e.g. 2.375 -> 23.75 -> 237.5 -> 2375 gives
                    // 3.
                    decimalValue *= 10;
                    decimalPlaces += 1;
                }
            }
            return decimalPlaces;
        }

        /// <summary>
        /// Traverses the control set from the input currentControl, following the ActiveControl().
        /// This method will return the first "control" in the list that is not a container. The container
        /// type of controls may have incorrect/not updated ActiveControl information.
        /// 
        /// </summary>
        public static Control FindActiveControl(Control currentControl)
        {
            Control aControl = null;
            // If the check fails, the result stays null.
            if (Operations.Manager.VERIFY_MSG(null != currentControl, "Control parameter to FindActiveControl() cannot be null."))
            {
                // in the event that the current control is a container control
                // then - let try to follow its active control.
                ContainerControl cntlr = currentControl as ContainerControl;
                if ((null != cntlr) && (null != cntlr.ActiveControl))
                {
                    // Recursion continues through nested containers until it reaches a
                    // non-container, or a container with no active control.
                    aControl = FindActiveControl(cntlr.ActiveControl);
                }
                else
                {
                    // otherwise the current control is the active control.
                    aControl = currentControl;
                }
            }

            return aControl;
        }

        /// <summary>
        /// Returns true if the control or any ancestor is sited in a designer in design mode. Null
        /// input returns false.
        /// </summary>
        public static bool IsInDesignMode(Control targetControl)
        {
            // If this control is not being hosted, most likely it's on it's own container somewhere and at runtime.
            Boolean result = false;
            for (Control aControl = targetControl; aControl != null; aControl = aControl.Parent)
            {
                if (aControl.Site != null && aControl.Site.DesignMode == true)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }
    }
}
