/*
 * Turns a HelpImageId into its help bitmap through a single switch in which every case returns the
 * HelpImages member spelled exactly like its enum value. The lookup keeps no state or cache of its
 * own and passes through whatever object HelpImages hands back. Any id the switch does not list
 * falls to the default branch and yields null, so callers must check the result.
 */
using System.Drawing;

namespace Fensarex.Imagery
{
    public static class HelpImageIdResolver
    {
        /// <summary>
        /// An unknown id returns null rather than throwing. A C# switch statement need not cover
        /// every enum member, so a new HelpImageId value added without a case here still compiles
        /// and resolves to null at run time. Each new id therefore needs both a case here and a
        /// matching HelpImages member.
        /// </summary>
        public static Bitmap GetBitmap(HelpImageId id)
        {
            // Case order has no effect on the result, because each label is a distinct constant
            // and duplicate labels would not compile. The labels are kept sorted by name, which
            // makes a missing pairing easy to spot.
            switch (id)
            {
                // These general images share no prefix, but each still binds at compile time to a
                // HelpImages member of the identical name, so renaming either side breaks the
                // build.
                case HelpImageId.Arrow:
                    return HelpImages.Arrow;
                case HelpImageId.Circle:
                    return HelpImages.Circle;
                case HelpImageId.MeshCvRepresentationKind:
                    return HelpImages.MeshCvRepresentationKind;
                case HelpImageId.Placeholder:
                    return HelpImages.Placeholder;
                // Variant suffixes such as _W or _MD are separate ids with separate images, and
                // there is no fallback from a variant to its base. For example, if A_B_W had no
                // case it would return null rather than the A_B image.
                case HelpImageId.PrefabSettingsA_B:
                    return HelpImages.PrefabSettingsA_B;
                case HelpImageId.PrefabSettingsA_B_ED:
                    return HelpImages.PrefabSettingsA_B_ED;
                case HelpImageId.PrefabSettingsA_B_HKD:
                    return HelpImages.PrefabSettingsA_B_HKD;
                case HelpImageId.PrefabSettingsA_B_MD:
                    return HelpImages.PrefabSettingsA_B_MD;
                case HelpImageId.PrefabSettingsA_B_W:
                    return HelpImages.PrefabSettingsA_B_W;
                case HelpImageId.PrefabSettingsC:
                    return HelpImages.PrefabSettingsC;
                case HelpImageId.PrefabSettingsC2_MD:
                    return HelpImages.PrefabSettingsC2_MD;
                case HelpImageId.PrefabSettingsC2_W:
                    return HelpImages.PrefabSettingsC2_W;
                case HelpImageId.PrefabSettingsC_W:
                    return HelpImages.PrefabSettingsC_W;
                case HelpImageId.PrefabSettingsD:
                    return HelpImages.PrefabSettingsD;
                case HelpImageId.PrefabSettingsD_MD:
                    return HelpImages.PrefabSettingsD_MD;
                case HelpImageId.PrefabSettingsD_W:
                    return HelpImages.PrefabSettingsD_W;
                case HelpImageId.PrefabSettingsE_MD:
                    return HelpImages.PrefabSettingsE_MD;
                case HelpImageId.PrefabSettingsE_W:
                    return HelpImages.PrefabSettingsE_W;
                case HelpImageId.PrefabSettingsF_W:
                    return HelpImages.PrefabSettingsF_W;
                case HelpImageId.ScreenLayout:
                    return HelpImages.ScreenLayout;
                case HelpImageId.Settings:
                    return HelpImages.Settings;
                // Numbered winder and straight images are separate ids, not an index, and the
                // method takes no step number. A caller showing the third double-winder step must
                // pass StairDoubleWinder3 itself. There are six double-winder ids against five
                // single-winder and five straight ones.
                case HelpImageId.StairDoubleWinder1:
                    return HelpImages.StairDoubleWinder1;
                case HelpImageId.StairDoubleWinder2:
                    return HelpImages.StairDoubleWinder2;
                case HelpImageId.StairDoubleWinder3:
                    return HelpImages.StairDoubleWinder3;
                case HelpImageId.StairDoubleWinder4:
                    return HelpImages.StairDoubleWinder4;
                case HelpImageId.StairDoubleWinder5:
                    return HelpImages.StairDoubleWinder5;
                case HelpImageId.StairDoubleWinder6:
                    return HelpImages.StairDoubleWinder6;
                // Gaps and GapsLR are distinct ids mapped to distinct members, so choosing between
                // the plain, gapped and left-right gapped forms is the caller's job.
                case HelpImageId.StairFootAsClubGaps:
                    return HelpImages.StairFootAsClubGaps;
                case HelpImageId.StairFootButted:
                    return HelpImages.StairFootButted;
                case HelpImageId.StairFootButtedGaps:
                    return HelpImages.StairFootButtedGaps;
                case HelpImageId.StairFootButtedGapsLR:
                    return HelpImages.StairFootButtedGapsLR;
                case HelpImageId.StairFootClub:
                    return HelpImages.StairFootClub;
                case HelpImageId.StairFootCorbel:
                    return HelpImages.StairFootCorbel;
                case HelpImageId.StairFootNotched:
                    return HelpImages.StairFootNotched;
                case HelpImageId.StairFootNotchedGaps:
                    return HelpImages.StairFootNotchedGaps;
                case HelpImageId.StairFootNotchedGapsLR:
                    return HelpImages.StairFootNotchedGapsLR;
                // StairFootType ids form a set separate from the detail ids above. For example,
                // StairFootTypeButted and StairFootButted are different values returning different
                // members.
                case HelpImageId.StairFootTypeButted:
                    return HelpImages.StairFootTypeButted;
                case HelpImageId.StairFootTypeClub:
                    return HelpImages.StairFootTypeClub;
                case HelpImageId.StairFootTypeCorbel:
                    return HelpImages.StairFootTypeCorbel;
                case HelpImageId.StairFootTypeNotched:
                    return HelpImages.StairFootTypeNotched;
                case HelpImageId.StairFootWithCorbelGaps:
                    return HelpImages.StairFootWithCorbelGaps;
                case HelpImageId.StairFootWithCorbelGapsLR:
                    return HelpImages.StairFootWithCorbelGapsLR;
                // Only butted and corbel forms have head cases here, unlike the four foot kinds.
                case HelpImageId.StairHeadButted:
                    return HelpImages.StairHeadButted;
                case HelpImageId.StairHeadButtedGaps:
                    return HelpImages.StairHeadButtedGaps;
                case HelpImageId.StairHeadButtedGapsLR:
                    return HelpImages.StairHeadButtedGapsLR;
                case HelpImageId.StairHeadTypeButted:
                    return HelpImages.StairHeadTypeButted;
                case HelpImageId.StairHeadTypeCorbel:
                    return HelpImages.StairHeadTypeCorbel;
                case HelpImageId.StairHeadWithCorbel:
                    return HelpImages.StairHeadWithCorbel;
                case HelpImageId.StairHeadWithCorbelGaps:
                    return HelpImages.StairHeadWithCorbelGaps;
                case HelpImageId.StairHeadWithCorbelGapsLR:
                    return HelpImages.StairHeadWithCorbelGapsLR;
                case HelpImageId.StairLanding:
                    return HelpImages.StairLanding;
                case HelpImageId.StairLandingHead:
                    return HelpImages.StairLandingHead;
                case HelpImageId.StairLandingObject:
                    return HelpImages.StairLandingObject;
                case HelpImageId.StairSingleWinder1:
                    return HelpImages.StairSingleWinder1;
                case HelpImageId.StairSingleWinder2:
                    return HelpImages.StairSingleWinder2;
                case HelpImageId.StairSingleWinder3:
                    return HelpImages.StairSingleWinder3;
                case HelpImageId.StairSingleWinder4:
                    return HelpImages.StairSingleWinder4;
                case HelpImageId.StairSingleWinder5:
                    return HelpImages.StairSingleWinder5;
                case HelpImageId.StairStartPointAndDirection:
                    return HelpImages.StairStartPointAndDirection;
                case HelpImageId.StairStoryClearance:
                    return HelpImages.StairStoryClearance;
                case HelpImageId.StairStoryRawClearance:
                    return HelpImages.StairStoryRawClearance;
                case HelpImageId.StairStraight1:
                    return HelpImages.StairStraight1;
                case HelpImageId.StairStraight2:
                    return HelpImages.StairStraight2;
                case HelpImageId.StairStraight3:
                    return HelpImages.StairStraight3;
                case HelpImageId.StairStraight4:
                    return HelpImages.StairStraight4;
                case HelpImageId.StairStraight5:
                    return HelpImages.StairStraight5;
                // StairTypeNone has its own image, so a no-stair selection still resolves to a
                // bitmap rather than to null.
                case HelpImageId.StairTypeDoubleWinder:
                    return HelpImages.StairTypeDoubleWinder;
                case HelpImageId.StairTypeNone:
                    return HelpImages.StairTypeNone;
                case HelpImageId.StairTypeSingleWinder:
                    return HelpImages.StairTypeSingleWinder;
                case HelpImageId.StairTypeStraight:
                    return HelpImages.StairTypeStraight;
                case HelpImageId.StairWallOutline:
                    return HelpImages.StairWallOutline;
                // Every layout except None comes as a _Left and _Right pair. No mirroring is done
                // here, so each side needs its own HelpImages member.
                case HelpImageId.StairWellAssistantLayoutNone:
                    return HelpImages.StairWellAssistantLayoutNone;
                case HelpImageId.StairWellAssistantLayoutOne_Left:
                    return HelpImages.StairWellAssistantLayoutOne_Left;
                case HelpImageId.StairWellAssistantLayoutOne_Right:
                    return HelpImages.StairWellAssistantLayoutOne_Right;
                case HelpImageId.StairWellAssistantLayoutThreeAsU_Left:
                    return HelpImages.StairWellAssistantLayoutThreeAsU_Left;
                case HelpImageId.StairWellAssistantLayoutThreeAsU_Right:
                    return HelpImages.StairWellAssistantLayoutThreeAsU_Right;
                case HelpImageId.StairWellAssistantLayoutTwoAsL_Left:
                    return HelpImages.StairWellAssistantLayoutTwoAsL_Left;
                case HelpImageId.StairWellAssistantLayoutTwoAsL_Right:
                    return HelpImages.StairWellAssistantLayoutTwoAsL_Right;
                case HelpImageId.StairWellAssistantLayoutTwoOpposite_Left:
                    return HelpImages.StairWellAssistantLayoutTwoOpposite_Left;
                case HelpImageId.StairWellAssistantLayoutTwoOpposite_Right:
                    return HelpImages.StairWellAssistantLayoutTwoOpposite_Right;
                case HelpImageId.StairWellFinishing:
                    return HelpImages.StairWellFinishing;
                case HelpImageId.StairWellStairWidth:
                    return HelpImages.StairWellStairWidth;
                case HelpImageId.ThermalWallInsulation:
                    return HelpImages.ThermalWallInsulation;
                case HelpImageId.WallBottom:
                    return HelpImages.WallBottom;
                case HelpImageId.WallCoverLeft:
                    return HelpImages.WallCoverLeft;
                case HelpImageId.WallCoverRight:
                    return HelpImages.WallCoverRight;
                case HelpImageId.WallPlateLeft:
                    return HelpImages.WallPlateLeft;
                case HelpImageId.WallPlateRight:
                    return HelpImages.WallPlateRight;
                case HelpImageId.WallTop:
                    return HelpImages.WallTop;
                // The switch makes no availability decision, so a caller that cannot render a
                // preview must pass the _not_available id itself to get the substitute image.
                case HelpImageId._2D_Preview:
                    return HelpImages._2D_Preview;
                case HelpImageId._2D_Preview_not_available:
                    return HelpImages._2D_Preview_not_available;
                case HelpImageId._3D_Preview:
                    return HelpImages._3D_Preview;
                case HelpImageId._3D_Preview_not_available:
                    return HelpImages._3D_Preview_not_available;
                // Reached by any value without a case above, such as an int cast to HelpImageId
                // that names no member; C# permits such casts unchecked, so null is the only sign
                // the id went unrecognized.
                default:
                    return null;
            }
        }
    }
}
