/*
 * Opens the user property definitions editor as a modal universal data-select dialog driven by a
 * UserPropertyDefinitionsController.
 */
using System.Windows;
using DkPropApi;
using System.Windows.Forms;
using DataGridView = Fensarex.DialogsBase.Controls.DataGridView;
using DataGridViewFilter = Fensarex.DialogsBase.Controls.DataGridViewFilter;
using GridFilter = Fensarex.DialogsBase.Controls.GridFilter;
namespace Fensarex.StrakonDialogs
{
    public class UserPropertyDefinitionsDialog 
    {
        public static bool ShowDialog(string title, UserPropertyRegistry userPropertyRegistry)
        {
            // Returns true only when the dialog closes with OK. Cancel, or closing the window,
            // gives false.
            if (UniversalDataSelectDialog.ActivateDialog(new UserPropertyDefinitionsController(title, userPropertyRegistry) { DialogId = "UserPropertyDefinitionsDialog" }).ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return true;
            }
            return false;
        }
    }
}
