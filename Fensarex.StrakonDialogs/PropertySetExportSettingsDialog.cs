/*
 * Runs the property set export dialog. Only when it ends with OK is the caller's id list cleared
 * and refilled in place with the ids still ticked; any other result leaves the list untouched.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs
{
    public class PropertySetExportSettingsDialog
    {
        public static DialogResult ShowDialog(String propSetName, List<ExportFilterModel.PropertyModel> properties, ref List<String> includedPropertiesIds)
        {
            var model = new PropertySetExportSettingsModel(properties, includedPropertiesIds);
            var controller = new PropertySetExportSettingsController(model, propSetName);
            controller.DialogId = "PropertySetExportSEttingsDialog";
            var dialog = UniversalDataSelectDialog.ActivateDialog(controller);

            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                includedPropertiesIds.Clear();
                includedPropertiesIds.AddRange(model.includedProperties());
            }
            return result;
        }
    }
}
