/*
 * Builds a window that hosts a wizard with legacy navigation and progress panels and three steps,
 * then runs it as the application's main form. The wizard subclass closes that form when the user
 * finishes or cancels, which ends Application.Run. Two of the steps only show text and are valid
 * from the start. The middle step asks for an amount, which must not be empty. It also wires a
 * period box's events to a box of period endings, so choosing a period refills the endings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Intuit.FenriVex.UI.CustomControls;
using Intuit.FenriVex.UI.CustomControls.Wizard;
using ReportingPeriodType = Intuit.FenriVex.Periods.ReportingPeriodType;

namespace Example
{
    /// <summary>
    /// A host program's part: a form with a three-step wizard, its navigation and progress panels.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Windows Forms expects its UI thread to run in a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Called before any control is created, so the controls draw with the system's visual
            // styles.
            Application.EnableVisualStyles();
            Form form = new Form();
            form.Text = "Example wizard";
            form.ClientSize = new Size(640, 360);

            ExampleWizard wizard = new ExampleWizard();
            wizard.Dock = DockStyle.Fill;
            LegacyNavPanel navigation = new LegacyNavPanel();
            // Each panel goes into the wizard's Controls before it is assigned, so its Wizard
            // property, which reads Parent, already returns the wizard.
            wizard.Controls.Add(navigation);
            wizard.NavigationPanel = navigation;
            LegacyProgressInfoPanel progress = new LegacyProgressInfoPanel();
            wizard.Controls.Add(progress);
            wizard.InformationPanel = progress;

            // Steps are shown in the order they are added: welcome, amount, done.
            wizard.AddStep(new TextStep("Welcome", "This wizard asks for an amount and a reporting period."));
            wizard.AddStep(new AmountStep());
            wizard.AddStep(new TextStep("Done", "Press Finish to close the wizard."));

            form.Controls.Add(wizard);
            Application.Run(form);
        }
    }

    /// <summary>
    /// Closes its form when the user finishes or cancels.
    /// </summary>
    public class ExampleWizard : Wizard
    {
        public override void Finished()
        {
            // Closing the form passed to Application.Run ends the message loop and so the program.
            FindForm().Close();
        }

        public override void Cancelled()
        {
            FindForm().Close();
        }
    }

    /// <summary>
    /// A step that shows a line of text.
    /// </summary>
    public class TextStep : StepPanel
    {
        public TextStep(string name, string text)
        {
            StepName = name;
            // Marked valid at once, since the step has nothing to check.
            Valid = true;
            Intuit.FenriVex.UI.CustomControls.Label label = new Intuit.FenriVex.UI.CustomControls.Label();
            label.Text = text;
            label.Location = new Point(20, 20);
            label.AutoSize = true;
            Controls.Add(label);
        }
    }

    /// <summary>
    /// A step that requires an amount and offers a reporting period with its endings.
    /// </summary>
    public class AmountStep : StepPanel
    {
        private readonly AmountTextBox m_Amount = new AmountTextBox();

        public AmountStep()
        {
            StepName = "Amount";
            PeriodComboBox periods = new PeriodComboBox();
            PeriodEndingComboBox endings = new PeriodEndingComboBox();
            // Each period event goes to the endings handler of the same name, so picking a period
            // refills the endings list.
            periods.MonthlySelected += endings.OnMonthlySelected;
            periods.BimonthlySelected += endings.OnBimonthlySelected;
            periods.QuarterlySelected += endings.OnQuarterlySelected;
            periods.BiannualSelected += endings.OnBiannualSelected;
            periods.AnnualSelected += endings.OnAnnualSelected;
            periods.DefaultValue = ReportingPeriodType.REPORTINGPERIOD_QUARTER1;
            // DropDownList lets the user pick only from the lists, never type free text.
            periods.DropDownStyle = endings.DropDownStyle = ComboBoxStyle.DropDownList;

            m_Amount.Location = new Point(20, 20);
            periods.Location = new Point(20, 60);
            endings.Location = new Point(150, 60);
            endings.Width = 260;
            Controls.AddRange(new Control[] { m_Amount, periods, endings });
            // The amount box is listed for validation, and Field_Validating below judges it.
            FieldsToValidate.Add(m_Amount);
        }

        protected override bool Field_Validating(Control controlToValidate, out string response)
        {
            // An empty response means the field passed. An empty amount gives the message and
            // false; any other control, or any text, gives true.
            response = (controlToValidate == m_Amount && m_Amount.Text.Length == 0) ? "Please enter an amount." : "";
            return response.Length == 0;
        }

        public override void Step_Validated()
        {
            // Valid is set only here and not in the constructor, so this step stays unmarked until
            // Step_Validated runs.
            Valid = true;
        }
    }
}
