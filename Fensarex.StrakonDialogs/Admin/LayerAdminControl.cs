/*
 * Shows the layers of a layer model in an editable grid with a filter bar, option buttons and a
 * layer-group combo box, and passes user actions to the host through PerformAction. The
 * constructor builds buttons and columns according to Mode (0, 1 or 2). The DataSource setter then
 * binds the grid to the model's Items and subscribes to model events. ModelInitialized creates the
 * combo proxy, so every group-related handler depends on that event having fired first. Grid
 * validation sends layer numbers and texts to the model and rejects input by cancelling and
 * putting the cell back into edit. Button handlers usually put the selected row indexes into the
 * action's Tag, raise PerformAction, then read Tag back or update the selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Fensarex.Imagery;
using Fensarex.DialogsBase;
using System.Drawing.Drawing2D;
using Fensarex.DialogsBase.Controls;
using Fensarex.DialogsBase.PropertiesDialog;
using UserControl = Fensarex.DialogsBase.Controls.UserControl;
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;


namespace Fensarex.StrakonDialogs.Admin
{
	public partial class LayerAdminControl : UserControl, IAdminControl, IAdminControlSettingsContainer
	{
		/// <summary>
		/// Most handlers cast this with "as LayerAdminModel" and use the result directly, so the
		/// assigned model is expected to be of that type.
		/// </summary>
		private IAdminModel _dataSource;
		/// <summary>
		/// Stays null until the model raises ModelInitialized; saving a group, opening or saving a
		/// template and picking a group all go through it.
		/// </summary>
		private ComboBoxProxy _layerGroupsComboBoxProxy;
		/// <summary>
		/// Layer numbers must lie in 0..999, and once the grid holds more than this many rows,
		/// adding rows is switched off.
		/// </summary>
		private const int MAX_ROW_NUMBER = 1000;

		/// <param name="mode"> 0 - all; 1 - showallonly; 2 - printsettingsonly</param>
		public LayerAdminControl(int mode)
		{
			// Set before SetOptionButtons and InitDataGridView, because both read Mode to enable
			// buttons, show the Active column and allow new rows.
			Mode = mode;
			// The option panels and the grid must exist before buttons and columns are added to
			// them.
			InitializeComponent();
			SetOptionButtons();
			InitDataGridView();

			AdminModelSettings = new LayerAdminModelSettings("LayerAdminModelSettings", AdminModelStrings.LayerAdmin);
			// Replaces the designer's EditOnF2, so typing into a cell starts editing without
			// pressing F2.
			_dataGridView.EditMode = DataGridViewEditMode.EditOnEnter;
			_dataGridView.ReadOnly = false;
			_dataGridView.RowValidating += new DataGridViewCellCancelEventHandler(_dataGridView_RowValidating);
			_dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(_dataGridView_CellValidating);
			_dataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(_dataGridView_RowsAdded);
			_dataGridView.RowsRemoved += new DataGridViewRowsRemovedEventHandler(_dataGridView_RowsRemoved);
			_dataGridView.CurrentCellDirtyStateChanged += new EventHandler(_dataGridView_CurrentCellDirtyStateChanged);
			_dataGridView.Sorted += new EventHandler(_dataGridView_Sorted);
			// Keeps the unbound LayerIndex column numbered after every change to the row
			// collection.
			_dataGridView.Rows.CollectionChanged += Rows_CollectionChanged;
		}


		/// <summary>
		/// Writes each row's position into LayerIndex; rows past the model's item count get null.
		/// Example: with 3 items plus the new-entry row, rows 0 to 2 show 0, 1, 2 and row 3 stays
		/// blank.
		/// </summary>
		private void Rows_CollectionChanged(object sender, CollectionChangeEventArgs e)
		{
			foreach (DataGridViewRow row in _dataGridView.Rows)
			{
				if (row.Index < DataSource.Items.Count)
				{
					_dataGridView.Rows[row.Index].Cells["LayerIndex"].Value = row.Index;
				}
				else
				{
					_dataGridView.Rows[row.Index].Cells["LayerIndex"].Value = null;
				}
			}
		}

		/// <summary>
		/// The filter is attached and defined here. The combo handler is attached last, so
		/// selections made while the control is being set up do not reach LayerGroupChanged.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			_dataGridViewFilter.SetDataGridViewAndRows(_dataGridView, null);
			DefineFilters();
			_layerGroupsComboBox.SelectedIndexChanged += new EventHandler(_layerGroupsComboBox_SelectedIndexChanged);
		}

		/// <summary>
		/// Sorting moves items to other row positions, so the Number cell's read-only flag is
		/// recomputed from AllowEditNumber at each row's new index; the new-entry row, whose index
		/// equals Items.Count, is skipped.
		/// </summary>
		private void _dataGridView_Sorted(object sender, EventArgs e)
		{
			foreach (DataGridViewRow row in _dataGridView.Rows)
			{
				if (row.Index < DataSource.Items.Count)
				{
					_dataGridView.Rows[row.Index].Cells["Number"].ReadOnly = (DataSource as LayerAdminModel).AllowEditNumber(row.Index);
				}
			}
		}

		private void _dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
		}

		

		/// <remarks>
		/// Row wird nur esrtellt wenn man in der letzten drin ist, Nur dafür aktiv dass ModelStates.AllowCreateNewLayer aktiviert wird.
		/// </remarks>
		private void _dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			// Rows that the grid re-adds while the model is sorting are not reported to the model
			// as new entries.
			if(!(DataSource as LayerAdminModel).SortingIsRun)
			{
				(DataSource as LayerAdminModel).AddNewEntry(_dataGridView.IsCurrentRowDirty);
				// When the current row is dirty, the added row is the fresh new-entry row after
				// the row being typed into, so the index steps back one. Example: typing into new
				// row 5 adds row 6, and the flag is set on row 5.
				int index = e.RowIndex;
				if (_dataGridView.IsCurrentRowDirty)
				{
					index--;
				}
				_dataGridView.Rows[index].Cells["Number"].ReadOnly = (DataSource as LayerAdminModel).AllowEditNumber(index);
			}
			
		}

		private void _dataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			//nothing
		}


		#region Validierung

		/// <summary>
		/// When the user leaves an existing model row, its text must not be empty. The new-entry
		/// row and rows past Items.Count are skipped here; their text is checked by CellValidating
		/// on column 4.
		/// </summary>
		private void _dataGridView_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
		{
			if (!_dataGridView.Rows[e.RowIndex].IsNewRow && e.RowIndex < _dataSource.Items.Count)
			{
				ValidateLayerText(e.RowIndex, (String)_dataGridView.Rows[e.RowIndex].Cells["Text"].FormattedValue, e);
			}
		}

		/// <summary>
		/// Column 0 is Number and column 4 is Text, following the column order in InitDataGridView;
		/// both are checked only while the model state allows creating a new layer.
		/// </summary>
		private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if (e.ColumnIndex == 0 && (DataSource as LayerAdminModel).State.HasFlag(ModelStates.AllowCreateNewLayer))
			{
				ValidateLayerNumber(e.RowIndex, Convert.ToString(e.FormattedValue), e);
			}
			else if (e.ColumnIndex == 4 && (DataSource as LayerAdminModel).State.HasFlag(ModelStates.AllowCreateNewLayer))
			{
				ValidateLayerText(e.RowIndex, (String)e.FormattedValue, e);
			}
			//after adding or removing row count can be changed
			if (_dataGridView.Rows.Count > MAX_ROW_NUMBER)
			{
				_dataGridView.AllowUserToAddRows = false;
				_dataGridView.AllowAddRow = false;
			}
		}

		/// <summary>
		/// Checks the Number cell of a row; cells made read-only through AllowEditNumber are not
		/// checked at all.
		/// </summary>
		private void ValidateLayerNumber(int rowIndex, string formattedValue, System.ComponentModel.CancelEventArgs e)
		{
			//nicht validieren, wenn die vorhandene Number geändert wird
			if (_dataGridView.Rows[rowIndex].Cells["Number"].ReadOnly)
			{
				return;
			}
			int number;
			// Non-numeric text or values outside 0..999 (for example "abc", -1 or 1000) cancel the
			// edit and put back the Number of the model item at the same index.
			if (!Int32.TryParse(formattedValue, out number) || number < 0 || number >= MAX_ROW_NUMBER)
			{
				int nr = ((_dataSource as LayerAdminModel).Items[rowIndex] as LayerView).Number;
				e.Cancel = true;
				CellReadyToInput(rowIndex, 0, nr);
				return;
			}

			// set layernumber only if it's needed
			if (!(_dataSource as LayerAdminModel).DeletionRun && !(_dataSource as LayerAdminModel).FilteringRun)
			{
				
				// The model decides whether the number may be used and returns through nr the
				// value to put back when it may not.
				if (!(DataSource as LayerAdminModel).ValidateNumber(number, out int nr, rowIndex))
				{
					string mainStr = string.Format(AdminControlStrings.NewEnterOfLayerNumberNotAllowed, formattedValue); //wird hier generirt damit die Position richtig angibt, falls Änderungen in den anderen Datenquellen passiert sind
					NotifyDialog.ShowMessage(AdminModelStrings.Message, mainStr, NotifyButtonSet.Ok);
					e.Cancel = true;
					CellReadyToInput(rowIndex, 0, nr);
				}
			}
		}

		/// <summary>
		/// einfache Validierung die prüft ob der Text leer ist
		/// </summary>
		private void ValidateLayerText(int rowIndex, string formattedValue, System.ComponentModel.CancelEventArgs e)
		{
			// set layertext only if it's needed
			if (!(_dataSource as LayerAdminModel).DeletionRun && !(_dataSource as LayerAdminModel).FilteringRun)
			{
				// Empty text on the new-entry row asks OK/Cancel: OK lets the row pass, Cancel
				// keeps the user in the text cell. On any other row, empty text is rejected after
				// a message.
				if (string.IsNullOrEmpty(formattedValue))
				{
					if (rowIndex == _dataGridView.NewRowIndex)
					{
						string mainStr = AdminControlStrings.LayerTextEmptyCancelLayer;
						NotifyDialogResult dlgResult = NotifyDialog.ShowMessage(AdminModelStrings.Message, mainStr, NotifyButtonSet.OkCancel);
						if (dlgResult == NotifyDialogResult.Cancel)
						{
							//letzte Zeile wird gelöscht
							e.Cancel = true;
							CellReadyToInput(rowIndex, 4, null);
						}
					}
					else
					{
						string mainStr = AdminControlStrings.LayerTextIsEmpty;
						NotifyDialog.ShowMessage(AdminModelStrings.Message, mainStr, NotifyButtonSet.Ok);
						e.Cancel = true;
						CellReadyToInput(rowIndex, 4, null);
					}
				}
			}
		}
		/// <summary>
		/// Makes the given cell current and selected and opens it for editing with its content
		/// selected; a null value leaves the cell's content as it is.
		/// </summary>
		private void CellReadyToInput(int rowIndex, int cellIndex, object value)
		{
			this._dataGridView.CurrentCell = this._dataGridView.Rows[rowIndex].Cells[cellIndex];
			this._dataGridView.CurrentCell.Selected = true;
			this._dataGridView.BeginEdit(true);
			if (value != null)
			{
				this._dataGridView.CurrentCell.Value = value;
			}
		}
		#endregion

		#region option buttons
		/// <summary>
		/// The left panel holds the layer actions and the right panel holds the two group buttons.
		/// </summary>
		protected void SetOptionButtons()
		{
			_optionButtonsPanel.AddButton("selectEmptyLayersButton", IconId20X20.MarkEmptyLayers, AdminControlStrings.SelectEmptyLayers, selectEmptyLayersButton_Click, true);
			_optionButtonsPanel.AddButton("deleteButton", IconId20X20.Delete, AdminControlStrings.DeleteSelectedLayers, deleteButton_Click, true);
			_optionButtonsPanel.AddButton("visibilitySwitchButton", IconId20X20.ViewSelectedLayers, AdminControlStrings.SelectedLayersVisibilitySwitch, visibilitySwitchButton_Click, true);
			_optionButtonsPanel.AddButton("activitySwitchButton", IconId20X20.LayerActive, AdminControlStrings.SelectedLayersActivitySwitch, activitySwitchButton_Click, true);
			_optionButtonsPanel.AddButton("openLayerTemplateButton", IconId20X20.Open, AdminControlStrings.OpenLayerTemplate, openLayerSetButton_Click, true);
			_optionButtonsPanel.AddButton("saveLayerTemplateButton", IconId20X20.Save, AdminControlStrings.SaveLayerTemplate, saveLayerSetButton_Click, true);
			_optionButtonsPanel.AddButton("settingsButton", IconId20X20.OptionDialog, AdminControlStrings.Settings, settingsButton_Click, false);

			// No click handler is given: ModelInitialized passes this button, as Controls[0] of
			// the right panel, to the combo proxy.
			_optionButtonsPanelR.AddButton("adminLayerGroups", IconId12X12.Folder, "", null, true);
			_optionButtonsPanelR.AddButton("saveCurrentStateAsGroupButton", IconId12X12.Save, AdminControlStrings.SaveCurrentStateAsGroup, saveCurrentStateAsGroupButton_Click, true);
			// The order of the two AddButton calls fixes Controls[1] as the save-as-group button;
			// ModelInitialized also uses that index as the focus target.
			_optionButtonsPanelR.Controls[1].Margin = new Padding(5, 0, 0, 0);

			//Aktivierung bzw. Deaktivierung, je nach Datenanbindungsmodus, notwendig für Styles, die vor Änderungen der Datenanbindung erstellt werden.
			_optionButtonsPanel.SetEnabledButtonByName("selectEmptyLayersButton", Mode == 0 || Mode == 1);
			_optionButtonsPanel.SetEnabledButtonByName("deleteButton", Mode == 0 || Mode == 2);
			_optionButtonsPanel.SetEnabledButtonByName("activitySwitchButton", Mode == 0 || Mode == 2);
			_optionButtonsPanel.SetEnabledButtonByName("openLayerTemplateButton", Mode == 0);
			_optionButtonsPanel.SetEnabledButtonByName("saveLayerTemplateButton", Mode == 0);
			_optionButtonsPanel.SetEnabledButtonByName("settingsButton", Mode == 0 || Mode == 2);
			_optionButtonsPanelR.SetEnabledButtonByName("adminLayerGroups", Mode == 0);
			_optionButtonsPanelR.SetEnabledButtonByName("saveCurrentStateAsGroupButton", Mode == 0 || Mode == 2);
		}

		/// <summary>
		/// Sends no Tag; the action handler is expected to return the row indexes of the empty
		/// layers as an int[] in Tag. Those rows get their Number cell selected, the first one
		/// becomes current, and all other rows are deselected.
		/// </summary>
		protected void selectEmptyLayersButton_Click(object sender, EventArgs e)
		{
			LayerAdminControlActionEventArgs ea = new LayerAdminControlActionEventArgs(LayerAdminControlActionKeys.SelectEmptyLayers);
			OnPerformAction(ea);
			bool foundFirst = false;
			foreach (DataGridViewRow row in _dataGridView.Rows)
			{
				
				if ((ea.Tag as int[]).Contains(row.Index))
				{
					row.Cells["Number"].Selected = true;
					if (!foundFirst)
					{
						_dataGridView.CurrentCell = row.Cells["Number"];
						foundFirst = true;
					}
				}
				else
				{
					row.Selected = false;
				}
			}
		}

		protected void deleteButton_Click(object sender, EventArgs e)
		{
			//case was user tries to delete all but "new row" rows
			if (_dataGridView.Rows.Count <= MAX_ROW_NUMBER+1)
			{
				_dataGridView.AllowAddRow = true;
				_dataGridView.AllowUserToAddRows = true;
			}
			AdminControlActionEventArgs ea = new AdminControlActionEventArgs(AdminControlActionKeys.Delete, 0);
			ea.Tag = GetRowIndexesOfSelectedCells();
			OnPerformAction(ea);
		}
		
		/// <summary>
		/// After the switch, the affected rows are selected again. The group combo is cleared to
		/// -1, and once its handler is attached this calls LayerGroupChanged with an empty name.
		/// </summary>
		protected void visibilitySwitchButton_Click(object sender, EventArgs e)
		{
			LayerAdminControlActionEventArgs ea = new LayerAdminControlActionEventArgs(LayerAdminControlActionKeys.VisibilitySwitch);
			ea.Tag = GetRowIndexesOfSelectedCells();
			OnPerformAction(ea);
			foreach (DataGridViewRow row in _dataGridView.Rows)
			{
				if ((ea.Tag as int[]).Contains(row.Index))
				{
					row.Cells["Number"].Selected = true;
				}
				else
				{
					row.Cells["Number"].Selected = false;
				}
			}
			_layerGroupsComboBox.SelectedIndex = -1;
		}

		/// <summary>
		/// Follows the same pattern as the visibility switch, but for the Active flag.
		/// </summary>
		protected void activitySwitchButton_Click(object sender, EventArgs e)
		{
			LayerAdminControlActionEventArgs ea = new LayerAdminControlActionEventArgs(LayerAdminControlActionKeys.ActivitySwitch);
			ea.Tag = GetRowIndexesOfSelectedCells();
			OnPerformAction(ea);
			foreach (DataGridViewRow row in _dataGridView.Rows)
			{
				if ((ea.Tag as int[]).Contains(row.Index))
				{
					row.Cells["Number"].Selected = true;
				}
				else
				{
					row.Cells["Number"].Selected = false;
				}
			}
			_layerGroupsComboBox.SelectedIndex = -1;
		}

		/// <summary>
		/// An empty group name from the dialog aborts the action. The action handler can set Tag to
		/// null to refuse; otherwise the returned Tag is added to the combo list and selected.
		/// </summary>
		protected void saveCurrentStateAsGroupButton_Click(object sender, EventArgs e)
		{
			LayerAdminControlActionEventArgs ea = new LayerAdminControlActionEventArgs(LayerAdminControlActionKeys.SaveCurrentStateAsGroup);

			string newGroupName = SelectGroupName();
			if (newGroupName == string.Empty)
			{
				return;
			}

			ea.Tag = newGroupName;
			OnPerformAction(ea);
			if (ea.Tag != null)
			{
				int index = _layerGroupsComboBoxProxy.DataProvider.AddItem(ea.Tag);
				_layerGroupsComboBox.SelectedIndex = index;
			}
		}


		/// <summary>
		/// Offers the existing group names as catalog entries numbered from 1. With firstRowIsNew,
		/// the first row is labelled as a new group.
		/// </summary>
		private string SelectGroupName(bool firstRowIsNew = true)
		{
			string newValue;
			CatalogSelectDialog dlg = new CatalogSelectDialog();
			string[] names = _layerGroupsComboBoxProxy.DataProvider.GetComboBoxItems();
			List<CatalogEntry> catalogEntries = new List<CatalogEntry>();
			for (int i = 0; i < names.Length; ++i)
			{
				catalogEntries.Add(new CatalogEntry(i + 1, false, names[i]));
			}

			if (firstRowIsNew)
			{
				dlg.ShowCatalogSelectDialog(false, catalogEntries, AdminControlStrings.LayerGroups, out newValue, FirstRowStates.Normal, AdminControlStrings.NewLayerGroup, false);
			}
			//case remane of selected item
			else
			{
				dlg.ShowCatalogSelectDialog(false, catalogEntries, AdminControlStrings.LayerGroups, out newValue, FirstRowStates.Normal, string.Empty, false);
			}

			// A selected entry's name replaces the value from the dialog; if several entries are
			// selected, the last one wins.
			foreach(CatalogEntry ce in catalogEntries)
			{
				if (ce.Selected)
				{
					newValue = ce.Name;
				}
			}
			return newValue;

		}

		/// <summary>
		/// After the template action, the combo's data provider is initialised again with Mode, so
		/// the group list is rebuilt.
		/// </summary>
		protected void openLayerSetButton_Click(object sender, EventArgs e)
		{
			LayerAdminControlActionEventArgs ea = new LayerAdminControlActionEventArgs(LayerAdminControlActionKeys.OpenLayerTemplate);
			OnPerformAction(ea);
			//init again for update
			(_layerGroupsComboBoxProxy.DataProvider as LayerGroupsComboBoxDataProvider).InitData(this.Mode);
		}

		protected void saveLayerSetButton_Click(object sender, EventArgs e)
		{
			LayerAdminControlActionEventArgs ea = new LayerAdminControlActionEventArgs(LayerAdminControlActionKeys.SaveLayerTemplate);
			OnPerformAction(ea);
			(_layerGroupsComboBoxProxy.DataProvider as LayerGroupsComboBoxDataProvider).InitData(this.Mode);
		}

		protected void settingsButton_Click(object sender, EventArgs e)
		{
			OnPerformAction(new AdminControlActionEventArgs(AdminControlActionKeys.Settings, 0));
		}



		#endregion option buttons 

		#region IAdminControl Members

		public event EventHandler<AdminControlActionEventArgs> PerformAction;
		/// <summary>
		/// Handlers run synchronously and may write ea.Tag, which the callers read right after this
		/// returns. Null arguments or no subscribers do nothing.
		/// </summary>
		public void OnPerformAction(AdminControlActionEventArgs ea)
		{
			if (PerformAction != null && ea != null)
			{
				PerformAction(this, ea);
			}
		}

		#endregion

		#region DataGridView
		/// <summary>
		/// Other code refers to the five bound columns by fixed position: 0 Number, 1 Input, 2
		/// Visible, 3 Active, 4 Text. CellValidating, CellClick and DefineFilters depend on this
		/// order.
		/// </summary>
		private void InitDataGridView()
		{
			DataGridViewColumn[] columns = new DataGridViewColumn[]
			{
				new DataGridViewTextBoxColumn(),
				new RadioButtonColumn(),
				new ImageBooleanColumn(IconId12X12.Visibility, IconId12X12.Visibility),
				new ImageBooleanColumn(IconId12X12.LayerActive, IconId12X12.LayerActive),
				new DataGridViewTextBoxColumn(),
			};

			columns[0].Name = "Number";
			columns[0].DataPropertyName = "Number";
			columns[0].HeaderText = Strings.Number;
			columns[0].ToolTipText = Strings.Number;

			//column with RadioButton
			columns[1].Name = "Input";
			columns[1].DataPropertyName = "InputLayer";
			columns[1].HeaderText = AdminControlStrings.Input;
			columns[1].ToolTipText = AdminControlStrings.InputLayer;
			
			//column with CheckedBox
			columns[2].Name = "Visible";
			columns[2].DataPropertyName = "Visible";
			(columns[2] as ImageBooleanColumn).ImageVisibility = ImageBooleanColumn.ImageVisibilityOptions.OnlyChecked;
			columns[2].HeaderText = AdminControlStrings.Visibility;
			columns[2].ToolTipText = AdminControlStrings.Visibility + ": " + AdminControlStrings.ElementsOfLayerDisplayed;

			//column with CheckedBox
			columns[3].Name = "Active";
			columns[3].DataPropertyName = "Active";
			(columns[3] as ImageBooleanColumn).ImageVisibility = ImageBooleanColumn.ImageVisibilityOptions.OnlyChecked;
			columns[3].HeaderText = AdminControlStrings.Active;
			columns[3].ToolTipText = AdminControlStrings.Active + ": " + AdminControlStrings.ElementsOflayerCanBeIdentified;
			//active nur wenn Datensatzanbindung vorhanden ist
			columns[3].Visible = Mode == 0 || Mode == 2;

			columns[4].Name = "Text";
			columns[4].DataPropertyName = "Text";
			columns[4].HeaderText = Strings.Name;
			columns[4].ToolTipText = Strings.Name;

			_dataGridView.Columns.Clear();
			//IMPORTANT
			_dataGridView.AutoGenerateColumns = false;
			foreach (DataGridViewColumn col in columns)
			{
				_dataGridView.Columns.Add(col);
			}

			// An unbound read-only column, filled by Rows_CollectionChanged.
			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
			column.Name = "LayerIndex";
			column.HeaderText = string.Empty;
			column.ReadOnly = true;
			_dataGridView.Columns.Add(column);

			_dataGridView.CellClick += new DataGridViewCellEventHandler(_dataGridView_CellClick);
			// The new-entry row is offered only in modes 0 and 2.
			_dataGridView.AllowUserToAddRows = Mode == 0 || Mode == 2;
		}

		/// <summary>
		/// The handling of the events of CheckBoxCells and RadioButtonCells must happen in this control
		/// </summary>
		private void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Records the clicked row as the model's current index, then passes clicks on the
			// radio column (1) and the image columns (2, 3) to that column's own handler.
			_dataSource.CurrentIndex = e.RowIndex;

			if (e.ColumnIndex == 1 && _dataSource != null)
			{
				((RadioButtonColumn)_dataGridView.Columns[1]).OnCellClick(sender, e);
			}
			else if ((e.ColumnIndex == 2 || e.ColumnIndex == 3) && _dataSource != null)
			{
				((ImageBooleanColumn)_dataGridView.Columns[e.ColumnIndex]).OnCellClick(sender, e);
			}
		}

		#endregion DataGridView

		#region GridFilter

		//diese Filter sind für LayerGrid
		protected virtual void DefineFilters()
		{
			// Number filters on column 0 and Name on column 4; LoadSettings preselects indexes 0
			// and 1 in this list order.
			List<GridFilter> gridFilters = new List<GridFilter>();

			GridFilter filterNumber = new GridFilter(Strings.Number, Strings.Number, new int[] { 0 });
			gridFilters.Add(filterNumber);

			GridFilter filterName = new GridFilter(Strings.Name, Strings.Name, new int[] { 4 });
			gridFilters.Add(filterName);

			_dataGridViewFilter.SetFilters(gridFilters);
			_dataGridViewFilter.UpdateMenuItemsCheckedState();
		}
		#endregion GridFilter

		#region Settings

		/// <summary>
		/// A missing "RequestBeforeDeleting" key reads as false.
		/// </summary>
		protected void LoadAdminModelSettings(Fensarex.Util.Settings settings)
		{
			bool requestBeforeDeletingBoolValue = settings.GetBool("RequestBeforeDeleting", false);
			(this.AdminModelSettings as LayerAdminModelSettings).RequestBeforeDeleting.SetFromDisplayedValue(requestBeforeDeletingBoolValue);
		}

		/// <summary>
		/// Writes the option to settings first, then Mapper.PutValues is called on the model
		/// settings.
		/// </summary>
		protected void SaveAdminModelSettings(ref Fensarex.Util.Settings settings)
		{
			if (AdminModelSettings == null)
			{
				return;
			}

			bool requestBeforeDeletingBoolValue = (bool)(this.AdminModelSettings as LayerAdminModelSettings).RequestBeforeDeleting.GetValueToDisplay();
			settings.SetBool("RequestBeforeDeleting", requestBeforeDeletingBoolValue);
			(this.AdminModelSettings as LayerAdminModelSettings).Mapper.PutValues();
		}
		#endregion Settings

		#region Properties

		public int Mode { get; private set; }

		/// <summary>
		/// Getting returns the field as it was last set. Setting a non-null model binds the grid to
		/// its Items and attaches the handlers.
		/// </summary>
		public IAdminModel DataSource
		{
			get
			{
				return _dataSource;
			}
			set
			{
				_dataSource = value;
				// Assigning null only clears the field; the grid binding and any attached handlers
				// are left as they are.
				if (_dataSource != null)
				{
					if (_dataSource != null && _dataSource.Items != null)
					{
						// Handlers are removed from the new model before being added again, so
						// assigning the same model twice does not attach them twice.
						_dataSource.Items.ListChanged -= Items_ListChanged;
						_dataSource.PropertyChanged -= _dataSource_PropertyChanged;
						(_dataSource as LayerAdminModel).DeletionOfBasicLayerNotAllowed -= LayerAdminControl_DeletionOfBasicLayerNotAllowed;
						(_dataSource as LayerAdminModel).DeletionOfInputLayerNotAllowed -= LayerAdminControl_DeletionOfInputLayerNotAllowed;
						(_dataSource as LayerAdminModel).ModelInitialized -= LayerAdminControl_ModelInitialized;
						(_dataSource as LayerAdminModel).IsReadyToCreate -= LastRowReadyToCreate;
					}
					// The grid is bound before subscribing to the model's events. Its new-entry row is offered
					// once it is bound: Mono binds the grid once without a source when it gets its binding
					// context, makes the new-entry row current and replaces it, and the next binding fails on it.
					bool allowUserToAddRows = _dataGridView.AllowUserToAddRows;
					_dataGridView.AllowUserToAddRows = false;
					_dataGridView.DataSource = _dataSource.Items;
					_dataGridView.AllowUserToAddRows = allowUserToAddRows;
					if (_dataSource != null && _dataSource.Items != null)
					{
						_dataSource.Items.ListChanged += Items_ListChanged;
						_dataSource.PropertyChanged += _dataSource_PropertyChanged;
						(_dataSource as LayerAdminModel).DeletionOfBasicLayerNotAllowed += LayerAdminControl_DeletionOfBasicLayerNotAllowed;
						(_dataSource as LayerAdminModel).DeletionOfInputLayerNotAllowed += LayerAdminControl_DeletionOfInputLayerNotAllowed;
						(_dataSource as LayerAdminModel).ModelInitialized += LayerAdminControl_ModelInitialized;
						(_dataSource as LayerAdminModel).IsReadyToCreate += LastRowReadyToCreate;
					}
				}
			}
		}

		/// <summary>
		/// Builds the combo proxy from the combo box and the folder button. FORPRINT treats the
		/// model's Tag as an int, FORLAYERSETEDIT treats it as a string, and other modes use the
		/// default provider.
		/// </summary>
		private void LayerAdminControl_ModelInitialized(object sender, EventArgs e)
		{
			_layerGroupsComboBoxProxy = new ComboBoxProxy(this._layerGroupsComboBox, this._optionButtonsPanelR.Controls[0] as IconButtonSmall);
			switch((_dataSource as LayerAdminModel).ModelMode)
			{
				case LayerAdminModel.LayerModelMode.FORPRINT:
					this._layerGroupsComboBoxProxy.DataProvider = new LayerGroupsComboBoxDataProvider((int)(_dataSource as LayerAdminModel).Tag);
					break;
				case LayerAdminModel.LayerModelMode.FORLAYERSETEDIT:
					this._layerGroupsComboBoxProxy.DataProvider = new LayerGroupsComboBoxDataProvider((string)(_dataSource as LayerAdminModel).Tag);
					break;
				default:
					this._layerGroupsComboBoxProxy.DataProvider = new LayerGroupsComboBoxDataProvider();
					break;
			}
			// The initial selection comes from the provider's ActiveIndex, and then its data is
			// loaded for the current Mode.
			this._layerGroupsComboBoxProxy.SelectedIndex = (this._layerGroupsComboBoxProxy.DataProvider as LayerGroupsComboBoxDataProvider).ActiveIndex;
			// After an item change, focus moves to the save-as-group button.
			this._layerGroupsComboBoxProxy.FocusAfterItemChange = this._optionButtonsPanelR.Controls[1];
			(this._layerGroupsComboBoxProxy.DataProvider as LayerGroupsComboBoxDataProvider).InitData(Mode);
		}

		/// <summary>
		/// An item change while the grid shows more rows than items, for example 10 items and 11
		/// rows with the new-entry row, clears the group selection.
		/// </summary>
		private void Items_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.ItemChanged && _dataGridView.RowCount > _dataSource.Items.Count)
			{
				_layerGroupsComboBox.SelectedIndex = -1;
			}
		}

		/// <summary>
		/// Shown when the model refuses to delete the input layer.
		/// </summary>
		private void LayerAdminControl_DeletionOfInputLayerNotAllowed(object sender, EventArgs e)
		{
			string mainStr = AdminControlStrings.DeletionOfInputLayerNotAllowed;
			NotifyDialog.ShowMessage(AdminModelStrings.Message, mainStr, NotifyButtonSet.Ok);
		}

		/// <summary>
		/// Shown when the model refuses to delete a basic layer.
		/// </summary>
		private void LayerAdminControl_DeletionOfBasicLayerNotAllowed(object sender, EventArgs e)
		{
			string mainStr = AdminControlStrings.DeletionOfBasicLayerNotAllowed;
			NotifyDialog.ShowMessage(AdminModelStrings.Message, mainStr, NotifyButtonSet.Ok);
		}

		private void _dataSource_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
		}
		#endregion Properties

		#region IAutoFocusControl Members

		/// <summary>
		/// Returns no extra part for the dialog id.
		/// </summary>
		public string DialogIdAdditions
		{
			get 
			{ 
				return string.Empty;
			}
		}

		/// <summary>
		/// The grid gets the focus when the control is shown.
		/// </summary>
		public Control AutoFocusControl
		{
			get 
			{ 
				return _dataGridView;
			}
		}
		

		/// <summary>
		/// The value is always false, and assignments are ignored.
		/// </summary>
		public bool ReadOnly
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		#endregion IAutoFocusControl Members

		#region IAdminControlSettingsContainer Members

		/// <summary>
		/// Grid layout is loaded first, then the model option. Filters 0 and 1 are selected before
		/// the stored filter settings are loaded.
		/// </summary>
		public void LoadSettings(Fensarex.Util.Settings settings)
		{
			ControlSettings.LoadGridSettings(settings, "Grid", _dataGridView);
			LoadAdminModelSettings(settings);
			_dataGridViewFilter.FilterImmediately = true;
			_dataGridViewFilter.SelectedFilterIndexes.Add(0); //number
			_dataGridViewFilter.SelectedFilterIndexes.Add(1); //name
			ControlSettings.LoadGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
		}

		/// <summary>
		/// Uses the same keys, "Grid" and "GridFilter", as LoadSettings.
		/// </summary>
		public void SaveSettings(Fensarex.Util.Settings settings)
		{
			ControlSettings.SaveGridSettings(settings, "Grid", _dataGridView);
			SaveAdminModelSettings(ref settings);
			ControlSettings.SaveGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
		}

		/// <summary>
		/// Created in the constructor as LayerAdminModelSettings, which the settings methods cast
		/// to.
		/// </summary>
		public AdminModelSettings AdminModelSettings { get; private set; }
		#endregion IAdminControlSettingsContainer Members

		/// <summary>
		/// return an array of indexes for selected cells
		/// </summary>
		/// <returns></returns>
		private int[] GetRowIndexesOfSelectedCells(bool useCurrentAsDefault = true)
		{
			List<int> indexes = new List<int>();
			if (useCurrentAsDefault && _dataGridView.CurrentCell != null && _dataGridView.SelectedCells.Count == 0)
			{
				_dataGridView.CurrentRow.Selected = true;
			}
			foreach (DataGridViewCell cell in _dataGridView.SelectedCells)
			{
				if (!_dataGridView.Rows[cell.RowIndex].IsNewRow)
				{
					if (!indexes.Contains(cell.RowIndex))
					{
						indexes.Add(cell.RowIndex);
					}
				}
			}
			return indexes.ToArray();
		}

		/// <summary>
		/// Attached to the model's IsReadyToCreate event; true when the grid has exactly one row
		/// more than the model, for example 4 items and 5 rows.
		/// </summary>
		public bool LastRowReadyToCreate()
		{
			return _dataSource.Items.Count + 1 == _dataGridView.Rows.Count;
		}

		/// <summary>
		/// No selection sends an empty group name to the model; otherwise the group name of the
		/// proxy's selected item is sent.
		/// </summary>
		private void _layerGroupsComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_dataSource != null)
			{
				if (_layerGroupsComboBox.SelectedItem == null)
				{
					(_dataSource as LayerAdminModel).LayerGroupChanged(string.Empty);
				}
				else
				{
					string name = (_layerGroupsComboBoxProxy.SelectedItem as LayerGroupsComboBoxDataProvider.Item).LayerGroupName;
					(_dataSource as LayerAdminModel).LayerGroupChanged(name);
				}
			}
		}

		#region IAutoFocusControl Members


		/// <summary>
		/// Nothing needs to happen when the owner is shown.
		/// </summary>
		public void OwnerShown()
		{

		}

		#endregion IAutoFocusControl Members
	}
}
