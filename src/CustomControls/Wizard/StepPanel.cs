//---------------------------------------------------------------------
//
// File: StepPanel.cs
//
// Description:
// This panel class serves as the base class for all the wizard steps.
//
//---------------------------------------------------------------------
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Intuit.FenriVex.UI.InterOpUtils;
using System.ComponentModel;

namespace Intuit.FenriVex.UI.CustomControls.Wizard
{
    /// <summary>
    /// Base for wizard steps. It holds step links, print flags, refresh state and field validation;
    /// steps override GetContent and Field_Validating.
    /// </summary>
    public class StepPanel : WizardPanel
    {
        // Name of this step - This appears in the wizard navigation pane.
        private string m_StepName = ""; 

        // SR URL associated with this step / panel.
        private string m_HelpAccessPointId = ""; 

        // Next step to load.
        private StepPanel m_NextStep;

        // Previous step to load.
        private StepPanel m_PreviousStep;

        // Is this step a dead-end?
        private bool m_IsDeadEnd;

        // Is the control in a valid state?
        private bool m_Valid;
        
        // Can this step be printed?
        private bool m_IsPrintable = false; 
        
        // Can the step be printed currently?
        private bool m_IsPrintEnabled = true; 
        
        // Dirty flag indicating whether the control needs a refresh.
        private bool m_IsDirty = true;
        
        // Flag indicating whether the Next button should be overriden and set to false(disabled) no matter what.
        private bool overrideNextButtonState = false;

        // Flag used by the Next button to decide whether it can be
        // enabled when overrideNextButtonState is false.
        // Should only be set to true by the step if all required
        // fields are entered and no other background checks/validations
        // are left.
        private bool requiredFieldsSet;

        // List of controls to validate when control loses focus.
        private List<Control> m_FieldsToValidate = new List<Control>();

        private System.ComponentModel.IContainer components;

        public event EventHandler StepNameChanged;
        public event EventHandler ContentRefreshed;
        public event EventHandler AddedToWizard;

        public StepPanel()
        {
            InitializeComponent();
        }

        [Localizable(true)]
        public virtual string StepName
        {
            get
            {
                // An empty or null step name falls back to the control Name, which
                // InitializeComponent sets to "StepPanel".
                if (!string.IsNullOrEmpty(m_StepName))
                {
                    return m_StepName;
                }

                return Name;
            }
            set
            {
                // Compares the stored field, not the getter's fallback, so the event fires only
                // when the stored name actually changes.
                if (m_StepName != value)
                {
                    m_StepName = value;
                    OnStepNameChanged(this, EventArgs.Empty);
                }
            }
        }

        [Localizable(true)]
        public string HelpAccessPointId
        {
            get
            {
                return m_HelpAccessPointId;
            }
            set
            {
                m_HelpAccessPointId = value;
            }
        }

        // This object points to the next step that the wizard sets as
        // the next step to load.
        public StepPanel NextStep
        {
            get
            {
                return m_NextStep;
            }
            set
            {
                m_NextStep = value;
            }
        }

        // This object points to the previous step that the wizard sets as
        // the previous step to load.
        public StepPanel PreviousStep
        {
            get
            {
                return m_PreviousStep;
            }
            set
            {
                m_PreviousStep = value;
            }
        }

        // Can call be called a dead-end?
        public bool IsDeadEnd
        {
            get
            {
                return m_IsDeadEnd;
            }
            set
            {
                m_IsDeadEnd = value;
            }
        }

        // Is the control in a valid state(i.e Finish & Cancel button disabled)?
        public bool Valid
        {
            get
            {
                return m_Valid;
            }
            set
            {
                m_Valid = value;
            }
        }

        // Can this step be printed?
        public bool IsPrintable
        {
            get
            {
                return m_IsPrintable;
            }
            set
            {
                m_IsPrintable = value;
            }
        }

        // Can the step be printed currently?
        public bool IsPrintEnabled
        {
            get 
            {
                return m_IsPrintEnabled;
            }
            set
            {
                m_IsPrintEnabled = value;
            }
        }

