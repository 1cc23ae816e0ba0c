/*
 * Checks the drawn controls. A line sizes itself to its length and thickness, draws only its
 * stroke, and raises an event for each property that changes. Two rounded panels are also checked:
 * one draws a coloured border and the other fills its inside. Pixels are read from a bitmap the
 * control draws into.
 */
using System.Collections.Generic;
using System.Drawing;
using Xunit;

namespace Intuit.FenriVex.UI.CustomControls.Tests
{
    public class LineAndPanelTests : HostedTest
    {
        private static Bitmap Draw(System.Windows.Forms.Control control)
        {
            // The bitmap matches the control's size, so pixel coordinates are control coordinates.
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
            return bitmap;
        }

        [Fact]
        public void LineSizesItselfToItsLengthAndEvenThicknessAndRaisesEachChange()
        {
            Line line = new Line();
            List<string> raised = new List<string>();
            line.LineLengthChanged += (s, e) => raised.Add("length");
            line.LineWidthChanged += (s, e) => raised.Add("width");
            line.LineColorChanged += (s, e) => raised.Add("color");
            line.LineOrientationChanged += (s, e) => raised.Add("orientation");
            Host(line);

            line.LineLength = 100;
            line.LineWidth = 3;
            // A width of 3 makes the control 4 pixels thick. The line runs along its middle, y =
            // 2, from x 0 to 100.
            Assert.Equal(new Size(100, 4), line.Size);
            Assert.Equal(new Point(0, 2), line.Start);
            Assert.Equal(new Point(100, 2), line.End);

            line.LineColor = Color.Blue;
            // Yellow on the form shows whether the area beside the stroke lets the parent through.
            Form.BackColor = Color.Yellow;
            using (Bitmap bitmap = Draw(line))
            {
                Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(50, 2).ToArgb());
                // Beside the line the parent shows through.
                Assert.Equal(Color.Yellow.ToArgb(), bitmap.GetPixel(50, 0).ToArgb());
            }

            line.LineOrientation = Line.LineOrientations.VERTICAL;
            // Turning vertical swaps the size to 4 by 100 and moves the line to x = 2.
            Assert.Equal(new Size(4, 100), line.Size);
            Assert.Equal(new Point(2, 0), line.Start);
            Assert.Equal(new Point(2, 100), line.End);
            // Each setter raised its own event once, in the order the properties were set.
            Assert.Equal(new[] { "length", "width", "color", "orientation" }, raised);
        }

        [Fact]
        public void LineIgnoresTooThinWidthsAndAutoSize()
        {
            Line line = new Line();
            int raised = 0;
            line.LineWidthChanged += (s, e) => raised++;
            Host(line);

            line.LineWidth = 0.2f;
            line.AutoSize = true;
            // A width of 0.2 is ignored: the width stays at 5 and no event is raised. AutoSize
            // stays false after being set to true.
            Assert.Equal(5f, line.LineWidth);
            Assert.Equal(0, raised);
            Assert.False(line.AutoSize);
        }

        [Fact]
        public void RoundBorderPanelDrawsARoundedBorderInItsColour()
        {
            RoundBorderPanel panel = new RoundBorderPanel();
            panel.Size = new Size(100, 60);
            panel.Edge = 20;
            panel.RoundedBorderColor = Color.Red;
            Host(panel);

            using (Bitmap bitmap = Draw(panel))
            {
                // With an edge of 20 on a 100 by 60 panel, the midpoints of all four sides are
                // red.
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(50, 0).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(0, 30).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(99, 30).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(50, 59).ToArgb());
                // The corners are cut round, and the inside is left alone.
                Assert.NotEqual(Color.Red.ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), bitmap.GetPixel(50, 30).ToArgb());
            }
        }

        [Fact]
        public void RoundEdgePanelFillsInTheApplicationBackgroundColourUnlessSet()
        {
            RoundEdgePanel panel = new RoundEdgePanel();
            panel.Size = new Size(60, 40);
            Host(panel);
            // Without a set colour, the fill is white here.
            Assert.Equal(Color.White.ToArgb(), panel.PanelFillColor.ToArgb());

            panel.PanelFillColor = Color.Green;
            using (Bitmap bitmap = Draw(panel))
            {
                // A set fill colour covers the centre but not the rounded-off corner.
                Assert.Equal(Color.Green.ToArgb(), bitmap.GetPixel(30, 20).ToArgb());
                Assert.NotEqual(Color.Green.ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
            }
        }
    }
}
