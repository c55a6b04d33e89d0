using System.ComponentModel;
using System.Windows.Forms;

namespace Fensarex.DialogsBase.Controls
{
	/// This is to be implemented to provide the set of items to be shown in the dropdownlist.
	/// GetComboBoxItems returns the items as they should be shown in the dropdownlist.
	public abstract class ExtendableComboBoxDataProvider : INotifyPropertyChanged
	{
		int _activeIndex;

		/// Returns IBindingList with the relevant items
		protected abstract IBindingList ActivateItems();

		public abstract string[] GetComboBoxItems();
		public abstract void UpdateData();
		public abstract object GetItem(int index);
		public abstract int AddItem(object item);
		public abstract void DeleteItem(object item);

		/// Sets tooltip on the action button
		public abstract void SetTooltip(Button button);

		/// Sets tootip on combobox
		public abstract void SetTooltip(ComboBox comboBox);



		protected ToolTip _toolTip = new ToolTip();

		public ExtendableComboBoxDataProvider()
		{
			// Called from the base constructor, so a subclass override runs before the subclass
			// constructor body. It must not depend on fields set there.
			Items = ActivateItems();

			// A null list is allowed; then no "Items" notifications are ever raised.
			if (Items != null)
				Items.ListChanged += Items_ListChanged;
		}

		/// Clean up
		public void Disconnect()
		{
			// Only clears the tooltips. The ListChanged subscription stays in place.
			_toolTip.RemoveAll();
		}

		protected IBindingList Items { get; private set; }

		/// Property change notifications are only raised when this is switched to true,
		/// so we recommend to switch this to true in the constructor of subclasses of this class.
		public bool AllowRaisePropertyChanged { get; set; }

		public int ActiveIndex
		{
			get { return _activeIndex; }
			set
			{
				_activeIndex = value;

				OnPropertyChanged("ActiveIndex");
			}
		}

		protected void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null && AllowRaisePropertyChanged)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Every kind of list change is reported as "Items", which is the only name the combo boxes
		/// react to.
		/// </summary>
		void Items_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			OnPropertyChanged("Items");
		}

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion
	}
}
