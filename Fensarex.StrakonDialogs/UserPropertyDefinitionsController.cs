/*
 * Edits the property definitions held in a UserPropertyRegistry through a data grid bound to a
 * sortable list of view objects, one per definition. The constructor builds that list from the
 * registry, and InitializeDataGridView creates the five columns, hooks the grid events and binds
 * the list. A changed Id goes to the registry at once during cell validation as an add or a
 * rename, and the Delete key removes the selected definitions. Edits to other fields set a shared
 * flag that the list's ItemChanged handler reads to write the whole definition back. Each row's
 * default-value cell is switched between check box, calendar and text box to match its property
 * type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using DkPropApi;
using Fensarex.DialogsBase.Controls;
using System.ComponentModel;
using static Fensarex.StrakonInterfaces.Services;
using ComboBox = System.Windows.Forms.ComboBox;

namespace Fensarex.StrakonDialogs
{
    public class UserPropertyDefinitionsController : UniversalDataSelectController
    {
        /// <summary>
        /// The title text and registry are stored before InitializeItems runs, because loading the
        /// rows reads _registry.
        /// </summary>
        public UserPropertyDefinitionsController(string title, UserPropertyRegistry registry)
        {
            Title.Text = title;
            _registry = registry;
            InitializeItems();
        }

        #region Grid Columns
        private DataGridViewColumn _colId;
        private DataGridViewColumn _colDisplayName;
        private DataGridViewColumn _colPropertyType;
        private DataGridViewColumn _colUnitName;
        /// <summary>
        /// Declared as a plain DataGridViewColumn because its cells are replaced row by row with
        /// check box, calendar or text box cells, depending on the row's property type.
        /// </summary>
        private DataGridViewColumn _colDefaultValue;
        /// <summary>
        /// The combo box editing control currently hooked for unit selection. The grid reuses
        /// editing controls, so the handler is detached from the old instance before a new one is
        /// attached.
        /// </summary>
        private ComboBox _unitNameEditingCtrl;

        #endregion Grid Columns

        private UserPropertyRegistry _registry;
        /// <summary>
        /// Bound to the grid. Row indexes from grid events are used directly as indexes into this
        /// list, so the grid must keep showing it in the same order.
        /// </summary>
        SortableBindingList<UserPropertyDefinitionView> _items;
        /// <summary>
        /// Set during cell validation when a field other than the Id has been accepted, and cleared
        /// once the registry confirms an update. While it stays set, the next ItemChanged
        /// notification retries the write-back.
        /// </summary>
        private bool _userPropertyUpdateNeeded;

        private void InitializeItems()
        {
            // Each registry definition becomes one view row; an empty registry gives an empty,
            // still bindable list.
            UserPropertyDefinitionArray definitions = _registry.propertyDefinitions();
            _items = new SortableBindingList<UserPropertyDefinitionView>();
            foreach (UserPropertyDefinition dd in definitions)
            {
                UserPropertyDefinitionView view = new UserPropertyDefinitionView();
                view.InitByProperty(dd,_registry);
                _items.Add(view);
            }
            // The digit-aware comparer uses the German culture, so Ids containing numbers sort
            // numerically rather than character by character.
            _items.SpecialComparers.Add("Id", new StringDigitsComparer(CultureInfo.GetCultureInfo("de", "de-DE")));
            _items.SortBy("Id", ListSortDirection.Ascending);
            // The handler is subscribed after sorting, so the initial sort does not run the
            // write-back logic.
            _items.ListChanged += _items_ListChanged;
        }

        /// <summary>
        /// Removes every selected row's definition from the registry and then from the bound list,
        /// reporting all failures together in one message.
        /// </summary>
        private void RemoveProperties()
        {
            // Despite its name, this list collects the views the registry removed successfully.
            // They are taken out of _items only after the loop, because removing bound items while
            // walking SelectedRows would change the selection being iterated.
            List<UserPropertyDefinitionView> remained = new List<UserPropertyDefinitionView>();
            StringBuilder errorMessage = new StringBuilder();

            foreach (DataGridViewRow row in DataGridView.SelectedRows)
            {
                UserPropertyDefinitionView view = _items[row.Index];
                UserPropertyRegistry.UpdateResult updateResult = _registry.removePropertyDefinition(new UserPropertyId(view.Id));
                if (updateResult.code == UserPropertyRegistry.UpdateResultCode.OK)
                {
                    remained.Add(view);
                }
                else
                {
                    // Failed removals leave the row in the grid and add the registry's message as
                    // one line of the combined report.
                    errorMessage.AppendLine(updateResult.message);
                }
            }
            foreach (UserPropertyDefinitionView view in remained)
            {
                _items.Remove(view);
            }
            if (errorMessage.Length > 0)
            {
                NotifyDialog.ShowMessage(Strings.Message, errorMessage.ToString());
            }
        }

        public override void InitializeDataGridView()
        {
            DataGridView.Columns.Clear();
            DataGridView.AutoGenerateColumns = false;
            // New rows can be added directly in the grid. Row deletion is switched off further
            // down and handled by DataGridView_KeyDown instead.
            DataGridView.AllowUserToAddRows = true;
            DataGridView.AllowUserToDeleteRows = true;

            _colId = new DataGridViewTextBoxColumn()
            {
                Name = "ColId",
                HeaderText = Strings.Name,
                DataPropertyName = "Id",
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                FillWeight = 20
            };
            _colDisplayName = new DataGridViewTextBoxColumn()
            {
                Name = "ColDisplayName",
                HeaderText = Strings.Description,
                DataPropertyName = "DisplayName",
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                FillWeight = 20
            };
            _colPropertyType = new DataGridViewComboBoxColumn()
            {
                Name = "ColPropertyType",
                HeaderText = Strings.Type,
                DataPropertyName = "PropTypeString",
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                FillWeight = 20
            };
            // The custom template supplies a default type for the new-row placeholder, so a
            // freshly started row has a type before the user picks one.
            _colPropertyType.CellTemplate = new PropertyTypeComboBoxCell();
            Array types = Enum.GetValues(typeof(UserPropertyType));
            var isPreview = Strakon.IsPreviewVersion();
            foreach (object v in types)
            {
                // The Code type is offered only in preview builds. In other builds, every enum
                // value except Code appears in the combo list.
                if (isPreview || (UserPropertyType)v != UserPropertyType.Code)
                {
                    (_colPropertyType as DataGridViewComboBoxColumn).Items.Add(UserPropertyDefinitionView.PropTypeToString((UserPropertyType)v));
                }
            }
            (_colPropertyType as DataGridViewComboBoxColumn).CellTemplate.Value = string.Empty;
            List<string> datUnitNames = new List<string>();
            datUnitNames.AddRange(new string[] { "mm", "cm", "m", "cm²", "m²", "m³", "kg", "kg/m³"});
            // The free-input entry is added last; the unit selection handler relies on it staying
            // the last item when it inserts new unit names in front of it.
            datUnitNames.Add(Strings.FreeInput);
            _colUnitName = new DataGridViewComboBoxColumn()
            {
                Name = "ColUnitName",
                DataPropertyName = "UnitName",
                HeaderText = PropertiesDefinitionStrings.OutputDimension,
                Resizable = DataGridViewTriState.True,
                CellTemplate = new UnitNameComboBoxCell(),
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                FillWeight = 20
        };
            foreach (string name in datUnitNames)
            {
                (_colUnitName as DataGridViewComboBoxColumn).Items.Add(name);
            }
            // Gets a text box template, but each row's actual cell is replaced by
            // _colDefaultValue_UpdateCellType.
            _colDefaultValue = new DataGridViewColumn()
            {
                Name = "ColDefaultValue",
                HeaderText = PropertiesDefinitionStrings.DefaultValue,
                DataPropertyName = "DefaultValue",
                CellTemplate = new DataGridViewTextBoxCell(),
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                FillWeight = 20
            };
            DataGridView.Columns.Add(_colId);
            DataGridView.Columns.Add(_colDisplayName);
            DataGridView.Columns.Add(_colPropertyType);
            DataGridView.Columns.Add(_colUnitName);
            DataGridView.Columns.Add(_colDefaultValue);
            DataGridView.AllowUserToDeleteRows = false;
            // Handlers are attached before DataSource is set, so the RowsAdded events raised by
            // binding already give every loaded row the right default-value cell type.
            DataGridView.KeyDown += DataGridView_KeyDown;
            DataGridView.EditingControlShowing += DataGridView_EditingControlShowing;
            DataGridView.CellValidating += DataGridView_CellValidating;
            DataGridView.RowsAdded += DataGridView_RowsAdded;
            DataGridView.CellValueChanged += DataGridView_CellValueChanged;
            DataGridView.DataSource = _items;
        }

        private void DataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Any edited cell, including a change of the type column, re-creates the row's
            // default-value cell for its current type.
            _colDefaultValue_UpdateCellType(e.RowIndex);
        }

        private void DataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Updates every row from the first added index to the end of the grid, not just the
            // count reported in the event.
            for (int i = e.RowIndex; i < DataGridView.RowCount; i++)
            {
                _colDefaultValue_UpdateCellType(i);
            }
        }

        private void _colDefaultValue_UpdateCellType(int rowIndex)
        {
            // The new-row placeholder has no bound view yet, so it keeps whatever cell it had.
            UserPropertyDefinitionView view = DataGridView.Rows[rowIndex].DataBoundItem as UserPropertyDefinitionView;
            if (view == null)
            {
                return;
            }
            if(view.PropType == UserPropertyType.Bool)
            {
                // Replacing the cell object discards the previous cell's value style. For example,
                // a Bool row gets a check box, a DateTime row a calendar cell, and a Text or
                // Quantity row a text box.
                DataGridView.Rows[rowIndex].Cells[_colDefaultValue.Index] = new DataGridViewCheckBoxCell();
            }
            else if (view.PropType == UserPropertyType.DateTime)
            {
                DataGridView.Rows[rowIndex].Cells[_colDefaultValue.Index] = new DataGridViewCalendarCell();
            }
            else
            {
                DataGridView.Rows[rowIndex].Cells[_colDefaultValue.Index] = new DataGridViewTextBoxCell();
            }
        }

        private void DataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            //Delete
            if (e.KeyData == Keys.Delete && DataGridView.SelectedRows.Count != 0)
            {
                RemoveProperties();
            }
        }

        private void DataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Looked up by e.RowIndex, while the type branches below use the current cell's row;
            // the two refer to the same row when validation is triggered by leaving the current
            // cell.
            UserPropertyDefinitionView currentView = _items[e.RowIndex];
            if (e.ColumnIndex == _colId.Index)
            {
                ValidatePropertyId(e);
            } 
            else if (_items[DataGridView.CurrentCell.RowIndex].PropType == UserPropertyType.Quantity && e.ColumnIndex == _colDefaultValue.Index)
            {
                // A Quantity default value is parsed as a formula. If the syntax check fails, the
                // error text goes into the message and cancelling keeps the editor open until the
                // input is valid.
                QuantityExpression exp = new QuantityExpression((string)e.FormattedValue, "");
                SyntaxErrorPair syntaxErrorPair = exp.checkSyntax();
                if (!syntaxErrorPair.first)
                {
                    NotifyDialog.ShowMessage(Strings.Message, string.Format(PropertiesDefinitionStrings.FormulaSyntaxErrorFound, syntaxErrorPair.second));
                    e.Cancel = true;
                    return;
                }
                _userPropertyUpdateNeeded = true;
                // Accepted formulas are rewritten with the capitalization known to the registry
                // and written back into the cell, so the stored text is the normalized formula.
                exp.correctCapitalization(_registry);
                DataGridView.CurrentCell.Value = exp.formula();
            }
            else if (_items[DataGridView.CurrentCell.RowIndex].PropType == UserPropertyType.Code && e.ColumnIndex == _colDefaultValue.Index)
            {
                // Code defaults go through the same check-and-normalize sequence, but are parsed
                // as a string expression.
                StringExpression exp = new StringExpression((string)e.FormattedValue);
                SyntaxErrorPair syntaxErrorPair = exp.checkSyntax();
                if (!syntaxErrorPair.first)
                {
                    NotifyDialog.ShowMessage(Strings.Message, string.Format(PropertiesDefinitionStrings.FormulaSyntaxErrorFound, syntaxErrorPair.second));
                    e.Cancel = true;
                    return;
                }
                _userPropertyUpdateNeeded = true;
                exp.correctCapitalization(_registry);
                DataGridView.CurrentCell.Value = exp.formula();
            }
            else
            {
                // Other columns only flag the pending write-back, and only for rows that already
                // have an Id; rows without an Id are not in the registry yet.
                if (e.ColumnIndex != _colId.Index && !string.IsNullOrEmpty(currentView.Id))
                    _userPropertyUpdateNeeded = true;
            }
        }

        /// <summary>
        /// Registers a new or renamed Id. Invalid symbols cancel the edit with a message. An empty
        /// Id, or an unchanged one, leaves the registry untouched.
        /// </summary>
        private void ValidatePropertyId(DataGridViewCellValidatingEventArgs e)
        {
            UserPropertyDefinitionView currentView = _items[e.RowIndex];
            if (!UserPropertyId.isValid((string)e.FormattedValue))
            {
                NotifyDialog.ShowMessage(Strings.Message, PropertiesDefinitionStrings.NameHasNotAllowedSymbols);
                e.Cancel = true;
            } else
            {
                // The candidate definition carries the view's current display name (empty when
                // null) and default value; only its id is used when renaming.
                UserPropertyDefinition newDD = new UserPropertyDefinition(new UserPropertyId((string)e.FormattedValue),
                    (currentView.DisplayName != null) ? currentView.DisplayName : string.Empty, currentView.ActivateDefaultValue());
                int registratioFormPolicy = 0;
                // Policy 1 applies when the row had no Id and now gets one; for example, an empty
                // row where the user types an Id is added with case-sensitive comparison.
                if (string.IsNullOrEmpty(currentView.Id) && !string.IsNullOrEmpty((string)e.FormattedValue))
                {
                    registratioFormPolicy = 1; //ADD_NEW_PROPERTY
                }
                else if (!string.IsNullOrEmpty(currentView.Id) && !string.IsNullOrEmpty((string)e.FormattedValue) && currentView.Id != (string)e.FormattedValue)
                {
                    registratioFormPolicy = 2; //UPDATE_PROPERTY_ID
                }
                UserPropertyRegistry.UpdateResult updateResult = null;
                switch(registratioFormPolicy)
                {
                    case 0:
                        return;
                    case 1:
                        updateResult = _registry.addPropertyDefinition(newDD, CompareCaseInsensitive.NO);
                        break;
                    case 2:
                        updateResult = _registry.updatePropertyId(new UserPropertyId(currentView.Id),newDD.id());
                        break;
                }
                // Success clears the pending flag. A PROPERTY_EXISTS result cancels the edit so
                // the user must choose another Id; other result codes let the edit through without
                // a message.
                if( updateResult != null && updateResult.code == UserPropertyRegistry.UpdateResultCode.OK)
                {
                    _userPropertyUpdateNeeded = false;
                }
                else if (updateResult != null && updateResult.code == UserPropertyRegistry.UpdateResultCode.PROPERTY_EXISTS)
                {
                    NotifyDialog.ShowMessage(Strings.Message, updateResult.message);
                    e.Cancel = true;
                }
            }
        }

        private void ValidatePropertyIdOld(DataGridViewCellValidatingEventArgs e)
        {
            UserPropertyDefinitionView currentView = _items[e.RowIndex];
            if (!UserPropertyId.isValid((string)e.FormattedValue))
            {
                NotifyDialog.ShowMessage(Strings.Message, PropertiesDefinitionStrings.NameHasNotAllowedSymbols);
                e.Cancel = true;
            }
            else
            {
                UserPropertyDefinition newDD = new UserPropertyDefinition(new UserPropertyId((string)e.FormattedValue),
                    (currentView.DisplayName != null) ? currentView.DisplayName : string.Empty, currentView.ActivateDefaultValue());
                int registratioFormPolicy = 0;
                if (string.IsNullOrEmpty(currentView.Id) && !string.IsNullOrEmpty((string)e.FormattedValue))
                {
                    registratioFormPolicy = 1; //ADD_NEW_PROPERTY
                }
                else if (!string.IsNullOrEmpty(currentView.Id) && !string.IsNullOrEmpty((string)e.FormattedValue) && currentView.Id != (string)e.FormattedValue)
                {
                    registratioFormPolicy = 2; //UPDATE_PROPERTY_ID
                }
                if (registratioFormPolicy == 0)
                {
                    return;
                }
                UserPropertyRegistry.UpdateResult updateResult = _registry.addPropertyDefinition(newDD, CompareCaseInsensitive.NO);
                if (updateResult.code == UserPropertyRegistry.UpdateResultCode.OK)
                {
                    if (registratioFormPolicy == 2)
                    {
                        updateResult = _registry.removePropertyDefinition(new UserPropertyId(currentView.Id));
                    }
                    _userPropertyUpdateNeeded = false;
                }
                else if (updateResult.code == UserPropertyRegistry.UpdateResultCode.PROPERTY_EXISTS)
                {
                    NotifyDialog.ShowMessage(Strings.Message, updateResult.message);
                    e.Cancel = true;
                }
            }
        }

        private void DataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only unit cells on Number or Quantity rows get the drop-down-list style and the
            // selection handler; other rows keep the default editing behavior.
            if (e.Control is DataGridViewComboBoxEditingControl && DataGridView.CurrentCell.ColumnIndex == _colUnitName.Index)
            {
                if (_items[DataGridView.CurrentCell.RowIndex].PropType == UserPropertyType.Number
                    || _items[DataGridView.CurrentCell.RowIndex].PropType == UserPropertyType.Quantity)
                {
                    if (_unitNameEditingCtrl != null)
                    {
                        _unitNameEditingCtrl.SelectedIndexChanged -= _unitNameEditingCtrl_SelectedIndexChanged;
                        _unitNameEditingCtrl = null;
                    }
                    _unitNameEditingCtrl = e.Control as ComboBox;
                    // DropDownList prevents typing directly into the combo; new names can only
                    // come through the free-input entry.
                    _unitNameEditingCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
                    _unitNameEditingCtrl.SelectedIndexChanged += _unitNameEditingCtrl_SelectedIndexChanged;
                }
            }
        }

        private void _unitNameEditingCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reacts only when the free-input entry is chosen; picking an ordinary unit is left to
            // the grid.
            if (_unitNameEditingCtrl.SelectedItem.ToString() == Strings.FreeInput)
            {
                // Builds the dialog's choices from the non-blank units other than free input,
                // keeping each one's combo index in a parallel list. The free-input text is then
                // put first with index -1.
                List<string> items = new List<string>();
                List<int> list = new List<int>();
                for( int i =0; i<_unitNameEditingCtrl.Items.Count;i++)
                {
                    string item = _unitNameEditingCtrl.Items[i].ToString();
                    if (!string.IsNullOrEmpty(item) && !string.IsNullOrWhiteSpace(item) && item != Strings.FreeInput)
                    {
                        items.Add(item);
                        list.Add(i);
                    }
                }
                items.Insert(0, Strings.FreeInput);
                list.Insert(0, -1);
                int[] selected = new int[0];
                int[] additionalIndexes = new int[0];
                const StringSelectionFlags selectionFlags = StringSelectionFlags.Null;
                FirstRowStates factoryComboBox = FirstRowStates.ReadyToEdit;
                string[] unitNames = items.ToArray();
                if (Exports.ShowStringSelectValueIDialog(PropertiesDefinitionStrings.OutputDimension, "UnitNameSelectDialog", list.ToArray(),
                           unitNames, (int)selectionFlags,
                           ref selected, ref additionalIndexes, ref factoryComboBox))
                {
                    // With nothing selected, the combo falls back to its first unit. A positive
                    // selection is applied directly as the combo index.
                    if (selected.Length == 0)
                    {
                        _unitNameEditingCtrl.SelectedIndex = 0;
                    }
                    else if (selected[0] > 0)
                    {
                        _unitNameEditingCtrl.SelectedIndex = selected[0];
                    }
                    else
                    {
                        // Any other selection creates a new unit named from the first entry of the
                        // array passed to the dialog. If that entry is still the free-input text,
                        // "(1)" is appended. The loop then counts upward until the name is unique;
                        // for example, an existing "t" gives "t(1)", then "t(2)".
                        string newName = (unitNames[0] == Strings.FreeInput) ? unitNames[0] + "(1)" : unitNames[0];
                        int i = 1;
                        while((_colUnitName as DataGridViewComboBoxColumn).Items.Contains(newName))
                        {
                            newName = string.Format("{0}({1})", unitNames[0], i++);
                        }
                        // The new name goes where free input was, and free input is re-appended to
                        // both the column and the editor. For example, with eight fixed units,
                        // free input moves from index 8 to 9 and the new name takes index 8, which
                        // is then selected.
                        int lastIndex = (_colUnitName as DataGridViewComboBoxColumn).Items.IndexOf(Strings.FreeInput);
                        (_colUnitName as DataGridViewComboBoxColumn).Items.RemoveAt(lastIndex);
                        _unitNameEditingCtrl.Items.RemoveAt(lastIndex);
                        _unitNameEditingCtrl.Items.Add(newName);
                        (_colUnitName as DataGridViewComboBoxColumn).Items.Add(newName);
                        _unitNameEditingCtrl.Items.Add(Strings.FreeInput);
                        (_colUnitName as DataGridViewComboBoxColumn).Items.Add(Strings.FreeInput);
                        _unitNameEditingCtrl.SelectedIndex = lastIndex;
                    }
                }
            }
        }

        void _items_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only item edits matter here. Additions and removals are covered by RowsAdded and
            // RemoveProperties.
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                UserPropertyDefinitionView currentView = _items[e.NewIndex];
                //Change type of cell in DefaultValue column according to selected Property Type
                if (currentView.PropType == UserPropertyType.Bool && !(DataGridView[_colDefaultValue.Index, e.NewIndex] is DataGridViewCheckBoxCell))
                {
                    DataGridView[_colDefaultValue.Index, e.NewIndex] = new DataGridViewCheckBoxCell();
                }
                else if (currentView.PropType == UserPropertyType.DateTime && !(DataGridView[_colDefaultValue.Index, e.NewIndex] is DataGridViewCalendarCell))
                {
                    DataGridView[_colDefaultValue.Index, e.NewIndex] = new DataGridViewCalendarCell();
                }
                else if (currentView.PropType != UserPropertyType.DateTime && DataGridView[_colDefaultValue.Index, e.NewIndex] is DataGridViewCalendarCell)
                {
                    DataGridView[_colDefaultValue.Index, e.NewIndex] = new DataGridViewTextBoxCell();
                }
                else if (currentView.PropType != UserPropertyType.Bool && !(DataGridView[_colDefaultValue.Index, e.NewIndex] is DataGridViewTextBoxCell))
                {
                    DataGridView[_colDefaultValue.Index, e.NewIndex] = new DataGridViewTextBoxCell();
                }
                // When any property of definition changed after validation - update definition in registry
                if (_userPropertyUpdateNeeded)
                {
                    if (!string.IsNullOrEmpty(_items[e.NewIndex].Id))
                    {
                        currentView = _items[e.NewIndex];
                        UserPropertyDefinition dd = new UserPropertyDefinition(currentView.ActivateId(), currentView.DisplayName != null ? currentView.DisplayName : string.Empty,
                            currentView.ActivateDefaultValue());
                        UserPropertyRegistry.UpdateResult updateResult = _registry.updatePropertyDefinition(dd);
                        if (updateResult.code == UserPropertyRegistry.UpdateResultCode.OK)
                        {
                            _userPropertyUpdateNeeded = false;
                        }
                    }
                }
            }
        }

        public override void SetFilters()
        {
            // Collapses the inherited filter area by giving it no size and setting the second row
            // of its parent layout to zero height.
            DataGridViewFilter.Size = Size.Empty;
            (DataGridViewFilter.Parent as TableLayoutPanel).RowStyles[1].Height = 0.0F;
        }

        public class UnitNameComboBoxCell : DataGridViewComboBoxCell
        {
            /// <summary>
            /// Shows the unit only for rows whose type text is decimal number or decimal formula;
            /// other rows are painted with an empty value and made read-only, without changing the
            /// stored unit.
            /// </summary>
            protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
            {
                string propType = (string)DataGridView["ColPropertyType", rowIndex].Value;
                if (propType == PropertiesDefinitionStrings.DecimalNumber || propType == PropertiesDefinitionStrings.DecimalFormula)
                {
                    // Shared cells report RowIndex -1, and setting ReadOnly on a shared cell
                    // throws, so the flag is changed only for unshared cells.
                    if (RowIndex >= 0)
                    {
                        ReadOnly = false;
                    }
                    base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                }
                else
                {
                    if (RowIndex >= 0)
                    {
                        ReadOnly = true;
                    }
                    base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, "", "", errorText, cellStyle, advancedBorderStyle, paintParts);
                }
            }
        }

        /// <summary>
        /// Used as the type column's template. A new row's value must match one of the column's
        /// items, or the combo cell reports a formatting error.
        /// </summary>
        public class PropertyTypeComboBoxCell : DataGridViewComboBoxCell
        {
            /// <summary>
            /// Overrides the default value for a new row, which remains 
            /// null in the base DataGridViewComboBoxCell type.
            /// </summary>
            public override object DefaultNewRowValue
            {
                get
                {
                    return PropertiesDefinitionStrings.Text;
                }
            }
        }
    }
}
