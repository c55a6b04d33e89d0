/*
 * Keeps one story's stair-well dialog fields consistent with each other and with the story's
 * sub-story rows. UpdateModel_EnableDependents reads the option checkboxes and sets the Enabled
 * and Visible state of the fields that depend on them. It also rewrites some values: it resolves
 * the clearance conflict, keeps the story width and the standard layout width in step, and hides
 * the wall outline option. It then passes the story's overrides down to every sub-story row.
 * UpdateHelpImageStairWellAssistantLayout picks one help picture from the layout type and turning
 * direction. ChangeCausesRebuild and ChangeCausesPreview report whether changed fields on this
 * story or any sub-story need a rebuild or a preview.
 */
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.DialogsBase;
using Fensarex.StrakonUtil;
using Fensarex.Imagery;
using Fensarex.Geometry;
using Fensarex.StrakonInterfaces.DialogConfiguration;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public partial class StairWell : FlexStairGeneralTypeModel
    {
        public partial class StairFlights
        {
            public partial class DynamicStorySet
            {
                /// <summary>
                /// Runs as one pass over the story's fields. It does more than toggle Enabled and
                /// Visible, because it also writes ApplyStoryClearance, StoryStairWidth,
                /// StairWellStandardLayoutStairWidth and StairWellWallOutlineWanted. Its steps
                /// depend on their order: each flag is settled before the lines that read it, and
                /// the snapshot sent to the sub-stories is taken after the widths are corrected.
                /// </summary>
                void UpdateModel_EnableDependents()
                {
                    WallsAsFlexParts.Enabled = true;

                    LandingsCount.Enabled = LandingsWanted.Value;

                    // When both clearance options are on, the raw clearance wins and
                    // ApplyStoryClearance is cleared. This happens before StoryClearance.Enabled
                    // is computed below, so that field is disabled in the same pass.
                    if (ApplyStoryRawClearance.Value && ApplyStoryClearance.Value)
                    {
                        ApplyStoryClearance.Value = false;
                    }

                    StoryClearance.Enabled = ApplyStoryClearance.Value;

                    StoryRawClearance.Enabled = ApplyStoryRawClearance.Value;

                    AmountRisersInput.Enabled = ApplyRiserDataToStory.Value;
                    TreadLengthInput.Enabled = ApplyRiserDataToStory.Value;

                    // A riser sub-field is enabled only when both the story flag and its own
                    // checkbox are on. For example, with ApplyRiserDataToStory true and
                    // AmountRisersInput false, AmountRisersInStory stays disabled. With the story
                    // flag off, both sub-fields are disabled whatever their checkboxes hold.
                    if (ApplyRiserDataToStory.Value)
                    {
                        AmountRisersInStory.Enabled = AmountRisersInput.Value;

                        TreadLength.Enabled = TreadLengthInput.Value;
                    }
                    else
                    {
                        AmountRisersInStory.Enabled = false;

                        TreadLength.Enabled = false;
                    }

                    StoryStairWidth.Enabled = ApplyStairWidthToStory.Value;

                    // Here the story does not override the width but the standard layout is on, so
                    // the story width mirrors the layout width. A layout width below 0.001,
                    // including zero or a negative value, is first reset to 1.0. For example, a
                    // layout width of 0.0 becomes 1.0, and StoryStairWidth is then set to 1.0.
                    if (!ApplyStairWidthToStory.Value && StairWellStandardLayoutWanted.Value)
                    {
                        if (this.StairWellStandardLayoutStairWidth.Value < 0.001)
                        {
                            this.StairWellStandardLayoutStairWidth.Value = 1.0;
                        }

                        this.StoryStairWidth.Value = this.StairWellStandardLayoutStairWidth.Value;
                    }

                    // All seven finishing fields share the single ApplyFinishingDataToStory
                    // switch, both here for Enabled and further down for Visible.
                    StoryTreadThickness.Enabled = ApplyFinishingDataToStory.Value;
                    StoryRiserThickness.Enabled = ApplyFinishingDataToStory.Value;
                    StoryNosing.Enabled = ApplyFinishingDataToStory.Value;
                    StoryRiserSlanted.Enabled = ApplyFinishingDataToStory.Value;
                    StoryTreadThicknessAtFoot.Enabled = ApplyFinishingDataToStory.Value;
                    StoryTreadThicknessAtFootExceedAllowed.Enabled = ApplyFinishingDataToStory.Value;
                    StoryTreadThicknessAtHead.Enabled = ApplyFinishingDataToStory.Value;

                    // The upper level can only be edited on the story for which IsLastStory
                    // returns true.
                    UpperLevelField.Enabled = IsLastStory();

                    AmountRisersInput.Visible = ApplyRiserDataToStory.Value;

                    AmountRisersInStory.Visible = ApplyRiserDataToStory.Value;

                    TreadLengthInput.Visible = ApplyRiserDataToStory.Value;
                    TreadLength.Visible = ApplyRiserDataToStory.Value;

                    Rise.Visible = ApplyRiserDataToStory.Value;
                    StepLength.Visible = ApplyRiserDataToStory.Value;

                    StoryStairWidth.Visible = ApplyStairWidthToStory.Value;

                    StoryTreadThickness.Visible = ApplyFinishingDataToStory.Value;
                    StoryRiserThickness.Visible = ApplyFinishingDataToStory.Value;
                    StoryNosing.Visible = ApplyFinishingDataToStory.Value;
                    StoryRiserSlanted.Visible = ApplyFinishingDataToStory.Value;
                    StoryTreadThicknessAtFoot.Visible = ApplyFinishingDataToStory.Value;
                    StoryTreadThicknessAtFootExceedAllowed.Visible = ApplyFinishingDataToStory.Value;
                    StoryTreadThicknessAtHead.Visible = ApplyFinishingDataToStory.Value;

                    LandingsCount.Visible = LandingsWanted.Value;

                    // The wall outline option is forced off and hidden on every pass. As a result,
                    // its X and Y fields are always hidden as well.
                    StairWellWallOutlineWanted.Value = false;

                    StairWellWallOutlineWanted.Visible = false;
                    StairWellWallOutlineX.Visible = StairWellWallOutlineWanted.Value;
                    StairWellWallOutlineY.Visible = StairWellWallOutlineWanted.Value;

                    StairWellStandardLayoutWanted.Visible = true;
                    StairWellStandardLayoutTurningDirection.Visible = StairWellStandardLayoutWanted.Value;
                    StairWellStandardLayoutType.Visible = StairWellStandardLayoutWanted.Value;
                    StairWellStandardLayoutWallOutlineX.Visible = StairWellStandardLayoutWanted.Value;
                    StairWellStandardLayoutWallOutlineY.Visible = StairWellStandardLayoutWanted.Value;
                    StairWellStandardLayoutWallDistanceA.Visible = StairWellStandardLayoutWanted.Value;
                    StairWellStandardLayoutWallDistanceB.Visible = StairWellStandardLayoutWanted.Value;
                    StairWellStandardLayoutWallDistanceC.Visible = StairWellStandardLayoutWanted.Value;
                    StairWellStandardLayoutStairWidth.Visible = StairWellStandardLayoutWanted.Value;
                    StairWellStandardLayoutWallDistanceGap.Visible = StairWellStandardLayoutWanted.Value;
                    StairWellStandardLayoutFootHeadGap.Visible = StairWellStandardLayoutWanted.Value;
                    StairWellStandardLayoutApplyValues.Visible = StairWellStandardLayoutWanted.Value;

                    // The layout width is editable only while the standard layout is wanted and
                    // the story does not apply its own width. When the story width is applied, the
                    // copy runs the other way from the one above. The story width is corrected to
                    // 1.0 if it is below 0.001, then copied into the layout width, and the layout
                    // width field is disabled.
                    bool b = StairWellStandardLayoutWanted.Value;
                    if (ApplyStairWidthToStory.Value)
                    {
                        if (StoryStairWidth.Value < 0.001)
                        {
                            StoryStairWidth.Value = 1.0;
                        }

                        b = false;

                        this.StairWellStandardLayoutStairWidth.Value = this.StoryStairWidth.Value;
                    }

                    StairWellStandardLayoutStairWidth.Enabled = b;

                    // The snapshot is taken after the width corrections above, so the sub-stories
                    // receive the corrected StoryStairWidth.
                    StairOverridingStoryRiserData storyFinishSettings = this._getStairOverridingStoryRiserData();

                    // Each sub-story row gets its landing polygon and placement locked while the
                    // standard layout drives the geometry. Its stair type selection is told which
                    // values are blocked from outside, and it receives the story's overriding
                    // width and finishing data.
                    foreach (DynamicSubStorySet subStorySetRow in this.SubStorySets)
                    {
                        subStorySetRow.LandingPolygonField.Enabled = !this.StairWellStandardLayoutWanted.Value;
                        subStorySetRow.StairPlacement.Enabled = !this.StairWellStandardLayoutWanted.Value;

                        subStorySetRow.StairTypeSelectionField.StairWidthFootHeadExternallyBlocked = this.StairWellStandardLayoutWanted.Value;
                        subStorySetRow.StairTypeSelectionField.StairWidthExternallyBlocked = this.ApplyStairWidthToStory.Value;
                        subStorySetRow.StairTypeSelectionField.StairFinishingExternallyBlocked = this.ApplyFinishingDataToStory.Value;
                        subStorySetRow.StairTypeSelectionField.SetStairOverridingFinishingData(storyFinishSettings);
                    }

                    // update stair standard layout assistance

                    bool assistanceStairModeSelected1 = StairWellInputStrings.StairWellAssistantLayoutOne == StairWellStandardLayoutType.Value;
                    // Each flag compares the selected layout type with one known assistant layout
                    // string. Distance A is used by all four layouts, B by the L and U layouts,
                    // and C by the opposite and U layouts. If the type matches none of them, all
                    // three distance fields are disabled.
                    bool assistanceStairModeSelected2Opposite = StairWellInputStrings.StairWellAssistantLayoutTwoOpposite == StairWellStandardLayoutType.Value;
                    bool assistanceStairModeSelected2AsL = StairWellInputStrings.StairWellAssistantLayoutTwoAsL == StairWellStandardLayoutType.Value;
                    bool assistanceStairModeSelected3AsU = StairWellInputStrings.StairWellAssistantLayoutThreeAsU == StairWellStandardLayoutType.Value;

                    this.StairWellStandardLayoutWallDistanceA.Enabled = 
                        assistanceStairModeSelected1 || assistanceStairModeSelected2Opposite || assistanceStairModeSelected2AsL || assistanceStairModeSelected3AsU;

                    this.StairWellStandardLayoutWallDistanceB.Enabled = assistanceStairModeSelected2AsL || assistanceStairModeSelected3AsU;

                    this.StairWellStandardLayoutWallDistanceC.Enabled = assistanceStairModeSelected2Opposite || assistanceStairModeSelected3AsU;
                }

                /// <summary>
                /// Builds a new data object from the current story width and finishing values. The
                /// values are copied even when their Apply flags are off, and the flags travel with
                /// them so the receiving stair type selection can decide whether to use them.
                /// </summary>
                StairOverridingStoryRiserData _getStairOverridingStoryRiserData()
                {
                    return new StairOverridingStoryRiserData()
                    {
                        ApplyStoryStairWidth = ApplyStairWidthToStory.Value,
                        StoryStairWidth = StoryStairWidth.Value,

                        ApplyStoryFinishing = ApplyFinishingDataToStory.Value,
                        StoryTreadThickness = StoryTreadThickness.Value,
                        StoryRiserThickness = StoryRiserThickness.Value,
                        StoryNosing = StoryNosing.Value,
                        StoryRiserSlanted = StoryRiserSlanted.Value,
                        StoryTreadThicknessAtFoot = StoryTreadThicknessAtFoot.Value,
                        StoryTreadThicknessAtFootExceedAllowed = StoryTreadThicknessAtFootExceedAllowed.Value,
                        StoryTreadThicknessAtHead = StoryTreadThicknessAtHead.Value,
                    };
                }

                /// <summary>
                /// Chooses the help image first by turning direction, then by layout type. If the
                /// layout type matches none of the four known strings, the image stays
                /// HalbierterUmgangOffen in either direction.
                /// </summary>
                internal void UpdateHelpImageStairWellAssistantLayout()
                {
                    bool assistanceStairModeSelected1 = StairWellInputStrings.StairWellAssistantLayoutOne == StairWellStandardLayoutType.Value;
                    bool assistanceStairModeSelected2Opposite = StairWellInputStrings.StairWellAssistantLayoutTwoOpposite == StairWellStandardLayoutType.Value;
                    bool assistanceStairModeSelected2AsL = StairWellInputStrings.StairWellAssistantLayoutTwoAsL == StairWellStandardLayoutType.Value;
                    bool assistanceStairModeSelected3AsU = StairWellInputStrings.StairWellAssistantLayoutThreeAsU == StairWellStandardLayoutType.Value;

                    // Only an exact match with the left-direction string counts as left turning.
                    // Any other value, including an empty one, takes the right-turning branch.
                    bool leftTurning = StairWellInputStrings.StairWellStandardLayoutTurningDirectionLeft == StairWellStandardLayoutTurningDirection.Value;

                    HelpImageId helpImage = HelpImageId.HalbierterUmgangOffen;
                    if (leftTurning)
                    {
                        if (assistanceStairModeSelected1)
                        {
                            helpImage = HelpImageId.HalbierterUmgangLinks;
                        }
                        else if (assistanceStairModeSelected2Opposite)
                        {
                            helpImage = HelpImageId.HalbierterUmgangSchenklig;
                        }
                        else if (assistanceStairModeSelected2AsL)
                        {
                            helpImage = HelpImageId.HalbierterUmgangSchenkligL;
                        }
                        else if (assistanceStairModeSelected3AsU)
                        {
                            helpImage = HelpImageId.HalbierterUmgangSchenkligU;
                        }
                    }
                    else
                    {
                        if (assistanceStairModeSelected1)
                        {
                            helpImage = HelpImageId.HalbierterUmgangRechts;
                        }
                        else if (assistanceStairModeSelected2Opposite)
                        {
                            helpImage = HelpImageId.HalbierterUmgangSchenkligRechts;
                        }
                        else if (assistanceStairModeSelected2AsL)
                        {
                            helpImage = HelpImageId.HalbierterUmgangSchenkligLRechts;
                        }
                        else if (assistanceStairModeSelected3AsU)
                        {
                            helpImage = HelpImageId.HalbierterUmgangSchenkligURechts;
                        }
                    }

                    // The same image is attached to every standard layout field, so all of them
                    // show one consistent picture.
                    this.StairWellStandardLayoutWanted.WithHelpImage(helpImage);
                    this.StairWellStandardLayoutTurningDirection.WithHelpImage(helpImage);
                    this.StairWellStandardLayoutType.WithHelpImage(helpImage);
                    this.StairWellStandardLayoutWallOutlineX.WithHelpImage(helpImage);
                    this.StairWellStandardLayoutWallOutlineY.WithHelpImage(helpImage);
                    this.StairWellStandardLayoutWallDistanceA.WithHelpImage(helpImage);
                    this.StairWellStandardLayoutWallDistanceB.WithHelpImage(helpImage);
                    this.StairWellStandardLayoutWallDistanceC.WithHelpImage(helpImage);
                    this.StairWellStandardLayoutStairWidth.WithHelpImage(helpImage);
                    this.StairWellStandardLayoutWallDistanceGap.WithHelpImage(helpImage);
                    this.StairWellStandardLayoutFootHeadGap.WithHelpImage(helpImage);
                    this.StairWellStandardLayoutApplyValues.WithHelpImage(helpImage);
                }

                /// <summary>
                /// Returns true as soon as the first condition holds. A change to LandingsWanted
                /// only counts when LandingsCount is above zero; for example, toggling it while the
                /// count is 0 does not trigger a rebuild through this check. Any change to
                /// LandingsCount always triggers one. After that, the sub-stories are asked in
                /// order, and the loop stops at the first one that reports true.
                /// </summary>
                internal bool ChangeCausesRebuild()
                {
                    if (LandingsWanted.Changed && LandingsCount.Value > 0)
                    {
                        return true;
                    }

                    if (LandingsCount.Changed)
                    {
                        return true;
                    }

                    foreach (DynamicSubStorySet subStorySet in this.SubStorySets)
                    {
                        if (subStorySet.ChangeCausesRebuild())
                        {
                            return true;
                        }
                    }

                    return false;
                }

                /// <summary>
                /// Only a change to WallsAsFlexParts on this story asks for a preview, and
                /// UpdateModel_EnableDependents always keeps that field enabled. Otherwise the
                /// sub-stories are asked in order, stopping at the first one that returns true.
                /// </summary>
                internal bool ChangeCausesPreview()
                {
                    if (WallsAsFlexParts.Changed)
                    {
                        return true;
                    }

                    foreach (DynamicSubStorySet subStorySet in this.SubStorySets)
                    {
                        if (subStorySet.ChangeCausesPreview())
                        {
                            return true;
                        }
                    }

                    return false;
                }
            }
        }
    }
}
