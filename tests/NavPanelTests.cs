/*
 * Checks the wizard's navigation panels on a test wizard that records each wizard method its
 * buttons call. The legacy panel has Back, Next, Finish, Cancel and Help buttons, whose enabled
 * state and Cancel label follow the current step. The modern panel adds print, save-and-close,
 * help and video controls, and lets the host change the print and save texts. Buttons and links
 * are found by their private field names.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Intuit.FenriVex.UI.CustomControls.Wizard;
using Xunit;

namespace Intuit.FenriVex.UI.CustomControls.Tests
{
    public class NavPanelTests : WizardTest
    {
        private System.Windows.Forms.Button[] Buttons(NavPanel panel, params string[] names)
        {
            return names.Select(name => Find<System.Windows.Forms.Button>(panel, name)).ToArray();
        }

        /// <summary>
        /// Each control must lie wholly inside the panel's client area and start at or to the right
        /// of the previous control's right edge.
        /// </summary>
        private static void AssertInARowInside(Control panel, Control[] controls)
        {
            for (int i = 0; i < controls.Length; i++)
            {
                Assert.True(panel.ClientRectangle.Contains(controls[i].Bounds), controls[i].Name + " lies outside the panel");
                Assert.True(i == 0 || controls[i - 1].Right <= controls[i].Left, controls[i].Name + " overlaps");
            }
        }

        [Fact]
        public void LegacyNavPanelButtonsFollowTheStepAndReachTheWizard()
        {
            LegacyNavPanel panel = new LegacyNavPanel();
            HostWizard(panel, null);
            System.Windows.Forms.Button[] buttons = Buttons(panel, "m_BackButton", "m_NextButton", "m_FinishButton", "m_CancelButton", "m_HelpButton");
            System.Windows.Forms.Button back = buttons[0], next = buttons[1], finish = buttons[2], cancel = buttons[3], help = buttons[4];

            Assert.Equal(new[] { "< &Back", "&Next >", "&Finish", "&Cancel", "&Help" }, buttons.Select(b => b.Text));
            AssertInARowInside(panel, buttons);
            // On the first step, only Next and Cancel are enabled.
            Assert.Equal(new[] { false, true, false, true, false }, buttons.Select(b => b.Enabled));

            next.PerformClick();
            Assert.Same(m_Step2, m_Wizard.CurrentStep);
            Assert.True(back.Enabled);
            // A help access point on step Three enables Help there.
            m_Step3.HelpAccessPointId = "step-three";
            next.PerformClick();
            // On the last step, Next is off and Back, Finish, Cancel and Help are on.
            Assert.Equal(new[] { true, false, true, true, true }, buttons.Select(b => b.Enabled));

            finish.PerformClick();
            cancel.PerformClick();
            help.PerformClick();
            Assert.Equal(new[] { "Finished", "Cancelled", "ShowHelp" }, m_Wizard.Calls);
            back.PerformClick();
            Assert.Same(m_Step2, m_Wizard.CurrentStep);
        }

        [Fact]
        public void LegacyNavPanelOffersLeaveOnADeadEndAndNothingWithoutAStep()
        {
            LegacyNavPanel panel = new LegacyNavPanel();
            m_Step3.IsDeadEnd = true;
            HostWizard(panel, null);
            System.Windows.Forms.Button[] buttons = Buttons(panel, "m_BackButton", "m_NextButton", "m_FinishButton", "m_CancelButton", "m_HelpButton");

            m_Wizard.HelpAccessPointId = "wizard";
            // On the dead-end step, Cancel reads "&Leave" and Finish is off. Help is on through
            // the wizard's own access point.
            m_Wizard.GotoStep(3);
            Assert.Equal("&Leave", buttons[3].Text);
            Assert.Equal(new[] { true, false, false, true, true }, buttons.Select(b => b.Enabled));
            m_Wizard.GotoStep(2);
            Assert.Equal("&Cancel", buttons[3].Text);

            m_Wizard.GotoStep(3);
            // GotoNextStep from the dead-end step leaves no current step, and then every button is
            // off.
            m_Wizard.GotoNextStep();
            Assert.Null(m_Wizard.CurrentStep);
            Assert.All(buttons, b => Assert.False(b.Enabled));
        }

        [Fact]
        public void ModernNavPanelControlsFollowTheStepAndReachTheWizard()
        {
            ModernNavPanel panel = new ModernNavPanel();
            m_Step2.IsPrintable = true;
            HostWizard(panel, null);
            System.Windows.Forms.Button[] buttons = Buttons(panel, "m_PrintButton", "m_SaveAndCloseButton", "m_BackButton", "m_NextButton");
            System.Windows.Forms.Button print = buttons[0], save = buttons[1], back = buttons[2], next = buttons[3];
            System.Windows.Forms.LinkLabel help = Find<System.Windows.Forms.LinkLabel>(panel, "m_HelpLink"), video = Find<System.Windows.Forms.LinkLabel>(panel, "m_VideoLink");

            Assert.False(Find<Panel>(panel, "BottomBorderPanel").Visible);
            // A doubled ampersand shows one literal '&' instead of a mnemonic.
            Assert.Equal(new[] { "&Print", "Save && Close", "< &Back", "&Next >" }, buttons.Select(b => b.Text));
            Assert.Equal(75, print.Width);
            AssertInARowInside(panel, new Control[] { help }.Concat(buttons).ToArray());
            AssertInARowInside(panel, new Control[] { video }.Concat(buttons).ToArray());
            Assert.NotNull(help.Image);
            Assert.NotNull(video.Image);
            Assert.False(back.Enabled);
            Assert.True(next.Enabled);
            // Step One is not printable, so Print is hidden. With no help access point set, Help
            // is off.
            Assert.False(print.Visible);
            Assert.False(help.Enabled);

            next.PerformClick();
            Assert.Same(m_Step2, m_Wizard.CurrentStep);
            Assert.True(back.Enabled);
            Assert.True(print.Visible);
            m_Step2.IsPrintEnabled = false;
            m_Wizard.HelpAccessPointId = "wizard";
            // Going to the step again makes the panel pick up the print and help changes.
            m_Wizard.GotoStep(2);
            Assert.False(print.Enabled);
            Assert.True(help.Enabled);

            save.PerformClick();
            m_Step2.IsPrintEnabled = true;
            m_Wizard.GotoStep(2);
            print.PerformClick();
            Click(help);
            // OnLinkClicked is protected, so it is invoked through reflection with the video
            // link's first link to act as a click.
            typeof(System.Windows.Forms.LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(video, new object[] { new LinkLabelLinkClickedEventArgs(video.Links[0]) });
            Assert.Equal(new[] { "SaveProgressAndClose", "PrintContent", "ShowHelp", "ShowVideo" }, m_Wizard.Calls);

            panel.SetPrintText("Print all", 20);
            Assert.Equal("Print all", print.Text);
            // The extra 20 widens Print from 75 to 95.
            Assert.Equal(95, print.Width);
            panel.SetPrintText("", 50);
            // An empty text leaves the width at 95 despite the extra 50.
            Assert.Equal(95, print.Width);
            panel.ChangeSaveButtonText("Save");
            Assert.Equal("Save", save.Text);
            panel.SetVideoLinkVisibility(false);
            Assert.False(video.Visible);
        }
    }
}
