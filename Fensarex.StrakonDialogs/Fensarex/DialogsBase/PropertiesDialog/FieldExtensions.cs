/*
 * Configures length input fields and runs the stair-type selection field of a stair well
 * properties dialog. The extension helpers make number and measurement fields store lengths in
 * meters and show them in the standard length unit. They can also apply a range and check the
 * current value against it. The selection field keeps one StairTypeSelectionData with a separate
 * data set for straight, single winder, double winder and empty stairs, so switching type does not
 * lose values. Its action button writes the chosen variant to a temp .str file, opens that
 * variant's editor and reads the result back. Bulk setters push shared values into the variants
 * and raise Changed, and two setters detect changes by comparing binary serialized snapshots.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Util;

namespace Fensarex.DialogsBase.PropertiesDialog
{
    public static class FieldExtensions
    {
        /// <summary>
        /// Returns a tolerance of 0.010 millimeters converted into the requested unit through
        /// Unit.Millimeter.ConvertTo.
        /// </summary>
        public static double EPS_DIST_LAX(Unit unit) { double e = .010; return Unit.Millimeter.ConvertTo(unit, e); }

        /// <summary>
        /// Builds a length MeasurementField. WithStandardLengthUnitMeter changes the field in place
        /// and returns the same instance, so its return value can be ignored here.
        /// </summary>
        public static MeasurementField MeasurementFieldLength(this PropertiesCategory parentCategory, string label, string help)
        {
            MeasurementField field = new MeasurementField(parentCategory, label, help);
            field.WithStandardLengthUnitMeter();
            return field;
        }
        public static NumberField NumberFieldLength(this PropertiesCategory parentCategory, string label, string help)
        {
            return new NumberField(parentCategory, label, help).WithStandardLengthUnitMeter();
        }
        /// <summary>
        /// Values are stored in meters but shown in the standard length unit. The field shows one
        /// more decimal place than that unit's standard count, so a standard of 2 places gives a
        /// field with 3.
        /// </summary>
        public static NumberField WithStandardLengthUnitMeter(this NumberField field)
        {
            field.WithUnit(Unit.Meter);
            field.WithDisplayedUnit(StrakonUtil.StrakonUnit.GetStandardLengthUnit());
            field.WithDecimalPlaces(StrakonUtil.StrakonUnit.GetDecimalPlacesForStandardLengthUnit()+1);
            return field;
        }

        /// <summary>
        /// Applies a range, then checks the field's current displayed value against it and reports
        /// through wasOuterLimit whether a limit was crossed.
        /// </summary>
        public static NumberField WithRangeVerify(this NumberField field, double min, double max, out bool wasOuterLimit)
        {
            // 2022-08-11 we need this, otherwise for example foot heights of 11.09999999999 were read as outside a max limit of 11.1
            if (min != double.MinValue && field.DisplayedUnit == field.Unit)
                min = System.Math.Round(min, field.DecimalPlaces);
            // The double.MinValue and double.MaxValue sentinels are left as they are, so
            // open-ended limits stay open. Rounding happens only when the stored and displayed
            // units match, because DecimalPlaces is set for the displayed unit.
            if (max != double.MaxValue && field.DisplayedUnit == field.Unit)
                max = System.Math.Round(max, field.DecimalPlaces);

            field.WithRange(min, max);
            // Verify takes the string by reference. Only the out flag is used afterwards, and any
            // rewritten text is dropped.
            string str = field.GetValueToDisplay().ToString();
            field.Validator.Verify(ref str, null, out wasOuterLimit);
            return field;
        }
    }
}

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    using Fensarex.DialogsBase.PropertiesDialog;
    using Fensarex.Imagery;
    using Fensarex.StrakonDialogs.PropertiesDialog;
    using static Fensarex.StrakonInterfaces.Services;
    using Fensarex.StrakonUtil;
    using System;
    using System.IO;
    using System.Windows.Forms;
    using Fensarex.Util;
    using System.Linq;

    /// <summary>
    /// Text field with a favorites list of stair types and one action button that opens the editor
    /// for the selected type. It is used inside a StairWell properties category.
    /// </summary>
    public class StairTypeSelectionAndActionField : TextWithFavoritesAndActionsField
    {
        /// <summary>
        /// Key string for the type ("straightStair", "singleWinderStair", "doubleWinderStair",
        /// "noStair"), kept apart from the displayed title in Value. It is set by
        /// FieldValuesFromData and by UpdateHelpImageStairType when Changed is true, and it drives
        /// GetRisePerStep, GetAmountRisers and FieldValuesToData.
        /// </summary>
        string StairSelection;
        /// <summary>
        /// Base name for this stair's temp files in the stm folder, also copied into the exported
        /// data and into the parent information.
        /// </summary>
        string _stairName;
        bool _riserAndTreadDataExternallyBlocked = false;
        bool _stairWidthFootHeadExternallyBlocked = false;

        /// <summary>
        /// True only while EventHandlerStairType is running an editor.
        /// </summary>
        bool _editingStairsElement;
        /// <summary>
        /// Story and sub-story position of this stair in its parent multi-stair. Both are passed to
        /// the parent information and to the stair file extraction.
        /// </summary>
        int _storyIndex;
        int _subStoryIndex;

        /// <summary>
        /// When true, the editors get both the riser count and the tread length as blocked (see
        /// _externallyBlockedData).
        /// </summary>
        public bool RiserAndTreadDataExternallyBlocked { get { return _riserAndTreadDataExternallyBlocked; } set { _riserAndTreadDataExternallyBlocked = value; } }
        public string StairName { get { return _stairName; } } 

        /// <summary>
        /// Set by SetStairOverridingFinishingData from the story's ApplyStoryStairWidth flag.
        /// </summary>
        public bool StairWidthExternallyBlocked { get; set; }

        public bool StairFinishingExternallyBlocked { get; set; }

        public bool StairWidthFootHeadExternallyBlocked { get { return _stairWidthFootHeadExternallyBlocked; } set {  _stairWidthFootHeadExternallyBlocked = value; } }

        /// <summary>
        /// Holds all four stair variants at once. Every getter and setter below reads or writes
        /// this object, never the caller's data directly.
        /// </summary>
        StairTypeSelectionData _data = new StairTypeSelectionData();

        /// <summary>
        /// The base gets a null action list, and ActionDescriptors is then set to a single button
        /// bound to EventHandlerStairType. Favorites come from StairTypeOptions, so their titles
        /// match the Value comparisons used throughout the class.
        /// </summary>
        public StairTypeSelectionAndActionField(PropertiesCategory category, string label, string help, string stairName, int storyIndex, int subStoryIndex) :
                base(category, label, help, (System.Collections.Generic.IList<ActionDescriptor>)null)
        {
            Favorites = StairTypeOptions();
            _stairName = stairName;
            _editingStairsElement = false;
            _storyIndex = storyIndex;
            _subStoryIndex = subStoryIndex;
            ActionDescriptors = new ActionDescriptor[]
            {
                new ActionDescriptor(IconId12X12.BUTTON_STAIR, new EventHandler(this.EventHandlerStairType)), 
            };
        }

       
        /// <summary>
        /// Writes the parent StairWell to a .stm file next to the stair's .str file. It then writes
        /// the selected variant to the .str path, shows that variant's editor modally and, if the
        /// user accepts, reads the variant back and sets Changed. A NoStair selection matches no
        /// branch, so no editor opens.
        /// </summary>
        public void EventHandlerStairType(Object sender, EventArgs ea)
        {
            _editingStairsElement = true;

            string path = PathStairParameterFile();
            string dir = Path.GetDirectoryName(path);
            // The temp stm folder must exist before any Write call below creates files in it.
            Directory.CreateDirectory(dir);
            
            ExternallyBlockedData data = _externallyBlockedData();
            StairWell model = ParentCategory.Model as StairWell;
            StairParentInformationData parentData = new StairParentInformationData();
            parentData.ChildOfMultiStair = true;
            parentData.StoryIndexInParent = _storyIndex;
            parentData.SubStoryIndexInParent = _subStoryIndex;
            parentData.NameInParent = _stairName;
            // Only when the category model is a StairWell is the parent data filled and written
            // and the alternative previous-editor dialog passed on.
            if (model != null)
            {
                data.AlternativePreviousEditorDialog = model.AlternativePreviousEditorDialog();
                StairWellData stairWellData = new StairWellData();
                model.FieldValuesToData(ref stairWellData);
                // The .stm name comes from the model's InitialFileName with its extension replaced
                // and its folder dropped, so "well.xyz" becomes "well.stm" in the temp stm folder.
                string stairWellPath = Path.Combine(dir, System.IO.Path.GetFileName(System.IO.Path.ChangeExtension(model.InitialFileName, ".stm")));
                Fensarex.StrakonInterfaces.Services.Stairs.WriteStairWellData(ref stairWellData, stairWellPath);
                parentData.ParentMultiStair = stairWellPath;
                string stairFile = "";
                Fensarex.StrakonInterfaces.Services.Stairs.ExtractStairFileFromStairWellFile(stairWellPath, _storyIndex, _subStoryIndex, ref stairFile);
            }

            bool result;
            // Value is read once, so all three branches compare against the same title.
            string value = Value;
            result = false;
            if (value == StrakonDialogs.PropertiesDialog.StairWellInputStrings.TitleFlexStairStraight)
            {
                StairStraightData orig = _data.StraightStairData;
                // Only the straight variant gets parentData attached before it is written.
                orig.ParentData = parentData;
                Fensarex.StrakonInterfaces.Services.Stairs.WriteStairStraightData(ref orig, path);
                // The path is passed by reference, so the editor may change it. The read below
                // forces the .str extension onto whatever path comes back.
                result = FlexStairStraightModel.ShowDialog(ref path, true, data, model.ApplicationPtr);
                if (result)
                {
                    Changed = result;
                    Fensarex.StrakonInterfaces.Services.Stairs.ReadStairStraightData(ref orig, Path.ChangeExtension(path, ".str"));
                }

                // Stored back in every case because the Read call takes orig by reference and may
                // replace the instance.
                _data.StraightStairData = orig;
            }
            if (value == StrakonDialogs.PropertiesDialog.StairWellInputStrings.TitleFlexStairSingleWinder)
            {
                StairSingleWinderData orig = _data.SingleWinderStairData;
                Fensarex.StrakonInterfaces.Services.Stairs.WriteStairSingleWinderData(ref orig, path);
                result = FlexStairSingleWinderModel.ShowDialog(ref path, true, data, model.ApplicationPtr);
                if (result)
                {
                    Changed = result;
                    Fensarex.StrakonInterfaces.Services.Stairs.ReadStairSingleWinderData(ref orig, Path.ChangeExtension(path, ".str"));
                }
                _data.SingleWinderStairData = orig;
            }
            if (value == StrakonDialogs.PropertiesDialog.StairWellInputStrings.TitleFlexStairDoubleWinder)
            {
                StairDoubleWinderData orig = _data.DoubleWinderStairData;
                Fensarex.StrakonInterfaces.Services.Stairs.WriteStairDoubleWinderData(ref orig, path);
                result = FlexStairDoubleWinderModel.ShowDialog(ref path, true, data, model.ApplicationPtr);
                if (result)
                {
                    Changed = result;
                    Fensarex.StrakonInterfaces.Services.Stairs.ReadStairDoubleWinderData(ref orig, Path.ChangeExtension(path, ".str"));
                }
                _data.DoubleWinderStairData = orig;
            }
            _editingStairsElement = false;
        }

        /// <summary>
        /// Temp path of this stair's parameter file, stm\&lt;StairName&gt;.str.
        /// _stairSelectionUpdateModel builds the same path itself.
        /// </summary>
        public string PathStairParameterFile()
        {
            return Strakon.GetStrakonTempPath(@"stm\" + StairName + @".str");
        }

        /// <summary>
        /// Same temp folder and name as the parameter file, with the .smd extension.
        /// </summary>
        public string PathStairFlexpartFile()
        {
            return Strakon.GetStrakonTempPath(@"stm\" + StairName + @".smd");
        }

        /// <summary>
        /// Landing levels and the previous-editor dialog are always blocked. The other flags follow
        /// the public properties. AlternativePreviousEditorDialog starts null and is filled in by
        /// EventHandlerStairType when a StairWell model is present.
        /// </summary>
        private ExternallyBlockedData _externallyBlockedData()
        {
            return new ExternallyBlockedData() {
                LandingLevelsBlocked = true,
                AmountRisersBlocked = RiserAndTreadDataExternallyBlocked,
                TreadLengthBlocked = RiserAndTreadDataExternallyBlocked,
                StairWidthBlocked = StairWidthExternallyBlocked,
                StairFinishingBlocked = StairFinishingExternallyBlocked,
                PreviousEditorDialogBlocked = true,
                AlternativePreviousEditorDialog = null,
                StairWidthFootHeadBlocked = StairWidthFootHeadExternallyBlocked,
            };
        }
        
        /// <summary>
        /// Four entries, each with a key, a help bitmap and a display text. The key and display
        /// text are the same StairWellInputStrings title, and that title is what Value holds and
        /// what every branch in this class compares against.
        /// </summary>
        internal static ListFieldOptions<string> StairTypeOptions()
        {
            return new ListFieldOptions<string> {
                { StrakonDialogs.PropertiesDialog.StairWellInputStrings.TitleFlexStairStraight,
                    HelpImageIdResolver.GetBitmap(HelpImageId.FLEX_STAIR_STRAIGHT),
                    StrakonDialogs.PropertiesDialog.StairWellInputStrings.TitleFlexStairStraight },
                { StrakonDialogs.PropertiesDialog.StairWellInputStrings.TitleFlexStairSingleWinder,
                    HelpImageIdResolver.GetBitmap(HelpImageId.FLEX_STAIR_SINGLE_WINDER),
                    StrakonDialogs.PropertiesDialog.StairWellInputStrings.TitleFlexStairSingleWinder },
                { StrakonDialogs.PropertiesDialog.StairWellInputStrings.TitleFlexStairDoubleWinder,
                    HelpImageIdResolver.GetBitmap(HelpImageId.FLEX_STAIR_DOUBLE_WINDER),
                    StrakonDialogs.PropertiesDialog.StairWellInputStrings.TitleFlexStairDoubleWinder },
                { StrakonDialogs.PropertiesDialog.StairWellInputStrings.NoStair,
                    HelpImageIdResolver.GetBitmap(HelpImageId.FLEX_STAIR_EMPTY),
                    StrakonDialogs.PropertiesDialog.StairWellInputStrings.NoStair },
            };
        }

        /// <summary>
        /// Compares the height difference of the given levels with the one stored for the current
        /// type, then copies both levels into all four variants. Example: arguments 0.0 and 3.0
        /// give 3.0; a stored straight variant at 0.0 and 2.8 gives 2.8; the gap of 0.2 exceeds
        /// 1e-3, so Changed is set.
        /// </summary>
        internal void SetLandingData(StairLandingLevelData lowerLevel, StairLandingLevelData upperLevel)
        {
            double oldLandingHeightDifference = upperLevel.DatumFinishedFloor - lowerLevel.DatumFinishedFloor;
            // Stays 0.0 if Value matches none of the four titles.
            double newLandingHeightDifference = 0.0;

            if (Value == StrakonDialogs.PropertiesDialog.StairWellInputStrings.TitleFlexStairStraight)
            {
                newLandingHeightDifference = _data.StraightStairData.UpperLandingLevel.DatumFinishedFloor - _data.StraightStairData.LowerLandingLevel.DatumFinishedFloor;
            }
            else if (Value == StrakonDialogs.PropertiesDialog.StairWellInputStrings.TitleFlexStairSingleWinder)
            {
                newLandingHeightDifference = _data.SingleWinderStairData.UpperLandingLevel.DatumFinishedFloor - _data.SingleWinderStairData.LowerLandingLevel.DatumFinishedFloor;
            }
            else if (Value == StrakonDialogs.PropertiesDialog.StairWellInputStrings.TitleFlexStairDoubleWinder)
            {
                newLandingHeightDifference = _data.DoubleWinderStairData.UpperLandingLevel.DatumFinishedFloor - _data.DoubleWinderStairData.LowerLandingLevel.DatumFinishedFloor;
            }
            else if (Value == StrakonDialogs.PropertiesDialog.StairWellInputStrings.NoStair)
            {
                newLandingHeightDifference = _data.EmptyStairData.UpperLandingLevel.DatumFinishedFloor - _data.EmptyStairData.LowerLandingLevel.DatumFinishedFloor;
            }

            // this should trigger a forced value output to the stm file and the stair data
            if (System.Math.Abs(newLandingHeightDifference - oldLandingHeightDifference) > 1e-3)
                Changed = true;

            // SimpleCopy writes into the level objects the variants already hold, so the caller's
            // level objects are not shared with them.
            _data.StraightStairData.LowerLandingLevel.SimpleCopy(lowerLevel);
            _data.SingleWinderStairData.LowerLandingLevel.SimpleCopy(lowerLevel);
            _data.DoubleWinderStairData.LowerLandingLevel.SimpleCopy(lowerLevel);
            _data.EmptyStairData.LowerLandingLevel.SimpleCopy(lowerLevel);

            _data.StraightStairData.UpperLandingLevel.SimpleCopy(upperLevel);
            _data.SingleWinderStairData.UpperLandingLevel.SimpleCopy(upperLevel);
            _data.DoubleWinderStairData.UpperLandingLevel.SimpleCopy(upperLevel);
            _data.EmptyStairData.UpperLandingLevel.SimpleCopy(upperLevel);
        }


        /// <summary>
        /// Chooses the variant by the StairSelection key, not by Value. "noStair", null or any
        /// other key gives 0.0.
        /// </summary>
        internal double GetRisePerStep()
        {
            if (StairSelection == "straightStair")
                return _data.StraightStairData.StandardGeometry.Rise;
            else if (StairSelection == "singleWinderStair")
            {
                return _data.SingleWinderStairData.StandardGeometry.Rise;
            }
            else if (StairSelection == "doubleWinderStair")
                return _data.DoubleWinderStairData.StandardGeometry.Rise;
            return 0.0;
        }

        /// <summary>
        /// Same key lookup as GetRisePerStep. Unmatched keys return 0.
        /// </summary>
        internal int GetAmountRisers()
        {
            if (StairSelection == "straightStair")
                return _data.StraightStairData.StandardGeometry.AmountRisers;
            else if (StairSelection == "singleWinderStair")
                return _data.SingleWinderStairData.StandardGeometry.AmountRisers;
            else if (StairSelection == "doubleWinderStair")
                return _data.DoubleWinderStairData.StandardGeometry.AmountRisers;
            return 0;
        }

        /// <summary>
        /// Changed is set if any of the three stair variants differs from the new count. All three
        /// are then overwritten, and the empty variant is left alone.
        /// </summary>
        internal void SetAmountRisers(int amountRisers)
        {
            if (amountRisers != _data.StraightStairData.StandardGeometry.AmountRisers 
                || amountRisers != _data.SingleWinderStairData.StandardGeometry.AmountRisers
                || amountRisers != _data.DoubleWinderStairData.StandardGeometry.AmountRisers 
                )
                    Changed = true;
            _data.StraightStairData.StandardGeometry.AmountRisers = amountRisers;
            _data.SingleWinderStairData.StandardGeometry.AmountRisers = amountRisers;
            _data.DoubleWinderStairData.StandardGeometry.AmountRisers = amountRisers;
        }

        /// <summary>
        /// Only a different tread length sets Changed. A change to the treadLengthInput flag alone
        /// is written without setting it.
        /// </summary>
        internal void SetTreadInfo(bool treadLengthInput, double treadLength)
        {
            if (treadLength != _data.StraightStairData.StandardGeometry.TreadLength
                 || treadLength != _data.SingleWinderStairData.StandardGeometry.TreadLength
                 || treadLength != _data.DoubleWinderStairData.StandardGeometry.TreadLength
            )
                Changed = true;
            _data.StraightStairData.StandardGeometry.TreadLengthInput = treadLengthInput;
            _data.SingleWinderStairData.StandardGeometry.TreadLengthInput = treadLengthInput;
            _data.DoubleWinderStairData.StandardGeometry.TreadLengthInput = treadLengthInput;

            _data.StraightStairData.StandardGeometry.TreadLength = treadLength;
            _data.SingleWinderStairData.StandardGeometry.TreadLength = treadLength;
            _data.DoubleWinderStairData.StandardGeometry.TreadLength = treadLength;
        }

        /// <summary>
        /// Unknown keys show the NoStair title, while StairSelection and _data keep the raw key.
        /// Each variant is cloned so later edits do not reach the caller's object. _stairName takes
        /// priority over data.StairName.
        /// </summary>
        internal void FieldValuesFromData(StairTypeSelectionData data)
        {
            StairSelection = data.StairSelection;
            if (StairSelection == "straightStair")
            {
                Value = StrakonDialogs.PropertiesDialog.StairWellInputStrings.TitleFlexStairStraight;
            }
            else if (StairSelection == "singleWinderStair")
            {
                Value = StrakonDialogs.PropertiesDialog.StairWellInputStrings.TitleFlexStairSingleWinder;
            }
            else if (StairSelection == "doubleWinderStair")
            {
                Value = StrakonDialogs.PropertiesDialog.StairWellInputStrings.TitleFlexStairDoubleWinder;
            }
            else
            {
                Value = StrakonDialogs.PropertiesDialog.StairWellInputStrings.NoStair;
            }
            _data.StairSelection = data.StairSelection;
            _data.StairName = _stairName;
            _data.StraightStairData = data.StraightStairData.MakeClone();
            _data.SingleWinderStairData = data.SingleWinderStairData.MakeClone();
            _data.DoubleWinderStairData = data.DoubleWinderStairData.MakeClone();
            _data.EmptyStairData = data.EmptyStairData.MakeClone();
        }


        /// <summary>
        /// Exports the StairSelection key and clones of every variant, so the caller cannot change
        /// this field's data through the result.
        /// </summary>
        internal void FieldValuesToData(ref StairTypeSelectionData data)
        {
            data.StairSelection = StairSelection;
            data.StairName = _stairName;
            data.StraightStairData = _data.StraightStairData.MakeClone();
            data.SingleWinderStairData = _data.SingleWinderStairData.MakeClone();
            data.DoubleWinderStairData = _data.DoubleWinderStairData.MakeClone();
            data.EmptyStairData = _data.EmptyStairData.MakeClone();
        }

        /// <summary>
        /// Runs only when Changed is set. It turns the displayed title into the StairSelection key
        /// and help image that GetRisePerStep, GetAmountRisers and FieldValuesToData rely on.
        /// </summary>
        internal void UpdateHelpImageStairType()
        {
            if (Changed)
            {
                if (Value == StrakonDialogs.PropertiesDialog.StairWellInputStrings.TitleFlexStairStraight)
                {
                    WithHelpImage(Fensarex.Imagery.HelpImageId.FLEX_STAIR_STRAIGHT);
                    StairSelection = "straightStair";
                }
                else if (Value == StrakonDialogs.PropertiesDialog.StairWellInputStrings.TitleFlexStairSingleWinder)
                {
                    WithHelpImage(Fensarex.Imagery.HelpImageId.FLEX_STAIR_SINGLE_WINDER);
                    StairSelection = "singleWinderStair";
                }
                else if (Value == StrakonDialogs.PropertiesDialog.StairWellInputStrings.TitleFlexStairDoubleWinder)
                {
                    WithHelpImage(Fensarex.Imagery.HelpImageId.FLEX_STAIR_DOUBLE_WINDER);
                    StairSelection = "doubleWinderStair";
                }
                else if (Value == StrakonDialogs.PropertiesDialog.StairWellInputStrings.NoStair)
                {
                    WithHelpImage(Fensarex.Imagery.HelpImageId.FLEX_STAIR_EMPTY);
                    StairSelection = "noStair";
                }
                else // should not happen
                {
                    // An unknown Value is reset to the straight title with its key and image, so
                    // the field always leaves with one of the four titles.
                    Value = StrakonDialogs.PropertiesDialog.StairWellInputStrings.TitleFlexStairStraight;
                    WithHelpImage(Fensarex.Imagery.HelpImageId.FLEX_STAIR_STRAIGHT);
                    StairSelection = "straightStair";
                }
            }
        }

        /// <summary>
        /// Does nothing for a NoStair selection, or when updateReason lacks the Change flag.
        /// </summary>
        internal void UpdateModel (PropertiesUpdateReason updateReason)
        {
            if (_hasEmptyStairSelection())
                return;
            if(updateReason.HasFlag(PropertiesUpdateReason.Change))
            {
                _stairSelectionUpdateModel(updateReason);
            }
        }

        /// <summary>
        /// Builds the editor model for the current type from the stored variant and the temp .str
        /// path, lets it update for updateReason, then copies its field values back into _data.
        /// </summary>
        void _stairSelectionUpdateModel(PropertiesUpdateReason updateReason)
        {
            string path = Strakon.GetStrakonTempPath(@"stm\" + _stairName + @".str");
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));

            ExternallyBlockedData data = _externallyBlockedData();
            StairWell model = ParentCategory.Model as StairWell;
            


            if (Value == StrakonDialogs.PropertiesDialog.StairWellInputStrings.TitleFlexStairStraight)
            {
                // The variant is stored back after FieldValuesToData because that method takes the
                // data by reference.
                FlexStairStraightModel submodel = new FlexStairStraightModel(_data.StraightStairData, path, data, model.ApplicationPtr);
                submodel.UpdateModel(updateReason);
                StairStraightData inOut = _data.StraightStairData;
                submodel.FieldValuesToData(ref inOut);
                _data.StraightStairData = inOut;
                
            }
            else if (Value == StrakonDialogs.PropertiesDialog.StairWellInputStrings.TitleFlexStairSingleWinder)
            {
                FlexStairSingleWinderModel submodel = new FlexStairSingleWinderModel(_data.SingleWinderStairData,
                    path, data, model.ApplicationPtr);
                submodel.UpdateModel(updateReason);
                StairSingleWinderData inOut = _data.SingleWinderStairData;
                submodel.FieldValuesToData(ref inOut);
                _data.SingleWinderStairData = inOut;
            }
            else if (Value == StrakonDialogs.PropertiesDialog.StairWellInputStrings.TitleFlexStairDoubleWinder)
            {
                FlexStairDoubleWinderModel submodel = new FlexStairDoubleWinderModel(_data.DoubleWinderStairData, path, data, model.ApplicationPtr);
                submodel.UpdateModel(updateReason);
                StairDoubleWinderData inOut = _data.DoubleWinderStairData;
                submodel.FieldValuesToData(ref inOut);
                _data.DoubleWinderStairData = inOut;

            }
            else if (Value == StrakonDialogs.PropertiesDialog.StairWellInputStrings.NoStair)
            {
                return; // Empty stair selection can be ignored
            }

        }

        private bool _hasEmptyStairSelection()
        {
            if (Value == StrakonDialogs.PropertiesDialog.StairWellInputStrings.NoStair)
                return true;
            return false;
        }

        /// <summary>
        /// Going length is (AmountRisers - 1) * TreadLength for the type in Value. For example, 12
        /// risers with a 0.28 tread give 11 * 0.28 = 3.08, and NoStair gives 0.0.
        /// </summary>
        internal double GetGoingLength()
        {
            StairStandardGeometryData geometry = null;

            if (Value == StrakonDialogs.PropertiesDialog.StairWellInputStrings.TitleFlexStairStraight)
            {
                geometry = _data.StraightStairData.StandardGeometry;
            }
            else if (Value == StrakonDialogs.PropertiesDialog.StairWellInputStrings.TitleFlexStairSingleWinder)
            {
                geometry = _data.SingleWinderStairData.StandardGeometry;
            }
            else if (Value == StrakonDialogs.PropertiesDialog.StairWellInputStrings.TitleFlexStairDoubleWinder)
            {
                geometry = _data.DoubleWinderStairData.StandardGeometry;
            }
            else if (Value == StrakonDialogs.PropertiesDialog.StairWellInputStrings.NoStair)
            {
                return 0.0;
            }
            return (geometry.AmountRisers - 1) * geometry.TreadLength;
        }

        /// <summary>
        /// Switches the field to a straight stair and sets its width, lifting anchor side, foot and
        /// head. Returns true if Changed was already set or if the straight data's serialized bytes
        /// differ from before the edits. Changed is read after Value is assigned, so any effect of
        /// that assignment is included.
        /// </summary>
        internal bool SetAsStraightStairWithData(double width, int fillingSide, bool setFootAsClub, double footAndHeadGap)
        {
            Value = StrakonDialogs.PropertiesDialog.StairWellInputStrings.TitleFlexStairStraight;
            bool changed = Changed;
            var memstreamoriginal = new System.IO.MemoryStream();
            var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            // The byte snapshot taken before any edit is the baseline for the comparison at the
            // end.
            formatter.Serialize(memstreamoriginal, _data.StraightStairData);
            _data.StraightStairData.StairWidth = width;
            _data.StraightStairData.BuiltInParts.LiftingAnchorSide = fillingSide;
            if (setFootAsClub)
            {
                // FootType 1 is used together with the ClubFoot settings and 0 with the FootCorbel
                // settings, as the two branches show.
                _data.StraightStairData.Foot.FootType = 1;
                _data.StraightStairData.Foot.ClubFoot.BackHeight = 0.0;
                _data.StraightStairData.Foot.ClubFoot.EnterHeight = false;
                _data.StraightStairData.Foot.ClubFoot.EnterWidth = false;
                _data.StraightStairData.Foot.ClubFoot.Gap_Horizontal = footAndHeadGap;
            }
            else // FootType corbel
            {
                _data.StraightStairData.Foot.FootType = 0;
                _data.StraightStairData.Foot.FootCorbel.EnterUndersideLandingLength = true;
                _data.StraightStairData.Foot.FootCorbel.UndersideLandingLength = _data.StraightStairData.StandardGeometry.TreadLength;
                _data.StraightStairData.Foot.FootCorbel.EnterWidth = false;
                _data.StraightStairData.Foot.FootCorbel.EnterHeight = false;
                _data.StraightStairData.Foot.FootCorbel.EnterCorbelHeight = false;
                // 110.0 / 1000.0 gives 0.11 in the meter-based stored values, used for both notch
                // height and corbel width.
                _data.StraightStairData.Foot.FootCorbel.CorbelNotchHeight = 110.0/1000.0;
                _data.StraightStairData.Foot.FootCorbel.CorbelWidth = 110.0/1000.0;
                _data.StraightStairData.Foot.FootCorbel.Gap1_VerticalUpper = footAndHeadGap;
                _data.StraightStairData.Foot.FootCorbel.Gap2_Horizontal = footAndHeadGap;
                _data.StraightStairData.Foot.FootCorbel.Gap3_VerticalLower = footAndHeadGap;
                _data.StraightStairData.Foot.FootCorbel.Gap_Left = footAndHeadGap;
                _data.StraightStairData.Foot.FootCorbel.Gap_Right = footAndHeadGap;
            }
            // The head is always set to type 0 with a corbel, whatever setFootAsClub is.
            _data.StraightStairData.Head.HeadType = 0;
            _data.StraightStairData.Head.HeadCorbel.EnterUndersideLandingLength = true;
            _data.StraightStairData.Head.HeadCorbel.UndersideLandingLength = 0.0;
            _data.StraightStairData.Head.HeadCorbel.EnterWidth = false;
            _data.StraightStairData.Head.HeadCorbel.EnterHeight = false;
            _data.StraightStairData.Head.HeadCorbel.EnterCorbelHeight = false;
            _data.StraightStairData.Head.HeadCorbel.CorbelNotchHeight = 110.0 / 1000.0;
            _data.StraightStairData.Head.HeadCorbel.CorbelWidth = 110.0 / 1000.0;
            _data.StraightStairData.Head.HeadCorbel.Gap1_VerticalUpper = footAndHeadGap;
            _data.StraightStairData.Head.HeadCorbel.Gap2_Horizontal = footAndHeadGap;
            _data.StraightStairData.Head.HeadCorbel.Gap3_VerticalLower = footAndHeadGap;
            _data.StraightStairData.Head.HeadCorbel.Gap_Left = footAndHeadGap;
            _data.StraightStairData.Head.HeadCorbel.Gap_Right = footAndHeadGap;

            var memstreamfinal = new System.IO.MemoryStream();
            formatter.Serialize(memstreamfinal, _data.StraightStairData);
            // Any edited value that differs from its old value changes the serialized bytes.
            // Rewriting a value that is already equal leaves them the same, so it does not count
            // as a change.
            if (!memstreamfinal.ToArray().SequenceEqual(memstreamoriginal.ToArray()))
            {
                changed = true;
            }
            return changed;
        }

        /// <summary>
        /// Applies story-level width and finishing overrides to the straight and both winder
        /// variants and records whether they are blocked. It returns true if Changed was already
        /// set or if the serialized form of all of _data differs afterwards.
        /// </summary>
        internal bool SetStairOverridingFinishingData(StairOverridingStoryRiserData stairOverridingStoryRiserData)
        {
            bool changed = Changed;
            var memstreamoriginal = new System.IO.MemoryStream();
            var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            formatter.Serialize(memstreamoriginal, _data);
            
            // The flag is set from the story data in both directions, so a story without the
            // override also unblocks the width in later editor calls.
            StairWidthExternallyBlocked = stairOverridingStoryRiserData.ApplyStoryStairWidth;
            if(StairWidthExternallyBlocked)
            {
                _data.StraightStairData.StairWidth = stairOverridingStoryRiserData.StoryStairWidth;
                // Winder stairs take the width through their WinderGeometry: two width values for
                // the single winder and three for the double winder.
                _data.SingleWinderStairData.WinderGeometry.StairWidth1 = stairOverridingStoryRiserData.StoryStairWidth;
                _data.SingleWinderStairData.WinderGeometry.StairWidth2 = stairOverridingStoryRiserData.StoryStairWidth;
                _data.DoubleWinderStairData.WinderGeometry.StairWidth1 = stairOverridingStoryRiserData.StoryStairWidth;
                _data.DoubleWinderStairData.WinderGeometry.StairWidth2 = stairOverridingStoryRiserData.StoryStairWidth;
                _data.DoubleWinderStairData.WinderGeometry.StairWidth3 = stairOverridingStoryRiserData.StoryStairWidth;
            }

            // Like the width flag, this is cleared again when the story no longer applies its
            // finishing.
            StairFinishingExternallyBlocked = stairOverridingStoryRiserData.ApplyStoryFinishing;
            if(StairFinishingExternallyBlocked)
            {
                // The same seven finishing values are copied into each of the three stair
                // variants. The empty variant is not touched.
                _data.StraightStairData.Finishing.TreadThickness = stairOverridingStoryRiserData.StoryTreadThickness;
                _data.StraightStairData.Finishing.RiserThickness = stairOverridingStoryRiserData.StoryRiserThickness;
                _data.StraightStairData.Finishing.Nosing = stairOverridingStoryRiserData.StoryNosing;
                _data.StraightStairData.Finishing.RiserSlanted = stairOverridingStoryRiserData.StoryRiserSlanted;
                _data.StraightStairData.Finishing.TreadThicknessAtFoot = stairOverridingStoryRiserData.StoryTreadThicknessAtFoot;
                _data.StraightStairData.Finishing.TreadThicknessAtFootExceedAllowed = stairOverridingStoryRiserData.StoryTreadThicknessAtFootExceedAllowed;
                _data.StraightStairData.Finishing.TreadThicknessAtHead = stairOverridingStoryRiserData.StoryTreadThicknessAtHead;

                _data.SingleWinderStairData.Finishing.TreadThickness = stairOverridingStoryRiserData.StoryTreadThickness;
                _data.SingleWinderStairData.Finishing.RiserThickness = stairOverridingStoryRiserData.StoryRiserThickness;
                _data.SingleWinderStairData.Finishing.Nosing = stairOverridingStoryRiserData.StoryNosing;
                _data.SingleWinderStairData.Finishing.RiserSlanted = stairOverridingStoryRiserData.StoryRiserSlanted;
                _data.SingleWinderStairData.Finishing.TreadThicknessAtFoot = stairOverridingStoryRiserData.StoryTreadThicknessAtFoot;
                _data.SingleWinderStairData.Finishing.TreadThicknessAtFootExceedAllowed = stairOverridingStoryRiserData.StoryTreadThicknessAtFootExceedAllowed;
                _data.SingleWinderStairData.Finishing.TreadThicknessAtHead = stairOverridingStoryRiserData.StoryTreadThicknessAtHead;

                _data.DoubleWinderStairData.Finishing.TreadThickness = stairOverridingStoryRiserData.StoryTreadThickness;
                _data.DoubleWinderStairData.Finishing.RiserThickness = stairOverridingStoryRiserData.StoryRiserThickness;
                _data.DoubleWinderStairData.Finishing.Nosing = stairOverridingStoryRiserData.StoryNosing;
                _data.DoubleWinderStairData.Finishing.RiserSlanted = stairOverridingStoryRiserData.StoryRiserSlanted;
                _data.DoubleWinderStairData.Finishing.TreadThicknessAtFoot = stairOverridingStoryRiserData.StoryTreadThicknessAtFoot;
                _data.DoubleWinderStairData.Finishing.TreadThicknessAtFootExceedAllowed = stairOverridingStoryRiserData.StoryTreadThicknessAtFootExceedAllowed;
                _data.DoubleWinderStairData.Finishing.TreadThicknessAtHead = stairOverridingStoryRiserData.StoryTreadThicknessAtHead;
            }

            var memstreamfinal = new System.IO.MemoryStream();
            formatter.Serialize(memstreamfinal, _data);
            // Compares whole byte arrays, so a difference in any variant, including one already
            // present before this call, cannot occur here because both snapshots cover only this
            // method's edits.
            if (!memstreamfinal.ToArray().SequenceEqual(memstreamoriginal.ToArray()))
            {
                changed = true;
            }
            return changed;
        }

    }
}
