/*
 * Keeps one story of a stair well in the properties dialog consistent with its floor levels and
 * landing settings. UpdateModel is the entry point: it first handles switching the standard layout
 * walls on or off, then resizes the sub story list through UpdateAmountSubStorySets, derives riser
 * count, rise, tread and step length, and hands these to UpdateModel_SubStoryHeightsAndRiserCounts
 * before updating clearances and each sub story. Sub stories register their fields in the story's
 * shared LevelCategory and StairCategory, so fields are added and removed together with list
 * entries. The order matters: the sub story count must be settled before risers are split, and the
 * rise must exist before landing heights are derived from it.
 */
using System;
using System.Linq;
using Fensarex.Grape;
using Fensarex.StrakonInterfaces;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Util;
using System.Windows.Forms;
using Fensarex.StrakonDialogs.PropertiesDialog;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Unit = Fensarex.Util.Unit;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public partial class StairWell : FlexStairGeneralTypeModel
    {
        public partial class StairFlights
        {
            public partial class DynamicStorySet
            {
                /// <summary>
                /// Story indices start at 1, so the first story is the one with Index 1.
                /// </summary>
                public bool IsFirstStory()
                {
                    return Index == 1;
                }

                /// <summary>
                /// Unlike IsFirstStory this is not derived from Index; it returns whatever was last
                /// assigned to LastStory.
                /// </summary>
                public bool IsLastStory()
                {
                    return LastStory;
                }

                public bool LastStory { get; set; }

                /// <summary>
                /// Resizes SubStorySets to the landing settings by trimming from the end or
                /// appending. For example, LandingsWanted true with LandingsCount 2 gives 3 sub
                /// stories, and LandingsWanted false gives 1 whatever the count.
                /// </summary>
                public void UpdateAmountSubStorySets()
                {
                    // Disclaimer: intended number of sub stairs for this story,
                    // note: this is the story as configured and displayed in
                    // the dialog, not necessarily the number actually created 
                    // in the application document.
                    int intended_number_subStorySets = (int)(LandingsCount.Value + 1);
                    if (!LandingsWanted.Value)
                        intended_number_subStorySets = 1;

                    // if too many, remove some
                    while (SubStorySets.Count > intended_number_subStorySets)
                    {
                        // Removal always takes the last entry, and its riser mirror field, landing
                        // level field and stair category are detached from the shared categories
                        // before the entry is dropped, so none of its fields stay in the dialog.
                        DynamicSubStorySet lastDiscardedSubStorySet = SubStorySets[SubStorySets.Count - 1];
                        LevelCategory.RemoveObject(lastDiscardedSubStorySet.AmountRisersFieldMirror);
                        LevelCategory.RemoveObject(lastDiscardedSubStorySet.LandingLevelField);
                        StairCategory.RemoveObject(lastDiscardedSubStorySet.SubStairCategory);
                        SubStorySets.RemoveAt(SubStorySets.Count - 1);
                    }
                    // if too few, add some
                    if (SubStorySets.Count < intended_number_subStorySets)
                    {
                        // New landings are stacked on what already exists: the lower floor level
                        // if there are no sub stories or the last one has no landing field, else
                        // that last landing's level.
                        double next_landing_DatumFF = LowerLevelData.DatumFinishedFloor;
                        if (SubStorySets.Count > 0
                            && SubStorySets[SubStorySets.Count - 1].LandingLevelField != null)
                            next_landing_DatumFF =
                                SubStorySets[SubStorySets.Count - 1].LandingLevelField.datumFinishedFloor();

                        // new landings, u and r not defined; let's keep the story slope...
                        double delta_Z_per_landing =
                            (UpperLevelData.DatumFinishedFloor - next_landing_DatumFF)
                                / (intended_number_subStorySets - SubStorySets.Count + 1);

                        // The remaining height to the upper floor is divided by the number of new
                        // sub stories plus one. For example, lower 0.00 m, upper 3.00 m, none
                        // existing and 3 intended gives 3.00 / 4 = 0.75 m, so landings go to 0.75,
                        // 1.50 and 2.25 m. supporting_subStory_index keeps the count from before
                        // adding, so copying from a predecessor happens only if sub stories
                        // already existed.
                        int supporting_subStory_index = SubStorySets.Count;
                        while (SubStorySets.Count < intended_number_subStorySets)
                        {
                            // Sub story numbers are 1-based like story indices.
                            int current_story_number = SubStorySets.Count + 1;
                            DynamicSubStorySet nextSubStory = new DynamicSubStorySet(LevelCategory, StairCategory,
                                                                                     Index, current_story_number,
                                                                                     this);
                            if (supporting_subStory_index > 0)
                            {
                                StairSubStoryData subStoryData = new StairSubStoryData();

                                // Each new sub story copies the field values of the current last
                                // entry, which after the first pass is the one just added, with
                                // the stair item descriptor cleared. The predecessor's risers are
                                // then split, with the odd one staying with the predecessor: 15
                                // becomes 8 and 7, and 16 becomes 8 and 8.
                                DynamicSubStorySet supportSubStory = SubStorySets[SubStorySets.Count - 1];
                                supportSubStory.FieldValuesToData(ref subStoryData);
                                subStoryData.StairSelection.StairItemDescriptor = String.Empty;
                                nextSubStory.FieldValuesFromData(subStoryData);
                                int amount_risers_in_supporting_subStory = supportSubStory.AmountRisersInSubStory;
                                int halflings = amount_risers_in_supporting_subStory / 2;
                                if (Fensarex.Util.Exports.IsOdd(amount_risers_in_supporting_subStory))
                                    supportSubStory.AmountRisersInSubStory = halflings + 1;
                                else
                                    supportSubStory.AmountRisersInSubStory = halflings;
                                nextSubStory.AmountRisersInSubStory = halflings;

                                supportSubStory.StairTypeSelectionField.GetRisePerStep();
                                int amount_main_risers = supportSubStory.AmountRisersInSubStory;
                            }

                            // first approximation of landing level, refined by SubStorySet.UpdateModel...
                            if (nextSubStory.LandingLevelField != null)
                            {
                                // AddDelta receives the difference from the landing's current
                                // level, so the landing ends exactly at next_landing_DatumFF.
                                next_landing_DatumFF = next_landing_DatumFF + delta_Z_per_landing;
                                nextSubStory.LandingLevelField.AddDelta(
                                    next_landing_DatumFF - nextSubStory.LandingLevelField.datumFinishedFloor(),
                                    Unit.Meter);
                            }
                            SubStorySets.Add(nextSubStory);
                        }
                    }
                }

                /// <summary>
                /// Recomputes the story from its fields and pushes the results into sub stories and
                /// clearances. The wall handling runs only for Change reasons with a valid
                /// application pointer, when the option itself changed, and not on the first call,
                /// because only the end of this method sets
                /// _standardLayoutWantedOptionActivatedAndInitialised.
                /// </summary>
                internal void UpdateModel(PropertiesUpdateReason updateReason)
                {
                    if (ParentStairFlights.ParentStairWell.HasValidApplicationPtr(false)
                        && updateReason.HasFlag(PropertiesUpdateReason.Change)
                        && _standardLayoutWantedOptionActivatedAndInitialised
                        && StairWellStandardLayoutWanted.Changed
                        )
                    {
                        // Switching the standard layout off offers to take its walls over as free
                        // wall elements, but only when both outline dimensions exceed the lax
                        // distance tolerance.
                        if (!StairWellStandardLayoutWanted.Value)
                        {
                            // only if the outline is there, else we would add and later remove a standard layout...
                            if (StairWellStandardLayoutWallOutlineX.Value >
                                FieldExtensions.EPS_DIST_LAX(Unit.Meter)
                                && StairWellStandardLayoutWallOutlineY.Value >
                                FieldExtensions.EPS_DIST_LAX(Unit.Meter)
                                )
                            {
                                // The level category's label is the caption for the question and
                                // for both result messages.
                                String PropsDialogLabel = LevelCategory.Label;
                                if (MessageBox.Show(StairWellInputStrings.StairWellStandardLayoutTakeoverWallsQuestion,
                                                    PropsDialogLabel,
                                                    MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    // The story's fields are exported to a data object and merged
                                    // there with the application's wall data. On success only the
                                    // walls part is loaded back into the dialog.
                                    StairStoryData tempStairLandingLevelData = new StairStoryData();
                                    FieldValuesToData(ref tempStairLandingLevelData);

                                    if (Stairs.MergeStandardWallsWithFreeWallElements(
                                        ref  tempStairLandingLevelData, ParentStairFlights.ParentStairWell.ApplicationPtr))
                                    {
                                        WallsAsFlexParts.FieldValuesFromData(tempStairLandingLevelData.WallsAsFlexParts);
                                        MessageBox.Show(StairWellInputStrings.StairWellStandardLayoutTakeoverWallsSucess,
                                                    PropsDialogLabel);
                                    }
                                    else
                                    {
                                        MessageBox.Show(StairWellInputStrings.StairWellStandardLayoutTakeoverWallsError,
                                                    PropsDialogLabel);

                                    }
                                }
                            }

                        }
                        else
                        {
                            // Switching on removes the standard walls from the free wall elements
                            // in the same export, modify and reload way. No message is shown, and
                            // on failure the fields stay unchanged.
                            if (StairWellStandardLayoutWanted.Value)
                            {
                                StairStoryData tempStairLandingLevelData = new StairStoryData();
                                FieldValuesToData(ref tempStairLandingLevelData);

                                if (Stairs.RemoveStandardWallsFromFreeWallElements(
                                    ref  tempStairLandingLevelData, ParentStairFlights.ParentStairWell.ApplicationPtr))
                                {
                                    WallsAsFlexParts.FieldValuesFromData(tempStairLandingLevelData.WallsAsFlexParts);
                                }
                            }
                        }
                    }

                    UpdateModel_EnableDependents();
                    UpdateHelpImageStairWellAssistantLayout();
                    // When landings have just been switched on with a count of 0, the count
                    // becomes 1 and is marked changed, so UpdateAmountSubStorySets below creates 2
                    // sub stories.
                    if (LandingsWanted.Changed && LandingsWanted.Value &&
                        LandingsCount.Value == 0)
                    {
                        LandingsCount.Value = 1;
                        LandingsCount.Changed = true;
                    }
                    UpdateAmountSubStorySets();

                    // Story height between finished floors; riser count, rise and step length
                    // below all derive from it.
                    double delta_datum_floor_finish = UpperLevelField.datumFinishedFloor() -
                                                      LowerLevelField.datumFinishedFloor();
                    // Without a manual riser count, the count is proposed at 0.17 m per riser, and
                    // adding 0.49 before rounding acts almost like a ceiling. For example, 2.80 m
                    // gives 16.47 + 0.49 = 16.96, so 17 risers, while 2.72 m gives 16.00 + 0.49 =
                    // 16.49, so 16.
                    if (!AmountRisersInput.Value && ApplyRiserDataToStory.Value)
                    {
                        // Suggestion between 170 mm..., estimate extra offsets with roughly 4mm
                        AmountRisersInStory.Value = Math.Round(delta_datum_floor_finish / (0.17) + 0.49, 0,
                                                               MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // With a manual count, the sub stories' riser sum is compared with the
                        // story count. A mismatch marks the story count changed so the sub stories
                        // are brought back in line with it.
                        if (ApplyRiserDataToStory.Value && AmountRisersInput.Value)
                        {
                            int intended_number_of_risers = 0;
                            foreach (DynamicSubStorySet subStorySet in SubStorySets)
                                intended_number_of_risers += subStorySet.AmountRisersInSubStory;

                            // once sub stories are changed from the dynamic story dialogs 
                            // we want to update the subStorySets... so downward sync is needed
                            if (intended_number_of_risers != AmountRisersInStory.Value)
                                AmountRisersInStory.Changed = true;
                        }
                    }

                    // calculation needs to happen if parameters change
                    if (delta_datum_floor_finish > 0 && AmountRisersInStory.Value > 0)
                        Rise.Value = delta_datum_floor_finish / AmountRisersInStory.Value;

                    // Tread defaults to 0.29 m unless it was entered.
                    if (!TreadLengthInput.Value)
                        TreadLength.Value = 0.29;

                    // Step length is twice the rise plus the tread. For example, 2.80 m over 17
                    // risers gives a rise of about 0.1647 m, and with a 0.29 m tread the step
                    // length is about 0.619 m.
                    if (Rise.Value > 0 && TreadLength.Value > 0)
                        StepLength.Value = 2 * Rise.Value + TreadLength.Value;

                    // Update SubStory field data before calculating StairRise FF to LF
                    UpdateModel_SubStoryHeightsAndRiserCounts(updateReason);

                    // Both clearance fields follow the story's current level fields and are
                    // recomputed only after the sub story heights are settled.
                    if (StoryClearance.LowerLevel != LowerLevelField)
                    {
                        StoryClearance.LowerLevel = LowerLevelField;
                        StoryRawClearance.LowerLevel = LowerLevelField;
                    }
                    if (StoryClearance.UpperLevel != UpperLevelField)
                    {
                        StoryClearance.UpperLevel = UpperLevelField;
                        StoryRawClearance.UpperLevel = UpperLevelField;
                    }

                    StoryClearance.UpdateModel(updateReason);
                    StoryRawClearance.UpdateModel(updateReason);

                    // Sync levels etc... 
                    StairStoryData levelDataAfterUpdateModel = new StairStoryData();
                    // The round trip runs after the clearances and before the final sub story
                    // pass, so the sub stories see the synchronised level values.
                    FieldValuesToData(ref levelDataAfterUpdateModel);
                    FieldValuesFromData(levelDataAfterUpdateModel);

                    foreach (DynamicSubStorySet subStorySet in SubStorySets)
                        subStorySet.UpdateModel(updateReason);

                    // Marks the option as set up, so the next user change of the option counts as
                    // a real toggle.
                    _standardLayoutWantedOptionActivatedAndInitialised = true;
                }

                /// <summary>
                /// Walks the sub stories from bottom to top, assigning riser counts that add up to
                /// the story total and chaining landing levels. LowerLevel advances to each sub
                /// story's landing field, and the upper story level finally takes its minimum from
                /// the last one.
                /// </summary>
                void UpdateModel_SubStoryHeightsAndRiserCounts(PropertiesUpdateReason updateReason)
                {
                    // Both flags are true only for a Change in which the story riser count or the
                    // landing count was itself edited by value. Either one forces an even split
                    // instead of keeping the sub stories' own counts.
                    bool rev_calc_splitUpWanted =
                        updateReason.HasFlag(PropertiesUpdateReason.Change)
                        && AmountRisersInput.Enabled
                        && AmountRisersInStory.Changed
                        && AmountRisersInStory.ChangeKind.HasFlag(ChangeKinds.ValueChanged)
                        ;

                    bool rev_calc_splitUpLandingsWanted =
                        updateReason.HasFlag(PropertiesUpdateReason.Change)
                        && LandingsWanted.Value
                        && LandingsCount.Changed
                        && LandingsCount.ChangeKind.HasFlag(ChangeKinds.ValueChanged)
                        ;

                    StairLandingLevelDialogTextField LowerLevel = LowerLevelField;

                    // Remaining risers for the last sub story: each non-last one subtracts its
                    // count. For example, 17 risers over 2 sub stories split evenly gives 17 / 2 =
                    // 8.5, rounded away from zero to 9, leaving 8 for the last.
                    int riserCountSyncRest = Convert.ToInt32(AmountRisersInStory.Value);
                    // dont_sync_updated_datum_floor is true when the next sub story must be moved
                    // to sync_updated_datum_floor. It is set only by a non-last sub story in the
                    // riser branch and cleared once applied.
                    bool dont_sync_updated_datum_floor = false;
                    double sync_updated_datum_floor = 0;

                    foreach (DynamicSubStorySet subStorySet in SubStorySets)
                    {
                        // While the story applies its riser data, each sub story's own riser and
                        // tread input is blocked.
                        subStorySet.StairTypeSelectionField.RiserAndTreadDataExternallyBlocked =
                            ApplyRiserDataToStory.Value;

                        if (dont_sync_updated_datum_floor)
                        {
                            // in different flights, the end level of the stairwell may be 
                            // changed across stories...  so sync with stored updated
                            // datum floor from previous correction...
                            // If the previous subStorySet is last we do not have such a
                            // correction value ... we do not need one either since the delta finished floor
                            // is defined as auto calc and will reduce the subStory's rise just as required...

                            double subStorySet_current_DatumFF = subStorySet.LandingLevelField.datumFinishedFloor();

                            // Now we need ot calculate the delta_z and update the level

                            double subStorySet_updated_required_DatumFF_delta = sync_updated_datum_floor
                                                                                - subStorySet_current_DatumFF;

                            // Target minus current level as delta puts this landing exactly at the
                            // level its predecessor stored.
                            subStorySet.LandingLevelField.AddDelta(subStorySet_updated_required_DatumFF_delta,
                                                                   Unit.Meter);

                            dont_sync_updated_datum_floor = false;
                        }


                        if (ApplyRiserDataToStory.Value)
                        {
                            // insert one update pass applying the same updatereason to all sub structures
                            // but using extra logic which directly holds the total height and 
                            // splits up risers according to the total expected rise...


                            if (subStorySet.IsLastSubStory())
                            {
                                // The last sub story takes the remainder, so the counts always sum
                                // to the story total.
                                subStorySet.AmountRisersInSubStory = riserCountSyncRest;
                            }
                            else
                            {
                                // With a manual count and no fresh edit of the riser or landing
                                // count, the sub story keeps the count its own update gives it.
                                // Otherwise the story count is split evenly.
                                if (AmountRisersInput.Value && !rev_calc_splitUpWanted && !rev_calc_splitUpLandingsWanted)
                                {
                                    subStorySet.UpdateModel(updateReason);
                                }
                                else
                                {
                                    subStorySet.AmountRisersInSubStory = Convert.ToInt32(
                                        Math.Round(AmountRisersInStory.Value / SubStorySets.Count, 0,
                                                   MidpointRounding.AwayFromZero));
                                    // the rest is handled by the update below (and also acc. to subStoryCount != AmountRisersInStory)
                                }

                                riserCountSyncRest -= subStorySet.AmountRisersInSubStory;
                            }



                            if (!subStorySet.IsLastSubStory())
                            {
                                // The level for the next sub story is this sub story's riser count
                                // times the story rise, added to its landing level, or to
                                // LowerLevel when it has no landing field. For example, 9 risers
                                // at 0.1647 m add about 1.48 m.
                                double substory_deltaZ = subStorySet.AmountRisersInSubStory * Rise.Value;
                                double substory_updated_datumFloor = LowerLevel.datumFinishedFloor() + substory_deltaZ;
                                if (subStorySet.LandingLevelField != null)
                                    substory_updated_datumFloor = subStorySet.LandingLevelField.datumFinishedFloor() +
                                                                  substory_deltaZ;

                                // store for next subStorySet, which needs a new Landing elevation and sync's its 
                                // subStorySetUpdateModel with the mofify landing floor level
                                sync_updated_datum_floor = substory_updated_datumFloor;
                                dont_sync_updated_datum_floor = true;
                            }

                            // set the general runner property for the step dimensions ("Tread incl. Return")
                            subStorySet.StairTypeSelectionField.SetTreadInfo(
                                TreadLengthInput.Value, TreadLength.Value
                                );
                        }

                        // synchronize new datum first finished floor with lower level
                        if (subStorySet.LandingLevelField != null)
                        {
                            // The landing's minimum datum values come from the level below it: the
                            // lower story level for the first sub story, then the previous
                            // landing.
                            subStorySet.LandingLevelField.SetMinimumDatumValues(LowerLevel);
                        }

                        // In the manual-count branch a sub story is updated twice in one pass:
                        // once to obtain its count, and again here after its levels were set.
                        subStorySet.UpdateModel(updateReason);

                        // and use updated value for next iteration, with variables acc. to last subStorySet....
                        if (subStorySet.LandingLevelField != null)
                        {
                            LowerLevel = subStorySet.LandingLevelField;
                        }
                    }

                    // The upper story level takes its minimum from the topmost landing, or from
                    // the lower story level if no sub story has a landing field.
                    UpperLevelField.SetMinimumDatumValues(LowerLevel);
                }
            }
        }
    }
}
