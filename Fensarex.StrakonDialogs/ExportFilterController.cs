/*
 * Drives a grid-and-toolbar editor for export filters, where each filter is a named list of
 * property sets together with the properties to export from each set. All data lives in
 * ExportFilterModel: the grid is bound to its Items list, and the toolbar handlers create, open,
 * save, save under a new name or delete filters, and add, remove or edit property sets through the
 * model. After actions that can change the filter or the selection, updateButtons works out which
 * toolbar buttons are enabled or visible from the current filter name, the item count and the grid
 * selection. The title shows the filter name once a filter is opened, created or saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fensarex.DialogsBase.Controls;
using Fensarex.Imagery;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Selects project properties to export filter
    /// </summary>
    public class ExportFilterController : UniversalDataSelectController
    {
        /// <summary>
        /// The model is passed in rather than created here, so the caller can still use it after
        /// the dialog closes.
        /// </summary>
        private ExportFilterModel _model;

        public ExportFilterController(ExportFilterModel model)
        {
            this._model = model;
            // Plain title until a filter is opened or created; UpdateTitleText then adds the name.
            this.Title.Text = PropertySetsExportFilterStrings.ExportFilter;
        }

        private void UpdateTitleText()
        {
            // Example: with filter "Walls" open, the title reads the base text, then " - Walls".
            // The suffix passed on marks a standalone project in upper case and is empty
            // otherwise; nothing is called when no handler is set.
            this.Title.Text = (PropertySetsExportFilterStrings.ExportFilter + " - " + _model.ActualFilterName );
            UpdateTitleByPathAlias?.Invoke("annotation", "export-filters.json", Strakon.IsStandaloneProject() ? (" [" + Strings.SelfSufficient.ToUpper() + "]") : string.Empty);
        }

        #region Buttons

        /// <summary>
        /// Opens a export filter, where a pset can be added and a name
        /// </summary>
        private void openExportFilterButton_Click(object sender, EventArgs e)
        {
            // Loading another filter would replace unsaved edits, so the user must confirm first;
            // Cancel keeps the current filter open.
            if (this._model.ExportFilterChanged)
            {
                if (DialogsBase.NotifyDialog.ShowMessage(Strings.MessageBox_Hint, PropertySetsExportFilterStrings.MessageSaveChangesFirst, DialogsBase.NotifyButtonSet.OkCancel) == DialogsBase.NotifyDialogResult.Cancel)
                    return;
            }
            DialogsBase.StringSelectDialog dialog = new DialogsBase.StringSelectDialog(PropertySetsExportFilterStrings.OpenExportFilter, "ShowAllExportFilters", _model.ExportFilterNames, DialogsBase.StringSelectionFlags.Null);
            // Stays null when no filter name is set, so the list opens with nothing preselected.
            string[] preSelectedNames = null;
            if (this._model.ActualFilterName != null)
            {
                preSelectedNames = new string[] { this._model.ActualFilterName };
            }
            // The names serve as both display texts and values, so the selected value is the
            // filter name that is passed to LoadExportFilter.
            dialog.SetTextsAndValues(_model.ExportFilterNames, _model.ExportFilterNames, preSelectedNames);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // A filter is loaded only when exactly one line results; any other count leaves
                // the current filter as it was.
                if (dialog.Lines.Count() == 1)
                {
                    _model.LoadExportFilter(dialog.GetSelectedValues<string>().GetValue(0) as string);
                    UpdateTitleText();
                }
            }
            // Runs whether or not a filter was loaded, so the buttons match the model after the
            // list closes.
            updateButtons();
        }

        /// <summary>
        /// Saves the actual export filter with all changes
        /// </summary>
        private void saveExportFilterButton_Click(object sender, EventArgs e)
        {
            _model.SaveActualExportFilter();
            UpdateTitleText();
        }

        /// <summary>
        /// Saves a export filter and ask for a new name
        /// </summary>
        private void saveAsExportFilterButton_Click(object sender, EventArgs e)
        {
            string name = "";
            // A false return means the request was dismissed, and the handler stops without a
            // message.
            if (!OneRequest.ShowOneRequestDialog("SaveNewExportFilterNameRequest", PropertySetsExportFilterStrings.ChooseExportFilterName, "", null, ref name, false))
                return;
            if (!(name == String.Empty))
            {
                // A duplicate name is refused with a two-line hint: the first line is the
                // exists-message followed by the name in quotes and a period, e.g. for "Walls" it
                // ends in "Walls".; the second asks for another name.
                if (_model.IsFilterNameUnique(name))
                {
                    _model.SaveNewExportFilter(name);
                    UpdateTitleText();
                }
                else
                {
                    string[] lines = { string.Format("{0} \"{1}\".", PropertySetsExportFilterStrings.MessageFilterNameAlreadyExist, name), PropertySetsExportFilterStrings.MessagePleaseEnterNewName };
                    DialogsBase.NotifyDialog.ShowMessage(Strings.MessageBox_Hint, lines, DialogsBase.NotifyButtonSet.Ok);
                }
            }
            else
            {
                // An empty name shows the name request text again as a hint, using the default
                // button set.
                DialogsBase.NotifyDialog.ShowMessage(Strings.MessageBox_Hint, PropertySetsExportFilterStrings.ChooseExportFilterName, default(DialogsBase.NotifyButtonSet));
            }
        }

        /// <summary>
        /// Opens a dialog to add a PSet to the export filter
        /// </summary>
        private void addPSetToExportFilterButton_Click(object sender, EventArgs e)
        {
            // An empty ActualFilterName stands for no open filter; the editing handlers and
            // updateButtons all test for it.
            if (this._model.ActualFilterName == string.Empty)
            {
                DialogsBase.NotifyDialog.ShowMessage(Strings.MessageBox_Hint, PropertySetsExportFilterStrings.MessageChooseOneExportFilter, DialogsBase.NotifyButtonSet.Ok);
                return;
            }
            // create string array for string selection
            List<DkPropApi.PropertySetDefinition> notExcludedPropertySets =this._model.NotExcludedPropertySets;
            // Names and IDs come from the same list in the same order, so selection text i maps to
            // ID i; picking the second name yields the second set's ID.
            string[] names = this._model.ToIdsAndNames(notExcludedPropertySets);
            DkPropApi.PropertySetId[] IDs = this._model.ToIds(notExcludedPropertySets);

            // An empty list means every property set is already in the filter, so the hint says so
            // and no selection dialog opens.
            if (names.Count() == 0)
            {
                DialogsBase.NotifyDialog.ShowMessage(Strings.MessageBox_Hint, PropertySetsExportFilterStrings.MessageAllPSetsSelected, DialogsBase.NotifyButtonSet.Ok);
                return;
            }
            
            DialogsBase.StringSelectDialog dialog = new DialogsBase.StringSelectDialog(PropertySetsExportFilterStrings.AddPSetToExportFilter, "ExportFilterShowAllPropertySets", names, DialogsBase.StringSelectionFlags.Null);
            dialog.SetTextsAndValues(IDs, names, null);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The selected values are the IDs set as values above, not the displayed names.
                _model.AddPropertySetsToFilter(dialog.GetSelectedValues<DkPropApi.PropertySetId>());
            }
            updateButtons();
        }

        /// <summary>
        /// Deletes the selected property sets from the export filter
        /// </summary>
        private void deleteSelectedPSetsFromExportFilterButton_Click(object sender, EventArgs e)
        {
            if (this._model.ActualFilterName == string.Empty)
            {
                DialogsBase.NotifyDialog.ShowMessage(Strings.MessageBox_Hint, PropertySetsExportFilterStrings.MessageChooseOneExportFilter, DialogsBase.NotifyButtonSet.Ok);
                return;
            }
            // Each selected row is removed from the filter by its item's Id, then from Items, the
            // list the grid is bound to.
            foreach (DataGridViewRow selectedRow in this.DataGridView.SelectedRows)
            {
                _model.DeletePropertySetsFromFilter(this._model.Items[selectedRow.Index].Id);
                _model.Items.RemoveAt(selectedRow.Index);
            }
            updateButtons();
        }

        /// <summary>
        /// Opens a dialog to edit the ignored property from the actual export filter
        /// </summary>
        private void editSelectedPSetButton_Click(object sender, EventArgs e)
        {
            if (_model.Items != null && _model.Items.Count > 0)
            {
                List<string> preSelectedIds = new List<string>();
                // The IDs are copied into a new list, so the settings dialog works on its own list
                // and the item changes only when OK assigns that list back.
                preSelectedIds.AddRange(_model.Items[this.DataGridView.SelectedRows[0].Index].IncludedPropertiesIds);
                // Only the first selected row is edited; updateButtons enables this button only
                // when exactly one row is selected.
                if (PropertySetExportSettingsDialog.ShowDialog(_model.Items[this.DataGridView.SelectedRows[0].Index].DisplayName, _model.Items[this.DataGridView.SelectedRows[0].Index].Properties, ref preSelectedIds) == DialogResult.OK)
                {
                    _model.Items[this.DataGridView.SelectedRows[0].Index].IncludedPropertiesIds = preSelectedIds;
                }
            }
            else
            {
                // Reached when Items is null or empty, that is, when the open filter holds no
                // property sets or no filter is loaded.
                DialogsBase.NotifyDialog.ShowMessage(Strings.MessageBox_Hint, PropertySetsExportFilterStrings.MessageChooseOneExportFilter, DialogsBase.NotifyButtonSet.Ok);
            }
        }

        /// <summary>
        /// Deletes the actual export filter
        /// </summary>
        private void deleteExportFilterButton_Click(object sender, EventArgs e)
        {
            if (this._model.ActualFilterName == string.Empty)
            {
                DialogsBase.NotifyDialog.ShowMessage(Strings.MessageBox_Hint, PropertySetsExportFilterStrings.MessageChooseOneExportFilter, DialogsBase.NotifyButtonSet.Ok);
                return;
            }
            // The confirmation names the filter through the format string; Cancel keeps it.
            if (DialogsBase.NotifyDialog.ShowMessage(Strings.MessageBox_Hint, string.Format(PropertySetsExportFilterStrings.MessageDeleteExportFilter, this._model.ActualFilterName), DialogsBase.NotifyButtonSet.OkCancel) == DialogsBase.NotifyDialogResult.Cancel)
                return;

            _model.DeleteActualExportFilter();
            // The title goes back to the base text without the deleted filter's name.
            this.Title.Text = PropertySetsExportFilterStrings.ExportFilter;
            updateButtons();
        }

        /// <summary>
        /// Runs the same name checks as save-as, but creates an empty filter under the new name
        /// instead of saving the current one, then refreshes the title and the buttons.
        /// </summary>
        private void createNewFilterButton_Click(object sender, EventArgs e)
        {
            string name = "";
            if (!OneRequest.ShowOneRequestDialog("SaveNewExportFilterNameRequest", PropertySetsExportFilterStrings.ChooseExportFilterName, "", null, ref name, false))
                return;
            if (!(name == String.Empty))
            {
                if (_model.IsFilterNameUnique(name))
                {
                    _model.CreateNewExportFilter(name);
                    UpdateTitleText();
                    updateButtons();
                }
                else
                {
                    string[] lines = { string.Format("{0} \"{1}\".", PropertySetsExportFilterStrings.MessageFilterNameAlreadyExist, name), PropertySetsExportFilterStrings.MessagePleaseEnterNewName };
                    DialogsBase.NotifyDialog.ShowMessage(Strings.MessageBox_Hint, lines, DialogsBase.NotifyButtonSet.Ok);
                    return;
                }
            }
            else
            {
                DialogsBase.NotifyDialog.ShowMessage(Strings.MessageBox_Hint, PropertySetsExportFilterStrings.ChooseExportFilterName, DialogsBase.NotifyButtonSet.Ok);
            }
        }

        private void usePSetDescriptionsAsExportNamesButton_Click(object sender, EventArgs e)
        {
            // Both mode buttons use this handler; flipping the flag and then calling updateButtons
            // swaps which of the two is visible.
            this._model.UsePSetDescriptionsAsExportNames = !this._model.UsePSetDescriptionsAsExportNames;
            updateButtons();
        }

        #endregion //buttons

        #region Base Members

        /// <summary>
        /// Sets the buttons on the toolbar
        /// </summary>
        protected override void SetOptionButtons()
        {
            // Buttons are registered by name, and updateButtons enables and shows them by the same
            // names, so a name changed here must also be changed there. Create and open are never
            // disabled by updateButtons.
            this.OptionButtonsPanel.AddButton("createNewFilterButton", IconId20X20.NewFileClearAll, PropertySetsExportFilterStrings.CreateNewExportFilter, new EventHandler(this.createNewFilterButton_Click), true);
            this.OptionButtonsPanel.AddButton("openExportFilterButton", IconId20X20.EasyPrintOpenDesignView, PropertySetsExportFilterStrings.OpenExportFilter, new EventHandler(this.openExportFilterButton_Click), true);
            this.OptionButtonsPanel.AddButton("saveExportFilterButton", IconId20X20.Save, PropertySetsExportFilterStrings.SaveExportfilter, new EventHandler(this.saveExportFilterButton_Click), true);
            this.OptionButtonsPanel.AddButton("saveAsExportFilterButton", IconId20X20.SaveAs, PropertySetsExportFilterStrings.SaveAsExportFilter, new EventHandler(this.saveAsExportFilterButton_Click), true);
            this.OptionButtonsPanel.AddButton("deleteActualFilterButton", IconId20X20.Laberatory, PropertySetsExportFilterStrings.DeleteExportFilter, new EventHandler(this.deleteExportFilterButton_Click), true);
            this.OptionButtonsPanel.AddButton("addPSetToExportFilterButton", IconId20X20.AdornerCrossOut, PropertySetsExportFilterStrings.AddPSetToExportFilterHelp, new EventHandler(this.addPSetToExportFilterButton_Click), true);
            this.OptionButtonsPanel.AddButton("deleteSelectedPSetsFromExportFilterButton", IconId20X20.AdornerCrossOut, PropertySetsExportFilterStrings.DeleteSelectedPSetsFromExportFilter, new EventHandler(this.deleteSelectedPSetsFromExportFilterButton_Click), true);
            this.OptionButtonsPanel.AddButton("editSelectedPSetButton", IconId20X20.AdornerCrossOut, PropertySetsExportFilterStrings.EditSelectedPSet, new EventHandler(this.editSelectedPSetButton_Click), true);

            // Both entries call the same toggle handler; only one is visible at a time, and it
            // shows the current mode.
            this.OptionButtonsPanel.AddButton("usePSetDescriptionsAsExportNamesButton", IconId20X20.ConnectorType, PropertySetsExportFilterStrings.UsePSetDescriptionsAsExportName, new EventHandler(this.usePSetDescriptionsAsExportNamesButton_Click), true);
            this.OptionButtonsPanel.AddButton("usePSetNamesAsExportNamesButton", IconId20X20.AccessAndView, PropertySetsExportFilterStrings.UsePSetNameAsExportName, new EventHandler(this.usePSetDescriptionsAsExportNamesButton_Click), true);            

            // Sets the starting enabled and visible state of the buttons.
            updateButtons();
        }

        private void updateButtons()
        {
            bool arePropertySetAvailable = false;
            bool arePropertySetsInFilter = false;
            bool arePropertySetsSelectedInFilter = false;
            bool isUseExportNameOn = false;
            // Without an open filter every flag stays false: save, save-as, delete, add, edit and
            // delete-selected are disabled, the descriptions button is hidden, and the names
            // button is visible but disabled.
            if (this._model.ActualFilterName != string.Empty)
            {
                arePropertySetAvailable = true;
                if (this._model.Items.Count > 0)
                {
                    arePropertySetsInFilter = true;
                    // Edit needs exactly one selected row that maps to an existing item; e.g. with
                    // 3 items, selecting row 1 enables it, while selecting two rows does not.
                    // Delete-selected only needs the filter to have items.
                    if (this.DataGridView.SelectedRows.Count == 1 && this.DataGridView.SelectedRows[0].Index < this._model.Items.Count)
                    {
                        arePropertySetsSelectedInFilter = true;
                    }
                }
                isUseExportNameOn = this._model.UsePSetDescriptionsAsExportNames;
            }

            this.OptionButtonsPanel.SetEnabledButtonByName("editSelectedPSetButton", arePropertySetsSelectedInFilter);
            this.OptionButtonsPanel.SetEnabledButtonByName("deleteSelectedPSetsFromExportFilterButton", arePropertySetsInFilter);
            
            this.OptionButtonsPanel.SetEnabledButtonByName("saveExportFilterButton", arePropertySetAvailable);
            this.OptionButtonsPanel.SetEnabledButtonByName("saveAsExportFilterButton", arePropertySetAvailable);
            this.OptionButtonsPanel.SetEnabledButtonByName("deleteActualFilterButton", arePropertySetAvailable);
            this.OptionButtonsPanel.SetEnabledButtonByName("addPSetToExportFilterButton", arePropertySetAvailable);


            this.OptionButtonsPanel.SetEnabledButtonByName("usePSetNamesAsExportNamesButton", arePropertySetAvailable);
            this.OptionButtonsPanel.SetVisibleButtonByName("usePSetDescriptionsAsExportNamesButton", isUseExportNameOn);
            this.OptionButtonsPanel.SetVisibleButtonByName("usePSetNamesAsExportNamesButton", !isUseExportNameOn);
        }
        /// <summary>
        /// Hooked to the grid's SelectionChanged in InitializeDataGridView, so the buttons follow
        /// the selection.
        /// </summary>
        private void SelectionChanged(object sender, EventArgs args)
        {
            updateButtons();
        }

        public override void InitializeDataGridView()
        {
            // Columns are defined by hand with AutoGenerateColumns off, so only these two appear;
            // their DataPropertyName values bind to each item's DisplayName and
            // NumberIncludedProps members.
            this.DataGridView.AutoGenerateColumns = false;
            this.DataGridView.Columns.Clear();
            DataGridViewTextBoxColumn col0 = new DataGridViewTextBoxColumn();
            col0.Name = "ColDisplayName";
            col0.DataPropertyName = "DisplayName";
            col0.ReadOnly = true;
            col0.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col0.HeaderText = PropertySetsExportFilterStrings.PropertySet;

            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            col1.Name = "ColNumberIncludedProps";
            col1.DataPropertyName = "NumberIncludedProps";
            col1.ReadOnly = true;
            col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col1.HeaderText = PropertySetsExportFilterStrings.ExportedProperties;

            this.DataGridView.Columns.Add(col0);
            this.DataGridView.Columns.Add(col1);

            this.DataGridView.AllowUserToAddRows = false;
            this.DataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Binding to the model's Items list is what lets the handlers use a row index directly
            // as an index into Items.
            this.DataGridView.DataSource = this._model.Items;
            this.DataGridView.SelectionChanged += this.SelectionChanged;
        }

        public override void SetFilters()
        {
            this.DataGridViewFilter.SetDataGridViewAndRows(this.DataGridView, null);
            List<GridFilter> filters = new List<GridFilter>();
            // The single filter works on column index 0, the property set display-name column.
            filters.Add(new GridFilter(Strings.Name, Strings.Name, new int[] { 0 }));
            this.DataGridViewFilter.SetFilters(filters);
            this.DataGridViewFilter.UpdateMenuItemsCheckedState();
        }

        #endregion //Base Members
    }
}
