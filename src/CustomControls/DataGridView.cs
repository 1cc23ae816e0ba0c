//---------------------------------------------------------------------
//
// File: DataGridView.cs
//
// Description: This is the base DataGridView control used by FenriVex worker PLUS.
// It inherits from de DataGridView and adds FenriVex-specific functionality.
//
//---------------------------------------------------------------------
using System;
using System.Drawing;
using System.Windows.Forms;
using Intuit.FenriVex.UI.InterOpUtils;
using System.Collections.Generic;

namespace Intuit.FenriVex.UI.CustomControls
{
    /// <summary>
    /// Shares its name with the base class; the namespace tells them apart.
    /// </summary>
    public class DataGridView : System.Windows.Forms.DataGridView
    {
        /// <summary>
        /// These starting values are what gets applied if the grid is enabled before it was ever
        /// disabled. They match the defaults set in InitializeComponent.
        /// </summary>
        protected Color m_EnabledBackgroundColor = SystemColors.AppWorkspace;
        protected Color m_EnabledDefaultCellStyleBackColor = SystemColors.Window;
        protected Color m_EnabledDefaultCellStyleSelectionBackColor = SystemColors.Highlight;
        protected Color m_EnabledDefaultCellStyleSelectionForeColor = SystemColors.HighlightText;
        protected Color m_EnabledAlternatingRowsDefaultCellStyleBackColor = Color.FromArgb(242, 242, 242);

        protected TextBox m_MessageBox;
        private bool m_bDisableTabWithinControl = false;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructs the <see cref="DataGridView"/> object.
        /// </summary>
        public DataGridView()
        {
            ResourceProxy.Instance.SetControlFont(this);

            InitializeComponent();
        }

        /// <summary>
        /// Updates the column tool tip.
        /// </summary>
        /// <param name="sender">DataGridView control.</param>
        /// <param name="e">Event argument.</param>
        private void UpdateColumnToolTip_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // The header text becomes the tool tip while it is wider than its column.
            Size headerTextSize = TextRenderer.MeasureText(e.Column.HeaderText, e.Column.HeaderCell.InheritedStyle.Font);
            e.Column.ToolTipText = (headerTextSize.Width > e.Column.Width) ? e.Column.HeaderText : "";
        }

        /// <summary>
        /// Disabling saves the current colours before greying, and enabling restores them. Colours
        /// changed while disabled are overwritten on re-enable.
        /// </summary>
        private void DataGridView_EnabledChanged(object sender, EventArgs e)
        {
            // Setting the SystemColors.AppWorkspace color because for some reason the Column header colors are remembered if set.
            if (!Enabled)
            {
                m_EnabledBackgroundColor = BackgroundColor;
                m_EnabledDefaultCellStyleBackColor = this.DefaultCellStyle.BackColor;
                m_EnabledDefaultCellStyleSelectionBackColor = this.DefaultCellStyle.SelectionBackColor;
                m_EnabledDefaultCellStyleSelectionForeColor = this.DefaultCellStyle.SelectionForeColor;
                m_EnabledAlternatingRowsDefaultCellStyleBackColor = this.AlternatingRowsDefaultCellStyle.BackColor;

                BackgroundColor = SystemColors.Control;
                DefaultCellStyle.BackColor = SystemColors.Control;
                DefaultCellStyle.SelectionBackColor = SystemColors.Control;
                DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
                AlternatingRowsDefaultCellStyle.BackColor = SystemColors.Control;
            }
            else
            {
                BackgroundColor = m_EnabledBackgroundColor;
                DefaultCellStyle.BackColor = m_EnabledDefaultCellStyleBackColor;
                DefaultCellStyle.SelectionBackColor = m_EnabledDefaultCellStyleSelectionBackColor;
                DefaultCellStyle.SelectionForeColor = m_EnabledDefaultCellStyleSelectionForeColor;
                AlternatingRowsDefaultCellStyle.BackColor = m_EnabledAlternatingRowsDefaultCellStyleBackColor;
            }
        }

