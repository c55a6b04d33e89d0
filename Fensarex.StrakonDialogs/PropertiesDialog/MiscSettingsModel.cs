/*
 * Builds a settings dialog model out of categories of typed fields, shows it, and writes the
 * accepted values back. The constructor lays out every category and field through one shared
 * builder. ShowDialog runs a fixed sequence: a MiscSettingsValueMapper loads values into the
 * fields, and four display fields are then overwritten from the caller's GraphicsSettings. After
 * that the dialog is shown, and only on OK are both sources written back and the pen cache
 * invalidated. While the dialog is open, UpdateModel recomputes which fields are enabled from the
 * current field values, the student-version check and output-device validity.
 */
using System.Windows.Forms;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Fensarex.Util;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Editor;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Each field reference is exposed through a nested container object, one per root category.
    /// The builder fills these references through out parameters during construction, so they are
    /// null only until the constructor body has finished.
    /// </summary>
    public class MiscSettingsModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Assigned through the out overload of RootCategory in InitHelpWindowFields. UpdateModel
        /// walks its BoolField children, so it stays null until InitFields has run.
        /// </summary>
        public PropertiesCategory HelpWindowsCategory;

        /// <summary>
        /// C# field initializers run before the constructor body, so this container already exists
        /// when InitGeneralFields passes its members as out arguments. Assigning a fresh
        /// GeneralFields later would leave every member null.
        /// </summary>
        public GeneralFields General = new GeneralFields();

        public DrawingElementsFields DrawingElements = new DrawingElementsFields();

        public MeshAdoptionFields MeshAdoption = new MeshAdoptionFields();

        public InputFields Input = new InputFields();

        public SaveFields Save = new SaveFields();

        public OutputFields Output = new OutputFields();

        public DataOutputFields DataOutput = new DataOutputFields();

        /// <summary>
        /// AutomaticHelpWindows in this container acts as the master switch that UpdateModel uses
        /// to enable or disable every other checkbox in the help-window category.
        /// </summary>
        public HelpWindowFields HelpWindows = new HelpWindowFields();

        /// <summary>
        /// SecondScreen, ScreenLayout, Fontsize1 and Fontsize2 from this container are the fields
        /// copied from and back to the GraphicsSettings passed to ShowDialog.
        /// </summary>
        public DisplayFields Display = new DisplayFields();

        public MiscSettingsModel()
        {
            // Builds all categories and fields at once, so every instance is fully populated
            // before any value mapping or dialog code touches it.
            InitFields();
        }

        /// <summary>
        /// Returns the dialog result unchanged. On any result other than OK, neither the mapper nor
        /// attr receives values, so the stored settings stay as they were.
        /// </summary>
        public static DialogResult ShowDialog(GraphicsSettings attr)
        {
            var model = new MiscSettingsModel();
            // The mapper is built around this model instance, and the same mapper object is used
            // both to load values before the dialog and to store them after it.
            var valueMapper = new MiscSettingsValueMapper(model);
            valueMapper.GetValues();
            // Runs after GetValues, so for SecondScreen, ScreenLayout, Fontsize1 and Fontsize2 the
            // values from attr are the ones the dialog opens with, because this later assignment
            // replaces whatever the mapper put there.
            model.SetFieldValues(attr);
            var result = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, MiscSettingsStrings.DialogName, "MiscSettingsDialog");
            if (result == DialogResult.OK)
            {
                // Both write-backs happen only on OK: first the mapper stores its values, then the
                // four display values are copied into attr.
                valueMapper.PutValues();
                model.GetFieldValues(attr);
                // Runs last, after both write-backs have completed.
                Strakon.InvalidatePenCache();
            }
            return result;
        }

        /// <summary>
        /// Sets the Enabled flags of dependent fields from the current field values. Each rule
        /// assigns the flag in both directions, so calling it again after a value changes restores
        /// consistency. For example, unchecking SecondScreen disables Fontsize2, and checking it
        /// again re-enables it.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            // In the student version, all five HPGL save fields are disabled regardless of device
            // state, which is the same rule InitSaveFields applies when the fields are created.
            if (Strakon.IsStudentVersion())
            {
                Save.CreateHpglViewer.Enabled = false;
                Save.HpglViewerFileEnding.Enabled = false;
                Save.HpglViewerOutputDevice.Enabled = false;
                Save.CreateHpglBetsy.Enabled = false;
                Save.HpglBetsyOutputDevice.Enabled = false;
            }
            else
            {
                // Outside the student version, only the two Create checkboxes follow device
                // validity. The file ending and both output-device fields keep whatever Enabled
                // state they already have in this branch.
                Save.CreateHpglViewer.Enabled = Strakon.IsOutputDeviceValid((int)StrakonOutputDevice.Viewer);
                Save.CreateHpglBetsy.Enabled = Strakon.IsOutputDeviceValid((int)StrakonOutputDevice.HpglBetsy);
            }
            // Inverse dependency: when BvbsBetsy is checked, the design-mesh factor option is
            // disabled, and when BvbsBetsy is unchecked, it is enabled.
            DataOutput.BvbsFactorDesignMesh.Enabled = !DataOutput.BvbsBetsy.Value;
            Display.Fontsize2.Enabled = Display.SecondScreen.Value;
            // Only BoolField children of the help-window category are visited, so the loop picks
            // up any checkbox added to InitHelpWindowFields without a change here.
            foreach (BoolField item in HelpWindowsCategory.GetChildrenOfType<BoolField>())
            {
                // Skips the master checkbox itself so that it is never disabled by its own value.
                // Without this check, unchecking it would lock the user out of turning it back on.
                if (item != HelpWindows.AutomaticHelpWindows)
                {
                    item.Enabled = HelpWindows.AutomaticHelpWindows.Value;
                }
            }
            // The indented "only existing" option is available only while its parent PDF layer
            // option is checked.
            DataOutput.PdfLayerModeldsOnlyExist.Enabled = DataOutput.PdfLayerModelds.Value;
        }

        private void InitFields()
        {
            // One builder is shared by all Init methods. Each method opens its own root category
            // before adding fields, so the fields each method adds belong after the category it
            // opened, and the calls below must not be interleaved.
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
            InitGeneralFields(builder);
            InitDrawingElementsFields(builder);
            InitMeshAdoptionFields(builder);
            InitInputFields(builder);
            InitSaveFields(builder);
            InitOutputFields(builder);
            InitDataOutputFields(builder);
            InitHelpWindowFields(builder);
            InitDisplayFields(builder);
        }

        /// <summary>
        /// Fills the general category. It mixes checkboxes, a list of four corner positions, two
        /// editable file pickers, a folder picker and one bounded number.
        /// </summary>
        private void InitGeneralFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(MiscSettingsStrings.General);
            builder.BoolField(out General.DrawingStatistics, MiscSettingsStrings.DrawingStatistics, MiscSettingsStrings.DrawingStatisticsHelp);
            builder.BoolField(out General.StrgTabWithSelection, MiscSettingsStrings.StrgTabWithSelection, MiscSettingsStrings.StrgTabWithSelectionHelp);
            builder.BoolField(out General.BackupManipulation, MiscSettingsStrings.BackupManipulation, MiscSettingsStrings.BackupManipulationHelp);
            builder.BoolField(out General.RecycleBin, MiscSettingsStrings.RecycleBin, MiscSettingsStrings.RecycleBinHelp);
            builder.ListField(out General.PositionSegment1, MiscSettingsStrings.PositionSegment1, MiscSettingsStrings.PositionSegment1Help, GetPositionSegment1Options());
            builder.BoolField(out General.AutomaticSegment2, MiscSettingsStrings.AutomaticSegment2, MiscSettingsStrings.AutomaticSegment2Help);
            builder.BoolField(out General.ChangeInactiveLayer, MiscSettingsStrings.ChangeInactiveLayer, MiscSettingsStrings.ChangeInactiveLayerHelp);
            builder.BoolField(out General.FlexComponentsLibraryStatistic, MiscSettingsStrings.FlexComponentsLibraryStatistic, MiscSettingsStrings.FlexComponentsLibraryStatisticHelp);
            builder.BoolField(out General.PpsProtocol, MiscSettingsStrings.PpsProtocol, MiscSettingsStrings.PpsProtocolHelp);
            // The picker is made editable, so a path can be typed directly as well as chosen
            // through the file dialog filtered by EditorFilter.
            builder.OpenFileDialogField(out General.Editor, MiscSettingsStrings.Editor, MiscSettingsStrings.EditorHelp, MiscSettingsStrings.EditorFilter).WithEditable(true);
            builder.OpenFileDialogField(out General.SecurPath, MiscSettingsStrings.SecurPath, MiscSettingsStrings.SecurPathHelp, MiscSettingsStrings.SecurFilter).WithEditable(true);
            // Limits the zoom increment to values from 10 to 100. Unlike the save counters, no
            // decimal-place setting is applied to it here.
            builder.NumberField(out General.ScrollWheelZoomIncrement, MiscSettingsStrings.ScrollWheelZoomIncrement, MiscSettingsStrings.ScrollWheelZoomIncrementHelp).WithRange(10.0, 100.0);
            builder.BoolField(out General.ShowNewWorkingDirInfo, MiscSettingsStrings.ShowNewWorkingDirInfo, MiscSettingsStrings.ShowNewWorkingDirInfoHelp);
            builder.FolderBrowserDialogField(out General.VPNPath, MiscSettingsStrings.VPNPath, MiscSettingsStrings.VPNPathHelp).WithEditable(true);
        }

        /// <summary>
        /// Fills the drawing-elements category. The last three checkboxes sit under a sub-category
        /// for overlapping dimensions, and everything before that sub-category belongs to the root
        /// category.
        /// </summary>
        private void InitDrawingElementsFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(MiscSettingsStrings.DrawingElements);
            // Accepts values from 0 to 200.
            builder.NumberField(out DrawingElements.TextsOnZoom, MiscSettingsStrings.TextsOnZoom, MiscSettingsStrings.TextsOnZoomHelp).WithRange(0.0, 200.0);
            // A string-valued list; see GetFactorStandardfontOptions for how the labels map to the
            // stored values.
            builder.ListField(out DrawingElements.FactorStandardfont, MiscSettingsStrings.FactorStandardfont, MiscSettingsStrings.FactorStandardfontHelp, GetFactorStandardfontOptions());
            builder.StrakonFontField(out DrawingElements.ListTextFont, MiscSettingsStrings.ListTextFont, MiscSettingsStrings.ListTextFont_Help);
            builder.BoolField(out DrawingElements.TextSearchPoint, MiscSettingsStrings.TextSearchPoint, MiscSettingsStrings.TextSearchPointHelp);
            builder.BoolField(out DrawingElements.HpglTextImport, MiscSettingsStrings.HpglTextImport, MiscSettingsStrings.HpglTextImportHelp);
            builder.BoolField(out DrawingElements.ShowHatchingsOnStartingHatchingInput, MiscSettingsStrings.ShowHatchingsOnStartingHatchingInput, MiscSettingsStrings.ShowHatchingsOnStartingHatchingInputHelp);
            builder.BoolField(out DrawingElements.ShowMaterialHatchingInBackground, MiscSettingsStrings.ShowMaterialHatchingInBackground, MiscSettingsStrings.ShowMaterialHatchingInBackgroundHelp);
            builder.BoolField(out DrawingElements.ShowWallHatching, MiscSettingsStrings.ShowWallHatching, MiscSettingsStrings.ShowWallHatchingHelp);
            builder.SubCategory(MiscSettingsStrings.OverlappingDimensions);
            builder.BoolField(out DrawingElements.OverlappingDimensionsAtSave, MiscSettingsStrings.OverlappingDimensionsAtSave, MiscSettingsStrings.OverlappingDimensionsAtSaveHelp);
            builder.BoolField(out DrawingElements.OverlappingDimensionsAtFunction, MiscSettingsStrings.OverlappingDimensionsAtFunction, MiscSettingsStrings.OverlappingDimensionsAtFunctionHelp);
            builder.BoolField(out DrawingElements.OverlappingDimensionsWithZoomChange, MiscSettingsStrings.OverlappingDimensionsWithZoomChange, MiscSettingsStrings.OverlappingDimensionsWithZoomChangeHelp);
        }

        /// <summary>
        /// The first sub-category holds a single checkbox. The other four checkboxes all belong to
        /// the second sub-category, because it is opened before them and no further sub-category
        /// follows.
        /// </summary>
        private void InitMeshAdoptionFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(MiscSettingsStrings.MeshAdoption);
            builder.SubCategory(MiscSettingsStrings.AbsentMeshes);
            builder.BoolField(out MeshAdoption.AdoptAbsentMeshes, MiscSettingsStrings.AdoptAbsentMeshes, MiscSettingsStrings.AdoptAbsentMeshesHelp);
            builder.SubCategory(MiscSettingsStrings.EqualNameMeshes);
            builder.BoolField(out MeshAdoption.AdoptStandardMeshes, MiscSettingsStrings.AdoptStandardMeshes, MiscSettingsStrings.AdoptStandardMeshesHelp);
            builder.BoolField(out MeshAdoption.AdoptSpecialMeshes, MiscSettingsStrings.AdoptSpecialMeshes, MiscSettingsStrings.AdoptSpecialMeshesHelp);
            builder.BoolField(out MeshAdoption.AdoptDesignMeshes, MiscSettingsStrings.AdoptDesignMeshes, MiscSettingsStrings.AdoptDesignMeshesHelp);
            builder.BoolField(out MeshAdoption.AdoptOnlyInWorkspace, MiscSettingsStrings.AdoptOnlyInWorkspace, MiscSettingsStrings.AdoptOnlyInWorkspaceHelp);
        }

        /// <summary>
        /// Three plain checkboxes with no dependencies between them.
        /// </summary>
        private void InitInputFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(MiscSettingsStrings.Input);
            builder.BoolField(out Input.UseNumPlus, MiscSettingsStrings.UseNumPlus, MiscSettingsStrings.UseNumPlusHelp);
            builder.BoolField(out Input.PenCommandPoint, MiscSettingsStrings.PenCommandPoint, MiscSettingsStrings.PenCommandPointHelp);
            builder.BoolField(out Input.PenCommandDelete, MiscSettingsStrings.PenCommandDelete, MiscSettingsStrings.PenCommandDeleteHelp);
        }

        /// <summary>
        /// Fills the save category. Its sub-categories cover saved plans, intermediate saves,
        /// picture file, PDF, 3D PDF, IFC and two HPGL outputs, each followed by the fields that
        /// belong to it.
        /// </summary>
        private void InitSaveFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(MiscSettingsStrings.Save);
            builder.BoolField(out Save.PackingDrawing, MiscSettingsStrings.PackingDrawing, MiscSettingsStrings.PackingDrawingHelp);
            builder.BoolField(out Save.DrawingAdministrationList, MiscSettingsStrings.DrawingAdministrationList, MiscSettingsStrings.DrawingAdministrationListHelp);
            builder.SubCategory(MiscSettingsStrings.SavedPlan);
            // This overload receives no help string. Both plan counters are limited to 10 to 100
            // and shown without decimals.
            builder.NumberField(out Save.MaxNumOfSavedPlans, MiscSettingsStrings.MaxNumOfSavedPlans).WithRange(10.0, 100.0).WithDecimalPlaces(0);
            builder.SubCategory(MiscSettingsStrings.AutomaticIntermediateSave);
            builder.NumberField(out Save.MaxNumOfIntermediateSaves, MiscSettingsStrings.MaxNumOfIntermediateSaves).WithRange(10.0, 100.0).WithDecimalPlaces(0);
            // SaveTime is shown without decimals, and no range is set on it here.
            builder.NumberField(out Save.SaveTime, MiscSettingsStrings.SaveTime).WithDecimalPlaces(0);
            builder.SubCategory(MiscSettingsStrings.PictureFile);
            builder.BoolField(out Save.CreatePictureFile, MiscSettingsStrings.CreatePictureFile, MiscSettingsStrings.CreatePictureFileHelp);
            builder.SubCategory(MiscSettingsStrings.PdfSave);
            builder.BoolField(out Save.CreatePdf, MiscSettingsStrings.CreatePdf, MiscSettingsStrings.CreatePdfHelp);
            builder.FolderBrowserDialogField(out Save.PdfPath, MiscSettingsStrings.PdfPath, MiscSettingsStrings.PdfPathHelp).WithEditable(true);
            builder.TextField(out Save.PdfName, MiscSettingsStrings.PdfName, MiscSettingsStrings.PdfNameHelp);
            builder.BoolField(out Save.PdfColor, MiscSettingsStrings.PdfColor, MiscSettingsStrings.PdfColorHelp);
            builder.SubCategory(MiscSettingsStrings.ThreeDPdfSave);
            builder.BoolField(out Save.ThreeDCreatePdf, MiscSettingsStrings.ThreeDCreatePdf, MiscSettingsStrings.ThreeDCreatePdfHelp);
            builder.FolderBrowserDialogField(out Save.ThreeDPdfPath, MiscSettingsStrings.ThreeDPdfPath, MiscSettingsStrings.ThreeDPdfPathHelp).WithEditable(true);
            builder.TextField(out Save.ThreeDPdfName, MiscSettingsStrings.ThreeDPdfName, MiscSettingsStrings.ThreeDPdfNameHelp);
            // The indentation marks this checkbox visually as belonging to the 3D PDF export above
            // it.
            builder.BoolField(out Save.ThreeDPdfSaveReinforcement, MiscSettingsStrings.SaveReinforcement, MiscSettingsStrings.Pdf3DcSaveReinforcementHelp).WithIndentation(true);
            builder.SubCategory(MiscSettingsStrings.IfcSave);
            builder.BoolField(out Save.CreateIfc, MiscSettingsStrings.CreateIfc, MiscSettingsStrings.CreateIfcHelp);
            builder.FolderBrowserDialogField(out Save.IfcPath, MiscSettingsStrings.IfcPath, MiscSettingsStrings.IfcPathHelp).WithEditable(true);
            builder.TextField(out Save.IfcName, MiscSettingsStrings.IfcName, MiscSettingsStrings.IfcNameHelp);
            // Integer-valued list; GetIfcFormatOptions defines the numbers 1 to 3 stored for the
            // three IFC versions.
            builder.ListField(out Save.IfcFormat, MiscSettingsStrings.IfcVersion, MiscSettingsStrings.IfcVersionHelp, GetIfcFormatOptions());
            builder.BoolField(out Save.IfcSaveBuiltInParts, MiscSettingsStrings.SaveBuiltInParts, MiscSettingsStrings.IfcSaveBuiltInPartsHelp).WithIndentation(true);
            builder.BoolField(out Save.IfcSaveReinforcement, MiscSettingsStrings.SaveReinforcement, MiscSettingsStrings.IfcSaveReinforcementHelp).WithIndentation(true);
            builder.BoolField(out Save.IfcSaveDetailingObjects, MiscSettingsStrings.SaveDetailingObjects, MiscSettingsStrings.IfcSaveDetailingObjectsHelp).WithIndentation(true);
            builder.SubCategory(MiscSettingsStrings.HpglViewer);
            builder.BoolField(out Save.CreateHpglViewer, MiscSettingsStrings.CreateHpglViewer, MiscSettingsStrings.CreateHpglViewerHelp);
            builder.TextField(out Save.HpglViewerFileEnding, MiscSettingsStrings.HpglViewerFileEnding, MiscSettingsStrings.HpglViewerFileEndingHelp);
            // The last argument selects which output device this field is bound to; the Betsy
            // field below passes the other enum member.
            builder.StrakonOutputDeviceField(out Save.HpglViewerOutputDevice, MiscSettingsStrings.HpglViewerOutputDevice, MiscSettingsStrings.HpglViewerOutputDeviceHelp, StrakonOutputDevice.Viewer);
            builder.SubCategory(MiscSettingsStrings.HpglBetsy);
            builder.BoolField(out Save.CreateHpglBetsy, MiscSettingsStrings.CreateHpglBetsy, MiscSettingsStrings.CreateHpglBetsyHelp);
            builder.StrakonOutputDeviceField(out Save.HpglBetsyOutputDevice, MiscSettingsStrings.HpglBetsyOutputDevice, MiscSettingsStrings.HpglBetsyOutputDeviceHelp, StrakonOutputDevice.HpglBetsy);
            // Applies the student-version restriction as soon as the fields exist, matching the
            // student-version branch of UpdateModel.
            if (Strakon.IsStudentVersion())
            {
                Save.CreateHpglViewer.Enabled = false;
                Save.HpglViewerFileEnding.Enabled = false;
                Save.HpglViewerOutputDevice.Enabled = false;
                Save.CreateHpglBetsy.Enabled = false;
                Save.HpglBetsyOutputDevice.Enabled = false;
            }
        }

        /// <summary>
        /// Two independent checkboxes with no enable rules in UpdateModel.
        /// </summary>
        private void InitOutputFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(MiscSettingsStrings.Output);
            builder.BoolField(out Output.WindowsPrinterSelection, MiscSettingsStrings.WindowsPrinterSelection, MiscSettingsStrings.WindowsPrinterSelectionHelp);
            builder.BoolField(out Output.WwwText, MiscSettingsStrings.WwwText, MiscSettingsStrings.WwwTextHelp);
        }

        /// <summary>
        /// Two pairs here have dependencies enforced in UpdateModel: BvbsBetsy disables
        /// BvbsFactorDesignMesh when checked, and PdfLayerModelds enables the indented
        /// PdfLayerModeldsOnlyExist.
        /// </summary>
        private void InitDataOutputFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(MiscSettingsStrings.DataOutput);
            builder.BoolField(out DataOutput.BvbsBetsy, MiscSettingsStrings.BvbsBetsy, MiscSettingsStrings.BvbsBetsyHelp);
            builder.BoolField(out DataOutput.BvbsFactorDesignMesh, MiscSettingsStrings.BvbsFactorDesignMesh, MiscSettingsStrings.BvbsFactorDesignMeshHelp);
            builder.BoolField(out DataOutput.LayerBetsy, MiscSettingsStrings.LayerBetsy, MiscSettingsStrings.LayerBetsyHelp);
            builder.BoolField(out DataOutput.PdfLayerModelds, MiscSettingsStrings.PdfLayerModelds, MiscSettingsStrings.PdfLayerModeldsHelp);
            // Indented to show that it depends on PdfLayerModelds, the checkbox created just
            // before it.
            builder.BoolField(out DataOutput.PdfLayerModeldsOnlyExist, MiscSettingsStrings.PdfLayerModeldsOnlyExist, MiscSettingsStrings.PdfLayerModeldsOnlyExistHelp).WithIndentation(true);
        }

        private void InitHelpWindowFields(StrakonPropertiesModelBuilder builder)
        {
            // Captures the category through the out overload so that UpdateModel can enumerate its
            // checkboxes later. The master checkbox comes first, and every following checkbox
            // falls under its enable rule.
            builder.RootCategory(out HelpWindowsCategory, MiscSettingsStrings.HelpWindows);
            builder.BoolField(out HelpWindows.AutomaticHelpWindows, MiscSettingsStrings.AutomaticHelpWindows, MiscSettingsStrings.AutomaticHelpWindowsHelp);
            builder.BoolField(out HelpWindows.RebarViewImages, MiscSettingsStrings.RebarViewImages, MiscSettingsStrings.RebarViewImagesHelp);
            builder.BoolField(out HelpWindows.RebarMarkTypes, MiscSettingsStrings.RebarMarkTypes, MiscSettingsStrings.RebarMarkTypesHelp);
            builder.BoolField(out HelpWindows.RebarSymbols, MiscSettingsStrings.RebarSymbols, MiscSettingsStrings.RebarSymbolsHelp);
            builder.BoolField(out HelpWindows.LineTypes, MiscSettingsStrings.LineTypes, MiscSettingsStrings.LineTypesHelp);
            builder.BoolField(out HelpWindows.PenSelection, MiscSettingsStrings.PenSelection, MiscSettingsStrings.PenSelectionHelp);
            builder.BoolField(out HelpWindows.FontSelection, MiscSettingsStrings.FontSelection, MiscSettingsStrings.FontSelectionHelp);
            builder.BoolField(out HelpWindows.TextReferencePoints, MiscSettingsStrings.TextReferencePoints, MiscSettingsStrings.TextReferencePointsHelp);
            builder.BoolField(out HelpWindows.TextSelection, MiscSettingsStrings.TextSelection, MiscSettingsStrings.TextSelectionHelp);
            builder.BoolField(out HelpWindows.DimensionUnit, MiscSettingsStrings.DimensionUnit, MiscSettingsStrings.DimensionUnitHelp);
            builder.BoolField(out HelpWindows.DimensionTextPosition, MiscSettingsStrings.DimensionTextPosition, MiscSettingsStrings.DimensionTextPositionHelp);
            builder.BoolField(out HelpWindows.DimensionTerminatorStyles, MiscSettingsStrings.DimensionTerminatorStyles, MiscSettingsStrings.DimensionTerminatorStylesHelp);
            builder.BoolField(out HelpWindows.DecimalPlaces, MiscSettingsStrings.DecimalPlaces, MiscSettingsStrings.DecimalPlacesHelp);
            builder.BoolField(out HelpWindows.LevelTypes, MiscSettingsStrings.LevelTypes, MiscSettingsStrings.LevelTypesHelp);
            builder.BoolField(out HelpWindows.HatchingStyles, MiscSettingsStrings.HatchingStyles, MiscSettingsStrings.HatchingStylesHelp);
        }

        /// <summary>
        /// Fills the display category across four sub-categories; pen-weight settings are nested
        /// one level deeper under a sub-sub-category.
        /// </summary>
        private void InitDisplayFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(MiscSettingsStrings.Display);
            builder.SubCategory(MiscSettingsStrings.CubeScreen);
            builder.BoolField(out Display.StartWith3D, MiscSettingsStrings.StartWith3D, MiscSettingsStrings.StartWith3DHelp);
            builder.BoolField(out Display.OpenCubeWhenOpening, MiscSettingsStrings.OpenCubeWhenOpening, MiscSettingsStrings.OpenCubeWhenOpeningHelp);
            builder.BoolField(out Display.OpenCubeWhenChanging, MiscSettingsStrings.OpenCubeWhenChanging, MiscSettingsStrings.OpenCubeWhenChangingHelp);
            builder.ListField(out Display.ColorScheme, MiscSettingsStrings.ColorScheme, MiscSettingsStrings.ColorSchemeHelp, GetColorSchemeOptions());
            builder.ListField(out Display.HintColor, MiscSettingsStrings.HintColors, MiscSettingsStrings.HintColorsHelp, GetHintColorOptions());
            builder.SubCategory(MiscSettingsStrings.StrakonScreen);
            builder.BoolField(out Display.SecondScreen, MiscSettingsStrings.SecondScreen, MiscSettingsStrings.SecondScreenHelp);
            // Attaches a help image to the layout choice; the selectable values come from
            // GetScreenLayoutOptions.
            builder.ListField(out Display.ScreenLayout, MiscSettingsStrings.ScreenLayout, MiscSettingsStrings.ScreenLayoutHelp, GetScreenLayoutOptions()).WithHelpImage(HelpImageId.ScreenLayoutAdvanced);
            builder.SubCategory(MiscSettingsStrings.Texts);
            builder.ListField(out Display.Fontsize1, MiscSettingsStrings.FontSize1, MiscSettingsStrings.FontSize1Help, GetFontSizeOptions());
            // Uses the same option list as Fontsize1, but UpdateModel enables it only while
            // SecondScreen is checked.
            builder.ListField(out Display.Fontsize2, MiscSettingsStrings.FontSize2, MiscSettingsStrings.FontSize2Help, GetFontSizeOptions());
            builder.ListField(out Display.FontSizeSettingsDialog, MiscSettingsStrings.FontSizeSettingsDialog, MiscSettingsStrings.FontSizeSettingsDialogHelp, GetSettingsDialogFontSizeOptions());
            builder.SubCategory(MiscSettingsStrings.PenWeights);
            builder.BoolField(out Display.ShowPenWeights, MiscSettingsStrings.ShowPenWeights, MiscSettingsStrings.ShowPenWeights_Help);
            builder.SubSubCategory(MiscSettingsStrings.Settings);
            // The three pen-weight thresholds are edited in millimetres with two decimal places.
            builder.NumberField(out Display.OnePixelToPenWeight, MiscSettingsStrings.OnePixelToPenWeight, MiscSettingsStrings.OnePixelToPenWeight_Help).WithUnit(Unit.Millimeter).WithDecimalPlaces(2);
            builder.NumberField(out Display.ThreePixelToPenWeight, MiscSettingsStrings.ThreePixelToPenWeight, MiscSettingsStrings.ThreePixelToPenWeight_Help).WithUnit(Unit.Millimeter).WithDecimalPlaces(2);
            builder.NumberField(out Display.FivePixelToPenWeight, MiscSettingsStrings.FivePixelToPenWeight, MiscSettingsStrings.FivePixelToPenWeight_Help).WithUnit(Unit.Millimeter).WithDecimalPlaces(2);
            // WithEnabled returns the field, so the chain sets a disabled text field whose value
            // is the fixed string MiscSettingsStrings.Max. This makes the seventh entry
            // display-only rather than editable like the three number fields above.
            builder.TextField(out Display.SevenPixelToPenWeight, MiscSettingsStrings.SevenPixelToPenWeight, MiscSettingsStrings.SevenPixelToPenWeight_Help).WithEnabled(false).Value = MiscSettingsStrings.Max;
        }

        /// <summary>
        /// Labels and stored values are not identical: the label "1.0" stores the value "1", while
        /// the second entry uses the same text for both label and value.
        /// </summary>
        private static ListFieldOptions<string> GetFactorStandardfontOptions()
        {
            ListFieldOptions<string> result = new ListFieldOptions<string>();
            result.Add("1.0", null, "1");
            result.Add("0.8476", null, "0.8476");
            return result;
        }

        /// <summary>
        /// Stores the corners as 0 to 3 in the order bottom right, bottom left, top right, top
        /// left.
        /// </summary>
        private static ListFieldOptions<int> GetPositionSegment1Options()
        {
            ListFieldOptions<int> result = new ListFieldOptions<int>();
            result.Add(MiscSettingsStrings.BottomRight, null, 0);
            result.Add(MiscSettingsStrings.BottomLeft, null, 1);
            result.Add(MiscSettingsStrings.TopRight, null, 2);
            result.Add(MiscSettingsStrings.TopLeft, null, 3);
            return result;
        }

        /// <summary>
        /// Layouts A to D are stored as 1 to 4, not starting at 0.
        /// </summary>
        private static ListFieldOptions<int> GetScreenLayoutOptions()
        {
            ListFieldOptions<int> result = new ListFieldOptions<int>();
            result.Add(MiscSettingsStrings.ScreenLayoutA, null, 1);
            result.Add(MiscSettingsStrings.ScreenLayoutB, null, 2);
            result.Add(MiscSettingsStrings.ScreenLayoutC, null, 3);
            result.Add(MiscSettingsStrings.ScreenLayoutD, null, 4);
            return result;
        }

        /// <summary>
        /// Shared by Fontsize1 and Fontsize2. Each label matches its stored value, for example
        /// choosing "13" stores 13.
        /// </summary>
        private static ListFieldOptions<int> GetFontSizeOptions()
        {
            ListFieldOptions<int> result = new ListFieldOptions<int>();
            result.Add("8", null, 8);
            result.Add("10", null, 10);
            result.Add("13", null, 13);
            result.Add("16", null, 16);
            result.Add("21", null, 21);
            return result;
        }

        /// <summary>
        /// A separate and finer list for the settings-dialog font: 8 to 12 in steps of one, then 14
        /// and 16.
        /// </summary>
        private static ListFieldOptions<int> GetSettingsDialogFontSizeOptions()
        {
            ListFieldOptions<int> result = new ListFieldOptions<int>();
            result.Add("8", null, 8);
            result.Add("9", null, 9);
            result.Add("10", null, 10);
            result.Add("11", null, 11);
            result.Add("12", null, 12);
            result.Add("14", null, 14);
            result.Add("16", null, 16);
            return result;
        }

        /// <summary>
        /// Public, unlike the other option builders, so the same mapping can be obtained outside
        /// this model. Ifc4x3 stores 1, Ifc4 stores 2 and Ifc2x3 stores 3.
        /// </summary>
        public static ListFieldOptions<int> GetIfcFormatOptions()
        {
            ListFieldOptions<int> result = new ListFieldOptions<int>();
            result.Add(MiscSettingsStrings.Ifc4x3, null, 1);
            result.Add(MiscSettingsStrings.Ifc4, null, 2);
            result.Add(MiscSettingsStrings.Ifc2x3, null, 3);
            return result;
        }

        /// <summary>
        /// The boolean value encodes the choice: false means Bright and true means Dark.
        /// </summary>
        private static ListFieldOptions<bool> GetColorSchemeOptions()
        {
            ListFieldOptions<bool> result = new ListFieldOptions<bool>();
            result.Add(MiscSettingsStrings.Bright, null, value: false);
            result.Add(MiscSettingsStrings.Dark, null, value: true);
            return result;
        }

        /// <summary>
        /// Same encoding as the color scheme: false selects RedGreen and true selects BlueYellow.
        /// </summary>
        private static ListFieldOptions<bool> GetHintColorOptions()
        {
            ListFieldOptions<bool> result = new ListFieldOptions<bool>();
            result.Add(MiscSettingsStrings.RedGreen, null, value: false);
            result.Add(MiscSettingsStrings.BlueYellow, null, value: true);
            return result;
        }

        /// <summary>
        /// Copies exactly four values from the graphics settings into display fields. ShowDialog
        /// calls it after the mapper has loaded values, so these four win.
        /// </summary>
        private void SetFieldValues(GraphicsSettings graphics)
        {
            Display.SecondScreen.Value = graphics.SecondScreen;
            Display.ScreenLayout.Value = graphics.ScreenLayout;
            Display.Fontsize1.Value = graphics.FontSize1;
            Display.Fontsize2.Value = graphics.FontSize2;
        }

        /// <summary>
        /// Mirror of SetFieldValues for the same four fields, run only after the dialog returns OK.
        /// </summary>
        private void GetFieldValues(GraphicsSettings graphics)
        {
            graphics.SecondScreen = Display.SecondScreen.Value;
            graphics.ScreenLayout = Display.ScreenLayout.Value;
            graphics.FontSize1 = Display.Fontsize1.Value;
            graphics.FontSize2 = Display.Fontsize2.Value;
        }

        /// <summary>
        /// Plain holders for field references. Each member is assigned by the builder through an
        /// out argument in InitGeneralFields and is null before that.
        /// </summary>
        public class GeneralFields
        {
            public BoolField DrawingStatistics;

            public BoolField StrgTabWithSelection;

            public BoolField BackupManipulation;

            public BoolField RecycleBin;

            public ListField<int> PositionSegment1;

            public BoolField AutomaticSegment2;

            public BoolField ChangeInactiveLayer;

            public BoolField FlexComponentsLibraryStatistic;

            public BoolField PpsProtocol;

            public OpenFileDialogField Editor;

            public OpenFileDialogField SecurPath;

            public NumberField ScrollWheelZoomIncrement;

            public BoolField ShowNewWorkingDirInfo;

            public FolderBrowserDialogField VPNPath;
        }

        /// <summary>
        /// Member order here does not follow the builder calls, for example
        /// ShowMaterialHatchingInBackground is declared last. The Init method decides the order in
        /// which fields are created.
        /// </summary>
        public class DrawingElementsFields
        {
            public NumberField TextsOnZoom;

            public ListField<string> FactorStandardfont;

            public StrakonFontField ListTextFont;

            public BoolField TextSearchPoint;

            public BoolField HpglTextImport;

            public BoolField ShowHatchingsOnStartingHatchingInput;

            public BoolField ShowWallHatching;

            public BoolField OverlappingDimensionsAtSave;

            public BoolField OverlappingDimensionsAtFunction;

            public BoolField OverlappingDimensionsWithZoomChange;

            public BoolField ShowMaterialHatchingInBackground;
        }

        /// <summary>
        /// Filled by InitMeshAdoptionFields; every member is a checkbox.
        /// </summary>
        public class MeshAdoptionFields
        {
            public BoolField AdoptAbsentMeshes;

            public BoolField AdoptStandardMeshes;

            public BoolField AdoptSpecialMeshes;

            public BoolField AdoptDesignMeshes;

            public BoolField AdoptOnlyInWorkspace;
        }

        /// <summary>
        /// Filled by InitInputFields with three independent checkboxes.
        /// </summary>
        public class InputFields
        {
            public BoolField UseNumPlus;

            public BoolField PenCommandPoint;

            public BoolField PenCommandDelete;
        }

        /// <summary>
        /// The largest container, filled by InitSaveFields. The five HPGL members are the ones that
        /// the student-version check and device validity switch on and off.
        /// </summary>
        public class SaveFields
        {
            public BoolField PackingDrawing;

            public BoolField DrawingAdministrationList;

            public NumberField MaxNumOfSavedPlans;

            public NumberField MaxNumOfIntermediateSaves;

            public NumberField SaveTime;

            public BoolField CreatePictureFile;

            /// <summary>
            /// Enabled only when the viewer output device is valid and the student version is not
            /// running.
            /// </summary>
            public BoolField CreateHpglViewer;

            public TextField HpglViewerFileEnding;

            public StrakonOutputDeviceField HpglViewerOutputDevice;

            public BoolField CreateHpglBetsy;

            public StrakonOutputDeviceField HpglBetsyOutputDevice;

            public BoolField CreatePdf;

            public BoolField PdfColor;

            public FolderBrowserDialogField PdfPath;

            public TextField PdfName;

            public BoolField ThreeDCreatePdf;

            public FolderBrowserDialogField ThreeDPdfPath;

            public TextField ThreeDPdfName;

            public BoolField ThreeDPdfSaveReinforcement;

            public BoolField CreateIfc;

            public FolderBrowserDialogField IfcPath;

            public TextField IfcName;

            public ListField<int> IfcFormat;

            public BoolField IfcSaveBuiltInParts;

            public BoolField IfcSaveReinforcement;

            public BoolField IfcSaveDetailingObjects;
        }

        /// <summary>
        /// Filled by InitOutputFields.
        /// </summary>
        public class OutputFields
        {
            public BoolField WindowsPrinterSelection;

            public BoolField WwwText;
        }

        /// <summary>
        /// Filled by InitDataOutputFields. Two members act as switches for their dependents in
        /// UpdateModel.
        /// </summary>
        public class DataOutputFields
        {
            public BoolField BvbsBetsy;

            public BoolField BvbsFactorDesignMesh;

            public BoolField LayerBetsy;

            public BoolField PdfLayerModelds;

            public BoolField PdfLayerModeldsOnlyExist;
        }

        /// <summary>
        /// Filled by InitHelpWindowFields. UpdateModel finds these checkboxes through the category
        /// rather than through these members, apart from the master.
        /// </summary>
        public class HelpWindowFields
        {
            /// <summary>
            /// Master checkbox: its value becomes the Enabled flag of every other checkbox in the
            /// help-window category.
            /// </summary>
            public BoolField AutomaticHelpWindows;

            public BoolField LineTypes;

            public BoolField PenSelection;

            public BoolField TextSelection;

            public BoolField HatchingStyles;

            public BoolField FontSelection;

            public BoolField TextReferencePoints;

            public BoolField DimensionTerminatorStyles;

            public BoolField DecimalPlaces;

            public BoolField DimensionUnit;

            public BoolField DimensionTextPosition;

            public BoolField LevelTypes;

            public BoolField RebarMarkTypes;

            public BoolField RebarSymbols;

            public BoolField RebarViewImages;
        }

        /// <summary>
        /// Filled by InitDisplayFields. Four members also round-trip through GraphicsSettings.
        /// </summary>
        public class DisplayFields
        {
            public BoolField StartWith3D;

            public BoolField OpenCubeWhenOpening;

            public BoolField OpenCubeWhenChanging;

            public ListField<bool> ColorScheme;

            public ListField<bool> HintColor;

            public ListField<int> Fontsize1;

            public ListField<int> Fontsize2;

            public ListField<int> FontSizeSettingsDialog;

            /// <summary>
            /// Copied to and from GraphicsSettings, and also controls whether Fontsize2 is enabled.
            /// </summary>
            public BoolField SecondScreen;

            public ListField<int> ScreenLayout;

            public BoolField ShowPenWeights;

            public NumberField OnePixelToPenWeight;

            public NumberField ThreePixelToPenWeight;

            public NumberField FivePixelToPenWeight;

            /// <summary>
            /// A TextField rather than a NumberField because it only shows the fixed, disabled text
            /// set in InitDisplayFields.
            /// </summary>
            public TextField SevenPixelToPenWeight;
        }
    }
}
