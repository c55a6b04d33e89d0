/*
 * Wraps an existing ComboBox and an optional Button so that the combo's items stay in step with an
 * ExtendableComboBoxDataProvider. Assigning DataProvider unhooks and disconnects the old provider,
 * refills the list and subscribes to the new provider's PropertyChanged. Only "Items"
 * notifications cause a refill, after which the selection is moved to the provider's ActiveIndex.
 * A button click asks the provider to UpdateData and then selects ActiveIndex. Each selection
 * change is forwarded through SelectedIndexChanged and refreshes the combo tooltip.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Fensarex.DialogsBase.Controls
{
	public class ComboBoxProxy 
	{
		ExtendableComboBoxDataProvider _dataProvider;

		ComboBox _comboBox;
		Button _button;

		public Control FocusAfterItemChange { get; set; }

		public ExtendableComboBoxDataProvider DataProvider
		{
			get
			{
				return _dataProvider;
			}
			set
			{
				if (_dataProvider != null)
				{
					_dataProvider.PropertyChanged -= _dataProvider_PropertyChanged;
					_dataProvider.Disconnect();
				}
				_dataProvider = value;
				// FillItems runs before the null check, so assigning null still empties the list.
				FillItems();
				if (_dataProvider != null)
				{
					_dataProvider.PropertyChanged += _dataProvider_PropertyChanged;

					_dataProvider.SetTooltip(_button);
					_dataProvider.SetTooltip(_comboBox);
				}
			}
		}

		public event EventHandler SelectedIndexChanged;

		public ComboBoxProxy(ComboBox comboBox, Button button)
		{
			_comboBox = comboBox;
			_button = button;

			_comboBox.SelectedIndexChanged += _comboBox_SelectedIndexChanged;
			_comboBox.KeyDown += _comboBox_KeyDown;
			if (_button != null)
			{
				_button.Click += _button_Click;
				FocusAfterItemChange = _button;
			}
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

		public int SelectedIndex
		{
			get
			{
				return _comboBox.SelectedIndex;
			}
			set
			{
				// Values at or above Items.Count clear the selection: with 3 items, 2 selects the
				// third item and 5 becomes -1.
				_comboBox.SelectedIndex = _comboBox.Items.Count > value ? value : -1;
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
			// Focus moves on only when the combo itself holds focus, so selections made in code do
			// not take focus.
			if (_comboBox.Focused)
			{
				if (FocusAfterItemChange == null)
				{
					if (_button != null)
						_button.Focus();
				}
				else
					FocusAfterItemChange.Focus();
			}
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
			// Assigns only when the values differ, so no second SelectedIndexChanged is raised for
			// an index that is already selected.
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
				// The selection follows whatever ActiveIndex the provider holds once UpdateData
				// returns.
				_comboBox.SelectedIndex = _dataProvider.ActiveIndex;
			}
		}
	}
}
