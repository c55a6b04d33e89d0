/*
 * Shows Strakon line types in a grid of number and image columns and lets the user pick one.
 * ShowLineTypeSelectDialog clamps the preselection, turns the 1-based Strakon number into a
 * 0-based row index and fetches the line type data. The Load handler then binds that data and
 * places the current cell on the preselected row. A click, a double-click or Enter on the grid
 * records the current row and closes with OK, and the row index is turned back into a 1-based
 * number. Escape closes with Cancel when the base dialog has no cancel button.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonUtil;

namespace Fensarex.StrakonDialogs
{
    public partial class LinetypeSelectDialog : Dialog
    {
        /// <summary>
        /// Zero-based row index: it holds the preselection before ShowDialog and the chosen row
        /// after it.
        /// </summary>
        private int _selLineType;
        /// <summary>
        /// Row last seen by the KeyUp handler, which the Enter handler uses to restore the current
        /// cell.
        /// </summary>
        private int _selectedRow;
        /// <summary>
        /// Must be filled before ShowDialog, because the Load handler builds the grid rows from it.
        /// </summary>
        private System.Collections.Generic.IList<LinetypeWithTextData> _extDatas;

        public LinetypeSelectDialog()
        {
            InitializeComponent();
            // No standard buttons are shown, so the dialog closes only through the grid and key
            // handlers.
            ButtonSet = StandardButtonSets.None;
            LayoutMainControl(_mainPanel);  
        }      
               
        /// <summary>
        /// Modaler Aufruf des LineTypeSelectDialogs
        /// </summary>
        /// <param name="preselLineType">Eine bereits ausgewaehlte Linienart; liegt der uebergebene Wert ausserhalb Strakons zul. Linienarten, wird die Nr 1 preselektiert.</param>
        /// <param name="selLineType">Referenz auf Strakon-Linienart</param>
        /// <returns>true, wenn beendet mit OK-Button</returns>
        public bool ShowLineTypeSelectDialog(int preselLineType, ref int selLineType)
        {
            // Example: 0, or any value above Config.MaxStrakonLineType, becomes 1 and so selects
            // row 0.
            if (preselLineType < 1 || preselLineType > Config.MaxStrakonLineType) //checking if given preselLineType is within stakon-valid range
                preselLineType = 1;

            // Example: Strakon line type 5 becomes grid row 4.
            this._selLineType = preselLineType - 1; //internally we use a different layout as strakon      
            this._selectedRow = this._selLineType;
            // get linetype with text data from Strakon
           _extDatas = Services.Strakon.GetLineTypeWithTextDataList().Items.ToList();
            
            if (ShowDialog() == DialogResult.OK)
            {
                // Row 4 becomes line type 5; on Cancel, selLineType keeps the value the caller
                // passed in.
                selLineType = this._selLineType + 1;
                return true;
            }

            return false;
        }
                
        private void LineTypeSelectDialog_Load(object sender, EventArgs e)
        {
            _dataGridView.DataSource = LinetypeData.MakeList(_extDatas);
            // This relies on the list from MakeList having a row at _selLineType.
            _dataGridView.CurrentCell = _dataGridView.Rows[_selLineType].Cells[0];
        }

        private void HandleOkButtonClick(Object sender, EventArgs e) 
        {
            // Reads the grid's current row, not _selectedRow, so whichever row was clicked last
            // wins.
            this._selLineType = _dataGridView.CurrentRow.Index;
            DialogResult= DialogResult.OK;            
        }

        private void _dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            HandleOkButtonClick(sender, e);
        }

        private void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A single click already confirms, so a double-click's first click closes the dialog
            // with OK.
            HandleOkButtonClick(sender, e);
        }

        private void LineTypeSelectDialog_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape is handled here only when no cancel button exists; otherwise that button's
            // own handling applies.
            if (e.KeyChar == (char)Keys.Escape && _cancelButton == null)
            {
                DialogResult = DialogResult.Cancel;
                e.Handled = true;
            }
        }

        private void _dataGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Sets the current cell back to the row recorded by the last KeyUp, so any move
                // the Enter key made before this KeyPress does not change the chosen row.
                _dataGridView.CurrentCell = _dataGridView.Rows[_selectedRow].Cells[0];
                HandleOkButtonClick(sender, e);
            }
        }

        private void _dataGridView_KeyUp(object sender, KeyEventArgs e)
        {
            // Records the row reached by arrow or other navigation keys for the Enter handler.
            _selectedRow = _dataGridView.CurrentRow.Index;
        }
    }
}
