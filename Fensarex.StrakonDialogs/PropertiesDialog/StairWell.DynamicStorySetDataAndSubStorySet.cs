/*
 * Moves one stair story between the dialog's fields and a StairStoryData record, in both
 * directions. FieldValuesFromData fills the story-level fields and each sub-story set. It then
 * hands every sub-story set the landing levels directly below and above it. FieldValuesToData
 * writes the fields back and trims or extends the record's sub-story list to match the dialog's
 * sets. The nested DynamicSubStorySet holds the fields of one flight and its landing, and keeps
 * its riser count in step across the stair type selection and two number fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fensarex.StrakonUtil;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Editor;
using StrakonInterfaces = Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.Geometry2D;
using Fensarex.StrakonInterfaces.DialogConfiguration;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    using Polygon2D = Fensarex.StrakonInterfaces.Geometry2D.Polygon2D;

    public partial class StairWell : FlexStairGeneralTypeModel
    {
        #region subclasses of FlexStair

        #region subclasses StairFlights

        public partial class StairFlights
        {

            #region Dynstoryset

            public partial class DynamicStorySet
            {
                #region Datahandling

                /// <summary>
                /// Loads a stored story into the dialog. Sub-story sets are filled only after their
                /// count is updated, and landing neighbours are linked last, because linking reads
                /// the landing fields that the sub-story load has just set.
                /// </summary>
                internal void FieldValuesFromData(StairStoryData storyData)
                {
                    // An empty or null stored name falls back to the category label, so the name
                    // field never starts blank.
                    if (String.IsNullOrEmpty(storyData.Name))
                        LevelName.Value = LevelCategory.Label;
                    else
                        LevelName.Value = storyData.Name;
                    // The identifier is kept in a field rather than shown, and FieldValuesToData
                    // writes it back unchanged unless ResetGUid has cleared it.
                    _guid = storyData.Guid;

                    // Each level field loads its data and then immediately writes its state into
                    // LowerLevelData or UpperLevelData, so those members match the fields right
                    // after loading.
                    LowerLevelField.FieldValuesFromData(storyData.LowerLevel);
                    LowerLevelField.FieldValuesToData(ref LowerLevelData);

                    UpperLevelField.FieldValuesFromData(storyData.UpperLevel);
                    UpperLevelField.FieldValuesToData(ref UpperLevelData);


                    // Story-wide riser and clearance overrides all come from the one
                    // OverridingStoryRiserData member; FieldValuesToData writes the same members
                    // back.
                    ApplyStoryClearance.Value = storyData.OverridingStoryRiserData.ApplyStoryClearance;
                    ApplyStoryRawClearance.Value = storyData.OverridingStoryRiserData.ApplyStoryRawClearance;
                    ApplyRiserDataToStory.Value = storyData.OverridingStoryRiserData.OverrideStoryRiserData;
                    AmountRisersInput.Value = storyData.OverridingStoryRiserData.AmountRisersInput;
                    AmountRisersInStory.Value = storyData.OverridingStoryRiserData.AmountRisers;
                    Rise.Value = storyData.OverridingStoryRiserData.Rise;
                    TreadLengthInput.Value = storyData.OverridingStoryRiserData.TreadLengthInput;  
                    TreadLength.Value = storyData.OverridingStoryRiserData.TreadLength;

                    // The width and finishing overrides each pair an Apply flag with the values it
                    // governs.
                    ApplyStairWidthToStory.Value = storyData.OverridingStoryRiserData.ApplyStoryStairWidth;
                    StoryStairWidth.Value = storyData.OverridingStoryRiserData.StoryStairWidth;

                    ApplyFinishingDataToStory.Value = storyData.OverridingStoryRiserData.ApplyStoryFinishing;
                    StoryTreadThickness.Value = storyData.OverridingStoryRiserData.StoryTreadThickness;
                    StoryRiserThickness.Value = storyData.OverridingStoryRiserData.StoryRiserThickness;
                    StoryNosing.Value = storyData.OverridingStoryRiserData.StoryNosing;
                    StoryRiserSlanted.Value = storyData.OverridingStoryRiserData.StoryRiserSlanted;
                    StoryTreadThicknessAtFoot.Value = storyData.OverridingStoryRiserData.StoryTreadThicknessAtFoot;
                    StoryTreadThicknessAtFootExceedAllowed.Value = storyData.OverridingStoryRiserData.StoryTreadThicknessAtFootExceedAllowed;
                    StoryTreadThicknessAtHead.Value = storyData.OverridingStoryRiserData.StoryTreadThicknessAtHead;

                    LandingsWanted.Value = storyData.LandingsWanted;
                    LandingsCount.Value = storyData.LandingsCount;

                    //  Im Moment nicht benutzt
                    StairWellWallOutlineWanted.Value = false;
                    // The outline fields are filled here from the general outline values and then
                    // filled again further down from the standard-layout values, so the later
                    // assignment is the one that stays in the fields.
                    StairWellStandardLayoutWallOutlineX.Value = storyData.StairWellWallOutlineX;
                    StairWellStandardLayoutWallOutlineY.Value = storyData.StairWellWallOutlineY;

                    StairWellStandardLayoutWanted.Value = storyData.StairWellStandardLayoutWanted;
                    // Turning direction and layout type pass through conversion helpers on the way
                    // in, and FieldValuesToData applies the matching ToData helpers, so each pair
                    // must stay inverse for a load followed by a save to return the same value.
                    StairWellStandardLayoutTurningDirection.Value = StairWellStandardLayoutTurningDirectionFieldValueFromData(storyData.StairWellStandardLayoutTurningDirection);
                    StairWellStandardLayoutType.Value = StairWellStandardLayoutTypeFieldValueFromData(storyData.StairWellStandardLayoutType);
                    StairWellStandardLayoutWallOutlineX.Value = storyData.StairWellStandardLayoutWallOutlineX;
                    StairWellStandardLayoutWallOutlineY.Value = storyData.StairWellStandardLayoutWallOutlineY;
                    StairWellStandardLayoutWallDistanceA.Value = storyData.StairWellStandardLayoutWallDistanceA;
                    StairWellStandardLayoutWallDistanceB.Value = storyData.StairWellStandardLayoutWallDistanceB;
                    StairWellStandardLayoutWallDistanceC.Value = storyData.StairWellStandardLayoutWallDistanceC;
                    StairWellStandardLayoutStairWidth.Value = storyData.StairWellStandardLayoutStairWidth;
                    StairWellStandardLayoutWallDistanceGap.Value = storyData.StairWellStandardLayoutWallDistanceGap;
                    StairWellStandardLayoutFootHeadGap.Value = storyData.StairWellStandardLayoutFootHeadGap;

                    // The walls sub-field loads its own part of the record.
                    WallsAsFlexParts.FieldValuesFromData(storyData.WallsAsFlexParts);


                    // The number of sub-story sets is brought up to date before the loop below,
                    // which indexes SubStorySets by the same position as storyData.SubStories.
                    // SubStorySets must therefore hold at least as many entries as the stored
                    // list, or the indexing fails.
                    UpdateAmountSubStorySets();

                    for (int i = 0; i < storyData.SubStories.Count; i++)
                    {
                        StairSubStoryData subStoryData = storyData.SubStories[i];
                        SubStorySets[i].FieldValuesFromData(subStoryData);
                    }

                    // This runs after the sub-story sets are filled, so it acts on the sets just
                    // loaded and not on their earlier state.
                    _setAllStairsOverridingFinishingData(storyData.OverridingStoryRiserData);

                    // Both holders are created once and filled again on every pass through the
                    // loop below.
                    StrakonInterfaces.DialogConfiguration.StairLandingLevelData upperAdjacentLayer;
                    StrakonInterfaces.DialogConfiguration.StairLandingLevelData lowerAdjacentLayer;

                    upperAdjacentLayer = new StairLandingLevelData();
                    lowerAdjacentLayer = new StairLandingLevelData();

                    // Links each sub-story to its neighbouring levels. The first set's lower bound
                    // is the story's lower level, and the last set's upper bound is the story's
                    // upper level. Between them, the upper bound of set i is the landing level of
                    // set i+1. With three sets the chain is: set 0 goes from lower level to
                    // landing of set 1, set 1 from landing of 1 to landing of 2, set 2 from
                    // landing of 2 to upper level. The landing field of set 0 is never read here.
                    for (int i = 0; i < SubStorySets.Count; i++)
                    {
                        // With a single set, it is both first and last and spans directly from
                        // lower to upper level.
                        bool f_isFirstStory = i == 0;
                        int iUpperLevel = i + 1;
                        bool f_isLastStory = iUpperLevel >= SubStorySets.Count;

                        if (f_isFirstStory)
                        {
                            LowerLevelField.FieldValuesToData(ref lowerAdjacentLayer);
                        }
                        else
                        {
                            SubStorySets[i].LandingLevelField.FieldValuesToData(ref lowerAdjacentLayer);
                        }

                        if (f_isLastStory)
                        {
                            UpperLevelField.FieldValuesToData(ref upperAdjacentLayer);
                        }
                        else
                        {
                            SubStorySets[iUpperLevel].LandingLevelField.FieldValuesToData(ref upperAdjacentLayer);
                        }

                        // Called once per set, after both bounds for that position have been
                        // written.
                        SubStorySets[i].SetLandingData(lowerAdjacentLayer, upperAdjacentLayer);
                    }
                }

                /// <summary>
                /// Writes the dialog state into storyData. The caller's record is updated in place,
                /// and its SubStories list is replaced by a fresh list sized to the dialog's sets.
                /// </summary>
                internal void FieldValuesToData(ref StairStoryData storyData)
                {
                    storyData.Name = LevelName.Value;
                    storyData.Guid = _guid;
                    // The member is copied to a local, filled by reference and assigned back,
                    // which makes the by-ref call possible whatever kind of member LowerLevel is;
                    // the same pattern is used for UpperLevel and WallsAsFlexParts.
                    var tmpLowerLevel = storyData.LowerLevel;
                    LowerLevelField.FieldValuesToData(ref tmpLowerLevel);
                    storyData.LowerLevel = tmpLowerLevel;
                    var tmpUpperLevel = storyData.UpperLevel;
                    UpperLevelField.FieldValuesToData(ref tmpUpperLevel);
                    storyData.UpperLevel = tmpUpperLevel;

                    storyData.OverridingStoryRiserData.ApplyStoryClearance = ApplyStoryClearance.Value;
                    storyData.OverridingStoryRiserData.ApplyStoryRawClearance = ApplyStoryRawClearance.Value;
                    storyData.OverridingStoryRiserData.OverrideStoryRiserData = ApplyRiserDataToStory.Value;
                    storyData.OverridingStoryRiserData.AmountRisersInput = AmountRisersInput.Value;
                    // The riser count goes through Convert.ToInt32, while the landings count below
                    // uses a plain cast. For a floating-point field these differ: conversion
                    // rounds (halves to even), and the cast drops the fraction, so 12.6 becomes 13
                    // here but 12 with a cast.
                    storyData.OverridingStoryRiserData.AmountRisers = Convert.ToInt32(AmountRisersInStory.Value);
                    storyData.OverridingStoryRiserData.Rise = Rise.Value;
                    storyData.OverridingStoryRiserData.TreadLengthInput = TreadLengthInput.Value; 
                    storyData.OverridingStoryRiserData.TreadLength = TreadLength.Value;  

                    storyData.OverridingStoryRiserData.ApplyStoryStairWidth = ApplyStairWidthToStory.Value;
                    storyData.OverridingStoryRiserData.StoryStairWidth = StoryStairWidth.Value;

                    storyData.OverridingStoryRiserData.ApplyStoryFinishing = ApplyFinishingDataToStory.Value;
                    storyData.OverridingStoryRiserData.StoryTreadThickness = StoryTreadThickness.Value;
                    storyData.OverridingStoryRiserData.StoryRiserThickness = StoryRiserThickness.Value;
                    storyData.OverridingStoryRiserData.StoryNosing = StoryNosing.Value;
                    storyData.OverridingStoryRiserData.StoryRiserSlanted = StoryRiserSlanted.Value;
                    storyData.OverridingStoryRiserData.StoryTreadThicknessAtFoot = StoryTreadThicknessAtFoot.Value;
                    storyData.OverridingStoryRiserData.StoryTreadThicknessAtFootExceedAllowed = StoryTreadThicknessAtFootExceedAllowed.Value; 
                    storyData.OverridingStoryRiserData.StoryTreadThicknessAtHead = StoryTreadThicknessAtHead.Value;

                    storyData.LandingsWanted = LandingsWanted.Value;
                    storyData.LandingsCount = (int)LandingsCount.Value;

                    //  Im Moment nicht benutzt
                    storyData.StairWellWallOutlineWanted = false;
                    storyData.StairWellWallOutlineX = 0.0;
                    storyData.StairWellWallOutlineY = 0.0;

                    // The standard-layout values are stored as entered, even when
                    // StairWellStandardLayoutWanted is false.
                    storyData.StairWellStandardLayoutWanted = StairWellStandardLayoutWanted.Value;
                    // Uses the ToData counterparts of the helpers used in FieldValuesFromData.
                    storyData.StairWellStandardLayoutTurningDirection = StairWellStandardLayoutTurningDirectionFieldValueToData(StairWellStandardLayoutTurningDirection.Value);
                    storyData.StairWellStandardLayoutType = StairWellStandardLayoutTypeFieldValueToData(StairWellStandardLayoutType.Value);
                    storyData.StairWellStandardLayoutWallOutlineX = StairWellStandardLayoutWallOutlineX.Value;
                    storyData.StairWellStandardLayoutWallOutlineY = StairWellStandardLayoutWallOutlineY.Value;
                    storyData.StairWellStandardLayoutWallDistanceA = StairWellStandardLayoutWallDistanceA.Value;
                    storyData.StairWellStandardLayoutWallDistanceB = StairWellStandardLayoutWallDistanceB.Value;
                    storyData.StairWellStandardLayoutWallDistanceC = StairWellStandardLayoutWallDistanceC.Value;
                    storyData.StairWellStandardLayoutStairWidth = StairWellStandardLayoutStairWidth.Value;
                    storyData.StairWellStandardLayoutWallDistanceGap = StairWellStandardLayoutWallDistanceGap.Value;
                    storyData.StairWellStandardLayoutFootHeadGap = StairWellStandardLayoutFootHeadGap.Value;

                    var tmpWallsAsFlexParts = storyData.WallsAsFlexParts;
                    WallsAsFlexParts.FieldValuesToData(ref tmpWallsAsFlexParts);
                    storyData.WallsAsFlexParts = tmpWallsAsFlexParts;


                    Polygon2D tmpStoryOrigin = storyData.StoryOrigin;
                    storyData.StoryOrigin = tmpStoryOrigin;



                    // Works on a copy of the stored list. The dialog's set count decides the
                    // result. Example: four stored and two sets leaves entries 0 and 1; one stored
                    // and three sets keeps entry 0 and appends two new records.
                    List<StairSubStoryData> subStories = storyData.SubStories.ToList();

                    // remove subStories which don't appear in dialog list
                    if (subStories.Count > SubStorySets.Count)
                        subStories.RemoveRange(SubStorySets.Count, subStories.Count - SubStorySets.Count);

                    // add or override subStories from dialog list
                    for (int i = 0; i < SubStorySets.Count; i++)
                    {
                        // add remaining substories from dialog list but not yet in data list
                        if (subStories.Count < i + 1)
                            subStories.Add(new StairSubStoryData());

                        // Each entry, old or newly created, is handed by reference to the set at
                        // the same position.
                        StairSubStoryData subStoryData = subStories[i];
                        SubStorySets[i].FieldValuesToData(ref subStoryData);
                    }
                    // The rebuilt list replaces the original only after every set has written its
                    // data.
                    storyData.SubStories = subStories;
                }

                /// <summary>
                /// Clears the kept identifier, so the next FieldValuesToData writes the cleared
                /// value instead of the one loaded from data.
                /// </summary>
                internal void ResetGUid()
                {
                    _guid = "";
                }

                /// <summary>
                /// Passes the placement list to every sub-story's placement field and reports
                /// whether any of them changed; with no sets it returns false.
                /// </summary>
                internal bool UpdatePlacementData(StairPlacementDataList spdl)
                {
                    bool changed = false;
                    // The |= operator does not short-circuit, so every set is updated even after
                    // an earlier one has already reported a change.
                    foreach (var item in SubStorySets)
                        changed |= item.StairPlacement.UpdatePlacementData(spdl);
                    return changed;
                }

                #endregion

                #region DynamicSubStorySet

                public partial class DynamicSubStorySet
                {
                    /// <summary>
                    /// Both indices are set only through the constructor via the private property
                    /// setters.
                    /// </summary>
                    private int _subStoryIndex = 0;
                    private int _storyIndex = 0;


                    /// <summary>
                    /// Read by the parent story while linking landings: set i+1's landing level
                    /// becomes set i's upper bound.
                    /// </summary>
                    public StairLandingLevelDialogTextField LandingLevelField = null;

                    public PropertiesCategory SubStairCategory = null;
                    public StrakonPlaceElementsInCubeDialogField StairPlacement = null;
                    public StrakonInterfaces.DialogConfiguration.StairTypeSelectionAndActionField StairTypeSelectionField = null;
                    public TextField StairItemDescriptorField = null;
                    /// <summary>
                    /// AmountRisersField and AmountRisersFieldMirror are both updated by the
                    /// AmountRisersInSubStory setter; either may be null and is then skipped.
                    /// </summary>
                    NumberField GoingInfo = null;
                    NumberField AmountRisersField = null;
                    internal NumberField AmountRisersFieldMirror = null;
                    /// <summary>
                    /// Last known riser count, used when the stair type selection gives no positive
                    /// value.
                    /// </summary>
                    private int _amountRisers = 0;

                    public PropertiesCategory SubLandingCategory = null;
                    public PolygonInputDialogField LandingPolygonField = null;
                    public StrakonMaterialField LandingScreedMaterialField = null;
                    public StrakonMaterialField LandingSlabMaterialField = null;
                    public PrefabSettingsModel.PartTypeAdministrationField LandingPartTypeField = null;
                    public PrefabSettingsModel.PartTypeAdministrationField LandingScreedPartTypeField = null;

                    /// <summary>
                    /// Starts with exactly one default vertex, while LandingPolygonData below
                    /// starts with no vertices.
                    /// </summary>
                    public Polygon2D StairStartingPointData = new Polygon2D()
                    {
                        Vertex = new List<Point2D> { 
                            new Point2D() // update handled in FieldValuesToData()
                        }
                    };



                    StrakonInterfaces.DialogConfiguration.StairTypeSelectionData _stairData = new StrakonInterfaces.DialogConfiguration.StairTypeSelectionData();

                    public Polygon2D LandingPolygonData = new Polygon2D()
                    {
                        Vertex = new List<Point2D> {
                            // update handled in FieldValuesToData()
                        }
                    };


                    /// <summary>
                    /// Gives access to the sibling sets and the owning flights object, used by
                    /// ActionCopyStairFrom and IsLastSubStory.
                    /// </summary>
                    private DynamicStorySet ParentStory = null;


                    /// <summary>
                    /// Public read, private write: outside code can see the indices but cannot
                    /// renumber a set.
                    /// </summary>
                    public int SubStoryIndex
                    {
                        get
                        {
                            return _subStoryIndex;
                        }
                        private set
                        {
                            _subStoryIndex = value;
                        }
                    }

                    public int StoryIndex
                    {
                        get
                        {
                            return _storyIndex;
                        }
                        private set
                        {
                            _storyIndex = value;
                        }
                    }

                    /// <summary>
                    /// The stair type selection is the preferred source. A positive count from it
                    /// replaces the cached value, while zero or a negative count leaves the cache
                    /// as it was. Example: cache 12, selection returns 0, result 12; selection
                    /// returns 14, result 14 and the cache becomes 14.
                    /// </summary>
                    public int AmountRisersInSubStory
                    {
                        get
                        {
                            if (StairTypeSelectionField != null)
                            {
                                int steps = StairTypeSelectionField.GetAmountRisers();
                                if (steps > 0)                                
                                    _amountRisers = steps;
                            }
                            return _amountRisers;
                        }
                        // The value is pushed to every attached field so that all three show the
                        // same count, and a field that is still null is skipped.
                        set
                        {
                            _amountRisers = value;
                            if (StairTypeSelectionField != null)
                                StairTypeSelectionField.SetAmountRisers(value);
                            if (AmountRisersField != null)
                                AmountRisersField.Value = value;
                            if (AmountRisersFieldMirror != null)
                                AmountRisersFieldMirror.Value = value;
                        }
                    }

                    /// <summary>
                    /// Indices and parent are assigned before Fill runs, so they are already set
                    /// while Fill builds the fields.
                    /// </summary>
                    public DynamicSubStorySet(PropertiesCategory parentLevelCategory, PropertiesCategory parentStairCategory, int indexStory, int indexSubStory, DynamicStorySet parentStory)
                    {
                        StoryIndex = indexStory;
                        SubStoryIndex = indexSubStory;
                        ParentStory = parentStory;
                        Fill(parentLevelCategory, parentStairCategory);
                    }


                    #region ActionHandling

                    /// <summary>
                    /// Hands this set to the owning flights object, which does the copying.
                    /// </summary>
                    internal void ActionCopyStairFrom()
                    {
                        ParentStory.ParentStairFlights.CopyDynamicSubStorySetSameAs(this);
                    }


                    #endregion

                    /// <summary>
                    /// Compares the parent's set count with this set's index. With three sets, only
                    /// a set whose SubStoryIndex is 3 counts as last.
                    /// </summary>
                    internal bool IsLastSubStory()
                    {
                        return ParentStory.SubStorySets.Count == this.SubStoryIndex;
                    }
                }

                #endregion
            }
            #endregion

        }

        #endregion

        #endregion
    }
}
