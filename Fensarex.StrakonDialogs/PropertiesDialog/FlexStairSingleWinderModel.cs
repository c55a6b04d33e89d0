/*
 * Runs the properties dialog for a stair with two straight legs joined by a turn of set angle and
 * direction, and generates the stair when the user confirms. ShowDialog builds default data, or
 * reads it from the edited stair's .str file or from the last confirmed settings in the temp
 * directory. It then creates the model, shows the dialog and, on OK, writes the field values into
 * the data and calls Stairs.ShowStairSingleWinderGeometry. The model keeps one
 * StairSingleWinderData in _data: FieldValuesToData copies fields into it, FieldValuesFromData
 * copies it back, and UpdateModel recomputes derived geometry between the two on each dialog
 * update. Generation on OK, in CalcPreview and in ActionSaveAs is always followed by
 * SetTreadValuesAndRecalculate, which may run the generator a second time.
 */
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Fensarex.Util;
using System;
using System.IO;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Dialog model for this stair type: two legs (LengthLeg1, LengthLeg2) with their own widths, a
    /// turn angle and direction, and winding rules. The foot, head, finishing and built-in part
    /// sections are handled through helpers inherited from the base winder model.
    /// </summary>
    public class FlexStairSingleWinderModel : FlexStairBaseWinderModel
    {

        /// <summary>
        /// Working data record; FieldValuesToData(ref _data) refreshes it before every generation,
        /// and FieldValuesFromData(data) replaces it when a template is opened.
        /// </summary>
        private StairSingleWinderData _data;
        //ebenen geometry
        private StairLandingLevelDialogTextField LowerLevelField;
        /// <summary>
        /// The two landing level fields are linked: UpdateModelEbenen sets the upper field's
        /// minimum datum values from the lower one before updating it.
        /// </summary>
        private StairLandingLevelDialogTextField UpperLevelField;
        //physical geometry
        private NumberField HeightUnfinished;
        private NumberField HeightFinished;
        //material type
        private StairMaterialDialogTextField MaterialField;
        //single winder (or single turner) geometry          
        private ListField<string> TurnDirection;
        private NumberField Angle;
        private MeasurementField LengthLeg1;
        private MeasurementField LengthLeg2;
        /// <summary>
        /// When true, UpdateModel copies StairWidth1 into StairWidth2 and FieldValuesFromData
        /// disables StairWidth2.
        /// </summary>
        private BoolField EqualWidths;
        private MeasurementField StairWidth1;
        private MeasurementField StairWidth2;
        private NumberField Thickness;
        /// <summary>
        /// Toggles manual riser count; when off and not externally blocked, UpdateModel derives
        /// AmountRisers from the finished height.
        /// </summary>
        private BoolField AmountRisersInput;
        private NumberField AmountRisers;
        private NumberField Rise;
        /// <summary>
        /// When off, UpdateModel resets TreadLength to 0.29 on every update, so a typed value only
        /// survives while this is on.
        /// </summary>
        private BoolField TreadLengthInput;
        private NumberField TreadLength;
        /// <summary>
        /// StepLength and Going are display-only and are recomputed from rise, tread length and
        /// riser count in UpdateModel.
        /// </summary>
        private NumberField StepLength;
        private NumberField Going;
        /// <summary>
        /// Holds the winding method. When it reads "standardForm", turn direction, angle and both
        /// leg lengths are derived from its standard form data and their fields are disabled.
        /// </summary>
        private StairSingleWindingRulesDialogField WindingRulesField;

        /// <summary>
        /// Returns true only when the user confirms with OK and the first geometry generation
        /// succeeds. resultPath is passed by ref because the generator may change it, and update
        /// selects editing an existing stair whose .str file sits beside resultPath.
        /// </summary>
        public static bool ShowDialog(ref string resultPath, bool update, 
                        ExternallyBlockedData ebd, IntPtr applicationPtr)
        {
            // These defaults match what UpdateModel derives: 2.75 / 0.17 + 0.49 ≈ 16.67 rounds to
            // 17 risers, 2.75 / 17 = 0.1617647…, the step length is 2 × 0.1617647 + 0.29 =
            // 0.6135294…, and the going is (17 − 1) × 0.29 = 4.64.
            StairSingleWinderData data = new StairSingleWinderData 
            { Head = newStairHeadData(), Foot = newStairFootData(), 
                LowerLandingLevel = newStairLandingLevelDataLower(),
                UpperLandingLevel = newStairLandingLevelDataUpper(),
                Finishing = new StairFinishingData 
                { Nosing = 0.01, RiserThickness = 0.02, RiserSlanted = 0.0, 
                    TreadThicknessAtFoot = 0.05,
                    TreadThickness = 0.05,
                    TreadThicknessAtHead = 0.05
                },
                StandardGeometry = new StairStandardGeometryData
                {
                    AmountRisers = 17, AmountRisersInput = false, Going = 4.64, 
                    HeightFinished = 2.75, HeightUnfinished = 2.75, 
                    Rise = 0.16176470588235295, StepLength = 0.6135294117647059, Thickness = 0.2,
                    TreadLengthInput = false, TreadLength = 0.29
                },
                WinderGeometry = new StairSingleWinderGeometryData
                {
                    Angle = 90.0, EqualWidths = true, LengthLeg1 = 2.5,
                    LengthLeg2 = 3.5, StairWidth1 = 1.00, StairWidth2 = 1.00,
                    TurnDirection = "left",
                    WalkingLineAccordingToDIN = "DIN_18065_2020_08",
                    WalkingAreaOuterRadiusSelection = "sixTenths",
                    HandrailSide = "inside",
                    UndersideSmoothingFactor = 21,
                    ModifyStartingTread = false,
                    ModifyExitTread = false
                },
                WindingRules = new StairSingleWindingRulesData
                {
                    StraightStepsFromFoot = 5, WinderSteps = 4, 
                    MinimumTreadLengthFinished = 0.15,
                    MinimumTreadLengthRaw = 0.08
                }
            };
            // The argument 2 is the same value Fill passes to StairMaterialDialogTextField for
            // this stair.
            data.MaterialData = FlexStairGeneralTypeModel.newStairMaterialData(2);

            // These temp files hold the last confirmed stair; a new stair starts from the .str
            // copy if it exists, and both copies are overwritten after every successful OK.
            string previousPath = Path.Combine(Config.TempDirectory, "lastSingleWinderStair.str");
            string previousOutputPath = Path.Combine(Config.TempDirectory, "lastSingleWinderStair.smd");
            if (update)
            {
                // When editing, the defaults are discarded and the data is read from the .str
                // file. If reading fails, an error is shown but the dialog still opens with the
                // freshly constructed record.
                data = new StairSingleWinderData();
                if (!Stairs.ReadStairSingleWinderData(ref data, 
                                        Path.ChangeExtension(resultPath, "str")))
                { 
                    MessageBox.Show(StairSettingsStrings.ErrorReadingData);
                }
            }
            else if (File.Exists(previousPath))
            {
                // Read last settings
                Stairs.ReadStairSingleWinderData(ref data, previousPath);
            }

            if (!update  //do not overwrite stair if something goes wrong and we end up with a default stair 
                || FlexStairIndividualtTypeModel.IsStairStandaloneOrCutTiesToMissingParent(data.ParentData))
            {
                // RemoveParentage receives the stair's own file name without extension. New stairs
                // always lose parentage, while edited ones lose it only when the check above says
                // so.
                data.ParentData.RemoveParentage(Path.GetFileNameWithoutExtension(resultPath));
            }
            // The constructor creates all fields and loads them from data, so the dialog opens
            // already filled.
            FlexStairSingleWinderModel model = new FlexStairSingleWinderModel(data, resultPath,
                                                ebd, applicationPtr);
            string dialogTitle = string.Format("{0}: {1}", StairSettingsStrings.TitleFlexStair, 
                                Path.GetFileName(resultPath));
            // Any dialog result other than DialogResult.OK counts as cancel, and the method then
            // skips generation and returns false.
            bool result = StrakonPropertiesDialog.ShowDialog(
                    PropertiesDialogStyle.Pure, model, dialogTitle, "FlexStairSingleWinderDialog", false) == DialogResult.OK;
            if (result == true)
            {
                // Leaves the method at once, so CloseEditorRestorePrevious and StairReport.Close
                // below do not run on this path.
                if (!model.HasValidApplicationPtr(true))
                {
                    return false;
                }
                // The fields are written into the local data record passed by ref here, not into
                // the model's _data.
                model.FieldValuesToData(ref data);
                IntPtr logConnection;
                Strakon.LogGet("Strakon.Stairs", out logConnection);
                Strakon.LogDebug(logConnection, "ShowStairSingleWinderGeometry");
                StairWindingMethodManualData lastTreadData = new StairWindingMethodManualData();
                StairPlacementDataList firstLastTreadLocation = new StairPlacementDataList();
                // A preview type of None with IntPtr.Zero as editor pointer generates the stair
                // without a preview. The generator fills lastTreadData and firstLastTreadLocation
                // for the call below.
                result = Stairs.ShowStairSingleWinderGeometry(ref data, ref resultPath, FlexStairGeneralTypeModel.StairPreviewTypeAsInt(FlexStairGeneralTypeModel.StairPreviewType.StairPreviewType_None), IntPtr.Zero, applicationPtr, ref lastTreadData, ref firstLastTreadLocation);
                // If the narrowest last tread or the first/last tread modification changes, this
                // regenerates the stair from the model's own _data. Its outcome does not alter
                // result, which still comes from the call above.
                model.SetTreadValuesAndRecalculate(FlexStairGeneralTypeModel.StairPreviewType.StairPreviewType_None, ref resultPath, ref lastTreadData, firstLastTreadLocation);
                if (result)
                { // store settings in SMD and STR file for next time.             
                    // resultPath is copied as the .smd file and its .str sibling as the settings
                    // file, overwriting any earlier copies.
                    File.Copy(resultPath, previousOutputPath, true);
                    File.Copy(Path.ChangeExtension(resultPath, "str"),
                                        previousPath, true);
                }
            }

            model.CloseEditorRestorePrevious();
            StairReport.Close();
            return result;
        }

        /// <summary>
        /// Builds the Foot and Head helpers over the same Finishing and StandardGeometry objects as
        /// the data, named after the file. It then creates the fields with Fill before loading
        /// them, because FieldValuesFromData dereferences fields that Fill assigns.
        /// </summary>
        public FlexStairSingleWinderModel(StairSingleWinderData data, string initialFileName, 
                                  ExternallyBlockedData ebd, IntPtr applicationPtr)
            : base(initialFileName,ebd,applicationPtr)
        {
            _data = data;
            var name = Path.GetFileNameWithoutExtension(InitialFileName);
            Foot = new StairFoot(_data.Foot, _data.LowerLandingLevel, _data.Finishing,
                                 _data.StandardGeometry,name);
            Head = new StairHead(_data.Head, _data.UpperLandingLevel, _data.Finishing,
                                 _data.StandardGeometry, name, parentIsWinderStair: true);    
            var builder = new StrakonPropertiesModelBuilder(this);
            Fill(builder);
            FieldValuesFromData();
        }

        /// <summary>
        /// Swaps in a new data record and reloads every field from it; ActionOpenTemplate uses this
        /// after reading a template.
        /// </summary>
        internal void FieldValuesFromData(StairSingleWinderData data)
        {
            _data = data;
            FieldValuesFromData();
        }

        /// <summary>
        /// Copies _data into the fields and also sets their enabled states, so it is rerun at the
        /// end of every UpdateModel to show derived values and current locks.
        /// </summary>
        internal void FieldValuesFromData()
        {
            LowerLevelField.FieldValuesFromData(_data.LowerLandingLevel);
            UpperLevelField.FieldValuesFromData(_data.UpperLandingLevel);
            HeightUnfinished.Value = _data.StandardGeometry.HeightUnfinished;
            HeightFinished.Value = _data.StandardGeometry.HeightFinished;  
            MaterialField.FieldValuesFromData(_data.MaterialData);
            FieldValuesFromData_Finishing(_data.Finishing);
            WindingRulesField.FieldValuesFromData(_data.WindingRules, 
                                        _data.StandardGeometry.AmountRisers);
            // In standard form these values are produced from the winding rules in UpdateModel, so
            // their fields are shown but locked.
            bool isStandardForm = _data.WindingRules.WindingMethod 
                                   == "standardForm";
            TurnDirection.Value = _data.WinderGeometry.TurnDirection;
            TurnDirection.Enabled = !isStandardForm;
            Angle.Value = _data.WinderGeometry.Angle;
            Angle.Enabled = !isStandardForm;
            LengthLeg1.Value = _data.WinderGeometry.LengthLeg1;
            LengthLeg1.Enabled = !isStandardForm;
            LengthLeg2.Value = _data.WinderGeometry.LengthLeg2;
            LengthLeg2.Enabled = !isStandardForm;
            EqualWidths.Value = _data.WinderGeometry.EqualWidths;
            StairWidth1.Value = _data.WinderGeometry.StairWidth1;
            StairWidth2.Value = _data.WinderGeometry.StairWidth2;
            // The second width is only editable when widths differ and no width is blocked
            // externally; UpdateModel copies width 1 into width 2 when they are equal.
            StairWidth2.Enabled = !(_data.WinderGeometry.EqualWidths || ExternallyBlocked.StairWidthBlocked || ExternallyBlocked.StairWidthFootHeadBlocked);
            FieldValuesFromData_FirstLastTread(_data.WinderGeometry);
            Thickness.Value = _data.StandardGeometry.Thickness;
            AmountRisersInput.Value = _data.StandardGeometry.AmountRisersInput;
            // An external riser block forces the checkbox on in the dialog. AmountRisers still
            // stays disabled, because its enabled state below checks the block flag as well as the
            // stored input flag.
            if (ExternallyBlocked.AmountRisersBlocked)
            {
                AmountRisersInput.Value = true;
            }
            AmountRisers.Value = _data.StandardGeometry.AmountRisers;
            AmountRisers.Enabled = (_data.StandardGeometry.AmountRisersInput
                                    && !ExternallyBlocked.AmountRisersBlocked);
            Rise.Value = _data.StandardGeometry.Rise;  
            TreadLengthInput.Value = _data.StandardGeometry.TreadLengthInput;
            TreadLength.Value = _data.StandardGeometry.TreadLength;
            TreadLength.Enabled = (_data.StandardGeometry.TreadLengthInput
                                    && !ExternallyBlocked.TreadLengthBlocked);
            StepLength.Value = _data.StandardGeometry.StepLength;
            Going.Value = _data.StandardGeometry.Going;               
            // Hands the remaining sections to the base helper, together with the landing,
            // finishing and standard geometry data it needs for context.
            FieldValuesFromData_FootHeadBuiltInParts(_data.Foot, _data.Head, _data.BuiltInParts,
                                                    _data.LowerLandingLevel, _data.UpperLandingLevel,
                                                    _data.Finishing, _data.StandardGeometry,
                                                    _data.Reinforcement, _data.AdditionalElements,
                                                    _data.AdditionalPropertiesElements);
        }

        /// <summary>
        /// Copies every field into data. Sub-records are read into locals, passed by ref and
        /// assigned back because C# does not allow properties to be passed as ref arguments.
        /// </summary>
        internal void FieldValuesToData(ref StairSingleWinderData data)
        {
            StairLandingLevelData lowerLandingLevel = data.LowerLandingLevel;
            LowerLevelField.FieldValuesToData(ref lowerLandingLevel);
            data.LowerLandingLevel = lowerLandingLevel;
            StairLandingLevelData upperLandingLevel = data.UpperLandingLevel;
            UpperLevelField.FieldValuesToData(ref upperLandingLevel);
            data.UpperLandingLevel = upperLandingLevel;
            data.StandardGeometry.HeightUnfinished = HeightUnfinished.Value;
            data.StandardGeometry.HeightFinished = HeightFinished.Value;
            StairMaterialData materialData = data.MaterialData;
            MaterialField.FieldValuesToData(ref materialData);
            data.MaterialData = materialData;
            StairFinishingData finishingData = data.Finishing;
            FieldValuesToData_Finishing(ref finishingData);
            data.Finishing = finishingData;

            data.WinderGeometry.TurnDirection = TurnDirection.Value;
            data.WinderGeometry.Angle = Angle.Value;
            data.WinderGeometry.LengthLeg1 = LengthLeg1.Value;
            data.WinderGeometry.LengthLeg2 = LengthLeg2.Value;
            data.WinderGeometry.EqualWidths = EqualWidths.Value;
            data.WinderGeometry.StairWidth1 = StairWidth1.Value;
            data.WinderGeometry.StairWidth2 = StairWidth2.Value;
            data.StandardGeometry.Thickness = Thickness.Value;
            data.StandardGeometry.AmountRisersInput = AmountRisersInput.Value;
            // The number field holds a double. Convert.ToInt32 rounds to the nearest integer, with
            // halves going to the even neighbour, so 16.5 becomes 16 and 17.5 becomes 18.
            data.StandardGeometry.AmountRisers = Convert.ToInt32(AmountRisers.Value);
            data.StandardGeometry.Rise = Rise.Value;
            data.StandardGeometry.TreadLengthInput = TreadLengthInput.Value;
            data.StandardGeometry.TreadLength = TreadLength.Value;
            data.StandardGeometry.StepLength = StepLength.Value;
            data.StandardGeometry.Going = Going.Value;
            StairSingleWindingRulesData windingRules = data.WindingRules;
            WindingRulesField.FieldValuesToData(ref windingRules);
            data.WindingRules = windingRules;
            // The base helper takes the general winder geometry type, and the result is cast back.
            // The cast throws InvalidCastException if the helper replaces the object with one of a
            // different type.
            StairBaseWinderGeometryData firstLastModificationData = data.WinderGeometry;
            FieldValuesToData_FirstLastTread(ref firstLastModificationData);
            data.WinderGeometry = (StairSingleWinderGeometryData)firstLastModificationData;
            StairFootData foot = data.Foot;
            StairHeadData head = data.Head;
            StairBuiltInPartData builtInParts = data.BuiltInParts;
            StairReinforcementData reinforcement = data.Reinforcement;
            GeneralCubeModel standardCubes = data.AdditionalElements;
            StairPropertiesAssignmentData additionalProperties = data.AdditionalPropertiesElements;
            // Foot, head, built-in parts, reinforcement, additional cubes and property assignments
            // are all written by one base call and then stored back.
            FieldValuesToData_FootHeadBuiltInParts(ref foot, ref head,
                 ref builtInParts, ref reinforcement, ref standardCubes,
                 ref additionalProperties);
            data.AdditionalPropertiesElements = additionalProperties;
            data.AdditionalElements = standardCubes;
            data.Reinforcement = reinforcement;
            data.BuiltInParts = builtInParts;
            data.Head = head;
            data.Foot = foot;
        }

        public override FlexStairGeneralTypeModel.StairTypeEnum GetStairType()
        {
            return FlexStairGeneralTypeModel.StairTypeEnum.singleWinderStair;
        }

        /// <summary>
        /// Selects the outside face from the turn direction: "left" gives "right::1", and any other
        /// value, including "right", gives "left::1".
        /// </summary>
        public override string OutsideFacePrefix()
        {
            return (TurnDirection.Value == "left") ? "right::1" : "left::1";
        }

        /// <summary>
        /// Writes the fields into _data and generates the stair for the requested preview. Only on
        /// success does it apply tread corrections, reload the elements placed in the result file
        /// and adopt the generator's tread data into the winding rules.
        /// </summary>
        public override void CalcPreview(FlexStairGeneralTypeModel.StairPreviewType pt)
        {
            if (!HasValidApplicationPtr(true))
            {
                return;
            }

            FieldValuesToData(ref _data);
            // Starts from the initial file name; the generator may change it, and all element
            // reloads below read from the returned path.
            string resultPath = InitialFileName;
            IntPtr logConnection;
            Strakon.LogGet("Strakon.Stairs", out logConnection);
            Strakon.LogDebug(logConnection, "ShowStairSingleWinderGeometry (preview)");
            StairWindingMethodManualData lastTreadData = new StairWindingMethodManualData();
            StairPlacementDataList firstLastTreadLocation = new StairPlacementDataList();
            if (Stairs.ShowStairSingleWinderGeometry(ref _data, ref resultPath, FlexStairGeneralTypeModel.StairPreviewTypeAsInt(pt), GetEditorRawPointer(pt), ApplicationPtr, ref lastTreadData, ref firstLastTreadLocation))
            {
                SetTreadValuesAndRecalculate(pt, ref resultPath, ref lastTreadData, firstLastTreadLocation);

                // Elements are read at the raw floor datum. For a stair that is a child of a
                // multi-stair, the offset is raw minus finished instead, e.g. raw 2.90 and
                // finished 3.00 give −0.10.
                double floor = LowerLevelField.datumRawFloor();
                if (_data.ParentData.ChildOfMultiStair)
                {
                    floor = LowerLevelField.datumRawFloor() - LowerLevelField.datumFinishedFloor();
                }
                BuiltInPartsField.UpdatePassiveElementsFromFile(resultPath, 0.0, 0.0, floor, Unit.Meter);
                ReinforcementField.UpdateElementsFromFile(resultPath, 0.0, 0.0, floor, Unit.Meter);
                AdditionalElementsField.UpdatePassiveElementsFromFile(resultPath, 0.0, 0.0, floor, Unit.Meter);
                AdditionalPropertiesElementsField.UpdateElementsFromFile(resultPath, 0.0, 0.0, floor, Unit.Meter);
                UpdateFirstLastTreadFromFile(resultPath, 0.0, 0.0, floor, Unit.Meter);

                // Generated tread data is fed back only for the evolution, calculation and
                // standard form methods; other methods keep the winding field as it is.
                if (WindingRulesField.Value == StairSettingsStrings.WindingMethodEvolution
                        || WindingRulesField.Value == StairSettingsStrings.WindingMethodCalculation
                        || WindingRulesField.Value == StairSettingsStrings.WindingMethodStandardForm)
                {
                    // An empty tread list from the generator leaves the winding field untouched.
                    // Otherwise the field takes the treads and _data's winding rules are refreshed
                    // from it.
                    if (lastTreadData.Treads.Count > 0)
                    {
                        WindingRulesField.SetManualTreadData(lastTreadData);
                        StairSingleWindingRulesData windingRulsData = _data.WindingRules;
                        WindingRulesField.FieldValuesToData(ref windingRulsData);
                        _data.WindingRules = windingRulsData;
                    }
                }
            }
        }

        /// <summary>
        /// Feeds the generator's results back into the model and regenerates once if anything
        /// changed. Both settings are computed before the || so both are applied even when the
        /// first one already reports a change.
        /// </summary>
        private void SetTreadValuesAndRecalculate(FlexStairGeneralTypeModel.StairPreviewType pt, ref string resultPath, 
                                ref StairWindingMethodManualData lastTreadData, 
                                StairPlacementDataList firstLastTreadLocation)
        {
            if (!HasValidApplicationPtr(false))
            {
                return;
            }

            // NarrowestLastTread receives the current tread length field value, and
            // SetNarrowestLastTread reports whether the head has to change.
            bool modifyLastTread = Head.SetNarrowestLastTread(
                                lastTreadData.NarrowestLastTread(TreadLength.Value));
            bool modifyFirstLasTread = SetFirstLastTreadModification(firstLastTreadLocation);
            if (modifyLastTread || modifyFirstLasTread)
            {
                FieldValuesToData(ref _data);
                // The regeneration result is not checked. lastTreadData and firstLastTreadLocation
                // are updated again through the refs.
                Stairs.ShowStairSingleWinderGeometry(ref _data, ref resultPath,
                        FlexStairGeneralTypeModel.StairPreviewTypeAsInt(pt), GetEditorRawPointer(pt),
                        ApplicationPtr, ref lastTreadData, ref firstLastTreadLocation);
            }
        }

        /// <summary>
        /// Saves the current settings under a user-chosen name, starting the file dialog in the
        /// elements-construction/stairs directory, which is created if missing.
        /// </summary>
        public override void ActionSaveAs()
        {
            if (!HasValidApplicationPtr(true))
            {
                return;
            }

            FieldValuesToData(ref _data);
            string initialStr = Path.GetFileName(Path.ChangeExtension(InitialFileName, "str"));
            string resultPath = Strakon.GetDirectory(Path.Combine("elements-construction",
                                                                  "stairs", initialStr), 3, false, false);
            Directory.CreateDirectory(Path.GetDirectoryName(resultPath));
            if (FileDialogUtils.ShowSaveFileDialog(StairSettingsStrings.StairFileFilter, ref resultPath, true))
            {
                IntPtr logConnection;
                Strakon.LogGet("Strakon.Stairs", out logConnection);
                Strakon.LogDebug(logConnection, "ShowStairSingleWinderGeometry (save as)");
                StairWindingMethodManualData lastTreadData = new StairWindingMethodManualData();
                StairPlacementDataList firstLastTreadLocation = new StairPlacementDataList();
                // Keeps the path the user picked, because the generator may return the stair under
                // another path in resultPath.
                string preSaveResultPath = resultPath;
                FlexStairGeneralTypeModel.StairPreviewType pt
                    = FlexStairGeneralTypeModel.StairPreviewType.StairPreviewType_None;
                if (!Stairs.ShowStairSingleWinderGeometry(ref _data, ref resultPath,
                                    FlexStairGeneralTypeModel.StairPreviewTypeAsInt(pt),
                                    GetEditorRawPointer(pt), ApplicationPtr, ref lastTreadData, ref firstLastTreadLocation))
                {
                    // When generation fails, nothing is copied or logged.
                    return;
                }
                SetTreadValuesAndRecalculate(pt, ref resultPath, ref lastTreadData, firstLastTreadLocation);
                string debugMsg = string.Format("FlexStairSingleWinderModel.ActionSaveAs (saved as): '{0}'",
                                                resultPath);
                string resultVolumeModel = Path.ChangeExtension(resultPath, ".smd");
                string resultStairBufferFile = Path.ChangeExtension(resultPath, ".str");
                string finalVolumeModel = Path.ChangeExtension(preSaveResultPath, ".smd");
                string finalStairBufferFile = Path.ChangeExtension(preSaveResultPath, ".str");
                // If the generator wrote elsewhere than the chosen name, both the .smd and the
                // .str are copied to the chosen name, overwriting existing files. Full paths are
                // compared so different spellings of the same file count as equal.
                if (Path.GetFullPath(resultStairBufferFile) != Path.GetFullPath(finalStairBufferFile))
                {
                    File.Copy(resultVolumeModel, finalVolumeModel, true);
                    File.Copy(resultStairBufferFile, finalStairBufferFile, true);
                    debugMsg = string.Format("FlexStairSingleWinderModel.ActionSaveAs (saved as): '{0}' and then copied to {1}",
                                                resultPath, preSaveResultPath);
                }
                Strakon.LogDebug(logConnection, debugMsg);
            }
        }


        /// <summary>
        /// Keeps reopening the file dialog until the user cancels or a readable template of this
        /// stair type loads; wrong-type, invalid and unreadable files each show a message and loop
        /// again.
        /// </summary>
        public override void ActionOpenTemplate()
        {
            string initialStr = Path.GetFileName(Path.ChangeExtension(InitialFileName, "str"));
            string resultPath = Strakon.GetDirectory(Path.Combine("elements-construction",
                                                    "stairs"), 3, true, false);
            Directory.CreateDirectory(Path.GetDirectoryName(resultPath));
            while ((FileDialogUtils.ShowOpenFileDialog(StairSettingsStrings.OpenTemplate, ref resultPath, StairSettingsStrings.StairFileFilter)))
            {
                string foundStairType = "";
                string expectedType = GetStairTypeAsString();
                // GetFlexStairType fills foundStairType; a false return means the file is not
                // recognised, which is handled in the last else branch.
                if (FlexStairUpdater.GetFlexStairType(resultPath, ref foundStairType))
                {
                    if (foundStairType == expectedType)
                    {
                        StairSingleWinderData newData = new StairSingleWinderData();
                       if (Stairs.ReadStairSingleWinderData(ref newData, resultPath))
                        {
                            // Make sure newData does not load the STL file as its parent file.
                            newData.ParentData.RemoveParentage(Path.GetFileNameWithoutExtension(InitialFileName));

                            // Returning here ends the loop. The template replaces _data entirely,
                            // including foot, head and built-in part data.
                            FieldValuesFromData(newData);
                            return;
                        }
                        MessageBox.Show(StairSettingsStrings.ErrorReadingData);
                    }
                    else
                    {
                        MessageBox.Show(string.Format(StairSettingsStrings.StairFileWrongType,
                             FlexStairGeneralTypeModel.GetStairTypeName(foundStairType),
                             FlexStairGeneralTypeModel.GetStairTypeName(expectedType)));
                    }
                }
                else
                {
                    MessageBox.Show(string.Format(StairSettingsStrings.StairFileInvalid,
                                    FlexStairGeneralTypeModel.GetStairTypeName(expectedType)));
                }
            }
        }

        /// <summary>
        /// Creates every field in dialog order. It must finish before FieldValuesFromData or
        /// FieldValuesToData run, which the constructor ensures, and it reads _data only for the
        /// initial values of the composite fields.
        /// </summary>
        public void Fill(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(StairSettingsStrings.TitleFlexStairSingleWinder, StairSettingsStrings.TitleHelp);
            // The height fields are added straight to this category variable, while the other
            // fields go through the builder.
            PropertiesCategory ebenen = builder.SubCategory(StairSettingsStrings.Story, StairSettingsStrings.StoryHelp);
            builder.StairLandingLevelDialogTextField(out LowerLevelField, StairSettingsStrings.LowerLevel, 
                    StairSettingsStrings.LowerLevelHelp, 
                    _data.LowerLandingLevel, HelpImageId.STEP_LOWER, Unit.Meter, 
                    StrakonUnit.GetStandardLengthUnit(), 
                    StrakonUnit.GetDecimalPlacesForStandardLengthUnit())
                .WithHelpImage(HelpImageId.STEP_LOWER)
                .WithEnabled(!ExternallyBlocked.LandingLevelsBlocked);
            builder.StairLandingLevelDialogTextField(out UpperLevelField, StairSettingsStrings.UpperLevel, 
                    StairSettingsStrings.UpperLevelHelp, 
                    _data.UpperLandingLevel, HelpImageId.STEP_UPPER, Unit.Meter,
                    StrakonUnit.GetStandardLengthUnit(), 
                    StrakonUnit.GetDecimalPlacesForStandardLengthUnit())
                .WithHelpImage(HelpImageId.STEP_UPPER)
                .WithEnabled(!ExternallyBlocked.LandingLevelsBlocked);
            // The lower bound of 0 limits what the field accepts. The value itself always comes
            // from UpdateModel, since the field is disabled.
            HeightUnfinished = ebenen.NumberFieldLength(
                StairSettingsStrings.HeightUnfinished, 
                StairSettingsStrings.HeightUnfinishedHelp)
                .WithEnabled(false).WithRange(0, double.MaxValue);
            HeightFinished = ebenen.NumberFieldLength(
                StairSettingsStrings.HeightFinished,
                StairSettingsStrings.HeightFinishedHelp)
                .WithEnabled(false).WithRange(0, double.MaxValue);
            builder.StairMaterialDialogTextField(out MaterialField, 
                    StairSettingsStrings.MaterialSelection,
                    StairSettingsStrings.MaterialSelectionHelp, 
                    _data.MaterialData, 2);
            builder.SubCategory(StairSettingsStrings.Flight, StairSettingsStrings.FlightHelp);
            FillWalkingLineRule(builder);
            FillGeometry(builder);
				builder.StairSingleWindingRulesDialogField(out WindingRulesField,
						StairSettingsStrings.WindingRules,
						StairSettingsStrings.WindingRulesHelp,
						_data.WindingRules, Unit.Meter, 
                        StrakonUnit.GetStandardLengthUnit(), 
                        StrakonUnit.GetDecimalPlacesForStandardLengthUnit());
            FillSmoothingFactorField(builder);
            FillFinishing(builder);
            FillFootAndHeadSection(builder);
            FillBuiltInPartSection(builder);
        }
        
        private void FillGeometry(StrakonPropertiesModelBuilder builder)
        {
            PropertiesCategory geometry = builder.SubSubCategory(StairSettingsStrings.Geometry, StairSettingsStrings.GeoemtryHelp);
            // The display strings map to the stored values "left" and "right", which are what
            // OutsideFacePrefix compares against and what WinderGeometry.TurnDirection holds.
            ListFieldOptions<string> turnDirOptions = new ListFieldOptions<string>()
                    { { StairSettingsStrings.Left, null, "left" }, { StairSettingsStrings.Right, null, "right" } }; 
            builder.ListField(out TurnDirection, StairSettingsStrings.TurnDirection, StairSettingsStrings.TurnDirectionHelp, turnDirOptions);
            LengthLeg1 = geometry.MeasurementFieldLength(StairSettingsStrings.LengthLeg1, StairSettingsStrings.LengthLeg1Help);
            LengthLeg1.WithHelpImage(HelpImageId.STEP_LEG1);
            builder.NumberField(out Angle, StairSettingsStrings.Angle, StairSettingsStrings.AngleHelp)
                .WithUnit(Unit.Degree).WithRange(CORNER_ANGLE_MINIMUM, CORNER_ANGLE_MAXIMUM).WithDecimalPlaces(6)
                .WithHelpImage(HelpImageId.STEP_LEG1);
            LengthLeg2 = geometry.MeasurementFieldLength(StairSettingsStrings.LengthLeg2, StairSettingsStrings.LengthLeg2Help);
            LengthLeg2.WithHelpImage(HelpImageId.STEP_LEG1);
            builder.BoolField(out EqualWidths, StairSettingsStrings.EqualWidths, StairSettingsStrings.EqualWidthsHelp);
            StairWidth1 = geometry.MeasurementFieldLength(StairSettingsStrings.StairWidth1, StairSettingsStrings.StairWidth1Help);
            // Both widths are locked when either width block flag is set. FieldValuesFromData
            // later also locks StairWidth2 while EqualWidths is on.
            StairWidth1.WithRange(0, double.MaxValue).WithHelpImage(HelpImageId.STEP_LEG1)
                .WithIndentation(true).WithEnabled(!(ExternallyBlocked.StairWidthBlocked || ExternallyBlocked.StairWidthFootHeadBlocked));
            StairWidth2 = geometry.MeasurementFieldLength(StairSettingsStrings.StairWidth2, StairSettingsStrings.StairWidth2Help);
            StairWidth2.WithRange(0, double.MaxValue).WithHelpImage(HelpImageId.STEP_LEG1)
                .WithIndentation(true).WithEnabled(!(ExternallyBlocked.StairWidthBlocked || ExternallyBlocked.StairWidthFootHeadBlocked));
            // The thickness field only accepts values of at least 0.1.
            Thickness = geometry.MeasurementFieldLength(StairSettingsStrings.StairThicknessSingleWinder,
                StairSettingsStrings.StairThicknessSingleWinderHelp)
                .WithHelpImage(HelpImageId.STEP_THICKNESS).WithRange(0.1, double.MaxValue);

            // The base class adds its extra winding fields here, between the thickness and the
            // riser fields.
            FillAdditionalWindingFields(builder);

			builder.BoolField(out AmountRisersInput, StairSettingsStrings.AmountRisersInput,
				StairSettingsStrings.AmountRisersInputHelp)
				.WithEnabled(!ExternallyBlocked.AmountRisersBlocked);
			// Increment 1 and the int range keep the count whole-numbered in the UI, although the
			// value is stored as a double until FieldValuesToData converts it.
			builder.NumberField(out AmountRisers, StairSettingsStrings.AmountRisers, StairSettingsStrings.AmountRisersHelp)
                .WithRange(0, int.MaxValue).WithIncrement(1).WithIndentation(true)
                .WithEnabled(!ExternallyBlocked.AmountRisersBlocked);
            Rise = geometry.NumberFieldLength(StairSettingsStrings.Rise, StairSettingsStrings.RiseHelp).WithEnabled(false)
                .WithHelpImage(HelpImageId.STEP_RISER).WithIndentation(true);

            builder.BoolField(out TreadLengthInput, StairSettingsStrings.TreadLengthInput,
                StairSettingsStrings.TreadLengthInputHelp).WithEnabled(!ExternallyBlocked.TreadLengthBlocked);
            TreadLength = geometry.MeasurementFieldLength(StairSettingsStrings.TreadLength, 
                StairSettingsStrings.TreadLengthHelp)
                .WithRange(0, double.MaxValue).WithIndentation(true)
                .WithHelpImage(HelpImageId.STEP_RISER).WithEnabled(!ExternallyBlocked.TreadLengthBlocked);
            StepLength = geometry.NumberFieldLength(StairSettingsStrings.StepLength, StairSettingsStrings.StepLengthHelp)
                .WithEnabled(false);
            Going = geometry.NumberFieldLength(StairSettingsStrings.Going, StairSettingsStrings.GoingHelp)
                .WithEnabled(false);
        }

        /// <summary>
        /// Recomputes all derived values in dependency order: landing levels, then heights, risers,
        /// rise, tread, step length and going. Width equality, tread overrides and standard form
        /// come next, followed by finishing, foot and head, and finally the fields are reloaded.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            // Only a user change pulls the fields into _data first. Other reasons recompute from
            // what _data already holds.
            if (updateReason == PropertiesUpdateReason.Change)
            {
                FieldValuesToData(ref _data);
            }
            base.UpdateModel(updateReason);
            // The walking-area settings are read into a fresh base geometry object and merged into
            // WinderGeometry, so the rest of the single-winder geometry is left alone.
            StairBaseWinderGeometryData walkingData = new StairBaseWinderGeometryData();
            FieldValuesToData_FirstLastTread(ref walkingData);
            _data.WinderGeometry.AssignWalkingAreaData(walkingData);
            // Must run before the heights below, which read the landing datums it writes into
            // _data.
            UpdateModelEbenen(updateReason);
            _data.StandardGeometry.HeightFinished
                = _data.UpperLandingLevel.DatumFinishedFloor - _data.LowerLandingLevel.DatumFinishedFloor;
            _data.StandardGeometry.HeightUnfinished
                = _data.UpperLandingLevel.DatumRawFloor - _data.LowerLandingLevel.DatumRawFloor;
            if (!_data.StandardGeometry.AmountRisersInput
                && !ExternallyBlocked.AmountRisersBlocked)
            {
                // Example: finished height 3.00 gives 3.00 / 0.17 + 0.49 ≈ 18.14, rounded to 18
                // risers; 2.75 gives ≈ 16.67, rounded to 17.
                double estimatedRise = Math.Round(_data.StandardGeometry.HeightFinished / 0.17 + 0.49, MidpointRounding.AwayFromZero);
                _data.StandardGeometry.AmountRisers = Convert.ToInt32(estimatedRise);
            }
            // Guards the division. With zero height or zero risers, Rise keeps its previous value.
            if ((_data.StandardGeometry.HeightFinished > 0.0)
                && (_data.StandardGeometry.AmountRisers > 0))
            {
                _data.StandardGeometry.Rise
                    = _data.StandardGeometry.HeightFinished / _data.StandardGeometry.AmountRisers;
            }
            if (!_data.StandardGeometry.TreadLengthInput)
            {
                _data.StandardGeometry.TreadLength = 0.29;
            }
            // Example: rise 0.1617647 and tread 0.29 give a step length of 0.6135294 and, with 17
            // risers, a going of 16 × 0.29 = 4.64.
            if ((_data.StandardGeometry.Rise > 0.0) && (_data.StandardGeometry.TreadLength > 0.0))
            {
                _data.StandardGeometry.StepLength
                    = 2 * _data.StandardGeometry.Rise + _data.StandardGeometry.TreadLength;
                _data.StandardGeometry.Going
                    = (_data.StandardGeometry.AmountRisers - 1) * _data.StandardGeometry.TreadLength;
            }
            if (_data.WinderGeometry.EqualWidths)
            {
                 _data.WinderGeometry.StairWidth2 = _data.WinderGeometry.StairWidth1;
            }
            // A positive modified first or last tread length overrides the leg length. A standard
            // form block later still overwrites both legs.
            if (IsFirstTreadModified(out double firstTreadLength) && (firstTreadLength > 0.0))
            {
                _data.WinderGeometry.LengthLeg1 = firstTreadLength;
            }
            if (IsLastTreadModified(out double lastTreadLength) && (lastTreadLength > 0.0))
            {
                _data.WinderGeometry.LengthLeg2 = lastTreadLength;
            }
            // Example with 17 risers, 5 straight steps from foot, 4 winder steps and tread 0.29:
            // leg 1 is 5 × 0.29 = 1.45 plus InsideLengthLeg1 plus width 2. The remaining steps are
            // 17 − 5 − 4 + 1 = 9, so leg 2 is 9 × 0.29 = 2.61 plus InsideLengthLeg2 plus width 1.
            if (_data.WindingRules.WindingMethod == "standardForm")
            {
                _data.WinderGeometry.TurnDirection = _data.WindingRules.StandardForm.TurnDirection;
                _data.WinderGeometry.Angle = _data.WindingRules.StandardForm.Angle;
                _data.WinderGeometry.LengthLeg1 = _data.WindingRules.StandardForm.StraightStepsFromFoot
                                                * _data.StandardGeometry.TreadLength
                                                + _data.WindingRules.StandardForm.InsideLengthLeg1
                                                + _data.WinderGeometry.StairWidth2;
                int restOfFlightSteps = _data.StandardGeometry.AmountRisers
                                          - _data.WindingRules.StandardForm.StraightStepsFromFoot
                                          - _data.WindingRules.WinderSteps + 1;
                _data.WinderGeometry.LengthLeg2 = restOfFlightSteps * _data.StandardGeometry.TreadLength
                                                        + _data.WindingRules.StandardForm.InsideLengthLeg2
                                                        + _data.WinderGeometry.StairWidth1;
            }
            // Finishing is pulled from the fields again so the foot and head updates below see the
            // current values.
            StairFinishingData finishData = _data.Finishing;
            FieldValuesToData_Finishing(ref finishData);
            _data.Finishing = finishData;
            UpdateModelFoot(updateReason);
            UpdateModelHead(updateReason);
            // Pushes every recomputed value back into the dialog fields and resets their enabled
            // states.
            FieldValuesFromData();
        }

        private void UpdateModelFoot(PropertiesUpdateReason updateReason)
        {
            Foot.UpdateModel(updateReason);
        }

        private void UpdateModelHead(PropertiesUpdateReason updateReason)
        {
            Head.UpdateModel(updateReason);
        }

        /// <summary>
        /// The lower level updates first, so the upper level's minimum datums come from the already
        /// updated lower level. Both are then written into _data.
        /// </summary>
        private void UpdateModelEbenen(PropertiesUpdateReason updateReason)
        {
            LowerLevelField.UpdateModel(updateReason);
            UpperLevelField.SetMinimumDatumValues(LowerLevelField);
            UpperLevelField.UpdateModel(updateReason);
            StairLandingLevelData lowerLandingLevel = _data.LowerLandingLevel;
            LowerLevelField.FieldValuesToData(ref lowerLandingLevel);
            _data.LowerLandingLevel = lowerLandingLevel;
            StairLandingLevelData upperLandingLevel = _data.UpperLandingLevel;
            UpperLevelField.FieldValuesToData(ref upperLandingLevel);
            _data.UpperLandingLevel = upperLandingLevel;
        }

        /// <summary>
        /// Reads the live width fields rather than _data; any leg number other than 1 or 2 returns
        /// 0.0.
        /// </summary>
        protected override double StairLegWidth(int legNr)
        {
            switch (legNr)
            {
                case 1: return StairWidth1.Value;
                case 2: return StairWidth2.Value;
            }
            return 0.0;
        }
    }
}
