/*
 * Backs a properties dialog that edits a StrakonToDxfSettings object for DXF/DWG export.
 * ShowDialog builds the model, whose constructor creates every field through a builder, category
 * by category. SetFieldValues then copies the settings into those fields and the shared properties
 * dialog runs. Only on OK does GetFieldValues write the fields back. While the dialog is open,
 * UpdateModel reacts to changed fields by cascading enabled states and by keeping the unit list
 * and the unit factor in step. The chosen unit is remembered separately for each target area in
 * private indexes, so switching areas brings back that area's own unit.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces.DxfExportSetting;
using Fensarex.StrakonInterfaces.TextManagement;
using Fensarex.StrakonUtil;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fensarex.StrakonInterfaces;
using System.IO;

namespace Fensarex.StrakonDialogs.PropertiesDialog {
    /// <summary>
    /// Fensarex 2D/3D export settings model
    /// </summary>
    public class DwgExportSettingsModel : StrakonPropertiesModel {

        /// <summary>
        /// Numeric values used by the target format list: DXF is 0, DWG 1 and DWG + DXF 2. The
        /// optional DWG + PDF entry uses 3, which has no member here.
        /// </summary>
        public enum AcadFileFormat {
            Dxf = 0,
            Dwg = 1,
            DxfDwg = 2,
        }

        #region private members
        /// <summary>
        /// Returned by FactorToUnitIndex when no table entry matches. It equals the length of
        /// ConversionValue (20 entries), so UnitIndexToFactor treats it as out of range and keeps
        /// the factor already entered.
        /// </summary>
        private static int NO_UNIT = 20;
        /// <summary>
        /// Conversion values indexed by the same positions as the Unit list options. The factor
        /// shown to the user is the reciprocal: position 3 holds 0.1, giving a factor of 1 / 0.1 =
        /// 10. Several positions hold 1, and FactorToUnitIndex returns the first of them, position
        /// 4, for a factor of 1.
        /// </summary>
        public static double[] ConversionValue = new double[] {
                2.54,               // In  to cm
                2.54*12,            // Ft  to cm
                2.54*12*3,          // Yd  to cm
                0.1,                // Mm  to cm
                1,                  // Cm  to cm
                1e2,                // Dm  to cm
                1e3,                // M   to cm
                2.54e-6,            // Mil to cm   
                1,                  // Survey Ft to cm
                12*3*2.54,          // Survey Yd to cm
                1,
                1e-7,
                1,                  // Mile to cm
                10,                 // Decameter to cm
                1000,               // Hectometer to cm
                10000,              // Kilometer (dm-System) to cm
                1e11,               // LightYear to cm
                // Astronomical units lead to inaccuracies, DWORD overflow
                1,
                1,
                1
        };
        /// <summary>
        /// Export mode adds the path and file name fields; Settings mode leaves them out.
        /// </summary>
        private Mode _mode;
        /// <summary>
        /// In publish mode the target format is fixed by _publishType, all segments is forced on
        /// and several fields are locked.
        /// </summary>
        private bool _publishMode;
        /// <summary>
        /// Only compared with 1: when _publishMode is set, 1 selects DXF and any other value
        /// selects DWG.
        /// </summary>
        private int _publishType;
        /// <summary>
        /// Profile flag DWG_PDF, read once in the constructor. TargetAreaChanged checks it to
        /// decide whether the DWG + PDF format may be added.
        /// </summary>
        private bool _withPdf;
        /// <summary>
        /// True only when the flag is set and the incoming settings already target the layout, so
        /// GetTargetFormats offers DWG + PDF from the start. Later area switches go through
        /// TargetAreaChanged instead.
        /// </summary>
        private bool _useDwgPdf;
        /// <summary>
        /// FEM preprocessor mode restricts the target area to the model and locks most options and
        /// drawing element fields.
        /// </summary>
        private bool _femPreprocessor;
        /// <summary>
        /// One remembered unit index per target area (model, scaled model, layout). GetUnitIndex
        /// and SetUnitIndex pick the one for the current Output.TargetArea, and GetFieldValues
        /// writes all three back.
        /// </summary>
        private int _modelAreaUnitIndex;
        private int _modelAreaAsBlockUnitIndex;
        private int _paperAreaUnitIndex;
        /// <summary>
        /// Taken from the incoming settings in the constructor. WksCoordinatesChanged restores it
        /// when WKS coordinates are switched off.
        /// </summary>
        private int _initialModelAreaAsBlockUnitIndex;
        /// <summary>
        /// Initial factor from the incoming settings, restored by WksCoordinatesChanged when WKS
        /// coordinates are switched off, after they had forced 0.01.
        /// </summary>
        private double _initialUnitAsFactor;

        /// <summary>
        /// Contains all general settings.
        /// </summary>
        public class GeneralSettingsFields{
            /// <summary>
            /// Path and FileName are created only in Export mode and stay null otherwise. Every use
            /// is guarded by the same mode check.
            /// </summary>
            public TextField Path;
            public TextField FileName;
            /// <summary>
            /// Holds an AcadFileFormat number, or 3 when DWG + PDF is chosen.
            /// </summary>
            public ListField<int> TargetFormat;
            /// <summary>
            /// Options are filled from data.AutoCadVersions in SetFieldValues; the value is a
            /// position in that list.
            /// </summary>
            public ListField<int> TargetVersion;
        }

        /// <summary>
        /// Contains all options.
        /// </summary>
        public class OptionsFields {
            public BoolField Canvas;
            public BoolField AllSegments;
            public BoolField NploElements;
            /// <summary>
            /// Switching this on forces the unit factor to 0.01 and locks it (see
            /// WksCoordinatesChanged).
            /// </summary>
            public BoolField WksCoordinates;
            /// <summary>
            /// Shown indented beneath WksCoordinates. Its enabled state is decided by UpdateModel,
            /// AllSegmentsChanged and WksCoordinatesChanged from the WKS, all segments and
            /// StreetsNrw values.
            /// </summary>
            public BoolField OutputAsBks;
            public BoolField BorderAndMarkings;
            public BoolField OverwriteDimensionTexts;
            public BoolField EmptyLayers;
        }

        /// <summary>
        /// Contains all output fields.
        /// </summary>
        public class OutputFields {
            /// <summary>
            /// Holds a TargetAreaConversionKind number; only Model and Layout are offered.
            /// </summary>
            public ListField<int> TargetArea;
            /// <summary>
            /// Options are filled from data.AutoCadUnits; the value is a position in that list and,
            /// by the same index, in ConversionValue.
            /// </summary>
            public ListField<int> Unit;
            /// <summary>
            /// Reciprocal of the ConversionValue entry for the chosen unit, shown with three
            /// decimals. It is editable only in the model area with WKS coordinates off.
            /// </summary>
            public NumberField UnitAsFactor;
        }

        /// <summary>
        /// Contains all drawing elements fields.
        /// </summary>
        public class DrawingElementsFields {
            /// <summary>
            /// Each drawing element field holds a DrawingElementsConversionKind number.
            /// InitDrawingElementsFields chooses which of those numbers each field offers.
            /// </summary>
            public ListField<int> Reinforcement;
            public ListField<int> LinearDimensions;
            public ListField<int> RadiiDimensions;
            public ListField<int> DiameterDimensions;
            public ListField<int> AngleDimensions;
            public ListField<int> ArcDimensions;
            public ListField<int> DatumLevelDimensions;
            public ListField<int> SlopeDimension;
            public ListField<int> IsometricDimension;

            public ListField<int> StandardHatch;
            public ListField<int> DesignHatch;
            public ListField<int> ColorHatch;
        }

        /// <summary>
        /// Contains all element assignement fields.
        /// </summary>
        public class ElementAssignmentFields {
            /// <summary>
            /// Holds a bare .dte name from GetDteFiles. Once AttributesWithoutAssignment changes,
            /// this field is enabled only while that box is unchecked.
            /// </summary>
            public ListField<string> AssignmentFile;
            public BoolField AttributesWithoutAssignment;
            /// <summary>
            /// Holds a bare .ctb name from GetPlotStyleSheets.
            /// </summary>
            public ListField<string> PlotStyleSheet;
        }
        
        /// <summary>
        /// Contains all deparment fields.
        /// </summary>
        public class DepartmentsFields {
            /// <summary>
            /// A change here makes UpdateModel re-evaluate the enabled states of WKS and BKS.
            /// </summary>
            public BoolField StreetsNrw;
        }

        /// <summary>
        /// The six field groups are filled through the builder's out parameters during InitFields,
        /// and their members stay null until then. SetFieldValues therefore has to run after
        /// construction.
        /// </summary>
        private GeneralSettingsFields GeneralSettings = new GeneralSettingsFields();
        private OptionsFields Options = new OptionsFields();
        private OutputFields Output = new OutputFields();
        private DrawingElementsFields DrawingElements = new DrawingElementsFields();
        private ElementAssignmentFields ElementAssignment = new ElementAssignmentFields();
        private DepartmentsFields Departments = new DepartmentsFields();
        /// <summary>
        /// Kept as one instance so TargetAreaChanged can add and later remove exactly this object
        /// from the format list. Its value 3 lies outside AcadFileFormat.
        /// </summary>
        private ListFieldOption<int> _dwgPdfOption = new ListFieldOption<int>("DWG + PDF", null, 3);

        /// <summary>
        /// Create a new model.
        /// </summary>
        public DwgExportSettingsModel(Mode mode, bool publishMode, int publishType, bool femPreprocessor, StrakonToDxfSettings data) {
            _mode = mode;
            _publishMode = publishMode;
            _publishType = publishType;
            // Read from the user profile, defaulting to false when the entry is absent.
            _withPdf = Services.Profile.GetBool("DWG_PDF", false);
            // Set before InitFields because GetTargetFormats reads it while the format field is
            // built.
            _useDwgPdf = _withPdf && data.TargetArea == (int)TargetAreaConversionKind.Layout;
            _femPreprocessor = femPreprocessor;
            // Both initial values are captured before any edit, so switching WKS off can return to
            // them.
            _initialModelAreaAsBlockUnitIndex = data.ModelAreaAsBlockUnitIndex;
            _initialUnitAsFactor = data.UnitAsFactor;
            // Only builds the fields; ShowDialog assigns their values afterwards through
            // SetFieldValues.
            InitFields();
        }
        #endregion
        #region init fields
        /// <summary>
        /// Initialize Fields.
        /// </summary>
        private void InitFields() {
            // A single builder receives every category, which are added in this call order.
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
            InitGeneralSettingsFields(builder);
            InitOptionsFields(builder);
            InitOutputFields(builder);
            InitDrawingElementsFields(builder);
            InitElementAssignmentFields(builder);
            InitDepartmentsFields(builder);

        }

        /// <summary>
        /// Initialize general settings fields.
        /// </summary>
        private void InitGeneralSettingsFields(StrakonPropertiesModelBuilder builder) {
            // GeneralSettings
            builder.RootCategory(DwgExportSettingsStrings.GeneralSettings);
            // Path and file name fields exist only in Export mode.
            if (_mode == Mode.Export) {
                builder.TextField(out GeneralSettings.Path, DwgExportSettingsStrings.Path, DwgExportSettingsStrings.PathHelp);
                // The path is display only.
                GeneralSettings.Path.Enabled = false;
                // The explicit assignment after creation overrides the builder's enabled flag, so
                // the file name ends disabled whatever the publish mode.
                builder.TextField(out GeneralSettings.FileName, DwgExportSettingsStrings.FileName, DwgExportSettingsStrings.FileNameHelp)
                    .WithEnabled(!_publishMode);
                GeneralSettings.FileName.Enabled = false;
            }
            // Locked in publish mode, where GetTargetFormats offers a single entry.
            builder.ListField<int>(out GeneralSettings.TargetFormat, DwgExportSettingsStrings.TargetFormat, DwgExportSettingsStrings.TargetFormatHelp,
                    GetTargetFormats())
                .WithEnabled(!_publishMode);
            // Created without options; SetFieldValues fills them from data.AutoCadVersions before
            // setting the value.
            builder.ListField<int>(out GeneralSettings.TargetVersion, DwgExportSettingsStrings.TargetVersion, DwgExportSettingsStrings.TargetVersionHelp);
        }

        /// <summary>
        /// Initialize options fields.
        /// </summary>
        private void InitOptionsFields(StrakonPropertiesModelBuilder builder) {
            // Options
            builder.RootCategory(DwgExportSettingsStrings.Options);
            builder.BoolField(out Options.Canvas, DwgExportSettingsStrings.Canvas, DwgExportSettingsStrings.CanvasHelp);
            // Locked in publish mode and FEM mode, where SetFieldValues forces the value on and
            // off respectively.
            builder.BoolField(out Options.AllSegments, DwgExportSettingsStrings.AllSegments, DwgExportSettingsStrings.AllSegmentsHelp)
                .WithEnabled(!_publishMode && !_femPreprocessor);
            builder.BoolField(out Options.NploElements, DwgExportSettingsStrings.NploElements, DwgExportSettingsStrings.NploElementsHelp);
            // Locked in FEM mode, where SetFieldValues also clears it.
            builder.BoolField(out Options.WksCoordinates, DwgExportSettingsStrings.WksCoordinates, DwgExportSettingsStrings.WksCoordinatesHelp)
                .WithEnabled(!_femPreprocessor);
            builder.BoolField(out Options.OutputAsBks, DwgExportSettingsStrings.ExportAsBks, DwgExportSettingsStrings.ExportAsBksHelp)
                .WithIndentation(true);
            builder.BoolField(out Options.BorderAndMarkings, DwgExportSettingsStrings.BorderAndMarkings, DwgExportSettingsStrings.BorderAndMarkingsHelp);
            builder.BoolField(out Options.OverwriteDimensionTexts, DwgExportSettingsStrings.OverwriteDimensionTexts, DwgExportSettingsStrings.OverwriteDimensionTextsHelp);
            builder.BoolField(out Options.EmptyLayers, DwgExportSettingsStrings.EmptyLayers, DwgExportSettingsStrings.EmptyLayersHelp);
        }

        /// <summary>
        /// Initialize output fields.
        /// </summary>
        private void InitOutputFields(StrakonPropertiesModelBuilder builder) {
            // Output
            builder.RootCategory(DwgExportSettingsStrings.Output);
            builder.ListField<int>(out Output.TargetArea, DwgExportSettingsStrings.TargetArea, DwgExportSettingsStrings.TargetAreaHelp,
                GetTargetAreas());
            // Created without options; SetFieldValues fills them from data.AutoCadUnits.
            builder.ListField<int>(out Output.Unit, DwgExportSettingsStrings.Unit, DwgExportSettingsStrings.UnitHelp)
                .WithIndentation(true);
            // Three decimals are enough for factors such as 0.01 or 10 from the conversion table.
            builder.NumberField(out Output.UnitAsFactor, DwgExportSettingsStrings.UnitAsFactor, DwgExportSettingsStrings.UnitAsFactorHelp)
                .WithDecimalPlaces(3)
                .WithIndentation(true);
        }

        /// <summary>
        /// Initialize drawing elements fields.
        /// </summary>
        private void InitDrawingElementsFields(StrakonPropertiesModelBuilder builder) {
            // Each field gets its options from GetDrawingElements, with flags naming the kinds it
            // supports, and Without is always first. Every field except reinforcement is locked in
            // FEM mode.
            builder.RootCategory(DwgExportSettingsStrings.DrawingElements);
            // Reinforcement
            builder.SubCategory(DwgExportSettingsStrings.Reinforcement);
            // Reinforcement offers only Without and Deconstructed and stays editable in FEM mode.
            builder.ListField<int>(out DrawingElements.Reinforcement, DwgExportSettingsStrings.Reinforcement, DwgExportSettingsStrings.ReinforcementHelp,
                GetDrawingElements(ElementsConversionKind.Deconstructed));
            // Dimensions
            builder.SubCategory(DwgExportSettingsStrings.Dimensions);
            builder.ListField<int>(out DrawingElements.LinearDimensions, DwgExportSettingsStrings.Linear, DwgExportSettingsStrings.LinearHelp,
                    GetDrawingElements(ElementsConversionKind.Deconstructed | ElementsConversionKind.Object))
                .WithEnabled(!_femPreprocessor);
            builder.ListField<int>(out DrawingElements.RadiiDimensions, DwgExportSettingsStrings.Radii, DwgExportSettingsStrings.RadiiHelp,
                    GetDrawingElements(ElementsConversionKind.Deconstructed | ElementsConversionKind.Object))
                .WithEnabled(!_femPreprocessor);
            builder.ListField<int>(out DrawingElements.DiameterDimensions, DwgExportSettingsStrings.Diameters, DwgExportSettingsStrings.DiametersHelp,
                    GetDrawingElements(ElementsConversionKind.Deconstructed | ElementsConversionKind.Object))
                .WithEnabled(!_femPreprocessor);
            builder.ListField<int>(out DrawingElements.AngleDimensions, DwgExportSettingsStrings.Angles, DwgExportSettingsStrings.AnglesHelp,
                    GetDrawingElements(ElementsConversionKind.Deconstructed | ElementsConversionKind.Object))
                .WithEnabled(!_femPreprocessor);
            builder.ListField<int>(out DrawingElements.ArcDimensions, DwgExportSettingsStrings.Arcs, DwgExportSettingsStrings.ArcsHelp,
                    GetDrawingElements(ElementsConversionKind.Deconstructed))
                .WithEnabled(!_femPreprocessor);
            builder.ListField<int>(out DrawingElements.DatumLevelDimensions, DwgExportSettingsStrings.DatumLevels, DwgExportSettingsStrings.DatumLevelsHelp,
                    GetDrawingElements(ElementsConversionKind.Deconstructed))
                .WithEnabled(!_femPreprocessor);
            builder.ListField<int>(out DrawingElements.SlopeDimension, DwgExportSettingsStrings.Slope, DwgExportSettingsStrings.SlopeHelp,
                    GetDrawingElements(ElementsConversionKind.Deconstructed))
                .WithEnabled(!_femPreprocessor);
            builder.ListField<int>(out DrawingElements.IsometricDimension, DwgExportSettingsStrings.Isometric, DwgExportSettingsStrings.IsometricHelp,
                    GetDrawingElements(ElementsConversionKind.Deconstructed))
                .WithEnabled(!_femPreprocessor);
            // Hatches
            builder.SubCategory(DwgExportSettingsStrings.Hatchs);
            builder.ListField<int>(out DrawingElements.StandardHatch, DwgExportSettingsStrings.Standard, DwgExportSettingsStrings.StandardHelp,
                    GetDrawingElements(ElementsConversionKind.Deconstructed | ElementsConversionKind.Object))
                .WithEnabled(!_femPreprocessor);
            builder.ListField<int>(out DrawingElements.DesignHatch, DwgExportSettingsStrings.Design, DwgExportSettingsStrings.DesignHelp,
                    GetDrawingElements(ElementsConversionKind.Deconstructed))
                .WithEnabled(!_femPreprocessor);
            // Colour hatches offer only Without and Object.
            builder.ListField<int>(out DrawingElements.ColorHatch, DwgExportSettingsStrings.Color, DwgExportSettingsStrings.ColorHelp,
                    GetDrawingElements(ElementsConversionKind.Object))
                .WithEnabled(!_femPreprocessor);
        }

        /// <summary>
        /// Initialize element assignement fields.
        /// </summary>
        private void InitElementAssignmentFields(StrakonPropertiesModelBuilder builder) {
            builder.RootCategory(DwgExportSettingsStrings.ElementAssignment);
            // Names of .dte files in the Strakon directory.
            builder.ListField<string>(out ElementAssignment.AssignmentFile, DwgExportSettingsStrings.AssignmentFile, DwgExportSettingsStrings.AssignmentFileHelp,
                GetDteFiles());
            builder.BoolField(out ElementAssignment.AttributesWithoutAssignment, DwgExportSettingsStrings.AttributesWithoutAssignment, DwgExportSettingsStrings.AttributesWithoutAssignmentHelp);
            // Names of .ctb files under settings\DWG.
            builder.ListField<string>(out ElementAssignment.PlotStyleSheet, DwgExportSettingsStrings.PlotStyleSheet, DwgExportSettingsStrings.PlotStyleSheetHelp,
                GetPlotStyleSheets());
        }

        /// <summary>
        /// Initialize deparment fields.
        /// </summary>
        private void InitDepartmentsFields(StrakonPropertiesModelBuilder builder) {
            builder.RootCategory(DwgExportSettingsStrings.Departments);
            builder.BoolField(out Departments.StreetsNrw, DwgExportSettingsStrings.StreetsNrw, DwgExportSettingsStrings.StreetsNrwHelp);
        }
        #endregion
        #region get lists
        /// <summary>
        /// Returns target formats.
        /// </summary>
        private ListFieldOptions<int> GetTargetFormats() {
            // Option values are AcadFileFormat numbers, so the stored TargetFormat is 0, 1 or 2 (3
            // for DWG + PDF).
            ListFieldOption<int> dxf = new ListFieldOption<int>("DXF", null, (int)AcadFileFormat.Dxf);
            ListFieldOption<int> dwg = new ListFieldOption<int>("DWG", null, (int)AcadFileFormat.Dwg);
            ListFieldOption<int> dwgDxf = new ListFieldOption<int>("DWG + DXF", null, (int)AcadFileFormat.DxfDwg);
            ListFieldOptions<int> options = new ListFieldOptions<int>();
            // Publish mode offers a single entry matching _publishType: 1 gives DXF, anything else
            // DWG.
            if (_publishMode) {
                if (_publishType == 1) options.Add(dxf);
                else options.Add(dwg);
            } else {
                // Always offer DXF output
                options.Add(dxf);

                // The result has 1 entry without the Dwg2d package, 3 with it and 4 with DWG +
                // PDF. TargetAreaChanged relies on the counts 3 and 4.
                if (Services.Strakon.IsFunctionPartOfPackage(StrakonFunction.Dwg2d)) {
                    options.Add(dwg);
                    options.Add(dwgDxf);
                    if (_useDwgPdf) options.Add(_dwgPdfOption);
                }
            }
            return options;
        }

        /// <summary>
        /// Returns target areas.
        /// </summary>
        private ListFieldOptions<int> GetTargetAreas() {
            // Model is always offered. FEM mode stops there, and ModelScaled is never offered.
            ListFieldOptions<int> options = new ListFieldOptions<int>();
            options.Add(DwgExportSettingsStrings.ModelArea, null, (int)TargetAreaConversionKind.Model);
            if (_femPreprocessor) return options;
            options.Add(DwgExportSettingsStrings.PaperArea, null, (int)TargetAreaConversionKind.Layout);
            return options;
        }

        /// <summary>
        /// Returns factors of linear drawing elements.
        /// </summary>
        private ListFieldOptions<int> GetDrawingElements(ElementsConversionKind additionalOptions) {
            // With Deconstructed | Object the options are Without (0), Deconstructed (1) and
            // Object (2). With Object alone they are values 0 and 2, so values are not list
            // positions.
            ListFieldOptions<int> options = new ListFieldOptions<int>();
            options.Add(DwgExportSettingsStrings.Without, null, (int)DrawingElementsConversionKind.Without);
            if (additionalOptions.HasFlag(ElementsConversionKind.Deconstructed)) {
                options.Add(DwgExportSettingsStrings.Deconstructed, null, (int)DrawingElementsConversionKind.Deconstructed);
            }
            if (additionalOptions.HasFlag(ElementsConversionKind.Object)) {
                options.Add(DwgExportSettingsStrings.Object, null, (int)DrawingElementsConversionKind.Object);
            }
            return options;
        }
        /// <summary>
        /// Returns dte file options.
        /// </summary>
        public static ListFieldOptions<string> GetDteFiles() {
            ListFieldOptions<string> options = new ListFieldOptions<string>();

            // Searches only the top level. Text and value are both the name without extension, so
            // that bare name is what gets stored.
            foreach (string path in Directory.GetFiles(Config.StrakonDirectory, "*.dte", SearchOption.TopDirectoryOnly)) {
                string name = Path.GetFileNameWithoutExtension(path);
                options.Add(name, null, name);
            }
            return options;
        }

        /// <summary>
        /// Returns ctb file options.
        /// </summary>
        public static ListFieldOptions<string> GetPlotStyleSheets() {
            ListFieldOptions<string> options = new ListFieldOptions<string>();
            // Looks in settings\DWG below the Strakon directory. A missing folder yields an empty
            // list.
            string path = Path.Combine(Config.StrakonDirectory, @"settings\DWG");
            if (Directory.Exists(path)) {
                foreach (string file in Directory.GetFiles(path, "*.ctb", SearchOption.TopDirectoryOnly)) {
                    string name = Path.GetFileNameWithoutExtension(file);
                    options.Add(name, null, name);
                }
            }
            return options;
        }

        /// <summary>
        /// Returns options from a string list.
        /// </summary>
        private ListFieldOptions<int> GetOptionsFromList(IList<StringStruct> stringStrList) {
            // The value is the position i, so a stored index refers to the order of the list
            // passed in.
            ListFieldOptions<int> options = new ListFieldOptions<int>();
            for (int i = 0; i < stringStrList.Count; ++i) {
                options.Add(stringStrList[i].Text, null, i);
            }
            return options;
        }
        #endregion
        #region update
        /// <summary>
        /// The base update runs first. The option and area handlers then run before the unit sync,
        /// so the factor and unit code sees the enabled states they set.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason) {
            base.UpdateModel(updateReason);

            // Update fields.
            if (Options.AllSegments.Changed) AllSegmentsChanged();
            if (Options.WksCoordinates.Changed) WksCoordinatesChanged();
            if (Output.TargetArea.Changed) TargetAreaChanged();
            // Only a factor the user could type (field enabled) is mapped back to a unit. For
            // example, 0.01 equals 1 / 1e2 at position 5 and selects it, while 0.3937 matches no
            // entry exactly and gives NO_UNIT.
            if (Output.UnitAsFactor.Changed && Output.UnitAsFactor.Enabled){
                int unitIndex = FactorToUnitIndex(Output.UnitAsFactor.Value);
                if (unitIndex >= 0 && unitIndex <= Output.Unit.GetOptions().Count) {
                    Output.Unit.Value = unitIndex;
                }
            }
            // The new unit is stored for the current area. In the model area the factor follows
            // it, so position 3 gives 1 / 0.1 = 10; in the layout the factor is left as is.
            if (Output.Unit.Changed) {
                SetUnitIndex(Output.Unit.Value);
                if (Output.TargetArea.Value == (int)TargetAreaConversionKind.Model) {
                    Output.UnitAsFactor.Value = UnitIndexToFactor(Output.Unit.Value);
                }
            }
            if (ElementAssignment.AttributesWithoutAssignment.Changed) {
                // The assignment file is usable only while attributes are not exported without an
                // assignment.
                ElementAssignment.AssignmentFile.Enabled = !ElementAssignment.AttributesWithoutAssignment.Value;
            }
            // Checking BKS re-enables WKS; unchecking it changes nothing here.
            if (Options.OutputAsBks.Changed && Options.OutputAsBks.Value) {
                Options.WksCoordinates.Enabled = true;
            }
            if (Departments.StreetsNrw.Changed) {
                // Any change of StreetsNrw first locks BKS. Only the branch with StreetsNrw off
                // and all segments off enables it again.
                Options.OutputAsBks.Enabled = false;

                if (Departments.StreetsNrw.Value) {
                    Options.WksCoordinates.Enabled = true;
                } else {
                    // With StreetsNrw off, all segments decides: when on it locks both WKS and
                    // BKS, when off it frees both.
                    if (Options.AllSegments.Value) {
                        Options.WksCoordinates.Enabled = false;
                        Options.OutputAsBks.Enabled = false;
                    } else {
                        Options.WksCoordinates.Enabled = true;
                        Options.OutputAsBks.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Updates fields with off all segments.
        /// </summary>
        private void AllSegmentsChanged() {
            // All segments on: WKS stays editable only under StreetsNrw and is otherwise cleared.
            // BKS is cleared and locked in every case.
            if (Options.AllSegments.Value) {
                Options.WksCoordinates.Enabled = Departments.StreetsNrw.Value;
                if (Departments.StreetsNrw.Value) {
                    Options.WksCoordinates.Enabled = true;
                } else {
                    Options.WksCoordinates.Value = false;
                }
                Options.OutputAsBks.Value = false;
                Options.OutputAsBks.Enabled = false;
            } else {
                // All segments off: WKS becomes editable in either area. BKS is editable unless
                // StreetsNrw is set, since WKS is enabled at this point.
                if (Output.TargetArea.Value == (int)TargetAreaConversionKind.Layout) {
                    Options.WksCoordinates.Enabled = true;
                } else {
                    Options.WksCoordinates.Enabled = true;
                }
                Options.OutputAsBks.Enabled = !Departments.StreetsNrw.Value && Options.WksCoordinates.Enabled;
            }
        }

        /// <summary>
        /// Updates fields with off output as wks coordindates.
        /// </summary>
        private void WksCoordinatesChanged() {
            // WKS on: the factor is forced to 0.01, which FactorToUnitIndex maps to position 5 (1
            // / 1e2). Both model indexes take that position, and the list shows it unless the
            // layout is the target.
            if (Options.WksCoordinates.Value) {
                Output.UnitAsFactor.Value = 0.01;
                int unitIndex = FactorToUnitIndex(Output.UnitAsFactor.Value);
                if (unitIndex >= 0 && unitIndex <= Output.Unit.GetOptions().Count) {
                    _modelAreaUnitIndex = unitIndex;
                    _modelAreaAsBlockUnitIndex = unitIndex;
                    if (Output.TargetArea.Value != (int)TargetAreaConversionKind.Layout) {
                        Output.Unit.Value = unitIndex;
                    }
                }
                // The factor stays locked while WKS is on. The unit list is editable only in the
                // layout, whose paper unit is kept apart.
                Output.UnitAsFactor.Enabled = false;
                Output.Unit.Enabled = (Output.TargetArea.Value == (int)TargetAreaConversionKind.Layout);
                // BKS is offered only while StreetsNrw is off.
                Options.OutputAsBks.Enabled = !Departments.StreetsNrw.Value;
            } else {
                // WKS off: the constructor's initial factor comes back, editable only in the model
                // area.
                Output.UnitAsFactor.Value = _initialUnitAsFactor;
                Output.UnitAsFactor.Enabled = (Output.TargetArea.Value == (int)TargetAreaConversionKind.Model);
                // The model index is derived again from the restored factor, so an initial factor
                // of 1 gives position 4. A factor that matches nothing gives NO_UNIT.
                int unitIndex = FactorToUnitIndex(Output.UnitAsFactor.Value);
                if (unitIndex >= 0 && unitIndex <= Output.Unit.GetOptions().Count) {
                    _modelAreaUnitIndex = unitIndex;
                }
                // The scaled model index returns to the constructor's value, and the list shows
                // the index of the current area.
                _modelAreaAsBlockUnitIndex = _initialModelAreaAsBlockUnitIndex;
                Output.Unit.Enabled = true;
                Output.Unit.Value = GetUnitIndex();
                // BKS is locked whenever WKS is off.
                Options.OutputAsBks.Enabled = false;
            }
        }

        /// <summary>
        /// Updates fields wiith off target area.
        /// </summary>
        private void TargetAreaChanged() {
            // The current list is edited in place and then applied again with SetOptions.
            ListFieldOptions<int> targetFormatOptions = GeneralSettings.TargetFormat.GetOptions();
            // A count of 3 means the Dwg2d list without the PDF entry, and switching to the layout
            // with the profile flag set adds DWG + PDF. A count of 4 when leaving the layout
            // removes it.
            if (targetFormatOptions.Count == 3 && Output.TargetArea.Value == (int)TargetAreaConversionKind.Layout && _withPdf) {
                targetFormatOptions.Add(_dwgPdfOption);
            } else if (targetFormatOptions.Count == 4 && Output.TargetArea.Value != (int)TargetAreaConversionKind.Layout) { 
                targetFormatOptions.Remove(_dwgPdfOption);
                // If DWG + PDF (value 3) was selected, 3 >= 3 after removal, so the format falls
                // back to DWG.
                if (GeneralSettings.TargetFormat.Value >= targetFormatOptions.Count) {
                    GeneralSettings.TargetFormat.Value = (int)AcadFileFormat.Dwg;
                }
            }
            GeneralSettings.TargetFormat.SetOptions(targetFormatOptions);
            // The factor is editable only in the model area with WKS off.
            Output.UnitAsFactor.Enabled = (Output.TargetArea.Value == (int)TargetAreaConversionKind.Model && !Options.WksCoordinates.Value);
            // Shows the index remembered for the new area; an area outside the three known ones
            // gives -1.
            Output.Unit.Value = GetUnitIndex();
            // The unit list is always editable in the layout. In the model area it is locked only
            // while WKS is on; otherwise its enabled state is left as it was.
            if (Output.TargetArea.Value == (int)TargetAreaConversionKind.Layout) {
                Output.Unit.Enabled = true;
            } else {
                if (Options.WksCoordinates.Value) Output.Unit.Enabled = false;
            }
        }

        #endregion
        #region unit functions
        /// <summary>
        /// Returns unit index.
        /// </summary>
        private int GetUnitIndex() {
            // Reads the remembered index of the current area; any other area value gives -1.
            switch (Output.TargetArea.Value) {
                case (int)TargetAreaConversionKind.Model:
                    return _modelAreaUnitIndex;
                case (int)TargetAreaConversionKind.ModelScaled:
                    return _modelAreaAsBlockUnitIndex;
                case (int)TargetAreaConversionKind.Layout:
                    return _paperAreaUnitIndex;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Sets unit index.
        /// </summary>
        private void SetUnitIndex(int index) {
            // Stores the index for the current area; for any other area value the index is
            // dropped.
            switch (Output.TargetArea.Value) {
                case (int)TargetAreaConversionKind.Model:
                    _modelAreaUnitIndex = index;
                    break;
                case (int)TargetAreaConversionKind.ModelScaled:
                    _modelAreaAsBlockUnitIndex = index;
                    break;
                case (int)TargetAreaConversionKind.Layout:
                    _paperAreaUnitIndex = index;
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Converts factor to unit index.
        /// </summary>
        private int FactorToUnitIndex(double factor) {
            // Compares 1 / entry with the factor for exact equality, and the first match wins, so
            // 1 gives position 4 and not a later entry holding 1. Zero goes straight to NO_UNIT.
            if (factor != 0) {
                for (int i = 0; i < ConversionValue.Length; ++i) {
                    if (1 / ConversionValue[i] == factor) return i;
                }
            }
            return NO_UNIT;
        }

        /// <summary>
        /// Converts unit index to factor.
        /// </summary>
        private double UnitIndexToFactor(int unitIndex) {
            // A negative index gives 1. An index at or past the table end, NO_UNIT included, keeps
            // the current factor, so an unmatched typed factor survives.
            if (unitIndex < 0) {
                return 1;
            } else if (unitIndex >= ConversionValue.Length) {
                return Output.UnitAsFactor.Value;
            }
            return 1 / ConversionValue[unitIndex];
        }
        #endregion
        #region set/get fields
        /// <summary>
        /// Sets the values from the dxf export settings.
        /// </summary>
        private void SetFieldValues(StrakonToDxfSettings data) {
            // Path and file name are read only in Export mode, matching the fields that exist.
            if (_mode == Mode.Export) {
                GeneralSettings.Path.Value = data.Path;
                GeneralSettings.FileName.Value = data.FileName;
            }
            // Publish mode replaces the stored format with the one fixed by _publishType, matching
            // the single option GetTargetFormats offers.
            int targetFormat = _publishType == 1 ? (int)AcadFileFormat.Dxf : (int)AcadFileFormat.Dwg;
            GeneralSettings.TargetFormat.Value = _publishMode ? targetFormat : data.TargetFormat;
            // The options are set before the value, so the stored index points into the new list.
            GeneralSettings.TargetVersion.SetOptions(GetOptionsFromList(data.AutoCadVersions.ToList()));
            GeneralSettings.TargetVersion.Value = data.TargetVersion;
            Options.Canvas.Value = data.Canvas;
            // Publish mode forces all segments on and FEM mode forces it off. FEM is checked
            // second, so it wins if both are set; otherwise the stored value is used.
            if (_publishMode) Options.AllSegments.Value = true;
            if (_femPreprocessor) Options.AllSegments.Value = false;
            if (!_publishMode && !_femPreprocessor) Options.AllSegments.Value = data.AllSegments;
            Options.NploElements.Value = data.NploElements;
            // WKS is cleared in FEM mode.
            Options.WksCoordinates.Value = !_femPreprocessor && data.WksCoordinates;
            Options.OutputAsBks.Value = data.OutputAsBks;
            Options.BorderAndMarkings.Value = data.BorderAndMarkings;
            Options.OverwriteDimensionTexts.Value = data.OverwriteDimensionTexts;
            Options.EmptyLayers.Value = data.EmptyLayers;
            // FEM mode forces the model area. A stored ModelScaled also becomes Model, since the
            // list offers only Model and Layout.
            Output.TargetArea.Value = _femPreprocessor ? (int)TargetAreaConversionKind.Model : data.TargetArea;
            if (Output.TargetArea.Value == (int)TargetAreaConversionKind.ModelScaled) {
                Output.TargetArea.Value = (int)TargetAreaConversionKind.Model;
            }
            // The unit options come from data. The three per-area indexes are copied into the
            // private fields, not into the list value.
            Output.Unit.SetOptions(GetOptionsFromList(data.AutoCadUnits.ToList()));
            _modelAreaUnitIndex = data.ModelAreaUnitIndex;
            _modelAreaAsBlockUnitIndex = data.ModelAreaAsBlockUnitIndex;
            _paperAreaUnitIndex = data.PaperAreaUnitIndex;
            Output.UnitAsFactor.Value = data.UnitAsFactor;
            // Drawing element values are the stored DrawingElementsConversionKind numbers.
            DrawingElements.Reinforcement.Value = data.Reinforcement;
            DrawingElements.LinearDimensions.Value = data.LinearDimensions;
            DrawingElements.RadiiDimensions.Value = data.RadiiDimensions;
            DrawingElements.DiameterDimensions.Value = data.DiameterDimensions;
            DrawingElements.AngleDimensions.Value = data.AngleDimensions;
            DrawingElements.ArcDimensions.Value = data.ArcDimensions;
            DrawingElements.DatumLevelDimensions.Value = data.DatumLevelDimensions;
            DrawingElements.SlopeDimension.Value = data.SlopeDimensions;
            DrawingElements.IsometricDimension.Value = data.IsometricDimensions;
            DrawingElements.StandardHatch.Value = data.StandardHatch;
            DrawingElements.DesignHatch.Value = data.DesignHatch;
            DrawingElements.ColorHatch.Value = data.ColorHatch;
            // Assignment file and plot style sheet are matched by bare file name against the lists
            // built from disk.
            ElementAssignment.AssignmentFile.Value = data.AssignFileName;
            ElementAssignment.AttributesWithoutAssignment.Value = data.AttributesWithoutAssignment;
            ElementAssignment.PlotStyleSheet.Value = data.PlotStyleSheet;
            Departments.StreetsNrw.Value = data.StreetNrw;
        }

        /// <summary>
        /// Gets the values to the dxf export settings.
        /// </summary>
        private void GetFieldValues(StrakonToDxfSettings data) {
            // Written only in Export mode, so Settings mode leaves data.Path and data.FileName
            // untouched.
            if (_mode == Mode.Export) {
                data.Path = GeneralSettings.Path.Value;
                data.FileName = GeneralSettings.FileName.Value;
            }
            // May be 3 when DWG + PDF was chosen.
            data.TargetFormat = GeneralSettings.TargetFormat.Value;
            data.TargetVersion = GeneralSettings.TargetVersion.Value;
            data.Canvas = Options.Canvas.Value;
            data.AllSegments = Options.AllSegments.Value;
            data.NploElements = Options.NploElements.Value;
            data.WksCoordinates = Options.WksCoordinates.Value;
            data.OutputAsBks = Options.OutputAsBks.Value;
            data.BorderAndMarkings = Options.BorderAndMarkings.Value;
            data.OverwriteDimensionTexts = Options.OverwriteDimensionTexts.Value;
            data.EmptyLayers = Options.EmptyLayers.Value;
            data.TargetArea = Output.TargetArea.Value;
            // All three area indexes are written back, including those of areas not currently
            // selected.
            data.ModelAreaUnitIndex = _modelAreaUnitIndex;
            data.ModelAreaAsBlockUnitIndex = _modelAreaAsBlockUnitIndex;
            data.PaperAreaUnitIndex = _paperAreaUnitIndex;
            data.UnitAsFactor = Output.UnitAsFactor.Value;
            data.Reinforcement = DrawingElements.Reinforcement.Value;
            data.LinearDimensions = DrawingElements.LinearDimensions.Value;
            data.RadiiDimensions = DrawingElements.RadiiDimensions.Value;
            data.DiameterDimensions = DrawingElements.DiameterDimensions.Value;
            data.AngleDimensions = DrawingElements.AngleDimensions.Value;
            data.ArcDimensions = DrawingElements.ArcDimensions.Value;
            data.DatumLevelDimensions = DrawingElements.DatumLevelDimensions.Value;
            data.SlopeDimensions = DrawingElements.SlopeDimension.Value;
            data.IsometricDimensions = DrawingElements.IsometricDimension.Value;
            data.StandardHatch = DrawingElements.StandardHatch.Value;
            data.DesignHatch = DrawingElements.DesignHatch.Value;
            data.ColorHatch = DrawingElements.ColorHatch.Value;
            data.AssignFileName = ElementAssignment.AssignmentFile.Value;
            data.AttributesWithoutAssignment = ElementAssignment.AttributesWithoutAssignment.Value;
            data.PlotStyleSheet = ElementAssignment.PlotStyleSheet.Value;
            data.StreetNrw = Departments.StreetsNrw.Value;
        }

        /// <summary>
        /// Shows the dwg export settings dialog.
        /// </summary>
        /// <param name="mode">Export or Settings mode</param>
        /// <param name="data">Dxf export settings data</param>
        /// <returns></returns>
        public static bool ShowDialog(Mode mode, StrakonToDxfSettings data, bool publishMode, int publishType, bool femPreprocessor) {
            // The fields exist only after construction, so SetFieldValues has to follow it.
            DwgExportSettingsModel model = new DwgExportSettingsModel(mode, publishMode, publishType, femPreprocessor, data);
            model.SetFieldValues(data);
            // Only on OK are the values written into data and true returned. Otherwise data has
            // only been read.
            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model,
                DwgExportSettingsStrings.DwgExportSettings, "DwgExportSettings", false) == DialogResult.OK) {
                model.GetFieldValues(data);
                return true;
            } else {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Export is 1 and Settings 2; Export adds the path and file name fields.
        /// </summary>
        public enum Mode {
            Export = 1,
            Settings,
        }

        /// <summary>
        /// Kind of conversion from unit to another unit.
        /// </summary>
        private enum UnitConversionKind {
            /// <summary>
            /// Numbers 0, 1 and 2 that TargetAreaConversionKind reuses for its members.
            /// </summary>
            ModelByFactor = 0,
            ModelScaled,            // Model space scaled
            LayoutByFactor,
        };

        /// <summary>
        /// What the host does after the dialog: nothing, or remember the translation file used.
        /// </summary>
        public enum ExecuteResult {
            NoResult = 0,
            SaveLastUsedDtaFile = 1,
        };

        /// <summary>
        /// Target area of the export, stored in StrakonToDxfSettings.TargetArea; the numbers are
        /// those of UnitConversionKind.
        /// </summary>
        private enum TargetAreaConversionKind {
            Model = UnitConversionKind.ModelByFactor,
            ModelScaled = UnitConversionKind.ModelScaled,
            Layout = UnitConversionKind.LayoutByFactor,
        };

        /// <summary>
        /// How linear drawing elements are converted; the choices follow ElementsConversionKind.
        /// </summary>
        private enum DrawingElementsConversionKind {
            /// <summary>
            /// 0, 1 and 2 are the values stored in the settings' drawing element fields.
            /// </summary>
            Without = 0,
            Deconstructed,
            Object,
        };

        /// <summary>
        /// Flags that only choose which options GetDrawingElements builds. They combine, so
        /// Deconstructed | Object is 0x03.
        /// </summary>
        [Flags]
        private enum ElementsConversionKind {
            None = 0x00,
            Deconstructed = 0x01,
            Object = 0x02,
        };
    }
}
