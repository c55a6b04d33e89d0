using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Fensarex.DialogsBase.Controls
{
	/// <summary>
	/// A table of pictures to pick from: the items are laid out in rows of at most MaxColumns.
	/// A click checks an item (only one unless TableSelection is MultiSelect); with
	/// SelectImmediately it raises OnClickSelect at once. Other boxed controls can be added row by
	/// row, NewRow starting the next one.
	/// </summary>
	public class TableSelect : VBox
	{
		private HBox _currentRow;
		private readonly List<HoverPictureBox> _items = new List<HoverPictureBox>();
		private Border _border = new Border();

		public event EventHandler OnClickSelect;

		public TableSelect()
		{
			TableSelection = TableSelection.SelectImmediately;
			MinColumns = 1;
			MinItems = 1;
		}

		public Border Border
		{
			get { return _border; }
			set { _border = value; }
		}

		/// <summary>
		/// Whether items flow into the next row when the width runs out.
		/// </summary>
		public bool ItemFlow { get; set; }

		/// <summary>
		/// Whether the items are shown as a table (rows of columns) or as one column.
		/// </summary>
		public bool TableRepresentation { get; set; }

		public int MaxColumns { get; set; }
		public int MaxRows { get; set; }
		public int MinColumns { get; set; }
		public int MinItems { get; set; }
		public TableSelection TableSelection { get; set; }

		public new object[] SelectedTags
		{
			get { return _items.Where(i => i.Checked).Select(i => i.Tag).ToArray(); }
			set
			{
				foreach (HoverPictureBox item in _items)
					item.Checked = value != null && value.Any(v => Equals(v, item.Tag));
			}
		}

		private int Columns
		{
			get
			{
				if (!TableRepresentation)
					return 1;
				if (MaxColumns > 0)
					return MaxColumns;
				return Math.Max(MinColumns, (int)Math.Ceiling(Math.Sqrt(Math.Max(MinItems, _items.Count + 1))));
			}
		}

		/// <summary>
		/// Starts a new row; the rows share the height by their share factors.
		/// </summary>
		public void NewRow(byte shareFactor)
		{
			_currentRow = new HBox();
			_currentRow.BoxedConfig.Alignment = ControlAlignment.Fill;
			_currentRow.BoxedConfig.WidthExtention.Adaption = ControlExtAdaption.Fill;
			_currentRow.BoxedConfig.HeightExtention.ShareFactor = shareFactor;
			base.Add(_currentRow);
		}

		public override void Add(IBoxedControl control)
		{
			if (_currentRow == null)
				NewRow(1);
			_currentRow.Add(control);
		}

		/// <summary>
		/// Adds one picture per item, with its text when withText is set; arrange lays the table
		/// out afterwards.
		/// </summary>
		public void Add(IconConfigItem[] config, bool withText, bool arrange)
		{
			foreach (IconConfigItem item in config)
			{
				if (_currentRow == null || _currentRow.Count >= Columns)
					NewRow(1);
				HoverPictureBox box = withText ? new TitledPictureBox() : new HoverPictureBox();
				box.Border = new Border(2);
				box.Image = item.Bitmap;
				box.Tag = item.Tag;
				box.ToolTip = item.ToolTip;
				if (withText)
					box.Text = item.Text;
				box.BoxedConfig.Alignment = item.Alignment;
				box.BoxedConfig.WidthExtention = item.WidthAdaption;
				box.BoxedConfig.HeightExtention = item.HeightAdaption;
				box.AddClickHandler(HandleItemClick);
				_items.Add(box);
				_currentRow.Add(box);
			}
			if (arrange)
				Positionize();
		}

		private void HandleItemClick(object sender, EventArgs e)
		{
			HoverPictureBox clicked = sender as HoverPictureBox ?? (sender as Control)?.Parent as HoverPictureBox;
			if (clicked == null)
				return;
			if (TableSelection == TableSelection.MultiSelect)
				clicked.Checked = !clicked.Checked;
			else
			{
				foreach (HoverPictureBox item in _items)
					item.Checked = item == clicked;
			}
			if (TableSelection == TableSelection.SelectImmediately && OnClickSelect != null)
				OnClickSelect(this, EventArgs.Empty);
		}

		/// <summary>
		/// Puts the mouse pointer on the first checked item.
		/// </summary>
		public void MouseToSelected()
		{
			HoverPictureBox selected = _items.FirstOrDefault(i => i.Checked);
			if (selected != null && selected.IsHandleCreated)
				Cursor.Position = selected.PointToScreen(new Point(selected.Width / 2, selected.Height / 2));
		}
	}
}
