/*
 * Subclasses the WinForms list view and passes it to ResourceProxy.Instance.SetControlFont in the
 * constructor. Otherwise it adds only designer-pattern initialization and disposal.
 */
using System.Windows.Forms;
using System.ComponentModel;


namespace Intuit.FenriVex.UI.CustomControls
{
    /// <summary>
    /// Standard Intuit ListView Control.
    /// </summary>
    public class ListView : System.Windows.Forms.ListView
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructor
        /// </summary>
        public ListView()
        {
            ResourceProxy.Instance.SetControlFont(this);
            InitializeComponent();
        }

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Resources held by components are released only when disposing is true, that is, from
            // an explicit Dispose call rather than from finalization.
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
            // ListView
            // 
            this.SuspendLayout();
            this.ResumeLayout(false);

        }
    }
}
