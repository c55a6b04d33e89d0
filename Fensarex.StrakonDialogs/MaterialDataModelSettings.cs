/*
 * Defines a properties-dialog model with one boolean option, placed under the Hatch root category,
 * that sets whether a material may have more than one hatch. The constructor builds the field
 * through StrakonPropertiesModelBuilder, so MoreAsOneHatchAllowed is assigned once construction
 * ends. ShowDialog opens the tree-style dialog, keyed by the id with "Dialog" appended.
 */
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;

namespace Fensarex.StrakonDialogs
{
    public class MaterialDataModelSettings : PropertiesDialog.StrakonPropertiesModel
    {
        protected string _id;
        protected string _dialogTitle;

        /// <summary>
        /// Assigned by the builder through the out parameter in InitializeFields.
        /// </summary>
        public DialogsBase.PropertiesDialog.BoolField MoreAsOneHatchAllowed;

        public MaterialDataModelSettings(string id, string dialogTitle)
        {
            _id = id;
            _dialogTitle = dialogTitle;
            PropertiesDialog.StrakonPropertiesModelBuilder builder = new PropertiesDialog.StrakonPropertiesModelBuilder(this);

            InitializeFields(builder);
        }

        protected void InitializeFields(PropertiesDialog.StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(Strings.Hatch);
            builder.BoolField(out MoreAsOneHatchAllowed, MaterialDataStrings.FurtherHatchPerMaterial, MaterialDataStrings.FurtherHatchPerMaterial);
        }

        public DialogResult ShowDialog()
        {
            // The dialog is identified by _id plus "Dialog", so models built with different ids
            // are told apart.
            return PropertiesDialog.StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.WithTree, this, _dialogTitle, _id + "Dialog", false);
        }
    }
}
