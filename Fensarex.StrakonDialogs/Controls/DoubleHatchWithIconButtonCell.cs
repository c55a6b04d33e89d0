/*
 * Paints a grid cell with one or two pairs of toggle box and image, followed by an icon push
 * button, and turns each mouse-up position into flags that a callback supplied by the column
 * reads. Every paint copies the icon, enabled state and callback from the owning
 * DoubleHatchWithIconButtonColumn into the cell. It also reads each hatch's enabled state by
 * reflection from the row's item when the data source is an IList, and stores the PropertyInfo it
 * finds on the column so every cell of that column reuses it. OnMouseUp depends on fields that
 * only Paint sets, so a cell must paint once before a click can reach the callback.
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

	public class DoubleHatchWithIconButtonCell : ImageCellEmptyDefault
	{
		/// <summary>
		/// Both icons are set again on every Paint: the column's icon for the button, and the fixed
		/// checkmark for the toggle boxes.
		/// </summary>
		IconId12X12 _img;
		IconId12X12 _imgCheck;
		bool _enabled;
		/// <summary>
		/// Taken from the column in Paint and null until the first paint, so OnMouseUp calls
		/// nothing before then.
		/// </summary>
		Action<DoubleHatchWithIconButtonCell> _action;
		/// <summary>
		/// OnMouseUp rewrites the show-dialog and toggle flags before the callback runs, so the
		/// callback can read ShowHatch1Dialog, ToggleHatch1 and the others to tell which region was
		/// clicked.
		/// </summary>
		bool _showHatch1Dialog;
		/// <summary>
		/// Paint overwrites the enabled flags from the bound item when the toggle property
		/// resolves; otherwise they keep the value set through Hatch1Enabled or Hatch2Enabled, true
		/// by default.
		/// </summary>
		bool _hatch1Enabled;
		bool _toggleHatch1;
		bool _showHatch2Dialog;
		bool _hatch2Enabled;
		bool _toggleHatch2;

		/// <summary>
		/// Set to Pressed by OnMouseDown and back to Normal at the end of OnMouseUp; Paint uses it
		/// only while the cell is enabled.
		/// </summary>
		PushButtonState _buttonState;
		/// <summary>
		/// These bounds are in grid coordinates and are recomputed from cellBounds on every paint.
		/// </summary>
		Rectangle _buttonBounds;
		Rectangle _hatch1Bounds;
		Rectangle _hatch1EnabledBounds;
		Rectangle _hatch2Bounds;
		Rectangle _hatch2EnabledBounds;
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

		public bool ShowHatch1Dialog
		{
			get { return _showHatch1Dialog; }
			set
			{
				_showHatch1Dialog = value;
			}
		}
		public bool ShowHatch2Dialog
		{
			get { return _showHatch2Dialog; }
			set
			{
				_showHatch2Dialog = value;
			}
		}

		public bool Hatch1Enabled
		{
			get { return _hatch1Enabled; }
			set
			{
				_hatch1Enabled = value;
			}
		}

		public bool Hatch2Enabled
		{
			get { return _hatch2Enabled; }
			set
			{
				_hatch2Enabled = value;
			}
		}

		public bool ToggleHatch1
		{
			get { return _toggleHatch1; }
			set
			{
				_toggleHatch1 = value;
			}
		}

		public bool ToggleHatch2
		{
			get { return _toggleHatch2; }
			set
			{
				_toggleHatch2 = value;
			}
		}

		public DoubleHatchWithIconButtonCell()
			:base ()
		{
			_showHatch1Dialog = false;
			_showHatch2Dialog = false;
			_hatch1Enabled = true;
			_hatch2Enabled = true;
		}

		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
		{
			Image imgToDraw;
			Image imgToDrawCheck;
			Bitmap drawnBitmap;

			if (this.OwningRow.IsNewRow == false)
			{
				// The toggle property is looked up once per column from the type of this row's
				// item, and later cells use it on their own items. Exceptions are swallowed, and a
				// null result leaves ToggleProperty1 unset, so the lookup is tried again on the
				// next paint.
				if ((OwningColumn as DoubleHatchWithIconButtonColumn).TogglePropertyName1 != null && (OwningColumn as DoubleHatchWithIconButtonColumn).ToggleProperty1 == null && this.OwningRow.DataGridView.DataSource is System.Collections.IList)
				{
					string name = (OwningColumn as DoubleHatchWithIconButtonColumn).TogglePropertyName1;
					try
					{
						(OwningColumn as DoubleHatchWithIconButtonColumn).ToggleProperty1 = (this.OwningRow.DataGridView.DataSource as System.Collections.IList)[rowIndex].GetType().GetProperty(name);
					}
					catch
					{
					}
				}
				if ((OwningColumn as DoubleHatchWithIconButtonColumn).ToggleProperty1 != null && this.OwningRow.DataGridView.DataSource is System.Collections.IList)
				{
					// The property value is unboxed as bool and replaces any value set through
					// Hatch1Enabled.
					_hatch1Enabled = (bool)(OwningColumn as DoubleHatchWithIconButtonColumn).ToggleProperty1.GetValue((this.OwningRow.DataGridView.DataSource as System.Collections.IList)[rowIndex], null);
				}

				// The second hatch gets the same lazy lookup and read, whether or not
				// SecondHatchVisible is set.
				if ((OwningColumn as DoubleHatchWithIconButtonColumn).TogglePropertyName2 != null && (OwningColumn as DoubleHatchWithIconButtonColumn).ToggleProperty2 == null && this.OwningRow.DataGridView.DataSource is System.Collections.IList)
				{
					string name = (OwningColumn as DoubleHatchWithIconButtonColumn).TogglePropertyName2;
					try
					{
						(OwningColumn as DoubleHatchWithIconButtonColumn).ToggleProperty2 = (this.OwningRow.DataGridView.DataSource as System.Collections.IList)[rowIndex].GetType().GetProperty(name);
					}
					catch
					{
					}
				}
				if ((OwningColumn as DoubleHatchWithIconButtonColumn).ToggleProperty2 != null && this.OwningRow.DataGridView.DataSource is System.Collections.IList)
				{
					_hatch2Enabled = (bool)(OwningColumn as DoubleHatchWithIconButtonColumn).ToggleProperty2.GetValue((this.OwningRow.DataGridView.DataSource as System.Collections.IList)[rowIndex], null);
				}
			}

			_img = (OwningColumn as DoubleHatchWithIconButtonColumn).Image;
			_imgCheck = IconId12X12.checkmark;
			_enabled = (OwningColumn as DoubleHatchWithIconButtonColumn).Enabled;
			_action = (OwningColumn as DoubleHatchWithIconButtonColumn).Action;
			// Layout is fixed from the cell's left edge: toggle box 1 at +2 (19 px), image 1 at
			// +25 (15 px), then either toggle box 2 at +44, image 2 at +67 and the button at +87,
			// or the button alone at +44. OnMouseUp hit-tests these same offsets.
			_hatch1EnabledBounds = new Rectangle(cellBounds.X + 2, cellBounds.Y + 1, 19, 19);
			_hatch1Bounds = new Rectangle(cellBounds.X + 25, cellBounds.Y + 3, 15, 15);

			if ((OwningColumn as DoubleHatchWithIconButtonColumn).SecondHatchVisible)
			{
				_hatch2EnabledBounds = new Rectangle(cellBounds.X + 44, cellBounds.Y + 1, 19, 19);
				_hatch2Bounds = new Rectangle(cellBounds.X + 67, cellBounds.Y + 3, 15, 15);
				_buttonBounds = new Rectangle(cellBounds.X + 87, cellBounds.Y + 1, 19, 19);
			}
			else
			{
				_buttonBounds = new Rectangle(cellBounds.X + 44, cellBounds.Y + 1, 19, 19);
			}
			
			
			_cellWidth = cellBounds.Width;

			if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
			{
				SolidBrush cellBackground = new SolidBrush(cellStyle.BackColor);
				graphics.FillRectangle(cellBackground, cellBounds);
				cellBackground.Dispose();
			}

			// The selection fill is painted over the background whatever paintParts holds.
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
			// A disabled column still draws the button, in the disabled style and with a greyed
			// icon.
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
			// Toggle boxes are always drawn in the disabled button style; an enabled hatch shows a
			// greyed checkmark inside its box.
			ButtonRenderer.DrawButton(graphics, _hatch1EnabledBounds, PushButtonState.Disabled);
			if (_hatch1Enabled)
			{
				Color keyColor = Color.Transparent;
				ControlPaint.DrawImageDisabled(graphics, imgToDrawCheck, _hatch1EnabledBounds.X + 4, _hatch1EnabledBounds.Y + 4, keyColor);
			}

			if ((OwningColumn as DoubleHatchWithIconButtonColumn).SecondHatchVisible)
			{
				imgToDrawCheck = Images.GetIcon(_imgCheck);
				ButtonRenderer.DrawButton(graphics, _hatch2EnabledBounds, PushButtonState.Disabled);
				if (_hatch2Enabled)
				{
					Color keyColor = Color.Transparent;
					ControlPaint.DrawImageDisabled(graphics, imgToDrawCheck, _hatch2EnabledBounds.X + 4, _hatch2EnabledBounds.Y + 4, keyColor);
				}
			}

			// The cell value must be a Bitmap; it is drawn at its own size in the first image
			// slot.
			drawnBitmap = (Bitmap)value;
			graphics.DrawImage(drawnBitmap, _hatch1Bounds.X , _hatch1Bounds.Y, drawnBitmap.Width, drawnBitmap.Height);

			if ((OwningColumn as DoubleHatchWithIconButtonColumn).SecondHatchVisible)
			{
				// The second image does not come from the cell value. It is read by reflection
				// from the row item's property named by DataProperty2Name, which needs an IList
				// data source.
				object item = (this.OwningRow.DataGridView.DataSource as System.Collections.IList)[rowIndex];
				drawnBitmap = (Bitmap)item.GetType().GetProperty((OwningColumn as DoubleHatchWithIconButtonColumn).DataProperty2Name).GetValue(item, null);
				graphics.DrawImage(drawnBitmap, _hatch2Bounds.X, _hatch2Bounds.Y, drawnBitmap.Width, drawnBitmap.Height);
			}
		}

		protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
		{
			// Only records the state, wherever in the cell the press happens; no repaint is
			// requested here.
			_buttonState = PushButtonState.Pressed;
		}

		protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
		{
			if (this.DataGridView.NewRowIndex == e.RowIndex)
				return;

			// X is relative to the cell. Hit ranges are image 1 at 25–40 and toggle 1 at 2–21;
			// with the second hatch, image 2 is 67–82, toggle 2 is 44–63 and the button is 87–106;
			// without it the button is 44–63. Example: X = 30 sets only _showHatch1Dialog.
			_showHatch1Dialog = (e.X > 24) && (e.X <= 40) ? true : false;
			_toggleHatch1 = (e.X > 1) && (e.X <= 21) ? true : false;
			bool paintButton = false;
			if ((OwningColumn as DoubleHatchWithIconButtonColumn).SecondHatchVisible)
			{
				_showHatch2Dialog = (e.X > 66) && (e.X <= 82) ? true : false;
				_toggleHatch2 = (e.X > 43) && (e.X <= 63) ? true : false;
				paintButton = (e.X > 86) && (e.X <= 106) ? true : false;
			}
			else
			{
				paintButton = (e.X > 43) && (e.X <= 63) ? true : false;
			}
			// With the second hatch visible, a click in a gap such as X = 22 leaves every flag
			// false and calls nothing.
			bool actionFlag = _showHatch1Dialog|| _toggleHatch1 || _showHatch2Dialog || _toggleHatch2 || paintButton;

			if (_action != null && actionFlag)
				_action(this);

			// Requests a repaint, so the toggle states reread from the item and the button state
			// reset on the next line are shown.
			this.DataGridView.InvalidateCell(this);
			_buttonState = PushButtonState.Normal;
		}

		protected override void OnMouseEnter(int rowIndex)
		{
			base.OnMouseEnter(rowIndex);
			// The tooltip text is the same over every region of the cell.
			this.ToolTipText = Strings.HatchSettingsToolTip;
		}
	}
}
