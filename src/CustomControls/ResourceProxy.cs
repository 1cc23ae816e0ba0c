//---------------------------------------------------------------------
//
// File: ResourceProxy.cs
//
// Description:
// Resource proxy.  Single Resource manager for all resources.  Centralizes access for easier testing
// and provides a way to override the behaivior of the form resources.
//
//---------------------------------------------------------------------
using System;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using Intuit.FenriVex.UI.CustomControls.Properties;
using Intuit.FenriVex.UI.InterOpUtils;

namespace Intuit.FenriVex.UI.CustomControls
{
    /// <summary>
    /// Singleton wrapper around the assembly's ResourceManager. Members are virtual so a subclass
    /// can replace font and string lookup.
    /// </summary>
    public class ResourceProxy
    {
        #region Single Instance
        /// <summary>
        /// static embedded singleton instance ensure that only one proxy is used
        /// </summary>
        private static readonly ResourceProxy sm_instance = new ResourceProxy();
        /// <summary>
        /// Accessibility into singleton through an exposed property.
        /// </summary>
        public static ResourceProxy Instance
        {
            get { return ResourceProxy.sm_instance; }
        }
        
        /// <summary>
        /// private construtor of the singleton
        /// </summary>
        private ResourceProxy()
        {
            m_ResourceManager = Properties.Resources.ResourceManager;
        }

        #endregion

        private ResourceManager m_ResourceManager;
        private Font m_ApplicationFont;

        /// <summary>
        /// Sets the control font to the application font.
        /// </summary>
        /// <param name="control">Control to set the font on.</param>
        public virtual void SetControlFont(Control control)
        {
            control.Font = GetApplicationFont();
        }

        /// <summary>
        /// Get the Application Font for the current locale as defined in the .resx file
        /// </summary>
        /// <returns>The application font</returns>
        public virtual Font GetApplicationFont()
        {
            // The font is built on first use and cached for the proxy's lifetime. Every control
            // shares this one Font instance, and a later change of UI culture does not rebuild it.
            if (m_ApplicationFont == null)
            {
                try
                {
                    string fontName = m_ResourceManager.GetString("APPLICATION_FONT_NAME");
                    // Size and charset are parsed with the invariant culture, so resource text
                    // such as "8.25" becomes 8.25f under every locale. A missing entry converts to
                    // 0, and a zero-size Font throws, which lands in the catch.
                    float fontSize = Convert.ToSingle(m_ResourceManager.GetString("APPLICATION_FONT_SIZE"), CultureInfo.InvariantCulture);
                    byte fontCharset = Convert.ToByte(m_ResourceManager.GetString("APPLICATION_FONT_CHARSET"), CultureInfo.InvariantCulture);

                    m_ApplicationFont = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, fontCharset);
                }
                catch (Exception exc)
                {
                    Operations.Manager.SEVERE_ERROR_MSG("Exception: {0}", exc.ToString());
                    // Any failure while building the font falls back to the system default, so
                    // callers never receive null.
                    m_ApplicationFont = SystemFonts.DefaultFont;
                }
            }

            return m_ApplicationFont;
        }

        public virtual string GetString(string name)
        {
            return m_ResourceManager.GetString(name);
        }

        public virtual string ValidCurrencyStringCharacters()
        {
            // Culture values are read on each call, so the result follows the thread culture at
            // call time. For en-US this gives "- $ 0 1 2 3 4 5 6 7 8 9  , .", with a double space
            // because the digit list ends in a space.
            return string.Format("{0} {1} {2} {3} {4}", Thread.CurrentThread.CurrentCulture.NumberFormat.NegativeSign,
                Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencySymbol, GetNativeDigits(),
                Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyGroupSeparator,
                Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
        }

        public virtual string ValidPercentStringCharacters()
        {
            return string.Format("{0} {1} {2} {3} {4}", Thread.CurrentThread.CurrentCulture.NumberFormat.NegativeSign,
                Thread.CurrentThread.CurrentCulture.NumberFormat.PercentSymbol, GetNativeDigits(),
                Thread.CurrentThread.CurrentCulture.NumberFormat.PercentGroupSeparator,
                Thread.CurrentThread.CurrentCulture.NumberFormat.PercentDecimalSeparator);
        }

        /// <summary>
        /// Lists the current culture's native digits, each followed by one space, including after
        /// the last digit.
        /// </summary>
        private string GetNativeDigits()
        {
            StringBuilder sb = new StringBuilder();

            foreach (string digit in Thread.CurrentThread.CurrentCulture.NumberFormat.NativeDigits)
            {
                sb.Append(digit);
                sb.Append(" ");
            }

            return sb.ToString();
        }
    }
}
