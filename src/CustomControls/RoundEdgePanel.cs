using System.Drawing;
using System.ComponentModel;
using Intuit.FenriVex.UI.CustomControls;
using System.Windows.Forms;

namespace Intuit.FenriVex.UI.CustomControls
{
    /// <summary>
    /// A non-rectangular panel that paints itself
    /// </summary>
    public class RoundEdgePanel : Panel
    {
        /// <summary>
        /// Builds a new RoundEdgePanel
        /// </summary>
        public RoundEdgePanel()
        {
            InitializeComponent();
            
            // Set after InitializeComponent so that any border coming from the resources is always
            // replaced.
            BorderStyle = System.Windows.Forms.BorderStyle.None;
        }

        /// <summary>
        /// Gets/Sets the color that this control is painted in
        /// </summary>
        [Localizable(true)]
        public Color PanelFillColor
        {
            get
            {
                // The cast holds because the initialiser and the setter only ever store a
                // SolidBrush.
                return ((SolidBrush)m_fillColor).Color;
            }
            set
            {
                // There is no Invalidate here, so the new colour shows at the next repaint.
                m_fillColor.Dispose();
                m_fillColor = new SolidBrush(value);
            }
        }

        /// <summary>
        /// Draws the control with round edges
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The rounded shape is painted over the base background across the full control size.
            base.OnPaint(e);

            // Draw the background
            DrawingUtil.FillRoundEdgeRectangle(
                        new Rectangle(0, 0, Size.Width, Size.Height),
                        m_fillColor, e.Graphics);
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
                m_fillColor.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoundEdgePanel));
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "RoundEdgePanel";
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The default fill is the application background colour from resources.
        /// </summary>
        private Brush m_fillColor = new SolidBrush(Color.FromName(Properties.Resources.APPLICATION_BACKGROUND_COLOR));
    }
}
