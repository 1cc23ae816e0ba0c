/*
 * Checks the wizard's information panels on a test wizard whose three steps are named One, Two and
 * Three. The legacy progress panel lists a heading and the step names, links the steps it lets the
 * user return to, and changes its flow and banner with the docking side. The modern panel shows an
 * image beside each step name. The image panel sizes itself and the wizard to its logo. Private
 * layout panels are reached by their field names.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Intuit.FenriVex.UI.CustomControls.Wizard;
using Xunit;

namespace Intuit.FenriVex.UI.CustomControls.Tests
{
    public class InfoPanelTests : WizardTest
    {
        private static string[] Texts(Control panel)
        {
            // Returns the Text of each child in order, used to compare a panel's entries.
            return panel.Controls.Cast<Control>().Select(c => c.Text).ToArray();
        }

        [Fact]
        public void LegacyProgressLinksTheReachableStepsAndGoesToTheOneClicked()
        {
            LegacyProgressInfoPanel progress = new LegacyProgressInfoPanel();
            m_Step3.Valid = false;
            HostWizard(new LegacyNavPanel(), progress);
            // Steps are counted from 1, so this makes Two current while Three is invalid.
            m_Wizard.GotoStep(2);
            System.Windows.Forms.FlowLayoutPanel flow = Find<System.Windows.Forms.FlowLayoutPanel>(progress, "m_FlowLayoutPanel");

            Assert.Equal(new[] { "YOUR PROGRESS", "One", "Two", "Three" }, Texts(flow));
            Control[] entries = flow.Controls.Cast<Control>().ToArray();
            Assert.IsAssignableFrom<System.Windows.Forms.LinkLabel>(entries[1]);
            // One, before the current step, is a link. Two, the current step, is bold plain text.
            // Three is neither a link nor bold.
            Assert.False(entries[2] is System.Windows.Forms.LinkLabel);
            Assert.True(entries[2].Font.Bold);
            Assert.False(entries[3] is System.Windows.Forms.LinkLabel);
            Assert.False(entries[3].Font.Bold);

            // Clicking the link moves the wizard back to One, and the bold moves with it.
            Click(entries[1]);
            Assert.Same(m_Step1, m_Wizard.CurrentStep);
            Assert.True(flow.Controls[1].Font.Bold);
        }

        [Fact]
        public void LegacyProgressFlowsAcrossItsDockingWithItsBanner()
        {
            LegacyProgressInfoPanel progress = new LegacyProgressInfoPanel();
            HostWizard(new LegacyNavPanel(), progress);
            System.Windows.Forms.FlowLayoutPanel flow = Find<System.Windows.Forms.FlowLayoutPanel>(progress, "m_FlowLayoutPanel");
            System.Windows.Forms.Label banner = new System.Windows.Forms.Label();
            progress.Banner = banner;

            Assert.Equal(DockStyle.Left, progress.Dock);
            Assert.Equal(FlowDirection.TopDown, flow.FlowDirection);
            Assert.Equal(DockStyle.Top, banner.Dock);
            Assert.Same(progress, banner.Parent);
            Assert.Equal(new[] { "YOUR PROGRESS", "One", "Two", "Three" }, Texts(flow));

            // Docked at the bottom, the list runs left to right, the banner moves to the left, and
            // ">" separates the steps.
            m_Wizard.InfoPanelDocking = DockStyle.Bottom;
            Assert.Equal(FlowDirection.LeftToRight, flow.FlowDirection);
            Assert.Equal(DockStyle.Left, banner.Dock);
            Assert.Equal(new[] { "YOUR PROGRESS", "One", ">", "Two", ">", "Three" }, Texts(flow));

            // Fill docking is refused with an ArgumentException.
            Assert.Throws<ArgumentException>(() => m_Wizard.InfoPanelDocking = DockStyle.Fill);
        }

        [Fact]
        public void ModernProgressShowsAnImageAndLabelPerStepAfterTheFirst()
        {
            ModernProgressInfoPanel progress = new ModernProgressInfoPanel();
            System.Windows.Forms.FlowLayoutPanel flow = Find<System.Windows.Forms.FlowLayoutPanel>(progress, "m_ProgressFlowLayoutPanel");
            // Before hosting, the flow holds four placeholder labels.
            Assert.Equal(new[] { "Step 1", "Step 2", "Step 3", "Step 4" }, Texts(flow));
            HostWizard(new ModernNavPanel(), progress);
            m_Wizard.GotoStep(2);

            Control[] entries = flow.Controls.Cast<Control>().ToArray();
            // At step Two the first step is left out, giving an image and a name for Two and for
            // Three. The images are 21 by 21, the current name is bold, and the later name is
            // grey.
            Assert.Equal(new[] { "", "Two", "", "Three" }, Texts(flow));
            Assert.All(new[] { entries[0], entries[2] }, image => Assert.Equal(new Size(21, 21), image.Size));
            Assert.NotNull(((PictureBox)entries[0]).Image);
            Assert.True(entries[1].Font.Bold);
            Assert.NotNull(((PictureBox)entries[2]).Image);
            Assert.Equal(SystemColors.GrayText, entries[3].ForeColor);
            Assert.False(entries[3].Font.Bold);

            // With the off image set as the disabled one, later steps still get an image.
            progress.DisabledImageIndex = ModernProgressInfoPanel.PROGRESS_OFF_INDEX;
            m_Wizard.GotoStep(2);
            Assert.NotNull(((PictureBox)flow.Controls[2]).Image);
            progress.DisabledImageIndex = 0;
            // With the header shown on the initial screen, One is listed too, and its image slot
            // stays empty.
            progress.ShowHeaderInInitialScreen = true;
            m_Wizard.GotoStep(2);
            Assert.Equal(new[] { "", "One", "", "Two", "", "Three" }, Texts(flow));
            Assert.Null(((PictureBox)flow.Controls[0]).Image);

            Assert.Equal(FlowDirection.TopDown, flow.FlowDirection);
            // Docking at the top turns the list to run left to right.
            m_Wizard.InfoPanelDocking = DockStyle.Top;
            Assert.Equal(FlowDirection.LeftToRight, flow.FlowDirection);
        }

        [Fact]
        public void ImageInfoPanelSizesItselfAndTheWizardToTheLogo()
        {
            ImageInfoPanel panel = new ImageInfoPanel();
            LegacyNavPanel navigation = new LegacyNavPanel();
            HostWizard(navigation, panel);
            Bitmap logo = new Bitmap(120, 250);

            panel.Logo = logo;
            Assert.Same(logo, Find<PictureBox>(panel, "m_PictureBox").Image);
            // A 120 by 250 logo makes the panel 120 wide and the wizard 250 plus the navigation
            // panel's height.
            Assert.Equal(120, panel.Width);
            Assert.Equal(250 + navigation.Height, m_Wizard.Height);
        }
    }
}
