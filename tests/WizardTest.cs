/*
 * Provides the fixture shared by the wizard tests. It has a Wizard subclass that logs which
 * overridable actions run, and a StepPanel subclass that counts content loads and can demand a
 * non-empty field. A base class builds a 600 by 400 wizard with three steps and hosts it. Optional
 * navigation and information panels are added to the wizard's controls before being assigned.
 * Steps are added in the order One, Two, Three, forming the chain the tests walk.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Intuit.FenriVex.UI.CustomControls.Wizard;

namespace Intuit.FenriVex.UI.CustomControls.Tests
{
    /// <summary>A wizard that records what its panels ask of it.</summary>
    public class RecordingWizard : Wizard.Wizard
    {
        /// <summary>
        /// Each override appends its own name, so tests can assert which actions ran and in what
        /// order.
        /// </summary>
        public readonly List<string> Calls = new List<string>();
        public override void Finished() { Calls.Add("Finished"); }
        public override void Cancelled() { Calls.Add("Cancelled"); }
        public override void ShowHelp() { Calls.Add("ShowHelp"); }
        public override void ShowVideo() { Calls.Add("ShowVideo"); }
        public override void PrintContent() { Calls.Add("PrintContent"); }
        public override void SaveProgressAndClose() { Calls.Add("SaveProgressAndClose"); }
    }

    /// <summary>A step that counts its content loads and can require its field to be filled.</summary>
    public class TestStep : StepPanel
    {
        public readonly TextBox Field = new TextBox();
        public int ContentLoads;
        public bool StepValidated;

        /// <summary>
        /// Valid and RequiredFieldsSet start true, so the step can be left freely until
        /// RequireField puts its field under validation.
        /// </summary>
        public TestStep(string name)
        {
            StepName = name;
            Valid = true;
            RequiredFieldsSet = true;
            Controls.Add(Field);
        }

        public void RequireField()
        {
            FieldsToValidate.Add(Field);
        }

        protected override bool GetContent()
        {
            // Counts every load, so tests can tell whether content is fetched only when a step
            // becomes current.
            ContentLoads++;
            return true;
        }

        /// <summary>
        /// Empty text fails with a message that the wizard tests expect to see logged as a warning.
        /// </summary>
        protected override bool Field_Validating(Control controlToValidate, out string response)
        {
            response = (controlToValidate.Text.Length == 0) ? "Field is required." : "";
            return response.Length == 0;
        }

        public override void Step_Validated()
        {
            StepValidated = true;
        }
    }

    /// <summary>A shown Form hosting a RecordingWizard with three steps and the given panels.</summary>
    public abstract class WizardTest : HostedTest
    {
        protected readonly RecordingWizard m_Wizard = new RecordingWizard();
        protected readonly TestStep m_Step1 = new TestStep("One");
        protected readonly TestStep m_Step2 = new TestStep("Two");
        protected readonly TestStep m_Step3 = new TestStep("Three");

        protected void HostWizard(NavPanel navigation, InfoPanel information)
        {
            m_Wizard.Size = new Size(600, 400);
            if (navigation != null)
            {
                m_Wizard.Controls.Add(navigation);
                m_Wizard.NavigationPanel = navigation;
            }
            if (information != null)
            {
                m_Wizard.Controls.Add(information);
                m_Wizard.InformationPanel = information;
            }
            // The steps are added in this order, so GotoStep numbers 1 to 3 and the names One,
            // Two, Three map to them.
            m_Wizard.AddStep(m_Step1);
            m_Wizard.AddStep(m_Step2);
            m_Wizard.AddStep(m_Step3);
            Host(m_Wizard);
        }

        protected static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants and takes the first match; with no match the empty array
            // makes [0] throw IndexOutOfRangeException.
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>Clicks a control the way its Click event is raised by a mouse click.</summary>
        protected static void Click(Control control)
        {
            // OnClick is protected on Control, so reflection invokes it directly to raise Click
            // with empty event data.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { EventArgs.Empty });
        }
    }
}
