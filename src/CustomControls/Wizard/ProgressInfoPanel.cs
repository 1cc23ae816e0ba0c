using System;
using System.Windows.Forms;
using System.ComponentModel; 

namespace Intuit.FenriVex.UI.CustomControls.Wizard
{
    /// <summary>
    /// A DockStyle-positionable InfoPanel that shows the progress through the wizard steps
    /// </summary>
    public class ProgressInfoPanel : InfoPanel
    {
        #region Private Data members
        private System.ComponentModel.IContainer components = null;

        // The string that seperates the steps in ModernProgressInfoPanel
        private string m_StepSeperator = "";

        #endregion

        #region Construction
        #region public methods

        /// <summary>
        /// Base for step progress panels. Both RefreshProgress and PanelDockChanged throw here, so
        /// only a derived type that overrides both can be docked or refreshed.
        /// </summary>
        public ProgressInfoPanel()
        {
            // The theme font is set before InitializeComponent, so a Font stored in this type's
            // resources would replace it.
            ResourceProxy.Instance.SetControlFont(this);
            InitializeComponent();
        }
        
        /// <summary>
        /// This triggers RefreshProgress() to refresh progress panel visualization. 
        /// This should never be directly called by the user. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        virtual public void PanelDockChanged(object sender, System.EventArgs e)
        {
            // InitializeComponent attaches this to DockChanged, so docking a panel that does not
            // override it throws.
            throw new System.NotImplementedException("PanelDockChanged must be implemented in derived class");
        }

        #endregion

        #region protected methods

        /// <summary>
        /// Moves the wizard to the step named by the clicked label
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        virtual public void StepLabelClicked(object sender, System.EventArgs e)
        {
            LinkLabel senderLabel = sender as LinkLabel;           
            if (senderLabel != null)
            {
                // The step is looked up by the label's text, so that text must equal the step's
                // name.
                this.Wizard.GotoStep(senderLabel.Text);
            }
            else
            {
                string sError = String.Format("Control which triggered event is not a valid type, sender type = [{0}]", sender.GetType().ToString());
                throw new System.ArgumentException(sError); 
            }
        }

        /// <summary>
        /// Called when the underlying wizard panel has changed.
        /// Refreshes the progress panel.  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void HostWizardModified(object sender, EventArgs e)
        {
            // Any change to the host wizard rebuilds the whole progress display.
            RefreshProgress();
        }

        #endregion

        #region public properties

        /// <summary>
        /// Gets/Sets the string displayed between the steps
        /// </summary>
        [Localizable(true)]
        public string StepSeperator
        {
            get
            {
                return m_StepSeperator;
            }

            set
            {
                // Nothing is refreshed here; the new separator appears at the next
                // RefreshProgress. An empty value means no separator labels are added.
                m_StepSeperator = value;
            }
        }

        #endregion

        #endregion

        #region Destruction
        /// <summary>
        /// Called on wizard and dock changes. Derived panels must override it, since reaching this
        /// body throws.
        /// </summary>
        protected virtual void RefreshProgress()
        {
            throw new System.NotImplementedException("RefreshProgress must be implemented in derived class"); 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressInfoPanel));
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "ProgressInfoPanel";
            this.DockChanged += new System.EventHandler(this.PanelDockChanged);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }

}
