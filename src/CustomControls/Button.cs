/*
 * Subclasses the WinForms button so that pressing Enter while it has focus triggers a click. The
 * constructor hands the control to ResourceProxy.Instance.SetControlFont before
 * InitializeComponent wires the key handler.
 */
using System.Windows.Forms;
using System.ComponentModel;


namespace Intuit.FenriVex.UI.CustomControls
{
    /// <summary>
    /// Standard Intuit Button Control.
    /// </summary>
    public class Button : System.Windows.Forms.Button
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructor
        /// </summary>
        public Button()
        {
            ResourceProxy.Instance.SetControlFont(this);
            InitializeComponent();
        }

        private void Button_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress reports Enter as a carriage return, so only that key reaches PerformClick,
            // which raises Click as a mouse click would.
            if (e.KeyChar == '\r')
            {
                this.PerformClick();
            }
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
            // 
            // Button
            // 
            this.SuspendLayout();
            this.KeyPress += new KeyPressEventHandler(Button_KeyPress);
            this.ResumeLayout(false);
        }
    }
}
