namespace Intuit.FenriVex.UI.CustomControls
{
  using System;
  using System.ComponentModel;
  using System.Windows.Forms;
  using Intuit.FenriVex.UI.CustomControls.Properties;
  using Intuit.FenriVex.UI.InterOpUtils;

  /// <summary>
  /// Combo box for choosing a reporting period; raises an event for the chosen period.
  /// </summary>
  public class PeriodComboBox : ComboBox
  {
    /// <summary>
    /// Monthly period entry
    /// </summary>
    public static PeriodComboBox.ListEntry PERIOD_MONTHLY = new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_MONTHLY,
                                                                     Resources.REPORTINGPERIOD_MONTHLY);
    /// <summary>
    /// Bimonthly period entry
    /// </summary>
    public static PeriodComboBox.ListEntry PERIOD_BIMONTHLY = new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_BIMONTHLY1,
                                                                      Resources.REPORTINGPERIOD_BIMONTHLY);
    /// <summary>
    /// Quarterly period entry
    /// </summary>
    public static PeriodComboBox.ListEntry PERIOD_QUARTERLY = new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_QUARTER1,
                                                                     Resources.REPORTINGPERIOD_QUARTER);
    /// <summary>
    /// Biannual period entry
    /// </summary>
    public static PeriodComboBox.ListEntry PERIOD_BIANNUALLY = new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_BIANNUAL6 ,
                                                                         Resources.REPORTINGPERIOD_BIANNUAL);
    /// <summary>
    /// Annual period entry
    /// </summary>
    public static PeriodComboBox.ListEntry PERIOD_ANNUALLY = new PeriodComboBox.ListEntry(Periods.ReportingPeriodType.REPORTINGPERIOD_ANNUAL_DEC,
                                                                     Resources.REPORTINGPERIOD_ANNUAL);
    /// <summary>
    /// Backing delegates for the five custom events; the add and remove accessors below only
    /// combine into these.
    /// </summary>
    private EventHandler MonthlyTrackingEvent;
    private EventHandler BiMonthlyTrackingEvent;
    private EventHandler QuarterlyTrackingEvent;
    private EventHandler BiAnnualTrackingEvent;
    private EventHandler AnnualTrackingEvent;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components;

    /// <summary>
    /// DUMMY matches no list entry, so unless DefaultValue is set the first fill selects nothing
    /// and raises no period event.
    /// </summary>
    private Periods.ReportingPeriodType m_DefaultValue = Periods.ReportingPeriodType.ReportingPeriodType_DUMMY;

    /// <summary>
    /// The parent whose Paint event is hooked, so that it can be unhooked when the parent changes.
    /// </summary>
    private Control m_PaintedParent;

    #region Constructors
    /// <summary>
    /// Construct the period reporting window control.
    /// </summary>
    public PeriodComboBox()
    {
      InitializeComponent();
    }

    #endregion

    #region Events and Parameters
    ///<summary>
    ///This event is raised when the monthly period is selected
    ///</summary>
    public event EventHandler MonthlySelected
    {
      add
      {
        this.MonthlyTrackingEvent += value;
      }
      remove
      {
        this.MonthlyTrackingEvent -= value;
      }
    }

    ///<summary>
    ///This event is raised when the bimonthly period is selected.
    ///</summary>
    public event EventHandler BimonthlySelected
    {
      add
      {
        this.BiMonthlyTrackingEvent += value;
      }
      remove
      {
        this.BiMonthlyTrackingEvent -= value;
      }
    }

    ///<summary>
    ///This event is raised when the quarterly period is selected.
    ///</summary>
    public event EventHandler QuarterlySelected
    {
      add
      {
        this.QuarterlyTrackingEvent += value;
      }
      remove
      {
        this.QuarterlyTrackingEvent -= value;
      }
    }

    ///<summary>
    ///This event is raised when the biannual period is selected.
    ///</summary>
    public event EventHandler BiannualSelected
    {
      add
      {
        this.BiAnnualTrackingEvent += value;
      }
      remove
      {
        this.BiAnnualTrackingEvent -= value;
      }
    }

    ///<summary>
    ///This event is raised when the annual period is selected.
    ///</summary>
    public event EventHandler AnnualSelected
    {
      add
      {
        this.AnnualTrackingEvent += value;
      }
      remove
      {
        this.AnnualTrackingEvent -= value;
      }
    }

    #endregion

    #region Event Handlers
    /// <summary>
    /// Unhooks the paint event of the old parent and hooks that of the new one.
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Event arguments</param>
    private void PeriodComboBox_ParentChanged(object sender, EventArgs e)
    {
      if (m_PaintedParent != null)
      {
        m_PaintedParent.Paint -= new PaintEventHandler(this.Parent_Paint);
      }
      m_PaintedParent = Parent;
      if (Parent != null)
      {
        // The list is filled from the parent's Paint event, so it stays empty until the parent is
        // first drawn.
        Parent.Paint += new PaintEventHandler(this.Parent_Paint);
      }
    }

    /// <summary>
    /// To fill the combobox, or to run, the parent must be on the screen
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Paint event arguments</param>
    public void Parent_Paint(object sender, PaintEventArgs e)
    {
      // Items are added only at run time; in the designer the box shows no entries.
      if(!Util.IsInDesignMode(this))
      {
        // Only the first paint fills the list; later paints find items and do nothing.
        if (0 >= Items.Count)
        {
          // The add order is the display order. These static entries are shared by every
          // PeriodComboBox; ListEntry has only private setters, so no box can change them.
          Items.Add(PeriodComboBox.PERIOD_MONTHLY);
          Items.Add(PeriodComboBox.PERIOD_BIMONTHLY);
          Items.Add(PeriodComboBox.PERIOD_QUARTERLY);
          Items.Add(PeriodComboBox.PERIOD_BIANNUALLY);
          Items.Add(PeriodComboBox.PERIOD_ANNUALLY);
          Operations.Manager.DBG_ASSERT(!string.IsNullOrEmpty((Items[0] as PeriodComboBox.ListEntry).DisplayText));
          Operations.Manager.DBG_ASSERT(Periods.ReportingPeriodType.ReportingPeriodType_DUMMY != (Items[0] as PeriodComboBox.ListEntry).PeriodEnding);
          // Selecting the default raises SelectedIndexChanged, which fires the matching period
          // event so a linked PeriodEndingComboBox gets filled too.
          SelectedPeriod = DefaultValue;
        }
      }
    }

    #endregion

    #region Protected Methods

    /// <summary>
    /// Raises the EMonthlySelected event.
    /// </summary>
    /// <param name="sender">A value of type object.</param>
    /// <param name="e">An instance of the related EventArgs class.</param>
    protected virtual void OnMonthlySelected(object sender, EventArgs e)
    {
      // If there are no subscribers, the event does not occur.
      if (MonthlyTrackingEvent != null)
      {
        // Raised from the SelectedIndexChanged handler with the combo box as sender and
        // EventArgs.Empty.
        MonthlyTrackingEvent(sender, e);
      }
    }

    /// <summary>
    /// Raises the EBimonthlySelected event.
    /// </summary>
    /// <param name="sender">A value of type object.</param>
    /// <param name="e">An instance of the related EventArgs class.</param>
    protected virtual void OnBimonthlySelected(object sender, EventArgs e)
    {
      // If there are no subscribers, the event does not occur.
      if (BiMonthlyTrackingEvent != null)
      {
        BiMonthlyTrackingEvent(sender, e);
      }
    }

    /// <summary>
    /// Raises the EQuarterlySelected event.
    /// </summary>
    /// <param name="sender">A value of type object.</param>
    /// <param name="e">An instance of the related EventArgs class.</param>
    protected virtual void OnQuarterlySelected(object sender, EventArgs e)
    {
      // If there are no subscribers, the event does not occur.
      if (QuarterlyTrackingEvent != null)
      {
        QuarterlyTrackingEvent(sender, e);
      }
    }

    /// <summary>
    /// Raises the EBiannualSelected event.
    /// </summary>
    /// <param name="sender">A value of type object.</param>
    /// <param name="e">An instance of the related EventArgs class.</param>
    protected virtual void OnBiannualSelected(object sender, EventArgs e)
    {
      // If there are no subscribers, the event does not occur.
      if (BiAnnualTrackingEvent != null)
      {
        BiAnnualTrackingEvent(sender, e);
      }
    }

    /// <summary>
    /// Raises the EAnnualSelected event.
    /// </summary>
    /// <param name="sender">A value of type object.</param>
    /// <param name="e">An instance of the related EventArgs class.</param>
    protected virtual void OnAnnualSelected(object sender, EventArgs e)
    {
      // If there are no subscribers, the event does not occur.
      if (AnnualTrackingEvent != null)
      {
        AnnualTrackingEvent(sender, e);
      }
    }

    #endregion

    /// <summary>
    /// Raises the event that matches the selected period.
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Event arguments</param>
    private void PeriodComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Each item must carry one of these five keys, the same values the static entries use and
      // PeriodEndingComboBox switches on. Any other value, including DUMMY when nothing is
      // selected, throws.
      switch (SelectedPeriod)
      {
        case Periods.ReportingPeriodType.REPORTINGPERIOD_MONTHLY:
          OnMonthlySelected(this, EventArgs.Empty);
          break;
        case Periods.ReportingPeriodType.REPORTINGPERIOD_BIMONTHLY1:
          OnBimonthlySelected(this, EventArgs.Empty);
          break;
        case Periods.ReportingPeriodType.REPORTINGPERIOD_QUARTER1:
          OnQuarterlySelected(this, EventArgs.Empty);
          break;
        case Periods.ReportingPeriodType.REPORTINGPERIOD_BIANNUAL6:
          OnBiannualSelected(this, EventArgs.Empty);
          break;
        case Periods.ReportingPeriodType.REPORTINGPERIOD_ANNUAL_DEC:
          OnAnnualSelected(this, EventArgs.Empty);
          break;
        default:
          throw new ArgumentException();
      }


    }

    /// <summary>
    /// Structure for ListBox items
    /// </summary>
    public class ListEntry
    {
      /// <summary>
      /// These defaults are always replaced by the constructor, the only way to create an entry.
      /// </summary>
      private Periods.ReportingPeriodType m_PeriodEnding = Periods.ReportingPeriodType.ReportingPeriodType_DUMMY;
      private string m_DisplayText = "";

      #region Constructors

      /// <summary>
      /// Initializes a new instance of the ListEntry class.
      /// </summary>
      /// <param name="periodEnding">Reporting period ending</param>
      /// <param name="displayText">Display text</param>
      public ListEntry(Periods.ReportingPeriodType periodEnding, string displayText)
      {
        // Setters are private, so an entry is fixed once constructed.
        PeriodEnding = periodEnding;
        DisplayText = displayText;
      }
      #endregion Constructors

      #region Properties

      /// <summary>
      /// Reporting period ending of the entry
      /// </summary>
      public Periods.ReportingPeriodType PeriodEnding
      {
        get { return m_PeriodEnding; }
        private set { m_PeriodEnding = value; } 
      }

      /// <summary>
      /// Text shown for the entry
      /// </summary>
      public string DisplayText
      {
        get { return m_DisplayText; }
        private set { m_DisplayText = value; }
      }
      #endregion Properties
    }

    #region Properties

    ///<summary>
    ///Represents the user specified period ending.
    ///</summary>
    [Browsable(false)]
    public Periods.ReportingPeriodType SelectedPeriod
    {
      get
      {
        // Anything that is not a ListEntry, including no selection, reads as DUMMY.
        PeriodComboBox.ListEntry item = SelectedItem as PeriodComboBox.ListEntry;

        if (null == item)
        {
          return Periods.ReportingPeriodType.ReportingPeriodType_DUMMY;
        }
        return item.PeriodEnding;
      }
      set
      {
        foreach (Object o in Items)
        {
          PeriodComboBox.ListEntry item = o as PeriodComboBox.ListEntry;
          // VERIFY raises the assertion dialog for an item that is not a ListEntry, and that item
          // is skipped. The && keeps item.PeriodEnding from being read on null.
          if (Operations.Manager.VERIFY(null != item) && value == item.PeriodEnding)
          {
            // The first matching entry wins; with no match the current selection is left
            // unchanged.
            this.SelectedItem = item;
            break;
          }
        }
      }
    }

    /// <summary>
    /// Period selected when the list is first filled
    /// </summary>
    [Localizable(true)]
    public Periods.ReportingPeriodType DefaultValue
    {
      // Localizable(true) lets the designer store the default per culture in the form's resources.
      get { return m_DefaultValue; }
      set { m_DefaultValue = value; }
    }

    #endregion Properties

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
      this.DisplayMember = "DisplayText";
      this.ParentChanged += new
        System.EventHandler(this.PeriodComboBox_ParentChanged);
      this.SelectedIndexChanged += new System.EventHandler(this.PeriodComboBox_SelectedIndexChanged);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
