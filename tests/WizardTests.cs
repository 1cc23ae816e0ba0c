/*
 * Exercises the wizard's step chain through the RecordingWizard fixture. Only the current step is
 * visible, and content loads and ContentRefreshed fire when a step becomes current. Steps can be
 * reached by number, name or instance. Inserting and removing steps relinks neighbours and moves
 * FirstStep and CurrentStep when needed, while bad targets throw without changing the current
 * step. Other tests cover reassigning panels, designer serialization of RequiredFieldsSet, and an
 * empty required field that blocks moving on.
 */
using System;
using System.ComponentModel;
using Intuit.FenriVex.UI.CustomControls.Wizard;
using Xunit;

namespace Intuit.FenriVex.UI.CustomControls.Tests
{
    public class WizardTests : WizardTest
    {
        /// <summary>
        /// Used as a key into the wizard's Data, which every step reaches through its Wizard
        /// property.
        /// </summary>
        private enum Key { Amount }

        private readonly TestStep m_Inserted = new TestStep("Inserted");

        [Fact]
        public void StepsAreShownOneAtATimeAndRefreshedWhenTheyBecomeCurrent()
        {
            int refreshed = 0;
            m_Step2.ContentRefreshed += (s, e) => refreshed++;
            HostWizard(null, null);

            Assert.Same(m_Step1, m_Wizard.FirstStep);
            Assert.Same(m_Step1, m_Wizard.CurrentStep);
            Assert.True(m_Step1.Visible);
            Assert.False(m_Step2.Visible);
            // After hosting only the first step has loaded content; later steps load when reached.
            Assert.Equal(1, m_Step1.ContentLoads);
            Assert.Equal(0, m_Step2.ContentLoads);

            m_Wizard.GotoNextStep();
            Assert.Same(m_Step2, m_Wizard.CurrentStep);
            Assert.False(m_Step1.Visible);
            Assert.True(m_Step2.Visible);
            Assert.Equal(1, m_Step2.ContentLoads);
            // Reaching step two fires its ContentRefreshed exactly once.
            Assert.Equal(1, refreshed);

            m_Wizard.GotoPreviousStep();
            Assert.Same(m_Step1, m_Wizard.CurrentStep);
            // Step numbers start at 1, so 3 is the third added step.
            m_Wizard.GotoStep(3);
            Assert.Same(m_Step3, m_Wizard.CurrentStep);
            m_Wizard.GotoStep("Two");
            Assert.Same(m_Step2, m_Wizard.CurrentStep);
            m_Wizard.GotoStep(m_Step1);
            Assert.Same(m_Step1, m_Wizard.CurrentStep);
            Assert.True(m_Step1.Visible);
            Assert.False(m_Step2.Visible || m_Step3.Visible);

            // Data is shared: a value written through step one is read back through step three.
            m_Step1.Wizard.Data[Key.Amount] = 12.5;
            Assert.Equal(12.5, m_Step3.Wizard.Data[Key.Amount]);
        }

        [Fact]
        public void InsertAndRemoveKeepTheChainAndTheFirstStep()
        {
            HostWizard(null, null);
            int added = 0;
            m_Inserted.AddedToWizard += (s, e) => added++;

            // Inserting fires AddedToWizard once, links the step between One and Two in both
            // directions, and keeps it hidden without changing the current step.
            m_Wizard.InsertStepAfter(m_Step1, m_Inserted);
            Assert.Equal(1, added);
            Assert.Same(m_Inserted, m_Step1.NextStep);
            Assert.Same(m_Step2, m_Inserted.NextStep);
            Assert.Same(m_Inserted, m_Step2.PreviousStep);
            Assert.False(m_Inserted.Visible);
            Assert.Same(m_Step1, m_Wizard.CurrentStep);

            // Removing the first and current step makes its successor both FirstStep and
            // CurrentStep and clears that step's PreviousStep.
            m_Wizard.RemoveStep(m_Step1);
            Assert.Same(m_Inserted, m_Wizard.FirstStep);
            Assert.Same(m_Inserted, m_Wizard.CurrentStep);
            Assert.Null(m_Inserted.PreviousStep);

            m_Wizard.RemoveStep(m_Step3);
            Assert.Null(m_Step2.NextStep);
            // After removing Three the chain is Inserted, Two, so Two is step 2; removing it while
            // it is current moves back to its predecessor.
            m_Wizard.GotoStep(2);
            Assert.Same(m_Step2, m_Wizard.CurrentStep);
            m_Wizard.RemoveStep(m_Step2);
            Assert.Same(m_Inserted, m_Wizard.CurrentStep);

            // Removing a step no longer in the wizard, or adding one already in it, throws
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => m_Wizard.RemoveStep(m_Step1));
            Assert.Throws<ArgumentException>(() => m_Wizard.AddStep(m_Inserted));
        }

        [Fact]
        public void APanelAssignedAgainStaysInTheWizard()
        {
            LegacyNavPanel navigation = new LegacyNavPanel();
            LegacyProgressInfoPanel progress = new LegacyProgressInfoPanel();
            HostWizard(navigation, progress);

            // Assigning the same panels again must not drop them from the wizard's Controls.
            m_Wizard.NavigationPanel = navigation;
            m_Wizard.InformationPanel = progress;
            Assert.True(m_Wizard.Controls.Contains(navigation));
            Assert.True(m_Wizard.Controls.Contains(progress));
        }

        [Fact]
        public void TheDesignerWritesRequiredFieldsSetWhenItIsSet()
        {
            PropertyDescriptor property = TypeDescriptor.GetProperties(m_Step1)["RequiredFieldsSet"];
            // The fixture step sets RequiredFieldsSet in its constructor, so the designer writes
            // it, while a fresh StepPanel has nothing to write.
            Assert.True(property.ShouldSerializeValue(m_Step1));
            Assert.False(property.ShouldSerializeValue(new StepPanel()));
        }

        [Fact]
        public void BadStepNumbersNamesAndPanelsThrow()
        {
            HostWizard(null, null);

            // 0 and 4 fall outside the range 1 to 3, and an unknown name also throws out-of-range,
            // but a step not in the wizard throws ArgumentException.
            Assert.Throws<ArgumentOutOfRangeException>(() => m_Wizard.GotoStep(0));
            Assert.Throws<ArgumentOutOfRangeException>(() => m_Wizard.GotoStep(4));
            Assert.Throws<ArgumentOutOfRangeException>(() => m_Wizard.GotoStep("Four"));
            Assert.Throws<ArgumentException>(() => m_Wizard.GotoStep(m_Inserted));
            Assert.Same(m_Step1, m_Wizard.CurrentStep);
        }

        [Fact]
        public void AnInvalidFieldKeepsItsStepCurrentUntilItIsValid()
        {
            m_Step1.RequireField();
            HostWizard(null, null);

            // With the field empty, moving on logs exactly one warning, focuses the field and
            // skips Step_Validated.
            m_Wizard.GotoNextStep();
            Assert.Same(m_Step1, m_Wizard.CurrentStep);
            Assert.Equal(new[] { "WARNING: Field is required." }, Manager.Messages);
            Assert.True(m_Step1.Field.Focused);
            Assert.False(m_Step1.StepValidated);

            m_Step1.Field.Text = "filled";
            // Once the field is filled, validation passes, Step_Validated runs and the wizard
            // advances without a second warning.
            m_Wizard.GotoNextStep();
            Assert.True(m_Step1.StepValidated);
            Assert.Same(m_Step2, m_Wizard.CurrentStep);
            Assert.Single(Manager.Messages);
        }
    }
}
