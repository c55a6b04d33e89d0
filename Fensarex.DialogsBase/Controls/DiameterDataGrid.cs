using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;


namespace Fensarex.DialogsBase.Controls
{
	/// <summary>
	/// Legacy DataGrid with a settable header height, a confirmation before deleting a row, blocked
	/// column resizing, and Enter acting as Tab.
	/// </summary>
	public class DiameterDataGrid : DataGrid
	{
		private const int WM_KEYDOWN = 0x0100;    //új rekord beszíráshoz
		
		private int columnHeaderHeight = 40;

		// Summary:
		//     Processes a dialog key.
		//
		// Parameters:
		//   keyData:
		//     A System.Windows.Forms.Keys representing the key to process.
		//
		// Returns:
		//     true if the key was processed by the control; otherwise, false.
		protected override bool ProcessDialogKey(Keys key)
		{
			if (key == Keys.Delete)
			{
				// Asks for confirmation only when the current row is selected. Answering No
				// swallows the Delete key.
				if (IsSelected(CurrentRowIndex))
				{
					if (MessageBox.Show(Strings.DeleteThisRow, Strings.DeleteConfirmation,
										MessageBoxButtons.YesNo) == DialogResult.No)
						return true;
				}
			}

			return base.ProcessDialogKey(key);
		}

		// Summary:
		//     Overrides System.Windows.Forms.Control.OnMouseDown(System.Windows.Forms.MouseEventArgs).
		//
		// Parameters:
		//   e:
		//     A System.Windows.Forms.MouseEventArgs that contains the event data.
		protected override void OnMouseDown(MouseEventArgs e)
		{
			Point pt = new Point(e.X, e.Y);
			DataGrid.HitTestInfo hti = HitTest(pt);

			if (hti.Type == DataGrid.HitTestType.ColumnHeader)
			{
				// Header clicks are ignored on every column except the first, so only column 0
				// reacts.
				if (hti.Column > 0)
					return;
			}

			// Resize hits are swallowed in both mouse down and mouse move, so users can never
			// resize columns.
			if (hti.Type == DataGrid.HitTestType.ColumnResize)
			{
				return;
			}

			base.OnMouseDown(e);
		}
		// Summary:
		//     Overrides System.Windows.Forms.Control.OnMouseMove(System.Windows.Forms.MouseEventArgs).
		//
		// Parameters:
		//   e:
		//     A System.Windows.Forms.MouseEventArgs that contains the event data.
		protected override void OnMouseMove(MouseEventArgs e)
		{
			Point pt = new Point(e.X, e.Y);
			DataGrid.HitTestInfo hti = HitTest(pt);

			if (hti.Type == DataGrid.HitTestType.ColumnResize)
			{
				return;
			}

			base.OnMouseMove(e);
		}


		[Browsable(true)]
		[Category("Layout")]
		[Description("Sets the column header height in pixels")]
		[DefaultValue(13)]
		public int ColumnHeaderHeight
		{
			get
			{
				return columnHeaderHeight;
			}

			set
			{
				columnHeaderHeight = value;
				// Layout runs right away so the new height shows without waiting for a resize.
				OnLayout(null);
			}
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			setColumnHeaderSize();
			base.OnLayout(levent);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Enter is turned into Tab, so it moves to the next cell instead of committing the
			// row.
			if (msg.WParam.ToInt32() == (int)Keys.Enter)
			{
				SendKeys.Send("{Tab}");
				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}
	
		// Summary:
		//     Overrides System.Windows.Forms.Control.OnPaint(System.Windows.Forms.PaintEventArgs).
		//
		// Parameters:
		//   e:
		//     A System.Windows.Forms.PaintEventArgs that contains the event data.
		protected override void OnPaint(PaintEventArgs e)
		{
			setColumnHeaderSize();
			
			base.OnPaint(e);
		}

		/// <summary>
		/// Writes the private "headerFontHeight" field through reflection before every layout and
		/// paint, because the base grid recalculates it. A negative height leaves the computed
		/// value in place.
		/// </summary>
		private void setColumnHeaderSize()
		{
			/*Note: This is some hardcore hack: There is a private variable in the base class
			 * DataGrid that hold the column(header height and sets it to the maximum value
			 * of its calculated value (the default dataGrid column header font height)
			 * or the number we set. */
			try
			{
				if (this != null)
				{
					// The temporary grid is used only to look up the field.
					System.Windows.Forms.DataGrid grid = new System.Windows.Forms.DataGrid() ;
					FieldInfo fieldInfo = grid.GetType().GetField("headerFontHeight",
											BindingFlags.Instance | BindingFlags.NonPublic);
					// Mono's DataGrid has no such field: there the header height follows the header font.
					if (fieldInfo == null)
						return;
					int defaultValue = (int)fieldInfo.GetValue(this);
					if (ColumnHeaderHeight >= 0)
						fieldInfo.SetValue(this, ColumnHeaderHeight);

				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
	}
}
