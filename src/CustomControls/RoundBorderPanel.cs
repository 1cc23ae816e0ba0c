namespace Intuit.FenriVex.UI.CustomControls
{
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  /// <summary>
  /// Transparent panel that draws a rounded border around its client area.
  /// </summary>
  public class RoundBorderPanel : Panel
  {
    private Pen m_BorderColorPen;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components;

    private int edge = 10;
    private Color roundedBorderColor = Color.Gray;

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the RoundBorderPanel class.
    /// </summary>
    public RoundBorderPanel()
    {
      InitializeComponent();
      // RoundedBorderColor builds a new pen on each set; this one holds the default gray.
      m_BorderColorPen = new Pen(roundedBorderColor);
    }
    #endregion Constructors

    #region Overridden Methods

    /// <summary>
    /// OnPaint override
    /// </summary>
    /// <param name="e">PaintEventArgs reference</param>
    protected override void OnPaint(PaintEventArgs e)
    {
      // The base paints the background first, so the border is drawn on top.
      base.OnPaint(e);
      DrawRoundedBorder(e.Graphics);
    }
    #endregion Overridden Methods

    #region Methods

    /// <summary>
    /// Private helper function
    /// </summary>
    /// <param name="g">Graphics reference</param>
    private void DrawRoundedBorder(Graphics g)
    {
      //four arcs
      g.DrawArc(m_BorderColorPen, new Rectangle(0, 0, Edge, Edge), -180, 90);
      // Each arc lies in an Edge-by-Edge square, so the corner radius is Edge/2. The -1 keeps the
      // right and bottom arcs on the last pixel (Width-1); with Width 100 and Edge 10 the
      // top-right square spans x 89 to 99.
      g.DrawArc(m_BorderColorPen, new Rectangle(Width - Edge - 1, 0, Edge, Edge), 270, 90);
      g.DrawArc(m_BorderColorPen, new Rectangle(Width - Edge - 1, Height - Edge - 1, Edge, Edge), 0, 90);
      g.DrawArc(m_BorderColorPen, new Rectangle(0, Height - Edge - 1, Edge, Edge), 90, 90);

      //four "straight" lines
      g.DrawLine(m_BorderColorPen, new Point(0, Edge / 2), new Point(0, Height - Edge / 2));
      // Lines run between the arc ends, Edge/2 in from each corner: with Edge 10 the top line goes
      // from x 5 to Width-5.
      g.DrawLine(m_BorderColorPen, new Point(Edge / 2, 0), new Point(Width - Edge / 2, 0));
      g.DrawLine(m_BorderColorPen, new Point(Width - 1, Edge / 2), new Point(Width - 1, Height - Edge / 2));
      g.DrawLine(m_BorderColorPen, new Point(Edge / 2, Height - 1), new Point(Width - Edge / 2, Height - 1));
    }

    /// <summary>
    /// Size of the rounded corners
    /// </summary>
    public int Edge
    {
      get { return edge; }
      set { edge = value; }
    }
    #endregion Methods

    #region Properties

    /// <summary>
    /// RoundedBorder color property
    /// </summary>
    public Color RoundedBorderColor
    {
      get { return roundedBorderColor; }
      set
      {
        roundedBorderColor = value;
        m_BorderColorPen.Dispose();
        m_BorderColorPen = new Pen(roundedBorderColor);
      }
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
      if (disposing)
      {
        m_BorderColorPen.Dispose();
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
      this.BackColor = Color.Transparent;
      this.ResumeLayout(false);
    }
    #endregion
  }
}