        // This is used to determine if the Next Button can
        // be enabled if all required fields are filled up.
        // Should be overrided by steps that contain required fields!
        [DefaultValue(false)]
        public bool OverrideNextButtonState
        {
            get { return overrideNextButtonState; }
            set { overrideNextButtonState = value; }
        }

        // This is used by the Next button to determine if it can
        // be enabled if all required fields are filled up.
        [DefaultValue(false)]
        public bool RequiredFieldsSet
        {
            get { return requiredFieldsSet; }
            set { requiredFieldsSet = value; }
        }

        /// <summary>
        /// RefreshContent never clears this flag. Unless a step sets it false, every non-forced
        /// refresh calls GetContent again.
        /// </summary>
        [DefaultValue(true)]
        public bool IsDirty
        {
            get
            {
                return m_IsDirty;
            }
            set
            {
                m_IsDirty = value;
            }
        }

        protected List<Control> FieldsToValidate
        {
            get
            {
                return m_FieldsToValidate;
            }
            set
            {
                // Step_Validating iterates this list, so assigning null makes it throw.
                m_FieldsToValidate = value;
            }
        }

        protected virtual void OnStepNameChanged(object sender, EventArgs e)
        {
            if (StepNameChanged != null)
            {
                StepNameChanged(sender, e);
            }
        }

        protected virtual void OnContentRefreshed(object sender, EventArgs e)
        {
            if (ContentRefreshed != null)
            {
                ContentRefreshed(sender, e);
            }
        }

        // This function is where you should be subscribing to events in
        // the parent wizard BECAUSE only at this point in the wizard is
        // ParentWizard available, it's not available during the OnLoad event
        public virtual void OnAddedToWizard(object sender, EventArgs e)
        {
            if (AddedToWizard != null)
            {
                AddedToWizard(sender, e);
            }
        }

        public virtual void RefreshContent(bool forceRefresh)
        {
            // Refresh
            if (forceRefresh || IsDirty)
            {
                // GetContent is evaluated before forceRefresh, so it runs on every forced or dirty
                // refresh. The event fires when it reports new content, or always when forced.
                if (GetContent() || forceRefresh)
                {
                    OnContentRefreshed(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Loads the content on the panel. IsDirty flag is ignored.
        /// Like constructor, should be overridden in subclasses to pull data from
        /// the source.
        /// </summary>
        protected virtual bool GetContent()
        {
            // Returning false means nothing new was loaded, so a non-forced refresh raises no
            // event.
            return false;
        }

        protected virtual bool Field_Validating(Control controlToValidate, out string response)
        {
            response = "";
            // By default every field is accepted with an empty response.
            return true; // Valid
        }

        /// <summary>
        /// Called by step in response to the page validating. The step will
        /// examine the Fields to validate and return the first one that
        /// does not validate OK.
        /// </summary>
        /// <param name="invalidControl">The first control that is not valid</param>
        /// <returns>True if the field is valid</returns>
        public virtual bool Step_Validating(out string response, out Control invalidControl)
        {
            bool isValid = true;
            response = "";
            invalidControl = null;

            // Stops at the first failing field in list order. An empty list yields true, a null
            // control and an empty response.
            foreach (Control field in FieldsToValidate)
            {
                // On success, response keeps whatever the last Field_Validating call set.
                if (!Field_Validating(field, out response))
                {
                    invalidControl = field;
                    isValid = false;
                    break;
                }
            }

            return isValid;
        }

        public virtual void Step_Validated()
        {
        }

        /// <summary>
        /// The validation the wizard asks for before it moves on: runs Step_Validating, and when a
        /// field is invalid shows its response and gives it the focus. ContainerControl.Validate
        /// does not call Step_Validating, and under Mono validates nothing.
        /// </summary>
        /// <returns>True if every field and the child controls are valid</returns>
        public new bool Validate(bool checkAutoValidate)
        {
            string response;
            Control invalidControl;
            if (!Step_Validating(out response, out invalidControl))
            {
                Operations.Manager.WARNING_MSG(response);
                invalidControl.Focus();
                return false;
            }
            return base.Validate(checkAutoValidate);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepPanel));
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.Name = "StepPanel";
            this.ResumeLayout(false);
        }
    }
}
