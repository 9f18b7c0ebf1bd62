/*
 * Shows an integer column of a Windows Forms DataGrid as plain text and edits it with one hidden
 * NumericUpDown. That one control serves every row of the column. SetDataGridInColumn puts the
 * control in the grid, and Edit loads it and places it over the cell. Its change events mark the
 * column as editing, and Commit or Abort hide it again. Commit also writes the clamped number
 * back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SeldeVel
{
	public class dgNumColumn : DataGridColumnStyle
	{
		/// <summary>
		/// Only the cell being edited shows this control.
		/// </summary>
		private  NumericUpDown numObj;
		/// <summary>
		/// Set by the change handler and cleared by Commit or Abort, so it decides whether Commit
		/// writes anything.
		/// </summary>
		private bool bEditing;

		public dgNumColumn(int minNum, int maxNum)
		{
			bEditing = false;
			numObj = new NumericUpDown();
			// The int bounds become the decimal limits that Paint and Edit use for null cells and
			// that Commit clamps to.
			numObj.Minimum = minNum;
			numObj.Maximum = maxNum;
			numObj.Visible = false;
			// Typing starts an edit too, before the typed number becomes Value.
			numObj.TextChanged += new EventHandler(numObj_ValueChanged);
		}
        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
		{
			Paint(g, bounds, source, rowNum, false);
		}

 
        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
		{
			// Uses a white background and black text.
			Paint(g, bounds, source, rowNum, Brushes.White, Brushes.Black, alignToRight);
		}




        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, 
		Brush foreBrush, bool alignToRight)
		{
			int iValue;
			object obj = GetColumnValueAtRow(source, rowNum);
			// A null cell is drawn as Minimum, for example 1 when minNum is 1, though the stored
			// value stays null.
			if (obj == System.DBNull.Value) 
			{
				iValue = (int)numObj.Minimum;
			}
			else
			{
				// The stored value's text must be an integer here.
				iValue = int.Parse(obj.ToString());
			}
			g.FillRectangle(backBrush, bounds);
            g.DrawString(iValue.ToString(), DataGridTableStyle.DataGrid.Font, foreBrush, bounds);
		}


        protected override void SetDataGridInColumn(DataGrid value)
		{
			base.SetDataGridInColumn(value);
			// Removing the control from its old grid first keeps it in a single grid when the
			// column moves.
			if (numObj.Parent != null)
			{
				numObj.Parent.Controls.Remove(numObj);
			}
			if ( value != null )
			{
				value.Controls.Add(numObj);
			}
		}


        protected override void Edit(System.Windows.Forms.CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
			int iValue;
			object obj = GetColumnValueAtRow(source, rowNum);
			if (obj == System.DBNull.Value) 
			{
				iValue = (int)numObj.Minimum;
			}
			else 
			{
				iValue = int.Parse(obj.ToString());
			}
			// Loading the value raises TextChanged, so Commit writes it back unchanged.
			// A stored number outside Minimum..Maximum makes this assignment throw.
			numObj.Value = iValue;
			if (cellIsVisible)
			{
				numObj.Bounds = bounds;
				numObj.Visible = true;
                DataGridTableStyle.DataGrid.Invalidate(bounds);
				// The handler is added only for a visible cell; Commit and Abort remove it.
				numObj.ValueChanged += new EventHandler(numObj_ValueChanged);
			}
			else
			{
				numObj.Visible = false;
			}

		}


        private void numObj_ValueChanged(object sender, System.EventArgs e)
		{
			bEditing = true;
			base.ColumnStartedEditing(numObj);
		}
        protected override bool Commit(CurrencyManager dataSource, int rowNum)
		{
			bool bok = true;
			numObj.Visible = false;
			numObj.ValueChanged -= new EventHandler(numObj_ValueChanged);
			// Written back once the spin box has been loaded or changed; otherwise the bound data
			// is left alone.
			if (bEditing)
			{
				bEditing = false;
				// With Minimum 0 and Maximum 10, the text "15" is stored as 10. Text that will not
				// parse, such as an empty box, makes Commit return false.
				try 
				{
					// The text as typed (under Mono it may not have become Value yet), kept in range.
					SetColumnValueAtRow(dataSource, rowNum, Math.Min(numObj.Maximum, Math.Max(numObj.Minimum, decimal.Parse(numObj.Text))));
				}
				catch (Exception )
				{
					bok = false;
				}
				Invalidate();
			}
			return bok;
		}
        protected override void Abort(int rowNum)
		{
			bEditing = false;
			numObj.Visible = false;
			numObj.ValueChanged -= new EventHandler(numObj_ValueChanged);
			// Repaints the column, so the cell shows its stored value again.
			Invalidate();
		}
        protected override int GetMinimumHeight()
		{
			// Fixed sizes: cells are 16 pixels high and 75 wide.
			return 0;
		}

        protected override int GetPreferredHeight(Graphics g, object value)
		{
			return 16;
		}
        protected override Size GetPreferredSize(Graphics g, object value)
		{
			return new Size(75,16);
		}
	}
}
