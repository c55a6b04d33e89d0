/*
 * Lets the cube view settings dialog save its values to .3dk files and load them back, opens the
 * dialog itself, and declares the field groups its categories are built from. SaveSettingsAs and
 * LoadSettingsFrom ask for a file, store the chosen folder in the profile entry cube_settingsPath,
 * and pass the path to a CubeViewSettingsValueMapper. That mapper's PutValues or GetValues runs
 * the base mapping once and, when a file name was given, runs it a second time with the file
 * loaded. ShowDialog fills a new model from the mapper and the passed view data, and writes both
 * back only when the dialog closes with OK. The nested field classes group dialog fields per
 * category, and among them only BuiltInPartsFields has logic: it switches the replacement fields
 * on and off.
 */
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Fensarex.StrakonUtil.Settings;
using System.IO;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{

    public partial class CubeViewSettingsModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Builds a "description|pattern" filter so that both file dialogs show only *.3dk files.
        /// </summary>
        private string GetFilter()
        {
            return string.Format("{0} (*.3dk)|*.3dk", CubeViewSettingsStrings.CubeViewSet);
        }

        /// <summary>
        /// Writes the current dialog values to a .3dk file the user picks. If the save dialog is
        /// cancelled, nothing is written and the profile is left unchanged.
        /// </summary>
        public void SaveSettingsAs()
        {
            // Starts from the last used folder, or a single space when none is stored. Because the
            // value is passed by ref below, it holds the full chosen file name after the dialog
            // returns true.
            string defaultPath = Profile.GetStringWithQuotes("cube_settingsPath", " ");
            string filter = GetFilter();
            if (FileDialogUtils.ShowSaveFileDialog(
                    filter,
                    ref defaultPath,
                    true))
            {
                // remember save path for next action
                Profile.SetStringWithQuotes("cube_settingsPath", Path.GetDirectoryName(defaultPath));
                // Giving the path to the mapper makes its PutValues also read, update and write
                // that file, not just run the base mapping.
                var mapper = new CubeViewSettingsValueMapper(this, defaultPath);
                mapper.PutValues();
                // Runs after the mapper pass so the model is updated once the values have been
                // written.
                UpdateModel(PropertiesUpdateReason.NotUpdate);
            }
        }

        /// <summary>
        /// Reads the dialog values from a .3dk file the user picks. If the dialog is cancelled, the
        /// model is not touched.
        /// </summary>
        public void LoadSettingsFrom()
        {
            string defaultPath = Profile.GetStringWithQuotes("cube_settingsPath", " ");
            string filter = GetFilter();
            if (FileDialogUtils.ShowOpenFileDialog(null,
                    ref defaultPath,
                    filter))
            {
                // remember load path for next action
                Profile.SetStringWithQuotes("cube_settingsPath", Path.GetDirectoryName(defaultPath));
                var mapper = new CubeViewSettingsValueMapper(this, defaultPath);
                // If the file has been deleted since it was picked, only the first base pass of
                // GetValues runs and no file values are applied.
                mapper.GetValues();
                UpdateModel(PropertiesUpdateReason.NotUpdate);
            }
        }

        /// <summary>
        /// Opens the settings dialog for one model. Returns true only when the user confirms with
        /// OK, and only then are mvData, cubeviewdatascale and mvData2 updated.
        /// </summary>
        public static bool ShowDialog(int mode, int flags, ModelView mvData, CubeViewDataScale cubeviewdatascale, ModelView mvData2)
        {
            var model = new CubeViewSettingsModel(mode, (DisableFlags)flags);
            // Built without a file name, so its PutValues and GetValues here never touch a .3dk
            // file. The same instance is reused after OK, so reads and writes use the same mapper.
            var mapper = new CubeViewSettingsValueMapper(model);
            mapper.GetValues();
            // Runs after GetValues, so any field it sets takes its value from the passed view data
            // rather than from the mapper.
            model.SetFieldValues(mvData, cubeviewdatascale, mvData2);
            if (StrakonPropertiesDialog.ShowDialog(
                    PropertiesDialogStyle.WithTree,
                    model,
                    CubeViewSettingsStrings.CubeViewSettingsDialog,
                    "CubeViewSettingsDialog",
                    false) == DialogResult.OK)
            {
                // Mapper values are written before the field values are copied back into the
                // caller's view objects. On cancel, neither step runs.
                mapper.PutValues();
                model.GetFieldValues(mvData, cubeviewdatascale, mvData2);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Holds the fields of the general category. The fields are assigned elsewhere in the
        /// model; this class only groups them.
        /// </summary>
        public class GeneralFields
        {
            public PropertiesCategory Category;
            public PrefabSettingsModel.PartTypeAdministrationField StandardPartTypeStraightStairs;
            public PrefabSettingsModel.PartTypeAdministrationField StandardPartTypeSingleWinderStairs;
            public PrefabSettingsModel.PartTypeAdministrationField StandardPartTypeDoubleWinderStairs;
            public PrefabSettingsModel.PartTypeAdministrationField StandardPartTypeStairsRawBody;
            public PrefabSettingsModel.PartTypeAdministrationField StandardPartTypeStairsFinishing;
            public BoolField UpdateViewsDialog;
            public BoolField ShowObscuredEdgesInScale1;
            public BoolField ShowObscuredEdgesInScale2;
            public BoolField ShowObscuredEdgesInScale3;
            public BoolField ShowHatchInScale1;
            public BoolField ShowHatchInScale2;
            public BoolField ShowHatchInScale3;
            public BoolField IsReinforcementDrawing;
            public BoolField AutoDuplicateShopDrawing;
            public BoolField CopyStandardBuiltInParts;
            public ListField<int> FlexComponentsAutoSyncLibrary;
            public ListField<int> SectionDefinitionMode;
            public NumberField Scale1;
            public NumberField Scale2;
            public NumberField Scale3;
            public BoolField EngineersView;
            public BoolField WithoutDepth;
            public NumberField TextureDpi;
            public BoolField PreventDuplicateCoordinates;
            public BoolField SaveReinforcementInModelRef;
            public BoolField ReinforcementOnlyFromModelRef;
            public BoolField ShowVisibleFaces;
            public BoolField ShowHiddenCuttingFaces;
            public BoolField HiddenCuttingFacesMayOverlap;
            public BoolField UseOriginalViewHiddenlinerConfig;
            public BoolField AnnotateFlexPartsRecursive;
            public BoolField NotifyOnModelChange;
            public BoolField NotifyOnPublishBeforeFreeSubModels;
            public BoolField ShowSurfaceEdgeSymbols;
            public BoolField ShowEdgeQualitySymbols;
            public NumberField AreaSurvey;
            public NumberField VolumeSurvey;
        }

        /// <summary>
        /// Holds the fields for opening symbolics: a visibility switch plus the pen, line types and
        /// layer used to draw them.
        /// </summary>
        public class OpeningsSymbolicsFields
        {
            public BoolField ShowSymbolics;
            public StrakonPenField SymbolicsPen;
            public StrakonLineTypeField VisSymbolicEdgesLineType;
            public StrakonLineTypeField HidSymbolicEdgesLineType;
            public StrakonLineTypeField HidBehSectionPlaneSymbolicLineType;
            public StrakonLayerField SymbolicsLayer;
        }

        public class ShadowWallopeningSymbolicsFields
        {
            public BoolField ShowShadow;
            public StrakonPenField Pen;
            public StrakonLineTypeField LineType;
            public NumberField Distance;
            public StrakonLayerField Layer;
        }

        public class ArchitecturalObjectSymbolicsFields
        {
            public BoolField ShowSymbolics;
            public StrakonPenField Pen;
            public StrakonLineTypeField LineType;
            public StrakonLayerField Layer;
        }

        public class OpeningsInWallPlanViewsFields
        {
            public BoolField RepresentationDefinedByPartTypes;
            public PrefabSettingsModel.MultiPartTypeAdministrationField DisplayCut;
            public PrefabSettingsModel.MultiPartTypeAdministrationField DisplayHidden;
            public PrefabSettingsModel.MultiPartTypeAdministrationField DisplayHiddenBehindCuttingPlane;
        }

        /// <summary>
        /// CuttingEdgesFields, VisibleEdgesFields and HiddenEdgesFields have the same members but
        /// stay separate classes, one per edge category.
        /// </summary>
        public class CuttingEdgesFields
        {
            public BoolField MaterialDependent;
            public StrakonLineTypeField LineType;
            public StrakonPenField Pen;
            public StrakonLayerField Layer;
        }

        public class VisibleEdgesFields
        {
            public BoolField MaterialDependent;
            public StrakonLineTypeField LineType;
            public StrakonPenField Pen;
            public StrakonLayerField Layer;
        }

        public class HiddenEdgesFields
        {
            public BoolField MaterialDependent;
            public StrakonLineTypeField LineType;
            public StrakonPenField Pen;
            public StrakonLayerField Layer;
        }

        public class BoundaryEdgesFields
        {
            public BoolField JoinCoplanarFaces;
            public BoolField DetectOnSameMaterial;
        }

        public class SketchRepresentationFields
        {
            public StrakonPenField Pen;
            public StrakonLineTypeField LineType;
            public StrakonLayerField Layer;
        }

        public class HiddenSketchRepresentationFields
        {
            public StrakonPenField Pen;
            public StrakonLineTypeField LineType;
            public StrakonLayerField Layer;
        }

        public class LimitLinesFields
        {
            public BoolField ShowLimitLines;
            public StrakonPenField Pen;
            public StrakonLineTypeField LineType;
            public StrakonLayerField Layer;
            public NumberField LinesOverlap;
        }

        public class CentroidFields
        {
            public BoolField DrawCentroid;
            public StrakonLineTypeField LineType;
            public StrakonPenField Pen;
            public StrakonLayerField Layer;
            public NumberField Size;
            public NumberField Angle;
        }

        public class AnnotationFields
        {
            public BoolField Visible;
            public ListField<int> AnnotationFile;
            public StrakonFontField TextFont;
            public StrakonColorField TextColor;
            public NumberField TextHeight;
            public NumberField Angle;
            public ListField<int> BorderType;
            public StrakonPenField BorderPen;
            public StrakonLineTypeField BorderLineType;
            public NumberField TextBorderDistance;
            public BoolField MarkingLine;
            public StrakonLayerField Layer;
            public BoolField IntegrateModelReference;
        }

        public class AnnotationBuildInPartsFields
        {
            public BoolField Visible;
            public ListField<int> AnnotationType;
            public StrakonFontField TextFont;
            public StrakonColorField TextColor;
            public NumberField TextHeight;
            public NumberField Angle;
            public ListField<int> PositionSymbol;
            public StrakonPenField BorderPen;
            public StrakonLineTypeField BorderLineType;
            public NumberField TextBorderDistance;
            public BoolField MarkingLine;
            public StrakonLayerField Layer;
            public BoolField IntegrateModelReference;
        }

        /// <summary>
        /// Holds the fields for how built-in parts are drawn, including the replacement-shape
        /// options that depend on the chosen representation.
        /// </summary>
        public class BuiltInPartsFields
        {
            public ListField<int> ObjectRepresentation;
            public ListField<int> RepresentationSize;
            public NumberField Size;
            public BoolField FitCircleToEnvelope;
            public BoolField CrossDiagonal;
            public BoolField Square;
            public BoolField Rhombus;
            public BoolField ExtraDetails;
            public BoolField WithDetailObjects;

            public NumberField AxisOverlap;
            public StrakonPenField AxisPen;
            public StrakonLineTypeField AxisLineType;
            public StrakonLayerField AxisLayer;

            /// <summary>
            /// Must run again whenever ObjectRepresentation or RepresentationSize changes, because
            /// enablement is computed only from their current values. For example, with
            /// ObjectRepresentation 6 and RepresentationSize 1, the shape options are enabled but
            /// Size is disabled; with RepresentationSize 2, Size is enabled as well.
            /// </summary>
            public void EnableReplacements()
            {
                // Every replacement field depends on this single representation value. Any other
                // value disables all of them, whatever RepresentationSize holds.
                bool enabled = ObjectRepresentation.Value == 6;
                RepresentationSize.Enabled = enabled;
                Size.Enabled = enabled && RepresentationSize.Value == 2;
                FitCircleToEnvelope.Enabled = enabled;
                CrossDiagonal.Enabled = enabled;
                Square.Enabled = enabled;
                Rhombus.Enabled = enabled;
            }
        }

        public class ReinforcementRepresentationFields
        {
            public StrakonPenField Pen;
            public StrakonLineTypeField LineType;
            public StrakonLayerField Layer;
        }

        public class Category
        {
            public PropertiesCategory RootCategory;
        }

        public partial class CubeViewSettingsValueMapper : StrakonValueMapper
        {
            /// <summary>
            /// The model whose fields this mapper fills and reads. It is fixed for the mapper's
            /// lifetime.
            /// </summary>
            private readonly CubeViewSettingsModel _model;
            /// <summary>
            /// Created lazily the first time a file name is present, and kept afterwards, so later
            /// file passes reuse the same object.
            /// </summary>
            private SysFile _sysFile;
            private string _sysFileName;
            /// <summary>
            /// Converter built with the strings "3" and "0" for mapping bool fields to stored text.
            /// </summary>
            private readonly IStringConverter<bool> BoolTo30 = new BoolConverter("3", "0");
            private readonly IStringConverter<int> IndexToString = new IndexConverter();

            public CubeViewSettingsValueMapper(CubeViewSettingsModel model)
            {
                _model = model;
            }

            /// <summary>
            /// Sets ExternalSysfileName so that the next PutValues or GetValues also involves the
            /// named file.
            /// </summary>
            public CubeViewSettingsValueMapper(CubeViewSettingsModel model, string sysFileName) : this(model)
            {
                ExternalSysfileName = sysFileName;
            }

            /// <summary>
            /// Creates an accessor for one chapter and entry, with a default value. It binds to
            /// whatever _sysFile holds at the moment of the call.
            /// </summary>
            protected IValueAccessor<string> SysFileMapping(string chapter, string entry, string defaultVal)
            {
                return new SysFileValueAccessor(_sysFile, chapter, entry, defaultVal);
            }

            /// <summary>
            /// First runs the normal base mapping. If a file name is pending, it then loads the
            /// file when it exists and runs the mapping again before writing the file.
            /// </summary>
            public override void PutValues()
            {
                base.PutValues();
                // The name is taken and cleared, so it is used for this call only. A later
                // PutValues on the same mapper skips the file unless a name is set again.
                _sysFileName = ExternalSysfileName;
                ExternalSysfileName = null;
                if (_sysFileName != null)
                {
                    if (_sysFile == null)
                    {
                        _sysFile = new SysFile();
                        _sysFile.FileType = SysFile.FileTypes.Win3DK;
                    }

                    // Reading an existing file first loads its current entries, so the second pass
                    // starts from them. A missing file is simply created by Write.
                    if (File.Exists(_sysFileName))
                    {
                        _sysFile.Read(_sysFileName);
                    }

                    // The second pass runs with _sysFile loaded and ExternalSysfileName already
                    // cleared.
                    base.PutValues();
                    _sysFile.Write(_sysFileName);
                }
            }

            /// <summary>
            /// Runs the base mapping, then, if a file name is pending and the file exists, loads
            /// the file and maps again. Values set by the second pass override those from the
            /// first.
            /// </summary>
            public override void GetValues()
            {
                base.GetValues();
                _sysFileName = ExternalSysfileName;
                ExternalSysfileName = null;
                if (_sysFileName != null)
                {
                    if (_sysFile == null)
                    {
                        _sysFile = new SysFile();
                        _sysFile.FileType = SysFile.FileTypes.Win3DK;
                    }
                    // Unlike PutValues, a missing file is not an error here; the model keeps the
                    // values from the first pass.
                    if (File.Exists(_sysFileName))
                    {
                        _sysFile.Read(_sysFileName);
                        base.GetValues();
                    }
                }
            }
        }
    }
}
