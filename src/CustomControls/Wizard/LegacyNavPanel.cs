using System.Windows.Forms;
using System;

namespace Intuit.FenriVex.UI.CustomControls.Wizard
{
    /// <summary>
    /// The bottom bar of a wizard with traditional buttons for standard wizard navigation
    /// </summary>
    public class LegacyNavPanel : NavPanel
    {
        /// <summary>
        /// Build legacy 3D buttons
        /// </summary>
        public LegacyNavPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Attempts to go to the next step of a wizard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Next_Click(object sender, System.EventArgs e)
        {
            base.Next_Click(sender, e);
        }

        /// <summary>
        /// Attempts to go to the previous step of a wizard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Back_Click(object sender, System.EventArgs e)
        {
            base.Back_Click(sender, e);
        }

        /// <summary>
        /// Attempts to indicate that the wizard is done and control should
        /// go to the caller of this wizard.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Finish_Click(object sender, System.EventArgs e)
        {
            // Finish and Cancel call the wizard directly rather than going through NavPanel's
            // handlers.
            Wizard.Finished();
        }

        /// <summary>
        /// Shows the help topic of the wizard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Help_Click(object sender, System.EventArgs e)
        {
            base.Help_Click(sender, e);
        }

        /// <summary>
        /// Attempts to cancel out of a wizard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cancel_Click(object sender, System.EventArgs e)
        {
            Wizard.Cancelled();
        }

        /// <summary>
        /// When hosted in a Wizard Panel, refreshes the state of the
        /// cancel/finish/next/back/help buttons
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void HostWizardModified(object sender, EventArgs e)
        {
            // Wizard itself must not be null; only CurrentStep is checked.
            if (null != Wizard.CurrentStep)
            {
                m_BackButton.Enabled = Wizard.PreviousStep != null;
                m_NextButton.Enabled = Wizard.NextStep != null;
                // This reads the Next state assigned just above, so the two lines must stay in
                // this order. Finish is enabled only on a step with no next step that is not a
                // dead end.
                m_FinishButton.Enabled = !m_NextButton.Enabled && !Wizard.CurrentStep.IsDeadEnd;
                m_CancelButton.Enabled = true;

                // A dead-end step cannot finish, so Cancel is relabelled Leave as the way out. The
                // ampersand marks the Alt access key, L or C. These fixed texts replace the
                // resource text at every refresh.
                if (Wizard.CurrentStep.IsDeadEnd)
                {
                    m_CancelButton.Text = "&Leave";
                }
                else
                {
                    m_CancelButton.Text = "&Cancel";
                }

                // Help is available when either the step or the whole wizard has a help id.
                m_HelpButton.Enabled = (!String.IsNullOrEmpty(Wizard.CurrentStep.HelpAccessPointId) ||
                                       !String.IsNullOrEmpty(Wizard.HelpAccessPointId));
            }
            else
            {
                // With no current step every button is disabled, Cancel included.
                m_BackButton.Enabled = false;
                m_NextButton.Enabled = false;
                m_FinishButton.Enabled = false;
                m_CancelButton.Enabled = false;
                m_HelpButton.Enabled = false;
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LegacyNavPanel));
            this.m_BackButton = new System.Windows.Forms.Button();
            this.m_NextButton = new System.Windows.Forms.Button();
            this.m_FinishButton = new System.Windows.Forms.Button();
            this.m_HelpButton = new System.Windows.Forms.Button();
            this.m_CancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_BackButton
            // 
            resources.ApplyResources(this.m_BackButton, "m_BackButton");
            this.m_BackButton.Name = "m_BackButton";
            this.m_BackButton.UseVisualStyleBackColor = true;
            this.m_BackButton.Click += new System.EventHandler(this.Back_Click);
            // 
            // m_NextButton
            // 
            resources.ApplyResources(this.m_NextButton, "m_NextButton");
            this.m_NextButton.Name = "m_NextButton";
            this.m_NextButton.UseVisualStyleBackColor = true;
            this.m_NextButton.Click += new System.EventHandler(this.Next_Click);
            // 
            // m_FinishButton
            // 
            resources.ApplyResources(this.m_FinishButton, "m_FinishButton");
            this.m_FinishButton.Name = "m_FinishButton";
            this.m_FinishButton.UseVisualStyleBackColor = true;
            this.m_FinishButton.Click += new System.EventHandler(this.Finish_Click);
            // 
            // m_HelpButton
            // 
            resources.ApplyResources(this.m_HelpButton, "m_HelpButton");
            this.m_HelpButton.Name = "m_HelpButton";
            this.m_HelpButton.UseVisualStyleBackColor = true;
            this.m_HelpButton.Click += new System.EventHandler(this.Help_Click);
            // 
            // m_CancelButton
            // 
            resources.ApplyResources(this.m_CancelButton, "m_CancelButton");
            this.m_CancelButton.Name = "m_CancelButton";
            this.m_CancelButton.UseVisualStyleBackColor = true;
            this.m_CancelButton.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_NextButton);
            this.Controls.Add(this.m_CancelButton);
            this.Controls.Add(this.m_BackButton);
            this.Controls.Add(this.m_HelpButton);
            this.Controls.Add(this.m_FinishButton);
            this.Name = "LegacyNavPanel";
            this.Controls.SetChildIndex(this.m_FinishButton, 0);
            this.Controls.SetChildIndex(this.m_HelpButton, 0);
            this.Controls.SetChildIndex(this.m_BackButton, 0);
            this.Controls.SetChildIndex(this.m_CancelButton, 0);
            this.Controls.SetChildIndex(this.m_NextButton, 0);
            this.ResumeLayout(false);
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button m_BackButton;
        private System.Windows.Forms.Button m_NextButton;
        private System.Windows.Forms.Button m_FinishButton;
        private System.Windows.Forms.Button m_HelpButton;
        private System.Windows.Forms.Button m_CancelButton;
    }
}
