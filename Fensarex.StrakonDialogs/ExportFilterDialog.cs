/*
 * Opens the export filter editor. It first checks that property set definitions exist, then builds
 * a model over both registries and wraps it in a controller shown in a UniversalDataSelectDialog.
 * The open filter is saved only when that dialog ends with OK.
 */
using DkPropApi;
using static Fensarex.StrakonInterfaces.Services;
using System.Windows.Forms;
using Fensarex.DialogsBase;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Shows the dialog to edit the export filters of property sets.
    /// </summary>
    public class ExportFilterDialog
    {
        public ExportFilterDialog()
        {
            
        }

        public static void ShowDialog(PropertyExportFilterRegistry exportFilterRegistry, UserPropertyRegistry userPropertyRegistry)
        {
            // Without property set definitions a hint is shown, and no model or dialog is created.
            if (userPropertyRegistry.propertySetDefinitions().Count == 0)
            {
                DialogsBase.NotifyDialog.ShowMessage(Strings.MessageBox_Hint, PropertySetsExportFilterStrings.MessageChooseOneExportFilter, DialogsBase.NotifyButtonSet.Ok);
                return;
            }
            var model = new ExportFilterModel(exportFilterRegistry, userPropertyRegistry);
            UniversalDataSelectDialog UDSDialog = UniversalDataSelectDialog.ActivateDialog(new ExportFilterController(model) { DialogId = "ExportFilterDialog" });
            DialogResult result = UDSDialog.ShowDialog();
            if(result == DialogResult.OK)
            {
                // On OK the open filter is saved through the same model the controller edited.
                model.SaveActualExportFilter();
            }
        }
    }
}
