namespace Intuit.FenriVex.UI.CustomControls
{
  using System;
  using System.Collections;
  using System.ComponentModel;
  using System.Windows.Forms;
  using Intuit.FenriVex.UI.CustomControls.Properties;
  using Intuit.FenriVex.UI.InterOpUtils;

  ///<summary>
  /// This is a dependent control used by the reporting platform only, and is to be be used in conjunction with the PeriodComboBox. 
  /// It is meant to ease the burden by hiding some of the caclulation details.  For the purpose  of filling in the items,
  /// this code works closely with the AFPC.Periods class.
  ///</summary>
  public class PeriodEndingComboBox : ComboBox
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components;

    #region Constructors
    ///<summary>
    /// Constructs the PeriodEnding ComboBox window control.
    ///</summary>
    public PeriodEndingComboBox()
    {
      InitializeComponent();
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Handles the OnMonthlySelected event for this control.
    /// </summary>
    /// <param name="sender">A value of type object.</param>
    /// <param name="e">An instance of the related EventArgs class.</param>
    public void OnMonthlySelected(object sender, EventArgs e)
    {
      // Has the EventHandler signature so it can be subscribed to PeriodComboBox.MonthlySelected.
      // Each handler passes the key that its FillComboBoxForPeriod case expects.
      FillComboBoxForPeriod(Periods.ReportingPeriodType.REPORTINGPERIOD_MONTHLY);
    }
    /// <summary>
    /// Handles the OnBimonthlySelected event for this control.
    /// </summary>
    /// <param name="sender">A value of type object.</param>
    /// <param name="e">An instance of the related EventArgs class.</param>
    public void OnBimonthlySelected(object sender, EventArgs e)
    {
      FillComboBoxForPeriod(Periods.ReportingPeriodType.REPORTINGPERIOD_BIMONTHLY1);
    }
    /// <summary>
    /// Handles the OnQuarterlySelected event for this control.
    /// </summary>
    /// <param name="sender">A value of type object.</param>
    /// <param name="e">An instance of the related EventArgs class.</param>
    public void OnQuarterlySelected(object sender, EventArgs e)
    {
      FillComboBoxForPeriod(Periods.ReportingPeriodType.REPORTINGPERIOD_QUARTER1);
    }
    /// <summary>
    /// Handles the OnBiannualSelected event for this control.
    /// </summary>
    /// <param name="sender">A value of type object.</param>
    /// <param name="e">An instance of the related EventArgs class.</param>
    public void OnBiannualSelected(object sender, EventArgs e)
    {
      FillComboBoxForPeriod(Periods.ReportingPeriodType.REPORTINGPERIOD_BIANNUAL6);
    }
    /// <summary>
    /// Handles the OnAnnualSelected event for this control.
    /// </summary>
    /// <param name="sender">A value of type object.</param>
    /// <param name="e">An instance of the related EventArgs class.</param>
    public void OnAnnualSelected(object sender, EventArgs e)
    {
      FillComboBoxForPeriod(Periods.ReportingPeriodType.REPORTINGPERIOD_ANNUAL_DEC);
    }

    #endregion Public Methods

    /// <summary>
    /// Fills the list with the period endings that belong to the given reporting period.
    /// </summary>
    /// <param name="reportingPeriod">Selected reporting period</param>
    private void FillComboBoxForPeriod(Periods.ReportingPeriodType reportingPeriod)
    {
      // The previous binding is cleared first so every fill starts from an empty list; a period
      // type with no case below leaves the box empty.
      this.ValueMember = "";
      this.DisplayMember = "";
      this.DataSource = null;

      ArrayList a = new ArrayList();

      switch (reportingPeriod)
      {
        case Periods.ReportingPeriodType.REPORTINGPERIOD_MONTHLY:
          // Monthly has one ending whose text is a single space, which keeps DisplayText non-empty
          // for the check below. With one item the box ends up disabled.
          a.Add(new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_MONTHLY, " "));
          break;
        case Periods.ReportingPeriodType.REPORTINGPERIOD_BIMONTHLY1:
          // The first ending shares its key, BIMONTHLY1, with the bimonthly period itself.
          a.Add(new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_BIMONTHLY1, Resources.REPORTINGPERIODENDING_BIMONTHLY1));
          a.Add(new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_BIMONTHLY2, Resources.REPORTINGPERIODENDING_BIMONTHLY2));
          break;
        case Periods.ReportingPeriodType.REPORTINGPERIOD_QUARTER1:
          a.Add(new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_QUARTER1, Resources.REPORTINGPERIODENDING_QUARTER1));
          a.Add(new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_QUARTER2, Resources.REPORTINGPERIODENDING_QUARTER2));
          a.Add(new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_QUARTER3, Resources.REPORTINGPERIODENDING_QUARTER3));
          break;
        case Periods.ReportingPeriodType.REPORTINGPERIOD_BIANNUAL6:
          // The case is keyed by BIANNUAL6, the value PeriodComboBox uses for its biannual entry,
          // but it lists all six endings starting from BIANNUAL1.
          a.Add(new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_BIANNUAL1, Resources.REPORTINGPERIODENDING_BIANNUAL1));
          a.Add(new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_BIANNUAL2, Resources.REPORTINGPERIODENDING_BIANNUAL2));
          a.Add(new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_BIANNUAL3, Resources.REPORTINGPERIODENDING_BIANNUAL3));
          a.Add(new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_BIANNUAL4, Resources.REPORTINGPERIODENDING_BIANNUAL4));
          a.Add(new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_BIANNUAL5, Resources.REPORTINGPERIODENDING_BIANNUAL5));
          a.Add(new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_BIANNUAL6, Resources.REPORTINGPERIODENDING_BIANNUAL6));
          break;
        case Periods.ReportingPeriodType.REPORTINGPERIOD_ANNUAL_DEC:
          // Keyed by ANNUAL_DEC like the annual entry in PeriodComboBox; the twelve endings are
          // listed from January so the list reads in month order.
          a.Add(new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_ANNUAL_JAN, Resources.REPORTINGPERIODENDING_ANNUAL1));
          a.Add(new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_ANNUAL_FEB, Resources.REPORTINGPERIODENDING_ANNUAL2));
          a.Add(new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_ANNUAL_MAR, Resources.REPORTINGPERIODENDING_ANNUAL3));
          a.Add(new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_ANNUAL_APR, Resources.REPORTINGPERIODENDING_ANNUAL4));
          a.Add(new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_ANNUAL_MAY, Resources.REPORTINGPERIODENDING_ANNUAL5));
          a.Add(new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_ANNUAL_JUN, Resources.REPORTINGPERIODENDING_ANNUAL6));
          a.Add(new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_ANNUAL_JUL, Resources.REPORTINGPERIODENDING_ANNUAL7));
          a.Add(new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_ANNUAL_AUG, Resources.REPORTINGPERIODENDING_ANNUAL8));
          a.Add(new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_ANNUAL_SEP, Resources.REPORTINGPERIODENDING_ANNUAL9));
          a.Add(new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_ANNUAL_OCT, Resources.REPORTINGPERIODENDING_ANNUAL10));
          a.Add(new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_ANNUAL_NOV, Resources.REPORTINGPERIODENDING_ANNUAL11));
          a.Add(new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_ANNUAL_DEC, Resources.REPORTINGPERIODENDING_ANNUAL12));
          break;
          
      }

      if (0 < a.Count)
      {
        // DataSource is set before DisplayMember and ValueMember so the member names are resolved
        // against the ListEntry items.
        this.DataSource = a;
        // With DefaultOperationsManager these checks do nothing; they only act under a manager
        // whose DBG_ASSERT is implemented.
        Operations.Manager.DBG_ASSERT(!string.IsNullOrEmpty((a[0] as PeriodComboBox.ListEntry).DisplayText));
        Operations.Manager.DBG_ASSERT(Periods.ReportingPeriodType.ReportingPeriodType_DUMMY != (a[0] as PeriodComboBox.ListEntry).PeriodEnding);
        this.DisplayMember = "DisplayText";
        this.ValueMember = "PeriodEnding";
        // Selecting the first ending raises SelectedIndexChanged for listeners of this box.
        this.SelectedIndex = 0;
      }

      // The box is enabled only when there is a real choice: a single monthly ending or an empty
      // list leaves it disabled.
      this.Enabled = (1 < this.Items.Count);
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
      this.SuspendLayout();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
