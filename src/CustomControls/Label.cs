using System.Windows.Forms;
using System.ComponentModel;


namespace Intuit.FenriVex.UI.CustomControls
{
    /// <summary>
    /// Standard Intuit Label Control.
    /// 
    /// This control defines visual attributes of a label. These attributes should
    /// not change during runtime. 
    /// </summary>
    public class Label : System.Windows.Forms.Label
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructor
        /// </summary>
        public Label()
        {
            // The shared application font is set before InitializeComponent. Properties set later
            // by a form's designer code can still override it.
            ResourceProxy.Instance.SetControlFont(this);
            this.InitializeComponent();
        }

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Label
            // 
            this.ResumeLayout(false);
        }
    }
}
