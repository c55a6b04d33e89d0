/*
 * A steel-grade data grid in which Enter moves to the next cell as Tab does, and Delete on a
 * selected row first asks for confirmation, swallowing the key if the user answers No.
 */
using System.Windows.Forms;
using Fensarex.DialogsBase.Controls;
using DataGrid = Fensarex.DialogsBase.Controls.DataGrid;

namespace Fensarex.StrakonDialogs
{
	public class SteelGradeDataGrid : DataGrid
	{
        private const int WM_KEYDOWN = 0x0100;
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int key = msg.WParam.ToInt32();
            // 13 is the Enter key's virtual-key code carried in WParam.
            if (key == 13)
            {
                SendKeys.Send("{Tab}"); return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        protected override bool ProcessDialogKey(Keys key)
        {
            if (key == Keys.Delete && IsSelected(CurrentRowIndex))
                if (MessageBox.Show(Strings.DeleteThisRow, Strings.DeleteConfirmation, MessageBoxButtons.YesNo) == DialogResult.No)
                    return true;

            return base.ProcessDialogKey(key);
        }
    }
}
