/*
 * Builds the input fields for one story of a stair well properties dialog and runs a layout
 * assistant that reshapes that story's flights. Fill creates every field in the level category,
 * links both clearance fields to the lower and upper level fields, and then calls
 * UpdateAmountSubStorySets. The static helpers translate between the text shown in the list fields
 * and the keys kept in the data, such as "left"/"right" and "noLayout"/"layoutType…". When the
 * layout button is pressed, StairWellLayoutEventHandler sets the landing count, makes every
 * sub-story stair straight, sends the field values through
 * Stairs.CalculateStairStoryStandardLayout, writes the result back and asks the stair well for a
 * preview.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Fensarex.Util;
using System;
using System.Linq;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public partial class StairWell : FlexStairGeneralTypeModel
    {
        public partial class StairFlights
        {

            public partial class DynamicStorySet
            {

                /// <summary>
                /// Creates and configures every field of the story in order. Order matters in two
                /// places: the level fields must exist before the clearance fields are linked to
                /// them, and UpdateAmountSubStorySets runs last, once LandingsCount holds its start
                /// value of 1.
                /// </summary>
                private void Fill(PropertiesCategory levelCategory, PropertiesCategory stairCategory)
                {
                    LevelName = new TextField(levelCategory, StairWellInputStrings.LevelName, StairWellInputStrings.LevelNameHelp);
                    // Both level fields work in meters internally but are shown in the program's
                    // standard length unit, with its decimal places. The upper level field is
                    // built the same way and differs only in its texts, data object and help
                    // image.
                    LowerLevelField = new StairLandingLevelDialogTextField(
                        levelCategory, StairWellInputStrings.LowerLevel, StairWellInputStrings.LowerLevelHelp, LowerLevelData, HelpImageId.Basic_StairWellLowerLevelDialog,
                        Unit.Meter, StrakonUnit.GetStandardLengthUnit(), StrakonUnit.GetDecimalPlacesForStandardLengthUnit()
                    );
                    UpperLevelField = new StairLandingLevelDialogTextField(
                        levelCategory, StairWellInputStrings.UpperLevel, StairWellInputStrings.UpperLevelHelp, UpperLevelData, HelpImageId.Basic_StairWellUpperLevelDialog,
                        Unit.Meter, StrakonUnit.GetStandardLengthUnit(), StrakonUnit.GetDecimalPlacesForStandardLengthUnit()
                    );
                    ApplyStoryClearance = new BoolField(levelCategory, StairWellInputStrings.ApplyStoryClearance, StairWellInputStrings.ApplyStoryClearanceHelp)
                        .WithHelpImage(HelpImageId.Basic_TopBorder);
                    // Starts disabled. The story clearance and raw clearance fields are built
                    // alike and differ only in their texts, help image and the last constructor
                    // flag (false here, true for the raw one).
                    StoryClearance = new ClearanceField(levelCategory, StairWellInputStrings.StoryClearance, StairWellInputStrings.StoryClearanceHelp, false);
                    StoryClearance
                        .WithEnabled(false)
                        .WithUnit(Unit.Meter)
                        .WithDisplayedUnit(StrakonUnit.GetStandardLengthUnit())
                        .WithDecimalPlaces(StrakonUnit.GetDecimalPlacesForStandardLengthUnit())
                        .WithHelpImage(HelpImageId.Basic_TopBorder);
                    // Both clearance fields get references to the same two level field instances,
                    // so they see the levels as the user enters them.
                    StoryClearance.LowerLevel = LowerLevelField;
                    StoryClearance.UpperLevel = UpperLevelField;
                    ApplyStoryRawClearance = new BoolField(levelCategory, StairWellInputStrings.ApplyStoryRawClearance, StairWellInputStrings.ApplyStoryRawClearanceHelp)
                        .WithHelpImage(HelpImageId.Basic_TopRawBorder);
                    StoryRawClearance = new ClearanceField(levelCategory, StairWellInputStrings.StoryRawClearance, StairWellInputStrings.StoryRawClearanceHelp, true);
                    StoryRawClearance
                        .WithEnabled(false)
                        .WithUnit(Unit.Meter)
                        .WithDisplayedUnit(StrakonUnit.GetStandardLengthUnit())
                        .WithDecimalPlaces(StrakonUnit.GetDecimalPlacesForStandardLengthUnit())
                        .WithHelpImage(HelpImageId.Basic_TopRawBorder);
                    StoryRawClearance.LowerLevel = LowerLevelField;
                    StoryRawClearance.UpperLevel = UpperLevelField;

                    // The help text is a format string filled with the labels of the three fields
                    // this switch governs. Renaming one of those labels therefore also changes the
                    // help text.
                    string smallAmountRisersInStoryHelp = string.Format(StairWellInputStrings.ApplyRiserDataToStoryHelp,
                        StairWellInputStrings.AmountRisers, StairWellInputStrings.Rise, StairWellInputStrings.TreadLength);
                    ApplyRiserDataToStory = new BoolField(levelCategory, StairWellInputStrings.ApplyRiserDataToStory, smallAmountRisersInStoryHelp);

                    AmountRisersInput = new BoolField(levelCategory,
                        StairWellInputStrings.AmountRisersInput,
                        StairWellInputStrings.AmountRisersInputHelp)
                        .WithIndentation(true);
                    // Accepts whole numbers from 0 up with a step of 1. The indentation shows it
                    // under the switches above it.
                    AmountRisersInStory = new NumberField(levelCategory,
                        StairWellInputStrings.AmountRisersInStory,
                        StairWellInputStrings.AmountRisersInStoryHelp)
                        .WithRange(0, int.MaxValue)
                        .WithIncrement(1)
                        .WithIndentation(true);
                    // Created disabled, unlike the tread length field below, which is editable but
                    // limited to values of 0 or more.
                    Rise = levelCategory.MeasurementFieldLength(StairWellInputStrings.Rise, StairWellInputStrings.RiseHelp)
                        .WithEnabled(false)
                        .WithHelpImage(HelpImageId.Basic_DimensionsInStairs)
                        .WithIndentation(true);
                    TreadLengthInput = new BoolField(levelCategory,
                        StairWellInputStrings.TreadLengthInput,
                        StairWellInputStrings.TreadLengthInputHelp)
                        .WithIndentation(true);
                    TreadLength = levelCategory.MeasurementFieldLength(StairWellInputStrings.TreadLength, StairWellInputStrings.TreadLengthHelp)
                        .WithRange(0, double.MaxValue)
                        .WithIndentation(true)
                        .WithHelpImage(HelpImageId.Basic_DimensionsInStairs);
                    StepLength = levelCategory.NumberFieldLength(StairWellInputStrings.StepLength, StairWellInputStrings.StepLengthHelp)
                        .WithEnabled(false)
                        .WithIndentation(true);

                    ApplyStairWidthToStory = new BoolField(levelCategory, StairWellInputStrings.ApplyStairWidthToStory, StairWellInputStrings.ApplyStairWidthToStoryHelp);
                    // The cast restores the MeasurementField type after the With… chain. If the
                    // chain ever returned another type, the cast would throw InvalidCastException
                    // while the dialog is being built.
                    StoryStairWidth = (MeasurementField)levelCategory.MeasurementFieldLength(StairWellInputStrings.StairWidth, StairWellInputStrings.StairWidthHelp)
                        .WithRange(0, double.MaxValue)
                        .WithIndentation(true);

                    // The string array binds to the params object array of string.Format through
                    // array covariance, so its four labels fill placeholders {0} to {3} of the
                    // help text.
                    string applyFinishingStoryHelp = string.Format(StairWellInputStrings.ApplyFinishingToStoryHelp, new string[]
                        { StairWellInputStrings.TreadThickness, StairWellInputStrings.RiserThickness, StairWellInputStrings.Nosing, StairWellInputStrings.RiserSlanted});
                    ApplyFinishingDataToStory = new BoolField(levelCategory,  StairWellInputStrings.ApplyFinishingToStory, applyFinishingStoryHelp);

                    // The finishing fields each accept values of 0 or more. Most share the tread
                    // thickness help image; the two "at foot" and "at head" thickness fields use
                    // the different-thickness image instead.
                    StoryTreadThickness = (MeasurementField)levelCategory.MeasurementFieldLength(StairWellInputStrings.TreadThickness, StairWellInputStrings.TreadThicknessHelp)
                        .WithRange(0, double.MaxValue)
                        .WithIndentation(true)
                        .WithHelpImage(HelpImageId.Basic_StairTreadThickness);
                    StoryRiserThickness = (MeasurementField)levelCategory.MeasurementFieldLength(StairWellInputStrings.RiserThickness, StairWellInputStrings.RiserThicknessHelp)
                        .WithRange(0, double.MaxValue)
                        .WithIndentation(true)
                        .WithHelpImage(HelpImageId.Basic_StairTreadThickness);
                    StoryNosing = (MeasurementField)levelCategory.MeasurementFieldLength(StairWellInputStrings.Nosing, StairWellInputStrings.NosingHelp)
                        .WithRange(0, double.MaxValue)
                        .WithIndentation(true)
                        .WithHelpImage(HelpImageId.Basic_StairTreadThickness);
                    StoryRiserSlanted = (MeasurementField)levelCategory.MeasurementFieldLength(StairWellInputStrings.RiserSlanted, StairWellInputStrings.RiserSlantedHelp)
                        .WithRange(0, double.MaxValue)
                        .WithIndentation(true)
                        .WithHelpImage(HelpImageId.Basic_StairTreadThickness);
                    StoryTreadThicknessAtFoot = (MeasurementField)levelCategory.MeasurementFieldLength(StairWellInputStrings.TreadThicknessAtFoot, StairWellInputStrings.TreadThicknessAtFootHelp)
                        .WithRange(0, double.MaxValue)
                        .WithIndentation(true)
                        .WithHelpImage(HelpImageId.Basic_StairDifferentTreadThickness);
                    StoryTreadThicknessAtFootExceedAllowed = (MeasurementField)levelCategory.MeasurementFieldLength(StairWellInputStrings.TreadThicknessAtFootExceedAllowed, StairWellInputStrings.TreadThicknessAtFootExceedAllowedHelp)
                        .WithRange(0, double.MaxValue)
                        .WithIndentation(true)
                        .WithHelpImage(HelpImageId.Basic_StairTreadThickness);
                    StoryTreadThicknessAtHead = (MeasurementField)levelCategory.MeasurementFieldLength(StairWellInputStrings.TreadThicknessAtHead, StairWellInputStrings.TreadThicknessAtHeadHelp)
                        .WithRange(0, double.MaxValue)
                        .WithIndentation(true)
                        .WithHelpImage(HelpImageId.Basic_StairDifferentTreadThickness);

                    // Wall outline switch with its X and Y measurements below it. The standard
                    // layout block further down builds a second, separate pair of fields with the
                    // same labels.
                    StairWellWallOutlineWanted = new BoolField(levelCategory, StairWellInputStrings.StairWellWallOutlineWanted, StairWellInputStrings.StairWellWallOutlineWantedHelp);
                    StairWellWallOutlineX = levelCategory.MeasurementFieldLength(StairWellInputStrings.StairWellWallOutlineX, StairWellInputStrings.StairWellWallOutlineXHelp).WithIndentation(true);
                    StairWellWallOutlineY = levelCategory.MeasurementFieldLength(StairWellInputStrings.StairWellWallOutlineY, StairWellInputStrings.StairWellWallOutlineYHelp).WithIndentation(true);

                    StairWellStandardLayoutWanted = new BoolField(levelCategory, StairWellInputStrings.StairWellStandardLayoutWanted, StairWellInputStrings.StairWellStandardLayoutWantedHelp);
                    // The action passed in comes from
                    // StairWellStandardLayoutTurningDirectionAction, which returns null. The
                    // favorites list offers the two turning directions.
                    StairWellStandardLayoutTurningDirection = new TextWithFavoritesAndActionsField(levelCategory, StairWellInputStrings.StairWellStandardLayoutTurningDirection, StairWellInputStrings.StairWellStandardLayoutTurningDirectionHelp, StairWellStandardLayoutTurningDirectionAction())
                    {
                        Favorites = StairWellStandardLayoutTurningDirectionOptions()
                    };
                    StairWellStandardLayoutTurningDirection.WithIndentation(true);
                    // The cast on null selects the constructor overload that takes an
                    // ActionDescriptor. The layout type field carries no action of its own; the
                    // button is on the apply field further down.
                    StairWellStandardLayoutType = new TextWithFavoritesAndActionsField(levelCategory, StairWellInputStrings.StairWellAssistantLayoutSelection, StairWellInputStrings.StairWellAssistantLayoutSelectionHelp, (ActionDescriptor)null)
                    {
                        Favorites = StairWellLayoutTypeOptions()
                    };
                    StairWellStandardLayoutType.WithIndentation(true);
                    StairWellStandardLayoutWallOutlineX = levelCategory.MeasurementFieldLength(StairWellInputStrings.StairWellWallOutlineX, StairWellInputStrings.StairWellWallOutlineXHelp)
                        .WithIndentation(true);
                    StairWellStandardLayoutWallOutlineY = levelCategory.MeasurementFieldLength(StairWellInputStrings.StairWellWallOutlineY, StairWellInputStrings.StairWellWallOutlineYHelp)
                        .WithIndentation(true);
                    StairWellStandardLayoutWallDistanceA = levelCategory.MeasurementFieldLength(StairWellInputStrings.StairWellStandardLayoutWallDistanceA, StairWellInputStrings.StairWellStandardLayoutWallDistanceAHelp)
                        .WithIndentation(true);
                    StairWellStandardLayoutWallDistanceB = levelCategory.MeasurementFieldLength(StairWellInputStrings.StairWellStandardLayoutWallDistanceB, StairWellInputStrings.StairWellStandardLayoutWallDistanceBHelp)
                        .WithIndentation(true);
                    StairWellStandardLayoutWallDistanceC = levelCategory.MeasurementFieldLength(StairWellInputStrings.StairWellStandardLayoutWallDistanceC, StairWellInputStrings.StairWellStandardLayoutWallDistanceCHelp)
                        .WithIndentation(true);
                    StairWellStandardLayoutStairWidth = levelCategory.MeasurementFieldLength(StairWellInputStrings.StairWellStandardLayoutStairWidth, StairWellInputStrings.StairWellStandardLayoutStairWidthHelp)
                        .WithIndentation(true);
                    StairWellStandardLayoutWallDistanceGap = levelCategory.MeasurementFieldLength(StairWellInputStrings.StairWellStandardLayoutWallDistanceFuge, StairWellInputStrings.StairWellStandardLayoutWallDistanceFugeHelp)
                        .WithIndentation(true);
                    StairWellStandardLayoutFootHeadGap = levelCategory.MeasurementFieldLength(StairWellInputStrings.StairWellStandardLayoutFootHeadGap, StairWellInputStrings.StairWellStandardLayoutFootHeadGapHelp)
                        .WithIndentation(true);
                    // Its action calls StairWellLayoutEventHandler when pressed. The field's Value
                    // is then set to a fixed text from the string table.
                    StairWellStandardLayoutApplyValues = new TextWithFavoritesAndActionsField(levelCategory, StairWellInputStrings.StairWellStandardLayoutApplyValues, StairWellInputStrings.StairWellStandardLayoutApplyValuesHelp, StairWellLayoutAction());
                    StairWellStandardLayoutApplyValues.WithIndentation(true);
                    StairWellStandardLayoutApplyValues.Value = StairWellInputStrings.StairWellStandardLayoutApplyValuesValue;
                    // The string "additionalWallElements" is passed as is, together with the stair
                    // well reached through ParentStairFlights.
                    WallsAsFlexParts = new StrakonAddElementsInCubeDialogField(levelCategory, StairWellInputStrings.WallsAsFlexParts, StairWellInputStrings.WallsAsFlexPartsHelp, Editor.FileType.FiletypeFlexStair, ParentStairFlights.ParentStairWell, "additionalWallElements");

                    LandingsWanted = new BoolField(levelCategory, StairWellInputStrings.LandingsWanted, StairWellInputStrings.LandingsWantedHelp);
                    LandingsCount = new NumberField(levelCategory, StairWellInputStrings.CountLandings, StairWellInputStrings.CountLandingsHelp);
                    LandingsCount.WithIndentation(true);
                    // The start value of 1 is set before the range of 1 or more is applied, so the
                    // value is already inside the range.
                    LandingsCount.Value = 1;
                    LandingsCount.WithRange(1, double.MaxValue);

                    // Runs once LandingsCount and LandingsWanted exist, so the sub-story sets are
                    // built from their start values.
                    UpdateAmountSubStorySets();
                }

                /// <summary>
                /// Gives the turning direction field no action.
                /// </summary>
                internal ActionDescriptor StairWellStandardLayoutTurningDirectionAction()
                {
                    return null;
                }
                /// <summary>
                /// Each entry passes three arguments: a display text, a bitmap and a third value.
                /// The first and third are the same localized string, so the field stores displayed
                /// text and needs the FromData and ToData helpers to map it to stored keys.
                /// </summary>
                internal static ListFieldOptions<string> StairWellStandardLayoutTurningDirectionOptions()
                {
                    return new ListFieldOptions<string>()
                {
                    { StairWellInputStrings.StairWellStandardLayoutTurningDirectionLeft, HelpImageIdResolver.GetBitmap(HelpImageId.Basic_StairwellWalls), StairWellInputStrings.StairWellStandardLayoutTurningDirectionLeft },
                    { StairWellInputStrings.StairWellStandardLayoutTurningDirectionRight, HelpImageIdResolver.GetBitmap(HelpImageId.Basic_StairwellStraight), StairWellInputStrings.StairWellStandardLayoutTurningDirectionRight },
                };
                }
                /// <summary>
                /// Maps the stored key to displayed text. Only the exact, case-sensitive string
                /// "right" gives Right; anything else, including null or "Right", gives Left.
                /// </summary>
                internal static string StairWellStandardLayoutTurningDirectionFieldValueFromData(string data)
                {
                    var fieldValue = StairWellInputStrings.StairWellStandardLayoutTurningDirectionLeft;
                    if (data == "right") fieldValue = StairWellInputStrings.StairWellStandardLayoutTurningDirectionRight;
                    return fieldValue;
                }
                /// <summary>
                /// The inverse of the method above. Only an exact match with the Right display text
                /// gives "right"; every other value, null included, is stored as "left".
                /// </summary>
                internal static string StairWellStandardLayoutTurningDirectionFieldValueToData(string fieldValue)
                {
                    var dataValue = "left";
                    if (fieldValue == StairWellInputStrings.StairWellStandardLayoutTurningDirectionRight) dataValue = "right";
                    return dataValue;
                }

                /// <summary>
                /// Builds the button behind the apply field: a 12x12 arrow icon whose click runs
                /// StairWellLayoutEventHandler on this story set.
                /// </summary>
                internal ActionDescriptor StairWellLayoutAction()
                {
                    return new ActionDescriptor(
                        IconId12X12.Arrow,
                        new EventHandler(StairWellLayoutEventHandler)
                    );
                }
                /// <summary>
                /// Lists the five layout choices: none, one, two opposite, two as L and three as U.
                /// As with the turning direction, the displayed text doubles as the stored field
                /// value.
                /// </summary>
                internal static ListFieldOptions<string> StairWellLayoutTypeOptions()
                {
                    return new ListFieldOptions<string>()
                {
                    { StairWellInputStrings.StairWellAssistantLayoutNone, HelpImageIdResolver.GetBitmap(HelpImageId.Basic_StairwellNone),    StairWellInputStrings.StairWellAssistantLayoutNone },
                    { StairWellInputStrings.StairWellAssistantLayoutOne, HelpImageIdResolver.GetBitmap(HelpImageId.Basic_StairwellStraight),    StairWellInputStrings.StairWellAssistantLayoutOne },
                    { StairWellInputStrings.StairWellAssistantLayoutTwoOpposite, HelpImageIdResolver.GetBitmap(HelpImageId.Basic_StairwellNone),    StairWellInputStrings.StairWellAssistantLayoutTwoOpposite },
                    { StairWellInputStrings.StairWellAssistantLayoutTwoAsL, HelpImageIdResolver.GetBitmap(HelpImageId.Basic_StairwellWalls), StairWellInputStrings.StairWellAssistantLayoutTwoAsL },
                    { StairWellInputStrings.StairWellAssistantLayoutThreeAsU, HelpImageIdResolver.GetBitmap(HelpImageId.Basic_StairwellSeveral), StairWellInputStrings.StairWellAssistantLayoutThreeAsU },
                };
                }
                /// <summary>
                /// Checks the keys one after another, and each later match overwrites the result.
                /// Because the keys differ, at most one applies. Any other input, including
                /// "noLayout", null or an unknown key, falls through to None.
                /// </summary>
                internal static string StairWellStandardLayoutTypeFieldValueFromData(string data)
                {
                    var fieldValue = StairWellInputStrings.StairWellAssistantLayoutNone;
                    if (data == "layoutTypeOne") fieldValue = StairWellInputStrings.StairWellAssistantLayoutOne;
                    if (data == "layoutTypeTwoOpposite") fieldValue = StairWellInputStrings.StairWellAssistantLayoutTwoOpposite;
                    if (data == "layoutTypeTwoAsL") fieldValue = StairWellInputStrings.StairWellAssistantLayoutTwoAsL;
                    if (data == "layoutTypeThreeAsU") fieldValue = StairWellInputStrings.StairWellAssistantLayoutThreeAsU;
                    return fieldValue;
                }
                /// <summary>
                /// The inverse mapping: a value that matches none of the four layout texts,
                /// including the None text, is stored as "noLayout". For example, the TwoAsL text
                /// becomes "layoutTypeTwoAsL", and the method above maps that back to the same
                /// text.
                /// </summary>
                internal static string StairWellStandardLayoutTypeFieldValueToData(string fieldValue)
                {
                    var dataValue = "noLayout";
                    if (fieldValue == StairWellInputStrings.StairWellAssistantLayoutOne) dataValue = "layoutTypeOne";
                    if (fieldValue == StairWellInputStrings.StairWellAssistantLayoutTwoOpposite) dataValue = "layoutTypeTwoOpposite";
                    if (fieldValue == StairWellInputStrings.StairWellAssistantLayoutTwoAsL) dataValue = "layoutTypeTwoAsL";
                    if (fieldValue == StairWellInputStrings.StairWellAssistantLayoutThreeAsU) dataValue = "layoutTypeThreeAsU";
                    return dataValue;
                }

                /// <summary>
                /// Makes every sub-story stair straight with the same width, filling side and
                /// foot/head gap. Returns true if any sub-story reported a change.
                /// </summary>
                private bool _setAllStairsStraightWithData(double width, int fillingSide, double footAndHeadGap)
                {
                    bool modified = false;
                    foreach (var subStory in SubStorySets)
                    {
                        // The non-short-circuit |= makes the call run for every sub-story even
                        // after one has returned true. The flag is true only for the sub-story
                        // with index 1 in the first story.
                        modified |= subStory.StairTypeSelectionField.SetAsStraightStairWithData(
                                width, fillingSide,
                                IsFirstStory() && subStory.SubStoryIndex == 1,
                                footAndHeadGap
                        );
                    }
                    return modified;
                }

                /// <summary>
                /// Applies the same overriding finishing data to each sub-story's stair and returns
                /// true if any reported a change. As above, |= keeps every call running.
                /// </summary>
                private bool _setAllStairsOverridingFinishingData(StairOverridingStoryRiserData stairOverridingStoryRiserData)
                {
                    bool modified = false;
                    foreach (var subStory in SubStorySets)
                    {
                        modified |= subStory.StairTypeSelectionField.SetStairOverridingFinishingData(stairOverridingStoryRiserData);
                    }
                    return modified;
                }

                /// <summary>
                /// Applies the chosen standard layout to this story. It sets the landing count,
                /// rebuilds the model if the number of sets changed, straightens all stairs, runs
                /// the layout calculation on a copy of the field values, writes the result back,
                /// and finally requests a preview.
                /// </summary>
                public void StairWellLayoutEventHandler(object sender, EventArgs ea)
                {
                    // With the None layout chosen, the handler leaves at once: no field, model or
                    // preview is touched.
                    if (StairWellInputStrings.StairWellAssistantLayoutNone == StairWellStandardLayoutType.Value) return;

                    bool modified = false;
                    // Left gives filling side 0. Every other value, including an empty turning
                    // direction field, gives 1.
                    bool left = StairWellInputStrings.StairWellStandardLayoutTurningDirectionLeft == StairWellStandardLayoutTurningDirection.Value;
                    var fillingSide = 1;
                    if (left) fillingSide = 0;
                    var standardLayoutOne = StairWellInputStrings.StairWellAssistantLayoutOne == StairWellStandardLayoutType.Value;
                    var standardLayoutTwoOpposite = StairWellInputStrings.StairWellAssistantLayoutTwoOpposite == StairWellStandardLayoutType.Value;
                    var standardLayoutTwoAsL = StairWellInputStrings.StairWellAssistantLayoutTwoAsL == StairWellStandardLayoutType.Value;
                    var standardLayoutThreeAsU = StairWellInputStrings.StairWellAssistantLayoutThreeAsU == StairWellStandardLayoutType.Value;

                    // The number of sub-story sets follows from the layout: One gives 1,
                    // TwoOpposite or TwoAsL give 2, ThreeAsU gives 3, and any unmatched value
                    // keeps 1.
                    var amountSets = 1;
                    if (standardLayoutTwoOpposite || standardLayoutTwoAsL) amountSets = 2;
                    if (standardLayoutThreeAsU) amountSets = 3;

                    // Landings sit between sets, so there is one less landing than sets. For
                    // ThreeAsU, amountSets is 3, so LandingsWanted becomes true and LandingsCount
                    // becomes 2. For One, they become false and 0.
                    LandingsWanted.Value = (amountSets > 1);
                    LandingsCount.Value = amountSets - 1;
                    // The model is updated here only when the current set count differs from the
                    // wanted one, and before the stairs are straightened. The loop below then
                    // walks SubStorySets as it stands after this update.
                    if (amountSets != SubStorySets.Count)
                    {
                        modified = true;
                        UpdateModel(PropertiesUpdateReason.Change);
                    }

                    // Uses the width and foot/head gap entered in the standard layout block, plus
                    // the filling side worked out above.
                    modified |= _setAllStairsStraightWithData(StairWellStandardLayoutStairWidth.Value, fillingSide, StairWellStandardLayoutFootHeadGap.Value);

                    // The field values are copied into a fresh StairStoryData after the
                    // straightening step, so the calculation sees whatever the fields hold at that
                    // point. Because it is passed by ref, the calculation can change the same
                    // object, and the next step writes it back.
                    var stairStoryData = new StairStoryData();
                    FieldValuesToData(ref stairStoryData);
                    modified |= Stairs.CalculateStairStoryStandardLayout(ref stairStoryData);
                    // Writes the possibly changed data back into the fields, even when the
                    // calculation reported no change.
                    FieldValuesFromData(stairStoryData);

                    // modified is already true when the set count changed above, so in that case
                    // UpdateModel runs a second time here.
                    if (modified) UpdateModel(PropertiesUpdateReason.Change);

                    // The preview is requested whether or not anything changed, by going up
                    // through ParentStairFlights to the owning stair well.
                    ParentStairFlights.ParentStairWell.ActionPreview();
                }

            }

        }

    }

}
