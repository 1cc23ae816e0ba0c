/*
 * Tests the static helpers in Util and DrawingUtil. These cover percent and currency text
 * conversion, decimal-place counting, finding the focused control through nested containers, and
 * design-mode detection through parents. They also cover colour parsing with a black or light gray
 * fallback and filling a rounded rectangle. The parsing helpers are expected to return false
 * instead of throwing. The warning count in Manager.Messages separates bad text from a null
 * argument.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Intuit.FenriVex.UI.CustomControls.Tests
{
    public class UtilTests : HostedTest
    {
        /// <summary>A site that puts a control in a designer.</summary>
        private class DesignSite : ISite
        {
            public IComponent Component { get { return null; } }
            public IContainer Container { get { return null; } }
            public bool DesignMode { get { return true; } }
            public string Name { get; set; }
            public object GetService(System.Type serviceType) { return null; }
        }

        [Fact]
        public void UtilParsesAndFormatsPercentsAndCurrency()
        {
            double value;
            Assert.True(Util.TryParsePercentString("12.5%", out value));
            Assert.Equal(0.125, value);
            // Formatting may pad with spaces, so they are stripped before comparing; the flag
            // chooses whether the percent sign is appended, e.g. 0.125 gives 12.50 with two
            // decimals.
            Assert.Equal("12.50%", Util.Double2PercentString(0.125, true).Replace(" ", ""));
            Assert.Equal("12.50", Util.Double2PercentString(0.125, false).Trim());

            Assert.True(Util.TryParseCurrencyString("$1,234.50", out value));
            Assert.Equal(1234.5, value);
            // Accounting-style parentheses mean a negative amount, so (5.00) parses to -5.
            Assert.True(Util.TryParseCurrencyString("(5.00)", out value));
            Assert.Equal(-5.0, value);
            Assert.Equal("$1,234.50", Util.Double2CurrencyString(1234.5, true));
            Assert.Equal("1,234.50", Util.Double2CurrencyString(1234.5, false));
            // The third argument asks for parentheses around negatives; the second still decides
            // the dollar sign, which goes inside the brackets.
            Assert.Equal("(5.00)", Util.Double2CurrencyString(-5, false, true));
            Assert.Equal("($5.00)", Util.Double2CurrencyString(-5, true, true));

            Assert.Equal(3, Util.NumberOfDecimalPlaces(2.375));
            Assert.Equal(1, Util.NumberOfDecimalPlaces(0.1));
            // NaN has no decimals to count and yields 0.
            Assert.Equal(0, Util.NumberOfDecimalPlaces(double.NaN));
        }

        [Fact]
        public void ParsingFailuresReturnFalseAndOnlyUnexpectedOnesWarn()
        {
            double value;
            // A null input sets the out value to NaN, while unparseable text such as "ten%" leaves
            // it at 0.
            Assert.False(Util.TryParsePercentString(null, out value));
            Assert.True(double.IsNaN(value));
            Assert.False(Util.TryParsePercentString("ten%", out value));
            Assert.Equal(0, value);

            Assert.False(Util.TryParseCurrencyString("abc", out value));
            // Bad text is an expected failure and logs nothing.
            Assert.Empty(Manager.Messages);
            Assert.False(Util.TryParseCurrencyString(null, out value));
            Assert.True(double.IsNaN(value));
            // A null input is unexpected: exactly one warning naming ArgumentNullException is
            // logged.
            Assert.Single(Manager.Messages);
            Assert.StartsWith("WARNING: Exception: System.ArgumentNullException", Manager.Messages[0]);
        }

        [Fact]
        public void FindActiveControlFollowsNestedContainers()
        {
            UserControl container = new UserControl();
            TextBox inner = new TextBox();
            container.Controls.Add(inner);
            // Another TextBox is hosted beside the container, so the lookup must descend from Form
            // through container to inner rather than stop at the form's own level.
            Host(new TextBox(), container);
            inner.Focus();
            Form.ActiveControl = container;
            container.ActiveControl = inner;

            Assert.Same(inner, Util.FindActiveControl(Form));
            // A control with no children of its own returns itself, and null gives null.
            Assert.Same(inner, Util.FindActiveControl(inner));
            Assert.Null(Util.FindActiveControl(null));
        }

        [Fact]
        public void IsInDesignModeLooksAtTheControlAndItsParents()
        {
            TextBox box = new TextBox();
            Host(box);
            Assert.False(Util.IsInDesignMode(box));
            Assert.False(Util.IsInDesignMode(null));

            // The site is set on the Form, not on the box, so design mode must be found by walking
            // up the box's parents.
            Form.Site = new DesignSite();
            Assert.True(Util.IsInDesignMode(box));
        }

        [Fact]
        public void DrawingUtilParsesColoursOrFallsBack()
        {
            Assert.Equal(Color.FromArgb(10, 16, 255), DrawingUtil.GetColorFromHex("#0A10FF"));
            // Without the leading # the text is rejected and black is returned.
            Assert.Equal(Color.Black, DrawingUtil.GetColorFromHex("0A10FF"));
            Assert.Equal(Color.FromArgb(255, 128, 0), DrawingUtil.GetColor("255, 128, 0"));
            Assert.Equal(Color.Black, DrawingUtil.GetColor("255,128"));
            // 300 is outside the 0 to 255 range, so the colour falls back to black, as do a
            // missing third component and null.
            Assert.Equal(Color.Black, DrawingUtil.GetColor("255,128,300"));
            Assert.Equal(Color.Black, DrawingUtil.GetColor(null));
            Assert.Equal(Color.FromArgb(1, 2, 3), ((SolidBrush)DrawingUtil.GetSolidBrush("1,2,3")).Color);
            // Text that is not three numbers gives the shared LightGray brush itself, not a new
            // brush.
            Assert.Same(Brushes.LightGray, DrawingUtil.GetSolidBrush("red"));
        }

        [Fact]
        public void FillRoundEdgeRectangleFillsInsideTheRoundedCorners()
        {
            using (Bitmap bitmap = new Bitmap(40, 30))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // The rectangle covers the whole bitmap, so the centre and a point just inside the
                // top edge must be red, while pixel 0,0 lies outside the rounded corner and stays
                // unpainted.
                DrawingUtil.FillRoundEdgeRectangle(new Rectangle(0, 0, 40, 30), Brushes.Red, g);
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(20, 15).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(20, 1).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
            }
        }
    }
}
