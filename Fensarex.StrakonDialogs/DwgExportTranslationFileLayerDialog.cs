#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.IO;


using Fensarex.StrakonInterfaces;
using DxfExportSetting = Fensarex.StrakonInterfaces.DxfExportSetting;
using Fensarex;
using Fensarex.Util;

using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;

#endregion

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Exported form for DwgExportTranslationFileLayerDialog, subclass of Form.
    /// </summary>
    public partial class DwgExportTranslationFileLayerDialog : DialogsBase.Dialog
    {       
        #region ClassAttributes
        /// <summary>
        /// The binding list contains informations on the layers
        /// </summary>
        private DialogsBase.SortableBindingList<Layer> _bindingList;

        //The DTE-File path
        private string _dteFilePath;

        //Contains all possible line types
        private string[] _autoCadLineTypeNames;

        //this bool checks, if the edit of the Combobox has to be rejected
        private bool _editRejected;

        #endregion ClassAttributes
       
        #region Initialize

        /// <summary>
        /// Constructor, reads the line types and the layer data of the dte-file
        /// </summary>
        public DwgExportTranslationFileLayerDialog(string dteFilePath) : base()
        {         
            InitializeComponent();
            LayoutMainControl(_mainPanel);

            this.AutoFocusControl = _dataGridView;
            _dataGridView.AutoGenerateColumns = false;

            //Add the dte-file path to the title of the dialog
            this.Text += " - " + Path.GetFileName(dteFilePath);

            this._dteFilePath = dteFilePath;

            //Register the event handler for the OK button
            this._okButton.Click += HandleOkButtonClick;

            //Get all available line types and remove the first one
            Services.Strakon.GetAutoCadLineTypes(out _autoCadLineTypeNames);
            // The first returned line type is dropped. The call must return at least two entries,
            // otherwise _autoCadLineTypeNames[0], used below as the default for layers without a
            // line type, throws.
            List<string> tempLineTypeList = _autoCadLineTypeNames.ToList();
            tempLineTypeList.RemoveAt(0);
            _autoCadLineTypeNames = tempLineTypeList.ToArray();

            //Get the layer data for the dialog
            DxfExportSetting.TranslationFileLayersList layerList = new DxfExportSetting.TranslationFileLayersList();
            Services.Strakon.GetDwgExportTranslationFileLayersList(this._dteFilePath, ref layerList);

            //Fill the binding list
            _bindingList = Layer.MakeBindingList(layerList.Data.ToList(), _autoCadLineTypeNames[0]);
        }

        /// <summary>
        /// Shows the dialog for the given dte-file.
        /// </summary>
        /// <returns>True if the dialog was closed with OK</returns>
        public static bool ShowDialog(string dteFilePath)
        {
            var dlg = new DwgExportTranslationFileLayerDialog(dteFilePath);
            return dlg.ShowDialog() == DialogResult.OK;
        }

        #endregion Initialize


        #region EventHandlers

        /// <summary>
        /// Configures all parameters for the binding list, loads the data in the binding list
        /// into the data grid view.
        /// </summary>
        private void DwgExportTranslationFileLayerDialog_Load(object sender, EventArgs e)
        {
            // Rows can neither be added nor removed, so grid row i stays bound to _bindingList[i].
            // Every handler relies on this when it indexes the list with a row index.
            _bindingList.AllowNew = false;
            _bindingList.AllowRemove = false;
            _bindingList.AllowEdit = true;
            _dataGridView.DataSource = _bindingList;

            for(int i = 0; i < _dataGridView.Rows.Count; i++)
            {
                _dataGridView[_autoCadLineStrengthColumn.Index, i].ReadOnly = !_bindingList[i].SetLayerProperties;
            }
        }

        /// <summary>
        /// This handler is for the _color column to open up a dialog window
        /// and select the pen color number for the whole layer configuration.
        /// Multiselect is enabled.
        /// </summary>
        private void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            else if(e.ColumnIndex == _colorColumn.Index && _bindingList[e.RowIndex].SetLayerProperties)
            {
                //If an undefined cell of this column is selected, the multiselect will be invalid
                if (!_dataGridView.MultiselectPrep(e.RowIndex))
                {
                    return;
                }

                string color;
                // Color, line type and strength open a picker only while SetLayerProperties is on.
                // The picked value goes to every selected row, not just the clicked one.
                if (!ShowAutoCadColorNumberSelectionDialog(_bindingList[e.RowIndex].Color, out color))
                {
                    return;
                }

                //Multiselect
                foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                {
                    _bindingList[row.Index].Color = color;
                }

            }
            else if (e.ColumnIndex == _autoCadLineTypeColumn.Index && _bindingList[e.RowIndex].SetLayerProperties)
            {
                //If an undefined cell of this column is selected, the multiselect will be invalid
                if (!_dataGridView.MultiselectPrep(e.RowIndex))
                {
                    return;
                }

                setLineTypeFromTypeSelection(e.RowIndex);
            }
            else if (e.ColumnIndex == _autoCadLineStrengthColumn.Index && _bindingList[e.RowIndex].SetLayerProperties)
            {
                //If an undefined cell of this column is selected, the multiselect will be invalid
                if (!_dataGridView.MultiselectPrep(e.RowIndex))
                {
                    return;
                }

                 setLineTypeStrengthFromSelection(e.RowIndex);
            }
            else if (e.ColumnIndex == _exportColumn.Index || e.ColumnIndex == _setLayerPropertiesColumn.Index)
            {
                //If an undefined cell of this column is selected, the multiselect will be invalid
                if (!_dataGridView.MultiselectPrep(e.RowIndex))
                {
                    // The click on a checkbox is refused here. The flag makes CellValueChanged
                    // toggle the value straight back once the edit is committed.
                    _editRejected = true;
                    return;
                }   
            }
        }

        /// <summary>
        /// This handler commits the edit at certain cell conditions
        /// </summary>
        private void _dataGridView_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            else if (e.ColumnIndex == _setLayerPropertiesColumn.Index || e.ColumnIndex == _exportColumn.Index)
            {
                if (_dataGridView[e.ColumnIndex, e.RowIndex].IsInEditMode)
                {
                    // A checkbox edit is otherwise committed only when the cell loses focus.
                    // Ending it here raises CellValueChanged at once, which spreads the value over
                    // the selection and consumes _editRejected.
                    _dataGridView.EndEdit();
                }
            }
        }

        /// <summary>
        /// This handler checks if a values in the Line Strengths column is a double
        /// </summary>
        private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            double editValue;
            if (e.ColumnIndex == _autoCadLineStrengthColumn.Index)
            {
                // Read-only strength cells are skipped because they show an empty string while
                // SetLayerProperties is off, which would never parse. Parsing uses the current
                // culture, the same one the F2 display is written with.
                if (!_dataGridView[_autoCadLineStrengthColumn.Index, e.RowIndex].ReadOnly && !double.TryParse(e.FormattedValue.ToString(), out editValue))
                {
                    NotifyDialog.ShowMessage(DwgExportTranslationFileLineStrings.EnterNumber, DwgExportTranslationFileLineStrings.PleaseEnterNumber, NotifyButtonSet.Ok);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// This handler enables the multiselect for the export and set Layer Properties column
        /// </summary>
        private void _dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if(e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            //Edit of SetLayerProperties
            if (e.ColumnIndex == _setLayerPropertiesColumn.Index)
            {
                if (_editRejected)
                {
                    // The refused click is undone by flipping the value back, and the flag is
                    // cleared for the next edit.
                    _bindingList[e.RowIndex].SetLayerProperties = !_bindingList[e.RowIndex].SetLayerProperties;
                    _editRejected = false;
                    return;
                }

                foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                {
                    // The clicked row's new value is copied to every selected row.
                    _bindingList[row.Index].SetLayerProperties = _bindingList[e.RowIndex].SetLayerProperties;
                }

                // Strength cells of the selection become editable only when the clicked row has
                // SetLayerProperties on.
                UpdateReadOnlyCells(e.RowIndex);
            }
            
            //Edit of Export
            if (e.ColumnIndex == _exportColumn.Index)
            {
                if (_editRejected)
                {
                    _bindingList[e.RowIndex].Export = !_bindingList[e.RowIndex].Export;
                    _editRejected = false;
                    return;
                }

                foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                {
                    _bindingList[row.Index].Export = _bindingList[e.RowIndex].Export;
                }    
            }
        }
    
        /// <summary>
        /// Creates a new TranslationFileLayersList with the GetData() and writes the content to the dte-file
        /// </summary>
        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            DxfExportSetting.TranslationFileLayersList layerList = GetData();
            string file = _dteFilePath;

            // The file is written before DialogResult is set, so the dialog closes as OK only
            // after the write has returned.
            Services.Strakon.SetDwgExportTranslationFileLayersList(file, ref layerList);

            this.DialogResult = DialogResult.OK;
        }

        #endregion EventHandlers


        #region PrivateMethods
        /// <summary>
        /// Reset the readonly value of the line strength cell
        /// </summary>
        /// <param name="rowIndex"> the index of the row on which action was taken </param>
        private void UpdateReadOnlyCells(int rowIndex)
        {
            foreach (DataGridViewRow row in _dataGridView.SelectedRows)
            {
                _dataGridView[_autoCadLineStrengthColumn.Index, row.Index].ReadOnly = !_bindingList[rowIndex].SetLayerProperties;
                _dataGridView.UpdateCellValue(_autoCadLineStrengthColumn.Index, row.Index);
            }
        }

        /// <summary>
        /// Returns a new TranslationFileLayerList with the informations of the binding list 
        /// </summary>
        /// <returns>A translation file layers list with the informations of the binding list</returns>
        private DxfExportSetting.TranslationFileLayersList  GetData()
        {
            DxfExportSetting.TranslationFileLayersList layersList = new DxfExportSetting.TranslationFileLayersList();
            List<DxfExportSetting.TranslationFileLayer> data = new List<DxfExportSetting.TranslationFileLayer>();
            // Sorting a grid bound to a SortableBindingList reorders _bindingList itself, so the
            // layers are written in ascending number order whatever column the user sorted by.
            _dataGridView.Sort(_dataGridView.Columns[_numberColumn.Index], ListSortDirection.Ascending); 

            //Iterate over information of binding list and add it to the translation file layer
            foreach(Layer templateLayer in _bindingList)
            {
                DxfExportSetting.TranslationFileLayer tempTransFileLayer = new DxfExportSetting.TranslationFileLayer();

                tempTransFileLayer.LayerNumber = templateLayer.Number;
                tempTransFileLayer.LayerText = templateLayer.LayerText;
                tempTransFileLayer.ExportToFile = templateLayer.Export;
                tempTransFileLayer.AutoCadLayer = templateLayer.AutoCadLayer;
                tempTransFileLayer.SetLayerProperties = templateLayer.SetLayerProperties;

                // Color, line type and strength are written only with SetLayerProperties.
                // Otherwise they keep the values of a new TranslationFileLayer, whatever the row
                // held.
                if(templateLayer.SetLayerProperties)
                {
                    tempTransFileLayer.Color = DwgExportTranslationFilePenDialog.Pen.GetAutoCadColorNumberFormattedFromDialog(templateLayer.GetColorNumber());
                    tempTransFileLayer.LineType = templateLayer.AutoCadLineType;
                    // The unrounded strength is saved, not the F2 text shown in the grid.
                    tempTransFileLayer.LineStrength = templateLayer.GetLineStrength();
                }
                

                data.Add(tempTransFileLayer);
            }
            layersList.Data = data;

            return layersList;
        }

        /// <summary>
        /// Open a dialog window to select the line Strength from a list
        /// </summary>
        /// <returns>True if the user accepted the changes, false if not</returns>
        private bool setLineTypeStrengthFromSelection(int rowIndex)
        {
            StringSelectionFlags flags =
                StringSelectionFlags.Null | StringSelectionFlags.Null |
                StringSelectionFlags.Null;
            FirstRowStates firstRowState = FirstRowStates.ReadyToEdit;

            //Prepare the selectable line strengths
            string[] strengthList = new string[1];
            PrepareForStrengthSelectDlg(ref strengthList);

            //All selectable value IDs 
            int[] allIndizes = new int[strengthList.Length];
            for (int i = 0; i < strengthList.Length; i++)
            {
                allIndizes[i] = i;
            }

            //Which value is defined as default (not null)
            int[] defaultIndizes = new int[1];
            // Indices refer to strengthList, whose entry 0 is NewLineStrength. An unknown strength
            // preselects index 1, the lowest real value, so at least one strength besides that
            // entry must exist.
            defaultIndizes[0] = strengthList.ToList().IndexOf(_bindingList[rowIndex].AutoCadLineStrength);
            if (defaultIndizes[0] < 0)
            {
                defaultIndizes[0] = 1;
            }

            //not needed, defined as empty
            int[] results = new int[0];

            // The results array is not used. The chosen index comes back in defaultIndizes[0].
            if (Exports.ShowStringSelectValueIDialog(DwgExportTranslationFileLayerStrings.AutoCadLineStrengthSelection, "AutoCadLineStrengthSelection", allIndizes, strengthList, (((int)flags)), ref defaultIndizes, ref results, ref firstRowState))
            {
                // Picking the NewLineStrength entry, or getting no index back, changes no row, yet
                // the method still returns true.
                if ((defaultIndizes.Length != 0) && !strengthList[defaultIndizes[0]].Equals(DwgExportTranslationFileLayerStrings.NewLineStrength))
                {
                    foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                    {
                        _bindingList[row.Index].AutoCadLineStrength = strengthList[defaultIndizes[0]];
                    }
                }
                return true;

            }
            return false;
            
        }
    
        /// <summary>
        /// Opens up a selection dialog and asks for the user to select a line type for multiple layers.
        /// </summary>
        /// <returns> True if the user selected 1 of the offered line types. False if not </returns>
        private bool setLineTypeFromTypeSelection(int rowIndex)
        {
            StringSelectionFlags flags =
                StringSelectionFlags.Null | StringSelectionFlags.Null |
                StringSelectionFlags.Null;
            FirstRowStates firstRowState = FirstRowStates.ReadyToEdit;

            //Prepare a list with all line types 
            PrepareForLineSelectDlg();

            //All selectable value IDs 
            int[] allIndizes = new int[_autoCadLineTypeNames.Length];
            for (int i = 0; i < _autoCadLineTypeNames.Length; i++)
            {
                allIndizes[i] = i;
            }

            //Which value will be defined as default (not null) when opening the dialog
            int[] defaultIndizes = new int[1];
            // The lookup runs after the list was prepared, so indices count NewLinetype at 0. An
            // unknown type falls back to index 1, the first entry behind it.
            defaultIndizes[0] = _autoCadLineTypeNames.ToList().IndexOf(_bindingList[rowIndex].AutoCadLineType);
            if (defaultIndizes[0] < 0)
            {
                defaultIndizes[0] = 1;
            }

            //not needed, defined as empty
            int[] results = new int[0];

            //Open the select dialog, change the values if "OK" was selected
            if (Exports.ShowStringSelectValueIDialog(DwgExportTranslationFileLineStrings.AutoCadLineTypeSelection, "AutoCadLineTypeSelection", allIndizes, _autoCadLineTypeNames, (((int)flags)), ref defaultIndizes, ref results, ref firstRowState))
            {
                if ((defaultIndizes.Length != 0) && !_autoCadLineTypeNames[defaultIndizes[0]].Equals(DwgExportTranslationFileLineStrings.NewLinetype))
                {
                    foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                    {
                        // The name is read before CorrectionAfterStringSelectDlg shifts the
                        // indices.
                        _bindingList[row.Index].AutoCadLineType = _autoCadLineTypeNames[defaultIndizes[0]];
                    }
                }

                //Restore the line type list after the selection dialog
                CorrectionAfterStringSelectDlg();

                return true;
            }

            //Restore the line type list after the selection dialog
            CorrectionAfterStringSelectDlg();

            return false;
        }

        /// <summary>
        /// This method prepares the auto cad line names for the selection dialog.
        /// Line types of the layers that are not in the list are inserted after "Continuous"
        /// and the NewLinetype entry is put in front.
        /// </summary>
        private void PrepareForLineSelectDlg()
        {
            List<string> tempLineTypeList = _autoCadLineTypeNames.ToList();

            List<string> addValues = new List<string>();
            foreach (Layer layer in _bindingList)
            {
                // Layer line types missing from the list are offered too, but empty ones are left
                // out. Rows with SetLayerProperties off report an empty type and so add nothing.
                if (layer.AutoCadLineType != String.Empty && !tempLineTypeList.Contains(layer.AutoCadLineType))
                {
                    addValues.Add(layer.AutoCadLineType);
                }
            }
            addValues.Sort();

            // Added types go, sorted, right behind Continuous, or to the very front when it is
            // missing. Example: [Continuous, Dashed] with layer types Zig and Abc gives
            // [Continuous, Abc, Zig, Dashed].
            int indexForInsert = tempLineTypeList.IndexOf("Continuous");
            if (indexForInsert != -1)
            {
                tempLineTypeList.InsertRange(indexForInsert+1, addValues);
            }
            else
            {
                tempLineTypeList.InsertRange(0, addValues);
            }

            // This check keeps NewLinetype from being added twice if the list still starts with
            // it.
            if (!tempLineTypeList[0].Equals(DwgExportTranslationFileLineStrings.NewLinetype))
            {
                tempLineTypeList.Insert(0, DwgExportTranslationFileLineStrings.NewLinetype);
            }
            
            _autoCadLineTypeNames = tempLineTypeList.ToArray();
        }
        
        private void PrepareForStrengthSelectDlg(ref string[] strengthArray)
        {
            //Get the pen or line (strength) layers from dwg.in.config.xml
            double[] strenghtLayerArray = new double[1];
            int[] color = new int[1];
            Services.Strakon.GetAllPens(out color, out strenghtLayerArray);

            //Round all double values 
            for (int i = 0; i < strenghtLayerArray.Length; i++)
            {
                // Pen strengths are rounded to two decimals so they compare equal to layer values.
                // Those come from the F2 text and are already rounded.
                strenghtLayerArray[i] = System.Math.Round(strenghtLayerArray[i], 2);
            }

            //Get the list with strenght values available of the layers.
            //Add the value of the binding list if not available
            List<double> availableStrengths = strenghtLayerArray.ToList();

            foreach (Layer layer in _bindingList)
            {
                // Rows with SetLayerProperties off return an empty strength and are skipped.
                if (layer.AutoCadLineStrength != string.Empty)
                {
                    double tempAutoCadLineStrength;
                    // A text that doesn't parse yields 0, which is then offered as a strength.
                    double.TryParse(layer.AutoCadLineStrength, out tempAutoCadLineStrength);

                    if (!availableStrengths.Contains(tempAutoCadLineStrength))
                    {
                        availableStrengths.Add(tempAutoCadLineStrength);
                    }
                }
            }
            availableStrengths.Sort();

            //Convert all values in strings and add a first one from the dialog
            List<string> availableStrengthStrings = new List<string>();
            foreach (double value in availableStrengths)
            {
                availableStrengthStrings.Add(string.Format("{0:F2}", value));
            }
            // NewLineStrength stays at index 0 after Distinct, which keeps first occurrences.
            // Callers rely on this when treating index 1 as the first value.
            availableStrengthStrings.Insert(0, DwgExportTranslationFileLayerStrings.NewLineStrength);

            //Distinct removes multiple entries
            List<string> distinctList = availableStrengthStrings.Distinct().ToList();

            // Distinct removes duplicates among the pen values themselves. For example, pens 0.349
            // and 0.35 both round to 0.35 and would give "0.35" twice.
            strengthArray = distinctList.ToArray();
        }

        /// <summary>
        /// Checks where the NewLineType entry is. Removes it, or moves the first entry back behind "Continuous".
        /// (Called after PrepareForLineSelectDlg)
        /// </summary>
        private void CorrectionAfterStringSelectDlg()
        {
            List<string> tempLineTypeList = _autoCadLineTypeNames.ToList();

            // Only entry 0 is taken out. Line types added from the layers stay in the field, and
            // the next preparation finds them via Contains and doesn't add them again.
            if(tempLineTypeList[0].Equals(DwgExportTranslationFileLineStrings.NewLinetype))
            {
                tempLineTypeList.RemoveAt(0);
            }
            else
            {
                // If index 0 isn't NewLinetype, that entry is moved to just behind Continuous.
                // Without Continuous the list is left as it is.
                string tempLineTypeName = tempLineTypeList[0];

                int indexForContinuous = tempLineTypeList.IndexOf("Continuous");
                if (indexForContinuous != -1)
                {
                    tempLineTypeList.RemoveAt(0);
                    tempLineTypeList.Insert(indexForContinuous + 1, tempLineTypeName);
                }
            }
            _autoCadLineTypeNames = tempLineTypeList.ToArray();
        }
        #endregion PrivateMethods
        
        #region PublicMethods
        
        /// <summary>
        /// Shows a selection dialog with the AutoCAD color numbers and their names (from 1 - 255).
        /// </summary>
        /// <param name="oldSelectedColor"> The color before opening up the dialog or the one that was selected in the
        /// main dialog </param>
        /// <param name="newSelectedColor"> The new color that was selected in the selection dialog (if not changed then
        /// the pen color before opening up the dialog </param>
        public bool ShowAutoCadColorNumberSelectionDialog(string oldSelectedColor, out string newSelectedColor)
        {
            //Prepare all possible colors, sorted by their color numbers from 1 - 255.
            List<string> colorNameList = new List<string>();
            // The list index is the color number minus one, so color 7 sits at index 6. A color
            // that isn't found preselects index 0, which is color 1.
            for (int i = 1; i < 256; i++)
            {
                colorNameList.Add(DwgExportTranslationFilePenDialog.GetAutoCadColorNumberWithName(i));
            }
            
            //The preselected value ID
            int[] allIndizes = new int[1];
            allIndizes[0] = colorNameList.IndexOf(oldSelectedColor);
            if (allIndizes[0] < 0)
            { 
                allIndizes[0] = 0;
            }

            // On cancel the old color is returned unchanged.
            newSelectedColor = oldSelectedColor;

            if (Exports.ShowStringSelectDialog(DwgExportTranslationFilePenStrings.AutoCadColorNumberSelection, "AutoCadColorNumberSelection", colorNameList.ToArray(), ((int)StringSelectionFlags.Null), ref allIndizes))
            {
                newSelectedColor = colorNameList[allIndizes[0]];
                return true;
            }
            return false;
        }
        
        #endregion PublicMethods
    }
}
