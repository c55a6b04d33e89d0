/*
 * Shows the pool's properties in a grid in one of three modes: Edit lets the user change the
 * office name and the read-only and visible flags and remove rows, while ReadOnly and Minimal let
 * the user pick rows to return. The static Show methods build the dialog, run it modally and turn
 * the bound entries back into Property objects. The constructor wraps each Property in a
 * PropertiesPoolEntry and binds the list. The Load handler then sets the list's permissions and
 * builds the filters. _accessMode is set once in the constructor and steers every later step,
 * including which filter settings are stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.Editor;
using fastJSON;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonUtil;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs
{
	public partial class PropertyPoolAdminDialog : Dialog
	{
		/// <summary>
		/// Filled only in ReadOnly and Minimal modes, by the OK button or a double-click; in Edit
		/// mode it stays null.
		/// </summary>
		private List<PropertiesPoolEntry> _selectedProperties;
		public List<PropertiesPoolEntry> SelectedProperties 
		{
			get { return _selectedProperties; }
		}

		private PropertyPoolAdminDialog(PropertyMetadataProvider metadataProvider, List<Property> poolEntries, AccessMode accessMode)
		{
			InitializeComponent();
			LayoutMainControl(_mainPanel);

			_okButton.Click += new EventHandler(HandleOkButtonClick);

			_accessMode = accessMode;

			_dataGridView.AutoGenerateColumns = false;
			_dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			_dataGridView.AllowUserToAddRows = false;

			// ReadOnly and Minimal share the locked, multi-select grid and differ only in the
			// title here and in the columns hidden below.
			if (accessMode == AccessMode.ReadOnly || accessMode == AccessMode.Minimal)
			{
				Text = accessMode == AccessMode.ReadOnly ? PropertiesDefinitionStrings.PoolAdmin : PropertiesDefinitionStrings.AnnotationSelect;
				_dataGridView.AllowUserToDeleteRows = false;
				_dataGridView.ReadOnly = true;
				_dataGridView.MultiSelect = true;
			}

			if (accessMode == AccessMode.Edit)
            {
                Text = PropertiesDefinitionStrings.PoolAdmin;
                // In Edit mode only the office name, read-only and visible columns stay editable.
                _dataGridView.Columns["_nameColumn"].ReadOnly = true;
                _dataGridView.Columns["_typeColumn"].ReadOnly = true;
                _dataGridView.Columns["_unitColumn"].ReadOnly = true;
                _dataGridView.Columns["_favoritesColumn"].ReadOnly = true;
            }

			// Leaves only the name, office name and unit columns visible.
			if (accessMode == AccessMode.Minimal)
			{
				_dataGridView.Columns["_typeColumn"].Visible = false;
				_dataGridView.Columns["_favoritesColumn"].Visible = false;
				_dataGridView.Columns["_readOnlyColumn"].Visible = false;
				_dataGridView.Columns["_visibleColumn"].Visible = false;
			}

			_bindingList = PropertiesPoolEntry.MakeBindingList(metadataProvider, poolEntries);
			_dataGridView.DataSource = _bindingList;
		}

		protected override void LoadSettings(Settings settings)
		{
			base.LoadSettings(settings);
			// Indexes 0 and 1 are the name and office-name filters built by InitializeFilters;
			// Edit mode adds 2, its type filter. ReadOnly mode loads no stored settings and keeps
			// just these defaults.
			_dataGridViewFilter.SelectedFilterIndexes.Add(0);
			_dataGridViewFilter.SelectedFilterIndexes.Add(1);

			if (_accessMode == AccessMode.Minimal)
			{
				ControlSettings.LoadGridFilterSettings(settings, "MinimalModeGridFilter", _dataGridViewFilter);
			}
			else if (_accessMode == AccessMode.Edit)
			{
				_dataGridViewFilter.SelectedFilterIndexes.Add(2);
				ControlSettings.LoadGridFilterSettings(settings, "EditModeGridFilter", _dataGridViewFilter);
			}
		}

		protected override void SaveSettings(Settings settings)
		{
			// ReadOnly mode stores nothing, matching LoadSettings.
			if (_accessMode == AccessMode.Minimal)
			{
				ControlSettings.SaveGridFilterSettings(settings, "MinimalModeGridFilter", _dataGridViewFilter);
			}
			else if (_accessMode == AccessMode.Edit)
			{
				ControlSettings.SaveGridFilterSettings(settings, "EditModeGridFilter", _dataGridViewFilter);
			}
			base.SaveSettings(settings);
		}


		private void PropertySelectDialog_Load(object sender, EventArgs e)
		{
			_bindingList.AllowNew = false;
			// Rows can be removed only in Edit mode; AllowEdit is true in every mode, but the grid
			// itself is read-only outside Edit mode.
			_bindingList.AllowRemove = _accessMode == AccessMode.Edit;
			_bindingList.AllowEdit = true;

			InitializeFilters();
		}

		private void _dataGridView_DoubleClick(object sender, EventArgs e)
		{
			// In Edit mode a double-click does nothing.
			if (_accessMode == AccessMode.ReadOnly || _accessMode == AccessMode.Minimal)
			{
				_selectedProperties = new List<PropertiesPoolEntry>();
				foreach (DataGridViewRow row in _dataGridView.SelectedRows)
				{
					_selectedProperties.Add(row.DataBoundItem as PropertiesPoolEntry);
				}

				// Closing with OK lets the Show methods read SelectedProperties without the user
				// pressing the OK button.
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void HandleOkButtonClick(object sender, EventArgs e)
		{
			if (_accessMode == AccessMode.ReadOnly || _accessMode == AccessMode.Minimal)
			{
				_selectedProperties = new List<PropertiesPoolEntry>();
				foreach (DataGridViewRow row in _dataGridView.SelectedRows)
				{
					_selectedProperties.Add(row.DataBoundItem as PropertiesPoolEntry);
				}
			}

			// In Edit mode no selection is collected; ShowAdminDialog reads the whole binding list
			// instead.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Returns false without showing the dialog when administration is forbidden. On OK,
		/// poolEntries is replaced by a new list; on cancel the caller's list is left as it was.
		/// </summary>
		public static bool ShowAdminDialog(PropertyMetadataProvider metadataProvider, ref List<Property> poolEntries)
		{
			if (StrakonPackages.IsAdministrationForbidden())
			{
				return false;
			}

			AccessMode mode = AccessMode.Edit;

			var dlg = new PropertyPoolAdminDialog(metadataProvider, poolEntries, mode);

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				poolEntries = new List<Property>();
				// UnfilteredList is used when it is non-null; otherwise the binding list itself is
				// enumerated.
				var entries = dlg._bindingList.UnfilteredList ?? (IEnumerable<PropertiesPoolEntry>)dlg._bindingList;
				foreach (var ent in entries)
					poolEntries.Add(ent.ProEntry);
				return true;
			}
			return false;
		}

		/// <summary>
		/// On OK the selected entries are returned in grid selection order; on cancel
		/// selectedProperties is set to null.
		/// </summary>
		public static bool ShowSelectionDialog(PropertyMetadataProvider metadataProvider, List<Property> poolEntries, ref List<Property> selectedProperties)
		{
			AccessMode mode = AccessMode.ReadOnly;

			var dlg = new PropertyPoolAdminDialog(metadataProvider, poolEntries, mode);

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				selectedProperties = new List<Property>();
				foreach (PropertiesPoolEntry ent in dlg.SelectedProperties)
				{
					selectedProperties.Add(ent.ProEntry);
				}
				return true;
			}
			selectedProperties = null;
			return false;
		}

		public static bool ShowSelectionMiniDialog(PropertyMetadataProvider metadataProvider, List<Property> poolEntries, ref List<Property> selectedProperties, bool multiSelect=true)
		{
			AccessMode mode = AccessMode.Minimal;

			var dlg = new PropertyPoolAdminDialog(metadataProvider, poolEntries, mode);
			// Set after construction, overriding the MultiSelect = true that the constructor sets
			// for Minimal mode.
			if (!multiSelect)
				dlg._dataGridView.MultiSelect = false;
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				selectedProperties = new List<Property>();
				foreach (PropertiesPoolEntry ent in dlg.SelectedProperties)
				{
					selectedProperties.Add(ent.ProEntry);
				}
				return true;
			}
			selectedProperties = null;
			return false;
		}

		/// <summary>
		/// Builds one filter per searchable column, keyed by its header text and column index. The
		/// type filter is added only in Edit mode, so there are three filters there and two
		/// otherwise, matching the indexes LoadSettings selects.
		/// </summary>
		private void InitializeFilters()
		{
			List<GridFilter> filters = new List<GridFilter>();

			string headerText = _dataGridView.Columns[_nameColumn.Index].HeaderText;
			filters.Add(new GridFilter(headerText, headerText, new int[] { _nameColumn.Index }));

			headerText = _dataGridView.Columns[_officeNameColumn.Index].HeaderText;
			filters.Add(new GridFilter(headerText, headerText, new int[] { _officeNameColumn.Index }));

			if (_accessMode == AccessMode.Edit)
			{
				headerText = _dataGridView.Columns[_typeColumn.Index].HeaderText;
				filters.Add(new GridFilter(headerText, headerText, new int[] { _typeColumn.Index }));
			}

			_dataGridViewFilter.SetDataGridViewAndRows(_dataGridView, null);
			_dataGridViewFilter.SetFilters(filters);
			_dataGridViewFilter.UpdateMenuItemsCheckedState();
			_dataGridViewFilter.ToolTip = string.Empty;
		}

		public class PropertiesPoolEntry : PropertiesDefinitionDialog.PropertyDefinition
		{
			public PropertiesPoolEntry(PropertyMetadataProvider metadataProvider, Property property, PropertiesDefinitionDialog.FieldType type, string defaultValue)
				: base(metadataProvider, property, type, defaultValue)
			{
			}

			/// <summary>
			/// Exposes the wrapped Property that the Show methods hand back to callers.
			/// </summary>
			public Property ProEntry { get { return Property; } }

			public static SortableBindingList<PropertiesPoolEntry> MakeBindingList(PropertyMetadataProvider metadataProvider, List<Property> properties)
			{
				SortableBindingList<PropertiesPoolEntry> list = new SortableBindingList<PropertiesPoolEntry>();

				foreach (Property pro in properties)
				{
					// These initial values are overwritten through the out parameters of the next
					// call.
					PropertiesDefinitionDialog.FieldType proType = PropertiesDefinitionDialog.FieldType.Bool;
					string proDefault = string.Empty;
					PropertiesDefinitionDialog.PropertyDefinition.GetFieldTypeAndDefaultValue(pro, out proType, out proDefault);
					list.Add(new PropertiesPoolEntry(metadataProvider, pro, proType, proDefault));
				}

				return list;
			}
		}
	}
}
