using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System;

namespace Intuit.FenriVex.UI.CustomControls
{
    /// <summary>
    /// User Control to show a line design element
    /// </summary>
    public class Line : UserControl
    {
        #region Events
        /// <summary>
        /// Triggers when an horizontal or vertical line is displayed
        /// </summary>
        public event EventHandler LineOrientationChanged;

        /// <summary>
        /// Triggers when the length of the line is changed
        /// </summary>
        public event EventHandler LineLengthChanged;

        /// <summary>
        /// Triggers when the width of the line is changed
        /// </summary>
        public event EventHandler LineWidthChanged;

        /// <summary>
        /// Triggers when the color of the line is changed
        /// </summary>
        public event EventHandler LineColorChanged;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor that defaults to a black line 5 pixels wide
        /// </summary>
        public Line()
        {
            // base.AutoSize is set directly because the AutoSize override discards assignments.
            // Until a line property is set, the control keeps its designed size and Start and End
            // stay at (0,0).
            InitializeComponent();

            BackColor = Color.Transparent;
            base.AutoSize = false;
        }
        #endregion

        #region Enumerations
        /// <summary>
        /// Determines if the line is horizontal or vertical
        /// </summary>
        public enum LineOrientations
        {
            /// <summary>
            /// The line is a vertical line
            /// </summary>
            VERTICAL,

            /// <summary>
            /// The line is a horizontal line
            /// </summary>
            HORIZONTAL,
        };
        #endregion

        #region Notification Functions
        /// <summary>
        /// When the orientation is changed the control must be re-rendered
        /// </summary>
        /// <param name="sender">Reference to object sending the event</param>
        /// <param name="e">Event parameters</param>
        protected virtual void OnLineOrientationChanged(object sender, EventArgs e)
        {
            // Subscribers run before RefreshVisualization, so they still see the old Width,
            // Height, Start and End.
            if (null != this.LineOrientationChanged)
            {
                LineOrientationChanged(sender, e);
            }

            RefreshVisualization();
        }
    
        /// <summary>
        /// When the length is changed the control should be re-rendered to
        /// show the new length
        /// </summary>
        /// <param name="sender">Reference to object sending the event</param>
        /// <param name="e">Event parameters</param>
        protected virtual void OnLineLengthChanged(object sender, EventArgs e)
        {
            // Raised before the resize, so handlers see the old size.
            if (null != this.LineLengthChanged)
            {
                LineLengthChanged(sender, e);
            }

            RefreshVisualization();
        }

        /// <summary>
        /// When the width is changed the control should be re-rendered to
        /// show the new width
        /// </summary>
        /// <param name="sender">Reference to object sending the event</param>
        /// <param name="e">Event parameters</param>
        protected virtual void OnLineWidthChanged(object sender, EventArgs e)
        {
            // Raised before the resize, so handlers see the old size.
            if (null != this.LineWidthChanged)
            {
                LineWidthChanged(sender, e);
            }

            RefreshVisualization();
        }

        /// <summary>
        /// When the color is changed the control should be re-rendered to
        /// display the new color
        /// </summary>
        /// <param name="sender">Reference to object sending the event</param>
        /// <param name="e">Event parameters</param>
        protected virtual void OnLineColorChanged(object sender, EventArgs e)
        {
            // Raised before the redraw; the size does not depend on the colour.
            if (null != this.LineColorChanged)
            {
                LineColorChanged(sender, e);
            }

            RefreshVisualization();
        }
        #endregion

        /// <summary>
        /// Control is painted by drawing a line
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // Start and End lie on the centre of the control's thickness. A 5-wide pen in a
            // 6-pixel-high control therefore covers it from about 0.5 to 5.5.
            g.DrawLine(m_Pen, m_Start, m_End);
        }

