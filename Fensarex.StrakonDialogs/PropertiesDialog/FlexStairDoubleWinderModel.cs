/*
 * Drives the properties dialog for a stair with three legs and two corner angles. ShowDialog seeds
 * a StairDoubleWinderData with defaults, with the last-used values or with the edited stair's
 * file. It then builds the model and its fields and, on OK, passes the data to the native geometry
 * routine, keeping the result files as the next starting point. The _data field is the shared
 * state: FieldValuesToData pulls field values into it, UpdateModel derives heights, riser counts,
 * rise and leg lengths from it, and FieldValuesFromData pushes it back into the fields and their
 * enabled states. Preview, save-as and the second geometry pass all call FieldValuesToData first,
 * so the native routine sees the current dialog values.
 */
using System;
using System.IO;
using System.Timers;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class FlexStairDoubleWinderModel : FlexStairBaseWinderModel
    {
        // Data from the values in the dialog.
        StairDoubleWinderData _data;
        /// <summary>
        /// Dialog fields are assigned only in Fill and FillGeometry through the builder, so they
        /// stay null until the constructor has called Fill.
        /// </summary>
        StairLandingLevelDialogTextField LowerLevelField;
        StairLandingLevelDialogTextField UpperLevelField;
        NumberField HeightUnfinished;
        NumberField HeightFinished;
        StairMaterialDialogTextField MaterialField;
        // Umlaufsteigung
        ListField<string> TurnDirection;
        NumberField Angle1;
        NumberField Angle2;
        MeasurementField LengthLeg1;
        MeasurementField LengthLeg2;
        MeasurementField LengthLeg3;
        /// <summary>
        /// When set, UpdateModel copies StairWidth1 into widths 2 and 3, and FieldValuesFromData
        /// disables those two fields.
        /// </summary>
        BoolField EqualWidths;
        MeasurementField StairWidth1;
        MeasurementField StairWidth2;
        MeasurementField StairWidth3;
        NumberField Thickness;
        /// <summary>
        /// When false and risers are not externally blocked, UpdateModel replaces AmountRisers with
        /// a value estimated from the finished height; when true, the typed count is kept.
        /// </summary>
        BoolField AmountRisersInput;
        NumberField AmountRisers;
        NumberField Rise;
        /// <summary>
        /// When false, UpdateModel resets the tread length to 0.290 before deriving step length and
        /// going.
        /// </summary>
        BoolField TreadLengthInput;
        NumberField TreadLength;
        NumberField StepLength;
        NumberField Going;
        /// <summary>
        /// Holds the winding method; "standardForm" disables the manual winder geometry fields and
        /// makes UpdateModel derive angles and leg lengths from the standard form data.
        /// </summary>
        StairDoubleWindingRulesDialogField WindingRulesField;

        /// <summary>
        /// Show dialog to update or set new properties for St.
        /// </summary>
        public unsafe static bool ShowDialog(ref string resultPath, bool update, ExternallyBlockedData ebd, IntPtr applicationPtr)
        {
            // Defaults for a brand-new stair; either branch below that reads a file replaces or
            // overwrites them.
            StairDoubleWinderData data = new StairDoubleWinderData();
            data.Head = FlexStairGeneralTypeModel.newStairHeadData();
            data.Foot = FlexStairGeneralTypeModel.newStairFootData();
            data.LowerLandingLevel = FlexStairGeneralTypeModel.newStairLandingLevelDataLower();
            data.UpperLandingLevel = FlexStairGeneralTypeModel.newStairLandingLevelDataUpper();
            data.Finishing = new StairFinishingData();
            data.Finishing.Nosing = 0.010;  // = 1 cm
            data.Finishing.RiserThickness = 0.020;  // = 2 cm
            data.Finishing.RiserSlanted = 0;
            data.Finishing.TreadThicknessAtFoot = 0.050; // = 5 cm
            data.Finishing.TreadThicknessAtHead = 0.050; // = 5 cm
            data.Finishing.TreadThickness = 0.050; // = 5 cm
            data.StandardGeometry = new StairStandardGeometryData();
            // The standard geometry defaults are mutually consistent with the formulas in
            // UpdateModel: 2.75 m over 17 risers and a 0.29 m tread length.
            data.StandardGeometry.AmountRisers = 17;
            data.StandardGeometry.AmountRisersInput = false;
            // Going is (AmountRisers - 1) * TreadLength, so 16 * 0.29 = 4.64.
            data.StandardGeometry.Going = 4.64;
            data.StandardGeometry.HeightFinished = 2.75;
            data.StandardGeometry.HeightUnfinished = 2.75;
            // Rise is HeightFinished / AmountRisers, so 2.75 / 17 = 0.161764...
            data.StandardGeometry.Rise = 0.16176470588235295;
            data.StandardGeometry.StepLength = 0.6135294117647059;   //  2 * 17/34 + 29 cm Treadlength;
            data.StandardGeometry.Thickness = 0.2;
            data.StandardGeometry.TreadLength = 0.29;
            data.StandardGeometry.TreadLengthInput = false;
            // Three equal 1.00 m widths with EqualWidths set and two 90 degree angles form the
            // default layout; legs 1 and 3 are both 1.55 m.
            data.WinderGeometry = new StairDoubleWinderGeometryData();
            data.WinderGeometry.Angle1 = 90.0;
            data.WinderGeometry.Angle2 = 90.0;
            data.WinderGeometry.EqualWidths = true;
            data.WinderGeometry.LengthLeg1 = 1.55;
            data.WinderGeometry.LengthLeg2 = 4.0;
            data.WinderGeometry.LengthLeg3 = 1.55;
            data.WinderGeometry.StairWidth1 = 1.00;
            data.WinderGeometry.StairWidth2 = 1.00;
            data.WinderGeometry.StairWidth3 = 1.00;
            data.WinderGeometry.TurnDirection = "left";
            data.WinderGeometry.WalkingLineAccordingToDIN = "DIN_18065_2020_08";
            data.WinderGeometry.WalkingAreaOuterRadiusSelection = "sixTenths";
            data.WinderGeometry.HandrailSide = "inside";
            data.WinderGeometry.UndersideSmoothingFactor = 21;
            data.WinderGeometry.ModifyStartingTread = false;
            data.WinderGeometry.ModifyExitTread = false;
            // With 17 risers, one straight step from the foot, five from the wind and two runs of
            // five winder steps add up to 16 steps.
            data.WindingRules = new StairDoubleWindingRulesData();
            data.WindingRules.MinimumTreadLengthFinished = 0.100;
            data.WindingRules.MinimumTreadLengthRaw = 0.050;
            data.WindingRules.StraightStepsFromFoot = 1;
            data.WindingRules.StraightStepsFromWind = 5;
            data.WindingRules.WinderSteps1 = 5;
            data.WindingRules.WinderSteps2 = 5;
            data.WindingRules.SymmetryWanted = 0;
            data.MaterialData = FlexStairGeneralTypeModel.newStairMaterialData((int)StairMaterialType.StairMaterialTypeCast);

            // initial values for a new stair:
            string tempFileName = Path.Combine(Config.TempDirectory, "lastDoubleWinderStair.str");
            string tempFileNameSmd = Path.Combine(Config.TempDirectory, "lastDoubleWinderStair.smd");
            // On update the defaults are discarded and the stair's own .str file next to
            // resultPath is read; a failed read only shows a message and the dialog still opens
            // with the freshly constructed data.
            if (update)
            {
                data = new StairDoubleWinderData();
                if (!Stairs.ReadStairDoubleWinderData(ref data, Path.ChangeExtension(resultPath, "str")))
                {
                    MessageBox.Show(StairSettingsStrings.ErrorReadingData);
                }
            }
            else if (File.Exists(tempFileName))
            {
                // read initial data, that is initial data for the last element and not for a new one; if no update
                Stairs.ReadStairDoubleWinderData(ref data, tempFileName);
            }

            // A new stair, or an edited one the helper reports as standalone or cut off from a
            // missing parent, has its parent links removed under its own file name.
            if (!update || FlexStairIndividualtTypeModel.IsStairStandaloneOrCutTiesToMissingParent(data.ParentData))
            {
                string thisStairName = Path.GetFileNameWithoutExtension(resultPath);
                data.ParentData.RemoveParentage(thisStairName);
            }

            // The constructor builds the fields and loads them from data, so the dialog opens
            // showing these values.
            FlexStairDoubleWinderModel model = new FlexStairDoubleWinderModel(data, resultPath, ebd, applicationPtr);
            string title = string.Format("{0}: {1}", StairSettingsStrings.TitleFlexStair, System.IO.Path.GetFileName(resultPath));
            // Only OK counts as success; any other dialog result skips the geometry step and
            // returns false.
            bool showResult = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, title, "FlexStairDoubleWinderDialog") == DialogResult.OK;
            if (showResult)
            {
                // The confirmed field values are written into the local data before the native
                // call.
                model.FieldValuesToData(ref data);
                IntPtr logArea;
                Strakon.LogGet("Strakon.Stairs", out logArea);
                Strakon.LogDebug(logArea, "ShowStairDoubleWinderGeometry");
                StairWindingMethodManualData lastTreadData = new StairWindingMethodManualData();
                StairPlacementDataList firstLastTreadLocation = new StairPlacementDataList();
                // The geometry is computed without a preview editor (IntPtr.Zero), and showResult
                // now reflects this call rather than the dialog result.
                showResult = Stairs.ShowStairDoubleWinderGeometry(ref data, ref resultPath, StairPreviewTypeAsInt(StairPreviewType.StairPreviewType_None), IntPtr.Zero, applicationPtr, ref lastTreadData, ref firstLastTreadLocation);
                // Runs even when the geometry call failed, so a narrower last tread or a modified
                // first or last tread still triggers a second geometry pass.
                model.SetTreadValuesAndRecalculate(StairPreviewType.StairPreviewType_None, ref resultPath, ref lastTreadData, firstLastTreadLocation);
                if (showResult)
                {
                    // Pass current result to next stair edit dialog
                    File.Copy(resultPath, tempFileNameSmd, true);
                    // The .str copy is what the next new-stair dialog reads at start-up; the file
                    // at resultPath is copied to the .smd temp name beside it.
                    File.Copy(Path.ChangeExtension(resultPath, "str"), tempFileName, overwrite: true);
                }
            }
            // Runs on every path, whether the dialog was cancelled or the geometry failed.
            model.CloseEditorRestorePrevious();
            StairReport.Close();
            return showResult;
        }

        // create a data object for the dialog
        public FlexStairDoubleWinderModel(StairDoubleWinderData data, String initialFileName, ExternallyBlockedData ebd, IntPtr applicationPtr)
            : base(initialFileName, ebd, applicationPtr)
        {
            // The data is stored before Foot, Head and Fill, all of which read from _data.
            _data = data;
            string masterName = Path.GetFileNameWithoutExtension(InitialFileName);
            // Foot and Head are built from parts of the same data object, sharing the finishing
            // and standard geometry data with the stair.
            Foot = new StairFoot(_data.Foot, _data.LowerLandingLevel, _data.Finishing, _data.StandardGeometry, masterName);
            Head = new StairHead(_data.Head, _data.UpperLandingLevel, _data.Finishing, _data.StandardGeometry, masterName, true);
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
            // Fill must run before FieldValuesFromData, because the fields it writes into are
            // created here and would otherwise be null.
            Fill(builder);
            FieldValuesFromData();
        }




        // update the dialog from the data
        internal void FieldValuesFromData(StairDoubleWinderData data)
        {
            // Replaces the shared data object, for example with a loaded template, and then
            // refreshes every field from it.
            _data = data;
            FieldValuesFromData();
        }

        /// <summary>
        /// Copies _data into the fields and also recomputes the enabled states, so it must run
        /// after any change to the winding method, EqualWidths or the input flags for those states
        /// to follow.
        /// </summary>
        internal void FieldValuesFromData()
        {
            LowerLevelField.FieldValuesFromData(_data.LowerLandingLevel);
            UpperLevelField.FieldValuesFromData(_data.UpperLandingLevel);
            HeightUnfinished.Value = _data.StandardGeometry.HeightUnfinished;
            HeightFinished.Value = _data.StandardGeometry.HeightFinished;
            MaterialField.FieldValuesFromData(_data.MaterialData);
            FieldValuesFromData_Finishing(_data.Finishing);
            // The winding rules field also receives the riser count, so it sees the count computed
            // by UpdateModel.
            WindingRulesField.FieldValuesFromData(_data.WindingRules, amountRisers: _data.StandardGeometry.AmountRisers);
            // Winder geometry is not used when following W47 or W57
            bool winderDataHidden = _data.WindingRules.WindingMethod == "standardForm";
            TurnDirection.Value = _data.WinderGeometry.TurnDirection;        // Umlaufsteigung, Drehrichtung
            TurnDirection.Enabled = !winderDataHidden;
            Angle1.Value = _data.WinderGeometry.Angle1;
            Angle1.Enabled = !winderDataHidden;
            Angle2.Value = _data.WinderGeometry.Angle2;
            Angle2.Enabled = !winderDataHidden;
            LengthLeg1.Value = _data.WinderGeometry.LengthLeg1;
            LengthLeg1.Enabled = !winderDataHidden;
            LengthLeg2.Value = _data.WinderGeometry.LengthLeg2;
            LengthLeg2.Enabled = !winderDataHidden;
            LengthLeg3.Value = _data.WinderGeometry.LengthLeg3;
            LengthLeg3.Enabled = !winderDataHidden;
            EqualWidths.Value = _data.WinderGeometry.EqualWidths;
            StairWidth1.Value = _data.WinderGeometry.StairWidth1;
            StairWidth2.Value = _data.WinderGeometry.StairWidth2;
            // Widths 2 and 3 are editable only when widths differ and neither width block is
            // active; StairWidth1 keeps the enabled state set once in FillGeometry.
            StairWidth2.Enabled = !_data.WinderGeometry.EqualWidths && !ExternallyBlocked.StairWidthBlocked && !ExternallyBlocked.StairWidthFootHeadBlocked;
            StairWidth3.Value = _data.WinderGeometry.StairWidth3;
            StairWidth3.Enabled = !_data.WinderGeometry.EqualWidths && !ExternallyBlocked.StairWidthBlocked && !ExternallyBlocked.StairWidthFootHeadBlocked;
            FieldValuesFromData_FirstLastTread(_data.WinderGeometry);
            Thickness.Value = _data.StandardGeometry.Thickness;     // Dicke
            AmountRisersInput.Value = _data.StandardGeometry.AmountRisersInput;
            // A block forces the checkbox on, so the displayed value is kept as given rather than
            // recomputed; AmountRisers is still disabled because of the block.
            if (ExternallyBlocked.AmountRisersBlocked)
            {
                AmountRisersInput.Value = true;
            }
            AmountRisers.Value = _data.StandardGeometry.AmountRisers;
            AmountRisers.Enabled = _data.StandardGeometry.AmountRisersInput && !ExternallyBlocked.AmountRisersBlocked;
            Rise.Value = _data.StandardGeometry.Rise;
            TreadLengthInput.Value = _data.StandardGeometry.TreadLengthInput;
            TreadLength.Value = _data.StandardGeometry.TreadLength;
            TreadLength.Enabled = _data.StandardGeometry.TreadLengthInput && !ExternallyBlocked.TreadLengthBlocked;
            StepLength.Value = _data.StandardGeometry.StepLength;
            Going.Value = _data.StandardGeometry.Going;
            // Foot, head, built-in parts, reinforcement and additional elements are loaded last,
            // together with the level, finishing and geometry data they depend on.
            FieldValuesFromData_FootHeadBuiltInParts(_data.Foot, _data.Head, _data.BuiltInParts, _data.LowerLandingLevel, _data.UpperLandingLevel, _data.Finishing, _data.StandardGeometry, _data.Reinforcement, _data.AdditionalElements, _data.AdditionalPropertiesElements);
        }
        /// <summary>
        /// Update data to the dialog before read or save.
        /// </summary>

        internal void FieldValuesToData(ref StairDoubleWinderData data)
        {
            {
                // Each compound member is read into a local, passed by ref and assigned back, so
                // whatever the field method stores in the local, including a new instance, ends up
                // in data.
                StairLandingLevelData rd = data.LowerLandingLevel;
                LowerLevelField.FieldValuesToData(ref rd);
                data.LowerLandingLevel = rd;
            }
            {
                StairLandingLevelData rd = data.UpperLandingLevel;
                UpperLevelField.FieldValuesToData(ref rd);
                data.UpperLandingLevel = rd;
            }
            data.StandardGeometry.HeightUnfinished = HeightUnfinished.Value;
            data.StandardGeometry.HeightFinished = HeightFinished.Value;
            {
                StairMaterialData rd = data.MaterialData;
                MaterialField.FieldValuesToData(ref rd);
                data.MaterialData = rd;
            }
            {
                StairFinishingData rd = data.Finishing;
                FieldValuesToData_Finishing(ref rd);
                data.Finishing = rd;
            }
            // The TurnDirection value is one of the option values "left" or "right" defined in
            // FillGeometry.
            data.WinderGeometry.TurnDirection = TurnDirection.Value;        // Umlaufsteigung, Drehrichtung
            data.WinderGeometry.Angle1 = Angle1.Value;
            data.WinderGeometry.Angle2 = Angle2.Value;
            data.WinderGeometry.LengthLeg1 = LengthLeg1.Value;
            data.WinderGeometry.LengthLeg2 = LengthLeg2.Value;
            data.WinderGeometry.LengthLeg3 = LengthLeg3.Value;
            data.WinderGeometry.EqualWidths = EqualWidths.Value;
            data.WinderGeometry.StairWidth1 = StairWidth1.Value;
            data.WinderGeometry.StairWidth2 = StairWidth2.Value;
            data.WinderGeometry.StairWidth3 = StairWidth3.Value;
            data.StandardGeometry.Thickness = Thickness.Value;     // Dicke
            data.StandardGeometry.AmountRisersInput = AmountRisersInput.Value;
            // Convert.ToInt32 rounds a fractional count to the nearest integer, with halves going
            // to the even neighbour, so 16.5 becomes 16; the field range keeps the value within
            // Int32.
            data.StandardGeometry.AmountRisers = Convert.ToInt32(AmountRisers.Value);
            data.StandardGeometry.Rise = Rise.Value;
            data.StandardGeometry.TreadLengthInput = TreadLengthInput.Value;
            data.StandardGeometry.TreadLength = TreadLength.Value;
            data.StandardGeometry.StepLength = StepLength.Value;
            data.StandardGeometry.Going = Going.Value;
            {
                // Winding rules are written after the plain winder geometry fields but before the
                // first/last tread values.
                StairDoubleWindingRulesData rd = data.WindingRules;
                WindingRulesField.FieldValuesToData(ref rd);
                data.WindingRules = rd;
            }
            {
                // The first/last tread helper works on the base geometry type, so the result is
                // cast back to the double winder type before being stored.
                StairBaseWinderGeometryData rd = data.WinderGeometry;
                FieldValuesToData_FirstLastTread(ref rd);
                data.WinderGeometry = (StairDoubleWinderGeometryData)rd;
            }
            {
                StairFootData footDataLocal = data.Foot;
                StairHeadData headDataLocal = data.Head;
                StairBuiltInPartData builtInPartDataLocal = data.BuiltInParts;
                StairReinforcementData reinforcementLocal = data.Reinforcement;
                GeneralCubeModel additionalElementsLocal = data.AdditionalElements;
                StairPropertiesAssignmentData additionalPropertiesElementsLocal = data.AdditionalPropertiesElements;
                // All six locals go through one call and are then written back individually, since
                // the helper may replace any of them.
                FieldValuesToData_FootHeadBuiltInParts(ref footDataLocal, ref headDataLocal, ref builtInPartDataLocal, ref reinforcementLocal, ref additionalElementsLocal, ref additionalPropertiesElementsLocal);
                data.AdditionalPropertiesElements = additionalPropertiesElementsLocal;
                data.AdditionalElements = additionalElementsLocal;
                data.Reinforcement = reinforcementLocal;
                data.BuiltInParts = builtInPartDataLocal;
                data.Head = headDataLocal;
                data.Foot = footDataLocal;
            }
        }

        public override FlexStairGeneralTypeModel.StairTypeEnum GetStairType()
        {
            return FlexStairGeneralTypeModel.StairTypeEnum.doubleWinderStair;
        }

        /// <summary>
        /// Returns the side opposite the turn direction; any value other than "left", including
        /// "right", gives "left::2".
        /// </summary>
        public override string OutsideFacePrefix()
        {
            if (TurnDirection.Value == "left")
            {
                return "right::2";
            }
            return "left::2";
        }

        /// <summary>
        /// Create the center lines and show them as a preview in the running drawing. If the drawing is not started then show unmodified data.
        /// </summary>
        public override void CalcPreview(StairPreviewType pt)
        {
            // Returns without any calculation when no valid application pointer exists.
            if (!HasValidApplicationPtr(true))
            {
                return;
            }
            // Pushes the current field values into _data so the preview uses what the user sees.
            FieldValuesToData(ref _data);
            // The native call may change the file name through ref, and the later element reloads
            // read from that returned name.
            string selectedStairFileName = InitialFileName;
            IntPtr logArea;
            Strakon.LogGet("Strakon.Stairs", out logArea);
            Strakon.LogDebug(logArea, "ShowStairDoubleWinderGeometry (preview)");
            StairWindingMethodManualData lastTreadData = new StairWindingMethodManualData();
            StairPlacementDataList firstLastTreadLocation = new StairPlacementDataList();
            // The preview type selects the editor pointer; on failure nothing in the dialog is
            // updated.
            if (Stairs.ShowStairDoubleWinderGeometry(ref _data, ref selectedStairFileName, StairPreviewTypeAsInt(pt), GetEditorRawPointer(pt), ApplicationPtr, ref lastTreadData, ref firstLastTreadLocation))
            {
                SetTreadValuesAndRecalculate(pt, ref selectedStairFileName, ref lastTreadData, firstLastTreadLocation);
                // Set modifications in dialog, particularly if the stair has been moved and the editor has been opened
                {
                    // The floor offset passed to the reloads is the raw floor datum, or, for a
                    // child of a multi stair, raw minus finished floor datum; for example 0.20 raw
                    // and 0.15 finished gives 0.05.
                    double floorOffsetDisregardingSignX = LowerLevelField.datumRawFloor();
                    if (_data.ParentData.ChildOfMultiStair)
                    {
                        floorOffsetDisregardingSignX = LowerLevelField.datumRawFloor() - LowerLevelField.datumFinishedFloor();
                    }
                    BuiltInPartsField.UpdatePassiveElementsFromFile(selectedStairFileName, 0, 0, floorOffsetDisregardingSignX, Unit.Meter);
                    ReinforcementField.UpdateElementsFromFile(selectedStairFileName, 0, 0, floorOffsetDisregardingSignX, Unit.Meter);
                    AdditionalElementsField.UpdatePassiveElementsFromFile(selectedStairFileName, 0, 0, floorOffsetDisregardingSignX, Unit.Meter);
                    AdditionalPropertiesElementsField.UpdateElementsFromFile(selectedStairFileName, 0, 0, floorOffsetDisregardingSignX, Unit.Meter);
                    UpdateFirstLastTreadFromFile(selectedStairFileName, 0, 0, floorOffsetDisregardingSignX, Unit.Meter);
                }
                // Only the evolution, calculation and standard form methods take over tread data
                // computed by the geometry routine, and only when at least one tread came back.
                if (WindingRulesField.Value == StairSettingsStrings.WindingMethodEvolution ||
                    WindingRulesField.Value == StairSettingsStrings.WindingMethodCalculation ||
                    WindingRulesField.Value == StairSettingsStrings.WindingMethodStandardForm)
                {
                    if (lastTreadData.Treads.Count > 0)
                    {
                        WindingRulesField.SetManualTreadData(lastTreadData);
                        // After the field takes the manual tread data, its values are written back
                        // so _data.WindingRules matches what the field shows.
                        StairDoubleWindingRulesData rd = _data.WindingRules;
                        WindingRulesField.FieldValuesToData(ref rd);
                        _data.WindingRules = rd;
                    }
                }
            }
        }

        /// <summary>
        /// Transfers the tread dimensions of the manual winding rules to the corresponding dialog fields.
        /// </summary>
        /// <remarks>
        /// Because the widths of the treads and the width of the stairwell (between the side walls)
        /// are calculated in C++ code and not available at the dialog, these values must be calculated in C++.
        /// </remarks>
        void SetTreadValuesAndRecalculate(StairPreviewType pt, ref string resultPath, ref StairWindingMethodManualData lastTreadData, StairPlacementDataList firstLastTreadLocation)
        {
            // Set last tread width to the value of smallest calculated tread
            bool lastTreadDataChanged = Head.SetNarrowestLastTread(lastTreadData.NarrowestLastTread(TreadLength.Value));
            // Modifications of the first and last treads need some care
            bool firstLastTreadModified = SetFirstLastTreadModification(firstLastTreadLocation);
            if (lastTreadDataChanged || firstLastTreadModified)
            {
                // Fields are written into _data again so the recalculation sees the narrower last
                // tread or the adjusted first/last tread; the return value of the second native
                // call is not checked.
                FieldValuesToData(ref _data);        // Recalculate geometry with new tread width
                Stairs.ShowStairDoubleWinderGeometry(ref _data, ref resultPath, StairPreviewTypeAsInt(pt), GetEditorRawPointer(pt), ApplicationPtr, ref lastTreadData, ref firstLastTreadLocation);
            }
        }

        /// <summary>
        /// Save the smd-file and its soli to the file selected.
        /// </summary>
        public override void ActionSaveAs()
        {
            // Requires a valid application pointer, like the preview.
            if (!HasValidApplicationPtr(true))
            {
                return;
            }
            FieldValuesToData(ref _data);
            // The suggested save name is the current stair's name with a .str extension, placed in
            // the stairs folder of the working copy, which is created if missing.
            string initialFilename = Path.GetFileName(Path.ChangeExtension(InitialFileName, "str"));
            String filenameForSaveDialog = Strakon.GetDirectory(Path.Combine("elements-construction", "stairs", initialFilename), (int)StrakonDrive.WorkingCopy, false, false);
            Directory.CreateDirectory(Path.GetDirectoryName(filenameForSaveDialog));
            if (FileDialogUtils.ShowSaveFileDialog(StairSettingsStrings.StairFileFilter, ref filenameForSaveDialog))
            {
                IntPtr logArea;  // trigger interface to log file
                Strakon.LogGet("Strakon.Stairs", out logArea);
                Strakon.LogDebug(logArea, "ShowStairDoubleWinderGeometry (save as)");

                // We recaluclate and temporarily save so the solis will be generated
                StairWindingMethodManualData lastTreadData = new StairWindingMethodManualData();
                StairPlacementDataList firstLastTreadLocation = new StairPlacementDataList();
                // Keeps the path the user picked, because the native call may rewrite
                // filenameForSaveDialog through ref.
                string oldSavedFile = filenameForSaveDialog;
                var pt = StairPreviewType.StairPreviewType_None;
                // If the geometry cannot be computed, nothing is copied or logged.
                if (!Stairs.ShowStairDoubleWinderGeometry(ref _data, ref filenameForSaveDialog, StairPreviewTypeAsInt(pt), GetEditorRawPointer(pt), ApplicationPtr, ref lastTreadData, ref firstLastTreadLocation))
                {
                    return;
                }
                SetTreadValuesAndRecalculate(pt, ref filenameForSaveDialog, ref lastTreadData, firstLastTreadLocation);

                string logMessage = $"{nameof(FlexStairDoubleWinderModel)}.ActionSaveAs (saved as): '{filenameForSaveDialog}'";
                string sourceSmdFile = Path.ChangeExtension(filenameForSaveDialog, ".smd");
                string sourceStrFile = Path.ChangeExtension(filenameForSaveDialog, ".str");
                string destinationSmdFile = Path.ChangeExtension(oldSavedFile, ".smd");
                string destinationStrFile = Path.ChangeExtension(oldSavedFile, ".str");
                // Full paths are compared so that relative or differently written forms of the
                // same path do not trigger a copy onto itself; the comparison is case-sensitive.
                if (Path.GetFullPath(sourceStrFile) != Path.GetFullPath(destinationStrFile))
                {
                    // When the native call wrote elsewhere, both the .smd and .str results are
                    // copied over the name the user chose, replacing existing files.
                    File.Copy(sourceSmdFile, destinationSmdFile, overwrite: true);
                    File.Copy(sourceStrFile, destinationStrFile, overwrite: true);
                    logMessage = $"{nameof(FlexStairDoubleWinderModel)}.ActionSaveAs (saved as): '{filenameForSaveDialog}' and then copied to {oldSavedFile}";
                }
                Strakon.LogDebug(logArea, logMessage);
            }
        }

        /// <summary>
        /// ActionOpenTemplate: Open the smd-file and its soli from the file selected.
        /// </summary>
        public override void ActionOpenTemplate()
        {
            // The open dialog starts in the stairs folder of the working copy, which is created if
            // it does not exist yet.
            String filenameForOpenDialog = Strakon.GetDirectory(Path.Combine("elements-construction", "stairs"), (int)StrakonDrive.WorkingCopy, true, false);
            Directory.CreateDirectory(Path.GetDirectoryName(filenameForOpenDialog));
            // Loops until the user cancels or a file of the matching stair type is read; a wrong
            // type, an unreadable file or a failed read shows a message and reopens the dialog.
            while (FileDialogUtils.ShowOpenFileDialog(StairSettingsStrings.OpenTemplate, ref filenameForOpenDialog, StairSettingsStrings.StairFileFilter))
            {
                string type = "";
                string requiredType = GetStairTypeAsString();
                if (FlexStairUpdater.GetFlexStairType(filenameForOpenDialog, ref type))
                {
                    // Only a file whose stair type string equals this model's type is loaded.
                    if (type == requiredType)
                    {
                        StairDoubleWinderData data = new StairDoubleWinderData();
                        if (Stairs.ReadStairDoubleWinderData(ref data, filenameForOpenDialog))
                        {
                            string thisStairName = Path.GetFileNameWithoutExtension(InitialFileName);
                            // The template's parent links are removed under this stair's name, so
                            // the loaded data does not carry over the template's parentage.
                            data.ParentData.RemoveParentage(thisStairName);
                            // Replaces _data with the template data and refreshes all fields from
                            // it.
                            FieldValuesFromData(data);
                            return;
                        }
                        else
                        {
                            MessageBox.Show(StairSettingsStrings.ErrorReadingData);
                        }
                    }
                    else
                    {
                        MessageBox.Show(string.Format(StairSettingsStrings.StairFileWrongType, FlexStairGeneralTypeModel.GetStairTypeName(type), FlexStairGeneralTypeModel.GetStairTypeName(requiredType)));
                    }
                }
                else
                {
                    MessageBox.Show(string.Format(StairSettingsStrings.StairFileInvalid, FlexStairGeneralTypeModel.GetStairTypeName(requiredType)));
                }
            }
        }

        public void Fill(StrakonPropertiesModelBuilder builder)
        {
            // Fields are created in the order of these calls, first the story group with levels,
            // heights and material, then the flight group.
            builder.RootCategory(StairSettingsStrings.TitleFlexStairDoubleWinder, StairSettingsStrings.TitleHelp);
            PropertiesCategory CategoryStorey = builder.SubCategory(StairSettingsStrings.Story, StairSettingsStrings.StoryHelp);
            // Both landing level fields are disabled while landing levels are externally blocked.
            builder.StairLandingLevelDialogTextField(out LowerLevelField, StairSettingsStrings.LowerLevel, StairSettingsStrings.LowerLevelHelp, _data.LowerLandingLevel, HelpImageId.liftDiffLower1, Unit.Meter, StrakonUnit.GetStandardLengthUnit(), StrakonUnit.GetDecimalPlacesForStandardLengthUnit()).WithHelpImage(HelpImageId.liftDiffLower1).WithEnabled(!ExternallyBlocked.LandingLevelsBlocked);
            builder.StairLandingLevelDialogTextField(out UpperLevelField, StairSettingsStrings.UpperLevel, StairSettingsStrings.UpperLevelHelp, _data.UpperLandingLevel, HelpImageId.liftTotalE, Unit.Meter, StrakonUnit.GetStandardLengthUnit(), StrakonUnit.GetDecimalPlacesForStandardLengthUnit()).WithHelpImage(HelpImageId.liftTotalE).WithEnabled(!ExternallyBlocked.LandingLevelsBlocked);
            // Both heights are read-only and non-negative because UpdateModel derives them from
            // the landing level datums.
            HeightUnfinished = CategoryStorey.NumberFieldLength(StairSettingsStrings.HeightUnfinished, StairSettingsStrings.HeightUnfinishedHelp).WithEnabled(false).WithRange(0, Double.MaxValue);
            HeightFinished = CategoryStorey.NumberFieldLength(StairSettingsStrings.HeightFinished, StairSettingsStrings.HeightFinishedHelp).WithEnabled(false).WithRange(0, Double.MaxValue);
            builder.StairMaterialDialogTextField(out MaterialField, StairSettingsStrings.MaterialSelection, StairSettingsStrings.MaterialSelectionHelp, _data.MaterialData, (int)StairMaterialType.StairMaterialTypeCast);
            builder.SubCategory(StairSettingsStrings.Flight, StairSettingsStrings.FlightHelp);
            FillWalkingLineRule(builder);
            FillGeometry(builder);
            // The winding rules field is created after the geometry fields, and
            // FieldValuesFromData later reads its method to enable or disable them.
            builder.StairDoubleWindingRulesDialogField(out WindingRulesField, StairSettingsStrings.WindingRules, StairSettingsStrings.WindingRulesHelp, _data.WindingRules, Unit.Meter, StrakonUnit.GetStandardLengthUnit(), StrakonUnit.GetDecimalPlacesForStandardLengthUnit());
            FillSmoothingFactorField(builder);
            FillFinishing(builder);
            FillFootAndHeadSection(builder);
            FillBuiltInPartSection(builder);
        }

        private void FillGeometry(StrakonPropertiesModelBuilder builder)
        {
            var CategoryGeometry = builder.SubSubCategory(StairSettingsStrings.Geometry, StairSettingsStrings.GeoemtryHelp);
            var optionsTurnDirection = new ListFieldOptions<string>();
            // The stored option values "left" and "right" are the strings compared in
            // OutsideFacePrefix and used as the default.
            optionsTurnDirection.Add(new ListFieldOption<string>(StairSettingsStrings.Left, null, "left"));
            optionsTurnDirection.Add(new ListFieldOption<string>(StairSettingsStrings.Right, null, "right"));
            builder.ListField(out TurnDirection, StairSettingsStrings.TurnDirection, StairSettingsStrings.TurnDirectionHelp, optionsTurnDirection);
            // Umlaufsteigung
            LengthLeg1 = CategoryGeometry.MeasurementFieldLength(StairSettingsStrings.LengthLeg1, StairSettingsStrings.LengthLeg1Help);
            LengthLeg1.WithHelpImage(HelpImageId.linesLength);
            // Both corner angles are in degrees, bounded by the corner angle limits of the base
            // class and shown with six decimals.
            builder.NumberField(out Angle1, StairSettingsStrings.Angle1, StairSettingsStrings.Angle1Help).WithUnit(Unit.Degree).WithRange(CORNER_ANGLE_MINIMUM, CORNER_ANGLE_MAXIMUM).WithDecimalPlaces(6).WithHelpImage(HelpImageId.linesLength);
            LengthLeg2 = CategoryGeometry.MeasurementFieldLength(StairSettingsStrings.LengthLeg2, StairSettingsStrings.LengthLeg2DoubleWinderHelp);
            LengthLeg2.WithHelpImage(HelpImageId.linesLength);
            builder.NumberField(out Angle2, StairSettingsStrings.Angle2, StairSettingsStrings.Angle2Help).WithUnit(Unit.Degree).WithRange(CORNER_ANGLE_MINIMUM, CORNER_ANGLE_MAXIMUM).WithDecimalPlaces(6).WithHelpImage(HelpImageId.linesLength);
            LengthLeg3 = CategoryGeometry.MeasurementFieldLength(StairSettingsStrings.LengthLeg3, StairSettingsStrings.LengthLeg3Help);
            LengthLeg3.WithHelpImage(HelpImageId.linesLength);
            builder.BoolField(out EqualWidths, StairSettingsStrings.EqualWidths, StairSettingsStrings.EqualWidthsHelp);
            StairWidth1 = CategoryGeometry.MeasurementFieldLength(StairSettingsStrings.StairWidth1, StairSettingsStrings.StairWidth1Help);
            // Widths are non-negative and start disabled when either width block is active;
            // FieldValuesFromData later also disables widths 2 and 3 for equal widths.
            StairWidth1.WithRange(0, Double.MaxValue).WithHelpImage(HelpImageId.stairWidth).WithIndentation(true).WithEnabled(!ExternallyBlocked.StairWidthBlocked && !ExternallyBlocked.StairWidthFootHeadBlocked);
            StairWidth2 = CategoryGeometry.MeasurementFieldLength(StairSettingsStrings.StairWidth2, StairSettingsStrings.StairWidth2Help);
            StairWidth2.WithRange(0, Double.MaxValue).WithHelpImage(HelpImageId.stairWidth).WithIndentation(true).WithEnabled(!ExternallyBlocked.StairWidthBlocked && !ExternallyBlocked.StairWidthFootHeadBlocked);
            StairWidth3 = CategoryGeometry.MeasurementFieldLength(StairSettingsStrings.StairWidth3, StairSettingsStrings.StairWidth3Help);
            StairWidth3.WithRange(0, Double.MaxValue).WithHelpImage(HelpImageId.stairWidth).WithIndentation(true).WithEnabled(!ExternallyBlocked.StairWidthBlocked && !ExternallyBlocked.StairWidthFootHeadBlocked);
            // The slab thickness has a lower bound of 0.1.
            Thickness = CategoryGeometry.MeasurementFieldLength(StairSettingsStrings.StairThicknessDoubleWinder, StairSettingsStrings.StairThicknessDoubleWinderHelp).WithHelpImage(HelpImageId.stairSlab).WithRange(0.1, Double.MaxValue);     // Dicke
                                                                                                                                                                                                                                                 // Treads and risers
            FillAdditionalWindingFields(builder);
            builder.BoolField(out AmountRisersInput, StairSettingsStrings.AmountRisersInput, StairSettingsStrings.AmountRisersInputHelp).WithEnabled(!ExternallyBlocked.AmountRisersBlocked);
            // The riser count is a whole-number field, stepped by 1 and bounded from 0 to
            // Int32.MaxValue.
            builder.NumberField(out AmountRisers, StairSettingsStrings.AmountRisers, StairSettingsStrings.AmountRisersHelp).WithRange(0, Int32.MaxValue).WithIncrement(1).WithIndentation(true).WithEnabled(!ExternallyBlocked.AmountRisersBlocked);
            // Rise, step length and going are read-only because UpdateModel computes them.
            Rise = CategoryGeometry.NumberFieldLength(StairSettingsStrings.Rise, StairSettingsStrings.RiseHelp).WithEnabled(false).WithHelpImage(HelpImageId.stairRise).WithIndentation(true);
            builder.BoolField(out TreadLengthInput, StairSettingsStrings.TreadLengthInput, StairSettingsStrings.TreadLengthInputHelp).WithEnabled(!ExternallyBlocked.TreadLengthBlocked);
            // The tread length cannot go below zero and is disabled while tread length is
            // externally blocked.
            TreadLength = CategoryGeometry.MeasurementFieldLength(StairSettingsStrings.TreadLength, StairSettingsStrings.TreadLengthHelp).WithRange(0, Double.MaxValue).WithIndentation(true).WithHelpImage(HelpImageId.stairRise).WithEnabled(!ExternallyBlocked.TreadLengthBlocked);
            StepLength = CategoryGeometry.NumberFieldLength(StairSettingsStrings.StepLength, StairSettingsStrings.StepLengthHelp).WithEnabled(false);
            Going = CategoryGeometry.NumberFieldLength(StairSettingsStrings.Going, StairSettingsStrings.GoingHelp).WithEnabled(false);
        }


        /// <summary>
        /// The modifications in the model changes some other values.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            // Take the dialog field values as base for our calculations.
            if (updateReason == PropertiesUpdateReason.Change)
            {
                // Only a Change reason pulls the current field values into _data; other reasons
                // compute from _data as it stands.
                FieldValuesToData(ref _data);
            }
            base.UpdateModel(updateReason);

            // Walking line length is calculated in the C++ code and should not
            // be manipulated here. Therefore we set only tread lengths directly
            // and keep the walking line length intact.
            // This means resetting any values from "WindingRulesField" or
            // other places to a temporary StairBaseWinderGeometryData object.
            var tempData = new StairBaseWinderGeometryData();
            // A fresh base geometry object receives only the first/last tread values, and just
            // their walking area part is copied into _data.
            FieldValuesToData_FirstLastTread(ref tempData);
            _data.WinderGeometry.AssignWalkingAreaData(tempData);

            // Both heights use the landing-level data as it stands before UpdateModelEbenen runs
            // further down.
            _data.StandardGeometry.HeightFinished = _data.UpperLandingLevel.DatumFinishedFloor - _data.LowerLandingLevel.DatumFinishedFloor; // Oberkante OKFF
            _data.StandardGeometry.HeightUnfinished = _data.UpperLandingLevel.DatumRawFloor - _data.LowerLandingLevel.DatumRawFloor;
            if (!_data.StandardGeometry.AmountRisersInput && !ExternallyBlocked.AmountRisersBlocked)
            {
                // Estimates risers from about 0.170 per riser plus 0.49 before rounding; for 2.75
                // m, 2.75 / 0.170 = 16.18, plus 0.49 is 16.67, which rounds to 17.
                _data.StandardGeometry.AmountRisers = Convert.ToInt32(Math.Round(_data.StandardGeometry.HeightFinished / 0.170 + 0.49, MidpointRounding.AwayFromZero));
            }
            // Guards against a zero or negative count or height, so the division never divides by
            // zero and Rise keeps its previous value in that case.
            if (_data.StandardGeometry.HeightFinished > 0 && _data.StandardGeometry.AmountRisers > 0)
            {
                _data.StandardGeometry.Rise = _data.StandardGeometry.HeightFinished / _data.StandardGeometry.AmountRisers;
            }
            if (!_data.StandardGeometry.TreadLengthInput)
            {
                _data.StandardGeometry.TreadLength = 0.290;   // Needed to calculate the step length correctly
            }
            // Step length is two rises plus one tread, and going is one tread fewer than risers;
            // with rise 0.1618 and tread 0.29 this gives 0.6135 and 16 * 0.29 = 4.64.
            if (_data.StandardGeometry.Rise > 0 && _data.StandardGeometry.TreadLength > 0)
            {
                _data.StandardGeometry.StepLength = 2 * _data.StandardGeometry.Rise + _data.StandardGeometry.TreadLength;
                _data.StandardGeometry.Going = (_data.StandardGeometry.AmountRisers - 1) * _data.StandardGeometry.TreadLength;
            }
            // Umlaufsteigung, StrB2, StrB3 in Abhängigkeit von der breite StrB1
            // Treppenlauf-Breiten
            if (_data.WinderGeometry.EqualWidths)
            {
                _data.WinderGeometry.StairWidth2 = _data.WinderGeometry.StairWidth1;
                _data.WinderGeometry.StairWidth3 = _data.WinderGeometry.StairWidth1;
            }
            double lastTreadData;
            // A positive length from a modified first tread overrides the leg 1 length.
            if (IsFirstTreadModified(out lastTreadData) && lastTreadData > 0)
            {
                // Copy the first treads length to the leg 1 length to be sure the winder layout in the preview has the correct length.
                _data.WinderGeometry.LengthLeg1 = lastTreadData;
            }
            // A positive length from a modified last tread likewise overrides the leg 3 length.
            if (IsLastTreadModified(out lastTreadData) && lastTreadData > 0)
            {
                // Copy the last threads length to the leg 3 length to be sure the winder layout in the preview has the correct length.
                _data.WinderGeometry.LengthLeg3 = lastTreadData;
            }
            // For the standard form method, turn direction and both angles come from the first and
            // second standard forms, overriding what the user typed.
            if (_data.WindingRules.WindingMethod == "standardForm")
            {
                _data.WinderGeometry.TurnDirection = _data.WindingRules.StandardDoubleForm.FirstForm.TurnDirection;
                _data.WinderGeometry.Angle1 = _data.WindingRules.StandardDoubleForm.FirstForm.Angle;
                _data.WinderGeometry.Angle2 = _data.WindingRules.StandardDoubleForm.SecondForm.Angle;
                // Leg lengths are not relevant for drawing lines, so rough values will do
                _data.WinderGeometry.LengthLeg1 = _data.WindingRules.StandardDoubleForm.FirstForm.StraightStepsFromFoot*_data.StandardGeometry.TreadLength 
                    + _data.WindingRules.StandardDoubleForm.FirstForm.InsideLengthLeg1 + _data.WinderGeometry.StairWidth2;
                _data.WinderGeometry.LengthLeg2 = _data.WinderGeometry.StairWidth1 + _data.WindingRules.StandardDoubleForm.FirstForm.InsideLengthLeg2 
                    + _data.WindingRules.StandardDoubleForm.SecondForm.StraightStepsFromFoot*_data.StandardGeometry.TreadLength 
                    + _data.WindingRules.StandardDoubleForm.SecondForm.InsideLengthLeg1 + _data.WinderGeometry.StairWidth3;
                // Risers left for leg 3 are the total minus the straight and winder steps of both
                // forms; for example 17 - 1 - 5 - 1 - 5 = 5 gives LengthLeg3 = StairWidth2 +
                // inside leg 2 + 5 * 0.29, and no lower bound is applied.
                int straightStepsLeg3 = _data.StandardGeometry.AmountRisers - _data.WindingRules.StandardDoubleForm.FirstForm.StraightStepsFromFoot
                    - _data.WindingRules.StandardDoubleForm.FirstForm.WinderSteps - _data.WindingRules.StandardDoubleForm.SecondForm.StraightStepsFromFoot
                    - _data.WindingRules.StandardDoubleForm.SecondForm.WinderSteps;
                _data.WinderGeometry.LengthLeg3 = _data.WinderGeometry.StairWidth2 + _data.WindingRules.StandardDoubleForm.SecondForm.InsideLengthLeg2 
                    + straightStepsLeg3*_data.StandardGeometry.TreadLength;
            }
            // Finishing is read from the fields here in every case, including reasons other than
            // Change.
            StairFinishingData rdf = _data.Finishing;
            FieldValuesToData_Finishing(ref rdf);
            _data.Finishing = rdf;
            // Levels are updated before foot and head, and the final FieldValuesFromData shows
            // every derived value in the dialog.
            UpdateModelEbenen(updateReason);
            UpdateModelFoot(updateReason);
            UpdateModelHead(updateReason);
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
        /// Lower level first, then the upper level's minimum is taken from the updated lower level,
        /// so the upper datum cannot fall below it.
        /// </summary>
        private void UpdateModelEbenen(PropertiesUpdateReason updateReason)
        {
            // Geschoss-Höhen angleichen
            LowerLevelField.UpdateModel(updateReason);
            // Avoid upper datum value being lower than lower datum value.
            UpperLevelField.SetMinimumDatumValues(LowerLevelField);
            UpperLevelField.UpdateModel(updateReason);
            // Update the downstream data.
            StairLandingLevelData lwr = _data.LowerLandingLevel;
            LowerLevelField.FieldValuesToData(ref lwr);
            _data.LowerLandingLevel = lwr;
            StairLandingLevelData upr = _data.UpperLandingLevel;
            UpperLevelField.FieldValuesToData(ref upr);
            _data.UpperLandingLevel = upr;
        }

        /// <summary>
        /// Reads the widths straight from the dialog fields for legs 1 to 3; any other number gives
        /// 0.0.
        /// </summary>
        protected override double StairLegWidth(int legNr)
        {
            if (legNr == 1)
            {
                return StairWidth1.Value;
            }
            else if (legNr == 2)
            {
                return StairWidth2.Value;
            }
            else if (legNr == 3)
            {
                return StairWidth3.Value;
            }
            return 0.0;
        }
    }
}
