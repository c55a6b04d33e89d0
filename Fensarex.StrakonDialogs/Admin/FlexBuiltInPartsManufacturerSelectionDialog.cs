/*
 * Opens the manufacturer selection as a modal dialog and hands back the chosen ids only when it
 * closes with OK; on any other result selectedIds is null.
 */
using System.Collections.Generic;
using Fensarex.StrakonDialogs.Admin.WebApi;
using System.Windows.Forms;
namespace Fensarex.StrakonDialogs.Admin
{
    public class FlexBuiltInPartsManufacturerSelectionDialog
    {
        public static DialogResult ShowDialog(  IList<Manufacturer> manufacturers,
                                                out int[] selectedIds)
        {
            FlexBuiltInPartsManufacturerSelectionController controller = 
                new FlexBuiltInPartsManufacturerSelectionController( manufacturers);
            controller.DialogId = "FlexBuiltInPartsManufacturerSelectionDialog";
            UniversalDataSelectDialog form = UniversalDataSelectDialog.ActivateDialog(controller);
            // Subscribed before ShowDialog so the controller records the selection while the form
            // closes, before SelectedIds is read below.
            form.FormClosing += controller.FormClosing;
            DialogResult dialogResult = form.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                selectedIds = controller.SelectedIds;
                return dialogResult;
            }
            selectedIds = null;
            return dialogResult;
        }
    }
}
