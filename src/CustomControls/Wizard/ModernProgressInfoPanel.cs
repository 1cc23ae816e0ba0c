/*
 * Progress strip for a wizard that lists its steps, each as a small icon followed by the step
 * name, inside a flow panel nested in a title panel. The base class routes DockChanged to
 * PanelDockChanged, which sets the flow direction from the dock side and rebuilds the list;
 * HostWizardModified also triggers a rebuild. RefreshProgress discards all entries, then walks the
 * wizard's steps from FirstStep through NextStep, showing the current step in bold with its own
 * icon and greying the others. DisabledImageIndex picks the icon for non-current steps, and
 * ShowHeaderInInitialScreen decides whether the first step is listed.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Intuit.FenriVex.UI.CustomControls.Wizard
{
    /// <summary>
    /// A DockStyle-positionable InfoPanel that shows the progress through the wizard steps
    /// </summary>
    public class ModernProgressInfoPanel : ProgressInfoPanel
    {
        #region consts
        // The icon to be displayed next to the name of the wizard step that is not the current step.
        public const int PROGRESS_INFO_INDEX = 1;
        /// <summary>
        /// Index that selects the PROGRESS_OFF icon for non-current steps; any value other than
        /// these two leaves their picture box empty.
        /// </summary>
        public const int PROGRESS_OFF_INDEX = 2;
        #endregion
        #region Private Data members
        int disabledImageIndex = PROGRESS_INFO_INDEX;
        /// <summary>
        /// False by default, so the first step is left out of the list until this is set to true.
        /// </summary>
        private bool showHeaderInInitialScreen;
        private System.ComponentModel.IContainer components = null;


        #endregion

        #region Construction
        #region public methods

        public ModernProgressInfoPanel()
        {
            ResourceProxy.Instance.SetControlFont(this);
            InitializeComponent();
        }

     


        /// <summary>
        /// This triggers RefreshProgress() to refresh progress panel visualization. 
        /// This should never be directly called by the user. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void PanelDockChanged(object sender, System.EventArgs e)
        {
            // Top or Bottom lays entries left to right, and Left or Right stacks them top down;
            // Fill or any other value throws ArgumentException, and None changes nothing, not even
            // a rebuild.
            switch (this.Dock)
            {
                case (DockStyle.Top):
                case (DockStyle.Bottom):
                    m_ProgressFlowLayoutPanel.FlowDirection = FlowDirection.LeftToRight;
                    RefreshProgress();
                    break;
                case (DockStyle.Left):
                case (DockStyle.Right):
                    m_ProgressFlowLayoutPanel.FlowDirection = FlowDirection.TopDown;
                    RefreshProgress();
                    break;
                case (DockStyle.Fill):
                default:
                    throw new System.ArgumentException();
                case (DockStyle.None):
                    break;
            }
        }

        #endregion

        #region protected methods

        /// <summary>
        /// Reorganizes the progress panel to reflect the current control state
        /// </summary>
        protected override void RefreshProgress()
        {
            // Remove all
            // Rebuild
            if (null != this.Wizard)
            {
                // Layout is suspended while entries are removed and added, so the panel arranges
                // them once at ResumeLayout; the first refresh also disposes the placeholder
                // labels placed by the designer.
                m_ProgressFlowLayoutPanel.SuspendLayout();
                // Disposing an entry of the last refresh also removes it from the panel.
                while (this.m_ProgressFlowLayoutPanel.Controls.Count > 0)
                    this.m_ProgressFlowLayoutPanel.Controls[0].Dispose();

                StepPanel step = this.Wizard.FirstStep;
                // The first step is hidden unless the header is shown in the initial screen
                if (this.ShowHeaderInInitialScreen == false)
                {
                    if (null != step)
                    {
                        step = step.NextStep;
                    }
                }
                // Example: steps A, B and C with B current, separator ">" and the header hidden. A
                // is skipped, then come B's icon and bold label, the separator, and C's grey icon
                // and label, five controls in all.
                while ((null != step))
                {
                    // A separator goes before every listed step except the first, since the panel
                    // is empty only then; an empty separator string adds none.
                    if ((m_ProgressFlowLayoutPanel.Controls.Count != 0) && (!string.IsNullOrEmpty(this.StepSeperator)))
                    {
                        Label seperatorLabel = new Label();
                        seperatorLabel.Text = StepSeperator;
                        this.m_ProgressFlowLayoutPanel.Controls.Add(seperatorLabel);
                    }

                    PictureBox newImage = new PictureBox();
                    newImage.Size = new Size(21, 21);
                    Label newLabel = new Label();
                    newLabel.Text = step.StepName;
                    newLabel.AutoSize = true;
                    newLabel.TextAlign = ContentAlignment.MiddleLeft;

                    // Steps are compared by reference against the wizard's current step.
                    if (step != this.Wizard.CurrentStep)
                    {
                        newLabel.ForeColor = SystemColors.GrayText;
                        if (DisabledImageIndex == ModernProgressInfoPanel.PROGRESS_INFO_INDEX)
                        {
                            newImage.Image = Properties.Resources.PROGRESS_INFO;
                        }
                        else if (DisabledImageIndex == ModernProgressInfoPanel.PROGRESS_OFF_INDEX)
                        {
                            newImage.Image = Properties.Resources.PROGRESS_OFF;
                        }

                    }
                    else
                    {
                        // The new Font is derived from the label's inherited font, keeping its
                        // family and size but making it bold.
                        newLabel.Font = new Font(newLabel.Font, FontStyle.Bold);
                        newImage.Image = Properties.Resources.CURRENT_PROGRESS_INFO;

                    }

                    this.m_ProgressFlowLayoutPanel.Controls.Add(newImage);

                    this.m_ProgressFlowLayoutPanel.Controls.Add(newLabel);

                    step = step.NextStep;

                }


                m_ProgressFlowLayoutPanel.ResumeLayout();

            }
        }

        #endregion

        #region public properties

        /// <summary>
        /// Read only while rebuilding, so a change shows at the next RefreshProgress rather than
        /// immediately.
        /// </summary>
        public int DisabledImageIndex
        {
            get
            {
                return disabledImageIndex;
            }

            set
            {
                this.disabledImageIndex = value;
            }
        }

        /// <summary>
        /// Also read only during RefreshProgress, so set it before the wizard is modified or the
        /// dock changes.
        /// </summary>
        public bool ShowHeaderInInitialScreen
        {
            get
            {
                return showHeaderInInitialScreen;
            }
            set
            {
                showHeaderInInitialScreen = value;
            }
        }
        #endregion

        #endregion

        #region Destruction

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
            System.Windows.Forms.Label lblFakeStep01;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModernProgressInfoPanel));
            this.m_ProgressFlowLayoutPanel = new Intuit.FenriVex.UI.CustomControls.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_TitleLayoutPanel = new Intuit.FenriVex.UI.CustomControls.FlowLayoutPanel();
            lblFakeStep01 = new System.Windows.Forms.Label();
            this.m_ProgressFlowLayoutPanel.SuspendLayout();
            this.m_TitleLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFakeStep01
            // 
            resources.ApplyResources(lblFakeStep01, "lblFakeStep01");
            lblFakeStep01.Name = "lblFakeStep01";
            // 
            // m_ProgressFlowLayoutPanel
            // 
            resources.ApplyResources(this.m_ProgressFlowLayoutPanel, "m_ProgressFlowLayoutPanel");
            this.m_ProgressFlowLayoutPanel.Controls.Add(lblFakeStep01);
            this.m_ProgressFlowLayoutPanel.Controls.Add(this.label2);
            this.m_ProgressFlowLayoutPanel.Controls.Add(this.label3);
            this.m_ProgressFlowLayoutPanel.Controls.Add(this.label4);
            this.m_ProgressFlowLayoutPanel.Name = "m_ProgressFlowLayoutPanel";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // m_TitleLayoutPanel
            // 
            resources.ApplyResources(this.m_TitleLayoutPanel, "m_TitleLayoutPanel");
            this.m_TitleLayoutPanel.Controls.Add(this.m_ProgressFlowLayoutPanel);
            this.m_TitleLayoutPanel.Name = "m_TitleLayoutPanel";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_TitleLayoutPanel);
            this.Name = "ModernProgressInfoPanel";
            this.m_ProgressFlowLayoutPanel.ResumeLayout(false);
            this.m_ProgressFlowLayoutPanel.PerformLayout();
            this.m_TitleLayoutPanel.ResumeLayout(false);
            this.m_TitleLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Holds the rebuilt step entries and sits inside m_TitleLayoutPanel.
        /// </summary>
        private FlowLayoutPanel m_ProgressFlowLayoutPanel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private FlowLayoutPanel m_TitleLayoutPanel;

        #endregion

    }

}
