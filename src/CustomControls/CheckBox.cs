/*
 * Subclasses the WinForms check box and adds only the designer-pattern constructor and disposal.
 * Unlike its sibling controls, it does not pass itself to ResourceProxy.Instance.SetControlFont.
 */
using System.Windows.Forms;
using System.ComponentModel;


namespace Intuit.FenriVex.UI.CustomControls
{
    /// <summary>
    /// Standard Intuit CheckBox Control.
    /// </summary>
    public class CheckBox : System.Windows.Forms.CheckBox
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructor
        /// </summary>
        public CheckBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is never assigned in this class, so the null check keeps
            // disposal from throwing, and base.Dispose always runs.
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
            // CheckBox
            // 
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }
}
