using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Drawing;
using System.ComponentModel;
using Intuit.FenriVex.UI.CustomControls.Properties;



namespace Intuit.FenriVex.UI.CustomControls.Wizard
{
    /// <summary>
    /// Unskinned version of the Control that shows the wizards progress.
    /// </summary>
    public class LegacyProgressInfoPanel : ProgressInfoPanel
    {

        private System.Windows.Forms.Control m_BannerControl;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Specifies the FlowLayoutPanel control
        /// </summary>
        protected FlowLayoutPanel m_FlowLayoutPanel;

        /// <summary>
        /// Constructor
        /// </summary>
        public LegacyProgressInfoPanel()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Optional - set a control to be used as a banner that implies Progress to your Wizard.
        /// This could be set to a Label, LinkLabel, LinkLabel with custom URL Launch(es), or any other
        /// Control that makes sense to the design and functionality of your Wizard.
        /// </summary>
        public Control Banner
        {
            set
            {
                // remove any existing control.
                if (this.m_BannerControl != null && this.Controls.Contains(m_BannerControl))
                {
                    this.Controls.Remove(m_BannerControl);
                }
                // set the new control.
                this.m_BannerControl = value;

                if (m_BannerControl != null)
                {
                    // we will override the label's fill if it has been explicitly set.
                    if (!this.Controls.Contains(m_BannerControl))
                    {
                        this.Controls.Add(m_BannerControl);
                    }
                    // The banner is docked across this panel's own dock direction. This uses the
                    // Dock value at the time of setting; later Dock changes are handled in
                    // PanelDockChanged.
                    switch (this.Dock)
                    {
                        case DockStyle.None:
                            // do nothing, the developer and Containing developer have had total control.
                            break;
                        case DockStyle.Fill:
                            // do nothing, the developer and Containing developer have had total control.
                            // in this case there is probably nothing else that can be controlled via the container.
                            break;
                        case DockStyle.Top:
                        case DockStyle.Bottom:
                            // if the parent panel is docked Top or Bottom then the banner 
                            // should be docked to the left.
                            m_BannerControl.Dock = DockStyle.Left;
                            break;
                        case DockStyle.Left:
                        case DockStyle.Right:
                            // if the parent panel is docked Left or Right then the banner 
                            // should be docked to the top.
                            m_BannerControl.Dock = DockStyle.Top;
                            break;
                    }
                }
                // refresh the view based on the changes in Banner layout, which would
                // change the flow progress layout as a result of the banner changes.
                this.RefreshProgress();
            }
            get { return m_BannerControl; }
        }

