/*
 * Builds and shows a properties dialog that lists the system synonyms, one field per synonym,
 * grouped under root categories. The constructor calls InitFields, which reads the
 * standalone-project flag once and then runs one Init method per category. Each Init method opens
 * a category on a shared builder and registers its fields, and the builder writes each field into
 * the matching public holder object through an out parameter. The root action groups connect the
 * Open and Save As actions to LoadSettingsFrom and SettingsSaveAs, which move the whole synonym
 * set to or from a .set file. ShowDialog is the static entry point that creates the model and runs
 * it.
 */
namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	using System;
	using Fensarex.DialogsBase.PropertiesDialog;
	using static Fensarex.StrakonInterfaces.Services;
	using Fensarex.StrakonUtil;

	internal class SynonymsModel : StrakonPropertiesModel
	{
		/// <summary>
		/// Set once in InitFields before any Init method runs, and passed as an extra argument only
		/// to the AnnotationTemplates, Meshes, MaterialAdmin, PartyStyleAdmin and ListTemplate
		/// fields.
		/// </summary>
		private bool _isStandaloneProject;

		/// <summary>
		/// The holder objects are created in field initializers, which run before the constructor
		/// body. The out arguments in the Init methods write into these instances, so a holder left
		/// null would throw a NullReferenceException during InitFields.
		/// </summary>
		public FileFields File = new FileFields();
		public DataOutputFields DataOutput = new DataOutputFields();
		public Construction2DFields Construction2D = new Construction2DFields();
		public Construction3DFields Construction3D = new Construction3DFields();
		public ReinforcementFields Reinforcement = new ReinforcementFields();
		public AccessoriesFields Accessories = new AccessoriesFields();
		public BreakDownFields BreakDown = new BreakDownFields();
		public SettingsFields Settings = new SettingsFields();
		public OtherFields Other = new OtherFields();

        /// <summary>
        /// The base constructor runs first, and then InitFields fills every holder, so all fields
        /// are registered before the dialog can use the model.
        /// </summary>
        public SynonymsModel()
			: base()
		{
			InitFields();
		}

		#region FieldAccess

        /// <summary>
        /// Plain holder with no logic. Each member stays null until InitFileFields assigns it
        /// through the builder's out parameter.
        /// </summary>
        public class FileFields
        {
            public SynonymField Drawings;
            public SynonymField DrawingsSub;
            public SynonymField Publish;
            public SynonymField PlotDeviceList;
            public SynonymField PlotDriver;
            public SynonymField CaptionData;
        }

        /// <summary>
        /// Filled by InitDataOutputFields in the same way as the other holders. The members stay
        /// null if that method does not run.
        /// </summary>
        public class DataOutputFields
        {
            public SynonymField ManualUnitechnikExport;
            public SynonymField FlexComponentsUnitechnikExport;
            public SynonymField Filzmoser;
            public SynonymField Pxml;
            public SynonymField Infor;
            public SynonymField ExportToRebarMaster;
            public SynonymField FemReinforcementModule;
        }

        public class Construction2DFields
        {
            public SynonymField PatternHatches;
            public SynonymField Templates;
        }

        /// <summary>
        /// The declaration order here does not match the registration order in
        /// InitConstruction3DFields. There, FlexComponentsExt and FlexComponentsPrefabItemNumbering
        /// are registered before FlexComponents.
        /// </summary>
        public class Construction3DFields
        {
            public SynonymField WallOpenings;
            public SynonymField FlexComponents;
            public SynonymField FlexComponentsExt;
            public SynonymField FlexComponentsPrefabItemNumbering;
            public SynonymField SweepProfiles;
            public SynonymField WallProfiles;
            public SynonymField AnnotationTemplates;
        }

        public class ReinforcementFields
        {
            public SynonymField Rebar;
            public SynonymField Meshes;
            public SynonymField MeshConstruction;
            public SynonymField MeshPattern;
            public SynonymField AdHocReinforcement;
            public SynonymField DmSpotWelds;
        }

        public class AccessoriesFields
        {
            public SynonymField AdditionalPrograms;
            public SynonymField Macros;
            public SynonymField Symbols;
            public SynonymField Details;
            public SynonymField BuiltInParts;
            public SynonymField BuiltInParts3D;
            public SynonymField BuiltInParts3DExt;
            public SynonymField QuickBox;
            public SynonymField ExternFiles;
            public SynonymField HelpWindow;
        }

        /// <summary>
        /// This Settings member is separate from SettingsFields.Settings. It is registered with
        /// "ftele", and ShowDialog never reads it.
        /// </summary>
        public class BreakDownFields
        {
            public SynonymField Settings;
            public SynonymField Reports;
            public SynonymField UnitechnikExport;
            public SynonymField UnitechnikStack;
            public SynonymField Accessories;
            public SynonymField Cranes;
        }

        /// <summary>
        /// ShowDialog reads the Tag of this holder's Settings field (registered with "vorein.000")
        /// after the dialog closes with OK.
        /// </summary>
        public class SettingsFields
        {
            public SynonymField Settings;
            public SynonymField MaterialAdmin;
            public SynonymField PartyStyleAdmin;
            public SynonymField ArticleAdmin;
            public SynonymField TextBlocks;
            public SynonymField Canvas;
            public SynonymField ToolBar;
            public SynonymField ListTemplate;
            public SynonymField ScheduleExport;
            public SynonymField ViewBox;
            public SynonymField CompanySettings;
            public SynonymField ToolPresets;
            public SynonymField QuickBoxCube;
        }

        public class OtherFields
        {
            public SynonymField Layers;
        }
        #endregion

		#region Group

		/// <summary>
		/// The left group wires Open to LoadSettingsFrom and Save As to SettingsSaveAs, with null
		/// in the slot between them. The right group is the standard Search group with a null
		/// argument.
		/// </summary>
		protected override void InitializeRootActionGroups()
		{
			RootActionsGroup1 = StandardLeftGroup(LeftGroupType.Open, LoadSettingsFrom, null, SettingsSaveAs);
			RootActionsGroup2 = StandardRightGroup(RightGroupType.Search, null);
		}
		#endregion

		#region Configuration
		private void InitFields()
		{
			// A single builder is shared by all Init methods, so the category opened by one
			// RootCategory call applies to the SynonymField calls that follow it until the next
			// RootCategory call.
			StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);

			// The flag must be read before the Init calls below, because several of them pass
			// _isStandaloneProject to the builder. If it were read later, those fields would
			// receive the default false.
			_isStandaloneProject = Strakon.IsStandaloneProject();

			InitFileFields(builder);
			InitDataOutputFields(builder);
			InitConstruction2DFields(builder);
			InitConstruction3DFields(builder);
			InitReinforcementFields(builder);
			InitAccessoriesFields(builder);
			InitBreakDownFields(builder);
			InitSettingsFields(builder);
			InitOtherFields(builder);
		}

        /// <summary>
        /// Each call passes the out target, the label string, an optional help string (null here)
        /// and a fixed key string, for example "drawing_library" for Drawings.
        /// </summary>
        private void InitFileFields(StrakonPropertiesModelBuilder builder)
        {
			builder.RootCategory(SynonymStrings.File);
			builder.SynonymField(out File.Drawings, SynonymStrings.Drawings, null, "drawing_library");
			builder.SynonymField(out File.DrawingsSub, SynonymStrings.DrawingsSub, null, "drawing_library_project_model");
			builder.SynonymField(out File.Publish, SynonymStrings.Publish, null, "publish");
			builder.SynonymField(out File.PlotDeviceList, SynonymStrings.PlotDeviceList, null, "plotter.ger");
			builder.SynonymField(out File.PlotDriver, SynonymStrings.PlotDriver, null, "plotrei");
			builder.SynonymField(out File.CaptionData, SynonymStrings.CaptionData, null, "fikoda.dat");
}

        /// <summary>
        /// Registers the data output category. None of these fields carries a help string or the
        /// standalone flag.
        /// </summary>
        private void InitDataOutputFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(SynonymStrings.DataOutput);
            builder.SynonymField(out DataOutput.ManualUnitechnikExport, SynonymStrings.ManualUnitechnikExport, null, "unitech_man");
            builder.SynonymField(out DataOutput.FlexComponentsUnitechnikExport, SynonymStrings.FlexComponentsUnitechnikExport, null, "unitech_element3d");
            builder.SynonymField(out DataOutput.Filzmoser, SynonymStrings.Filzmoser, null, "filzmoser");
            builder.SynonymField(out DataOutput.Pxml, SynonymStrings.Pxml, null, "pxml");
            builder.SynonymField(out DataOutput.Infor, SynonymStrings.Infor, null, "infor");
            builder.SynonymField(out DataOutput.ExportToRebarMaster, SynonymStrings.ExportToRebarMaster, null, "bmeister");
            builder.SynonymField(out DataOutput.FemReinforcementModule, SynonymStrings.FemReinforcementModule, null, "femdat.000");
        }

        private void InitConstruction2DFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(SynonymStrings.Construction2D);
            builder.SynonymField(out Construction2D.PatternHatches, SynonymStrings.PatternHatches, null, "muster.000");
            builder.SynonymField(out Construction2D.Templates, SynonymStrings.Templates, null, "schablone");
        }

        /// <summary>
        /// AnnotationTemplates is the only field in this category that has a help string and the
        /// standalone flag.
        /// </summary>
        private void InitConstruction3DFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(SynonymStrings.Construction3D);
            builder.SynonymField(out Construction3D.WallOpenings, SynonymStrings.WallOpenings, null, "webdat.000");
            builder.SynonymField(out Construction3D.FlexComponentsExt, SynonymStrings.FlexComponentsExt, null, "element3d_ext");
            builder.SynonymField(out Construction3D.FlexComponentsPrefabItemNumbering, SynonymStrings.FlexComponentsPrefabItemNumbering, null, "element3d_prefab");
            builder.SynonymField(out Construction3D.FlexComponents, SynonymStrings.FlexComponents, null, "element3d");
            builder.SynonymField(out Construction3D.SweepProfiles, SynonymStrings.SweepProfiles, null, "sweepprofile");
            builder.SynonymField(out Construction3D.WallProfiles, SynonymStrings.WallProfiles, null, "wallprofile");
            builder.SynonymField(out Construction3D.AnnotationTemplates, SynonymStrings.AnnotationTemplates, SynonymStrings.AnnotationTemplatesHelp, "annotation", _isStandaloneProject);
        }

        /// <summary>
        /// Meshes is the only reinforcement field that receives the standalone flag.
        /// </summary>
        private void InitReinforcementFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(SynonymStrings.Reinforcement);
            builder.SynonymField(out Reinforcement.Rebar, SynonymStrings.Rebar, null, "stahl.sys");
            builder.SynonymField(out Reinforcement.Meshes, SynonymStrings.Meshes, null, "matte.dat", _isStandaloneProject);
            builder.SynonymField(out Reinforcement.MeshConstruction, SynonymStrings.MeshConstruction, null, "zmatdef.sys");
            builder.SynonymField(out Reinforcement.MeshPattern, SynonymStrings.MeshPattern, null, "zmustpar.sys");
            builder.SynonymField(out Reinforcement.AdHocReinforcement, SynonymStrings.AdHocReinforcement, null, "bewabb.000");
            builder.SynonymField(out Reinforcement.DmSpotWelds, SynonymStrings.DmSpotWelds, null, "mattschw.000");
        }

        /// <summary>
        /// The ten accessory fields are registered in the same order as their declarations in
        /// AccessoriesFields.
        /// </summary>
        private void InitAccessoriesFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(SynonymStrings.Accessories);
            builder.SynonymField(out Accessories.AdditionalPrograms, SynonymStrings.AdditionalPrograms, null, "prodat.000");
            builder.SynonymField(out Accessories.Macros, SynonymStrings.Macros, null, "macdat.000");
            builder.SynonymField(out Accessories.Symbols, SynonymStrings.Symbols, null, "symdat.000");
            builder.SynonymField(out Accessories.Details, SynonymStrings.Details, null, "detdat.000");
            builder.SynonymField(out Accessories.BuiltInParts, SynonymStrings.BuiltInParts, null, "mebdat.000");
            builder.SynonymField(out Accessories.BuiltInParts3D, SynonymStrings.BuiltInParts3D, null, "element3d_bip");
            builder.SynonymField(out Accessories.BuiltInParts3DExt, SynonymStrings.BuiltInParts3DExt, null, "element3d_bip_ext");
            builder.SynonymField(out Accessories.QuickBox, SynonymStrings.QuickBox, null, "quickbox");
            builder.SynonymField(out Accessories.ExternFiles, SynonymStrings.ExternFiles, null, "sofdat.000");
            builder.SynonymField(out Accessories.HelpWindow, SynonymStrings.HelpWindow, null, "hilfen.000");
        }

        /// <summary>
        /// The BreakDown category reuses SynonymStrings.Settings and SynonymStrings.Accessories as
        /// labels, and those same strings are also used as category names elsewhere.
        /// </summary>
        private void InitBreakDownFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(SynonymStrings.BreakDown);
            builder.SynonymField(out BreakDown.Settings, SynonymStrings.Settings, null, "ftele");
            builder.SynonymField(out BreakDown.Reports, SynonymStrings.Reports, null, "report_excel");
            builder.SynonymField(out BreakDown.UnitechnikExport, SynonymStrings.UnitechnikExport, null, "unitech_autom");
            builder.SynonymField(out BreakDown.UnitechnikStack, SynonymStrings.UnitechnikStack, null, "stack");
            builder.SynonymField(out BreakDown.Accessories, SynonymStrings.Accessories, null, "meldat.000");
            builder.SynonymField(out BreakDown.Cranes, SynonymStrings.Cranes, null, "cranes");
        }

        /// <summary>
        /// MaterialAdmin and ToolPresets carry help strings. MaterialAdmin, PartyStyleAdmin and
        /// ListTemplate receive the standalone flag.
        /// </summary>
        private void InitSettingsFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(SynonymStrings.Settings);
            builder.SynonymField(out Settings.Settings, SynonymStrings.Settings, null, "vorein.000");
            builder.SynonymField(out Settings.MaterialAdmin, SynonymStrings.MaterialAdmin, SynonymStrings.MaterialAdminHelp, "material.sys", _isStandaloneProject);
            builder.SynonymField(out Settings.PartyStyleAdmin, SynonymStrings.PartyStyleAdmin, null, "teileart.sys", _isStandaloneProject);
            builder.SynonymField(out Settings.ArticleAdmin, SynonymStrings.ArticleAdmin, null, "artikelnr.sys");
            builder.SynonymField(out Settings.TextBlocks, SynonymStrings.TextBlocks, null, "textcatalog");
            builder.SynonymField(out Settings.Canvas, SynonymStrings.Canvas, null, "color.sys");
            builder.SynonymField(out Settings.ToolBar, SynonymStrings.ToolBar, null, "uilei.dat");
            builder.SynonymField(out Settings.ListTemplate, SynonymStrings.ListTemplate, null, "listtemplate", _isStandaloneProject);
            builder.SynonymField(out Settings.ScheduleExport, SynonymStrings.ScheduleExport, null, "scheduleexport");
            builder.SynonymField(out Settings.ViewBox, SynonymStrings.ViewBox, null, "viewbox");
            builder.SynonymField(out Settings.CompanySettings, SynonymStrings.CompanySettings, null, "company_settings");
            builder.SynonymField(out Settings.ToolPresets, SynonymStrings.ToolPresets, SynonymStrings.ToolPresetsHelp, "tool_presets");
            builder.SynonymField(out Settings.QuickBoxCube, SynonymStrings.QuickBoxCube, null, "quickbox_cube");
        }

        /// <summary>
        /// Holds a single field, Layers, under its own root category.
        /// </summary>
        private void InitOtherFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(SynonymStrings.Other);
            builder.SynonymField(out Other.Layers, SynonymStrings.Layers, null, "diaset.000");
        }
		#endregion

		#region MessageHandling
		/// <summary>
		/// Uses the Windows Forms filter format, description|pattern. If SynonymSettings reads
		/// "Synonyms", the result is "Synonyms (*.set)|*.set", so only .set files are offered.
		/// </summary>
		private string GetFilter()
		{
			return string.Format("{0} (*.set)|*.set", SynonymStrings.SynonymSettings);
		}

		/// <summary>
		/// The dialog starts in the configured Strakon directory. The path the user picks comes
		/// back through the ref variable and becomes the save target. Nothing is written if the
		/// dialog returns false.
		/// </summary>
		private void SettingsSaveAs()
		{
			string directory = Config.StrakonDirectory;
			if (Fensarex.DialogsBase.FileDialogUtils.ShowSaveFileDialog(GetFilter(), ref directory, true))
			{
				Strakon.SaveAllSystemSynonyms(directory);
			}
		}

		/// <summary>
		/// Loading replaces the whole synonym set, so every displayed value must be refreshed
		/// afterwards.
		/// </summary>
		private void LoadSettingsFrom()
		{
			string directory = Config.StrakonDirectory;
			// The shared filter limits the choice to .set files. On cancel, nothing is loaded and
			// the model stays unchanged.
			if (Fensarex.DialogsBase.FileDialogUtils.ShowOpenFileDialog(null, ref directory, GetFilter(), 1))
			{
				Strakon.OpenAllSystemSynonyms(directory);

				// After the system synonyms are replaced, each field re-reads its synonym and path
				// through GetSynonymAndPath. Without this loop, the fields would keep showing the
				// values from before the load.
				foreach (PropertiesField field in GetFields())
				{
                    (field as SynonymField).GetSynonymAndPath();
                }

				// Runs only after every field has been refreshed, so the update with reason Change
				// sees the loaded values.
				UpdateModel(PropertiesUpdateReason.Change);
			}
		}

		#endregion

		/// <summary>
		/// Returns true only when the dialog closes with OK. It returns false when administration
		/// is forbidden, in which case no model is created, or when the dialog closes any other
		/// way.
		/// </summary>
		public static bool ShowDialog()
		{
			if (StrakonPackages.IsAdministrationForbidden())
				return false;

			SynonymsModel form = new SynonymsModel();
			// A new model is built for each call, so the field values come from the current system
			// synonyms each time the dialog opens.
			var dlgRes = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, form, SynonymStrings.DialogName, "SynonymModelDialog", false);
			if (dlgRes == System.Windows.Forms.DialogResult.OK)
			{
				// The stored Action runs only on OK and only after the dialog has closed. Any
				// other Tag value, including null, is ignored, and true is still returned.
				if(form.Settings.Settings.Tag != null && form.Settings.Settings.Tag is Action)
				{
					((Action)form.Settings.Settings.Tag)();
				}

				return true;
			}
			return false;
		}
	}
}
