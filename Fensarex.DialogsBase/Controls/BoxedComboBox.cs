/*
 * Wraps a combo box in a user control so it can take part in the boxed layout and fill the space
 * it is given. Its minimum width comes from the widest item text. Positionize sets the inner
 * combo's vertical place from `_innerAlignment` and stretches it to the control's width. Item,
 * selection and init calls pass straight through to the inner combo.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.StrakonInterfaces.ColorManagement;

namespace Fensarex.DialogsBase.Controls
{
	public class BoxedComboBox : UserControl, IBoxedControl, ISupportInitialize
	{
		ComboBox _combo;
		InnerControlAlignment _innerAlignment;
		/// <summary>
		/// Created once in the constructor and kept for text measuring; measurements use the
		/// control's current Font.
		/// </summary>
		Graphics _graphics;
		BoxedConfig _boxConfig;
		public BoxedComboBox() : base()
		{
			_boxConfig = new BoxedConfig();
			_innerAlignment = InnerControlAlignment.Center;
			_graphics = CreateGraphics();
			_combo = new ComboBox();
			_combo.SelectedValueChanged += new EventHandler(_combo_SelectionValueChanged);
			Controls.Add(_combo);
			// Fill alignment and fill adaption in both directions let the enclosing box stretch
			// this control.
			BoxedConfig.Alignment = ControlAlignment.Fill;
			BoxedConfig.HeightExtention.Adaption = ControlExtAdaption.Fill;
			BoxedConfig.WidthExtention.Adaption = ControlExtAdaption.Fill;
			// Runs while Items is still empty, so the first minimum width is just the 25 pixel
			// allowance.
			UpdateMinimumSize();
		}
		public BoxedConfig BoxedConfig
		{
			get
			{
				return _boxConfig;
			}
		}
		/// <summary>
		/// Width is the widest item text plus 25 pixels, e.g. items measuring 40.2 and 63.7 give 25
		/// + 63 = 88; height is the inner combo's height.
		/// </summary>
		public void UpdateMinimumSize()
		{
			float txtWidth;
			float maxWidth = 0;
			foreach (object item in Items)
			{
				txtWidth = _graphics.MeasureString(item.ToString(), Font).Width;
				if (maxWidth < txtWidth)
				{
					maxWidth = txtWidth;
				}
			}
			MinimumSize = new Size(25 + (int)maxWidth, _combo.Size.Height);
		}
		public override Size MinimumSize 
		{
			get
			{
				return base.MinimumSize;
			}
			set
			{
				Size s;
				// The height never drops below the inner combo's, so the combo can't be clipped.
				if (value.Height < _combo.Size.Height)
				{ 
					s = new Size(value.Width,  _combo.Size.Height);
				}
				else
				{
					s = value;
				}
				// BoxedConfig.Parent is read only when the clamped height exceeds the current
				// height, and must be set by then.
				if (s.Height > Size.Height)
				{
					BoxedConfig.Parent.UpdateMinimumSize();
				}
				base.MinimumSize = s;
			}
		}
		public void Positionize()
		{
			switch (_innerAlignment)
			{
				case InnerControlAlignment.Front:
					_combo.Location = new Point(0, 0);
					break;
				case InnerControlAlignment.Center:
					// Centres vertically with a shift for halving: Height 30 and combo height 21
					// give y = 9 >> 1 = 4.
					_combo.Location = new Point(0, (Height - _combo.Size.Height) >> 1);
					break;
				case InnerControlAlignment.Behind:
					_combo.Location = new Point(0, this.Height - _combo.Size.Height);
					break;
			}
			_combo.Size = new Size(this.Width, 0);
		}
		public bool Marked
		{
			get
			{
				return _boxConfig.Marked;
			}
			set
			{
				_boxConfig.Marked = value;
			}
		}
		#region ISupportInitialize Members
		public void BeginInit()
		{
			(_combo as ISupportInitialize).BeginInit();
		}
		public void EndInit()
		{
			(_combo as ISupportInitialize).EndInit();
		}
		#endregion
		#region combo functions
		public ComboBox.ObjectCollection Items
		{
			get
			{
				return _combo.Items;
			}
		}
		public int SelectedIndex
		{
			get
			{
				return _combo.SelectedIndex;
			}
			set
			{
				_combo.SelectedIndex = value;
			}
		}
		public object SelectedItem
		{
			get
			{
				return _combo.SelectedItem;
			}
			set
			{
				_combo.SelectedItem = value;
			}
		}

		public event EventHandler SelectedValueChanged;

		/// <summary>
		/// Raises SelectedValueChanged with the inner combo as sender, not this control.
		/// </summary>
		void _combo_SelectionValueChanged(object sender, EventArgs e)
		{
			if (SelectedValueChanged != null)
				SelectedValueChanged(sender, e);
		}
		#endregion
	}
}
