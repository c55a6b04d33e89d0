/*
 * Base dialog that lets the user map each layer of an imported translation file to a Strakon
 * layer, in a grid bound to _bindingList rows of ImportTranslationFileLayerView. The grid is bound
 * only on Load, so a subclass must fill _bindingList before then, and it must also supply the
 * import column header. Editing a row's number links it to an existing layer from _layerList or to
 * a layer already created in this dialog (kept in _newLayers), or else creates a new layer named
 * after the import layer. _oldValueForDelete carries a row's previous number from validation into
 * the change handler, so a created layer that no row uses any more can be dropped. The settings
 * button renumbers all created layers from a chosen start number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Imagery;
using Fensarex.StrakonDialogs.Admin;
using Fensarex.StrakonDialogs.PropertiesDialog;
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;

using DataGridView = Fensarex.DialogsBase.Controls.DataGridView;

namespace Fensarex.StrakonDialogs
{
    public abstract partial class ImportTranslationFileLayerDialog : Dialog
    {
        /// <summary>
        /// Exclusive upper bound for layer numbers: the view's number setter accepts only 0 to
        /// MAX_LAYER_COUNT - 1, and RebuildLayerNumberColumn never searches at or above it.
        /// </summary>
        public static int MAX_LAYER_COUNT = 1000;

        /// <summary>
        /// Not assigned in this class; Load binds whatever it holds. Every handler casts the item
        /// at a grid row index to ImportTranslationFileLayerView, so grid rows and list items must
        /// stay in the same order.
        /// </summary>
        protected IBindingList _bindingList;
        /// <summary>
        /// Existing Strakon layers, fetched once in the constructor and only read afterwards.
        /// </summary>
        protected LayerList _layerList;
        /// <summary>
        /// Layers created in this dialog for rows whose number matches no existing layer. They are
        /// offered in the picker beside _layerList and are rebuilt from scratch by
        /// RebuildLayerNumberColumn.
        /// </summary>
        protected List<Layer> _newLayers;
        /// <summary>
        /// First number RebuildLayerNumberColumn tries when it renumbers created layers; it is
        /// changed through the settings dialog.
        /// </summary>
        protected int _defaultStrakonLayerNum;
        /// <summary>
        /// Number of the created layer a row pointed to before its number cell was edited, or -1
        /// when there is none. It is set in CellValidating and consumed in CellValueChanged.
        /// </summary>
        private int _oldValueForDelete = -1;

        public ImportTranslationFileLayerDialog()
            : base()
        {
            InitializeComponent();
            AutoFocusControl = _dataGridView;
            _dataGridView.AutoGenerateColumns = false;

            // Ok Button Setup
            _okButton.Click += HandleOkButtonClick;
            // Cancel Button Setup
            _cancelButton.Click += HandleCancelButtonClick;

            LayoutMainControl(_mainPanel);

            _layerList = Strakon.GetLayerList();
            _newLayers = new List<Layer>();

            // Validation runs before the edited value is committed, so this handler still sees the
            // row's old number.
            _dataGridView.CellValidating += _dataGridView_CellValidating;

            SetOptionButtons();
            // AutoGenerateColumns is off, so the data properties are wired by hand here;
            // _importLayerNumberColumn and the picker column are given no data property.
            InitDataGridView();
        }

        /// <summary>
        /// Adds the settings button that opens ImportLayerDialogSettingsModel; being virtual,
        /// subclasses can change the button set.
        /// </summary>
        protected virtual void SetOptionButtons()
        {
            _optionButtonsPanel.AddButton("_settingsButton", IconId20X20.Settings, ImportTranslationFileStrings.LayerDefaultSettingHelp, _settingsButton_Click, false);
        }

        private void InitDataGridView()
        {
            // The header comes from the abstract ImportLayerColumnName, so each subclass names its
            // own import column.
            _dataGridView.Columns[_importLayerColumn.Index].HeaderText = ImportLayerColumnName;
            _dataGridView.Columns[_importLayerColumn.Index].DataPropertyName = "ImportLayerName";
            _dataGridView.Columns[_importColumn.Index].DataPropertyName = "Import";
            _dataGridView.Columns[_strakonLayerNumberColumn.Index].DataPropertyName = "StrakonLayerNumber";
            _dataGridView.Columns[_strakonLayerNameColumn.Index].DataPropertyName = "StrakonLayerName";
        }


        protected abstract string ImportLayerColumnName { get; }

        // Ok-Button was clicked
        /// <summary>Called after pressing the Ok button</summary>
        protected virtual void HandleOkButtonClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        // Cancel-Button was clicked
        /// <summary>Called after pressing the Cancel button</summary>
        protected virtual void HandleCancelButtonClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }


        private void ImportTranslationFileLayerDialog_Load(object sender, EventArgs e)
        {
            // RowsAdded is handled only while binding, so each row created from _bindingList gets
            // its editable state from its Import flag once; later changes go through
            // CellValueChanged.
            _dataGridView.RowsAdded += _dataGridView_RowsAdded;
            _dataGridView.DataSource = _bindingList;
            _dataGridView.RowsAdded -= _dataGridView_RowsAdded;
        }

        private void _dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // RowsAdded can report a block of rows, so every row from RowIndex to RowIndex +
            // RowCount - 1 is updated.
            for (int i = 0; i < e.RowCount; i++)
            {
                DisableStrakonValues(_dataGridView.Rows[e.RowIndex + i]);
            }
        }

        private void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.RowIndex < 0) || (e.ColumnIndex < 0))
            {
                return;
            }
            // Opens the layer picker only for the picker column, only when that cell is not
            // read-only, and only when MultiselectPrep returns true.
            if ((e.ColumnIndex == _layerSelectDialogColumn.Index) && !_dataGridView[e.ColumnIndex, e.RowIndex].ReadOnly && _dataGridView.MultiselectPrep(e.RowIndex))
            {
                // The clicked row's current number preselects the picker, and the picker writes
                // the chosen number back into it.
                int selected = (_bindingList[e.RowIndex] as ImportTranslationFileLayerView).StrakonLayerNumberAsInt;
                int index = 0;
                LayerList args = new LayerList();
                args.IndexInputLayer = _layerList.IndexInputLayer;

                // The picker lists existing and created layers together, sorted ascending by
                // number via CompareLayers, on a fresh LayerList so that _layerList.Items is left
                // unchanged.
                List<Layer> offeredLayers = new List<Layer>();
                offeredLayers.AddRange(_layerList.Items);
                offeredLayers.AddRange(_newLayers);
                offeredLayers.Sort(CompareLayers);
                args.Items = offeredLayers;
                if (Exports.ShowLayerSelectionDialog(Strings.LayerTitle, args, ref selected))
                {
                    // The choice is applied only if it matches an offered layer. It is then
                    // written to every selected row whose number cell is editable.
                    if ((index = args.Items.FindIndex(l => l.Number == selected)) > -1)
                    {
                        foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                        {
                            if (!_dataGridView[_strakonLayerNumberColumn.Index, row.Index].ReadOnly)
                            {
                                row.Cells[_strakonLayerNumberColumn.Index].Value = args.Items[index].Number;
                            }
                        }
                    }
                }
            }
        }

        private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Remember the old number only when the row's Strakon name equals its import name,
            // which is how the create branch of CellValueChanged names a layer; every other edit
            // clears the marker.
            if ((e.ColumnIndex == _strakonLayerNumberColumn.Index) && (_bindingList[e.RowIndex] as ImportTranslationFileLayerView).StrakonLayerName.Equals((_bindingList[e.RowIndex] as ImportTranslationFileLayerView).ImportLayerName))
            {
                _oldValueForDelete = (_bindingList[e.RowIndex] as ImportTranslationFileLayerView).StrakonLayerNumberAsInt;
            }
            else
            {
                _oldValueForDelete = -1;
            }
        }

        private void _dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.RowIndex < 0) || (e.ColumnIndex < 0))
            {
                return;
            }

            // The handler detaches itself while it writes to other cells so those writes don't
            // re-enter it, and it is reattached at the end.
            _dataGridView.CellValueChanged -= _dataGridView_CellValueChanged;
            if (e.ColumnIndex == _importColumn.Index)
            {
                if (_dataGridView.MultiselectPrep(e.RowIndex))
                {
                    foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                    {
                        // The clicked row's new checkbox value is copied to every selected row,
                        // and each of those rows gets its editable cells updated to match.
                        row.Cells[_importColumn.Index].Value = _dataGridView[e.ColumnIndex, e.RowIndex].Value;
                        DisableStrakonValues(_dataGridView.Rows[row.Index]);
                    }
                }
            }
            else if (e.ColumnIndex == _strakonLayerNumberColumn.Index)
            {
                string layerName;
                int layerNumber;
                // The cell holds the number as text. Existing layers are checked before created
                // ones, so an existing Strakon layer wins if both use the number, and a value that
                // doesn't parse falls through to the create branch.
                bool parsed = Int32.TryParse(_dataGridView[e.ColumnIndex, e.RowIndex].Value.ToString(), out layerNumber);
                if (parsed && LayerNumberInLayerList(layerNumber, out layerName))
                {
                    (_bindingList[e.RowIndex] as ImportTranslationFileLayerView).StrakonLayerName = layerName;
                    (_bindingList[e.RowIndex] as ImportTranslationFileLayerView).NewLayer = false;
                    // Linked to an existing Strakon layer: the row takes over that layer's name,
                    // and the name cell is greyed because that name isn't edited here.
                    _dataGridView.SetReadOnlyCellStyle(DataGridView.ReadOnlyCellType.Grey, _dataGridView[_strakonLayerNameColumn.Index, e.RowIndex]);
                }
                else if (parsed && LayerNumberInNewLayerList(layerNumber, out layerName))
                {
                    (_bindingList[e.RowIndex] as ImportTranslationFileLayerView).StrakonLayerName = layerName;
                    (_bindingList[e.RowIndex] as ImportTranslationFileLayerView).NewLayer = true;
                    _dataGridView.SetReadOnlyCellStyle(DataGridView.ReadOnlyCellType.Reset, _dataGridView[_strakonLayerNameColumn.Index, e.RowIndex]);
                    // The row moved from one created layer to another, so the one it had before is
                    // removed from _newLayers once no row uses it.
                    if (_oldValueForDelete > -1)
                    {
                        Layer toDelete = _newLayers.Find(l => l.Number == _oldValueForDelete);
                        // The old layer is removed only when no row, including this one, still
                        // refers to its number. Example: if rows A and B use created layer 500 and
                        // A moves to created layer 501, layer 500 stays because B still uses it.
                        if (toDelete != null && !_bindingList.Cast<ImportTranslationFileLayerView>().Any(v => v.StrakonLayerNumberAsInt == _oldValueForDelete))
                        {
                            _newLayers.Remove(toDelete);
                            _oldValueForDelete = -1;
                        }
                    }
                }
                else
                {
                    (_bindingList[e.RowIndex] as ImportTranslationFileLayerView).StrakonLayerName = (_bindingList[e.RowIndex] as ImportTranslationFileLayerView).ImportLayerName;
                    (_bindingList[e.RowIndex] as ImportTranslationFileLayerView).NewLayer = true;
                    _dataGridView.SetReadOnlyCellStyle(DataGridView.ReadOnlyCellType.Reset, _dataGridView[_strakonLayerNameColumn.Index, e.RowIndex]);
                    _newLayers.Add(new Layer() { Text = (_bindingList[e.RowIndex] as ImportTranslationFileLayerView).StrakonLayerName, Number = (_bindingList[e.RowIndex] as ImportTranslationFileLayerView).StrakonLayerNumberAsInt });
                }
                // The marker is cleared whichever branch ran, so it never carries over to a later
                // edit.
                _oldValueForDelete = -1;
            }
            else if (e.ColumnIndex == _strakonLayerNameColumn.Index)
            {
                // Rows on the same number share one layer, so a new name is copied to every row
                // with that number. It is then copied to the matching entry in _newLayers, so the
                // picker shows the new name.
                foreach (DataGridViewRow row in _dataGridView.Rows)
                {
                    if (row.Cells[_strakonLayerNumberColumn.Index].Value.ToString().Equals(_dataGridView[_strakonLayerNumberColumn.Index, e.RowIndex].Value))
                    {
                        row.Cells[_strakonLayerNameColumn.Index].Value = _dataGridView[_strakonLayerNameColumn.Index, e.RowIndex].Value;
                    }
                }
                foreach (var layer in _newLayers)
                {
                    if (layer.Number == (_bindingList[e.RowIndex] as ImportTranslationFileLayerView).StrakonLayerNumberAsInt)
                    {
                        layer.Text = (_bindingList[e.RowIndex] as ImportTranslationFileLayerView).StrakonLayerName;
                        break;
                    }
                }
            }
            _dataGridView.CellValueChanged += _dataGridView_CellValueChanged;
        }

        private void _dataGridView_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if ((e.ColumnIndex < 0) || (e.RowIndex < 0))
            {
                return;
            }
            // A checkbox cell keeps its new state uncommitted while it is in edit mode; ending the
            // edit on mouse up commits it at once, so CellValueChanged runs on the click itself.
            if ((e.ColumnIndex == _importColumn.Index) && _dataGridView[e.ColumnIndex, e.RowIndex].IsInEditMode)
            {
                _dataGridView.EndEdit();
            }
        }

        private void _settingsButton_Click(object sender, EventArgs e)
        {
            ImportLayerDialogSettingsModel model = new ImportLayerDialogSettingsModel(_defaultStrakonLayerNum);
            if (model.ShowDialog() == DialogResult.OK)
            {
                // On OK the new start number is kept, and every created layer is renumbered from
                // it at once.
                _defaultStrakonLayerNum = model.DefaultLayer.Value;
                RebuildLayerNumberColumn();
            }
        }

        /// <summary>
        /// Looks the number up among existing Strakon layers; on a miss, layerName is empty and
        /// false is returned.
        /// </summary>
        protected bool LayerNumberInLayerList(int layerNumber, out string layerName)
        {
            Layer layer = _layerList.Items.Find(l => l.Number == layerNumber);
            if (layer != null)
            {
                layerName = layer.Text;
                return true;
            }
            layerName = string.Empty;
            return false;
        }

        /// <summary>
        /// Same lookup as LayerNumberInLayerList, but among the layers created in this dialog.
        /// </summary>
        protected bool LayerNumberInNewLayerList(int layerNumber, out string layerName)
        {
            Layer layer = _newLayers.Find(l => l.Number == layerNumber);
            if (layer != null)
            {
                layerName = layer.Text;
                return true;
            }
            layerName = string.Empty;
            return false;
        }

        /// <summary>
        /// Clears all created layers and gives each NewLayer row a fresh number, searching upward
        /// from _defaultStrakonLayerNum for numbers that no existing layer uses. Rows that shared
        /// an old number share the new one through translatedLayerNumbers. Example: with start 10
        /// and existing layers 10 and 11, where new rows A and B use 500 and C uses 501, A gets 12,
        /// B reuses 12 and C gets 13.
        /// </summary>
        protected void RebuildLayerNumberColumn()
        {
            // ensure that previously created missing layers stay the same
            Dictionary<int, int> translatedLayerNumbers = new Dictionary<int, int>();
            _newLayers.Clear();
            int layerNumber = _defaultStrakonLayerNum;
            foreach (ImportTranslationFileLayerView row in _bindingList)
            {
                string existingLayerName = string.Empty;
                // define a new layer number for missing layers
                if (row.NewLayer)
                {
                    if (translatedLayerNumbers != null && translatedLayerNumbers.ContainsKey(row.StrakonLayerNumberAsInt))
                    {
                        row.StrakonLayerNumber = translatedLayerNumbers[row.StrakonLayerNumberAsInt].ToString();
                        continue;
                    }
                    // If no free number is left below MAX_LAYER_COUNT, the row keeps its old
                    // number and no layer is recorded for it.
                    while (layerNumber < MAX_LAYER_COUNT)
                    {
                        if (!LayerNumberInLayerList(layerNumber, out existingLayerName))
                        {
                            translatedLayerNumbers.Add(row.StrakonLayerNumberAsInt, layerNumber);
                            row.StrakonLayerNumber = layerNumber.ToString();
                            _newLayers.Add(new Layer() { Number = layerNumber, Text = row.StrakonLayerName});
                            // The counter moves past the assigned number, because created layers
                            // are not in _layerList and the next row would otherwise get the same
                            // number.
                            ++layerNumber;
                            break;
                        }
                        ++layerNumber;
                    }
                }
            }
        }



        /// <summary>
        /// Orders layers ascending by Number for List.Sort; layers with equal numbers compare as 0.
        /// </summary>
        public int CompareLayers(Layer a, Layer b)
        {
            if (a.Number == b.Number)
            {
                return 0;
            }
            else if (a.Number < b.Number)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }



        /// <summary>
        /// True when the number belongs to either an existing layer or a created layer.
        /// </summary>
        protected bool LayerNumberInUse(int number)
        {
            bool numInUse = false;
            if (_newLayers.Count > 0)
            {
                numInUse = _newLayers.Exists(l => l.Number == number);
            }
            numInUse |= _layerList.Items.Exists(l => l.Number == number);
            return numInUse;
        }

        /// <summary>
        /// Sets which Strakon cells of a row can be edited, based on its Import checkbox. Unticked
        /// rows grey the number, name and picker cells. Ticked rows free the number and picker
        /// cells, and free the name cell only for created layers, since existing layers keep their
        /// own names.
        /// </summary>
        private void DisableStrakonValues(DataGridViewRow row)
        {
            if (!(row.Cells[_importColumn.Index] as DataGridViewCheckBoxCell).Value.Equals(true))
            {
                // Import checkBox is false => disable all cells
                _dataGridView.SetReadOnlyCellStyle(DataGridView.ReadOnlyCellType.Grey, _dataGridView[_strakonLayerNumberColumn.Index, row.Index]);
                _dataGridView.SetReadOnlyCellStyle(DataGridView.ReadOnlyCellType.Grey, _dataGridView[_strakonLayerNameColumn.Index, row.Index]);
                _dataGridView.SetReadOnlyCellStyle(DataGridView.ReadOnlyCellType.Grey, _dataGridView[_layerSelectDialogColumn.Index, row.Index]);
            }
            else
            {
                // enable cells
                _dataGridView.SetReadOnlyCellStyle(DataGridView.ReadOnlyCellType.Reset, _dataGridView[_strakonLayerNumberColumn.Index, row.Index]);
                _dataGridView.SetReadOnlyCellStyle(DataGridView.ReadOnlyCellType.Reset, _dataGridView[_layerSelectDialogColumn.Index, row.Index]);
                if ((_bindingList[row.Index] as ImportTranslationFileLayerView).NewLayer)
                {
                    _dataGridView.SetReadOnlyCellStyle(DataGridView.ReadOnlyCellType.Reset, _dataGridView[_strakonLayerNameColumn.Index, row.Index]);
                }
                else
                {
                    _dataGridView.SetReadOnlyCellStyle(DataGridView.ReadOnlyCellType.Grey, _dataGridView[_strakonLayerNameColumn.Index, row.Index]);
                }
            }
        }

        /// <summary>
        /// Properties model behind the settings button, holding one layer field for the start
        /// number of created layers.
        /// </summary>
        public class ImportLayerDialogSettingsModel : StrakonPropertiesModel
        {
            public StrakonLayerField DefaultLayer;

            public ImportLayerDialogSettingsModel(int layerNumberForUnknown)
            {
                StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
                InitializeFields(builder);
                // The field exists only after InitializeFields has created it through the builder,
                // so the starting value is set afterwards.
                DefaultLayer.Value = layerNumberForUnknown;
            }

            protected void InitializeFields(StrakonPropertiesModelBuilder builder)
            {
                builder.RootCategory(PdfImportTranslationDialogsStrings.LayerUnknownAmends, null);
                builder.StrakonLayerField(out DefaultLayer, PdfImportTranslationDialogsStrings.LayerUnknownAmends, PdfImportTranslationDialogsStrings.LayerUnknownAmendsHelp).AdditionalAllowed(true).ShowAllPossibleLayers();
            }

            public DialogResult ShowDialog()
            {
                // The caller reads DefaultLayer only when this returns OK.
                return StrakonPropertiesDialog.ShowDialog(Fensarex.DialogsBase.PropertiesDialog.PropertiesDialogStyle.Minimal, this, PdfImportTranslationDialogsStrings.PdfImportTranslationFileLayerDialogTitle, "PdfImportLayerDialogSettingsModel", false);
            }
        }
    }
}
