using System.Windows.Forms;
using System.ComponentModel;
using System;

namespace Intuit.FenriVex.UI.CustomControls.Wizard
{
    /// <summary>
    /// The bottom bar of a wizard for standard wizard navigation
    /// </summary>
    public class NavPanel : WizardPanel
    {
        /// <summary>
        /// Builds the navigation panel
        /// </summary>
        public NavPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hides the top-most line of the navigation panel.
        /// Used to clean up the visualization of the modern wizards
        /// </summary>
        public void HideTopLine()
        {
            // Nothing in this class makes the border visible again.
            BottomBorderPanel.Visible = false;
        }

        /// <summary>
        /// Attempts to go to the next step of a wizard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        virtual protected void Next_Click(object sender, System.EventArgs e)
        {
            // Wizard must be set before any click, because each handler uses it without a check.
            Wizard.GotoNextStep();
        }

        /// <summary>
        /// Attempts to go to the previous step of a wizard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        virtual protected void Back_Click(object sender, System.EventArgs e)
        {
            // These handlers are virtual so that derived panels wire their own buttons to them and
            // can wrap the base call.
            Wizard.GotoPreviousStep();
        }

        /// <summary>
        /// Shows the help topic of the wizard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        virtual protected void Help_Click(object sender, System.EventArgs e)
        {
            // The wizard decides what help to show. Derived panels disable their help control when
            // neither the step nor the wizard has a help id.
            Wizard.ShowHelp();
        }

        /// <summary>
        /// Link to show the associated video to this topic
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        virtual protected void Video_Click(object sender, EventArgs e)
        {
            Wizard.ShowVideo();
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
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NavPanel));
            this.BottomBorderPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // BottomBorderPanel
            // 
            resources.ApplyResources(this.BottomBorderPanel, "BottomBorderPanel");
            this.BottomBorderPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BottomBorderPanel.Name = "BottomBorderPanel";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.BottomBorderPanel);
            this.MinimumSize = new System.Drawing.Size(405, 40);
            this.Name = "NavPanel";
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel BottomBorderPanel;

    }
}
