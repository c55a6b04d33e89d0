/*
 * Shows a caller-supplied list of pen definitions in a grid with a read-only pen number, an
 * editable help-window color image and a read-only screen color image. Initialize stores the list
 * and binds it, so edits made here change the same PenDefinitionData objects the caller holds.
 * Clicking a help-window color cell opens a color dialog, and the chosen color is written as a BGR
 * integer to every selected row.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonUtil;

namespace Fensarex.StrakonDialogs.Controls
{
    public partial class HelpWindowPenDefinitionControl : System.Windows.Forms.UserControl
    {
        #region members

        /// <summary>
        /// Owned by the caller; grid row indexes are used directly as indexes into this list.
        /// </summary>
        private BindingList<PenDefinitionData> _penDefinitionDataList;

        #endregion

        public HelpWindowPenDefinitionControl()
        {
            InitializeComponent();
        }

        #region Initialization

        public void Initialize(BindingList<PenDefinitionData> penDefinitionDataList)
        {
            _penDefinitionDataList = penDefinitionDataList;

            InitDataGridView();
        }

        /// <summary>
        /// Turns off column generation so only the three designer columns show, then maps each to a
        /// PenDefinitionData property; the color columns show the image properties, not the raw BGR
        /// values.
        /// </summary>
        public void InitDataGridView()
        {
            // don't set the row count first. It isn't used for unbound tables
            _dataGridView.AutoGenerateColumns = false;
            _dataGridView.DataSource = _penDefinitionDataList;
            _dataGridView.Columns[_penNrColumn.Index].DataPropertyName = "PenNr";
            _dataGridView.Columns[_penHelpWindowColorColumn.Index].DataPropertyName = "PenHelpWindowColorImage";
            _dataGridView.Columns[_penScreenColorColumn.Index].DataPropertyName = "PenColorImage";
        }

        #endregion
        
        #region Cell edit

        private void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == _penHelpWindowColorColumn.Index)
            {
                // When MultiselectPrep returns false the click ends without opening a dialog.
                if (!_dataGridView.MultiselectPrep(e.RowIndex)) return;
                using (ColorDialog colorDialog = new ColorDialog())
                {
                    colorDialog.AnyColor = true;
                    colorDialog.ShowHelp = true;
                    colorDialog.FullOpen = true;

                    // Stored colors are BGR integers, so they are converted for the dialog and
                    // converted back before storing.
                    colorDialog.Color = StrakonColor.ColorFromBgr(_penDefinitionDataList[e.RowIndex].PenHelpWindowColor);
                    // Custom swatches are read from the Strakon service and, if the dialog is
                    // confirmed, written back to it.
                    colorDialog.CustomColors = Fensarex.StrakonInterfaces.Services.Strakon.GetUserColor();
                    if (colorDialog.ShowDialog() != DialogResult.Cancel)
                    {
                        Fensarex.StrakonInterfaces.Services.Strakon.SetUserColor(colorDialog.CustomColors);
                        foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                        {
                            _penDefinitionDataList[row.Index].PenHelpWindowColor = StrakonColor.BgrFromColor(colorDialog.Color);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports an image cell's size. Height is always that row's height. For xCell 1 or 2 the
        /// width is one of the two color columns' widths and the result is true; otherwise width
        /// stays 100 and the result is false.
        /// </summary>
        public bool GetCellBorder(int xCell, int yCell, out int width, out int height)
        {
            width = 100;
            height = _dataGridView.Rows[yCell].Height;

            switch (xCell)
            {
                case 1:
                    width = _dataGridView.Columns[_penScreenColorColumn.Index].Width;
                    return true;

                case 2:
                    width = _dataGridView.Columns[_penHelpWindowColorColumn.Index].Width;
                    return true;
            }
            return false;
        }
        #endregion Cell edit
    }
}