        /// <summary>
        /// Line does not respect auto-size on the control. If this
        /// control is set for auto-size, it will not resize the
        /// control automatically.
        /// </summary>
        public override bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }

            // Assignments are ignored, because RefreshVisualization sets the size instead.
            set
            {
            }
        }

        /// <summary>
        /// The length of the rendered line
        /// </summary>
        public uint LineLength
        {
            get { return m_LineLength; }
            set
            {
                // Convert.ToInt32 in RefreshVisualization throws OverflowException for lengths
                // above int.MaxValue.
                m_LineLength = value;

                OnLineLengthChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The with of the line drawn. This must be a minimim of 0.25
        /// pixels for a line to be rendered
        /// </summary>
        public float LineWidth
        {
            get 
            {
                // The pen width comes back rounded to the nearest whole number, so
                // RefreshVisualization works on whole values.
                return Convert.ToUInt32(m_Pen.Width);
            }
            set
            {
                // Widths below 0.25, and NaN, are ignored without an event or a redraw.
                if (0.25 <= value)
                {
                    m_Pen.Width = value;

                    OnLineWidthChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The color of the line to be drawn
        /// </summary>
        public Color LineColor
        {
            get { return m_Pen.Color; }
            set 
            {
                m_Pen.Color = value;

                OnLineColorChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Sets whether the line is horizontal or vertical
        /// </summary>
        public LineOrientations LineOrientation
        {
            get { return m_LineOrientation; }
            set
            {
                m_LineOrientation = value;

                OnLineOrientationChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The starting point for the line.
        /// This will default to (0,0).
        /// </summary>
        public Point Start
        {
            get { return m_Start; }
            // Only derived classes can move the endpoints, and the next RefreshVisualization
            // overwrites them.
            protected set { m_Start = value; }
        }

        /// <summary>
        /// The ending point for the line.
        /// This will default to equal the Start point.
        /// </summary>
        public Point End
        {
            get { return m_End; }
            protected set { m_End = value; }
        }

        /// <summary>
        /// Called when the control must be re-rendered because one of the
        /// store properties is changed.
        /// </summary>
        private void RefreshVisualization()
        {
            // Width, Height and the endpoints all change within one suspended layout.
            this.SuspendLayout();

            switch (LineOrientation)
            {
                case LineOrientations.VERTICAL:
                    {
                        // Make the control's height the length of the line
                        Height = Convert.ToInt32(LineLength);
                        
                        // Make the control the ceiling of the line's width (1.5 becomes 2) 
                        // if odd then add one more so it's an even number
                        Width = Convert.ToInt32(Math.Ceiling(LineWidth));
                        // Example: LineWidth 5 gives Width 5, which is bumped to 6, and X =
                        // ceiling(5 / 2.0) = 3, so the line runs down the middle column.
                        if (0 != Width % 2)
                        {
                            ++Width;
                        }

                        // the top/middle of the control
                        m_Start.Y = 0;

                        // set the bottom/middle of the control
                        m_End.X = m_Start.X = Convert.ToInt32(Math.Ceiling(LineWidth / 2.0));
                        // Height was set above, so End reaches the bottom edge.
                        m_End.Y = Height;
                    }
                    break;

                // Any value outside the enum is drawn as a horizontal line.
                default:
                case LineOrientations.HORIZONTAL:
                    {
                        // Make the control's with the length of the line
                        Width = Convert.ToInt32(LineLength);

                        // Make the control the ceiling of the line's width (1.5 becomes 2) 
                        // if odd then add one more so it's an even number
                        Height = Convert.ToInt32(Math.Ceiling(LineWidth));
                        // Example: LineWidth 3 gives Height 4, and Y = ceiling(3 / 2.0) = 2.
                        if (0 != Height % 2)
                        {
                            ++Height;
                        }

                        // the left/middle of the control
                        m_Start.X = 0;

                        // set the end as the right/middle of the control
                        m_End.Y = m_Start.Y = Convert.ToInt32(Math.Ceiling(LineWidth / 2.0));
                        m_End.X = Width;
                    }
                    break;
            }

            // The Invalidate that follows is needed because a colour change leaves the size alone
            // and would otherwise not repaint.
            this.ResumeLayout();

            // Redraw the control
            Invalidate();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                m_Pen.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for designer support. Do not modify the contents
        /// of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Line));
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Line";
            this.ResumeLayout(false);

        }

        #region Private Data Members
        /// <summary>
        /// The pen is used for drawing and by the LineWidth and LineColor properties. It starts
        /// black and 5 pixels wide.
        /// </summary>
        private Pen m_Pen = new Pen(Color.Black, 5F);

        private LineOrientations m_LineOrientation = LineOrientations.HORIZONTAL;
        private Point m_Start = new Point(0,0);
        private Point m_End = new Point(0,0);
        /// <summary>
        /// This is zero until set, so setting the orientation first makes the control zero units
        /// long.
        /// </summary>
        private uint m_LineLength;

        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
