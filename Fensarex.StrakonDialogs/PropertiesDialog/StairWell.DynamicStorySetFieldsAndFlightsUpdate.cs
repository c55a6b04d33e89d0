/*
 * Keeps the story and landing heights of a multi-story stair well consistent while the properties
 * dialog is edited, and lets one flight's settings be copied onto another. Each story set appends
 * itself to its parent's Sets list when it is constructed, so list order is story order, and it
 * can seed its upper level from the story below plus a clearance. On an update, UpdateModel first
 * calls UpdateStorySets if the story count changed. CoordinateHeights then shifts levels by one
 * delta for an edited lowest level or clearance, ties each story boundary to the upper story's
 * lower level, and chains minimum heights. Afterwards each story's lower level is copied from the
 * previous story's upper level, and repeated flight names are reported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Geometry;
using Fensarex.Imagery;
using Fensarex.StrakonUtil;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.Util;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public partial class StairWell : FlexStairGeneralTypeModel
    {
        public partial class StairFlights
        {
            /// <summary>
            /// Each story has clearance at the lower level, materials and relative height data, template for number of flights for stairs located within.
            /// </summary>
            public partial class DynamicStorySet
            {
                /// <summary>
                /// Story number passed to the constructor; the same number is formatted into both
                /// category labels.
                /// </summary>
                private int Index = 0;
                /// <summary>
                /// Owning StairFlights. ActionCopyLevelFrom goes through it, so the copy can reach
                /// every story in Sets.
                /// </summary>
                internal StairFlights ParentStairFlights;
                public PropertiesCategory LevelCategory;
                private string _guid;
                public TextField LevelName;
                /// <summary>
                /// Level for lowest lying finished floor/base level of this story
                /// </summary>
                public StairLandingLevelDialogTextField LowerLevelField;
                /// <summary>
                /// Level at the top of the story. StairFlights.UpdateModel copies its values into
                /// the next story's LowerLevelField, and marks its underside as externally fixed
                /// whenever either clearance is applied.
                /// </summary>
                public StairLandingLevelDialogTextField UpperLevelField;
                /// <summary>
                /// Check to apply the story clearance below.
                /// </summary>
                public BoolField ApplyStoryClearance;
                /// <summary>
                /// Clear height between the finished floor of the lower level and the underside of the upper level.
                /// </summary>
                public ClearanceField StoryClearance;
                /// <summary>
                /// Check to apply the raw clearance below.
                /// </summary>
                public BoolField ApplyStoryRawClearance;
                /// <summary>
                /// Clear height between the raw floor of the lower level and the underside of the upper level.
                /// </summary>
                public ClearanceField StoryRawClearance;
                /// <summary>
                /// Flights within the story. From index 1 on, each entry's LandingLevelField is an
                /// intermediate landing that the height shifts move and the minimum-height chain
                /// includes; entry 0's landing field is never used there.
                /// </summary>
                public List<DynamicStorySet.DynamicSubStorySet> SubStorySets = new List<DynamicSubStorySet>();
                public PropertiesCategory StairCategory;
                private BoolField ApplyRiserDataToStory;
                private BoolField AmountRisersInput;
                internal NumberField AmountRisersInStory;
                private NumberField Rise;
                /// <summary>
                /// Input whether to use the value in Step Length or Tread Length  for calculation
                /// </summary>
                private BoolField TreadLengthInput;
                private NumberField TreadLength;
                private NumberField StepLength;
                private BoolField ApplyStairWidthToStory;
                private MeasurementField StoryStairWidth;
                private BoolField ApplyFinishingDataToStory;
                private MeasurementField StoryTreadThickness;
                private MeasurementField StoryRiserThickness;
                private MeasurementField StoryNosing;
                private MeasurementField StoryRiserSlanted;
                private MeasurementField StoryTreadThicknessAtFoot;
                private MeasurementField StoryTreadThicknessAtFootExceedAllowed;
                private MeasurementField StoryTreadThicknessAtHead;

                /// <summary>
                /// Working copies of the story's bounding levels. They are seeded in the
                /// constructor and rewritten from LowerLevelField and UpperLevelField after every
                /// clearance-driven height shift.
                /// </summary>
                public StairLandingLevelData LowerLevelData = new StairLandingLevelData();
                public StairLandingLevelData UpperLevelData = new StairLandingLevelData();

                public BoolField LandingsWanted;
                public NumberField LandingsCount;
                public BoolField StairWellWallOutlineWanted;
                public NumberField StairWellWallOutlineX;
                public NumberField StairWellWallOutlineY;
                public BoolField StairWellStandardLayoutWanted;
                private bool _standardLayoutWantedOptionActivatedAndInitialised = false;
                public TextWithFavoritesAndActionsField StairWellStandardLayoutTurningDirection;
                public TextWithFavoritesAndActionsField StairWellStandardLayoutType;
                public NumberField StairWellStandardLayoutWallOutlineX;
                public NumberField StairWellStandardLayoutWallOutlineY;
                public NumberField StairWellStandardLayoutWallDistanceA;
                public NumberField StairWellStandardLayoutWallDistanceB;
                public NumberField StairWellStandardLayoutWallDistanceC;
                public NumberField StairWellStandardLayoutWallDistanceGap;
                public NumberField StairWellStandardLayoutStairWidth;
                public NumberField StairWellStandardLayoutFootHeadGap;
                public TextWithFavoritesAndActionsField StairWellStandardLayoutApplyValues;
                public StrakonAddElementsInCubeDialogField WallsAsFlexParts;
                /// <summary>
                /// Builds the level and stair categories for story indexStory and appends the new
                /// set to parent.Sets, so callers must not add it again. When lowerLevelData is
                /// given it becomes this story's lower level; without it, both level data objects
                /// keep their defaults. Fill runs last, once ParentStairFlights and the list entry
                /// are in place.
                /// </summary>
                public DynamicStorySet(PropertiesCategory levelRootCategory, PropertiesModel parentModel, StairFlights parent, int indexStory, string help, StairLandingLevelData lowerLevelData, double previousStoryClearance)
                {
                    _guid = "";
                    Index = indexStory;
                    string nr = string.Format(StairWellInputStrings.IndividualStoryNumbered, indexStory);
                    LevelCategory = new PropertiesCategory(levelRootCategory, nr, help);
                    LevelCategory.WithActionDescriptors(new List<CategoryActionDescriptor>(){
                    new CategoryActionDescriptor(IconId12X12.DuplicatePage, ActionCopyLevelFrom){Enabled = true, HelpText = StairWellInputStrings.CopyStorySameAsToolTip}});
                    if (lowerLevelData != null)
                    {
                        LowerLevelData.SimpleCopy(lowerLevelData);
                        // The upper level is seeded only when the clearance exceeds 0.2. A zero,
                        // negative or smaller clearance leaves UpperLevelData at its default even
                        // though LowerLevelData was copied.
                        if (previousStoryClearance > 0.2)
                        {
                            UpperLevelData.SimpleCopy(lowerLevelData);
                            // Slab and screed thicknesses come from the copied lower data.
                            // Example: lower finished floor 0.00, clearance 2.50 and slab 0.20
                            // give a raw floor of 2.70; a screed of 0.05 then puts the finished
                            // floor at 2.75.
                            UpperLevelData.DatumRawFloor = LowerLevelData.DatumFinishedFloor + previousStoryClearance + UpperLevelData.SlabThickness;
                            UpperLevelData.DatumFinishedFloor = UpperLevelData.DatumRawFloor + UpperLevelData.ScreedThickness;
                        }
                    }
                    nr = string.Format(StairWellInputStrings.IndividualStoryStairsNumbered, indexStory);
                    StairCategory = new PropertiesCategory(parentModel, nr, help);
                    ParentStairFlights = parent;
                    parent.Sets.Add(this);
                    Fill(LevelCategory, StairCategory);
                }
                /// <summary>
                /// Bound to the category's duplicate action. It delegates to the parent because
                /// choosing a source story needs all of Sets.
                /// </summary>
                internal void ActionCopyLevelFrom()
                {
                    ParentStairFlights.CopyDynamicStorySetSameAs(this);
                }
            }

            /// <summary>
            /// The order of steps matters. Story sets must exist before heights are coordinated.
            /// CoordinateHeights writes each upper level from the next story's lower level before
            /// this loop copies upper levels back down, so both sides of a boundary agree when each
            /// set's own UpdateModel runs.
            /// </summary>
            internal void UpdateModel(PropertiesUpdateReason updateReason)
            {
                if (updateReason.HasFlag(PropertiesUpdateReason.Change) && Count.Changed)
                {
                    UpdateStorySets();
                }
                CoordinateHeights(updateReason);

                StairLandingLevelDialogTextField prev = null;
                foreach (StairFlights.DynamicStorySet set in Sets)
                {
                    // Every story after the first takes all values of the previous story's upper
                    // level as its lower level, including whether the underside is externally
                    // fixed.
                    if (prev is not null)
                    {
                        StairLandingLevelData tmpData = new StairLandingLevelData();
                        prev.FieldValuesToData(ref tmpData);
                        set.LowerLevelField.FieldValuesFromData(tmpData);
                        set.LowerLevelField.DatumUndersideExternallyFixed = prev.DatumUndersideExternallyFixed;
                    }
                    // The first story's lower level is the base of the stair well and has no
                    // neighbour below, so all three of its fixed flags are cleared.
                    if (prev is null)
                    {
                        set.LowerLevelField.DatumFinishedFloorExternallyFixed = false;
                        set.LowerLevelField.DatumRawFloorExternallyFixed = false;
                        set.LowerLevelField.DatumUndersideExternallyFixed = false;
                    }
                    // An applied finished or raw clearance pins the underside of the upper level.
                    set.UpperLevelField.DatumUndersideExternallyFixed = set.ApplyStoryClearance.Value || set.ApplyStoryRawClearance.Value;
                    set.UpdateModel(updateReason);
                    // prev is set after set.UpdateModel, so the next story copies this upper level
                    // as this story's own update left it.
                    prev = set.UpperLevelField;
                }
                // The result is discarded; repeated names are reported on the fields themselves.
                CheckStairNamesUnique();
            }
            /// <summary>
            /// Walks every flight of every story in order. The first occurrence of a name passes
            /// and only later ones are reported, so names A, B, A flag only the third. Returns true
            /// when no name repeats.
            /// </summary>
            private bool CheckStairNamesUnique()
            {
                HashSet<string> taken = new HashSet<string>();
                HashSet<string> bad = new HashSet<string>();
                foreach (var story in Sets)
                {
                    foreach (var subStory in story.SubStorySets)
                    {
                        var id = subStory.StairItemDescriptorField.Value;
                        // Each UniqueFileNameValidator is handed the shared taken set at the point
                        // the walk reaches its flight.
                        if (subStory.StairItemDescriptorField.Validator is UniqueFileNameValidator)
                        {
                            ((UniqueFileNameValidator)subStory.StairItemDescriptorField.Validator).SetTakenNames(taken);
                        }
                        if (taken.Contains(id))
                        {
                            bad.Add(id);
                            StairInputModel.MessageToReport(subStory.StairItemDescriptorField, StairWellInputStrings.ErrorStairNameRepeated);
                        }
                        taken.Add(id);
                    }
                }
                return bad.Count == 0;

            }
            /// <summary>
            /// Keeps the first story's clearance constant when its lower level is edited. The
            /// difference between the clearance value and the height it now measures is added to
            /// every level above. Only an edit to the first story's lower level can start this
            /// shift.
            /// </summary>
            private void CheckChangeInLowestLevel(PropertiesUpdateReason updateReason)
            {
                if (updateReason.HasFlag(PropertiesUpdateReason.Change))
                {
                    // A set, so no field can be collected twice before the delta is applied.
                    SortedSet<StairLandingLevelDialogTextField> changeDomain = new SortedSet<StairLandingLevelDialogTextField>();
                    bool change = false;
                    double delta = 0;
                    Unit unit = null;
                    foreach (StairFlights.DynamicStorySet set in Sets)
                    {
                        if (set.IsFirstStory())
                        {
                            // Only an edit whose ChangeKind includes ControlsInput counts.
                            if (set.LowerLevelField.Changed && set.LowerLevelField.ChangeKind.HasFlag(ChangeKinds.ControlsInput))
                            {
                                // When raw clearance is applied it is measured from the raw floor.
                                // Otherwise the finished clearance is used, even if
                                // ApplyStoryClearance is off.
                                if (set.ApplyStoryRawClearance.Value)
                                {
                                    double currentClearance = set.StoryRawClearance.UpperLevel.datumUndersideLanding() - set.StoryRawClearance.LowerLevel.datumRawFloor();
                                    // Example: clearance 2.50, with the lower finished floor
                                    // raised from 0.00 to 0.10, measures 2.40, so delta is +0.10
                                    // and every level above rises by 0.10. Differences within
                                    // 0.001 are ignored.
                                    delta = set.StoryRawClearance.Value - currentClearance;
                                    if (Math.Abs(delta) > 0.001)
                                    {
                                        change = true;
                                        int count = changeDomain.Count();
                                        unit = set.StoryRawClearance.Unit;
                                    }
                                }
                                else
                                {
                                    double currentClearance = set.StoryClearance.UpperLevel.datumUndersideLanding() - set.StoryClearance.LowerLevel.datumFinishedFloor();
                                    delta = set.StoryClearance.Value - currentClearance;
                                    if (Math.Abs(delta) > 0.001)
                                    {
                                        change = true;
                                        int count = changeDomain.Count();
                                        unit = set.StoryClearance.Unit;
                                    }
                                }
                            }
                            // Returns as soon as the first story yields no shift. Later stories
                            // are collected only once a shift exists.
                            if (!change) return;
                        }
                        if (change)
                        {
                            // The first story's lower level holds the edited value itself and is
                            // not shifted. Later lower levels, landings from the second flight on,
                            // and all upper levels move.
                            if (!set.IsFirstStory())
                            {
                                changeDomain.Add(set.LowerLevelField);
                            }
                            if (set.SubStorySets.Count > 1)
                            {
                                for (int i = 1; i < set.SubStorySets.Count; i++)
                                {
                                    StairLandingLevelDialogTextField lowerlevel = set.SubStorySets[i].LandingLevelField;
                                    changeDomain.Add(lowerlevel);
                                }
                            }
                            changeDomain.Add(set.UpperLevelField);
                        }
                    }
                    foreach (var field in changeDomain)
                    {
                        field.AddDelta(delta, unit);
                    }
                    // Syncs LowerLevelData and UpperLevelData with the shifted fields.
                    if (change)
                    {
                        foreach (StairFlights.DynamicStorySet set in Sets)
                        {
                            set.LowerLevelField.FieldValuesToData(ref set.LowerLevelData);
                            set.UpperLevelField.FieldValuesToData(ref set.UpperLevelData);
                        }
                    }
                }
            }
            /// <summary>
            /// Moves everything above a story whose clearance was edited, so the new clearance is
            /// met. Only the first story in order whose clearance edit yields a delta counts. For
            /// that story only its upper level moves; for every later story, its lower level,
            /// intermediate landings and upper level move by the same delta.
            /// </summary>
            private void CheckChangeInClearance(PropertiesUpdateReason updateReason)
            {
                if (updateReason.HasFlag(PropertiesUpdateReason.Change))
                {
                    List<StairLandingLevelDialogTextField> changeDomain = new List<StairLandingLevelDialogTextField>();
                    bool change = false;
                    double delta = 0;
                    Unit unit = null;
                    foreach (StairFlights.DynamicStorySet set in Sets)
                    {
                        if (!change)
                        {
                            // A moved lower level marks each applied clearance as changed, so the
                            // clearance is checked again against the new height.
                            if (set.LowerLevelField.Changed)
                            {
                                if (set.ApplyStoryClearance.Value)
                                {
                                    set.StoryClearance.Changed = true;
                                }
                                if (set.ApplyStoryRawClearance.Value)
                                {
                                    set.StoryRawClearance.Changed = true;
                                }
                            }
                            // Here the edit kind must equal ControlsInput exactly, unlike the flag
                            // test used for the lowest level.
                            if (set.StoryClearance.Enabled && set.StoryClearance.Changed && set.StoryClearance.ChangeKind == ChangeKinds.ControlsInput)
                            {
                                double currentClearance = set.StoryClearance.UpperLevel.datumUndersideLanding() - set.StoryClearance.LowerLevel.datumFinishedFloor();
                                // Example: story 2's clearance is set to 2.60 while it measures
                                // 2.50, giving delta +0.10. Story 2's upper level and all levels
                                // of story 3 and above then rise by 0.10.
                                delta = set.StoryClearance.Value - currentClearance;
                                if (Math.Abs(delta) > 0.001)
                                {
                                    change = true;
                                    int count = changeDomain.Count();
                                    unit = set.StoryClearance.Unit;
                                    changeDomain.Add(set.UpperLevelField);
                                    // continue keeps this story's own lower level and landings out
                                    // of the shift. If the finished clearance produces a delta,
                                    // the raw clearance check is skipped.
                                    continue;
                                }
                            }
                            if (set.StoryRawClearance.Enabled && set.StoryRawClearance.Changed && set.StoryRawClearance.ChangeKind == ChangeKinds.ControlsInput)
                            {
                                double currentClearance = set.StoryRawClearance.UpperLevel.datumUndersideLanding() - set.StoryRawClearance.LowerLevel.datumRawFloor();
                                delta = set.StoryRawClearance.Value - currentClearance;
                                if (Math.Abs(delta) > 0.001)
                                {
                                    change = true;
                                    int count = changeDomain.Count();
                                    unit = set.StoryRawClearance.Unit;
                                    changeDomain.Add(set.UpperLevelField);
                                    continue;
                                }
                            }
                        }
                        // Once a delta is found, clearance edits in later stories are not examined
                        // during this update.
                        if (change)
                        {
                            changeDomain.Add(set.LowerLevelField);
                            if (set.SubStorySets.Count > 1)
                            {
                                for (int i = 1; i < set.SubStorySets.Count; i++)
                                {
                                    StairLandingLevelDialogTextField lowerlevel = set.SubStorySets[i].LandingLevelField;
                                    changeDomain.Add(lowerlevel);
                                }
                            }
                            changeDomain.Add(set.UpperLevelField);
                        }
                    }
                    for (int i = 0; i < changeDomain.Count; i++)
                    {
                        changeDomain[i].AddDelta(delta, unit);
                    }
                    if (change)
                    {
                        foreach (StairFlights.DynamicStorySet set in Sets)
                        {
                            set.LowerLevelField.FieldValuesToData(ref set.LowerLevelData);
                            set.UpperLevelField.FieldValuesToData(ref set.UpperLevelData);
                        }
                    }
                }
            }
            /// <summary>
            /// Runs the two delta-based shifts first, then, on a Change, builds one ordered chain
            /// of level fields from the bottom up. The chain holds, per story, its lower level, its
            /// landings from the second flight on, and its upper level. It then constrains each
            /// field by the one below it.
            /// </summary>
            private void CoordinateHeights(PropertiesUpdateReason updateReason)
            {
                CheckChangeInLowestLevel(updateReason);
                CheckChangeInClearance(updateReason);
                if (updateReason.HasFlag(PropertiesUpdateReason.Change))
                {
                    List<StairLandingLevelDialogTextField> changeDomain = new List<StairLandingLevelDialogTextField>();
                    bool change = false;
                    StairFlights.DynamicStorySet prevSet = null;

                    for (int i = 0; i < Sets.Count; i++)
                    {
                        var set = Sets[i];
                        // The first changed field found while walking upward sets change. Only
                        // when that field is a story's lower level is the flight below it
                        // re-bounded.
                        if (!change && set.LowerLevelField.Changed)
                        {
                            change = true;
                            // A count above 1 means a previous story exists. Its upper level is
                            // last in the chain, and the entry before it is that story's last
                            // landing, or its lower level if it has one flight. That story's last
                            // flight is given this start level and the new lower level as its
                            // bounds.
                            if (changeDomain.Count > 1)
                            {
                                var previ = set.LowerLevelField;
                                StairLandingLevelData lowerData = new StairLandingLevelData();
                                previ.FieldValuesToData(ref lowerData);
                                changeDomain[changeDomain.Count - 1].FieldValuesFromData(lowerData);
                                StairLandingLevelDialogTextField landingField = changeDomain[changeDomain.Count - 2];
                                StairLandingLevelData landingData = new StairLandingLevelData();
                                landingField.FieldValuesToData(ref landingData);
                                prevSet.SubStorySets[prevSet.SubStorySets.Count - 1].SetLandingData(landingData, lowerData);
                            }
                        }
                        // Each story boundary keeps one chain entry. The previous upper level is
                        // dropped and overwritten from this story's lower level. Example: with two
                        // stories, the first having two flights, the chain ends as first lower,
                        // first's second-flight landing, second lower, second upper.
                        if (changeDomain.Count > 0)
                        {
                            var s = changeDomain.Count - 1;
                            changeDomain.RemoveAt(s);
                            StairLandingLevelData connectingData = new StairLandingLevelData();
                            set.LowerLevelField.FieldValuesToData(ref connectingData);
                            prevSet.UpperLevelField.FieldValuesFromData(connectingData);
                        }

                        changeDomain.Add(set.LowerLevelField);
                        if (set.SubStorySets.Count > 1)
                        {
                            for (int k = 1; k < set.SubStorySets.Count; k++)
                            {
                                StairLandingLevelDialogTextField lowerlevel = set.SubStorySets[k].LandingLevelField;
                                if (!change && lowerlevel.Changed) change = true;
                                changeDomain.Add(lowerlevel);
                            }
                        }
                        // Once change is set, an edited lower level further up no longer re-bounds
                        // the flight below it.
                        if (!change && set.UpperLevelField.Changed) change = true;
                        changeDomain.Add(set.UpperLevelField);
                        prevSet = set;
                    }

                    // Each field is passed its predecessor in the chain through
                    // SetMinimumDatumValues, from the lowest level up to the top story's upper
                    // level.
                    for (int i = 1; i < changeDomain.Count; i++)
                    {
                        StairLandingLevelDialogTextField prev = changeDomain[i - 1];
                        changeDomain[i].SetMinimumDatumValues(prev);

                    }

                }
            }
            /// <summary>
            /// A rebuild is needed when the number of stories changed or any story requests one;
            /// the check stops at the first story that does.
            /// </summary>
            internal bool ChangeCausesRebuild()
            {
                if (Count.Changed) return true;
                foreach (StairFlights.DynamicStorySet s in Sets)
                {
                    if (s.ChangeCausesRebuild())
                    {
                        return true;
                    }
                }
                return false;
            }
            /// <summary>
            /// Unlike the rebuild check, this does not look at the story count.
            /// </summary>
            internal bool ChangeCausesPreview()
            {
                foreach (StairFlights.DynamicStorySet s in Sets)
                {
                    if (s.ChangeCausesPreview())
                    {
                        return true;
                    }
                }
                return false;
            }
            /// <summary>
            /// Lets the user pick another flight and copies its settings onto target. The copied
            /// stair's heights are moved to target's own lower and upper finished floors, and a
            /// warning is shown when the two floor-to-floor heights differ.
            /// </summary>
            internal void CopyDynamicSubStorySetSameAs(DynamicStorySet.DynamicSubStorySet target)
            {

                StringSelectionFlags flags = StringSelectionFlags.SortIgnoreDuplicates;
                flags |= StringSelectionFlags.ForceSelectBoxEvenUnsorted;
                List<string> paths = new List<string>();
                List<Pair<int, int>> set_and_substory_indices = new List<Pair<int, int>>();
                for (int i = 0; i < Sets.Count; i++)
                {
                    DynamicStorySet set = Sets[i];
                    for (int j = 0; j < set.SubStorySets.Count; j++)
                    {
                        var substory = set.SubStorySets[j];
                        // Comparing labels excludes the target and any flight sharing its label.
                        // Flights in the target's own story get a suffix; for those, only the
                        // stair type and landing level are copied.
                        if (substory.SubStairCategory.Label != target.SubStairCategory.Label)
                        {
                            string label = substory.SubStairCategory.Label;
                            if (target.StoryIndex == substory.StoryIndex)
                            {
                                label = string.Format("{0} ({1})", substory.SubStairCategory.Label, StairWellInputStrings.CopyStairSameAsOnlyStair);
                            }
                            paths.Add(label);
                            // paths and set_and_substory_indices are filled together, so the
                            // selected index maps back to a story and a flight.
                            set_and_substory_indices.Add(new Pair<int, int>(i, j));
                        }
                    }
                }
                int[] selection = null;
                Exports.ShowStringSelectDialog(string.Format(StairWellInputStrings.CopyStairSameAs, target.SubStairCategory.Label), "CopyStairSameAs", paths.ToArray(), (int)flags, ref selection);
                // A cancelled dialog leaves target unchanged. When an entry is chosen, only the
                // first selected index is used.
                if (selection == null)
                {
                    return;
                }
                var choice = set_and_substory_indices[selection[0]];
                DynamicStorySet.DynamicSubStorySet chosenStairData_FOR_SURE = Sets[choice.First].SubStorySets[choice.Second];

                Fensarex.StrakonInterfaces.DialogConfiguration.StairSubStoryData chosenData = new Fensarex.StrakonInterfaces.DialogConfiguration.StairSubStoryData();
                chosenStairData_FOR_SURE.FieldValuesToData(ref chosenData);
                Fensarex.StrakonInterfaces.DialogConfiguration.StairSubStoryData oldData = new Fensarex.StrakonInterfaces.DialogConfiguration.StairSubStoryData();
                target.FieldValuesToData(ref oldData);

                // Compares finished-floor heights. Example: a source from 3.00 to 6.00 measures
                // 3.00 and a target from 0.00 to 2.80 measures 2.80; the 0.20 difference exceeds
                // 0.001, so the user must confirm with OK.
                double previousSelectedHeight = chosenData.StairSelection.EmptyStairData.UpperLandingLevel.DatumFinishedFloor - chosenData.StairSelection.EmptyStairData.LowerLandingLevel.DatumFinishedFloor;
                double currentHeight = oldData.StairSelection.EmptyStairData.UpperLandingLevel.DatumFinishedFloor - oldData.StairSelection.EmptyStairData.LowerLandingLevel.DatumFinishedFloor;
                if (Math.Abs(previousSelectedHeight - currentHeight) > 0.001)
                {
                    string messageText = string.Format(StairWellInputStrings.CopyStairWarningHeightsDifferent, target.SubStairCategory.Label, paths[selection[0]]);
                    string caption = StairWellInputStrings.CopyStairWarningHeightsDifferentCaption;
                    if (MessageBox.Show(messageText, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                    {
                        return;
                    }
                }

                // Sets the copied data's levels to target's finished floors, so target keeps its
                // own heights whatever the source's are.
                chosenData.SetUpperLevelHeights(oldData.StairSelection.EmptyStairData.UpperLandingLevel.DatumFinishedFloor);
                chosenData.SetLowerLevelHeights(oldData.StairSelection.EmptyStairData.LowerLandingLevel.DatumFinishedFloor);


                // Within the same story, only the stair type and the landing level (when target
                // has one) are taken, and the riser count is reread from the new stair type. A
                // flight from another story supplies all fields.
                if (target.StoryIndex == chosenStairData_FOR_SURE.StoryIndex)
                {
                    if (target.LandingLevelField is not null)
                    {
                        target.LandingLevelField.FieldValuesFromData(chosenData.LowerLevel);
                    }
                    
                target.StairTypeSelectionField.FieldValuesFromData(chosenData.StairSelection);
                target.AmountRisersInSubStory = target.StairTypeSelectionField.GetAmountRisers();
                }
                else
                {
                    target.FieldValuesFromData(chosenData);
                }
                // Marks the category as changed so the next update treats the copy as an edit.
                target.SubStairCategory.Changed = true; 
            }
        }
    }
}
