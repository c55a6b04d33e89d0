/*
 * Shows a grid that maps the layers of an imported external file to target layers and writes the
 * result back into the caller's layer lists. The user can change targets by hand, reset them,
 * point them all at the input layer, or load them from a .dia translation file. A static
 * ShowDialog fills the grid from two index-paired LayerLists and runs the form. On OK it copies
 * each row back by import layer number and returns the chosen mode as an integer. A one-shot
 * ListChanged handler, armed on Load and re-armed after each bulk change, switches the mode to
 * Manual as soon as the list changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using Fensarex.DialogsBase;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DrawingData;

namespace Fensarex.StrakonDialogs
{
    internal class ExternalFilesImportTranslationLayerDialog : ImportTranslationFileLayerDialog
    {
        /// <summary>
        /// The numeric values are what the static ShowDialog methods read from and write back to
        /// the caller's mode argument. Incoming values never map to SpecificAssignment; that value
        /// is only reached through its button.
        /// </summary>
        private enum Diaken
        {
            Manual = 1,
            DiaDia = 2,
            InputLayer = 3,
            TranslationFile = 4,
            SpecificAssignment = 6,
        }

        protected override String ImportLayerColumnName => ExternalFilesImportTranslationLayerStrings.ExternalFileLayerName;
        protected int Eltype { get; set; }
        /// <summary>
        /// Starts as DiaDia but is overwritten by ShowDialog before the form appears; only the
        /// value held when the form closes with OK is returned.
        /// </summary>
        private Diaken _mode = Diaken.DiaDia;

        public ExternalFilesImportTranslationLayerDialog()
        {
            this.Text = ExternalFilesImportTranslationLayerStrings.Title;
            _bindingList = new SortableBindingList<ExternalFileImportLayerView>();
            InitDataGridViewColumns();
            // ListChanged is only attached on Load, so the FillBindingList call that ShowDialog
            // makes before showing the form does not count as a manual edit.
            this.Load += ExternalFilesImportTranslationLayerDialog_Load;
        }

        /// <summary>
        /// Lists every .dia file in the folder of translationFilePath by name without extension and
        /// preselects the one whose name matches that path's file name exactly (case-sensitive).
        /// Earlier items are cleared so a second call does not duplicate entries.
        /// </summary>
        public void InitComboBox(string translationFilePath)
        {
            _translationFileComboBox.Visible = true;

            var tt = new ToolTip();
            tt.SetToolTip(_translationFileComboBox, ExternalFilesImportTranslationLayerStrings.TranslationFileNameComboBoxToolTip);

            if (_translationFileComboBox.Items.Count != 0)
            {
                _translationFileComboBox.Items.Clear();
            }
            var preSelectedTranslationFile = Path.GetFileNameWithoutExtension(translationFilePath);
            foreach (var filePath in Directory.GetFiles(Path.GetDirectoryName(translationFilePath), "*.dia"))
            {
                var macroName = Path.GetFileNameWithoutExtension(filePath);
                _translationFileComboBox.Items.Add(macroName);
                if (macroName.Equals(preSelectedTranslationFile))
                {
                    _translationFileComboBox.SelectedItem = macroName;
                }
            }
            // Attached only after the preselection, so choosing the initial entry does not load a
            // file.
            _translationFileComboBox.SelectedIndexChanged += _translationFileComboBox_SelectedIndexChanged;
        }

        private void _translationFileComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Set first; the ListChanged handler is then detached so refilling the list below
            // cannot turn this into Manual.
            _mode = Diaken.TranslationFile;
            _bindingList.ListChanged -= _bindingList_ListChanged;
            var importLayers = new LayerList();
            var assignedLayers = new LayerList();

            if (_bindingList.Count > 0)
            {
                importLayers.Items = new List<Layer>();
                assignedLayers.Items = new List<Layer>();
            }

            // The current rows are copied into two parallel lists, row i giving index i in both,
            // as the starting assignment that the macro file read may change.
            List<Layer> importLayersList = importLayers.Items.ToList();
            List<Layer> assignedLayersList = assignedLayers.Items.ToList();
            foreach (ExternalFileImportLayerView layer in _bindingList)
            {
                importLayersList.Add(new Layer { Number = layer.ImportLayerNumber, Text = layer.ImportLayerName });
                assignedLayersList.Add(new Layer { Number = layer.StrakonLayerNumberAsInt, Text = layer.StrakonLayerName });
            }
            importLayers.Items = importLayersList;
            assignedLayers.Items = assignedLayersList;

            // The selected name gets .dia appended with no directory. Eltype, set by the second
            // ShowDialog overload, is passed along, and both lists go by ref so the call may
            // replace them.
            Services.Strakon.ReadLayerAssignmentFromMacroFile(_translationFileComboBox.SelectedItem.ToString() + ".dia",
                Eltype, ref importLayers, ref assignedLayers);

            FillBindingList(importLayers, assignedLayers);
            // Re-armed so a later user edit switches the mode to Manual.
            _bindingList.ListChanged += _bindingList_ListChanged;
        }

        /// <summary>
        /// Makes the import layer number column visible and binds it to
        /// ExternalFileImportLayerView.ImportLayerNumber; the other columns only get localized
        /// headers.
        /// </summary>
        private void InitDataGridViewColumns()
        {
            _dataGridView.Columns[_importLayerNumberColumn.Index].Visible = true;
            _dataGridView.Columns[_importLayerNumberColumn.Index].HeaderText = ExternalFilesImportTranslationLayerStrings.ImportLayerNrColumnName;
            _dataGridView.Columns[_importLayerNumberColumn.Index].DataPropertyName = "ImportLayerNumber";

            _dataGridView.Columns[_importLayerColumn.Index].HeaderText = ExternalFilesImportTranslationLayerStrings.ImportLayerNameColumnName;

            _dataGridView.Columns[_strakonLayerNumberColumn.Index].HeaderText = ExternalFilesImportTranslationLayerStrings.StrakonLayerNrColumnName;

            _dataGridView.Columns[_strakonLayerNameColumn.Index].HeaderText = ExternalFilesImportTranslationLayerStrings.StrakonLayerNameColumnName;
        }

        /// <summary>
        /// Rebuilds the rows from index-paired items of the two lists; Zip stops at the shorter
        /// list, so surplus items get no row. The Text of each assigned Layer object is overwritten
        /// in place with the name the row shows, so the caller's lists change too. A target number
        /// missing from the drawing's layers is looked up in _newLayers, and if absent there it is
        /// added once under the import layer's name. Example: 'Walls' to 7, then 'Doors' to 7, with
        /// 7 unknown, adds {7, Walls} once and both rows show 7 Walls as new.
        /// </summary>
        private void FillBindingList(LayerList importLayers, LayerList assignedLayers)
        {
            _bindingList.Clear();
            foreach (var layers in importLayers.Items.Zip(assignedLayers.Items,
                (i, a) => new { ImportLayer = i, AssignedLayer = a }))
            {
                String newLayerName = String.Empty;
                var isNewLayer = false;
                var layerExists = LayerNumberInLayerList(layers.AssignedLayer.Number, out newLayerName);
                // Set before the existence check; when the number is not found, one of the two
                // branches below replaces it.
                layers.AssignedLayer.Text = newLayerName;

                if (!layerExists)
                {
                    if (LayerNumberInNewLayerList(layers.AssignedLayer.Number, out newLayerName))
                    {
                        isNewLayer = true;
                        layers.AssignedLayer.Text = newLayerName;
                    }
                    else
                    {
                        _newLayers.Add(new Layer { Number = layers.AssignedLayer.Number, Text = layers.ImportLayer.Text });
                        isNewLayer = true;
                        layers.AssignedLayer.Text = layers.ImportLayer.Text;
                    }
                }

                // Every row starts with Import set to true; GetValues turns a cleared flag into
                // target number -1.
                _bindingList.Add(new ExternalFileImportLayerView(layers.ImportLayer.Number,
                                                                 layers.ImportLayer.Text,
                                                                 layers.AssignedLayer.Number,
                                                                 layers.AssignedLayer.Text,
                                                                 true,
                                                                 isNewLayer));
            }
        }

        /// <summary>
        /// Adds three buttons: reset targets to the import numbers, set all targets to the input
        /// layer, or close with the specific-assignment mode.
        /// </summary>
        protected override void SetOptionButtons()
        {
            _optionButtonsPanel.AddButton("_resetChangesButton", IconId20X20.SYSTEM_RECYCLE, ExternalFilesImportTranslationLayerStrings.ResetChanges, _resetChangesButton_Click, true);
            _optionButtonsPanel.AddButton("_currentLayerButton", IconId20X20.LAYERVIEW_CURRENTLAYERCIRCLE, ExternalFilesImportTranslationLayerStrings.AsCurrentLayer, _currentLayerButton_Click, true);
            _optionButtonsPanel.AddButton("_useSpecificElementassignmentButton", IconId20X20.LAYERVIEW_UPDATE_USE_CURRENT_LAYER_ICON, ExternalFilesImportTranslationLayerStrings.UseSpecificElementAssignment, _useSpecificElementAssignmentButton_Click, true);
        }

        /// <summary>
        /// Writes each row back: the row's import number is looked up in importLayers and the
        /// assigned item at that same index is updated, so the two lists must stay parallel. Rows
        /// whose number is not found are skipped, and with duplicate import numbers only the first
        /// match is written. A row with Import cleared sets the target number to -1 and leaves its
        /// Text.
        /// </summary>
        public void GetValues(LayerList importLayers, LayerList assignedLayers)
        {
            foreach (ExternalFileImportLayerView view in _bindingList)
            {
                int iL = importLayers.Items.FindIndex(x => x.Number == view.ImportLayerNumber);
                if (iL > -1)
                {
                    if (view.Import)
                    {
                        assignedLayers.Items[iL].Number = view.StrakonLayerNumberAsInt;
                        assignedLayers.Items[iL].Text = view.StrakonLayerName;
                    }
                    else
                    {
                        assignedLayers.Items[iL].Number = -1;
                    }
                }

            }
        }

        /// <summary>
        /// Keeps the directory of the given path and swaps in the selected name plus .dia; with
        /// nothing selected the path stays as passed. Example: dir\a.dia with b selected gives
        /// dir\b.dia.
        /// </summary>
        public void GetUsedTranslationFilePath(ref string translationFilePath)
        {
            if (_translationFileComboBox.SelectedItem != null)
            {
                var directory = Path.GetDirectoryName(translationFilePath);
                translationFilePath = Path.Combine(directory, _translationFileComboBox.SelectedItem.ToString() + ".dia");
            }
        }

        private void ExternalFilesImportTranslationLayerDialog_Load(object sender, EventArgs e)
        {
            _bindingList.ListChanged+=_bindingList_ListChanged;
        }

        /// <summary>
        /// Copies the import layer number into the target number of every row whose target cell is
        /// editable, so each layer maps to the same number.
        /// </summary>
        private void _resetChangesButton_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow view in _dataGridView.Rows)
            {
                if (!_dataGridView[_strakonLayerNumberColumn.Index, view.Index].ReadOnly)
                {
                    view.Cells[_strakonLayerNumberColumn.Index].Value =
                        view.Cells[_importLayerNumberColumn.Index].Value;
                }
            }

            // Set after the loop: if the edits above raised ListChanged, the handler has already
            // set Manual and detached itself, and this overrides it before the handler is attached
            // again.
            _mode = Diaken.DiaDia;
            _bindingList.ListChanged += _bindingList_ListChanged;
        }

        private void _currentLayerButton_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow view in _dataGridView.Rows)
            {
                if (!_dataGridView[_strakonLayerNumberColumn.Index, view.Index].ReadOnly)
                {
                    // _layerList and its IndexInputLayer come from the base dialog; every editable
                    // row gets that one layer's number.
                    view.Cells[_strakonLayerNumberColumn.Index].Value = _layerList.Items[_layerList.IndexInputLayer].Number;
                }
            }

            // Same order as in the reset handler, so the edits above do not leave the mode at
            // Manual.
            _mode = Diaken.InputLayer;
            _bindingList.ListChanged += _bindingList_ListChanged;
        }

        private void _useSpecificElementAssignmentButton_Click(object sender, EventArgs e)
        {
            // Closes through the OK button's click, so ShowDialog can hand mode 6 back to the
            // caller.
            _mode = Diaken.SpecificAssignment;
            _okButton.PerformClick();
        }

        /// <summary>
        /// One-shot: the first change after arming marks the mode Manual and detaches, so further
        /// changes do nothing until a bulk action re-arms it.
        /// </summary>
        private void _bindingList_ListChanged(object sender, ListChangedEventArgs e)
        {
            _mode = Diaken.Manual;
            _bindingList.ListChanged -= _bindingList_ListChanged;
        }

        /// <summary>
        /// Overload without a translation file list: incoming modes 1 to 3 are kept and anything
        /// else becomes DiaDia. On OK the caller's lists are updated and mode receives the final
        /// numeric value. On cancel nothing is copied back, though FillBindingList has already
        /// rewritten the Text of the assigned layers.
        /// </summary>
        public static bool ShowDialog(LayerList importLayers, LayerList assignedLayers, ref Int32 mode)
        {
            var dialog = new ExternalFilesImportTranslationLayerDialog();
            switch (mode)
            {
                case 1:
                    {
                        dialog._mode = Diaken.Manual;
                        break;
                    }    
                case 2:
                    {
                        dialog._mode = Diaken.DiaDia;
                        break;
                    }    
                case 3:
                    {
                        dialog._mode = Diaken.InputLayer;
                        break;
                    }
                default:
                    {
                        dialog._mode = Diaken.DiaDia;
                        break;
                    }     
            }

            dialog.FillBindingList(importLayers, assignedLayers);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                dialog.GetValues(importLayers, assignedLayers);
                mode = ((Int32)(Diaken)(dialog._mode));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same flow with the translation file list: the combo box is filled from the folder of
        /// translationFilePath, Eltype is stored for later file reads, and unknown modes default to
        /// TranslationFile. Only on OK is translationFilePath replaced with the selected file.
        /// </summary>
        public static bool ShowDialog(LayerList importLayers, LayerList assignedLayers, ref Int32 mode, ref String translationFilePath, Int32 eltype)
        {
            var dialog = new ExternalFilesImportTranslationLayerDialog();
            dialog.InitComboBox(translationFilePath);
            dialog.Eltype = eltype;
            switch (mode)
            {
                case 1:
                    {
                        dialog._mode = Diaken.Manual;
                        break;
                    }
                case 2:
                    {
                        dialog._mode = Diaken.DiaDia;
                        break;
                    }
                case 3:
                    {
                        dialog._mode = Diaken.InputLayer;
                        break;
                    }
                case 4:
                    {
                        dialog._mode = Diaken.TranslationFile;
                        break;
                    }
                default:
                    {
                        dialog._mode = Diaken.TranslationFile;
                        break;
                    }
            }

            dialog.FillBindingList(importLayers, assignedLayers);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                dialog.GetValues(importLayers, assignedLayers);
                mode = ((Int32)(Diaken)(dialog._mode));
                dialog.GetUsedTranslationFilePath(ref translationFilePath);
                return true;
            }

            return false;
        }


        /// <summary>
        /// Row view that adds the import layer number, which the grid column binds to and GetValues
        /// matches on.
        /// </summary>
        private class ExternalFileImportLayerView : ImportTranslationFileLayerView
        {
            private Int32 _importLayerNumber;
            public Int32 ImportLayerNumber => _importLayerNumber;

            public ExternalFileImportLayerView(Int32 importlayerNumber, String importLayerName, Int32 assignedLayerNumber,
                String assignedLayerName, Boolean import, Boolean newLayer)
                : base(importLayerName, import, assignedLayerNumber, assignedLayerName, newLayer)
            {
                _importLayerNumber = importlayerNumber;
            }
        }
    }
}
