namespace Intuit.FenriVex.UI.CustomControls
{
  using System.ComponentModel;
  using System.Windows.Forms;
  using Intuit.FenriVex.UI.CustomControls.Properties;
  using Intuit.FenriVex.UI.InterOpUtils;

  /// <summary>
  /// Amount textbox
  /// </summary>
  public class AmountTextBox : TextBox
  {
    /// <summary>
    /// Largest amount accepted by the textbox.
    /// </summary>
    private const double MAX_AMOUNT = 9999999999999.99;

    private string m_OldValue;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components;

    /// <summary>
    /// To fix bug 106666 : Validation is also needed 
    /// when a recurring has been set to end after amount. So
    /// a flag to indicate, focus is from recurring is used.
    /// </summary>
    private bool m_RecurringFocusFlag = true;
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the AmountTextBox class.
    /// </summary>
    public AmountTextBox()
    {
      InitializeComponent();
      this.OldValue = string.Empty;
    }

    /// <summary>
    /// Initializes a new instance of the AmountTextBox class.
    /// </summary>
    ///
    ///
    /// <param name="container">Primary container to put the
    ///   control in.</param>
    public AmountTextBox(IContainer container)
    {
      ///
      /// Required for Windows.Forms Class Composition Designer support
      ///
      container.Add(this);

      InitializeComponent();
    }

    #endregion Constructors

    /// <summary>
    /// Overriden method called on textchange event of the textbox
    /// Bug 106666: Triggered to reset the flag on text change.
    /// </summary>
    /// <param name="e">EventArgs</param>
    protected override void OnTextChanged(System.EventArgs e)
    {
      if (m_RecurringFocusFlag)
      {
        m_RecurringFocusFlag = false;
      }
      base.OnTextChanged(e);
    }

    #region Overridden Methods

    /// <summary>
    /// Overrides the OnLeave method.
    /// </summary>
    /// <param name="e">Focus event argument</param>
    protected override void OnLeave(System.EventArgs e)
    {
      #region check for content

      // Empty text is left as is, with no parsing and no warning.
      if (string.IsNullOrEmpty(Text))
      {
        //Do nothing if text empty and call the base
        base.OnLeave(e);
        return;
      }
      #endregion

      #region There is some value in the amount textbox

      double amt;

      //is the new amount valid?
      bool modified = Util.TryParseCurrencyString(Text, out amt);

      // The flag starts true and any text change clears it. Leaving without having typed therefore
      // skips all warnings: an amount above MAX_AMOUNT silently becomes 0 and the text is only
      // reformatted.
      if (m_RecurringFocusFlag)
      {
        if (amt > MAX_AMOUNT) // exceeds max
        {
          amt = 0;                 // reset 
        }

        Text = Util.Double2CurrencyString(amt, false, true);
        base.OnLeave(e);
        return;
      }

      // A failed parse warns and keeps focus here. The flag stays cleared, so leaving a second time
      // without typing warns again.
      if (!modified)
      {
        // Checking for alphabetical characters in the textbox and flashing error message
        Operations.Manager.WARNING_MSG(Resources.AMOUNT_INVALIDCHARACTER);

        //reset focus once the focus change that raised Leave is done
        BeginInvoke(new System.Func<bool>(this.Focus));

        base.OnLeave(e);
        return;
      }

      string txt = this.Text;
      // Only '.' is treated as the decimal point. Example: "12.345" splits into "12" and "345",
      // which is three decimals, and "1.2.3" gives three parts; both warn.
      string[] dotSep = txt.Split('.');
      string msg;

      //max 2 decimal digits or 1 decimal separator
      if ((dotSep.Length > 1 && dotSep[1].Length > 2) || dotSep.Length > 2)
      {
        Operations.Manager.WARNING_MSG(Resources.AMOUNT_INVALIDDECIMAL_DIGITS);

        //reset focus once the focus change that raised Leave is done
        BeginInvoke(new System.Func<bool>(this.Focus));
      }
      else if (amt > MAX_AMOUNT) // exceeds max
      {
        msg = Resources.AMOUNT_EXCEEDSMAX;
        Operations.Manager.WARNING_MSG(msg, txt, -MAX_AMOUNT, MAX_AMOUNT);

        //reset focus once the focus change that raised Leave is done
        BeginInvoke(new System.Func<bool>(this.Focus));
      }
      else
      {
        //2-place formatting
        this.Text = Util.Double2CurrencyString(amt, false, true);

        // Only an accepted amount is reformatted silently the next time; a rejected one warns again.
        m_RecurringFocusFlag = true;
      }

      base.OnLeave(e);

      #endregion
    }
    #endregion Overridden Methods

    /// <summary>
    /// Used for storing the last valid CONST.CONST_CURRENCY value in the total tax textbox and used if needed
    /// </summary>
    public string OldValue
    {
      get { return this.m_OldValue; }
      set { this.m_OldValue = value; }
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
      ComponentResourceManager resources = new ComponentResourceManager(typeof(AmountTextBox));
      this.SuspendLayout();
      resources.ApplyResources(this, "$this");
      this.ResumeLayout(false);
    }
    #endregion
  }
}
