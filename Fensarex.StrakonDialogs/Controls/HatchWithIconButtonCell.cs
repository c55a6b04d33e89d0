/*
 * Paints a grid cell with one toggle box, one image and an icon push button, placed around the
 * cell's midpoint, and sets flags from the mouse-up position before calling a callback supplied by
 * the column. Each paint copies the icon, enabled state and callback from the owning
 * HatchWithIconButtonColumn. When the data source is an IList, it also reads the toggle state by
 * reflection from the row's item and caches the PropertyInfo on the column. Paint records the cell
 * width that OnMouseUp needs for hit-testing, so a click before the first paint finds no callback
 * and a width of zero.
 */
namespace Fensarex.StrakonDialogs.Controls
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Reflection;
	using System.Windows.Forms;
	using System.Windows.Forms.VisualStyles;

	using Fensarex.DialogsBase;
	using Fensarex.Imagery;

	public class HatchWithIconButtonCell : ImageCellEmptyDefault
	{
		IconId12X12 _img;
		IconId12X12 _imgCheck;
		bool _enabled;
		/// <summary>
		/// Null until the first paint, so earlier clicks call nothing.
		/// </summary>
		Action<HatchWithIconButtonCell> _action;
		/// <summary>
		/// Rewritten by every OnMouseUp outside the new row; the callback reads ShowHatchDialog and
		/// ToggleHatch to tell which part was clicked.
		/// </summary>
		bool _showHatchDialog;
		/// <summary>
		/// Overwritten in Paint from the bound item when the toggle property resolves; otherwise it
		/// keeps the value set through HatchEnabled, true by default.
		/// </summary>
		bool _hatchEnabled;
		bool _toggleHatch;

		PushButtonState _buttonState;
		Rectangle _buttonBounds;
		Rectangle _hatchBounds;
		Rectangle _hatchEnabledBounds;
		/// <summary>
		/// Width from the last paint; OnMouseUp halves it to find the midpoint.
		/// </summary>
		int _cellWidth;

		public bool Enabled
		{
			get
			{
				return _enabled;
			}
			set
			{
				_enabled = value;
			}
		}

		public bool ShowHatchDialog
		{
			get { return _showHatchDialog; }
			set
			{
				_showHatchDialog = value;
			}
		}

		public bool HatchEnabled
		{
			get { return _hatchEnabled; }
			set
			{
				_hatchEnabled = value;
			}
		}

		public bool ToggleHatch
		{
			get { return _toggleHatch; }
			set
			{
				_toggleHatch = value;
			}
		}

		public HatchWithIconButtonCell()
			:base ()
		{
			_showHatchDialog = false;
			_hatchEnabled = true;
		}

		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
		{
			Image imgToDraw;
			Image imgToDrawCheck;
			Bitmap drawnBitmap;

			if (this.OwningRow.IsNewRow == false)
			{
				// Resolved once per column from this row's item type. Exceptions are swallowed,
				// and a null result is tried again on the next paint.
				if ((OwningColumn as HatchWithIconButtonColumn).TogglePropertyName != null && (OwningColumn as HatchWithIconButtonColumn).ToggleProperty == null && this.OwningRow.DataGridView.DataSource is System.Collections.IList)
				{
					string name = (OwningColumn as HatchWithIconButtonColumn).TogglePropertyName;
					try
					{
						(OwningColumn as HatchWithIconButtonColumn).ToggleProperty = (this.OwningRow.DataGridView.DataSource as System.Collections.IList)[rowIndex].GetType().GetProperty(name);
					}
					catch
					{
					}
				}
				if ((OwningColumn as HatchWithIconButtonColumn).ToggleProperty != null && this.OwningRow.DataGridView.DataSource is System.Collections.IList)
				{
					// The property value is unboxed as bool and replaces any value set through
					// HatchEnabled.
					_hatchEnabled = (bool)(OwningColumn as HatchWithIconButtonColumn).ToggleProperty.GetValue((this.OwningRow.DataGridView.DataSource as System.Collections.IList)[rowIndex], null);
				}
			}

			_img = (OwningColumn as HatchWithIconButtonColumn).Image;
			_imgCheck = IconId12X12.checkmark;
			_enabled = (OwningColumn as HatchWithIconButtonColumn).Enabled;
			_action = (OwningColumn as HatchWithIconButtonColumn).Action;
			// Layout hangs off the midpoint m = X + Width/2: button from m+1, image from m-20,
			// toggle box from m-43. For a 100 px cell at X = 0 that gives toggle 7–25, image 30–44
			// and button 51–69. In cells narrower than 86 px the toggle box starts left of the
			// cell.
			_buttonBounds = new Rectangle(cellBounds.X + (cellBounds.Width / 2) +1, cellBounds.Y + 1, 19, 19);
			_hatchBounds = new Rectangle(cellBounds.X + (cellBounds.Width / 2) - 20, cellBounds.Y + 3, 15, 15);
			_hatchEnabledBounds = new Rectangle(cellBounds.X + (cellBounds.Width / 2) - 43, cellBounds.Y + 1, 19, 19);
			_cellWidth = cellBounds.Width;

			if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
			{
				SolidBrush cellBackground = new SolidBrush(cellStyle.BackColor);
				graphics.FillRectangle(cellBackground, cellBounds);
				cellBackground.Dispose();
			}

			if ((elementState & DataGridViewElementStates.Selected) > 0)
			{
				SolidBrush cellSelectionBackground = new SolidBrush(cellStyle.SelectionBackColor);
				graphics.FillRectangle(cellSelectionBackground, cellBounds);
				cellSelectionBackground.Dispose();
			}

			if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
			{
				PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
			}

			// The new-row placeholder gets only background and border.
			if (DataGridView.Rows[rowIndex].IsNewRow)
			{
				return;
			}

			imgToDraw = Images.GetIcon(_img);
			if (_enabled)
			{
				ButtonRenderer.DrawButton(graphics, _buttonBounds, _buttonState);
				graphics.DrawImage(imgToDraw, _buttonBounds.X + 4, _buttonBounds.Y + 4, imgToDraw.Width, imgToDraw.Height);
			}
			else
			{
				Color keyColor = Color.Transparent;
				ButtonRenderer.DrawButton(graphics, _buttonBounds, PushButtonState.Disabled);
				ControlPaint.DrawImageDisabled(graphics, imgToDraw, _buttonBounds.X + 4, _buttonBounds.Y + 4, keyColor);
			}

			imgToDrawCheck = Images.GetIcon(_imgCheck);
			// The toggle box always uses the disabled button style; an enabled hatch shows a
			// greyed checkmark inside it.
			ButtonRenderer.DrawButton(graphics, _hatchEnabledBounds, PushButtonState.Disabled);
			if (_hatchEnabled)
			{
				Color keyColor = Color.Transparent;
				ControlPaint.DrawImageDisabled(graphics, imgToDrawCheck, _hatchEnabledBounds.X + 4, _hatchEnabledBounds.Y + 4, keyColor);
			}

			// The cell value must be a Bitmap, drawn at its own size.
			drawnBitmap = (Bitmap)value;
			graphics.DrawImage(drawnBitmap, _hatchBounds.X , _hatchBounds.Y, drawnBitmap.Width, drawnBitmap.Height);
		}

		protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
		{
			// Only records the state, wherever the press lands; no repaint is requested here.
			_buttonState = PushButtonState.Pressed;
		}

		protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
		{
			if (this.DataGridView.NewRowIndex == e.RowIndex)
				return;

			// Hit zones use half the painted width w: the dialog flag for w/2-24 ≤ X ≤ w/2, the
			// toggle flag for 0 ≤ X < w/2-24. With w = 100, X = 30 sets the dialog flag, X = 10
			// the toggle flag, and X = 60 neither.
			_showHatchDialog = (e.X >= (_cellWidth / 2) - 24) && (e.X <= (_cellWidth / 2)) ? true : false;
			_toggleHatch = (e.X < (_cellWidth / 2) - 24) && e.X >= 0 ? true : false;

			// The callback runs on every mouse-up outside the new row, wherever it lands; a click
			// right of the midpoint arrives with both flags false.
			if (_action != null)
				_action(this);

			// Requests a repaint, so the reread toggle state and the button state reset on the
			// next line are shown.
			this.DataGridView.InvalidateCell(this);
			_buttonState = PushButtonState.Normal;
		}

		protected override void OnMouseEnter(int rowIndex)
		{
			base.OnMouseEnter(rowIndex);
			this.ToolTipText = Strings.HatchSettingsToolTip;
		}
	}
}
