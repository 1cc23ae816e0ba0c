using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Intuit.FenriVex.UI.CustomControls
{
    /// <summary>
    /// Drawing Utility class
    /// </summary>
    public static class DrawingUtil
    {
        /// <summary>
        /// Creates a color from a hex string (#RRGGBB) color code.
        /// </summary>
        public static Color GetColorFromHex(string hexString)
        {
            Color colorToReturn;
            Int32 rColor = 0;
            Int32 gColor = 0;
            Int32 bColor = 0;

            // this code returns a color in the hex color string format, e.g. "#CC00CC".
            // it does not account for alpha.
            if (hexString.StartsWith("#")
                && (7 == hexString.Length))
            {
                // this code skips the first "#" digit and takes advantage of the
                // built in base 16 conversion.
                rColor = System.Convert.ToInt32(hexString.Substring(1, 2), 16);
                // Each pair is read as base 16, e.g. "#0A10FF" gives 10, 16, 255. Non-hex digits
                // throw FormatException, which is not caught here.
                gColor = System.Convert.ToInt32(hexString.Substring(3, 2), 16);
                bColor = System.Convert.ToInt32(hexString.Substring(5, 2), 16);
                colorToReturn = Color.FromArgb(rColor, gColor, bColor);
            }
            else
            {
                // return black as the default if the input text is bogus.
                colorToReturn = Color.Black;
            }

            return colorToReturn;
        }


        /// <summary>
        /// Parses out the RGB values from a comma delimited string into a Color.
        /// </summary>
        public static Color GetColor(string rgbString)
        {
            // Any failure falls back to black: null input, a non-number, or a component outside
            // 0-255. Convert.ToInt32 allows spaces around each number, so "255, 128, 0" parses.
            Color returnColor = Color.Black;
            try
            {
                string[] rgb = rgbString.Split(',');
                if (3 == rgb.Length)
                {
                    returnColor = Color.FromArgb(
                        System.Convert.ToInt32(rgb[0]),
                        System.Convert.ToInt32(rgb[1]),
                        System.Convert.ToInt32(rgb[2]));
                }
            }
            catch
            {
            }
            return returnColor;
        }


        /// <summary>
        /// Parses out the RGB values from a comma delimited string,creates
        /// a Color and converts it to Brush.
        /// </summary>
        public static Brush GetSolidBrush(string rgbString)
        {
            // The fallback is the shared system brush. A successful parse returns a new SolidBrush
            // that the caller owns.
            Brush returnBrush = Brushes.LightGray;
            try
            {
                string[] rgb = rgbString.Split(',');
                if (3 == rgb.Length)
                {
                    returnBrush = new SolidBrush(
                       Color.FromArgb(System.Convert.ToInt32(rgb[0]),
                        System.Convert.ToInt32(rgb[1]),
                        System.Convert.ToInt32(rgb[2])));
                }
            }
            catch
            {
            }
            return returnBrush;
        }

        /// <summary>
        /// Draws Rounded Edge Rectangle with fill color 
        /// </summary>
        public static void FillRoundEdgeRectangle(Rectangle rect, Brush fillColor, Graphics g)
        {
            try
            {
                GraphicsPath roundedRectangle = new GraphicsPath();
                // Corner radius. Each arc is drawn in a 13 by 13 box.
                float roundedEdge = 6.5F;

                // The outline is traced clockwise from the top edge: each straight side, then the
                // corner arc that follows it.
                roundedRectangle.AddLine(rect.Location.X + roundedEdge, rect.Location.Y, rect.Location.X + rect.Size.Width - (roundedEdge * 2), rect.Location.Y);
                roundedRectangle.AddArc(rect.Location.X + rect.Size.Width - (roundedEdge * 2), rect.Location.Y, roundedEdge * 2, roundedEdge * 2, 270, 90);
                roundedRectangle.AddLine(rect.Location.X + rect.Size.Width, rect.Location.Y + roundedEdge, rect.Location.X + rect.Size.Width, rect.Location.Y + rect.Size.Height - (roundedEdge * 2));
                roundedRectangle.AddArc(rect.Location.X + rect.Size.Width - (roundedEdge * 2), rect.Location.Y + rect.Size.Height - (roundedEdge * 2), roundedEdge * 2, roundedEdge * 2, 0, 90);
                roundedRectangle.AddLine(rect.Location.X + rect.Size.Width - (roundedEdge * 2), rect.Location.Y + rect.Size.Height, rect.Location.X + roundedEdge, rect.Location.Y + rect.Size.Height);
                roundedRectangle.AddArc(rect.Location.X, rect.Location.Y + rect.Size.Height - (roundedEdge * 2), roundedEdge * 2, roundedEdge * 2, 90, 90);
                roundedRectangle.AddLine(rect.Location.X, rect.Location.Y + rect.Size.Height - (roundedEdge * 2), rect.Location.X, rect.Location.Y + roundedEdge);
                roundedRectangle.AddArc(rect.Location.X, rect.Location.Y, roundedEdge * 2, roundedEdge * 2, 180, 90);
                roundedRectangle.CloseFigure();

                g.FillPath(fillColor, roundedRectangle);

                roundedRectangle.Dispose();
            }
            catch
            {
                // On any failure the rectangle is filled with square corners, so the area is still
                // painted.
                g.FillRectangle(fillColor, rect);
            }
        }
    }

}
