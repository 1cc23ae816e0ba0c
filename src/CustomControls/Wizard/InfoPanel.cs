namespace Intuit.FenriVex.UI.CustomControls.Wizard
{
    /// <summary>
    /// Base of the information panels that a Wizard docks beside its steps.
    /// </summary>
    public class InfoPanel : WizardPanel
    {
    }
}
