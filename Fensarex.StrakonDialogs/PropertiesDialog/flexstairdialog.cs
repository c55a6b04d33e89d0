/*
 * Wraps stair settings in properties-dialog models and sets up the preview editor for flex stairs.
 * The two winding-rule models build their fields through a builder and load them from a data
 * object in the constructor. Their ShowDialog writes the field values into the passed data only
 * when the dialog closes with OK. The abstract base hides the current editor dialog, opens a new
 * editor window for the preview, and on close shows the hidden dialog again; ActionPreview picks
 * the preview type by whether that editor already exists. Static factories return fresh default
 * head, foot, landing, material and finishing data, and ExternallyBlockedData bundles blocking
 * flags with an alternative dialog.
 */
using System;

using System.Windows.Forms;

using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.Editor;
using System.IO;
using Fensarex.StrakonUtil;


namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Model for the winding rules of a stair with one winder group: straight steps from the foot,
    /// winder step count, two minimum tread lengths and a hidden finished-edges flag.
    /// </summary>
    public class StairSingleWindingRules : StrakonPropertiesModel
    {
        public NumberField StraightStepsFromFoot;
        public NumberField WinderSteps;
        public MeasurementField MinimumTreadLengthFinished;
        public MeasurementField MinimumTreadLengthRaw;
        public BoolField AppliesToFinishedEdges;
        /// <summary>
        /// Kept so Fill can pick the category caption from WindingMethod; ShowDialog later writes
        /// the method into it.
        /// </summary>
        StairSingleWindingRulesData _data;        
        /// <summary>
        /// Fill must run before FieldValuesFromData, because Fill creates the field objects through
        /// out parameters and assignments; swapping the calls would dereference null fields.
        /// </summary>
        public StairSingleWindingRules(StairSingleWindingRulesData data)
        {
            _data = data;
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
            Fill(builder);
            FieldValuesFromData(data);

        }

        void Fill(StrakonPropertiesModelBuilder builder)
        {
            // The caption stays empty when WindingMethod is neither "evolution" nor "calculation";
            // both methods share the same help text below.
            string caption = "";
            if (_data.WindingMethod == "evolution")
            {
                caption = StairSettingsStrings.WindingMethodEvolution;
            }
            else if (_data.WindingMethod == "calculation")
            {
                caption = StairSettingsStrings.WindingMethodCalculation;
            }

            PropertiesCategory cat = 
                builder.RootCategory(caption, StairSettingsStrings.WindingRuleEvoluteHelp);

            // Step counts are whole numbers: zero decimal places, increment 1, and a lower bound
            // of 0 so negative counts cannot be entered.
            builder.NumberField(out StraightStepsFromFoot, StairSettingsStrings.StraightStepsFromFoot, StairSettingsStrings.StraightStepsFromFootHelp)
                .WithDecimalPlaces(0).WithIncrement(1).WithRange(0, double.MaxValue);
            builder.NumberField(out WinderSteps, StairSettingsStrings.WinderSteps, StairSettingsStrings.WinderStepsHelp)
                .WithDecimalPlaces(0).WithIncrement(1).WithRange(0, double.MaxValue);            
            // The two measurement fields are created on the category, not the builder, and
            // indented under it.
            MinimumTreadLengthFinished = cat.MeasurementFieldLength(StairSettingsStrings.MinimumTreadLengthFinished, StairSettingsStrings.MinimumTreadLengthFinishedHelp);
            MinimumTreadLengthFinished.WithIndentation(true);
            MinimumTreadLengthRaw = cat.MeasurementFieldLength(StairSettingsStrings.MinimumTreadLengthRaw, StairSettingsStrings.MinimumTreadLengthRawHelp);
            MinimumTreadLengthRaw.WithIndentation(true);

            // The field is hidden but still loaded and written back, so its stored value passes
            // through the dialog unchanged.
            builder.BoolField(out AppliesToFinishedEdges, StairSettingsStrings.WindingRulesAppliesToFinishedEdges, StairSettingsStrings.WindingRulesAppliesToFinishedEdgesHelp);
            AppliesToFinishedEdges.Visible = false;
        }

        /// <summary>
        /// The window title uses the WindingRule strings, while the category caption set in Fill
        /// uses the WindingMethod strings; returns true only for DialogResult.OK, and only then are
        /// fields written to data.
        /// </summary>
        internal bool ShowDialog(StairSingleWindingRulesData data)
        {
            string caption = "";
            if (data.WindingMethod == "evolution")
            {
                caption = StairSettingsStrings.WindingRuleEvolute;
            }
            else if (data.WindingMethod == "calculation")
            {
                caption = StairSettingsStrings.WindingRuleCalculation;
            }
            // Updates _data, but the category caption was fixed when Fill ran in the constructor,
            // so a changed method does not relabel it.
            _data.WindingMethod = data.WindingMethod;
            bool Result = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, this, caption, "FlexStairSingleWindingRulesDialog", false) == DialogResult.OK;
            if (Result)
            {
                FieldValuesToData(ref data);                
            }            
            return Result;
        }

        internal void FieldValuesFromData(StairSingleWindingRulesData data)
        {
            StraightStepsFromFoot.Value = data.StraightStepsFromFoot;
            WinderSteps.Value = data.WinderSteps;
            MinimumTreadLengthFinished.Value = data.MinimumTreadLengthFinished;
            MinimumTreadLengthRaw.Value = data.MinimumTreadLengthRaw;
            AppliesToFinishedEdges.Value = data.AppliesToFinishedEdges;
        }

        /// <summary>
        /// For a double Value, Convert.ToInt32 rounds to the nearest integer with ties to even (2.5
        /// gives 2). A value above Int32.MaxValue, which the field range allows, makes it throw
        /// OverflowException.
        /// </summary>
        internal void FieldValuesToData(ref StairSingleWindingRulesData data)
        {
            data.StraightStepsFromFoot = Convert.ToInt32(StraightStepsFromFoot.Value);
            data.WinderSteps = Convert.ToInt32(WinderSteps.Value);
            data.MinimumTreadLengthFinished = MinimumTreadLengthFinished.Value;
            data.MinimumTreadLengthRaw = MinimumTreadLengthRaw.Value;
            data.AppliesToFinishedEdges = AppliesToFinishedEdges.Value;
        }


    }

    /// <summary>
    /// Model for a stair with two winder groups; it adds a second winder count, the straight steps
    /// between the groups and a visible symmetry checkbox.
    /// </summary>
    public class StairDoubleWindingRules : StrakonPropertiesModel
    {
        public NumberField StraightStepsFromFoot;
        public NumberField WinderSteps1;
        public NumberField StraightStepsFromWind;
        public NumberField WinderSteps2;
        public MeasurementField MinimumTreadLengthFinished;
        public MeasurementField MinimumTreadLengthRaw;
        public BoolField AppliesToFinishedEdges;
        public BoolField SymmetryWanted;
        /// <summary>
        /// Set in the constructor before Fill reads it; stays null when WindingMethod is neither
        /// known value.
        /// </summary>
        string _caption;
        /// <summary>
        /// Caption first, then Fill to create the fields, then FieldValuesFromData to fill them;
        /// the order matters for the same reason as in the single-winder model.
        /// </summary>
        public StairDoubleWindingRules(StairDoubleWindingRulesData data)
        {
            if (data.WindingMethod == "evolution")
            {
                _caption = StairSettingsStrings.WindingMethodEvolution;
            }
            else if (data.WindingMethod == "calculation")
            {
                _caption = StairSettingsStrings.WindingMethodCalculation;
            }
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
            Fill(builder);
            FieldValuesFromData(data);
        }

        void Fill(StrakonPropertiesModelBuilder builder)
        {
            PropertiesCategory cat = builder.RootCategory(_caption, StairSettingsStrings.WindingRuleEvoluteHelp);
            builder.NumberField(out StraightStepsFromFoot, StairSettingsStrings.StraightStepsFromFoot, StairSettingsStrings.StraightStepsFromFootHelp)
                .WithDecimalPlaces(0).WithIncrement(1).WithRange(0, double.MaxValue);
            builder.NumberField(out WinderSteps1, StairSettingsStrings.WinderSteps, StairSettingsStrings.WinderStepsHelp)
                .WithDecimalPlaces(0).WithIncrement(1).WithRange(0, double.MaxValue);
            builder.NumberField(out StraightStepsFromWind, StairSettingsStrings.StraightStepsFromWind, StairSettingsStrings.StraightStepsFromWindHelp)
                .WithDecimalPlaces(0).WithIncrement(1).WithRange(0, double.MaxValue);
            builder.NumberField(out WinderSteps2, StairSettingsStrings.WinderSteps2, StairSettingsStrings.WinderSteps2Help)
                .WithDecimalPlaces(0).WithIncrement(1).WithRange(0, double.MaxValue);
            MinimumTreadLengthFinished = cat.MeasurementFieldLength(StairSettingsStrings.MinimumTreadLengthFinished, StairSettingsStrings.MinimumTreadLengthFinishedHelp);
            MinimumTreadLengthFinished.WithIndentation(true);
            MinimumTreadLengthRaw = cat.MeasurementFieldLength(StairSettingsStrings.MinimumTreadLengthRaw, StairSettingsStrings.MinimumTreadLengthRawHelp);
            MinimumTreadLengthRaw.WithIndentation(true);
            builder.BoolField(out AppliesToFinishedEdges, StairSettingsStrings.WindingRulesAppliesToFinishedEdges, StairSettingsStrings.WindingRulesAppliesToFinishedEdgesHelp);
            AppliesToFinishedEdges.Visible = false;
            // Unlike AppliesToFinishedEdges, this checkbox stays visible.
            builder.BoolField(out SymmetryWanted, StairSettingsStrings.WindingRulesSymmetryWanted, StairSettingsStrings.WindingRulesSymmetryWantedHelp);
        }

        /// <summary>
        /// Unlike the single-winder version, this leaves WindingMethod alone and uses only the
        /// model's existing caption and fields.
        /// </summary>
        internal bool ShowDialog(StairDoubleWindingRulesData data)
        {
            string caption = "";
            if (data.WindingMethod == "evolution")
            {
                caption = StairSettingsStrings.WindingRuleEvolute;
            }
            else if (data.WindingMethod == "calculation")
            {
                caption = StairSettingsStrings.WindingRuleCalculation;
            }
            bool Result = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, this, caption, "FlexStairDoubleWindingRulesDialog", false) == DialogResult.OK;
            if (Result)
            {
                FieldValuesToData(ref data);
            }
            return Result;
        }

        internal void FieldValuesFromData(StairDoubleWindingRulesData data)
        {
            StraightStepsFromFoot.Value = data.StraightStepsFromFoot;
            WinderSteps1.Value = data.WinderSteps1;
            StraightStepsFromWind.Value = data.StraightStepsFromWind;
            WinderSteps2.Value = data.WinderSteps2;
            MinimumTreadLengthFinished.Value = data.MinimumTreadLengthFinished;
            MinimumTreadLengthRaw.Value = data.MinimumTreadLengthRaw;
            AppliesToFinishedEdges.Value = data.AppliesToFinishedEdges;
            // SymmetryWanted is stored as an integer; any nonzero value, such as 1 or 3, shows the
            // box checked.
            SymmetryWanted.Value = (data.SymmetryWanted!=0);
        }

        internal void FieldValuesToData(ref StairDoubleWindingRulesData data)
        {
            data.StraightStepsFromFoot = Convert.ToInt32(StraightStepsFromFoot.Value);
            data.WinderSteps1 = Convert.ToInt32(WinderSteps1.Value);
            data.StraightStepsFromWind = Convert.ToInt32(StraightStepsFromWind.Value);
            data.WinderSteps2 = Convert.ToInt32(WinderSteps2.Value);
            data.MinimumTreadLengthFinished = MinimumTreadLengthFinished.Value;
            data.MinimumTreadLengthRaw = MinimumTreadLengthRaw.Value;
            data.AppliesToFinishedEdges = AppliesToFinishedEdges.Value;
            // Encodes the two checkboxes into one integer: unchecked gives 0 whatever the edge
            // flag is; checked with AppliesToFinishedEdges true gives 3; checked with it false
            // gives 1. Reading back keeps only "nonzero", and the edge flag comes from its own
            // field.
            int newSymm = 0;
            if (SymmetryWanted.Value) {
                if (AppliesToFinishedEdges.Value)
                {
                    newSymm = 3;
                }
                else
                {
                    newSymm = 1;
                }
            }
            data.SymmetryWanted = newSymm;
        }
    }

    /// <summary>
    /// Base for the flex stair type models. Subclasses report their stair type, run the preview
    /// calculation, handle save and open, and may override the placement hooks. This class owns the
    /// preview editor window and the dialog hidden while it is open.
    /// </summary>
    public abstract class FlexStairGeneralTypeModel : StrakonPropertiesModelWithApplication
    {
        /// <summary>
        /// Explicit values match the integers in StairPreviewTypeAsInt's sibling logic; ToString on
        /// a member gives the name that GetStairTypeName compares against.
        /// </summary>
        public enum StairTypeEnum
        {
            straightStair = 0,
            singleWinderStair = 1,
            doubleWinderStair = 2,
            multipleStairs = 3,
            noStair = 4
        }
        /// <summary>
        /// The same numbers are returned by StairPreviewTypeAsInt; None and CalcOnly yield no
        /// editor pointer in GetEditorRawPointer.
        /// </summary>
        public enum StairPreviewType {
            StairPreviewType_None = 0,
            PreviewType_CalcAndShow = 1,
            PreviewType_CalcOnly = 2,
            PreviewType_Initial = 3
        }
        public abstract StairTypeEnum GetStairType();
        string initialFileName;
        /// <summary>
        /// Created together with _editorDialog in SetEditor. CloseEditorRestorePrevious nulls only
        /// the dialog, so IsEditorInitialized also checks IsDisposed to spot a stale editor.
        /// </summary>
        protected Editor.Editor _editor;        
        protected CubeRibbonDialog _editorDialog;
        /// <summary>
        /// The dialog hidden by SetEditor, which CloseEditorRestorePrevious shows again.
        /// </summary>
        CubeRibbonDialog _previousEditorDialog;
        /// <summary>
        /// Builds a new one-element array on each call.
        /// </summary>
        public override string[] ModelessActives
        {
            get
            {
                return new string[] { "CubeRibbonDialog"};
            }
        }
        public string InitialFileName
        {
            get { return initialFileName;}
        } 
        protected FlexStairGeneralTypeModel(string initialFileName, IntPtr applicationPtr) : base(applicationPtr) { this.initialFileName = initialFileName; }

        /// <summary>
        /// True only for single and double winder stairs; straight, multiple and noStair give
        /// false.
        /// </summary>
        public bool IsWinderStairType()
        {
            StairTypeEnum st = this.GetStairType();
            if (st == StairTypeEnum.doubleWinderStair) return true;
            if (st == StairTypeEnum.singleWinderStair) return true;
            return false;
        }

        public string GetStairTypeAsString()
        {            
            return GetStairType().ToString();
        }

        /// <summary>
        /// Expects the enum member names from GetStairTypeAsString; "noStair" or any other string,
        /// null included, maps to StairTypeUnknown.
        /// </summary>
        public static string GetStairTypeName(string stairType)
        {
            if (stairType == "straightStair") return StairSettingsStrings.TitleFlexStairStraight;
            if (stairType == "singleWinderStair") return StairSettingsStrings.TitleFlexStairSingleWinder;
            if (stairType == "doubleWinderStair") return StairSettingsStrings.TitleFlexStairDoubleWinder;
            if (stairType == "multipleStairs") return StairSettingsStrings.TitleFlexStairWell;                        
            return StairSettingsStrings.StairTypeUnknown;            
        }

        /// <summary>
        /// Returns the enum's own numbers; a value outside the four members, such as
        /// (StairPreviewType)7, falls through to 0.
        /// </summary>
        public static int StairPreviewTypeAsInt(StairPreviewType pt)
        {
            if (pt == StairPreviewType.StairPreviewType_None)
            {
                return 0;
            }
            if (pt == StairPreviewType.PreviewType_CalcAndShow)
            {
                return 1;
            }
            if (pt == StairPreviewType.PreviewType_CalcOnly)
            {
                return 2;
            }
            if (pt == StairPreviewType.PreviewType_Initial)
            {
                return 3;
            }
            return 0;
        }

        /// <summary>
        /// Needs _editor to be set for CalcAndShow and Initial; ActionPreview calls SetEditor first
        /// when it isn't. None and CalcOnly return a zero pointer without touching _editor.
        /// </summary>
        public unsafe IntPtr GetEditorRawPointer(StairPreviewType previewType)
        {
            if ((previewType == StairPreviewType.PreviewType_CalcAndShow) || (previewType == StairPreviewType.PreviewType_Initial))
            {
                return _editor.GetRawPointer();
            }
            // The unsafe cast of zero equals IntPtr.Zero.
            return (IntPtr)(void*)((UInt32)0);
        }
        public bool IsEditorInitialized()
        {
            if (_editor == null) return false;
            if (_editor.IsDisposed()) return false;
            return true;
        }

        protected abstract bool IsPreviousEditorDialogBlocked();
        internal abstract CubeRibbonDialog AlternativePreviousEditorDialog();

        /// <summary>
        /// Does nothing while a live editor exists. Otherwise it picks the dialog to hide: the
        /// subclass's alternative when blocked, else the main cube instance if one exists. It hides
        /// that dialog before creating the editor and showing its window over the host's active
        /// dialog.
        /// </summary>
        public void SetEditor()
        {
            if (_editor == null || _editor.IsDisposed())
            {
                if (IsPreviousEditorDialogBlocked())
                {
                    _previousEditorDialog = AlternativePreviousEditorDialog();
                }
                else
                {
                    if (CubeRibbonDialog.MainCubeInstance != null)
                    {
                        _previousEditorDialog = CubeRibbonDialog.MainCubeInstance;                        
                    }
                }
                if (_previousEditorDialog != null)
                {
                    _previousEditorDialog.Hide();
                }
                _editor = Editor.Editor.Create();
                _editorDialog = new CubeRibbonDialog(_editor, true, true);
                _editorDialog.DoActivation = true;
                _editorDialog.Show(HostApplication.Instance.GetActiveDialogHwnd());
            }
        }

        /// <summary>
        /// Closes the preview window first, then shows the hidden dialog again; both references are
        /// nulled, so a second call does nothing.
        /// </summary>
        public void CloseEditorRestorePrevious()
        {
            if (_editorDialog != null)
            {
                _editorDialog.Close();
                _editorDialog = null;
            }
            if(_previousEditorDialog != null) {
                _previousEditorDialog.Show();
                _previousEditorDialog = null;
            }
        }

        public abstract void CalcPreview(StairPreviewType pt);

        public abstract void ActionSaveAs();
        public abstract void ActionOpenTemplate();

        /// <summary>
        /// Default hooks return 0, empty lists and false; subclasses override those their stair
        /// type supports.
        /// </summary>
        protected virtual double StairLegWidth(int legNr) { return 0.0; }
        internal virtual StairPlacementDataList GetPlacementData() { return new StairPlacementDataList(); }
        internal virtual bool UpdatePlacementData(StairPlacementDataList spdl) { return false; }
        internal virtual StairPlacementDataList GetTreadPlacementData(bool onlyEditable) { return new StairPlacementDataList(); }
        internal virtual bool UpdateTreadPlacementData(StairPlacementDataList tpdl) { return false; }

        /// <summary>
        /// Returns without action when the application pointer check fails. On the first run, or
        /// after the editor is disposed, it uses Initial and creates the editor; later runs use
        /// CalcAndShow. Both types get an editor pointer from GetEditorRawPointer.
        /// </summary>
        public void ActionPreview()
        {
            if (!HasValidApplicationPtr(true)) return;
            StairPreviewType previewType = StairPreviewType.PreviewType_CalcAndShow;
            if (!IsEditorInitialized())
            {
                previewType = StairPreviewType.PreviewType_Initial;
                SetEditor();
            }
            CalcPreview(previewType);
        }

        /// <summary>
        /// The left group binds Open template, Preview and Save As to the abstract actions; the
        /// right search group gets no handler.
        /// </summary>
        protected override void InitializeRootActionGroups()
        {
            RootActionsGroup1 = StandardLeftGroup(PropertiesModel.LeftGroupType.Open, ActionOpenTemplate, ActionPreview, ActionSaveAs);
            RootActionsGroup2 = StandardRightGroup(PropertiesModel.RightGroupType.Search, null);
        }

        /// <summary>
        /// Each factory returns a new instance, so callers may change the result without affecting
        /// other stairs.
        /// </summary>
        protected static StairHeadButtedData newStairHeadButtedData()
        {
            return new StairHeadButtedData()
            {
                EnterWidth = true,
                Width = 0.29576003534882583, 
                EnterHeight = false ,
                Height = 0.225,
                EnterUndersideLandingLength = false,
                UndersideLandingLength = 0.0, // no entry field
                
                /// distances
                Gap1_VerticalUpper = 0.01,
                Gap_Left = 0.01,
                Gap_Right = 0.01};
        }

        protected static StairHeadCorbelData newStairHeadCorbelData()
        {
            return new StairHeadCorbelData()
            {
                EnterWidth = true,
                Width = 0.46200885730037977,  
                EnterHeight = false,
                Height = 0.2, 
                EnterCorbelHeight = true,
                CorbelHeight = 0.12, // standard value
                CorbelNotchHeight = 0.0, // not shown in GUI
                CorbelWidth = 0.12, // standard value


                EnterUndersideLandingLength = false ,
                UndersideLandingLength = 0.0, // no entry field
                /// distances
                Gap1_VerticalUpper = 0.01,
                Gap2_Horizontal = 0.01, // distance zum Betonkörper
                Gap3_VerticalLower = 0.01,
                Gap_Left = 0.01,
                Gap_Right = 0.01
            };
        }

        /// <summary>
        /// Both head variants are filled whatever HeadType is; HeadType starts at 0.
        /// </summary>
        protected static StairHeadData newStairHeadData()
        {
            return new StairHeadData() {
                HeadCorbel = newStairHeadCorbelData(),
                HeadButted = newStairHeadButtedData(),
                HeadType = 0
            };            
        }

        
        protected static StairFootCorbelData newStairFootCorbelData()
        {
            return new StairFootCorbelData()
            {
                EnterWidth = true,
                Width = 0.2, 
                EnterHeight = false,
                Height = 0.2, 
                EnterCorbelHeight = true,
                CorbelHeight = 0.12, // standard value
                CorbelNotchHeight = 0.0, // not shown in GUI
                CorbelWidth = 0.12, // standard value
                                                
                EnterUndersideLandingLength = false ,
                UndersideLandingLength = 0.0, // no entry field
                /// distances
                Gap1_VerticalUpper = 0.01,
                Gap2_Horizontal = 0.01, // distance zum Betonkörper
                Gap3_VerticalLower = 0.01,
                Gap_Left = 0.01,
                Gap_Right = 0.01
            };
        }
        protected static StairFootAsClubData newStairFootAsClubData()
        {
            return new StairFootAsClubData()
            {
                EnterWidth = false,
                Width = 0.3823054898942805, // standard value
                EnterHeight = false,
                Height = 0.225, // standard value                
                BackHeight = 0.0, // not shown in GUI
                Gap_Horizontal = 0.01
            };
        }
        protected static StairFootNotchedData newStairFootNotchedData()
        {
            return new StairFootNotchedData()
            {
                NotchDepth = 0.1,
                EnterHeight = false,
                NotchHeight = 0.225, 
                NoseHeight = 0.0, // not shown in GUI
                Gap1_VerticalUpper = 0.01,
                Gap2_Horizontal = 0.01,
                Gap3_VerticalLower = 0.01,
                Gap_Left = 0.01,
                Gap_Right = 0.01
            };
        }
        protected static StairFootButtedData newStairFootButtedData()
        {
            return new StairFootButtedData()
            {
                EnterWidth = false,
                Width = 0.0, // not shown in GUI
                EnterHeight = false,
                Height = 0.225, 
                EnterUndersideLandingLength = false,
                UndersideLandingLength = 0.0, // not shown in GUI

                Gap1_VerticalUpper = 0.01,
                Gap_Left = 0.01,
                Gap_Right = 0.01
            };
        }

        /// <summary>
        /// All four foot variants are filled whatever FootType is; FootType starts at 0.
        /// </summary>
        protected static StairFootData newStairFootData()
        {
            return new StairFootData()
            {
                FootCorbel = newStairFootCorbelData(),
                ClubFoot = newStairFootAsClubData(),
                FootNotched = newStairFootNotchedData(),
                FootButted = newStairFootButtedData(),
                FootType = 0
            };
        }


        /// <summary>
        /// The finished floor sits one screed above the raw floor: 0.0 + 0.05 = 0.05.
        /// </summary>
        protected static StairLandingLevelData newStairLandingLevelDataLower(){
            return new StairLandingLevelData()
            {
                DatumFinishedFloor = 0.05,
                DatumRawFloor = 0.0,
                ScreedThickness = 0.05,                
                SlabThickness = 0.20
            };
        }

        /// <summary>
        /// Raw floor 2.75 above the lower raw floor; finished floor 2.75 + 0.05 = 2.80, keeping the
        /// same screed thickness as the lower landing.
        /// </summary>
        protected static StairLandingLevelData newStairLandingLevelDataUpper()
        {
            return new StairLandingLevelData()
            {
                DatumFinishedFloor = 0.05 + 2.75,
                DatumRawFloor = 2.75,
                ScreedThickness = 0.05,                
                SlabThickness = 0.20
            };
        }

        /// <summary>
        /// Only StairPartTypeId depends on stairType; the other ids and all material numbers are
        /// fixed.
        /// </summary>
        protected static StairMaterialData newStairMaterialData(int stairType)
        {
            return new StairMaterialData()
            {
                RiserMaterial = 25, // Beton
                StairBodyMaterial = 3, // concrete as slab
                StairPartTypeId = StairMaterialData.standardPartType(stairType),
                StairRawBodyPartTypeId = StairMaterialData.standardRawBodyPartType(),
                StairFinishingPartTypeId = StairMaterialData.standardFinishingPartType(),
                TreadAtFootMaterial = 25, // Beton
                TreadAtHeadMaterial = 25, // Beton
                TreadMaterial = 25, // Beton
            };
        }

        /// <summary>
        /// Every finishing thickness and offset starts at zero, so a new stair has no finishing
        /// layers until the user enters them.
        /// </summary>
        protected static StairFinishingData newStairFinishingData()
        {
            return new StairFinishingData()
            {
                Nosing = 0.0,
                RiserSlanted = 0.0, // Finish riser Angle, not an inner edge
                RiserThickness = 0.00, // Plaster thickness
                TreadThickness = 0.00,
                TreadThicknessAtFoot = 0.00,
                TreadThicknessAtHead = 0.00,
            };
        }
    } // class FlexStairGeneralTypeModel

    /// <summary>
    /// Flags that callers set to block groups of stair inputs, plus the SetEditor-style choice of
    /// whether to replace the hidden dialog and with which one.
    /// </summary>
    public class ExternallyBlockedData
    {
        public bool LandingLevelsBlocked
        {
            get;
            set;
        }

        public bool AmountRisersBlocked
        {
            get;
            set;
        }

        public bool TreadLengthBlocked
        {
            get;
            set;
        }

        public bool StairWidthBlocked
        {
            get;
            set;
        }

        public bool StairFinishingBlocked
        {
            get;
            set;
        }

        public bool StairWidthFootHeadBlocked
        {
            get;
            set;
        }

        public bool PreviousEditorDialogBlocked
        {
            get;
            set;
        }

        public CubeRibbonDialog AlternativePreviousEditorDialog
        {
            get;
            set;
        }

        /// <summary>
        /// Sets every flag to false and the alternative dialog to null, the same as the C# defaults
        /// for these types.
        /// </summary>
        public ExternallyBlockedData()
        {
            LandingLevelsBlocked = false;
            AmountRisersBlocked = false;
            TreadLengthBlocked = false;
            StairWidthBlocked = false;
            StairFinishingBlocked = false;
            StairWidthFootHeadBlocked = false;
            PreviousEditorDialogBlocked = false;
            AlternativePreviousEditorDialog = null;
        }
    }
    
}
