/*
 * Shows a modal grid in which the user picks one line type and edits its parameters, then writes
 * the edits back to the caller. ShowLineTypeDataDialog builds _lineTypeDataList from the caller's
 * arrays and stores the zero-based preselection in _selLineType. The Load handler binds that list,
 * moves to the preselected row and locks unused parameter cells. Each move of the current cell
 * refreshes the legend picture and the preview. Only after OK are the edited rows copied back and
 * the one-based selection returned.
 */
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonUtil;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.DialogsBase.Controls;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Class for Linetype dialog
    /// </summary>
    public partial class LinetypeDataDialog : Fensarex.DialogsBase.Dialog
    {
        /// <summary>
        /// Legend pictures indexed by zero-based line type row; every line type with text shows the
        /// last entry, index 29.
        /// </summary>
        private Image[] _image = {LinetypeImages.LinetypeParam1, LinetypeImages.LinetypeParam2,
                                 LinetypeImages.LinetypeParam3, LinetypeImages.LinetypeParam4,
                                 LinetypeImages.LinetypeParam5, LinetypeImages.LinetypeParam6,
                                 LinetypeImages.LinetypeParam7, LinetypeImages.LinetypeParam8,
                                 LinetypeImages.LinetypeParam9, LinetypeImages.LinetypeParam10,
                                 LinetypeImages.LinetypeParam11, LinetypeImages.LinetypeParam12,
                                 LinetypeImages.LinetypeParam13, LinetypeImages.LinetypeParam14,
                                 LinetypeImages.LinetypeParam15, LinetypeImages.LinetypeParam16,
                                 LinetypeImages.LinetypeParam17, LinetypeImages.LinetypeParam18,
                                 LinetypeImages.LinetypeParam19, LinetypeImages.LinetypeParam20,
                                 LinetypeImages.LinetypeParam21, LinetypeImages.LinetypeParam22,
                                 LinetypeImages.LinetypeParam23, LinetypeImages.LinetypeParam24,
                                 LinetypeImages.LinetypeParam25, LinetypeImages.LinetypeParam26,
                                 LinetypeImages.LinetypeParam27, LinetypeImages.LinetypeParam28,
                                 LinetypeImages.LinetypeParam29, LinetypeImages.LinetypeParam30};

        /// <summary>
        /// Rows bound to the grid, edited in place, so after OK they hold the values that are
        /// copied back.
        /// </summary>
        private IList<LinetypeData>  _lineTypeDataList;
 
        /// <summary>
        /// Zero-based row of the selected line type; set from the preselection and overwritten by
        /// the OK handler.
        /// </summary>
        public int _selLineType;

        /// <summary>
        /// Dialog to select and edit the Linetype Data
        /// </summary>
        public LinetypeDataDialog()
        {
            InitializeComponent();
            _okButton.Click += HandleOkButtonClick;
            LayoutMainControl(_mainPanel);
        }

        /// <summary>
        /// Function to show the dialog
        /// </summary>
        /// <param name="preselLineType">Preselected linetype</param>
        /// <param name="noOfParameters">Amount of parameters</param>
        /// <param name="p1">Parameter 1</param>
        /// <param name="p2">Parameter 2</param>
        /// <param name="p3">Parameter 3</param>
        /// <param name="extDatas">Linetype data</param>
        /// <returns>True if the dialog has been confirmed using OK</returns>
        public bool ShowLineTypeDataDialog(ref int preselLineType, int[] noOfParameters, ref double[] p1, ref double[] p2, ref double[] p3, ref IList<LinetypeWithTextData> extDatas)
        {           
            // Values below 1 or above the maximum fall back to 2.
            if (  preselLineType <1 || preselLineType > Config.MaxStrakonLineType)  preselLineType = 2;
            // Example: a preselection of 0 becomes 2 above, so row index 1 is selected; on OK the
            // chosen row index is turned back into a one-based number.
            _selLineType = preselLineType-1;

            _lineTypeDataList = LinetypeData.MakeList(noOfParameters, p1, p2, p3, extDatas);

            if (ShowDialog() == DialogResult.OK)
            {
                // The caller's text data list is emptied before it is passed, with the edited
                // rows, to GetLineTypeDataFromList.
                extDatas.Clear();
                LinetypeData.GetLineTypeDataFromList(_lineTypeDataList, ref p1, ref p2, ref p3, extDatas);
                preselLineType = _selLineType + 1;
                return true;
            }
            // On Cancel the arrays and the text list stay as passed in; only the fallback above
            // may have changed preselLineType.
            return false;
        }


        private void LineTypeDataDialog_Load(object sender, EventArgs e)
        {
            _dataGridView.DataSource = _lineTypeDataList;
            // Column 2 is Parameter1, so editing starts on the first parameter of the preselected
            // row.
            _dataGridView.CurrentCell = _dataGridView.Rows[_selLineType].Cells[2];
            // Set the cells in readonly that are not used for the selected linetype
            for (int i = 0; i < Config.MaxStrakonLineType; i++)
            {
                // Columns are Number, Image, Parameter1 to Parameter3 and Text, so parameter k
                // sits in column k+1. With NoOfParameters 1 this locks columns 3 and 4; with 3 it
                // locks none. The outer loop expects at least Config.MaxStrakonLineType rows.
                for (int j = _lineTypeDataList[i].NoOfParameters + 2; j < (5); j++)
                {                
                    _dataGridView.Rows[i].Cells[j].ReadOnly = true;                    
                }
                if(LinetypeData.IsLinetypeWithText(i + 1))
                {
                    // Line types with text always get the third parameter and the Text column
                    // editable, overriding the lock above and the designer's read-only Text
                    // column.
                    _dataGridView.Rows[i].Cells[4].ReadOnly = false;
                    _dataGridView.Rows[i].Cells[5].ReadOnly = false;          
                }
            }
            SetImagesForCurrentLineType();
        }

        private void SetImagesForCurrentLineType()
        {
            if (_dataGridView.CurrentRow == null)
                return;
            int index = _dataGridView.CurrentRow.Index;
            int imageIndex = _dataGridView.CurrentRow.Index;
            if (StrakonLinetypeImages.IsLinetypeWithText(index + 1))
            {
                imageIndex = _lineTypeDataList[index].TextLinetype - 1;
                _propertyImage.Image = _image[29];
            }
            else
            {
                _propertyImage.Image = _image[imageIndex];
            }

            string previewLocation = Config.DataDirectory + @"\test\rebarsettings\strareinf_ltype_GAS_LINE.wmf";
            double[] P = new double[3];
            string ImagePath ="";
            
            Fensarex.StrakonInterfaces.DialogConfiguration.LinetypeWithTextData LinetypeWithTextData;
            // The row's current, possibly just edited, parameters and text data are passed to
            // GetLineTypeWmf, so the preview follows the grid. If it returns false, the default
            // file above is shown.
            LinetypeData.GetParametersFromLineTypeData(_lineTypeDataList[index], out P[0], out P[1], out P[2], out LinetypeWithTextData);

            if (Services.Strakon.GetLineTypeWmf(index + 1, P, ref LinetypeWithTextData, out ImagePath))
            {
                previewLocation = ImagePath;
            }
            // Mono starts loading a location as soon as it is set, and throws when one is set again before that load ends.
            if (_previewImage.ImageLocation != previewLocation)
                _previewImage.ImageLocation = previewLocation;
        }

        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            // Stores the row holding the current cell as the selection; setting DialogResult
            // closes the modal dialog so ShowDialog returns OK.
            _selLineType = _dataGridView.CurrentRow.Index;
            DialogResult = DialogResult.OK;
        }

        private void _dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError stops the grid from showing its own error dialog; the input is
            // dropped and the cell reverts.
            _dataGridView.CancelEdit();
        }

        private void _dataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            SetImagesForCurrentLineType();
        }

        private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only cells being edited are checked, so leaving a cell without editing it does
            // nothing.
            if (_dataGridView.CurrentCell.IsInEditMode)
            {
                if (_dataGridView.Columns[e.ColumnIndex].Name == "Parameter1" || _dataGridView.Columns[e.ColumnIndex].Name == "Parameter2" || _dataGridView.Columns[e.ColumnIndex].Name == "Parameter3")
                {
                    // Is only a double allowed
                    double value;
                    if (!double.TryParse(e.FormattedValue.ToString(), out value))
                    {
                        _dataGridView.CancelEdit();
                        return;
                    }
                    // Example: entering -2, 0 or "abc" restores the old value, while 0.5 is kept.
                    // e.Cancel is not set, so focus still moves on.
                    if (value <= 0.0001)
                    {
                        _dataGridView.CancelEdit();
                    }
                }
            }
        }

        private void _dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header?
            if(e.RowIndex == -1) return;
            // Is the Images cell?
            if (e.ColumnIndex == imageDataGridViewImageColumn.Index)
            {
                // Is the linetype a Linetype with text?
                if (!LinetypeData.IsLinetypeWithText(e.RowIndex + 1))
                    return;
                // Get current text linetype
                int textLinetype = (_lineTypeDataList[e.RowIndex].TextLinetype);
                // The choice is written only if the select dialog returns true and the value is
                // below 30; otherwise the row keeps its text line type.
                int SelectedTextLinetype = textLinetype;
                // Show a select dialog	
                if (Exports.ShowLineTypeSelectDialog(textLinetype, ref SelectedTextLinetype) && SelectedTextLinetype <30)	
                    _lineTypeDataList[e.RowIndex].TextLinetype = SelectedTextLinetype;
            }
        }

        private void _dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.ColumnIndex == TextColumn.Index) && LinetypeData.IsLinetypeWithText(e.RowIndex + 1))
            {
                // After the Text cell of a line type with text changes, column 1 (Image) of that
                // row is repainted from the updated row.
                _dataGridView.InvalidateCell(1, e.RowIndex);
            }
        }
    }
}
