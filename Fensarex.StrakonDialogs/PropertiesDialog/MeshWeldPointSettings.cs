/*
 * Defines a properties model whose constructor builds one root category of fields: a version text
 * with favorites, four bool fields, an extension text and a synonym field. ShowDialog pairs a new
 * model with a MeshWeldPointSettingsValueMapper. It calls the mapper's GetValues before the dialog
 * opens and PutValues only after OK, and returns whether OK was pressed.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public class MeshWeldPointSettings : StrakonPropertiesModel
	{
		public class GeneralFields
		{
			public FolderBrowserDialogField TargetPath;
			public TextField Extension;
			public TextWithFavoritesAndActionsField Version;
			public BoolField QuerAufLaengs;
			public BoolField Rebar;
			public BoolField Stack;
			public BoolField WeldPoints;
			public SynonymField Path;
		}
		public MeshWeldPointSettings.GeneralFields Data = new MeshWeldPointSettings.GeneralFields();
		/// <summary>
		/// Fields are built in the constructor, so a new instance is ready to pass to the mapper
		/// and the dialog.
		/// </summary>
		public MeshWeldPointSettings()
		{
			this.InitFields();
		}
		private void InitFields()
		{
			StrakonPropertiesModelBuilder strakonPropertiesModelBuilder = new StrakonPropertiesModelBuilder(this);
			strakonPropertiesModelBuilder.RootCategory(MeshWeldPointSettingsStrings.General, MeshWeldPointSettingsStrings.GeneralHelp);
			// The version field offers the list from CadCamSettings.GetUnitechnikVersions as
			// favorites.
			strakonPropertiesModelBuilder.TextWithFavoritesAndActionsField(out this.Data.Version, MeshWeldPointSettingsStrings.Version, MeshWeldPointSettingsStrings.VersionHelp, new ActionDescriptor[1], CadCamSettings.GetUnitechnikVersions());
			strakonPropertiesModelBuilder.BoolField(out this.Data.WeldPoints, MeshWeldPointSettingsStrings.WeldPoints, MeshWeldPointSettingsStrings.WeldPointsHelp);
			strakonPropertiesModelBuilder.BoolField(out this.Data.QuerAufLaengs, MeshWeldPointSettingsStrings.QuerAufLaengs, MeshWeldPointSettingsStrings.QuerAufLaengsHelp);
			strakonPropertiesModelBuilder.BoolField(out this.Data.Rebar, MeshWeldPointSettingsStrings.Rebar, MeshWeldPointSettingsStrings.RebarHelp);
			strakonPropertiesModelBuilder.BoolField(out this.Data.Stack, MeshWeldPointSettingsStrings.Stack, MeshWeldPointSettingsStrings.StackHelp);
			strakonPropertiesModelBuilder.TextField(out this.Data.Extension, MeshWeldPointSettingsStrings.Extension, MeshWeldPointSettingsStrings.ExtensionHelp);
			strakonPropertiesModelBuilder.SynonymField(out this.Data.Path, MeshWeldPointSettingsStrings.Path, MeshWeldPointSettingsStrings.PathHelp, "mattschw.000", false);
		}
		/// <summary>
		/// GetValues runs before the dialog is shown and PutValues only when it closes with OK; any
		/// other result skips PutValues and returns false.
		/// </summary>
		public static bool ShowDialog()
		{
			MeshWeldPointSettings meshWeldPointSettings = new MeshWeldPointSettings();
			MeshWeldPointSettingsValueMapper meshWeldPointSettingsValueMapper = new MeshWeldPointSettingsValueMapper(meshWeldPointSettings);
			meshWeldPointSettingsValueMapper.GetValues();
			bool dialogAccepted = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, meshWeldPointSettings, Strings.MeshWeldPointSettingsDialog, "MeshWeldPointSettingsDialog", false) == DialogResult.OK;
			if (dialogAccepted)
			{
				meshWeldPointSettingsValueMapper.PutValues();
				return true;
			}
			// dialogAccepted is always false on this path.
			return dialogAccepted;
		}
	}
}
