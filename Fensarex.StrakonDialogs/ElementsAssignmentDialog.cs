/*
 * Provides a modal Windows Forms dialog for editing which layer each element type is assigned to,
 * and it runs in one of two modes. In the general mode the grid has one row per element type plus
 * a flag for specific assignments. In the specific mode the grid lists named assignments with
 * conditions for a single element type. The static entry points build an ElementsAssignmentModel,
 * fill it, show the dialog, and write the model's data back only when the result is OK. Clicking a
 * general row's flag cell opens a nested specific dialog with its own fresh model, then sets the
 * flag from that model. The grid is bound to the model's BindingList, and its rows are mapped to
 * list items by matching the grid row index to the list index.
 */
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Imagery;
using Fensarex.StrakonDialogs.Admin;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonUtil;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs
{
    public class ElementsAssignmentDialog : Dialog
    {
        /// <summary>
        /// General rows are bound to ElementName and SpecificAssignment; Specific rows are bound to
        /// AssignmentName and Condition instead.
        /// </summary>
        public enum AssignmentTypeEnum { General, Specific }

        /// <summary>
        /// Set once in the constructor, and read by SetButtonState, InitDataGridView, the click
        /// handler and Load to choose between the two grid layouts.
        /// </summary>
        private AssignmentTypeEnum AssignmentType { get; set; }
        /// <summary>
        /// Owns the BindingList behind the grid, and also supplies Layers, Mode, LayerSetName,
        /// ElementType and ConditionsReadOnly to the handlers.
        /// </summary>
        private ElementsAssignmentModel _model;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel _mainPanel;
        private DialogsBase.Controls.DataGridView _dataGridView;
        private IconButtonLarge _layerAdminButton;
        private IconButtonLarge _deleteButton;
        private DataGridViewTextBoxColumn _elementColumn;
        private DataGridViewTextBoxColumn _layerNumberColumn;
        private DataGridViewTextBoxColumn _layerNameColumn;
        private ImageBooleanColumn _specificAssignmentColumn;

        /// <summary>
        /// The model and type must be stored before SetButtonState and InitDataGridView, because
        /// both read them. AutoGenerateColumns is turned off before DataSource is set, so the grid
        /// keeps only the four designer columns and binds them through the DataPropertyName values
        /// set in InitDataGridView.
        /// </summary>
        public ElementsAssignmentDialog(AssignmentTypeEnum type, ElementsAssignmentModel model)
        {
            this.InitializeComponent();
            this.MinimumSize = new System.Drawing.Size(354, 254);
            this.LayoutMainControl(_mainPanel);

            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            this._dataGridView.CellValueChanged += new DataGridViewCellEventHandler(this._dataGridView_CellValueChanged);

            this._model = model;
            this.AssignmentType = type;

            // Only ever makes the delete button visible, and only in Specific mode; in General
            // mode the button keeps the visibility it was loaded with.
            SetButtonState();
            
            this._dataGridView.AutoGenerateColumns = false;
            InitDataGridView();
            this._dataGridView.DataSource = this._model.BindingList;

            if (type == AssignmentTypeEnum.Specific)
            {
                // The specific variant gets its own dialog id, and its title is the element type's
                // name followed by a suffix.
                this._dialogId = "SpecificElementAssignmentDialog";
                Text = _model.ElementType.ToString() + " " + ElementsAssignmentDialogStrings.Specific;
            }
        }

        private void SetToolTips()
        {
            SetToolTip(_layerAdminButton, AdminModelStrings.LayerAdmin);
            SetToolTip(_deleteButton, ElementsAssignmentDialogStrings.DeleteSelectedAssignments);
        }

        private void SetButtonState()
        {
            if (AssignmentType == AssignmentTypeEnum.Specific)
            {
                this._deleteButton.Visible = true;
            }
        }

        /// <summary>
        /// Applies the per-mode column layout. In General mode the row set is fixed and the element
        /// column stays read-only from the designer. In Specific mode the name column is editable
        /// and new rows can be added only when the conditions are not read-only. These icons
        /// replace the images that InitializeComponent loaded from resources.
        /// </summary>
        private void InitDataGridView()
        {
            this._specificAssignmentColumn.ImageCheckOn = Images.GetIcon(IconId12X12.Select);
            this._specificAssignmentColumn.ImageCheckOff = Images.GetIcon(IconId12X12.RadioFalse);
            this._specificAssignmentColumn.ImageEmpty = Images.GetIcon(IconId12X12.Select);

            if (AssignmentType == AssignmentTypeEnum.General)
            {
                this._dataGridView.AllowUserToAddRows = false;

                // General columns are made non-sortable; the click and Load handlers index
                // _model.BindingList by grid row index, which relies on the grid keeping the
                // list's order.
                this._dataGridView.Columns[this._elementColumn.Index].DataPropertyName = "ElementName";
                _dataGridView.Columns[_elementColumn.Index].SortMode = DataGridViewColumnSortMode.NotSortable;
                _dataGridView.Columns[_layerNumberColumn.Index].SortMode = DataGridViewColumnSortMode.NotSortable;
                _dataGridView.Columns[_layerNameColumn.Index].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            else
            {
                if (!_model.ConditionsReadOnly)
                {
                    this._dataGridView.AllowUserToAddRows = true;

                    this._dataGridView.Columns[this._elementColumn.Index].Name = "AssignmentName";
                    this._dataGridView.Columns[this._elementColumn.Index].HeaderText = Strings.Name;
                    this._dataGridView.Columns[this._elementColumn.Index].ReadOnly = false;
                    this._dataGridView.Columns[this._elementColumn.Index].DataPropertyName = "AssignmentName";
                }
                else // set name, basic layer, factory settings
                {
                    this._dataGridView.AllowUserToAddRows = false;

                    this._dataGridView.Columns[this._elementColumn.Index].Name = "AssignmentName";
                    this._dataGridView.Columns[this._elementColumn.Index].HeaderText = Strings.Name;
                    this._dataGridView.Columns[this._elementColumn.Index].DataPropertyName = "AssignmentName";
                }
            }

            // The layer columns are bound the same way in both modes; the layer name column is
            // filled by the model, for example by UpdateLayerNames after a layer admin session.
            this._dataGridView.Columns[this._layerNumberColumn.Index].Name = "LayerNumber";
            this._dataGridView.Columns[this._layerNumberColumn.Index].DataPropertyName = "LayerNumber";
            this._dataGridView.Columns[this._layerNameColumn.Index].Name = "LayerName";
            this._dataGridView.Columns[this._layerNameColumn.Index].DataPropertyName = "LayerName";

            // The last column shows the specific-assignment flag in General mode and the condition
            // in Specific mode.
            if (AssignmentType == AssignmentTypeEnum.General)
            {
                this._dataGridView.Columns[this._specificAssignmentColumn.Index].DataPropertyName = "SpecificAssignment";
                _dataGridView.Columns[this._specificAssignmentColumn.Index].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            else
            {
                this._dataGridView.Columns[this._specificAssignmentColumn.Index].HeaderText = ElementsAssignmentDialogStrings.Conditions;
                this._dataGridView.Columns[this._specificAssignmentColumn.Index].DataPropertyName = "Condition";
                _dataGridView.Columns[this._specificAssignmentColumn.Index].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Grid settings are loaded under the key "Grid" after the base settings, and saved before
        /// them.
        /// </summary>
        protected override void LoadSettings(Util.Settings settings)
        {
            base.LoadSettings(settings);
            ControlSettings.LoadGridSettings(settings, "Grid", this._dataGridView);
        }

        protected override void SaveSettings(Util.Settings settings)
        {
            ControlSettings.SaveGridSettings(settings, "Grid", this._dataGridView);
            base.SaveSettings(settings);
        }

        /// <summary>
        /// Clicks on headers or on the new-row placeholder do nothing. Clicks on a layer column
        /// open a layer picker. Clicks on the last column open either the nested specific dialog
        /// (General mode) or a property editor (Specific mode).
        /// </summary>
        private void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;
            if (e.RowIndex == _dataGridView.NewRowIndex)
                return;

            if (e.ColumnIndex == _layerNumberColumn.Index || e.ColumnIndex == _layerNameColumn.Index)
            {
                // Continues only if MultiselectPrep accepts the clicked row; the picked layer is
                // then written to every row in SelectedRows, not only the one that was clicked.
                if (this._dataGridView.MultiselectPrep(e.RowIndex))
                {
                    int currentIndex = 0;
                    // The current layer number is read from the cell's text, for example "12"
                    // gives 12; text that does not parse leaves the value at 0.
                    int.TryParse(this._dataGridView.Rows[e.RowIndex].Cells[_layerNumberColumn.Index].Value.ToString(), out currentIndex);
                    int newIndex = 0;
                    // currentIndex is passed by ref, so the number chosen in the picker comes back
                    // in it. ValidateLayerNumber then turns that number into newIndex, a position
                    // in Layers.Items, and the cells receive that item's Number as text.
                    if (Exports.ShowLayerSelectionDialog(Strings.LayerTitle, this._model.Layers, ref currentIndex))
                    {
                        if (this._model.ValidateLayerNumber(currentIndex, out newIndex))
                        {
                            // Mono opens the current cell's editor at this click's mouse-down: its old text would be saved
                            // over the picked layer when the edit ends.
                            if (Type.GetType("Mono.Runtime") != null)
                                this._dataGridView.EndEdit();
                            foreach (DataGridViewRow row in this._dataGridView.SelectedRows)
                            {
                                row.Cells[_layerNumberColumn.Index].Value = this._model.Layers.Items[newIndex].Number.ToString();
                            }
                        }
                    }
                }
            }
            else if (e.ColumnIndex == _specificAssignmentColumn.Index && AssignmentType == AssignmentTypeEnum.General)
            {
                // Cells locked by Load through enableCell are read-only, so they ignore the click.
                if (this._dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
                {
                    return;
                }

                ElementsAssignmentModel.ElementTypeEnum type;
                // The row's ElementName is parsed as an element type; a name that is not a member
                // of the enum does nothing.
                if (ElementsAssignmentModel.ElementTypeEnum.TryParse(
                             (_model.BindingList[e.RowIndex] as ElementGeneralAssignmentDataView).ElementName, out type))
                {
                    int defaultLayer = 0;
                    // Only Rebar and Mesh hand their current row layer to the nested dialog as its
                    // default; every other type passes 0.
                    if (type == ElementsAssignmentModel.ElementTypeEnum.Rebar
                        || type == ElementsAssignmentModel.ElementTypeEnum.Mesh)
                    {
                        defaultLayer = (_model.BindingList[e.RowIndex] as ElementGeneralAssignmentDataView).LayerNumberAsInt;
                    }

                    bool hasAssignments;
                    bool assignemnetResult = false;
                    // Regular mode opens the plain nested dialog; any other mode opens the
                    // layer-set variant for _model.LayerSetName.
                    if (_model.Mode == ElementsAssignmentModel.UserMode.REGULAR)
                    {
                        assignemnetResult = ShowElementSpecificAssignmentDialog(type, defaultLayer, out hasAssignments);
                    }
                    else
                    {
                        assignemnetResult = ShowElementSpecificAssignmentForLayerSetDialog(type, defaultLayer, out hasAssignments, _model.LayerSetName);
                    }

                    // If the nested dialog is cancelled, the flag is left as it was. On OK, the
                    // flag becomes true when the nested model reports any specific assignments and
                    // false otherwise, and the value reaches SpecificAssignment through the
                    // binding.
                    if (assignemnetResult)
                    {
                        if (hasAssignments)
                        {
                            this._dataGridView.Rows[e.RowIndex].Cells[
                                this._specificAssignmentColumn.Index].Value = true;
                        }
                        else
                        {
                            this._dataGridView.Rows[e.RowIndex].Cells[
                                this._specificAssignmentColumn.Index].Value = false;
                        }
                    }
                }
            }
            else if (e.ColumnIndex == this._specificAssignmentColumn.Index && AssignmentType == AssignmentTypeEnum.Specific)
            {
                // When conditions are read-only, no condition editor is opened.
                if (_model.ConditionsReadOnly)
                    return;

                ElementsAssignmentModel.ElementTypeEnum elementType = this._model.ElementType;
                // The set name is empty in regular mode, and the model's layer set name in every
                // other mode.
                string setName = _model.Mode == ElementsAssignmentModel.UserMode.REGULAR ? string.Empty : _model.LayerSetName;
                StrakonInterfaces.DialogConfiguration.SpecificAssignmentData data;
                // The property editor is chosen by element type: DatumLevels, Measures, Texts and
                // Hatch each have their own, and every other type uses the ElementData editor.
                // Each editor receives the row's DataSource, and after it closes the row's layer
                // is copied from data.Layer, so a layer picked inside the editor appears in the
                // grid.
                if (elementType == ElementsAssignmentModel.ElementTypeEnum.DatumLevels)
                {
                    data = (_model.BindingList[e.RowIndex] as ElementSpecificAssignmentDataView).DataSource as StrakonInterfaces.DialogConfiguration.DatumLevelData;
                    PropertiesDialog.DatumLevelCorrectionModel.ShowDialog(PropertiesDialog.DatumLevelCorrectionModel.Mode.LayerSelection, data as StrakonInterfaces.DialogConfiguration.DatumLevelData, setName);
                }
                else if (elementType == ElementsAssignmentModel.ElementTypeEnum.Measures)
                {
                    data = (_model.BindingList[e.RowIndex] as ElementSpecificAssignmentDataView).DataSource as StrakonInterfaces.DialogConfiguration.StraightDimensionData;
                    PropertiesDialog.StraightDimensionCorrectionModel.ShowDialog(PropertiesDialog.StraightDimensionCorrectionModel.Mode.LayerSelection, data as StrakonInterfaces.DialogConfiguration.StraightDimensionData, setName);
                }
                else if (elementType == ElementsAssignmentModel.ElementTypeEnum.Texts)
                {
                    data = (_model.BindingList[e.RowIndex] as ElementSpecificAssignmentDataView).DataSource as StrakonInterfaces.DialogConfiguration.TextData;
                    PropertiesDialog.TextCorrectionModel.ShowDialog(PropertiesDialog.TextCorrectionModel.Mode.LayerSelection, data as StrakonInterfaces.DialogConfiguration.TextData, setName);
                }
                else if (elementType == ElementsAssignmentModel.ElementTypeEnum.Hatch)
                {
                    data = (_model.BindingList[e.RowIndex] as ElementSpecificAssignmentDataView).DataSource as StrakonInterfaces.DialogConfiguration.HatchData;
                    PropertiesDialog.HatchSettingsModel.ShowDialog(PropertiesDialog.HatchSettingsModel.Mode.Selection, data as StrakonInterfaces.DialogConfiguration.HatchData, setName);
                }
                else
                {
                    data = (_model.BindingList[e.RowIndex] as ElementSpecificAssignmentDataView).DataSource as StrakonInterfaces.DialogConfiguration.ElementData;
                    PropertiesDialog.ElementDataCorrectionModel.ShowDialog(PropertiesDialog.ElementDataCorrectionModel.Mode.LayerSelection, data as StrakonInterfaces.DialogConfiguration.ElementData, setName);
                }
                (_model.BindingList[e.RowIndex] as ElementSpecificAssignmentDataView).LayerNumberAsInt = data.Layer;
            }
        }

        /// <summary>
        /// In Specific mode, an edit to the name cell is passed to CreateUniqueString with the
        /// edited row and column and an ordinal, case-insensitive comparison.
        /// </summary>
        private void _dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.AssignmentType == AssignmentTypeEnum.Specific)
            {
                if (e.ColumnIndex == this._elementColumn.Index)
                {
                    this._dataGridView.CreateUniqueString(e.RowIndex, _elementColumn.Index, StringComparison.OrdinalIgnoreCase);
                }
            }
        }

        /// <summary>
        /// Setting DialogResult to OK closes the modal form, so ShowDialog returns OK and the
        /// static entry points write the model back.
        /// </summary>
        private void _okButton_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Regular mode opens the application's layer admin dialog, and layer-set edit mode opens
        /// the admin model in layer-set-specific layer view for this set. In every mode the model
        /// then reloads its layer list and names, so the pickers and the name column reflect any
        /// changes made there.
        /// </summary>
        private void _layerAdminButton_Click(object sender, EventArgs e)
        {
            if (_model.Mode == ElementsAssignmentModel.UserMode.REGULAR)
            {
                Services.Strakon.ShowLayerAdminDialog();
            }
            else if (_model.Mode == ElementsAssignmentModel.UserMode.FORLAYERSETEDIT)
            {
                AdminModelActivator.ActivateLayerAdminModelDialog((int)AdminModel.EditingModeEnum.LayerSetSpecific, (int)AdminModel.AdministrationViewEnum.LayerAdmin_LayerView, _model.LayerSetName);
            }

            _model.SetLayerList();
            _model.UpdateLayerNames();
        }

        /// <summary>
        /// If a current cell exists but nothing is selected, its row is selected first so the
        /// delete acts on it; the new-row placeholder is never removed.
        /// </summary>
        private void _deleteButton_Click(object sender, EventArgs e)
        {
            if (this._dataGridView.CurrentCell != null)
            {
                if (this._dataGridView.SelectedCells.Count==0)
                {
                    this._dataGridView.CurrentRow.Selected = true;
                }
            }

            foreach (DataGridViewRow dr in this._dataGridView.SelectedRows)
            {
                if (!this._dataGridView.Rows[dr.Index].IsNewRow)
                {
                    // The model is told about the deletion while the item is still at that index,
                    // before the grid removes the bound row.
                    _model.SpecificBindingListDeletingItem(dr.Index);
                    this._dataGridView.Rows.Remove(dr);
                }
            }
        }

        /// <summary>
        /// Runs after binding has created the rows. In General mode, the CadWiz package locks only
        /// the flag cells of three element types, while every other package locks all flag cells.
        /// In Specific mode, all condition cells are locked only when conditions are read-only.
        /// </summary>
        private void ElementsAssignmentDialog_Load(object sender, EventArgs e)
        {
            if (AssignmentType == AssignmentTypeEnum.General)
            {
                if (Config.StrakonPackage == StrakonPackage.CadWiz)
                {
                    DisableEditSpecificAssignmentCells();
                }
                else
                {
                    DisableAllCells();
                }
            }
            else if (AssignmentType == AssignmentTypeEnum.Specific)
            {
                if (_model.ConditionsReadOnly)
                {
                    DisableAllCells();
                }
            }
        }

        /// <summary>
        /// For SlabFacades, Supporter and FormattedTexts rows, the model's SpecificAssignment flag
        /// is also cleared before the cell is locked, so these rows never carry a specific
        /// assignment.
        /// </summary>
        private void DisableEditSpecificAssignmentCells()
        {
            foreach (DataGridViewRow row in this._dataGridView.Rows)
            {
                if (!row.IsNewRow)
                {
                    if ((_model.BindingList[row.Index] as ElementGeneralAssignmentDataView).ElementName.Equals(ElementsAssignmentModel.ElementTypeEnum.SlabFacades.ToString())
                        || (_model.BindingList[row.Index] as ElementGeneralAssignmentDataView).ElementName.Equals(ElementsAssignmentModel.ElementTypeEnum.Supporter.ToString())
                        || (_model.BindingList[row.Index] as ElementGeneralAssignmentDataView).ElementName.Equals(ElementsAssignmentModel.ElementTypeEnum.FormattedTexts.ToString()))
                    {
                        (_model.BindingList[row.Index] as ElementGeneralAssignmentDataView).SpecificAssignment = false;
                        enableCell(this._dataGridView.Rows[row.Index].Cells[this._specificAssignmentColumn.Index], false);
                    }
                }
            }
        }

        private void DisableAllCells()
        {
            foreach (DataGridViewRow row in this._dataGridView.Rows)
            {
                if (!row.IsNewRow)
                {
                    enableCell(this._dataGridView.Rows[row.Index].Cells[this._specificAssignmentColumn.Index], false);
                }
            }
        }

        /// <summary>
        /// Locking makes the cell read-only and paints it light gray; unlocking restores the
        /// column's default background.
        /// </summary>
        private void enableCell(DataGridViewCell dc, bool enabled)
        {
            dc.ReadOnly = !enabled;
            if (enabled)
                dc.Style.BackColor = dc.OwningColumn.DefaultCellStyle.BackColor;
            else
                dc.Style.BackColor = Color.LightGray;
        }   

        /// <summary>
        /// Returns Cancel without showing anything when administration is forbidden. The two ref
        /// lists are parallel inputs for the general rows, and they are overwritten from the model
        /// only on OK.
        /// </summary>
        public static DialogResult ShowElementAssignmentDialog(ref List<int> assignmentLayerNumbers, ref List<bool> specificAssignments)
        {
            if (StrakonPackages.IsAdministrationForbidden())
                return DialogResult.Cancel;

            ElementsAssignmentModel model = new ElementsAssignmentModel();
            model.FillGeneralViewModelItems(assignmentLayerNumbers, specificAssignments);
            ElementsAssignmentDialog dlg = new ElementsAssignmentDialog(AssignmentTypeEnum.General, model);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                model.GetAllGeneralAssignmentsData(ref assignmentLayerNumbers, ref specificAssignments);
                return DialogResult.OK;
            }

            return DialogResult.Cancel;
        }

        /// <summary>
        /// The layer-set variant gives the set name to the model, which loads and stores the
        /// general data for that set itself, storing only on OK.
        /// </summary>
        public static DialogResult ShowElementAssignmentForLayerSetDialog(string setName)
        {
            ElementsAssignmentModel model = new ElementsAssignmentModel(setName);
            model.FillGeneralViewModelItemsForSetEdit();
            ElementsAssignmentDialog dlg = new ElementsAssignmentDialog(AssignmentTypeEnum.General, model);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                model.SetGeneralAssignmentsDataForSetEdit();
                return DialogResult.OK;
            }

            return DialogResult.Cancel;
        }

        /// <summary>
        /// Each call builds a fresh model filled for one element type and its default layer. On OK
        /// the model stores the assignments and reports whether any exist; on cancel both the
        /// return value and hasAssignments are false.
        /// </summary>
        private bool ShowElementSpecificAssignmentDialog(ElementsAssignmentModel.ElementTypeEnum type, int defaultLayer, out bool hasAssignments)
        {
            ElementsAssignmentModel model = new ElementsAssignmentModel();
            model.FillSpecificViewModelItems(type, defaultLayer);
            ElementsAssignmentDialog dlg = new ElementsAssignmentDialog(AssignmentTypeEnum.Specific, model);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                model.SetElementSpecificAssignments();
                hasAssignments = model.HasSpecificAssignments();
                return true;
            }

            hasAssignments = false;
            return false;
        }

        /// <summary>
        /// Matches ShowElementSpecificAssignmentDialog, except that the model is constructed with
        /// the layer set name.
        /// </summary>
        private bool ShowElementSpecificAssignmentForLayerSetDialog(ElementsAssignmentModel.ElementTypeEnum type, int defaultLayer, out bool hasAssignments, string setName)
        {
            ElementsAssignmentModel model = new ElementsAssignmentModel(setName);
            model.FillSpecificViewModelItems(type, defaultLayer);
            ElementsAssignmentDialog dlg = new ElementsAssignmentDialog(AssignmentTypeEnum.Specific, model);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                model.SetElementSpecificAssignments();
                hasAssignments = model.HasSpecificAssignments();
                return true;
            }

            hasAssignments = false;
            return false;
        }

        /// <summary>
        /// Disposes the designer container, when it was created, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a panel holding the two buttons and the grid, with the columns in the order
        /// element, layer number, layer name, flag; layout and texts come from resources. Full-row
        /// selection gives SelectedRows whole rows for the layer picker and for deletion. User row
        /// deletion is off, so rows are removed only through the delete button. CellClick is wired
        /// here, while the OK and CellValueChanged handlers are wired in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElementsAssignmentDialog));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._deleteButton = new IconButtonLarge();
            this._layerAdminButton = new IconButtonLarge();
            this._dataGridView = new DialogsBase.Controls.DataGridView();
            this._elementColumn = new DataGridViewTextBoxColumn();
            this._layerNumberColumn = new DataGridViewTextBoxColumn();
            this._layerNameColumn = new DataGridViewTextBoxColumn();
            this._specificAssignmentColumn = new ImageBooleanColumn();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Controls.Add(this._deleteButton);
            this._mainPanel.Controls.Add(this._layerAdminButton);
            this._mainPanel.Controls.Add(this._dataGridView);
            this._mainPanel.Name = "_mainPanel";
            // 
            // _deleteButton
            // 
            this._deleteButton.Icon = IconId20X20.Delete;
            resources.ApplyResources(this._deleteButton, "_deleteButton");
            this._deleteButton.Marked = false;
            this._deleteButton.Name = "_deleteButton";
            this._deleteButton.UseVisualStyleBackColor = true;
            this._deleteButton.Click += new System.EventHandler(this._deleteButton_Click);
            // 
            // _layerAdminButton
            // 
            this._layerAdminButton.Icon = IconId20X20.LayerAdmin;
            resources.ApplyResources(this._layerAdminButton, "_layerAdminButton");
            this._layerAdminButton.Marked = false;
            this._layerAdminButton.Name = "_layerAdminButton";
            this._layerAdminButton.UseVisualStyleBackColor = true;
            this._layerAdminButton.Click += new System.EventHandler(this._layerAdminButton_Click);
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowAddRow = true;
            this._dataGridView.AllowPaste = true;
            this._dataGridView.AllowPrint = true;
            this._dataGridView.AllowUserToDeleteRows = false;
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            this._dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this._elementColumn,
            this._layerNumberColumn,
            this._layerNameColumn,
            this._specificAssignmentColumn});
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this._dataGridView.CellClick += new DataGridViewCellEventHandler(this._dataGridView_CellClick);
            // 
            // _elementColumn
            // 
            this._elementColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this._elementColumn, "_elementColumn");
            this._elementColumn.Name = "_elementColumn";
            this._elementColumn.ReadOnly = true;
            this._elementColumn.Resizable = DataGridViewTriState.True;
            // 
            // _layerNumberColumn
            // 
            this._layerNumberColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this._layerNumberColumn, "_layerNumberColumn");
            this._layerNumberColumn.Name = "_layerNumberColumn";
            // 
            // _layerNameColumn
            // 
            this._layerNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this._layerNameColumn, "_layerNameColumn");
            this._layerNameColumn.Name = "_layerNameColumn";
            // 
            // _specificAssignmentColumn
            // 
            resources.ApplyResources(this._specificAssignmentColumn, "_specificAssignmentColumn");
            this._specificAssignmentColumn.ImageCheckOff = ((System.Drawing.Image)(resources.GetObject("_specificAssignmentColumn.ImageCheckOff")));
            this._specificAssignmentColumn.ImageCheckOn = ((System.Drawing.Image)(resources.GetObject("_specificAssignmentColumn.ImageCheckOn")));
            this._specificAssignmentColumn.ImageEmpty = ((System.Drawing.Image)(resources.GetObject("_specificAssignmentColumn.ImageEmpty")));
            this._specificAssignmentColumn.ImageVisibility = ImageBooleanColumn.ImageVisibilityOptions.Always;
            this._specificAssignmentColumn.Name = "_specificAssignmentColumn";
            this._specificAssignmentColumn.Resizable = DataGridViewTriState.False;
            this._specificAssignmentColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // ElementsAssignmentDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonSet = Dialog.StandardButtonSets.OkCancel;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "ElementsAssignmentDialog";
            this.Load += new System.EventHandler(this.ElementsAssignmentDialog_Load);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
