/*
 * Shows a read-only dialog with three disabled Strakon pen fields, for free in X, Y and XY, fixed
 * at pens 1, 2 and 3. The dialog returns true only when closed with OK.
 */
using System.Windows;
using Fensarex.DialogsBase.PropertiesDialog;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.PropertiesDialog {
	class MacroCreateColorModel : StrakonPropertiesModel 
	{
		public MacroCreateColorModel() {
			InitFields();
		}

		private void InitFields() {
			StrakonPenField penField;
			var builder = new StrakonPropertiesModelBuilder(this);
			builder.RootCategory(MacroCreateColorStrings.Title, null);

			// penField is reused; each value is assigned right after its own field is created.
			builder.StrakonPenField(out penField, MacroCreateColorStrings.FreeInX, null).WithEnabled(false);
			penField.Value = 1;
			builder.StrakonPenField(out penField, MacroCreateColorStrings.FreeInY, null).WithEnabled(false);
			penField.Value = 2;
			builder.StrakonPenField(out penField, MacroCreateColorStrings.FreeInXY, null).WithEnabled(false);
			penField.Value = 3;
		}

		public static bool ShowDialog() {
			var model = new MacroCreateColorModel();
			return StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, MacroCreateColorStrings.Title, "MacroCreateColorDialog", false)
				== System.Windows.Forms.DialogResult.OK;
		}
	}
}
