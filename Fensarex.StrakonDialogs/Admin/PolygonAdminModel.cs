/*
 * Manages an administration dialog for the polygon data list. InitAdminModel loads the list from
 * the Strakon service, wraps each PolygonData in a PolygonDataView inside a SortableBindingList,
 * and binds the dialog to this model. Edits change only the views, and deletions only record
 * numbers in _numbersForRemoving. Nothing goes back to the service until the dialog closes with
 * OK, when views are written back, recorded items are deleted and the list is updated.
 * HandlePerformAction routes control actions to summing, deleting, settings and redrawing the
 * selected polygon. InitAdminModel must run before ShowDialog, CurrentIndex or any action, because
 * these use _adminDialog and Items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;

namespace Fensarex.StrakonDialogs.Admin
{
	public partial class PolygonAdminModel : IAdminModel, INotifyPropertyChanged
	{
		#region IAdminModel Members

		public bool SortingIsRun { get; private set; }
		public bool DeletionRun { get; private set; }
		public bool FilteringRun { get; private set; }

        public AdministrationTypes AdministrationType => AdministrationTypes.Polygon;


		public bool AllowRaisePropertyChanged { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        private int _currentIndex = -1;
        /// <summary>
        /// Setting a different index redraws the polygon at that position in Items when
        /// ShowSelectedPolygons is on. Assigning the current value returns early, so no redraw
        /// happens.
        /// </summary>
        public int CurrentIndex
		{
			get => _currentIndex;
            set
			{
				if (_currentIndex == value)
					return;
                _currentIndex = value;
                if ((_adminDialog.AdminModelSettings as PolygonAdminModelSettings).ShowSelectedPolygons.Value)
                {
                    Strakon.DrawPolygonDataItem((Items[_currentIndex] as PolygonDataView).Number);
                }
            }
		}
		#endregion

		#region IViewModel Members

		public DisplayGroupsViewModel DisplayGroups => throw new NotSupportedException();

        public IBindingList Items { get; private set; }
		#endregion

		public bool ReadOnly { get; set; }
		public object Tag { get; set; }
		public string Workspace { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

		#region IAdminModel Members


		public event EventHandler ResetFilter;
		public event EventHandler UpdatePreview;

        public string[] GetOptionsForProperty(string propertyName)
        {
            throw new NotSupportedException();
		}
		public void HandleElementViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
            throw new NotSupportedException();
		}

		/// <summary>
		/// Extension keys take priority: when ActionKey is NotDefined or KeyExtension is non-zero,
		/// only the extension is handled and the method returns, so ActionKey is ignored in that
		/// case. A KeyExtension the enum does not define falls back to NotDefined and does nothing.
		/// </summary>
		public void HandlePerformAction(object sender, AdminControlActionEventArgs e)
		{
			if (e.ActionKey == AdminControlActionKeys.NotDefined ||
				e.KeyExtension != 0)
			{
				PolygonAdminControl.ControlActionKeyExtensions polygonActionKey = PolygonAdminControl.ControlActionKeyExtensions.NotDefined;
                if (Enum.IsDefined(typeof(PolygonAdminControl.ControlActionKeyExtensions), e.KeyExtension))
                    polygonActionKey = (PolygonAdminControl.ControlActionKeyExtensions)e.KeyExtension;
                switch (polygonActionKey)
                {
                    case PolygonAdminControl.ControlActionKeyExtensions.NotDefined:
                        break;
                    case PolygonAdminControl.ControlActionKeyExtensions.SumAllPolygons:
                        this.SumAllPolygons();
                        break;
                    case PolygonAdminControl.ControlActionKeyExtensions.SumSelectedPolygons:
                        this.SumSelectedPolygons(e.Tag);
                        break;
                    case PolygonAdminControl.ControlActionKeyExtensions.SettingsPropertyChanged:
                        // Only a change of ShowSelectedPolygons is handled: turning it on draws
                        // the polygon at the current index, and turning it off passes 0 to
                        // DrawPolygonDataItem.
                        if (e.Tag is string && (e.Tag as string) == "ShowSelectedPolygons")
                        {
                            if ((_adminDialog.AdminModelSettings as PolygonAdminModelSettings).ShowSelectedPolygons.Value)
                            {
                                Strakon.DrawPolygonDataItem((Items[_currentIndex] as PolygonDataView).Number);
                            }
                            else
                            {
                                Strakon.DrawPolygonDataItem(0);
                            }
                        }
                        break;
                }
                return;
			}
			switch (e.ActionKey)
			{
				case AdminControlActionKeys.NotDefined:
					return;

				case AdminControlActionKeys.Delete:
					// Delete needs the selected row indexes as an exact int[]; any other tag is
					// ignored.
					if (e.Tag != null && e.Tag.GetType() == typeof(int[]))
						RemovePolygons((int[])e.Tag);
					break;
				case AdminControlActionKeys.Settings:
					this.UpdateSettings();
					break;
			}
		}
        /// <summary>
        /// Sums over UnfilteredList when the binding list has one, so rows outside the current
        /// filter still count. Each value is multiplied by its mode of 1, -1 or 0, so a polygon
        /// adds, subtracts or is left out. For example, lengths 2.0 with mode 1 and 0.5 with mode
        /// -1 show as 1.500 m.
        /// </summary>
        private void SumAllPolygons()
        {
            double lengthSum = 0;
            ICollection<PolygonDataView> items = ((Items as SortableBindingList<PolygonDataView>).UnfilteredList != null) ?
                 (Items as SortableBindingList<PolygonDataView>).UnfilteredList.ToList()
                : (Items as SortableBindingList<PolygonDataView>).ToList();
            foreach (PolygonDataView view in items)
            {
                lengthSum += view.Length * view.LengthMode;
            }
            double areaSum = 0;
            foreach (PolygonDataView view in items)
            {
                areaSum += view.Area * view.AreaMode;
            }
            // Each row is a label and a formatted value, with three decimals for length and five
            // for area; the dialog is read-only.
            string[][] data = new string[][] {
                                              new string[]{ Strings.Length,lengthSum.ToString("0.000")+" m" },
                                              new string[]{ Strings.Area,areaSum.ToString("0.00000") + " m²" }
                                             };
            var flags = StringSelectionFlags.ReadOnly;
			var columnsLayout = StringSelectDialog.ColumnsLayout.FillConstantWidth;
			var dlg = new Fensarex.DialogsBase.StringSelectDialog(AdminControlStrings.SumAllDisplayedPolygons, "SumAllDisplayedPolygons", data, columnsLayout, null, flags);
			dlg.ShowDialog();
		}

        /// <summary>
        /// The group comes from the first selected index only. Every item in Items with that group
        /// is then summed with the same mode weighting, iterating Items itself rather than
        /// UnfilteredList. With no index passed, selectedGroup stays string.Empty and only items
        /// whose Group equals it are summed.
        /// </summary>
        private void SumSelectedPolygons(object tag)
        {

            string selectedGroup = string.Empty;
            if (tag is int[] && (tag as int[]).Length > 0)
            {
                int[] indexes = (int[])tag;
                 var polygonView = Items[indexes[0]] as PolygonDataView;
                selectedGroup = polygonView.Group;
            }
            double lengthSum = 0;
            foreach (PolygonDataView view in Items)
            {
                if (view.Group == selectedGroup)
                    lengthSum += view.Length * view.LengthMode;
            }
            double areaSum = 0;
            foreach (PolygonDataView view in Items)
            {
                if (view.Group == selectedGroup)
                    areaSum += view.Area * view.AreaMode;
            }
            string[][] data = new string[][] {
                                                  new string[]{ Strings.Length,lengthSum.ToString("0.000")+" m" },
                                                  new string[]{ Strings.Area,areaSum.ToString("0.00000") + " m²" }
                                             };
            var flags = StringSelectionFlags.ReadOnly;
            var columnsLayout = StringSelectDialog.ColumnsLayout.FillConstantWidth;
            var dlg = new Fensarex.DialogsBase.StringSelectDialog(AdminControlStrings.SumSelectedGroup + $" {selectedGroup}", "SumSelectedPolygons", data, columnsLayout, null, flags);
            dlg.ShowDialog();
        }
        /// <summary>
        /// Views are collected by walking Items in order and keeping those whose index appears in
        /// indexes, so duplicate or out-of-range indexes add nothing. DeletionRun is true only
        /// while the removal runs.
        /// </summary>
        private void RemovePolygons(int[] indexes)
		{
			this.DeletionRun = true;
			List<PolygonDataView> pvs = new List<PolygonDataView>();
			for (int i = 0; i < this.Items.Count; ++i)
			{
				if (indexes.Contains(i))
					pvs.Add(this.Items[i] as PolygonDataView);
			}
			if (_adminDialog.AdminModelSettings.RequestBeforeDeleting.Value)
			{
				RemovePolygonsWithRequest(pvs);
			}
			else
			{
				RemovePolygonsWithoutRequest(pvs);
			}
			this.DeletionRun = false;
		}

		private void RemovePolygonsWithRequest(List<PolygonDataView> pvs)
		{
			// A null result removes nothing.
			var selected = AdminModelUtils.SelectForDeletion(pvs, pv => pv.Name);
			if (selected != null)
			{
				RemovePolygonsWithoutRequest(selected);
			}
		}

		private void RemovePolygonsWithoutRequest(List<PolygonDataView> pvs)
		{
			foreach (PolygonDataView pv in pvs)
			{
				RemovePolygon(pv);
			}
		}

		private void ActivateItems()
		{
			Items = new SortableBindingList<PolygonDataView>();
		}

        /// <summary>
        /// Numbers of polygons removed while the dialog is open; they reach DeletePolygonDataItem
        /// only on an OK close.
        /// </summary>
        List<int> _numbersForRemoving = new List<int>();
		/// <summary>
		/// Removes the view's DataSource from a ToList copy of the polygon list and assigns the
		/// copy back to _polygonDataList.Items. Only when that removal succeeds is the view taken
		/// out of Items and its number recorded; otherwise the method returns false.
		/// </summary>
		private bool RemovePolygon(PolygonDataView pv)
		{
			var innerlist = _polygonDataList.Items.ToList();
			if (innerlist.Remove(pv.DataSource))
			{
				this.Items.Remove(pv);
				_numbersForRemoving.Add(pv.Number);
				_polygonDataList.Items = innerlist;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Show dialog model settings
		/// </summary>
		protected void UpdateSettings()
		{
			_adminDialog.AdminModelSettings.ShowDialog();
		}
		/// <summary>
		/// Apply filtering
		/// </summary>
		protected void OnApplyFilter()
		{
			// Reassigns the current filter string to itself so the list applies it again; a null
			// or empty filter is left alone.
			string filter = (this.Items as IBindingListView).Filter;
			if (!string.IsNullOrEmpty(filter))
			{
				(this.Items as IBindingListView).Filter = filter;
			}
		}
		/// <summary>
		/// Remove filter
		/// </summary>
		protected void OnResetFilter()
		{
			(this.Items as IBindingListView).RemoveFilter();

			if (ResetFilter != null)
				ResetFilter(this, EventArgs.Empty);
		}
		#endregion

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;


		public void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		protected void OnUpdatePreview()
		{
			if (UpdatePreview != null)
				UpdatePreview(this, EventArgs.Empty);
		}
		#endregion

		#region IAdminModel Members

		public DialogResult ShowDialog()
		{
			return _adminDialog.ShowDialog();
		}

        private AdminDialog _adminDialog;
        PolygonDataList _polygonDataList = null;
		/// <summary>
		/// Order matters here. The list must be loaded before FillItems reads it, ActivateItems
		/// must create Items before FillItems clears and fills it, and SetDataSource runs last so
		/// the dialog binds to a filled list.
		/// </summary>
		public void InitAdminModel()
		{
			_adminDialog = new AdminDialog(AdministrationType);

			_polygonDataList = Strakon.GetPolygonDataList();

			this.ActivateItems();

			this.FillItems();

			_adminDialog.SetDataSource(this);
            _adminDialog.FormClosed+= _adminDialog_FormClosed;
        }

        private void _adminDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only an OK result commits. Each view writes back to its PolygonData, recorded
            // numbers are deleted, the list is passed back through UpdatePolygonDataList, and 0 is
            // drawn as when the selection display is off. Any other result skips all of this.
            if (_adminDialog.DialogResult == DialogResult.OK)
            {
                foreach (PolygonDataView item in this.Items)
                    item.FromViewToModel();
                foreach (int number in _numbersForRemoving)
                {
                    Strakon.DeletePolygonDataItem(number);
                }
                Strakon.UpdatePolygonDataList(ref _polygonDataList);
                Strakon.DrawPolygonDataItem(0);
            }
        }

        /// <summary>
        /// Builds one view per PolygonData in list order, so at load time Items indexes match
        /// positions in _polygonDataList.Items.
        /// </summary>
        private void FillItems()
		{
			this.Items.Clear();
            foreach (PolygonData data in _polygonDataList.Items)
            {
                PolygonDataView pv = new PolygonDataView();
                pv.DataSource = data;
                pv.FromModelToView();
                this.Items.Add(pv);
            }
		}

		#endregion
	}
}
