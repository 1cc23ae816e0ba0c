/*
 * Checks the library's grid hosted on a form. It covers header tooltips that appear only when a
 * column is too narrow for its header, sizing columns to content and to the table's width, a
 * centred message on an empty grid, greyed colours while disabled, and Tab handling. The grid has
 * no row headers, no border and no new-row line, so its columns alone fill its client width and it
 * stays empty until AddRows adds two rows. A nested subclass reaches the protected OnKeyDown to
 * press keys.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Intuit.FenriVex.UI.CustomControls.Tests
{
    public class DataGridViewTests : HostedTest
    {
        /// <summary>Lets the test press a key in the library's grid.</summary>
        private class KeyedGrid : DataGridView
        {
            public void Press(Keys key)
            {
                // Goes through OnKeyDown, so KeyDown subscribers see whatever Handled value the
                // grid has set.
                OnKeyDown(new KeyEventArgs(key));
            }
        }

        private readonly KeyedGrid m_Grid = new KeyedGrid();

        public DataGridViewTests()
        {
            m_Grid.Size = new Size(400, 200);
            m_Grid.RowHeadersVisible = false;
            m_Grid.BorderStyle = BorderStyle.None;
            m_Grid.AllowUserToAddRows = false;
            m_Grid.Columns.Add("name", "A rather long column header");
            m_Grid.Columns.Add("amount", "Amount");
            Host(m_Grid);
        }

        private void AddRows()
        {
            m_Grid.Rows.Add("a much longer cell value than the others", "1");
            m_Grid.Rows.Add("b", "2");
        }

        [Fact]
        public void HeaderToolTipFollowsTheColumnWidth()
        {
            DataGridViewColumn column = m_Grid.Columns[0];
            // At 30 pixels the header text does not fit, so the tooltip holds it. At 300 it fits
            // and the tooltip is empty, as it is for the short "Amount" header.
            column.Width = 30;
            Assert.Equal("A rather long column header", column.ToolTipText);
            column.Width = 300;
            Assert.Equal("", column.ToolTipText);
            Assert.Equal("", m_Grid.Columns[1].ToolTipText);
        }

        [Fact]
        public void ColumnsAutoSizeToContentThenToTheTableWidth()
        {
            AddRows();
            m_Grid.Columns[0].Width = 20;
            m_Grid.Columns[1].Width = 20;

            // Column 0 takes the preferred width of its longest cell.
            m_Grid.AutoSizeColumnsToContent();
            int contentWidth = m_Grid.Columns[0].Width;
            Assert.Equal(m_Grid.Rows[0].Cells[0].PreferredSize.Width, contentWidth);

            // The columns then widen until their widths add up to the client width. Column 0 keeps
            // at least its content width, and column 1 is left with AutoSizeMode None.
            m_Grid.AutoSizeColumnsToTableWidth();
            int total = m_Grid.Columns.Cast<DataGridViewColumn>().Sum(c => c.Width);
            Assert.Equal(m_Grid.ClientSize.Width, total);
            Assert.True(m_Grid.Columns[0].Width >= contentWidth);
            Assert.Equal(DataGridViewAutoSizeColumnMode.None, m_Grid.Columns[1].AutoSizeMode);

            m_Grid.Columns[0].Width = 20;
            m_Grid.Columns[1].Width = 20;
            m_Grid.AutoSizeColumnsToContentThenTableWidth();
            Assert.True(m_Grid.Columns[0].Width >= contentWidth);
            Assert.Equal(m_Grid.ClientSize.Width, m_Grid.Columns.Cast<DataGridViewColumn>().Sum(c => c.Width));
        }

        [Fact]
        public void AutoSizingLeavesHiddenAndGridSizedColumnsAlone()
        {
            AddRows();
            m_Grid.Columns[0].Width = 20;
            // A hidden column and a column with its own AutoSizeMode keep their widths.
            m_Grid.Columns[0].Visible = false;
            m_Grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            int amountWidth = m_Grid.Columns[1].Width;

            m_Grid.AutoSizeColumnsToContentThenTableWidth();
            Assert.Equal(20, m_Grid.Columns[0].Width);
            Assert.Equal(amountWidth, m_Grid.Columns[1].Width);
        }

        [Fact]
        public void MessageShowsCentredOnAnEmptyGridUntilCleared()
        {
            // The C# literal holds a backslash followed by an n, which the grid treats as a line
            // break.
            m_Grid.DisplayMessage("No rows\\nto show");
            TextBox message = m_Grid.Controls.OfType<TextBox>().Single();
            Assert.True(message.ReadOnly);
            Assert.Equal(new[] { "No rows", "to show" }, message.Lines);
            Assert.Equal(HorizontalAlignment.Center, message.TextAlign);
            // The box is centred vertically: half the client height less half the box height.
            Assert.Equal(m_Grid.ClientRectangle.Height / 2 - message.Height / 2, message.Top);

            m_Grid.ClearMessage();
            Assert.Empty(m_Grid.Controls.OfType<TextBox>());
            // Clearing removes the text box and disposes it.
            Assert.True(message.IsDisposed);
        }

        [Fact]
        public void NoMessageIsShownOverRows()
        {
            AddRows();
            // With rows present, no message box is added.
            m_Grid.DisplayMessage("No rows");
            Assert.Empty(m_Grid.Controls.OfType<TextBox>());
            m_Grid.ClearMessage();
        }

        [Fact]
        public void DisablingGreysTheGridAndEnablingRestoresItsColours()
        {
            m_Grid.BackgroundColor = Color.Navy;
            m_Grid.DefaultCellStyle.BackColor = Color.Yellow;

            // Disabling greys all three colours. Enabling restores the navy and yellow set above
            // and gives the alternating rows 242,242,242.
            m_Grid.Enabled = false;
            Assert.Equal(SystemColors.Control, m_Grid.BackgroundColor);
            Assert.Equal(SystemColors.Control, m_Grid.DefaultCellStyle.BackColor);
            Assert.Equal(SystemColors.Control, m_Grid.AlternatingRowsDefaultCellStyle.BackColor);

            m_Grid.Enabled = true;
            Assert.Equal(Color.Navy, m_Grid.BackgroundColor);
            Assert.Equal(Color.Yellow, m_Grid.DefaultCellStyle.BackColor);
            Assert.Equal(Color.FromArgb(242, 242, 242), m_Grid.AlternatingRowsDefaultCellStyle.BackColor);
        }

        [Fact]
        public void TabIsMarkedHandledOnlyWhenDisabledWithinTheGrid()
        {
            bool handled = false;
            m_Grid.KeyDown += (s, e) => handled = e.Handled;
            m_Grid.Press(Keys.Tab);
            Assert.False(handled);

            // Tab, with or without Shift, is marked handled only when DisableTabWithinControl is
            // set; Enter never is.
            m_Grid.DisableTabWithinControl = true;
            m_Grid.Press(Keys.Tab | Keys.Shift);
            Assert.True(handled);
            m_Grid.Press(Keys.Enter);
            Assert.False(handled);
        }
    }
}
