/*
 * Bottom navigation bar for the modern wizard style, holding Back, Next, Save and Close and Print
 * buttons plus Help and Video links. Each click handler forwards to the hosting wizard, either
 * directly or through the NavPanel base handlers. HostWizardModified reads the current step's
 * state from the wizard and decides which controls are enabled or visible. At run time, callers
 * can relabel the print and save buttons and show or hide the video link.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;


namespace Intuit.FenriVex.UI.CustomControls 
{
    public class ModernNavPanel : Wizard.NavPanel
    {
        /// <summary>
        /// Base width in pixels of the print button; SetPrintText adds the caller's increment to
        /// it.
        /// </summary>
        private const int PRINT_BUTTON_SIZE = 75;

        /// <summary> 
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button m_BackButton;
        private System.Windows.Forms.Button m_NextButton;
        private System.Windows.Forms.Button m_SaveAndCloseButton;
        private System.Windows.Forms.Button m_PrintButton;
        private System.Windows.Forms.LinkLabel m_HelpLink;
        private System.Windows.Forms.LinkLabel m_VideoLink;
        public ModernNavPanel()
        {
            InitializeComponent();
            // Runs after the base constructor has built the border panel, so that panel already
            // exists and can be hidden here.
            HideTopLine();
        }

        /// <summary>
        ///Added support for localization of various strings 
        ///in the nav panel. 
        /// </summary>
        /// <param name="printText"></param>
        /// <param name="incrementInSize"></param>
        public void SetPrintText(string printText, int incrementInSize)
        {
            if (!string.IsNullOrEmpty(printText))
            {
                m_PrintButton.Text = printText;
                // Width is recomputed from the fixed base on every call rather than grown from the
                // current width, so calling twice with 20 stays at 95; null or empty text leaves
                // text and width unchanged.
                m_PrintButton.Width = PRINT_BUTTON_SIZE + incrementInSize;
            }
        }

        public void SetVideoLinkVisibility(bool visible)
        {
            this.m_VideoLink.Visible = visible;
        }

        protected override void Next_Click(object sender, System.EventArgs e)
        {
            base.Next_Click(sender, e);


        }

        protected override void Back_Click(object sender, System.EventArgs e)
        {

            base.Back_Click(sender, e);
        }

        protected override void Help_Click(object sender, System.EventArgs e)
        {

            base.Help_Click(sender, e);
        }

        private void m_Videolink_LinkClicked(object sender, EventArgs e)
        {
            // The video link is wired to LinkClicked, not Click, and reaches the base handler,
            // which asks the wizard to show its video.
            base.Video_Click(sender, e);
        }

        private void SaveClose_Click(object sender, System.EventArgs e)
        {
            Wizard.SaveProgressAndClose();
        }

        private void Print_Click(object sender, System.EventArgs e)
        {
            Wizard.PrintContent();
        }

        public void ChangeSaveButtonText(string displayText)
        {
            this.m_SaveAndCloseButton.Text = displayText;
        }
        public override void HostWizardModified(object sender, System.EventArgs e)
        {


            // Without a current step, every navigation control is disabled and Print is hidden;
            // the print button's Enabled state and the video link are left as they were.
            if (null != Wizard.CurrentStep)
            {
                m_BackButton.Enabled = Wizard.PreviousStep != null;

                // Next needs the step's required fields set, plus either a following step or the
                // step's override flag, so a last step with the override set and its fields filled
                // keeps Next enabled.
                m_NextButton.Enabled = ((Wizard.NextStep != null) && this.Wizard.CurrentStep.RequiredFieldsSet) ||
                            ((this.Wizard.CurrentStep.OverrideNextButtonState) && this.Wizard.CurrentStep.RequiredFieldsSet);

                m_PrintButton.Visible = (this.Wizard.CurrentStep.IsPrintable);
                m_PrintButton.Enabled = (this.Wizard.CurrentStep.IsPrintEnabled);

                m_SaveAndCloseButton.Enabled = true;
                // Help is enabled when either the step or the wizard as a whole has a help access
                // point id.
                m_HelpLink.Enabled = (!String.IsNullOrEmpty(Wizard.CurrentStep.HelpAccessPointId) ||
                                     !String.IsNullOrEmpty(Wizard.HelpAccessPointId));


            }
            else
            {
                m_BackButton.Enabled = false;
                m_NextButton.Enabled = false;
                m_PrintButton.Visible = false;
                m_SaveAndCloseButton.Enabled = false;
                m_HelpLink.Enabled = false;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModernNavPanel));
            this.m_BackButton = new System.Windows.Forms.Button();
            this.m_NextButton = new System.Windows.Forms.Button();
            this.m_SaveAndCloseButton = new System.Windows.Forms.Button();
            this.m_PrintButton = new System.Windows.Forms.Button();
            this.m_HelpLink = new System.Windows.Forms.LinkLabel();
            this.m_VideoLink = new System.Windows.Forms.LinkLabel();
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
            // m_SaveAndCloseButton
            // 
            resources.ApplyResources(this.m_SaveAndCloseButton, "m_SaveAndCloseButton");
            this.m_SaveAndCloseButton.Name = "m_SaveAndCloseButton";
            this.m_SaveAndCloseButton.UseVisualStyleBackColor = true;
            this.m_SaveAndCloseButton.Click += new System.EventHandler(this.SaveClose_Click);
            // 
            // m_PrintButton
            // 
            resources.ApplyResources(this.m_PrintButton, "m_PrintButton");
            this.m_PrintButton.Name = "m_PrintButton";
            this.m_PrintButton.UseVisualStyleBackColor = true;
            this.m_PrintButton.Click += new System.EventHandler(this.Print_Click);
            // 
            // m_HelpLink
            // 
            resources.ApplyResources(this.m_HelpLink, "m_HelpLink");
            this.m_HelpLink.Image = global::Intuit.FenriVex.UI.CustomControls.Properties.Resources.DOMAIN_HELP_256;
            this.m_HelpLink.MinimumSize = new System.Drawing.Size(128, 18);
            this.m_HelpLink.Name = "m_HelpLink";
            this.m_HelpLink.TabStop = true;
            this.m_HelpLink.Click += new System.EventHandler(this.Help_Click);
            // 
            // m_VideoLink
            // 
            resources.ApplyResources(this.m_VideoLink, "m_VideoLink");
            this.m_VideoLink.Image = global::Intuit.FenriVex.UI.CustomControls.Properties.Resources.LearnAboutQB_24;
            this.m_VideoLink.MinimumSize = new System.Drawing.Size(91, 22);
            this.m_VideoLink.Name = "m_VideoLink";
            this.m_VideoLink.TabStop = true;
            this.m_VideoLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_Videolink_LinkClicked);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_HelpLink);
            this.Controls.Add(this.m_PrintButton);
            this.Controls.Add(this.m_VideoLink);
            this.Controls.Add(this.m_SaveAndCloseButton);
            this.Controls.Add(this.m_NextButton);
            this.Controls.Add(this.m_BackButton);
            this.Name = "ModernNavPanel";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
