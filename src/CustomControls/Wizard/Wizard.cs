using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Intuit.FenriVex.UI.CustomControls.Wizard
{
    /// <summary>
    /// This is the background control which hosts all the user-specified steps 
    /// and also the navigation and header panels
    /// </summary>
    public class Wizard : UserControl
    {
        // Private fields associated to public properties
        private string                          m_WizardName = "";
        private string                          m_HelpAccessPointId = "";
        private NavPanel                        m_NavigationPanel = null;
        private InfoPanel                       m_InformationPanel = null;
        private DockStyle                       m_InfoPanelDocking = DockStyle.Left; 
        private StepPanel                       m_FirstStep = null;
        private StepPanel                       m_CurrentStep = null;
       
        // Used to share misc data between steps
        private SortedDictionary<Enum, object>  m_Data          =
            new SortedDictionary<Enum, object>();

        // Automatically released when disposed
        private System.ComponentModel.IContainer components = null;

        /// <summary>
	    /// Create an empty wizard
	    /// </summary>
        public Wizard()
        {
            // The font is set before InitializeComponent, so it is in place before the designer
            // resources are applied.
            ResourceProxy.Instance.SetControlFont(this);
            InitializeComponent();
        }

        /// <summary>
        /// Occurs when the navigation panel is created or destroyed
        /// </summary>
        public event EventHandler NavigationPanelChanged;
      
        /// <summary>
        /// Occurs when the header panel is created or destroyed
        /// </summary>
        public event EventHandler InfoPanelChanged;
       
        /// <summary>
        /// Occurs when the header panel docking style changes
        /// </summary>
        public event EventHandler InfoPanelDockingChanged;
         
        /// <summary>
        /// Occurs when the first step is created or destroyed
        /// </summary>
        public event EventHandler FirstStepChanged;
       
        /// <summary>
        /// Occurs when the current step changes
        /// </summary>
        public event EventHandler CurrentStepChanged;

        /// <summary>
        /// Occurs when a new step is added to the wizard
        /// </summary>
        public event EventHandler StepAdded;
       
        /// <summary>
        /// Occurs when a new step is removed from the wizard
        /// </summary>
        public event EventHandler StepRemoved;

        /// <summary>
        /// Method called when navigation panel changes
        /// </summary>
        protected virtual void OnNavigationPanelChanged(Object sender, EventArgs e)
        {
            if (NavigationPanelChanged != null)
                NavigationPanelChanged(sender, e);

            // The set of panels changed, so docking is redone. The event fires first, so handlers
            // already see the new panel.
            RefreshPanelDocking();
        }

        /// <summary>
        /// Method called when header panel changes
        /// </summary>
        protected virtual void OnInfoPanelChanged(Object sender, EventArgs e)
        {
            if (InfoPanelChanged != null)
                InfoPanelChanged(sender, e);

            RefreshPanelDocking();
        }

        /// <summary>
        /// Method called when header panel docking style changes
        /// </summary>
        protected virtual void OnInfoPanelDockingChanged(Object sender, EventArgs e)
        {
            if (InfoPanelDockingChanged != null)
                InfoPanelDockingChanged(sender, e);

            // Temporarily turn off docking
            if (InformationPanel != null)
            {
                // Undocking, resizing and redocking are suspended together, so they show as a
                // single layout pass.
                this.SuspendLayout();

                // Set a "sane" size; size may be updated when panel is docked
                InformationPanel.Dock = DockStyle.None;
                // Example: a 600x450 wizard gives the panel 200x150. Docking it Left then keeps
                // the 200 width and stretches it to full height.
                InformationPanel.Size = new Size(Width/3, Height/3);

                RefreshPanelDocking();
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Method called when first step changes
        /// </summary>
        protected virtual void OnFirstStepChanged(object sender, EventArgs e)
        {
            if (FirstStepChanged != null)
                FirstStepChanged(sender, e);
        }

        /// <summary>
        /// Method called when current step changes
        /// </summary>
        protected virtual void OnCurrentStepChanged(Object sender, EventArgs e)
        {
            if (CurrentStepChanged != null)
                CurrentStepChanged(sender, e);
        }

        /// <summary>
        /// Method called when user adds a new step
        /// </summary>
        protected virtual void OnStepAdded(Object sender, EventArgs e)
        {
            if (StepAdded != null)
                StepAdded(sender, e);
        }

        /// <summary>
        /// Method called when user removes a step
        /// </summary>
        protected virtual void OnStepRemoved(Object sender, EventArgs e)
        {
            if (StepRemoved != null)
                StepRemoved(sender, e);
        }

        /// <summary>
        /// Wizard Name
        /// </summary>
        [Localizable(true)]
        public string WizardName
        {
            get { return m_WizardName; }
            set { m_WizardName = value; }
        }

        /// <summary>
        /// Help Acces Point ID for calling help for this Wizard.
        /// </summary>
        [Localizable(true)]
        public string HelpAccessPointId
        {
            get { return m_HelpAccessPointId; }
            set { m_HelpAccessPointId = value; }
        }
        
        /// <summary>
        /// The panel must already be in Controls. Assigning a panel removes the old one from
        /// Controls, and assigning null leaves no navigation panel.
        /// </summary>
        public NavPanel NavigationPanel
        {
            get
            {
                return m_NavigationPanel;
            }
            set
            {
                // A panel that is not in Controls is rejected, so add it to Controls before
                // assigning it here.
                if (value != null && !Controls.Contains(value))
                    throw new ArgumentException(
                        "Navigation Panel provided is not part of Wizard Controls Collection");

                // Dump the old content; the same panel assigned again stays in Controls
                if (m_NavigationPanel != null)
                {
                    CurrentStepChanged -= m_NavigationPanel.HostWizardModified;
                    StepAdded          -= m_NavigationPanel.HostWizardModified;
                    StepRemoved        -= m_NavigationPanel.HostWizardModified;
                    if (m_NavigationPanel != value)
                        Controls.Remove(m_NavigationPanel);
                }

                m_NavigationPanel = value;
                if (m_NavigationPanel != null)
                {
                    // Connect panel to wizard
                    CurrentStepChanged += m_NavigationPanel.HostWizardModified;
                    StepAdded          += m_NavigationPanel.HostWizardModified;
                    StepRemoved        += m_NavigationPanel.HostWizardModified;
                    // The current step gets TabIndex 0, so navigation comes after it in tab order.
                    m_NavigationPanel.TabIndex = 1;
                }

                OnNavigationPanelChanged(this, EventArgs.Empty);
            }
        }

        public InfoPanel InformationPanel
        {
            get
            {
                return m_InformationPanel;
            }
            set
            {
                if (value != null && !Controls.Contains(value))
                    throw new ArgumentException(
                        "Informantion Panel provided is not part of Wizard Controls Collection");

                // Dump the old content; the same panel assigned again stays in Controls
                if (m_InformationPanel != null)
                {
                    CurrentStepChanged -= m_InformationPanel.HostWizardModified;
                    StepAdded          -= m_InformationPanel.HostWizardModified;
                    StepRemoved        -= m_InformationPanel.HostWizardModified;
                    if (m_InformationPanel != value)
                        Controls.Remove(m_InformationPanel);
                }

                m_InformationPanel = value;

                if (m_InformationPanel != null)
                {
                    // Connect panel to wizard
                    CurrentStepChanged += m_InformationPanel.HostWizardModified;
                    StepAdded          += m_InformationPanel.HostWizardModified;
                    StepRemoved        += m_InformationPanel.HostWizardModified;
                    // The information panel is left out of the tab order.
                    m_InformationPanel.TabStop = false;
                }

                OnInfoPanelChanged(this, EventArgs.Empty);
            }
        }

        public DockStyle InfoPanelDocking
        {
            get
            {
                return m_InfoPanelDocking;
            }
            set
            {
                // Only a real change raises the event, so setting the same style again does not
                // re-run the resize in OnInfoPanelDockingChanged.
                if (m_InfoPanelDocking != value)
                {
                    m_InfoPanelDocking = value;
                    OnInfoPanelDockingChanged(this, EventArgs.Empty);
                }
            }
        }

        public StepPanel FirstStep
        {
            get
            {
                return m_FirstStep;
            }
            // Only the wizard and its subclasses set this. AddStep and RemoveStep keep it at the
            // head of the step chain.
            protected set
            {
                if (value != null && !Controls.Contains(value))
                    throw new ArgumentException(
                        "First Panel provided is not part of Wizard Controls Collection");

                m_FirstStep = value;

                OnFirstStepChanged(this, EventArgs.Empty);
            }
        }

        public StepPanel CurrentStep
        {
            get
            {
                return m_CurrentStep;
            }
            protected set
            {
                if (value != null && !Controls.Contains(value))
                    throw new ArgumentException(
                        "Current Panel provided is not part of Wizard Controls Collection");

                // Hiding the old step and showing the new one happen in one layout pass.
                this.SuspendLayout();
                if (CurrentStep != null)
                {
                    CurrentStep.Visible = false;
                    // Undocking the hidden step leaves Fill to the shown step alone.
                    m_CurrentStep.Dock = DockStyle.None;
                }

                m_CurrentStep = value;
                if (CurrentStep != null)
                {
                    // Content is refreshed while the step is still hidden.
                    m_CurrentStep.RefreshContent(false);
                    m_CurrentStep.Visible = true;
                    m_CurrentStep.TabIndex = 0;
                    // WinForms docks the front control last, so Fill gets only the space left
                    // after the bottom and side panels.
                    m_CurrentStep.BringToFront();
                    m_CurrentStep.Dock = DockStyle.Fill;
                    m_CurrentStep.Focus();
                }
                this.ResumeLayout();

                // Raised after ResumeLayout, so the panels' HostWizardModified sees the finished
                // layout. A null value is allowed and leaves no step shown.
                OnCurrentStepChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Property get to the appropriate step
        /// </summary>
        public StepPanel NextStep
        {
            get
            {
                // Null when no step is current or when the current step is the last in the chain.
                if (CurrentStep != null)
                    return CurrentStep.NextStep;
                return null;
            }
        }

        /// <summary>
        /// Property get to the appropriate step
        /// </summary>
        public StepPanel PreviousStep
        {
            get
            {
                if (CurrentStep != null)
                    return CurrentStep.PreviousStep;
                return null;
            }
        }

        /// <summary>
        /// Misc data shared between the wizard's steps
        /// </summary>
        [Browsable(false)]
        public SortedDictionary<Enum, object>   Data
        {
            // Keys are enum values ordered by SortedDictionary. Enum.CompareTo throws
            // ArgumentException across different enum types, so use one enum type per dictionary.
            get
            {
                return m_Data;
            }
            set
            {
                m_Data = value;
            }
        }

        /// <summary>
        /// This method will allow any class that inherits from Wizard
        /// to perform change validation, etc.
        /// </summary>
        public virtual void GotoNextStep()
        {
            // Assumes a current step exists. The step moves only when validation passes, and
            // Step_Validated runs while the step is still current.
            if (CurrentStep.Validate(false))
            {
                CurrentStep.Step_Validated();
                // At the last step NextStep is null, which leaves no step shown.
                CurrentStep = NextStep;
            }
        }

        /// <summary>
        /// This method will allow any class that inherits from Wizard
        /// to perform change validation, etc.
        /// </summary>
        public virtual void GotoPreviousStep()
        {
            // At the first step PreviousStep is null, so this clears the current step.
            CurrentStep = PreviousStep;
        }

        /// <summary>
        /// This method will allow any class that inherits from Wizard
        /// to perform change validation, etc.
        /// </summary>
        public virtual void Finished()
        {
        }

        /// <summary>
        /// This method will allow any class that inherits from Wizard
        /// to perform change validation, etc.
        /// </summary>
        public virtual void ShowHelp()
        {
        }

        /// <summary>
        /// This method will allow any class that inherits from Wizard
        /// to perform change validation, etc.
        /// </summary>
        public virtual void ShowVideo()
        {
        }

        /// <summary>
        /// This method will allow any class that inherits from Wizard
        /// to perform change validation, etc.
        /// </summary>
        public virtual void Cancelled()
        {
        }

        /// <summary>
        /// This method will allow any class that inherits from Wizard
        /// to perform change validation, etc.
        /// </summary>
        public virtual void PrintContent()
        {
        }

        /// <summary>
        /// This method will allow any class that inherits from Wizard
        /// to perform change validation, etc.
        /// </summary>
        public virtual void SaveProgressAndClose()
        {
            // By default this does nothing beyond cancelling; override it to keep progress.
            Cancelled();
        }

        /// <summary>
        /// Adds a new step to the Wizard
        /// </summary>
        public void AddStep(StepPanel stepToAdd)
        {
            // The step is put into Controls first, because the FirstStep and CurrentStep setters
            // reject a panel that is not in Controls.
            IncludeAddedStepAndSetProperties(stepToAdd);
            if (FirstStep == null)
            {
                FirstStep = stepToAdd;
                CurrentStep = FirstStep;
            }
            else
            {            
                // The tail is found by walking NextStep links from FirstStep.
                StepPanel EndStep = FirstStep;
                while (EndStep.NextStep != null)
                {
                    EndStep = EndStep.NextStep;
                }

                // Set Step links
                EndStep.NextStep = stepToAdd;
                stepToAdd.PreviousStep = EndStep;
            }
            // The step is told it was added only after its links are in place.
            stepToAdd.OnAddedToWizard(this, EventArgs.Empty);
            OnStepAdded(this, EventArgs.Empty);
        }

         
        /// <summary>
        /// Inserts a step to the Wizard 
        /// </summary>
        public void InsertStepAfter(StepPanel thisStep, StepPanel stepToInsert)
        {
            // thisStep must be non-null and already in the chain; that is not checked here.
            // Example: inserting X after A in A<->B gives A<->X<->B. CurrentStep does not change.
            IncludeAddedStepAndSetProperties(stepToInsert);            
            stepToInsert.PreviousStep = thisStep;
            stepToInsert.NextStep = thisStep.NextStep;
            // When inserting after the tail there is no successor to relink, so X becomes the new
            // tail.
            if (stepToInsert.NextStep != null)
                stepToInsert.NextStep.PreviousStep = stepToInsert;
            stepToInsert.PreviousStep.NextStep = stepToInsert;

            stepToInsert.OnAddedToWizard(this, EventArgs.Empty);
            OnStepAdded(this, EventArgs.Empty);
        }

        /// <summary>
        /// Removes a step to the Wizard 
        /// </summary>
        public void RemoveStep(StepPanel stepToRemove)
        {
            // Null and steps not hosted by this wizard are rejected.
            if ((stepToRemove == null) || (!this.Controls.Contains(stepToRemove)))
                throw new ArgumentException("Step provided cannot be removed from Wizard");

            stepToRemove.StepNameChanged -= OnCurrentStepChanged;
            Controls.Remove(stepToRemove);
            // The removed step keeps its own links, and the CurrentStep and FirstStep updates
            // below read them.
            StepPanel nextStep = stepToRemove.NextStep;
            StepPanel previousStep = stepToRemove.PreviousStep;
            if (previousStep != null)
                previousStep.NextStep = nextStep;
            if (nextStep != null)
                nextStep.PreviousStep = previousStep;

            // Adjust Current Step
            if (CurrentStep == stepToRemove)
            {
                // The following step is preferred, then the preceding one. Removing the only step
                // leaves null.
                CurrentStep = (stepToRemove.NextStep != null) ? 
                    stepToRemove.NextStep : stepToRemove.PreviousStep;
            }

            // Adjust First Step
            if (FirstStep == stepToRemove)
            {
                // When the first step is removed, its successor becomes first, or null if it had
                // none.
                FirstStep = stepToRemove.NextStep;
            }

            OnStepRemoved(this, EventArgs.Empty);
        }

        /// <summary>
        /// Activate the step corresponding to the supplied step number (1, 2, 3, ...)
        /// </summary>
        public void GotoStep(int StepNumber)
        {
            // Step numbers are 1-based.
            if (StepNumber < 1)
            {
                string msg = string.Format("Step number [{0}] is invalid, it must be greater than or equal to 1.", 
                    StepNumber);
                throw new ArgumentOutOfRangeException(msg);
            }

            StepPanel panel = FirstStep;
            // Example: StepNumber 3 follows NextStep twice from FirstStep.
            for (int i = 1; (panel != null) && (i < StepNumber); i++)
                panel = panel.NextStep;

            // The chain ran out before the requested number was reached.
            if (panel == null)
            {
                string msg = 
                    string.Format("Step number [{0}] is invalid, it is greater than the number of steps in the Wizard.",
                    StepNumber);
                throw new ArgumentOutOfRangeException(msg);
            }

            CurrentStep = panel;
        }

        /// <summary>
        /// Activate the step corresponding to the supplied name
        /// </summary>
        public void GotoStep(string sStepName)
        {
            // Names are matched with culture-sensitive, case-sensitive string.CompareTo. If names
            // repeat, the first match in chain order wins.
            StepPanel panel = FirstStep;
            while ((panel != null) && (panel.StepName.CompareTo(sStepName) != 0))
            {
                panel = panel.NextStep;
            }

            if (panel == null)
            {
                string msg =
                    string.Format("Step [{0}] is invalid, it does not exist in the Wizard.",
                    sStepName);
                throw new ArgumentOutOfRangeException(msg);
            }

            CurrentStep = panel;
        }

        /// <summary>
        /// Activate the step by specified step panel reference
        /// </summary>
        public void GotoStep(StepPanel stepToShow)
        {
            // Only membership in Controls is checked, not whether the step is linked into the
            // chain.
            if (this.Controls.Contains(stepToShow))
            {
                CurrentStep = stepToShow;
                return;
            }

            string msg =
                string.Format("Cannot goto step [{0}] as it does not exist in the Wizard",
                stepToShow.StepName);
            throw new ArgumentException(msg);
        }

        /// <summary>
        /// Property changes to the wizard's hosted controls are not propagated to screen
        /// until main Wizard_Layout is triggered, so we don't have a chance to make
        /// changes; so we'll simulate a Wizard_Layout()
        /// </summary>
        protected void RefreshPanelDocking()
        {
            // Every child is undocked first and then docked again in a fixed order. Suspended
            // layout applies all of it in one pass.
            this.SuspendLayout();

            // Cue subcontrols that their parent has a new layout
            foreach (Control curPanel in this.Controls)
                curPanel.Dock = DockStyle.None;

            // Navigation docks at the bottom and the information panel on its configured side. The
            // current step fills what remains, with z-order deciding which control gets space
            // first.
            if (NavigationPanel != null)
                NavigationPanel.Dock = DockStyle.Bottom;

            if (InformationPanel != null)
                InformationPanel.Dock = InfoPanelDocking;

            if (CurrentStep != null)
                CurrentStep.Dock = DockStyle.Fill;

            this.ResumeLayout();
        }

        /// <summary>
        /// Null and already hosted steps are rejected, so a step cannot be added twice. New steps
        /// start hidden; only the CurrentStep setter shows one.
        /// </summary>
        private void IncludeAddedStepAndSetProperties(StepPanel AddedStep)
        {
            if (AddedStep == null || Controls.Contains(AddedStep))
                throw new ArgumentException("Step provided cannot be added to Wizard");

            Controls.Add(AddedStep);

            AddedStep.Visible = false;
            AddedStep.StepNameChanged += OnCurrentStepChanged;          
        }

        /// <summary>
        /// Dispose of resources associated with this wizard
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Wizard));
        
            this.SuspendLayout();
            // 
            // Wizard
            //
            this.Name = "Wizard";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
        #endregion
    }
}
