using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using Fensarex.Imagery;

namespace Fensarex.DialogsBase.Controls
{
	/// <summary>
	/// Text cell that can draw an action button and a dropdown button at its right edge. Clone
	/// copies GetOptions, Action, WithOptions, AllowActionsIfReadOnly and Icon, but not
	/// FormattedEmptyValue. Paint and GetFormattedValue read Icon and FormattedEmptyValue from the
	/// column's CellTemplate, which Mono's column holds as a clone of the cell it is given.
	/// </summary>
	public class DataGridViewTextBoxWithOptionsAndActionsCellT1 : DataGridViewTextBoxCell
	{
		/// Absolute size of the cell
		private Rectangle _cellBounds;

		/// Absolute size of the action button
		private Rectangle _buttonBounds;

		/// Is this control to fetch options
		public Func<string[]> GetOptions { get; set; }

		/// Are actions allowed when control is in read-only mode?
		public bool AllowActionsIfReadOnly { get; set; }


		/// <summary>
		/// Shown in place of null or empty values. Only the instance on the column's CellTemplate
		/// is read.
		/// </summary>
		public string FormattedEmptyValue { get; set; }

		/// Is this control to fetch options
		public bool WithOptions { get; set; }

		/// Current status of action button
		ButtonState _buttonState;

		/// Current status of options button
		ButtonState _comboBoxButtonState;

		/// Absolute size of the options button
		private Rectangle _comboBoxButtonBounds;

		/// Menu that shows options
		private ContextMenuStrip _optionsMenu ;

		/// <summary>
		/// Tag value of a menu item that clears the cell. Items built from GetOptions are tagged 0
		/// and up, so -1 never matches one of them.
		/// </summary>
		private int _emptyOptionIndex = -1;

		/// Action-button icon
		private IconId12X12 _icon;

		/// Action-button image
		private Bitmap _buttonImage ;

		public IconId12X12 Icon
		{
			get {
				return _icon;
			}
			set {
				_icon = value;
				_buttonImage = Images.GetIcon(_icon);
			}
		}

		/// Action to perform when action button is pressed
		public Action<DataGridViewTextBoxWithOptionsAndActionsCellT1> Action { get; set; }

		public DataGridViewTextBoxWithOptionsAndActionsCellT1()
		{
			_buttonState = ButtonState.Normal;
		}

		protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
		{
			string strValue = value==null ? string.Empty : value.ToString();
			// Null and empty values are swapped for the template's FormattedEmptyValue before base
			// formatting runs.
			if (string.IsNullOrEmpty(strValue))
				strValue = (this.OwningColumn.CellTemplate as DataGridViewTextBoxWithOptionsAndActionsCellT1).FormattedEmptyValue;

			return base.GetFormattedValue(strValue, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
		}

		void _optionsMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// Writes the picked text into Value, then unhooks and drops the menu so the next click
			// builds a fresh one from GetOptions.
			this.Value = (int)e.ClickedItem.Tag == _emptyOptionIndex  ? string.Empty : e.ClickedItem.Text;
			_optionsMenu.ItemClicked -= _optionsMenu_ItemClicked;
			_optionsMenu = null;
		}

		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
		{
			base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

			_cellBounds = cellBounds;
			// The action button is 18x18, inset 2 px from the right and top. For a cell at X=100
			// with Width=120 it spans X 200..217.
			_buttonBounds = new Rectangle(cellBounds.X + cellBounds.Width - 18 - 2, cellBounds.Y + 2, 18, 18);
			if (Action != null) {
				// With an action button, the dropdown button sits one button further left at
				// X+Width-38. Without one, it takes the action button's place.
				_comboBoxButtonBounds = new Rectangle(cellBounds.X + cellBounds.Width - 36 - 2, cellBounds.Y + 2, 18, 18);
			} else {
				_comboBoxButtonBounds = new Rectangle(cellBounds.X + cellBounds.Width - 18 - 2, cellBounds.Y + 2, 18, 18);
			}

			// Buttons are drawn and hit-tested only when the grid is editable, or when
			// AllowActionsIfReadOnly is set.
			bool allow = !OwningColumn.DataGridView.ReadOnly || (OwningColumn.DataGridView.ReadOnly && AllowActionsIfReadOnly);
			
			// Because the buttons should not overlap the edit-control
			if (allow && Tag == null)
			{
				if (Action  != null)
					ControlPaint.DrawButton(graphics, _buttonBounds, _buttonState);

				if (WithOptions)
					ControlPaint.DrawComboButton(graphics, _comboBoxButtonBounds, _comboBoxButtonState);

				if (Action  != null)
					graphics.DrawImage((OwningColumn.CellTemplate as DataGridViewTextBoxWithOptionsAndActionsCellT1)._buttonImage, _buttonBounds.X + 3, _buttonBounds.Y + 3);
			}
			else if (allow && Tag != null)
			{
				if (Action != null)
					ControlPaint.DrawButton(graphics, _buttonBounds, _buttonState);

				// A null Tag shows the dropdown whenever WithOptions is set. A non-null Tag shows
				// it only when Tag is the boolean true.
				if (WithOptions && Tag != null && Tag is bool && ((bool)Tag == true))
				{
					ControlPaint.DrawComboButton(graphics, _comboBoxButtonBounds, _comboBoxButtonState);					
				}
				if (Action != null)
					graphics.DrawImage((OwningColumn.CellTemplate as DataGridViewTextBoxWithOptionsAndActionsCellT1)._buttonImage, _buttonBounds.X + 3, _buttonBounds.Y + 3);
			}
		}

		protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
		{
			base.OnMouseDown(e);

			// The row index is -1 if the mouse button was held above the cell
			// We need a potential offset here because the action button should not overlap the edit-control
			bool allow = !OwningColumn.DataGridView.ReadOnly || (OwningColumn.DataGridView.ReadOnly && AllowActionsIfReadOnly);
			// e.X and e.Y are relative to the cell, so they are offset by the bounds stored during
			// the last Paint. Hit-testing relies on the cell having been painted at least once.
			if (_buttonBounds.Contains(_cellBounds.X + e.X, _cellBounds.Y + e.Y) &&
				RowIndex >= 0 &&
				e.Button == MouseButtons.Left && allow && Action != null)
			{
				// Only marks the button as pressed. Action runs on the following left mouse-up.
				_buttonState = ButtonState.Pushed;
				// This calls Paint with the pushed state
				DataGridView.InvalidateCell(ColumnIndex, RowIndex);
			}
			else if (WithOptions && _comboBoxButtonBounds.Contains(_cellBounds.X + e.X, _cellBounds.Y + e.Y) &&
				RowIndex >= 0 &&
				e.Button == MouseButtons.Left && allow )
			{
				if ((GetOptions != null) && allow)
				{
					_optionsMenu = new ContextMenuStrip();
					_optionsMenu.ShowImageMargin = false;
					_optionsMenu.ShowCheckMargin = false;
					_optionsMenu.ItemClicked += _optionsMenu_ItemClicked;
					
					_optionsMenu.Items.Clear();
					string [] options = GetOptions();
					for(int i = 0 ; i < options.Length ; ++i)
					{
						// Each item's Tag holds its index in the options array, which the click
						// handler compares against _emptyOptionIndex.
						_optionsMenu.Items.Add(options[i]).Tag = i;
					}
				}

				if (_optionsMenu == null)
					return;

				_optionsMenu.Width = this.Size.Width;

				var parentDataGridView = OwningColumn.DataGridView;
				int colIndex = OwningColumn.Index;
				int rowIndex = OwningRow.Index;
				Rectangle cell = parentDataGridView.GetCellDisplayRectangle(colIndex, rowIndex, true);
				if (Tag == null || (Tag != null && Tag is bool && (bool)Tag == true))
				{
					if (Action != null)
					{
						// The menu's right edge lines up with the left edge of the action button,
						// and its top is 18 px below the cell top.
						_optionsMenu.Show(parentDataGridView,
							cell.X + cell.Width - 18 - _optionsMenu.Width, cell.Y + 18);
					}
					else
					{
						_optionsMenu.Show(parentDataGridView,
						cell.X + cell.Width - _optionsMenu.Width, cell.Y + 18);
					}
				}
			}
		}

		protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
		{
			base.OnMouseUp(e);

			// Provided we are in Pushed mode, do it postively
			if (_buttonState == ButtonState.Pushed && e.Button == MouseButtons.Left)
			{
				// Reset before Action runs so the redraw afterwards shows the button released.
				_buttonState = ButtonState.Normal;
				if (Action != null)
					Action(this);
				DataGridView.InvalidateCell(ColumnIndex, RowIndex);
			}
		}

		protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
		{
			base.OnMouseMove(e);
		}

		protected override void OnMouseEnter(int rowIndex)
		{
			base.OnMouseEnter(rowIndex);
		}

		public override object Clone()
		{
			DataGridViewTextBoxWithOptionsAndActionsCellT1 clone = (DataGridViewTextBoxWithOptionsAndActionsCellT1)base.Clone();
			clone.GetOptions = this.GetOptions;
			clone.Action = this.Action;
			clone.WithOptions = this.WithOptions;
			clone.AllowActionsIfReadOnly = this.AllowActionsIfReadOnly;
			clone.Icon = this.Icon;
			return clone;
		}
	}
}
