using System;
using System.Windows.Forms;

namespace Intuit.FenriVex.UI.CustomControls.Wizard
{
    /// <summary>
    /// Base of every panel that a Wizard hosts: its steps, its navigation panel and its
    /// information panel.
    /// </summary>
    public class WizardPanel : UserControl
    {
        /// <summary>
        /// The Wizard that hosts this panel. The wizard keeps its steps and panels in its own
        /// Controls, so it is the panel's Parent; null while the panel is not hosted.
        /// </summary>
        public Wizard Wizard
        {
            get { return Parent as Wizard; }
        }

        /// <summary>
        /// Called when the host wizard's current step changes or a step is added or removed.
        /// Panels that show the wizard's state override it.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void HostWizardModified(object sender, EventArgs e)
        {
        }
    }
}
