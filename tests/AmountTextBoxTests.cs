/*
 * Checks how the amount box treats its text when the focus leaves it. A valid amount is rewritten
 * in grouped two-decimal form, and an invalid or out-of-range amount brings a warning and keeps
 * the focus. An empty box is left as it is. Each test moves the focus into the box and then out to
 * a plain text box, pumping messages so the focus events run.
 */
using System.Windows.Forms;
using Xunit;

namespace Intuit.FenriVex.UI.CustomControls.Tests
{
    public class AmountTextBoxTests : HostedTest
    {
        private readonly AmountTextBox m_Amount = new AmountTextBox();
        private readonly TextBox m_Other = new TextBox();

        public AmountTextBoxTests()
        {
            Host(m_Amount, m_Other);
        }

        /// <summary>Types the text into the amount box, then moves the focus on to the other box.</summary>
        private void TypeAndLeave(string text)
        {
            m_Amount.Focus();
            // DoEvents lets the focus change and its events finish before the text is set.
            Application.DoEvents();
            m_Amount.Text = text;
            m_Other.Focus();
            Application.DoEvents();
        }

        /// <summary>Gives the focus back to the amount box, then leaves it again without typing.</summary>
        private void LeaveAgain()
        {
            m_Amount.Focus();
            Application.DoEvents();
            m_Other.Focus();
            Application.DoEvents();
        }

        [Fact]
        public void AValidAmountIsReformattedOnLeaving()
        {
            int changes = 0;
            m_Amount.TextChanged += (s, e) => changes++;
            TypeAndLeave("$1234.5");
            Assert.Equal("1,234.50", m_Amount.Text);
            // Two changes are expected: one when "$1234.5" is typed and one when leaving rewrites
            // it to "1,234.50".
            Assert.Equal(2, changes);
            TypeAndLeave("-7");
            // A negative amount comes back in parentheses, so "-7" becomes "(7.00)".
            Assert.Equal("(7.00)", m_Amount.Text);
            Assert.Empty(Manager.Messages);
            Assert.Same(m_Other, Form.ActiveControl);
        }

        [Theory]
        [InlineData("12abc", "AMOUNT_INVALIDCHARACTER")]
        [InlineData("12.345", "AMOUNT_INVALIDDECIMAL_DIGITS")]
        public void AnInvalidAmountWarnsAndKeepsTheFocus(string typed, string resource)
        {
            TypeAndLeave(typed);
            // Exactly one warning is expected, made of "WARNING: " and the resource text, and the
            // typed text stays unchanged.
            Assert.Equal(new[] { "WARNING: " + ResourceProxy.Instance.GetString(resource) }, Manager.Messages);
            Assert.Equal(typed, m_Amount.Text);
            Assert.True(m_Amount.Focused);

            LeaveAgain();
            // Leaving again without typing warns a second time.
            Assert.Equal(2, Manager.Messages.Count);
            Assert.Equal(typed, m_Amount.Text);
        }

        [Fact]
        public void AnAmountOverTheMaximumWarnsWithTheRangeAndKeepsTheFocus()
        {
            TypeAndLeave("99999999999999");
            // The 14-digit amount is over 9999999999999.99, and the message repeats both the typed
            // text and the allowed range.
            Assert.Equal(new[] { "WARNING: 99999999999999 is out of range. Value must be greater than or equal to -9999999999999.99 and less thanor equal to 9999999999999.99" }, Manager.Messages);
            Assert.True(m_Amount.Focused);

            LeaveAgain();
            Assert.Equal(2, Manager.Messages.Count);
            Assert.Equal("99999999999999", m_Amount.Text);
        }

        [Fact]
        public void AnEmptyBoxIsLeftAlone()
        {
            TypeAndLeave("");
            Assert.Equal("", m_Amount.Text);
            Assert.Empty(Manager.Messages);
            Assert.Same(m_Other, Form.ActiveControl);
        }
    }
}
