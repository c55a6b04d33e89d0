/*
 * Builds a read-only properties model with a root category and four disabled line-type fields,
 * each given a preset value. ShowDialog creates the model, shows it in pure style and reports
 * whether the user pressed OK.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
  class MacroCreateLinetypeModel : StrakonPropertiesModel
  {
    public MacroCreateLinetypeModel()
    {
      InitFields();
    }

    private void InitFields()
    {
      StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
      builder.RootCategory(MacroCreateLinetypeStrings.Title);

      StrakonLineTypeField lineTypDef;
      // Each builder call reassigns the shared out variable, so the Value line after it sets only
      // the field just added.
      builder.StrakonLineTypeField(out lineTypDef, MacroCreateLinetypeStrings.DefinitionComplete).WithEnabled(false);
      lineTypDef.Value = 1;
      builder.StrakonLineTypeField(out lineTypDef, MacroCreateLinetypeStrings.DefinitionWithLines).WithEnabled(false);
      lineTypDef.Value = 2;
      builder.StrakonLineTypeField(out lineTypDef, MacroCreateLinetypeStrings.DefinitionAngleAndDimension).WithEnabled(false);
      lineTypDef.Value = 3;
      builder.StrakonLineTypeField(out lineTypDef, MacroCreateLinetypeStrings.DefinitionFails).WithEnabled(false);
      lineTypDef.Value = 2;
    }

    public static bool ShowDialog()
    {
      MacroCreateLinetypeModel macroProp = new MacroCreateLinetypeModel();
      // No field values are read back afterwards, so only the OK/cancel choice reaches the caller.
      DialogResult result = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, macroProp, MacroCreateLinetypeStrings.Title, "MacroCreateLinetypeDialog");
      return result == DialogResult.OK;
    }
  }
}
