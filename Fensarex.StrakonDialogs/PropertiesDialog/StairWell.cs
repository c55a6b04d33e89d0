/*
 * Builds the stairwell properties dialog and turns the user's input into stairwell geometry.
 * ShowDialog fills a StairWellData in one of three ways: from the .stm file beside resultPath when
 * updating, from the last temporary stairwell, or from a standard template (with hard-coded
 * defaults as the fallback). It then shows the dialog, copies the field values back into the data
 * and asks Services.Stairs to create the geometry. On success it copies the result files to the
 * temporary location, so the next non-update call starts from them. The private static helpers
 * build the default data as a tree of stories, flights (sub stories), stair variants and corbels,
 * with the levels chained from one flight to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces;
using DialogConfiguration = Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonUtil;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonInterfaces.Geometry2D;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public partial class StairWell : FlexStairGeneralTypeModel
    {
        bool _allowReturnReplacement;            //!< indicator, whether return replacement is allowed. Should be false in dialogs from menu
        StairFlights _flights;                  //!< mutatable class containing all necessary flight information
        /// <summary>
        /// shows the Dialog
        /// </summary>
        /// <param name="resultPath">path an which the resulting st should be saved</param>
        /// <param name="update">true, if existing geometry should be updated instead of new geometry created</param>
        /// <returns>true, if geometry was changed</returns>
        public static unsafe bool ShowDialog(ref string resultPath, bool update, IntPtr applicationPtr)
        {
            // Starts from a freshly constructed data object. Each branch below either fills it
            // through ReadStairWellData or replaces it. If Services.Stairs is null or a read
            // fails, it stays as the read left it.
            DialogConfiguration.StairWellData data = new DialogConfiguration.StairWellData();
            // define filepath for data of the temporary stairwell
            string temporaryStairFilePath = Path.Combine(Config.TempDirectory, @"lastMultipleStair.stm");
            // define filepath for the smd file of the temporary stairwell
            string temporaryGeometryFilePath = Path.Combine(Config.TempDirectory, @"lastMultipleStair.smd");
            // read data from specified STM file
            if (update)
            {
                // In update mode the data is read from the .stm file that has the same name as
                // resultPath. The error message appears only when Services.Stairs exists and the
                // read returns false. With a null Services.Stairs nothing is read and no message
                // is shown.
                if ((null != Services.Stairs) && !Services.Stairs.ReadStairWellData(ref data, Path.ChangeExtension(resultPath, "stm")))
                    MessageBox.Show(StairWellInputStrings.ErrorReadingData);
            }
            else if (File.Exists(temporaryStairFilePath))
            {
                // read data from temporary STM file at %tmp%
                if (null != Services.Stairs)
                {
                    // Unlike the update branch, the return value is ignored here, so a failed read
                    // of the temporary file goes on silently with whatever data holds.
                    Services.Stairs.ReadStairWellData(ref data, temporaryStairFilePath);
                }
            }
            else
            {
                // Reached only when not updating and no temporary stairwell exists. The template
                // path is resolved through GetDirectory, with the arguments 3, true and false
                // passed as they stand.
                string initialStairWellDataFilePath = Services.Strakon.GetDirectory(Path.Combine("elements-construction", "stairs", "Standard-Treppenhaus.stm"), 3, true, false);
                // Makes sure the folder of the resolved template path exists.
                // Directory.CreateDirectory does nothing when the folder is already there.
                Directory.CreateDirectory(Path.GetDirectoryName(initialStairWellDataFilePath));
                // The template is read only when the file exists and Services.Stairs is available.
                // If the file exists but the read fails, data is not replaced by the hard-coded
                // defaults.
                if (File.Exists(initialStairWellDataFilePath) && null != Services.Stairs)
                {
                    Services.Stairs.ReadStairWellData(ref data, initialStairWellDataFilePath);
                }
                else
                {
                    // Falls back to the built-in three-story stairwell.
                    data = _getInitialStairWellData();
                }
            }
            // create stair well model and show dialog
            StairWell model = new StairWell(data, resultPath, applicationPtr);
            // The window title joins the localized dialog title with the file name part of
            // resultPath.
            string title = string.Format("{0}: {1}", StairWellInputStrings.TitleFlexStairWell, Path.GetFileName(resultPath));
            // Only DialogResult.OK leads on to geometry creation. Any other result leaves retVal
            // false and goes straight to the cleanup calls at the end.
            bool retVal = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, title, "FlexStairWellDialog", false) == DialogResult.OK;
            if (retVal)
            {
                // This early return leaves the method before CloseEditorRestorePrevious and
                // StairReport.Close are called.
                if (!model.HasValidApplicationPtr())
                    return false;

                // store data in model data object
                model.FieldValuesToData(ref data);
                // log show stair well geometry
                IntPtr pLogId;
                // Fetches the log handle for the "Strakon.Stairs" channel and writes a debug entry
                // before the geometry call.
                Services.Strakon.LogGet("Strakon.Stairs", out pLogId);
                Services.Strakon.LogDebug(pLogId, "ShowStairWellGeometry");
                // create & show the geometry
                retVal = (null != Services.Stairs) && Services.Stairs.ShowStairWellGeometry(ref data, ref resultPath, StairPreviewTypeAsInt(StairPreviewType.StairPreviewType_None), IntPtr.Zero, applicationPtr);
                // retVal is now true only if Services.Stairs exists and ShowStairWellGeometry
                // succeeded. resultPath is passed by ref, so the copies below use its value after
                // that call.
                if (retVal)
                {
                    // save stair well to temporary stair file
                    File.Copy(resultPath, temporaryGeometryFilePath, true);
                    // The geometry file and its .stm companion overwrite the temporary files. The
                    // .stm copy is what the File.Exists branch above reads the next time the
                    // dialog opens without update.
                    File.Copy(Path.ChangeExtension(resultPath, "stm"), temporaryStairFilePath, true);
                }
            }
            // Cleanup runs after both the OK and the cancel paths, but not after the early return
            // above.
            model.CloseEditorRestorePrevious();
            StairReport.Close();

            // true only when the dialog was confirmed and the geometry was created and copied.
            return retVal;
        }

        /// <summary>
        /// creates the default stair well with three stories
        /// </summary>
        private static DialogConfiguration.StairWellData _getInitialStairWellData()
        {
            // Assembles the default stairwell from three stories, in the order first, second,
            // third.
            DialogConfiguration.StairWellData data = new DialogConfiguration.StairWellData();
            List<StairStoryData> stories = new List<StairStoryData>();
            // The list order of the stories follows the order of these Add calls.
            StairStoryData firstStory = _getInitialFirstStoryData();
            stories.Add(firstStory);
            StairStoryData secondStory = _getInitialSecondStoryData();
            stories.Add(secondStory);
            StairStoryData thirdStory = _getInitialThirdStoryData();
            stories.Add(thirdStory);
            // The plain List is converted to the ListWrapper type that the Stories property
            // expects.
            data.Stories = (ListWrapper<StairStoryData>)stories;
            // Assigns a fixed part type id for the stairwell as a whole.
            data.StairwellPartTypeId = 58;
            return data;
        }

        /// <summary>
        /// creates the default data of the first story
        /// </summary>
        private static StairStoryData _getInitialFirstStoryData()
        {
            // Defines the first story: one landing, origin at (0, 0) and no stairwell wall
            // outline. Its UpperLevel is the second story's lower level, so the top of story one
            // is the same level as the bottom of story two.
            return new StairStoryData()
            {
                LandingsWanted = true,
                LandingsCount = 1,
                LowerLevel = _getInitialFirstStoryLowerLevelData(),
                WallsAsFlexParts = new GeneralCubeModel(),
                StoryOrigin = new Polygon2D()
                {
                    Vertex = (ListWrapper<Point2D>)new List<Point2D>() { new Point2D() { X = 0.0, Y = 0.0 } }
                },
                SubStories = (ListWrapper<StairSubStoryData>)new List<StairSubStoryData>()
                {
                    // Two flights in order. Flight 1.1 runs from the story's lower level up to the
                    // mid level, and flight 1.2 runs from that mid level up to the second story's
                    // lower level.
                    _getInitialSubStory_1_1(),
                    _getInitialSubStory_1_2()
                },
                UpperLevel = _getInitialSecondStoryLowerLevelData(),
                StairWellWallOutlineWanted = false,
                StairWellWallOutlineX = 0.0,
                StairWellWallOutlineY = 0.0
            };
        }

        /// <summary>
        /// creates the default data of the first flight in the first story
        /// </summary>
        private static StairSubStoryData _getInitialSubStory_1_1()
        {
            // DirectionFirstLeg is 0.0 here and 180.0 in flight 1.2.
            StairSubStoryData subStory = new StairSubStoryData() { DirectionFirstLeg = 0.0 };
            subStory.LandingPolygon = new Polygon2D()
            {
                Vertex = (ListWrapper<Point2D>)new List<Point2D>()
                {
                    // After the first point, the four entries (0, -2.12), (1, 0), (0, 2.12) and
                    // (-1, 0) add up to (0, 0).
                    new Point2D() { X = 2.567, Y = 1.12 },
                    new Point2D() { X = 0.0, Y = -2.12 },
                    new Point2D() { X = 1.0, Y = 0.0 },
                    new Point2D() { X = 0.0, Y = 2.12 },
                    new Point2D() { X = -1.0, Y = 0.0 }
                }
            };
            // The landing name and item names use the "story.flight" numbering, 1.1 here and 1.2
            // in the next flight.
            subStory.LandingPolygonName = "Landing1.1";
            // The screed and slab material ids are 25 and 3 here, but 0 and 0 for the landing of
            // flight 1.2. The landing part type id is 35 in both flights.
            subStory.LandingScreedMaterialId = 25;
            subStory.LandingSlabMaterialId = 3;
            subStory.LandingPartTypeId = 35;
            subStory.LandingScreedPartTypeId = 0;
            // Flight 1.1 starts at the same level as the first story itself.
            subStory.LowerLevel = _getInitialFirstStoryLowerLevelData();
            // Flight 1.1 starts at (0, 0). Flight 1.2 starts at (2.32, 0.12), where 2.32 equals
            // the Going of this flight's standard geometry.
            subStory.StairOrigin = new Polygon2D()
            {
                Vertex = (ListWrapper<Point2D>)new List<Point2D>() { new Point2D() { X = 0.0, Y = 0.0 } }
            };
            // StairSelection names "straightStair", but all four variants are filled in: double
            // winder, single winder, empty and straight. Each variant therefore has complete
            // defaults if the selection changes. All variants share the same lower level (first
            // story lower) and upper level (first story mid). Their material data uses the
            // arguments 3, 2 and 1.
            subStory.StairSelection = new StairTypeSelectionData()
            {
                StairName = "Stair1.1",
                StairSelection = "straightStair",
                StairItemDescriptor = "Treppe1.1",
                DoubleWinderStairData = new StairDoubleWinderData()
                {
                    Finishing = FlexStairGeneralTypeModel.newStairFinishingData(),
                    Foot = FlexStairGeneralTypeModel.newStairFootData(),
                    Head = FlexStairGeneralTypeModel.newStairHeadData(),
                    LowerLandingLevel = _getInitialFirstStoryLowerLevelData(),
                    UpperLandingLevel = _getInitialFirstStoryMidLevelData(),
                    MaterialData = FlexStairGeneralTypeModel.newStairMaterialData(3),
                    StandardGeometry = _getInitialStandardGeometry_1_1(),
                    WinderGeometry = new StairDoubleWinderGeometryData()
                    {
                        Angle1 = 90.0,
                        Angle2 = 90.0,
                        EqualWidths = true,
                        LengthLeg1 = 2.0,
                        LengthLeg2 = 2.0,
                        LengthLeg3 = 2.0,
                        StairWidth1 = 1.0,
                        StairWidth2 = 1.0,
                        StairWidth3 = 1.0
                    },
                    WindingRules = new StairDoubleWindingRulesData()
                    {
                        MinimumTreadLengthFinished = 0.01,
                        MinimumTreadLengthRaw = 0.01,
                        StraightStepsFromFoot = 0,
                        StraightStepsFromWind = 0,
                        WinderSteps1 = 0,
                        WinderSteps2 = 0
                    }
                },
                SingleWinderStairData = new StairSingleWinderData()
                {
                    Finishing = FlexStairGeneralTypeModel.newStairFinishingData(),
                    Foot = FlexStairGeneralTypeModel.newStairFootData(),
                    Head = FlexStairGeneralTypeModel.newStairHeadData(),
                    LowerLandingLevel = _getInitialFirstStoryLowerLevelData(),
                    UpperLandingLevel = _getInitialFirstStoryMidLevelData(),
                    MaterialData = FlexStairGeneralTypeModel.newStairMaterialData(2),
                    StandardGeometry = _getInitialStandardGeometry_1_1(),
                    WinderGeometry = new StairSingleWinderGeometryData()
                    {
                        Angle = 90.0,
                        EqualWidths = true,
                        LengthLeg1 = 2.0,
                        LengthLeg2 = 2.0,
                        StairWidth1 = 1.0,
                        StairWidth2 = 1.0
                    },
                    WindingRules = new StairSingleWindingRulesData()
                    {
                        MinimumTreadLengthFinished = 0.01,
                        MinimumTreadLengthRaw = 0.01,
                        StraightStepsFromFoot = 0,
                        WinderSteps = 0
                    }
                },
                EmptyStairData = new StairEmptyData()
                {
                    LowerLandingLevel = _getInitialFirstStoryLowerLevelData(),
                    UpperLandingLevel = _getInitialFirstStoryMidLevelData()
                },
                StraightStairData = new StairStraightData()
                {
                    Finishing = FlexStairGeneralTypeModel.newStairFinishingData(),
                    Foot = FlexStairGeneralTypeModel.newStairFootData(),
                    Head = FlexStairGeneralTypeModel.newStairHeadData(),
                    LowerLandingLevel = _getInitialFirstStoryLowerLevelData(),
                    UpperLandingLevel = _getInitialFirstStoryMidLevelData(),
                    MaterialData = FlexStairGeneralTypeModel.newStairMaterialData(1),
                    StandardGeometry = _getInitialStandardGeometry_1_1(),
                    StairWidth = 1.0,
                    BuiltInParts = _getInitialBuiltInPartsData()
                }
            };

            // foot of the straight stair
            var foot = subStory.StairSelection.StraightStairData.Foot;
            // Only the straight variant's foot and head are adjusted after construction. The
            // winder variants keep what newStairFootData and newStairHeadData return.
            foot.FootType = 0;
            var footCorbel = foot.FootCorbel;
            // Corbel height 0.12, notch height 0.13 and corbel width 0.12 are the same in all four
            // corbels built in this file.
            footCorbel.CorbelHeight = 0.12;
            footCorbel.CorbelNotchHeight = 0.13;
            footCorbel.CorbelWidth = 0.12;
            // In every corbel of this file, EnterCorbelHeight and EnterWidth are true while
            // EnterHeight and EnterUndersideLandingLength are false.
            footCorbel.EnterCorbelHeight = true;
            footCorbel.EnterHeight = false;
            footCorbel.EnterUndersideLandingLength = false;
            footCorbel.EnterWidth = true;
            // All five gaps are 0.01 in every corbel of this file.
            footCorbel.Gap1_VerticalUpper = 0.01;
            footCorbel.Gap2_Horizontal = 0.01;
            footCorbel.Gap3_VerticalLower = 0.01;
            footCorbel.Gap_Left = 0.01;
            footCorbel.Gap_Right = 0.01;
            footCorbel.Height = 0.25;
            // The foot underside landing length is 0.127 here and 0.20404 in flight 1.2.
            footCorbel.UndersideLandingLength = 0.127;
            // The foot width 0.29 equals the TreadLength of this flight's standard geometry.
            footCorbel.Width = 0.29;

            // head of the straight stair
            var head = subStory.StairSelection.StraightStairData.Head;
            // Head type 0 is set here and in flight 1.2, matching the foot type.
            head.HeadType = 0;
            var headCorbel = head.HeadCorbel;
            headCorbel.CorbelHeight = 0.12;
            headCorbel.CorbelNotchHeight = 0.13;
            headCorbel.CorbelWidth = 0.12;
            headCorbel.EnterCorbelHeight = true;
            headCorbel.EnterHeight = false;
            headCorbel.EnterUndersideLandingLength = false;
            headCorbel.EnterWidth = true;
            headCorbel.Gap1_VerticalUpper = 0.01;
            headCorbel.Gap2_Horizontal = 0.01;
            headCorbel.Gap3_VerticalLower = 0.01;
            headCorbel.Gap_Left = 0.01;
            headCorbel.Gap_Right = 0.01;
            headCorbel.Height = 0.25;
            // The head underside landing length is 0.0 here and 0.13296 in flight 1.2.
            headCorbel.UndersideLandingLength = 0.0;
            // The head width 0.367 matches the foot width of flight 1.2.
            headCorbel.Width = 0.367;
            return subStory;
        }

        /// <summary>
        /// creates the default built-in parts of a straight stair
        /// </summary>
        private static StairBuiltInPartData _getInitialBuiltInPartsData()
        {
            // Lifting and transport anchors are switched off, but their file names are preset. The
            // nested initializers such as AdditionalElements = { ... } have no new, so they set
            // properties on objects the StairBuiltInPartData constructor must already have
            // created. A null member there would throw NullReferenceException.
            return new StairBuiltInPartData()
            {
                LiftingAnchorSide = 3,
                LiftingAnchorsWanted = false,
                TransportAnchorsWanted = false,
                AdditionalElements = { CountElements = 0, Elements = "" },
                LiftingAnchors = { Alias = "Lokal", CompletePath = "KKT 6000-5,0-120.smd" },
                TransportAnchors = { Alias = "Lokal", CompletePath = "Transportanker RD24.smd" }
            };
        }

        /// <summary>
        /// creates the default geometry of the first flight in the first story
        /// </summary>
        private static StairStandardGeometryData _getInitialStandardGeometry_1_1()
        {
            // The numbers fit together: Rise 0.155555... is HeightFinished 1.4 divided by 9
            // risers. Going 2.32 is 8 treads times TreadLength 0.29, one tread fewer than risers.
            // StepLength 0.601 is about 2 × 0.1556 + 0.29.
            return new StairStandardGeometryData()
            {
                AmountRisers = 9,
                AmountRisersInput = false,
                Going = 2.32,
                HeightFinished = 1.4,
                HeightUnfinished = 1.45,
                Rise = 0.155555555555555,
                StepLength = 0.601,
                Thickness = 0.2,
                TreadLength = 0.29,
                TreadLengthInput = false
            };
        }

        /// <summary>
        /// creates the default data of the second flight in the first story
        /// </summary>
        private static StairSubStoryData _getInitialSubStory_1_2()
        {
            // Flight 1.2 mirrors flight 1.1 with DirectionFirstLeg 180.0. Its landing polygon has
            // no vertices.
            StairSubStoryData subStory = new StairSubStoryData() { DirectionFirstLeg = 180.0 };
            subStory.LandingPolygon = new Polygon2D()
            {
                Vertex = (ListWrapper<Point2D>)new List<Point2D>()
            };
            subStory.LandingPolygonName = "Landing1.2";
            subStory.LandingScreedMaterialId = 0;
            subStory.LandingSlabMaterialId = 0;
            subStory.LandingPartTypeId = 35;
            subStory.LandingScreedPartTypeId = 0;
            // Flight 1.2 starts at the first story's mid level, where flight 1.1 ends.
            subStory.LowerLevel = _getInitialFirstStoryMidLevelData();
            // The origin X of 2.32 equals the Going of flight 1.1.
            subStory.StairOrigin = new Polygon2D()
            {
                Vertex = (ListWrapper<Point2D>)new List<Point2D>() { new Point2D() { X = 2.32, Y = 0.12 } }
            };
            // All four variants are filled again. Here they run from the first story mid level up
            // to the second story lower level, which is also the first story's UpperLevel.
            subStory.StairSelection = new StairTypeSelectionData()
            {
                StairName = "Stair1.2",
                StairSelection = "straightStair",
                StairItemDescriptor = "Treppe1.2",
                DoubleWinderStairData = new StairDoubleWinderData()
                {
                    Finishing = FlexStairGeneralTypeModel.newStairFinishingData(),
                    Foot = FlexStairGeneralTypeModel.newStairFootData(),
                    Head = FlexStairGeneralTypeModel.newStairHeadData(),
                    LowerLandingLevel = _getInitialFirstStoryMidLevelData(),
                    UpperLandingLevel = _getInitialSecondStoryLowerLevelData(),
                    MaterialData = FlexStairGeneralTypeModel.newStairMaterialData(3),
                    StandardGeometry = _getInitialStandardGeometry_1_2(),
                    WinderGeometry = new StairDoubleWinderGeometryData()
                    {
                        Angle1 = 90.0,
                        Angle2 = 90.0,
                        EqualWidths = true,
                        LengthLeg1 = 2.0,
                        LengthLeg2 = 2.0,
                        LengthLeg3 = 2.0,
                        StairWidth1 = 1.0,
                        StairWidth2 = 1.0,
                        StairWidth3 = 1.0
                    },
                    WindingRules = new StairDoubleWindingRulesData()
                    {
                        MinimumTreadLengthFinished = 0.01,
                        MinimumTreadLengthRaw = 0.01,
                        StraightStepsFromFoot = 0,
                        StraightStepsFromWind = 0,
                        WinderSteps1 = 0,
                        WinderSteps2 = 0
                    }
                },
                SingleWinderStairData = new StairSingleWinderData()
                {
                    Finishing = FlexStairGeneralTypeModel.newStairFinishingData(),
                    Foot = FlexStairGeneralTypeModel.newStairFootData(),
                    Head = FlexStairGeneralTypeModel.newStairHeadData(),
                    LowerLandingLevel = _getInitialFirstStoryMidLevelData(),
                    UpperLandingLevel = _getInitialSecondStoryLowerLevelData(),
                    MaterialData = FlexStairGeneralTypeModel.newStairMaterialData(2),
                    StandardGeometry = _getInitialStandardGeometry_1_2(),
                    WinderGeometry = new StairSingleWinderGeometryData()
                    {
                        Angle = 90.0,
                        EqualWidths = true,
                        LengthLeg1 = 2.0,
                        LengthLeg2 = 2.0,
                        StairWidth1 = 1.0,
                        StairWidth2 = 1.0
                    },
                    WindingRules = new StairSingleWindingRulesData()
                    {
                        MinimumTreadLengthFinished = 0.01,
                        MinimumTreadLengthRaw = 0.01,
                        StraightStepsFromFoot = 0,
                        WinderSteps = 0
                    }
                },
                EmptyStairData = new StairEmptyData()
                {
                    LowerLandingLevel = _getInitialFirstStoryMidLevelData(),
                    UpperLandingLevel = _getInitialSecondStoryLowerLevelData()
                },
                StraightStairData = new StairStraightData()
                {
                    Finishing = FlexStairGeneralTypeModel.newStairFinishingData(),
                    Foot = FlexStairGeneralTypeModel.newStairFootData(),
                    Head = FlexStairGeneralTypeModel.newStairHeadData(),
                    LowerLandingLevel = _getInitialFirstStoryMidLevelData(),
                    UpperLandingLevel = _getInitialSecondStoryLowerLevelData(),
                    MaterialData = FlexStairGeneralTypeModel.newStairMaterialData(1),
                    StandardGeometry = _getInitialStandardGeometry_1_2(),
                    StairWidth = 1.0,
                    BuiltInParts = _getInitialBuiltInPartsData()
                }
            };

            // foot of the straight stair
            var foot = subStory.StairSelection.StraightStairData.Foot;
            // As in flight 1.1, only the straight variant's foot and head are adjusted.
            foot.FootType = 0;
            var footCorbel = foot.FootCorbel;
            footCorbel.CorbelHeight = 0.12;
            footCorbel.CorbelNotchHeight = 0.13;
            footCorbel.CorbelWidth = 0.12;
            footCorbel.EnterCorbelHeight = true;
            footCorbel.EnterHeight = false;
            footCorbel.EnterUndersideLandingLength = false;
            footCorbel.EnterWidth = true;
            footCorbel.Gap1_VerticalUpper = 0.01;
            footCorbel.Gap2_Horizontal = 0.01;
            footCorbel.Gap3_VerticalLower = 0.01;
            footCorbel.Gap_Left = 0.01;
            footCorbel.Gap_Right = 0.01;
            footCorbel.Height = 0.25;
            // The foot differs from flight 1.1 in UndersideLandingLength (0.20404 instead of
            // 0.127) and Width (0.367 instead of 0.29).
            footCorbel.UndersideLandingLength = 0.20404;
            footCorbel.Width = 0.367;

            // head of the straight stair
            var head = subStory.StairSelection.StraightStairData.Head;
            head.HeadType = 0;
            var headCorbel = head.HeadCorbel;
            headCorbel.CorbelHeight = 0.12;
            headCorbel.CorbelNotchHeight = 0.13;
            headCorbel.CorbelWidth = 0.12;
            headCorbel.EnterCorbelHeight = true;
            headCorbel.EnterHeight = false;
            headCorbel.EnterUndersideLandingLength = false;
            headCorbel.EnterWidth = true;
            headCorbel.Gap1_VerticalUpper = 0.01;
            headCorbel.Gap2_Horizontal = 0.01;
            headCorbel.Gap3_VerticalLower = 0.01;
            headCorbel.Gap_Left = 0.01;
            headCorbel.Gap_Right = 0.01;
            headCorbel.Height = 0.25;
            // The head differs from flight 1.1 in UndersideLandingLength (0.13296 instead of 0.0)
            // and Width (0.5 instead of 0.367).
            headCorbel.UndersideLandingLength = 0.13296;
            headCorbel.Width = 0.5;
            return subStory;
        }

        /// <summary>
        /// creates the default geometry of the second flight in the first story
        /// </summary>
        private static StairStandardGeometryData _getInitialStandardGeometry_1_2()
        {
            // Identical to flight 1.1's geometry except HeightUnfinished, which is 1.35 here and
            // 1.45 there. The two add up to 2.8, twice the HeightFinished of 1.4.
            return new StairStandardGeometryData()
            {
                AmountRisers = 9,
                AmountRisersInput = false,
                Going = 2.32,
                HeightFinished = 1.4,
                HeightUnfinished = 1.35,
                Rise = 0.155555555555555,
                StepLength = 0.601,
                Thickness = 0.2,
                TreadLength = 0.29,
                TreadLengthInput = false
            };
        }

        /// <summary>
        /// creates the default data of the second story
        /// </summary>
        private static StairStoryData _getInitialSecondStoryData()
        {
            // The second story has the same layout as the first. Its lower level equals the first
            // story's UpperLevel, and its upper level is the third story's lower level, which
            // continues the chain of levels.
            return new StairStoryData()
            {
                LandingsWanted = true,
                LandingsCount = 1,
                LowerLevel = _getInitialSecondStoryLowerLevelData(),
                WallsAsFlexParts = new GeneralCubeModel(),
                StoryOrigin = new Polygon2D()
                {
                    Vertex = (ListWrapper<Point2D>)new List<Point2D>() { new Point2D() { X = 0.0, Y = 0.0 } }
                },
                SubStories = (ListWrapper<StairSubStoryData>)new List<StairSubStoryData>()
                {
                    // Flights 2.1 and 2.2 follow the same pattern as flights 1.1 and 1.2.
                    _getInitialSubStory_2_1(),
                    _getInitialSubStory_2_2()
                },
                UpperLevel = _getInitialThirdStoryLowerLevelData(),
                StairWellWallOutlineWanted = false,
                StairWellWallOutlineX = 0.0,
                StairWellWallOutlineY = 0.0
            };
        }
    }
}
