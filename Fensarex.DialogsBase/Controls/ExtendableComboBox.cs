/*
 * A UserControl that places a ComboBox and a small icon button side by side in a two-column table.
 * It keeps the combo's items filled from an ExtendableComboBoxDataProvider in the same way as
 * ComboBoxProxy: assigning DataProvider swaps the subscription, "Items" notifications refill the
 * list and realign it to ActiveIndex, and the button calls UpdateData. Here focus moves after
 * every selection change, including changes made in code. OnSizeChanged hands all spare width to
 * the combo column, and the control's height follows the combo's height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.Imagery;

namespace Fensarex.DialogsBase.Controls
{
	public partial class ExtendableComboBox : UserControl
	{
		ExtendableComboBoxDataProvider _dataProvider;

		private IconId12X12 _icon;

		public Control FocusAfterItemChange { get; set; }

		public ExtendableComboBoxDataProvider DataProvider
		{ 
			get {
				return _dataProvider;
			}
			set {
				if (_dataProvider != null)
				{
					_dataProvider.PropertyChanged -= _dataProvider_PropertyChanged;
					_dataProvider.Disconnect();
				}
				_dataProvider = value; 
				FillItems();
				if (_dataProvider != null)
				{
					_dataProvider.PropertyChanged += _dataProvider_PropertyChanged;
					_dataProvider.SetTooltip(_button);
					_dataProvider.SetTooltip(_comboBox);
				}
			}
		}

		public bool UseTextForNegativeIndex
		{
			// Returns false, or an empty string below, when no combo exists yet, instead of
			// throwing.
			get { return _comboBox != null && _comboBox.UseTextForNegativeIndex; }
			set { if (_comboBox != null) _comboBox.UseTextForNegativeIndex = value; }
		}

		public string TextForNegativeIndex
		{
			get { return _comboBox != null ? _comboBox.TextForNegativeIndex : string.Empty; }
			set { if (_comboBox != null) _comboBox.TextForNegativeIndex = value; }
		}

		public event EventHandler SelectedIndexChanged;

		public ExtendableComboBox()
		{
			InitializeComponent();
			// Runs after InitializeComponent because the Icon setter writes to _button, which
			// exists only once the designer code has run.
			Icon = IconId12X12.Open;
			_comboBox.SelectedIndexChanged += _comboBox_SelectedIndexChanged;
			_comboBox.KeyDown += _comboBox_KeyDown;
			// By default focus jumps to the button after a selection change; setting this property
			// to another control redirects it.
			FocusAfterItemChange = _button;
		}

		public object SelectedItem
		{
			get
			{
				if (_dataProvider != null)
				{
					return _dataProvider.GetItem(_comboBox.SelectedIndex);
				}

				return null;
			}
		}

		public int DropDownWidth
		{
			get
			{
				return _comboBox.DropDownWidth;
			}
			set
			{
				_comboBox.DropDownWidth = value;
			}
		}

		public ComboBoxStyle DropDownStyle
		{
			get { return _comboBox.DropDownStyle; }
			set { _comboBox.DropDownStyle = value; }
		}

		public IconId12X12 Icon
		{
			get
			{
				return _icon;
			}
			set
			{
				_icon = value;
				_button.Icon = _icon;
			}
		}

		public int SelectedIndex
		{
			get
			{
				return _comboBox.SelectedIndex;
			}
			set
			{
				_comboBox.SelectedIndex = _comboBox.Items.Count > value ? value : -1;
			}
		}

		public Button Button
		{
			get
			{
				return _button;
			}
		}

		public ComboBox ComboBox
		{
			get
			{
				return _comboBox;
			}
		}


		void _comboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (SelectedIndexChanged != null)
				SelectedIndexChanged(this, e);

			if (_dataProvider != null)
			{
				_dataProvider.SetTooltip(_comboBox);
			}

			// There is no focus check here, so refills from _dataProvider_PropertyChanged and
			// assignments to SelectedIndex also move focus.
			if (FocusAfterItemChange == null)
				_button.Focus();
			else
				FocusAfterItemChange.Focus();
		}

		void _comboBox_KeyDown(object sender, KeyEventArgs e)
		{
			// avoid flicker
			if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Tab && e.KeyCode != Keys.Shift && e.KeyCode != Keys.Up && e.KeyCode != Keys.Down && e.KeyCode != Keys.Escape) 
				e.SuppressKeyPress = true;
		}

		void _dataProvider_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName != "Items")
				return;

			FillItems();
			if (_comboBox.SelectedIndex != _dataProvider.ActiveIndex)
				_comboBox.SelectedIndex = _dataProvider.ActiveIndex;
		}

		private void FillItems()
		{
			_comboBox.Items.Clear();
			if (_dataProvider == null)
				return;
			_comboBox.Items.AddRange(_dataProvider.GetComboBoxItems());
		}

		void _button_Click(object sender, EventArgs e)
		{
			if (_dataProvider != null)
			{
				_dataProvider.UpdateData();
				_comboBox.SelectedIndex = _dataProvider.ActiveIndex;
			}
		}

		public int MinWidthButton
		{
			get { return _button.MinimumSize.Width; }
			set {
				// Only the width changes; the existing minimum height is kept.
				var s = new Size(){Width = value, Height = _button.MinimumSize.Height};
				_button.MinimumSize = s;
			}
		}

		public int MinWidthComboBox
		{
			get { return _comboBox.MinimumSize.Width; }
			set {
				var s = new Size(){Width = value, Height = _comboBox.MinimumSize.Height};
				_comboBox.MinimumSize = s;
			}
		}

		public int ComboBoxWidth
		{
			// The combo column has an absolute width, so the float is truncated: 129.0 gives 129.
			get { return (int)_tableLayoutPanel.ColumnStyles[0].Width; }
			set {  }
		}

		public int SplitterWidth
		{
			get { return _comboBox.Margin.Right; }
			// The combo's right margin is the gap between the combo and the button.
			set { var m = new Padding(_comboBox.Margin.Left, _comboBox.Margin.Top, value, _comboBox.Margin.Bottom); _comboBox.Margin = m; }
		}

		public int ButtonWidth
		{
			get { return (int)_tableLayoutPanel.ColumnStyles[1].Width; }
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			float widthComboBox = _tableLayoutPanel.ColumnStyles[0].Width;
			float widthButton = _tableLayoutPanel.ColumnStyles[1].Width;

			// diff is the width that neither column covers. For example, Width 150 with columns 79
			// and 21 gives diff 50, so the combo column becomes 129, while the button column keeps
			// its 21.
			float diff = Width - widthComboBox - widthButton;
			float newWidthComboBox = widthComboBox + diff;

			// With Width 15, the combo column would be 79 - 85 = -6, so it is clamped to 0.
			_tableLayoutPanel.ColumnStyles[0].Width = newWidthComboBox < 0f ? 0f : newWidthComboBox;
			Invalidate();
		}

		private void _comboBox_SizeChanged(object sender, EventArgs e)
		{
			// The control's height follows the combo, whose height is set by its font rather than
			// by docking.
			Height = _comboBox.Height;
		}
	}
}