        /// <devdoc>
        /// Allows disabling of the tab key within a datagrid, but still allows
        /// tabbing to other controls.
        /// </devdoc>
        private void DataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyCode excludes modifiers, so Shift+Tab and Ctrl+Tab are swallowed as well.
            if (DisableTabWithinControl && (Keys.Tab == e.KeyCode))
            {
                e.Handled = true;
            }
        }

        private void DataGridView_Resize(object sender, EventArgs e)
        {
            ResizeAndCentreMessage();
        }

        /// <summary>
        /// [DisableTabWithinControl (bool)]
        /// Allows disabling of the tab key within a datagrid, but still allows
        /// tabbing to other controls.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool DisableTabWithinControl
        {
            get
            {
                return m_bDisableTabWithinControl;
            }
            set
            {
                m_bDisableTabWithinControl = value;
            }
        }

        /// <summary>
        /// Autosizes the columns to the content.
        /// Specifically: Visible columns that have the auto size mode AutoSizeColumnsMode.None only.
        /// Sizes to all cells.
        /// </summary>
        public virtual void AutoSizeColumnsToContent()
        {
            this.SuspendLayout();

            for (int iColumns = 0; iColumns < Columns.Count; iColumns++)
            {
                DataGridViewColumn col = Columns[iColumns];

                // InheritedAutoSizeMode includes the grid-level AutoSizeColumnsMode, so columns
                // sized by the grid are skipped, as are hidden ones.
                if (col.Visible && (DataGridViewAutoSizeColumnMode.None == col.InheritedAutoSizeMode))
                {
                    // AllCells scans every row, so the cost grows with the row count. The grid
                    // sizes the column as GetPreferredWidth(AllCells, true) gives, which Mono
                    // leaves unmeasured.
                    AutoResizeColumn(iColumns, DataGridViewAutoSizeColumnMode.AllCells);
                }
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Autosizes the columns to fill up the entire table width.
        /// </summary>
        public virtual void AutoSizeColumnsToTableWidth()
        {
            this.SuspendLayout();

            int iColumnsWidth = 0;
            List<DataGridViewColumn> autoSizabledColumns = new List<DataGridViewColumn>();

            // Get width of columns.
            foreach (DataGridViewColumn col in Columns)
            {
                if (col.Visible)
                {
                    iColumnsWidth += col.Width;

                    if (DataGridViewAutoSizeColumnMode.None == col.InheritedAutoSizeMode)
                    {
                        // Only consider those columns that don't control their own sizes.
                        autoSizabledColumns.Add(col);
                    }
                }
            }

            // Columns are only ever widened. When the visible columns already exceed the client
            // width, nothing shrinks and a scrollbar remains.
            if ((ClientSize.Width > iColumnsWidth) && autoSizabledColumns.Count > 0)
            {
                DataGridViewColumn lastColumn = null;
                int width_left = this.ClientSize.Width - iColumnsWidth;

                for (int i = 0; i < autoSizabledColumns.Count; i++)
                {
                    DataGridViewColumn col = autoSizabledColumns[i];
                    int oldWidth = col.Width;

                    // Picks the last non-frozen candidate in column order. Frozen columns are
                    // never chosen.
                    if (!col.Frozen)
                    {
                        lastColumn = col;
                    }

                    // Spreads the spare width across the remaining columns, pushing the rounding
                    // remainder onto later ones. For 100 px over 3 columns the steps are 100/3=33,
                    // 67/2=33 and 34/1=34, which adds up to 100 exactly.
                    int width_to_add = width_left / (autoSizabledColumns.Count - i);
                    col.Width += width_to_add;

                    Operations.Manager.DBG_ASSERT(col.Width >= oldWidth);
                    // Subtracts the width actually applied rather than width_to_add, so the
                    // running total stays exact even if the Width setter adjusts the value.
                    width_left -= col.Width - oldWidth;
                }

                // Get the last column.
                if (null != lastColumn)
                {
                    // Switching to Fill and straight back to None leaves this column with the
                    // width the grid gives it in Fill mode, kept as a manual width.
                    lastColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    lastColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;    // Back to manual mode.
                }
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Auto-size all columns to content if the column has the auto size mode AutoSizeColumnsMode.None, but
        /// restrict the sizes to the table length so as not to have a horizontal scrollbar.
        /// The last column will take up the slack.
        /// </summary>
        public virtual void AutoSizeColumnsToContentThenTableWidth()
        {
            this.SuspendLayout();

            // Content sizing must run first. In the reverse order it would overwrite the stretched
            // widths.
            AutoSizeColumnsToContent();
            AutoSizeColumnsToTableWidth();

            this.ResumeLayout();
        }
        /// <summary>
        /// Allows a cleaner way to display a message when there are no rows rather than just setting  cell to the message
        /// and overriding the text colour
        /// </summary>
        /// <param name="messageToDisplay">The message to display</param>
        public virtual void DisplayMessage(string messageToDisplay)
        {
            // The message is meant only for an empty grid; if rows are present the method returns
            // without showing it.
            if(!Operations.Manager.VERIFY(0 == Rows.Count))
            {
                return;
            }

            try
            {
                if (m_MessageBox == null)
                {
                    // Use a TextBox not a Label since the TextBox can handle newline chars nicely via word wrapping
                    m_MessageBox = new TextBox();
                }

                m_MessageBox.ReadOnly = true;
                m_MessageBox.Multiline = true;
                m_MessageBox.WordWrap = true;
                m_MessageBox.BorderStyle = BorderStyle.None;

                // split out the multiline message into lines
                string[] lines = messageToDisplay.Split(new string[] { "\\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                // Both a real newline and the two-character backslash-n sequence split lines.
                // Empty entries are dropped, so consecutive breaks produce no blank line.
                m_MessageBox.Lines = lines;

                m_MessageBox.TextAlign = HorizontalAlignment.Center;
                // The colour is captured once here. Toggling Enabled later does not recolour the
                // message.
                m_MessageBox.BackColor = this.AlternatingRowsDefaultCellStyle.BackColor; // Set the background color to the form's background color
                m_MessageBox.TabStop = false;

                ResizeAndCentreMessage();

                // Have to add it to the Controls, since we can't use the BackgroundImage
                this.Controls.Add(m_MessageBox);
                // Keeps the message above the grid's other child controls.
                m_MessageBox.BringToFront();
            }
            catch (Exception exc)
            {
                // Failures, including a null message, are logged and swallowed, and the grid is
                // left without a message.
                Operations.Manager.SEVERE_ERROR_MSG("Exception: {0}", exc.ToString());
            }
        }

        /// <summary>
        /// Clears the special message (used with DisplayMessage
        /// </summary>
        public virtual void ClearMessage()
        {
            if (m_MessageBox != null)
            {
                this.Controls.Remove(m_MessageBox);
                // Disposed and cleared so the next DisplayMessage builds a fresh box. A second
                // call does nothing.
                m_MessageBox.Dispose();
                m_MessageBox = null;
            }
        }

        /// <summary>
        /// When resizing make sure to call this function which will resize and recentre the Message Label
        /// (if it exists)
        /// </summary>
        protected virtual void ResizeAndCentreMessage()
        {
            if (m_MessageBox != null)
            {
                // Skips sizing while the grid has no area, which would otherwise give a negative
                // width.
                if ((ClientRectangle.Width > 0) && (ClientRectangle.Height > 0))
                {
                    // Allows 25 px per line with a 5 px margin each side. A 400 px wide grid with
                    // 2 lines gives a 390x50 box.
                    m_MessageBox.Size = new Size(ClientRectangle.Width - 10, 25 * m_MessageBox.Lines.Length);

                    // Find out how many lines it would be if it was a single line string;  if it is > the original number
                    // of lines change the box size to the correct number of lines
                    Size halfWidthSize = TextRenderer.MeasureText(
                                            string.Concat(m_MessageBox.Lines),
                                            m_MessageBox.Font,
                                            m_MessageBox.Size,
                                            TextFormatFlags.SingleLine);

                    // Measures all lines joined as one line and divides by the box width to
                    // estimate wrapped lines. For example, 900 px of text in a 390 px box gives
                    // ceil(2.31)=3 lines and a height of 75.
                    int numberOfLines = Convert.ToInt32(Math.Ceiling((double)halfWidthSize.Width / m_MessageBox.Width));

                    if (numberOfLines > m_MessageBox.Lines.Length)
                    {
                        m_MessageBox.Size = new Size(ClientRectangle.Width - 10, 25 * numberOfLines);
                    }

                    // Centres vertically. A client height of 300 with a 75 px box gives y = 150 -
                    // 37 = 113.
                    m_MessageBox.Location = new Point(5, ClientRectangle.Height / 2 - m_MessageBox.Size.Height / 2);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingRowsCellStyle = new DataGridViewCellStyle();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            alternatingRowsCellStyle.BackColor = Color.FromArgb(242, 242, 242);
            this.AlternatingRowsDefaultCellStyle = alternatingRowsCellStyle;
            this.EnabledChanged += new EventHandler(this.DataGridView_EnabledChanged);
            this.KeyDown += new KeyEventHandler(this.DataGridView_KeyDown);
            this.Resize += new EventHandler(this.DataGridView_Resize);
            this.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.UpdateColumnToolTip_ColumnWidthChanged);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
