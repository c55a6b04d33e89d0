/*
 * Builds the property fields for drawing administration settings, adding a 3D preview switch
 * beside the inherited ones. Each builder call writes a new field object into the matching out
 * field, so those fields stay unset until InitializeFields runs.
 */
namespace Fensarex.StrakonDialogs.Admin
{
	public class DrawingAdminModelSettings : AdminModelSettings
	{
		public Fensarex.DialogsBase.PropertiesDialog.BoolField Display3dPreview;

		public DrawingAdminModelSettings(string id, string dialogTitle)
			: base(id, dialogTitle)
		{
		}

		protected override void InitializeFields(Fensarex.StrakonDialogs.PropertiesDialog.StrakonPropertiesModelBuilder builder)
		{
			// Every field below is placed under this general settings category.
			builder.RootCategory(Strings.GeneralSettings, null);
			builder.BoolField(out base.RequestBeforeDeleting, AdminModelStrings.RequestBeforeDeleting, AdminModelStrings.HelpRequestBeforeDeleting);
			// The rename prompt field is still created so the base field is filled, but it is
			// hidden and has no help text.
			builder.BoolField(out base.RequestBeforeRename, AdminModelStrings.RequestBeforeRename, string.Empty).Visible = false;
			builder.BoolField(out base.Display2dPreview, AdminModelStrings.Display2dPreview, AdminModelStrings.HelpDisplay2dPreview);
			builder.BoolField(out Display3dPreview, AdminModelStrings.Display3dPreview, AdminModelStrings.HelpDisplay3dPreview);
		}
	}
}
