/*
 * Static entry points that open or build the base properties dialog with the Strakon field
 * handlers added. Each method asks StrakonPropertiesGrid for a fresh handler dictionary, so the
 * Strakon pen, color, layer and related fields are handled without the caller registering
 * anything.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using System;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class StrakonPropertiesDialog
    {
        public static DialogResult ShowDialog(PropertiesDialogStyle style, PropertiesModel model,
            string dialogTitle, string dialogId, bool firstReadyToInput = false)
        {
            // No preview and no stop handler are passed here, and firstReadyToInput is forwarded
            // as given.
            return DialogsBase.PropertiesDialog.PropertiesDialog.ShowDialog(style, model, dialogTitle, dialogId, null, null,
                StrakonPropertiesGrid.GetAdditionalFieldHandlers(), firstReadyToInput);
        }
        
        public static DialogResult ShowDialog(PropertiesDialogStyle style, PropertiesModel model, Preview prev, EventHandler stopPreview,
           string dialogTitle, string dialogId)
        {
            // This overload forwards a preview and its stop handler and always passes false for
            // firstReadyToInput.
            return DialogsBase.PropertiesDialog.PropertiesDialog.ShowDialog(style, model, dialogTitle, dialogId, prev, stopPreview,
                StrakonPropertiesGrid.GetAdditionalFieldHandlers(), false);
        }

        public static DialogResult ShowDialog(PropertiesDialogStyle style, BindingPropertiesModel bindingModel,
            string dialogTitle, string dialogId)
        {
            // The last argument is left out here and in CreateDialog, so the base method's default
            // applies.
            return DialogsBase.PropertiesDialog.PropertiesDialog.ShowDialog(style, bindingModel, dialogTitle, dialogId, null, null,
                StrakonPropertiesGrid.GetAdditionalFieldHandlers());
        }
        public static DialogsBase.PropertiesDialog.PropertiesDialog CreateDialog(PropertiesDialogStyle style, PropertiesModel model,
            string dialogTitle, string dialogId)
        {
            return DialogsBase.PropertiesDialog.PropertiesDialog.CreateDialog(style, model, dialogTitle, dialogId, null, null,
                StrakonPropertiesGrid.GetAdditionalFieldHandlers());
        }
    }
}
