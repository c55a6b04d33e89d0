/*
 * Edits a straight-flight stair in a properties dialog and generates its geometry through the
 * stair service. The static ShowDialog builds default data and then, if a reader is available,
 * replaces it with the stair being updated or seeds it from the last saved stair. It then runs the
 * dialog with an instance of this model and, on OK, writes the fields back and asks the service to
 * build and save the stair. The instance keeps a working copy of the data: Fill creates the
 * fields, FieldValuesFromData pushes data into them, and FieldValuesToData pulls them back. On
 * each update, UpdateModel recomputes the derived geometry (story heights, riser count, rise, step
 * length, going), refreshes levels, head and foot, and then repaints the fields. Preview, save-as
 * and template loading also work through the working copy and the same stair service.
 */
using System;
using System.IO;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonUtil;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// The field members are assigned in Fill and FillGeometry, and Head and Foot in the
    /// constructor. Anything that reads them, above all FieldValuesFromData, must run after both.
    /// </summary>
    public class FlexStairStraightModel : FlexStairIndividualtTypeModel
    {
        #region static

        /// <summary>
        /// Returns true only when OK was pressed and geometry generation succeeded. resultPath
        /// names the stair model file, and its data file is the sibling with the "str" extension.
        /// The generation call may change resultPath through its ref parameter.
        /// </summary>
        public static unsafe bool ShowDialog(ref string resultPath, bool update, ExternallyBlockedData ebd, IntPtr applicationPtr)
        {
            // The defaults agree with UpdateModel's formulas: 2.75/0.17+0.49 rounds to 17 risers,
            // 2.75/17 gives the rise 0.1617…, 2*0.1617…+0.29 gives the step length 0.6135…, and
            // 16*0.29 gives the going 4.64.
            StairStraightData data = new StairStraightData()
            {
                Head = newStairHeadData(),
                Foot = newStairFootData(),
                LowerLandingLevel = newStairLandingLevelDataLower(),
                UpperLandingLevel = newStairLandingLevelDataUpper(),
                Finishing = new StairFinishingData
                {
                    Nosing = 0.01,
                    RiserThickness = 0.02,
                    RiserSlanted = 0,
                    TreadThicknessAtFoot = 0.05,
                    TreadThickness = 0.05,
                    TreadThicknessAtHead = 0.05,
                },
                StairWidth = 1,
                CalculateThicknessFromHeadData = false,
                StandardGeometry = new StairStandardGeometryData()
                {
                    AmountRisers = 17,
                    AmountRisersInput = false,
                    Going = 4.64,
                    HeightFinished = 2.75,
                    HeightUnfinished = 2.75,
                    Rise = 0.16176470588235295,
                    StepLength = 0.6135294117647059,
                    Thickness = 0.2,
                    TreadLength = 0.29,
                    TreadLengthInput = false,
                },
                MaterialData = newStairMaterialData(1),
            };
            // These temp copies remember the last stair that was generated successfully; they are
            // refreshed near the end of this method.
            string lastStairDataFileName = System.IO.Path.Combine(Config.TempDirectory, "lastStraightStair.str");
            string lastStairModelFileName = System.IO.Path.Combine(Config.TempDirectory, "lastStraightStair.smd");

            if (update)
            {
                if (Services.Stairs != null)
                {
                    // The defaults are replaced by an empty object before reading, so on a read
                    // failure the dialog still opens with whatever the reader left in it.
                    data = new StairStraightData();
                    if (!Services.Stairs.ReadStairStraightData(ref data, Path.ChangeExtension(resultPath, "str")))
                    {
                        System.Windows.Forms.MessageBox.Show(StairSettingsStrings.ErrorReadingData);
                    }
                }
            }
            else if (File.Exists(lastStairDataFileName))
            {
                // A new stair starts from the last generated one when that file exists. The read
                // result is ignored, so a failed read leaves the defaults or a partial read.
                if (Services.Stairs != null)
                    Services.Stairs.ReadStairStraightData(ref data, lastStairDataFileName);
            }

            // New stairs, and stairs that are standalone or whose parent is gone, have their
            // parentage removed under the stair id taken from the file name.
            if (!update || IsStairStandaloneOrCutTiesToMissingParent(data.ParentData))
            {
                data.ParentData.RemoveParentage(Path.GetFileNameWithoutExtension(resultPath));
            }
            var propertyModel = new FlexStairStraightModel(data, resultPath, ebd, applicationPtr);

            string title = string.Format("{0}: {1}", StairSettingsStrings.TitleFlexStair, Path.GetFileName(resultPath));
            bool okClicked = 
                StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, propertyModel, title,
                "FlexStairStraightDialog") == System.Windows.Forms.DialogResult.OK;

            if (okClicked)
            {
                // Returning here skips CloseEditorRestorePrevious and StairReport.Close further
                // down.
                if (!propertyModel.HasValidApplicationPtr())
                {
                    return false;
                }
                // The edited field values are written into the local data before it is handed to
                // the generator.
                propertyModel.FieldValuesToData(ref data);
                IntPtr strakonLoggerKey;
                Services.Strakon.LogGet("Strakon.Stairs", out strakonLoggerKey);
                Services.Strakon.LogDebug(strakonLoggerKey, "ShowStairStraightGeometry");// so that we know it is not a pointer problem in BeforeRun when creating the stair geometry
                // The generation result replaces okClicked. A failed build therefore makes the
                // method return false even though OK was pressed. No preview is requested and no
                // editor pointer is passed.
                okClicked = Services.Stairs.ShowStairStraightGeometry(ref data, ref resultPath, FlexStairGeneralTypeModel.StairPreviewTypeAsInt(StairPreviewType.StairPreviewType_None), IntPtr.Zero, applicationPtr);
                if (okClicked)
                {
                    // Both the model file and its data file are copied to the temp names, so the
                    // next new stair is seeded from this one.
                    File.Copy(resultPath, lastStairModelFileName, true);
                    File.Copy(Path.ChangeExtension(resultPath, "str"), lastStairDataFileName, true);
                }
            }

            // Runs after both OK and cancel, unless the early return above was taken.
            propertyModel.CloseEditorRestorePrevious();
            StairReport.Close();

            return okClicked;
        }

        #endregion

        #region fields

        /// <summary>
        /// Working copy of the stair. UpdateModel, CalcPreview and ActionSaveAs refresh it from the
        /// fields, and FieldValuesFromData(StairStraightData) replaces it.
        /// </summary>
        private StairStraightData _data;

        private StairLandingLevelDialogTextField LowerLevelField;
        private StairLandingLevelDialogTextField UpperLevelField;
        /// <summary>
        /// The two story heights are shown read-only; UpdateModel derives them from the landing
        /// levels.
        /// </summary>
        private NumberField HeightUnfinished;
        private NumberField HeightFinished;
        private StairMaterialDialogTextField MaterialField;

        private MeasurementField StairWidth;
        private BoolField CalculateThicknessFromHeadData;
        private NumberField Thickness;

        /// <summary>
        /// When this flag is false, UpdateModel computes the riser count from the finished height
        /// instead of taking the entered value.
        /// </summary>
        private BoolField AmountRisersInput;
        private NumberField AmountRisers;
        private NumberField Rise;

        /// <summary>
        /// When this flag is false, UpdateModel resets the tread length to 0.29.
        /// </summary>
        private BoolField TreadLengthInput;
        private NumberField TreadLength;

        /// <summary>
        /// Read-only results of UpdateModel: step length is 2*rise+tread length, and going is
        /// (risers−1)*tread length.
        /// </summary>
        private NumberField StepLength;
        private NumberField Going;

        #endregion

        /// <summary>
        /// Head and Foot are built before FieldValuesFromData because it reads Head.HeadType. They
        /// share the finishing and standard geometry parts of the data.
        /// </summary>
        public FlexStairStraightModel(StairStraightData data, string initialFileName, ExternallyBlockedData ebd, IntPtr applicationPtr)
            : base(initialFileName, ebd, applicationPtr)
        {
            _data = data;

            // The stair id is the model file name without extension, the same id used for
            // parentage removal.
            string stairId = Path.GetFileNameWithoutExtension(InitialFileName);
            Foot = new StairFoot(_data.Foot, _data.LowerLandingLevel, _data.Finishing, _data.StandardGeometry, stairId);
            Head = new StairHead(_data.Head, _data.UpperLandingLevel, _data.Finishing, _data.StandardGeometry, stairId, false);
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);

            Fill(builder);

            FieldValuesFromData();
        }

        /// <summary>
        /// Swaps in new data, for example a loaded template, and repaints every field from it.
        /// </summary>
        internal void FieldValuesFromData(StairStraightData data)
        {
            _data = data;
            FieldValuesFromData();
        }

        internal void FieldValuesFromData()
        {
            LowerLevelField.FieldValuesFromData(_data.LowerLandingLevel);
            UpperLevelField.FieldValuesFromData(_data.UpperLandingLevel);
            HeightUnfinished.Value = _data.StandardGeometry.HeightUnfinished;
            HeightFinished.Value = _data.StandardGeometry.HeightFinished;
            MaterialField.FieldValuesFromData(_data.MaterialData);

            FieldValuesFromData_Finishing(_data.Finishing);

            StairWidth.Value = _data.StairWidth;
            CalculateThicknessFromHeadData.Value = _data.CalculateThicknessFromHeadData;
            Thickness.Value = _data.StandardGeometry.Thickness;

            AmountRisersInput.Value = _data.StandardGeometry.AmountRisersInput;
            // An external block always forces manual input on, because the riser count is then set
            // elsewhere.
            if (ExternallyBlocked.AmountRisersBlocked) //this is an iron rule because this value is also set by logic our UI cannot see
                AmountRisersInput.Value = true;  
            AmountRisers.Value = _data.StandardGeometry.AmountRisers;
            // The riser count is editable only when manual input was chosen in the data and no
            // external block applies. The tread length below follows the same rule.
            AmountRisers.Enabled = _data.StandardGeometry.AmountRisersInput && !ExternallyBlocked.AmountRisersBlocked;
            Rise.Value = _data.StandardGeometry.Rise;

            TreadLengthInput.Value = _data.StandardGeometry.TreadLengthInput;
            TreadLength.Value = _data.StandardGeometry.TreadLength;
            TreadLength.Enabled = _data.StandardGeometry.TreadLengthInput && !ExternallyBlocked.TreadLengthBlocked;

            StepLength.Value = _data.StandardGeometry.StepLength;
            Going.Value = _data.StandardGeometry.Going;

            FieldValuesFromData_FootHeadBuiltInParts(_data.Foot, _data.Head, _data.BuiltInParts, _data.LowerLandingLevel, _data.UpperLandingLevel, _data.Finishing, 
                _data.StandardGeometry, _data.Reinforcement, _data.AdditionalElements, _data.AdditionalPropertiesElements);

            // Head type value 0 is the corbel head; the "calculate thickness from head" option
            // applies only to it.
            bool headTypeIsCorbel = Head.HeadType.IsValid() && Head.HeadType.Value == 0;
            CalculateThicknessFromHeadData.Enabled = headTypeIsCorbel;
            bool thicknessFieldOpen = true;
            // While thickness is calculated from a corbel head, the Thickness field is locked so
            // the calculated value is not overwritten.
            if (headTypeIsCorbel && CalculateThicknessFromHeadData.Value)
                thicknessFieldOpen = false;
            Thickness.Enabled = thicknessFieldOpen;
            // For any other head type the option is cleared, so the next FieldValuesToData stores
            // false.
            if (!headTypeIsCorbel)
                CalculateThicknessFromHeadData.Value = false;
        }

        /// <summary>
        /// Each nested part is copied into a local, passed by ref to its field, and assigned back.
        /// Without the assignment back, any replaced or modified part would not reach data.
        /// </summary>
        internal void FieldValuesToData(ref StairStraightData data)
        {
            var lowerLandingData = data.LowerLandingLevel;
            LowerLevelField.FieldValuesToData(ref lowerLandingData);
            data.LowerLandingLevel = lowerLandingData;

            var upperLandingData = data.UpperLandingLevel;
            UpperLevelField.FieldValuesToData(ref upperLandingData);
            data.UpperLandingLevel = upperLandingData;

            data.StandardGeometry.HeightUnfinished = HeightUnfinished.Value;
            data.StandardGeometry.HeightFinished = HeightFinished.Value;

            StairMaterialData material = data.MaterialData;
            MaterialField.FieldValuesToData(ref material);
            data.MaterialData = material;

            var finishing = data.Finishing;
            FieldValuesToData_Finishing(ref finishing);
            data.Finishing = finishing;

            data.StairWidth = StairWidth.Value;
            data.CalculateThicknessFromHeadData = CalculateThicknessFromHeadData.Value;
            data.StandardGeometry.Thickness = Thickness.Value;

            data.StandardGeometry.AmountRisersInput = AmountRisersInput.Value;
            // Convert.ToInt32 on a double rounds to the nearest integer, ties to even; the field
            // steps by 1, so values are normally whole already.
            data.StandardGeometry.AmountRisers = Convert.ToInt32(AmountRisers.Value);
            data.StandardGeometry.Rise = Rise.Value;

            data.StandardGeometry.TreadLengthInput = TreadLengthInput.Value;
            data.StandardGeometry.TreadLength = TreadLength.Value;

            data.StandardGeometry.StepLength = StepLength.Value;
            data.StandardGeometry.Going = Going.Value;

            // The local named finish holds the Foot part and is stored back into data.Foot below.
            var finish = data.Foot;
            var head = data.Head;
            var builtInPart = data.BuiltInParts;
            var reinforcement = data.Reinforcement;
            GeneralCubeModel additionalElements = data.AdditionalElements;
            var assignProperties = data.AdditionalPropertiesElements;
            FieldValuesToData_FootHeadBuiltInParts(ref finish, ref head, ref builtInPart, ref reinforcement, 
                ref additionalElements, ref assignProperties);
            data.AdditionalPropertiesElements = assignProperties;
            data.AdditionalElements = additionalElements;
            data.Reinforcement = reinforcement;
            data.BuiltInParts = builtInPart;
            data.Head = head;
            data.Foot = finish;
        }

        #region FlexStairGeneralTypeModel interface implementation

        public override FlexStairGeneralTypeModel.StairTypeEnum GetStairType()
        {
            return FlexStairGeneralTypeModel.StairTypeEnum.straightStair;
        }

        /// <summary>
        /// Writes the fields into _data and asks the service to build the stair into a copy of
        /// InitialFileName with the chosen preview type and editor. The element lists are refreshed
        /// only when the build succeeds.
        /// </summary>
        public override void CalcPreview(FlexStairGeneralTypeModel.StairPreviewType pt)
        {
            if (!HasValidApplicationPtr())
            {
                return;
            }
            FieldValuesToData(ref _data);
            string modelFileName = InitialFileName;
            IntPtr strakonLoggerKey;
            Services.Strakon.LogGet("Strakon.Stairs", out strakonLoggerKey);
            Services.Strakon.LogDebug(strakonLoggerKey, "ShowStairStraightGeometry (preview)");
            if (Services.Stairs.ShowStairStraightGeometry(ref _data, ref modelFileName, StairPreviewTypeAsInt(pt), GetEditorRawPointer(pt), this.ApplicationPtr))
            {
                // The vertical offset for re-reading elements is the lower raw floor level. For a
                // child of a multi-stair it is raw minus finished floor; for example, raw 2.90 and
                // finished 3.00 give −0.10.
                var floor0 = LowerLevelField.datumRawFloor();
                if (_data.ParentData.ChildOfMultiStair)
                    floor0 = LowerLevelField.datumRawFloor() - LowerLevelField.datumFinishedFloor();

                // if it is an active geometry element it will be made passive
                BuiltInPartsField.UpdatePassiveElementsFromFile(modelFileName, 0,0, floor0, Unit.Meter);
                ReinforcementField.UpdateElementsFromFile(modelFileName, 0, 0, floor0, Unit.Meter);
                AdditionalElementsField.UpdatePassiveElementsFromFile(modelFileName, 0, 0, floor0, Unit.Meter);
                AdditionalPropertiesElementsField.UpdateElementsFromFile(modelFileName, 0, 0, floor0, Unit.Meter);
                // After regeneration, the head's narrowest last tread is set to the current tread
                // length.
                Head.SetNarrowestLastTread(TreadLength.Value);
            }
        }

        /// <summary>
        /// Writes the fields into _data, suggests a path in the stairs folder named after the
        /// current data file, and lets the user choose a target. The stair is then generated at
        /// that target, and the resulting files are copied back if the generator wrote elsewhere.
        /// </summary>
        public override void ActionSaveAs()
        {
            if (!HasValidApplicationPtr())
            {
                return;
            }
            FieldValuesToData(ref _data);
            string fileName = System.IO.Path.GetFileName(System.IO.Path.ChangeExtension(InitialFileName, "str"));
            string directory = Services.Strakon.GetDirectory(System.IO.Path.Combine("elements-construction", "stairs", fileName), 3, false, false);
            // The suggested folder is created so the save dialog can open in it.
            Directory.CreateDirectory(Path.GetDirectoryName(directory));
            IntPtr strakonLoggerKey;
            Services.Strakon.LogGet("Strakon.Stairs", out strakonLoggerKey);
            string logMessage = string.Format("FlexStairStraightModel.ActionSaveAs (suggested fileName): {0}", directory);
            Services.Strakon.LogDebug(strakonLoggerKey, logMessage);
            // The dialog writes the chosen path back into directory; when it returns false,
            // nothing is saved.
            if (Fensarex.DialogsBase.FileDialogUtils.ShowSaveFileDialog(StairSettingsStrings.StairFileFilter, ref directory, true))
            {
                logMessage = string.Format("FlexStairStraightModel.ActionSaveAs  (save as): '{0}'", directory);
                Services.Strakon.LogDebug(strakonLoggerKey, logMessage);

                //this way we know where we want to copy the newly saved files
                string originalFileName = directory;

                //we are not interested in the generated previews
                StairPreviewType type = StairPreviewType.StairPreviewType_None;
                // The generator may rewrite directory through its ref parameter, which is why the
                // chosen path was kept in originalFileName. On failure the method returns without
                // copying.
                if (!Services.Stairs.ShowStairStraightGeometry(ref _data, ref directory, FlexStairGeneralTypeModel.StairPreviewTypeAsInt(type), GetEditorRawPointer(type), this.ApplicationPtr))
                {
                    return;
                }

                //this should have saved the files already
                logMessage = string.Format("FlexStairStraightModel.ActionSaveAs (saved as): '{0}'", directory);

                //now we copy the saved data to where the user has asked us to save earlier
                string newModelName = Path.ChangeExtension(directory, ".smd");
                string newDataName = Path.ChangeExtension(directory, ".str");
                string originalModelName = Path.ChangeExtension(originalFileName, ".smd");
                string originalDataName = Path.ChangeExtension(originalFileName, ".str");

                // special case if user has selected the same file as for editing - ShowStairStraightGeometry
                // has already created what the user wants and deleting it here would be wrong
                if (Path.GetFullPath(newDataName) != Path.GetFullPath(originalDataName))
                {
                    File.Copy(newModelName, originalModelName, true);
                    File.Copy(newDataName, originalDataName, true);
                    logMessage = string.Format("FlexStairStraightModel.ActionSaveAs (saved as): '{0}' and then copied to {1}", directory, originalFileName);
                }

                // The message logged is the copy message when files were copied, and otherwise the
                // "saved as" message.
                Services.Strakon.LogDebug(strakonLoggerKey, logMessage);
            }
        }

        /// <summary>
        /// Reopens the file dialog until the user cancels or a template of this stair type is read.
        /// Each rejection (unreadable type, wrong type, read failure) shows a message and then
        /// loops back to the dialog.
        /// </summary>
        public override void ActionOpenTemplate()
        {
            string fileName = System.IO.Path.GetFileName(System.IO.Path.ChangeExtension(InitialFileName, "str"));
            string directory = Services.Strakon.GetDirectory(System.IO.Path.Combine("elements-construction", "stairs"), 3, true/*it is a template*/, false);
            Directory.CreateDirectory(Path.GetDirectoryName(directory));
            while (Fensarex.DialogsBase.FileDialogUtils.ShowOpenFileDialog(StairSettingsStrings.OpenTemplate, ref directory, StairSettingsStrings.StairFileFilter))
            {
                string stairTypeName = "";
                string thisStairTypeName = GetStairTypeAsString();
                // The stair type name of the chosen file is returned through stairTypeName; a
                // false result marks the file as not a valid stair file.
                if (FlexStairUpdater.GetFlexStairType(directory, ref stairTypeName))
                {
                    if (stairTypeName == thisStairTypeName)
                    {
                        StairStraightData newData = new StairStraightData();
                        if (Services.Stairs.ReadStairStraightData(ref newData, directory))
                        {
                            // The template's parentage is removed under this stair's id before it
                            // replaces the working data.
                            newData.ParentData.RemoveParentage(Path.GetFileNameWithoutExtension(InitialFileName));
                            FieldValuesFromData(newData);
                            return;
                        }
                       System.Windows.Forms.MessageBox.Show( StairSettingsStrings.ErrorReadingData);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show( string.Format(StairSettingsStrings.StairFileWrongType, FlexStairGeneralTypeModel.GetStairTypeName(stairTypeName), FlexStairGeneralTypeModel.GetStairTypeName(thisStairTypeName)));
                    }
                }
                else
                {
                   System.Windows.Forms.MessageBox.Show( string.Format(StairSettingsStrings.StairFileInvalid,FlexStairGeneralTypeModel.GetStairTypeName(thisStairTypeName)));
                }
            }
        }

        #endregion
        /// <summary>
        /// Creates every field of the dialog. The landing levels and the material go through the
        /// builder, and the two story heights go into the story category, locked and limited to
        /// non-negative values. The geometry, finishing, foot/head and built-in part sections
        /// follow in that order.
        /// </summary>
        public void Fill(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(StairSettingsStrings.TitleFlexStairStraight, StairSettingsStrings.TitleHelp);
            var storyCategory = builder.SubCategory(StairSettingsStrings.Story, StairSettingsStrings.StoryHelp);
            
            // Both landing level fields are locked when landing levels are blocked externally.
            builder.StairLandingLevelDialogTextField(out LowerLevelField, 
                StairSettingsStrings.LowerLevel, StairSettingsStrings.LowerLevelHelp, _data.LowerLandingLevel, HelpImageId.StairwayLowerLevel,
                Unit.Meter, StrakonUnit.GetStandardLengthUnit(), StrakonUnit.GetDecimalPlacesForStandardLengthUnit()).
                WithHelpImage(HelpImageId.StairwayLowerLevel).WithEnabled(!ExternallyBlocked.LandingLevelsBlocked);

            builder.StairLandingLevelDialogTextField(out UpperLevelField, 
                StairSettingsStrings.UpperLevel, StairSettingsStrings.UpperLevelHelp,_data.UpperLandingLevel, HelpImageId.StairwayUpperLevel,
                Unit.Meter, StrakonUnit.GetStandardLengthUnit(), StrakonUnit.GetDecimalPlacesForStandardLengthUnit()).
                WithHelpImage(HelpImageId.StairwayUpperLevel).WithEnabled(!ExternallyBlocked.LandingLevelsBlocked);

            HeightUnfinished = storyCategory.NumberFieldLength(StairSettingsStrings.HeightUnfinished, StairSettingsStrings.HeightUnfinishedHelp).
                WithEnabled(false).WithRange(0, double.MaxValue);
            HeightFinished = storyCategory.NumberFieldLength(StairSettingsStrings.HeightFinished, StairSettingsStrings.HeightFinishedHelp).
                WithEnabled(false).WithRange(0, double.MaxValue);

            builder.StairMaterialDialogTextField(out MaterialField,
               StairSettingsStrings.MaterialSelection, StairSettingsStrings.MaterialSelectionHelp,
               _data.MaterialData, 1);

            var flightCategory = builder.SubCategory(StairSettingsStrings.Flight, StairSettingsStrings.FlightHelp);
            FillGeometry(builder);
            FillFinishing(builder);

            FillFootAndHeadSection(builder);

            FillBuiltInPartSection(builder);
        }

        /// <summary>
        /// A straight stair adds nothing beyond the base foot fields.
        /// </summary>
        protected override void FillAdditionalFootFields(StrakonPropertiesModelBuilder builder)
        {
            //no additional foot fields
        }

        /// <summary>
        /// A straight stair adds nothing beyond the base head fields.
        /// </summary>
        protected override void FillAdditionalHeadFields(StrakonPropertiesModelBuilder builder)
        {
            //no additional head fields
        }

        /// <summary>
        /// Builds the flight geometry fields; the derived ones (rise, step length, going) are
        /// created disabled.
        /// </summary>
        private void FillGeometry(StrakonPropertiesModelBuilder builder)
        {
            var geometryCategory = builder.SubSubCategory(StairSettingsStrings.Geometry, StairSettingsStrings.GeoemtryHelp);

            StairWidth = geometryCategory.MeasurementFieldLength(StairSettingsStrings.StairWidth, StairSettingsStrings.StairWidthHelp);
            // The width is locked if either the foot/head width block or the stair width block is
            // set.
            StairWidth.WithRange(0, double.MaxValue).WithHelpImage(HelpImageId.StairwayWidth).
                WithEnabled(!ExternallyBlocked.StairWidthFootHeadBlocked && !ExternallyBlocked.StairWidthBlocked);

            builder.BoolField(out CalculateThicknessFromHeadData, 
                StairSettingsStrings.CalculateThicknessFromHeadData, StairSettingsStrings.CalculateThicknessFromHeadDataHelp);

            // Thickness accepts values from 0.1 upward.
            Thickness = geometryCategory.MeasurementFieldLength(StairSettingsStrings.StairThickness, StairSettingsStrings.StairThicknessHelp).
                WithHelpImage(HelpImageId.StairwayThickness).WithRange(0.1, double.MaxValue);

            builder.BoolField(out  AmountRisersInput, StairSettingsStrings.AmountRisersInput, StairSettingsStrings.AmountRisersInputHelp).
                WithEnabled(!ExternallyBlocked.AmountRisersBlocked);
            // The riser count accepts whole numbers from 0 up, stepping by 1, and is locked under
            // the external riser block.
            builder.NumberField(out AmountRisers, StairSettingsStrings.AmountRisers, StairSettingsStrings.AmountRisersHelp).WithRange(0, int.MaxValue).WithIncrement(1).WithIndentation(true)
                .WithEnabled(!ExternallyBlocked.AmountRisersBlocked);

            Rise = geometryCategory.MeasurementFieldLength(StairSettingsStrings.Rise, StairSettingsStrings.RiseHelp).WithEnabled(false).
                WithHelpImage(HelpImageId.StairwayRise).WithIndentation(true);

            builder.BoolField(out TreadLengthInput, StairSettingsStrings.TreadLengthInput, StairSettingsStrings.TreadLengthInputHelp).
                WithEnabled(!ExternallyBlocked.TreadLengthBlocked);

            TreadLength = geometryCategory.MeasurementFieldLength(StairSettingsStrings.TreadLength, StairSettingsStrings.TreadLengthHelp).
                WithRange(0, double.MaxValue).WithIndentation(true).
                WithHelpImage(HelpImageId.StairwayRise).
                WithEnabled(!ExternallyBlocked.TreadLengthBlocked);

            StepLength = geometryCategory.NumberFieldLength(StairSettingsStrings.StepLength, StairSettingsStrings.StepLengthHelp).WithEnabled(false);
            Going = geometryCategory.NumberFieldLength(StairSettingsStrings.Going, StairSettingsStrings.GoingHelp).WithEnabled(false);
        }

        /// <summary>
        /// Only a Change reason copies the fields into _data; other reasons recompute from the data
        /// already held. The order matters: derived geometry first, then finishing, levels, head
        /// and foot, and last the repaint of every field from _data.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            if (updateReason == PropertiesUpdateReason.Change)
            {
                FieldValuesToData(ref _data);
            }

            base.UpdateModel(updateReason);

            // Story heights are the differences of the landing levels; for example, an upper
            // finished floor at 2.75 over a lower one at 0 gives 2.75.
            _data.StandardGeometry.HeightFinished = _data.UpperLandingLevel.DatumFinishedFloor - _data.LowerLandingLevel.DatumFinishedFloor;
            _data.StandardGeometry.HeightUnfinished = _data.UpperLandingLevel.DatumRawFloor - _data.LowerLandingLevel.DatumRawFloor;

            if (!_data.StandardGeometry.AmountRisersInput && !ExternallyBlocked.AmountRisersBlocked)
            {
                // Adding 0.49 before rounding rounds up almost any fraction of 0.17 m: 2.75/0.17 =
                // 16.18 gives 17, while 2.72/0.17 = 16.0 gives 16.
                _data.StandardGeometry.AmountRisers = Convert.ToInt32(Math.Round(_data.StandardGeometry.HeightFinished / 0.17 + 0.49, MidpointRounding.AwayFromZero));
            }

            // Both checks keep the rise from dividing by zero or going negative; 2.75 over 17
            // risers gives 0.1617….
            if (_data.StandardGeometry.HeightFinished > 0 && _data.StandardGeometry.AmountRisers > 0)
            {
                _data.StandardGeometry.Rise = _data.StandardGeometry.HeightFinished / _data.StandardGeometry.AmountRisers;
            }

            if (!_data.StandardGeometry.TreadLengthInput)
            {
                _data.StandardGeometry.TreadLength = 0.29;
            }

            if (_data.StandardGeometry.Rise > 0 && _data.StandardGeometry.TreadLength > 0)
            {
                // With rise 0.1617… and tread 0.29, the step length is 0.6135…; the going counts
                // one tread fewer than risers, 16*0.29 = 4.64.
                _data.StandardGeometry.StepLength = 2 * _data.StandardGeometry.Rise + _data.StandardGeometry.TreadLength;
                _data.StandardGeometry.Going = (_data.StandardGeometry.AmountRisers - 1) * _data.StandardGeometry.TreadLength;
            }

            // if the user has disabled a modified value to set it back to default, we do not use the returned textresult
            // but stick to the defaults as it was before the model data change
            StairFinishingData fin = _data.Finishing;
            FieldValuesToData_Finishing(ref fin);
            _data.Finishing = fin;

            // Levels are updated before head and foot.
            UpdateModelEbenen(updateReason);
            UpdateModelHead(updateReason);
            UpdateModelFoot(updateReason);

            // Repainting shows the recomputed read-only values and any thickness taken from the
            // corbel head.
            FieldValuesFromData();
        }

        private void UpdateModelFoot(PropertiesUpdateReason updateReason)
        {
            Foot.UpdateModel(updateReason);
        }

        /// <summary>
        /// HasFlag is used, so a combined update reason that includes Change also resets the
        /// narrowest last tread.
        /// </summary>
        private void UpdateModelHead(PropertiesUpdateReason updateReason)
        {

            if (updateReason.HasFlag(PropertiesUpdateReason.Change))
            {
                Head.SetNarrowestLastTread(TreadLength.Value);
            }

            // The calculated thickness is shown only when the selected head type text equals the
            // corbel label and the option is checked.
            var showCalculatedThickness = HeadTypeSelectionAndActionField.Value == StairSettingsStrings.HeadWithCorbel
                                      && CalculateThicknessFromHeadData.Value;

            Head.WithShowCalculatedThickness(showCalculatedThickness);
            Head.UpdateModel(updateReason);

            //we dopt calculated thickness into stair thickness in the model to be displayed
            if (showCalculatedThickness)
                _data.StandardGeometry.Thickness = Head.CorbelHead.CalculatedThickness.Value;
        }

        /// <summary>
        /// The lower level is updated first; the upper level then takes its minimum values from the
        /// updated lower level before its own update. Both are then written into _data.
        /// </summary>
        private void UpdateModelEbenen(PropertiesUpdateReason updateReason)
        {
            LowerLevelField.UpdateModel(updateReason);
            UpperLevelField.SetMinimumDatumValues(LowerLevelField);
            UpperLevelField.UpdateModel(updateReason);

            StairLandingLevelData lowerData = _data.LowerLandingLevel;
            LowerLevelField.FieldValuesToData(ref lowerData);
            _data.LowerLandingLevel = lowerData;

            StairLandingLevelData upperData = _data.UpperLandingLevel;
            UpperLevelField.FieldValuesToData(ref upperData);
            _data.UpperLandingLevel = upperData;
        }

        /// <summary>
        /// A straight stair has a single leg, number 1, whose width is the stair width; any other
        /// leg number gives 0.
        /// </summary>
        protected override double StairLegWidth(int legNr)
        {
            if (legNr == 1)
                return StairWidth.Value;
            else
                //no leg
                return 0.0;
        }
    }
}