        /// <summary>
        /// Handles refreshing the ProgressPanel based on the Dock value of this 
        /// LagacyProgressInfoPanel. Will change the FlowLayout of the progress panel and
        /// will also look to adjust the banner if one is set.
        /// </summary>
        public override void PanelDockChanged(object sender, EventArgs e)
        {
            // Fill, and any value not listed, throw ArgumentException. None leaves the layout as
            // it is and does not refresh.
            switch (Dock)
            {
                case DockStyle.Top:
                case DockStyle.Bottom:

                    // reset the Flow Layout to the default.
                    this.m_FlowLayoutPanel.FlowDirection = FlowDirection.LeftToRight;
                    // set the Banner to the left.
                    if (null != m_BannerControl)
                    {
                        m_BannerControl.Dock = DockStyle.Left;
                    }
                    // set the separator
                    StepSeperator = ">";
                    // refresh
                    RefreshProgress();
                    break;
                case DockStyle.Left:
                case DockStyle.Right:
                    // switch panel to top down flow.
                    this.m_FlowLayoutPanel.FlowDirection = FlowDirection.TopDown;

                    // banner will move to the top.
                    if (null != m_BannerControl)
                    {
                        m_BannerControl.Dock = DockStyle.Top;
                    }
                    // set the seperator to blank so that the progress bar does not
                    // get super messed up.
                    StepSeperator = "";
                    // refresh
                    RefreshProgress();
                    break;
                case DockStyle.Fill:
                    throw new ArgumentException();
                case DockStyle.None:
                    break;
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Overridden to provide concrete implementation of Refreshing the FlowLayoutPanel
        /// based on changes in the Wizard.
        /// </summary>
        protected override void RefreshProgress()
        {
            // Without a wizard nothing is rebuilt, and the existing contents stay.
            if (this.Wizard != null)
            {
                m_FlowLayoutPanel.SuspendLayout();
                // Removes all labels and links from the last refresh; the list is rebuilt from the
                // first step.
                m_FlowLayoutPanel.Controls.Clear();
                Control selectedItem = null;
                // Once one step is invalid this stays false. For example, with steps A valid, B
                // invalid, C valid, only A can be a link.
                bool canNavigateForward = true;
                // iterate through each panel.
                StepPanel stepPanel = this.Wizard.FirstStep;

                // add the label that lets users know this panel is relating to progress.
                // in a separate block of code for a reason - this is so we can see when we
                // layout the progress panel that knows about visible/not visible steps.
                Label txtYourProgress = new Label();
                txtYourProgress.Text = Resources.TXT_YOUR_PROGRESS;
                txtYourProgress.Margin = new Padding(5, 5, 5, 5);
                txtYourProgress.AutoSize = true;
                txtYourProgress.Font = new Font(txtYourProgress.Font, FontStyle.Bold);
                m_FlowLayoutPanel.Controls.Add(txtYourProgress);

                while (stepPanel != null)
                {
                    // add step seperator unless we on the first step for definantly positive
                    // and almost certain negative occurances.
                    if (stepPanel != this.Wizard.FirstStep && !string.IsNullOrEmpty(StepSeperator))
                    {
                        Label txtStepSeperator = new Label();
                        txtStepSeperator.Text = StepSeperator;
                        m_FlowLayoutPanel.Controls.Add(txtStepSeperator);
                    }

                    // Enable check for the lable..
                    canNavigateForward = canNavigateForward && stepPanel.Valid;

                    Control newControl = null;
                    // there are two states for each reference. One is Hyperlink (can
                    // navigate to the step) the other is Label (can not navigate to the
                    // step).
                    if (canNavigateForward && stepPanel != Wizard.CurrentStep)
                    {
                        LinkLabel newLink;
                        newControl = newLink = new LinkLabel();
                        newLink.Text = stepPanel.StepName;
                        // Hook the event to perform the navigation.
                        newLink.Click += new EventHandler(StepLabelClicked);
                    }
                    else
                    {
                        Label newLabel;
                        newControl = newLabel = new Label();
                        newLabel.Text = stepPanel.StepName;
                        // The 20 left margin indents plain step labels.
                        newLabel.Margin = new Padding(20, 5, 5, 5);
                        newLabel.AutoSize = true;
                        // set the bold style for the current selected step.
                        if (stepPanel == Wizard.CurrentStep)
                        {
                            newLabel.Font = new Font(newLabel.Font, FontStyle.Bold);
                            selectedItem = newLabel;
                        }
                    }
                    // add the label to the flow panel.
                    m_FlowLayoutPanel.Controls.Add(newControl);
                    // get the next step in the wizard so we can conitue to loop.
                    stepPanel = stepPanel.NextStep;
                }

                // The first layout pass must finish so VerticalScroll.Visible reflects the new
                // contents.
                m_FlowLayoutPanel.ResumeLayout();

                // this is necessary to effect the flowlayout behavior
                // related to the label items within. SRH logged with respect
                // to a verification of this behavior thinks it's a .NET 
                // anomoly. All I can say is that when set to specific
                // widths the Flow layout does not allow a LTR flow
                // and were back to WRONGWRONGWRONG garbage city - so this
                // the info is here in case they decide o change it in the
                // managed FlowLayout panel.
                // The issue being adressed here is that the flow layout does
                // not seem to allow Flow left to right when the control has a fixed
                // size. At least that is the issue we want to overcome here.
                m_FlowLayoutPanel.SuspendLayout();
                // only do this if the vertical scroll bar is visible.
                if (m_FlowLayoutPanel.VerticalScroll.Visible)
                {
                    foreach (Control aControl in m_FlowLayoutPanel.Controls)
                    {
                        aControl.MaximumSize = new Size(
                            m_FlowLayoutPanel.ClientSize.Width
                            - m_FlowLayoutPanel.Padding.Horizontal
                            - aControl.Margin.Horizontal, 0);
                    }
                }
                m_FlowLayoutPanel.ResumeLayout();
                // then we can scroll to the current selection if needed.
                if (selectedItem != null)
                {
                    // This runs after ResumeLayout, so the selected label's final position is
                    // used.
                    m_FlowLayoutPanel.ScrollControlIntoView(selectedItem);
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LegacyProgressInfoPanel));
            this.m_FlowLayoutPanel = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // m_FlowLayoutPanel
            // 
            resources.ApplyResources(this.m_FlowLayoutPanel, "m_FlowLayoutPanel");
            this.m_FlowLayoutPanel.Name = "m_FlowLayoutPanel";
            // 
            // LegacyProgressInfoPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_FlowLayoutPanel);
            this.Name = "LegacyProgressInfoPanel";
            this.ResumeLayout(false);

        }
    }
}
