/*
 * Edits a multi-story stairwell as a properties model. The nested StairFlights owns one
 * DynamicStorySet per story and keeps that list sized to its Count field. The constructor builds
 * the fields through the builder and then loads a StairWellData into them. Preview and save-as
 * read the fields back into a StairWellData, pass it to Stairs.ShowStairWellGeometry to produce
 * geometry files, and preview then reads elements back from the file that call reports.
 * UpdateModel rebuilds story sets when a change needs it and may trigger a preview. A rebuild or
 * template load sets _allowReturnReplacement, and CreateReplacementModel consumes it once. Static
 * helpers supply default level and stair data.
 */
using System;
using System.IO;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonInterfaces.Geometry2D;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Util;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public partial class StairWell : FlexStairGeneralTypeModel
    {
        // CTOR
        public StairWell(StairWellData data, string initialFileName, IntPtr applicationPtr)
            : base (initialFileName,applicationPtr)
        {
            // Created first because Fill, FieldValuesFromData, FieldValuesToData and the placement
            // methods all delegate to it.
            _flights = new StairFlights(this);
            
                StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
                // The count only sizes the initial sets, which Fill creates with default values.
                // FieldValuesFromData then sets Count to this same number again, so no sets are
                // added or removed before each set takes its story data.
                int stories = data.Stories.Count;
                Fill(builder, stories);
                FieldValuesFromData(data);
        }

        /// <summary>
        /// Always false, so this model never reports the previous editor dialog as blocked.
        /// </summary>
        protected override bool IsPreviousEditorDialogBlocked()
        {
            return false;
        }

        /// <summary>
        /// Returns this model's editor once it is initialized and the main cube dialog otherwise.
        /// </summary>
        internal override CubeRibbonDialog AlternativePreviousEditorDialog()
        {
            if (IsEditorInitialized())
                return _editorDialog;
            else
                return CubeRibbonDialog.MainCubeInstance;
        }

        // Methods
        public override StairTypeEnum GetStairType()
        {
            // This model always reports multipleStairs, whatever number of stories it holds.
            return StairTypeEnum.multipleStairs;
        }

        // Implementation of PropertiesModel interface
        public override void CalcPreview(StairPreviewType pt)
        {
            // Without a valid application pointer the preview returns at once and no geometry or
            // element is touched.
            if (!HasValidApplicationPtr(true))
            {
                return;
            }

            // Collect data
            var data = new StairWellData();
            // Takes a snapshot of the current field values so the geometry call works on what the
            // user has entered.
            FieldValuesToData(ref data);

            // Passed by ref so ShowStairWellGeometry can report the file it actually wrote. The
            // element updates below read from that reported file, not from InitialFileName.
            string fileNameRef = InitialFileName;

            Strakon.LogGet("Strakon.Stairs", out var stairsLoggerRef);
            Strakon.LogDebug(stairsLoggerRef, "ShowStairWellGeometry (preview)");
            // Get geometry and prepare temporary stair-file at the same time (if no error)
            if (Stairs.ShowStairWellGeometry(ref data, ref fileNameRef, StairPreviewTypeAsInt(pt), GetEditorRawPointer(pt), ApplicationPtr))
            {
                // Elements are refreshed only when the geometry call succeeds. Each story set
                // reads its walls from the file at its own lower raw floor level.
                foreach (var s in _flights.Sets)
                {
                    // A zero offset places elements at the coordinates stored in the file.
                    double x = 0.0;
                    double y = 0.0;
                    s.WallsAsFlexParts.UpdatePassiveElementsFromFile(fileNameRef,
                                                                     x,
                                                                     y,
                                                                     s.LowerLevelField.datumRawFloor(),
                                                                     Unit.Meter);

                    foreach (var v in s.SubStorySets)
                    {
                        // The sub-story level defaults to the story's lower raw floor and uses the
                        // landing's raw floor when a landing exists. For example, with a story
                        // lower level of 2.80 and a landing at 4.25, the sub-story placement is
                        // read at 4.25.
                        double l = s.LowerLevelField.datumRawFloor();
                        if (v.LandingLevelField != null) // may be null for straight stair
                            l = v.LandingLevelField.datumRawFloor();

                        // Update placement (of the sub-story)
                        v.StairPlacement.UpdateElementsFromFile(fileNameRef,
                                                                x,
                                                                y,
                                                                l,
                                                                Unit.Meter);

                        // The landing polygon is read at the same level l as its placement, so
                        // both stay at one height.
                        v.LandingPolygonField.UpdateElementsFromFile(fileNameRef,
                            x,
                            y,
                            l,
                            Unit.Meter);
                    }
                }
            }
        }

        /// <summary>
        /// Generates the stair files through the same geometry call as preview, with no preview
        /// type. If that call wrote somewhere other than the file the user chose, the result is
        /// copied to the chosen location.
        /// </summary>
        public override void ActionSaveAs()
        {
            if (!HasValidApplicationPtr(true))
                return;

            // Collect data
            var data = new StairWellData();
            // Reads the fields into a fresh data object that is handed to the generator.
            FieldValuesToData(ref data);

            // Builds the default file name from the initial one. For example, "C:\w\well.tmp"
            // becomes "well.stm", because ChangeExtension inserts the missing dot.
            string orignalTargetFilenameBasis = Path.GetFileName(Path.ChangeExtension(InitialFileName, "stm"));

            // Resolves the default save location below the stairs folder. The same relative path
            // is used by ActionOpenTemplate.
            string selectedFileName = Strakon.GetDirectory(Path.Combine("elements-construction", "stairs",
                                                                         orignalTargetFilenameBasis),
                                          3, false, false);
            Directory.CreateDirectory(Path.GetDirectoryName(selectedFileName));// otherwise dialog will ask for confirmation

            // pick a file (existing or not) to save to
            if (FileDialogUtils.ShowSaveFileDialog(StairWellInputStrings.StairFileFilter, ref selectedFileName, true))
            {
                // Runs only when the user confirms the save dialog, which has replaced
                // selectedFileName by ref with the chosen path.
                Strakon.LogGet("Strakon.Stairs", out var stairsLoggerRef);
                Strakon.LogDebug(stairsLoggerRef, "ShowStairWellGeometry (save as)");

                // Starts at the chosen path, but the generator may report a different path through
                // ref. That difference decides below whether files must be copied.
                string currentPreviewFilename = selectedFileName;
                // Generate files
                if (!Stairs.ShowStairWellGeometry(ref data,
                                             ref currentPreviewFilename,
                                             StairPreviewTypeAsInt(StairPreviewType.StairPreviewType_None),
                                             GetEditorRawPointer(StairPreviewType.StairPreviewType_None),
                                             ApplicationPtr))
                {
                    // On a failed generation nothing is copied and nothing is logged.
                    return;
                }

                string message = string.Format("FlexStairWellModel.ActionSaveAs (saved as): '{0}'", currentPreviewFilename);
                    
                // The companion files differ only by extension. For example, a generated
                // "C:\tmp\a.stm" pairs with "C:\tmp\a.smd", and a chosen "D:\s\b.stm" pairs with
                // "D:\s\b.smd".
                string semiFinalTestFileName = Path.ChangeExtension(currentPreviewFilename, ".smd");
                string testFileName = Path.ChangeExtension(currentPreviewFilename, ".stm");
                    
                string semiFinalFileName = Path.ChangeExtension(selectedFileName, ".smd");
                string flexFileName = Path.ChangeExtension(selectedFileName, ".stm");

                // Full paths are compared so that a relative and an absolute spelling of one file
                // count as equal. The string comparison is case-sensitive. The copies below
                // overwrite existing destination files.
                if (Path.GetFullPath(testFileName) != Path.GetFullPath(flexFileName))
                {
                    // Create the expected other files in the destination directory: .smd and .stm
                    File.Copy(semiFinalTestFileName, semiFinalFileName, true);
                    File.Copy(testFileName, flexFileName, true);
                    // The log message is replaced so it records both the generated path and the
                    // destination.
                    message = string.Format("FlexStairWellModel.ActionSaveAs (saved as): '{0}' and then copied to {1}", currentPreviewFilename, selectedFileName);
                }
                Strakon.LogDebug(stairsLoggerRef, message);
            }
        }

        /// <summary>
        /// Loads a saved stair file of the same stair type into this model. The open dialog is
        /// shown again after each rejected file, until the user cancels or a file loads.
        /// </summary>
        public override void ActionOpenTemplate()
        {
            string orignalTargetFilenameBasis = Path.GetFileName(Path.ChangeExtension(InitialFileName, "stm"));

            // Uses the same relative default location as ActionSaveAs, with the third argument set
            // to true instead of false.
            string selectedFileName = Strakon.GetDirectory(Path.Combine("elements-construction", "stairs",
                                                                         orignalTargetFilenameBasis),
                                          3, true, false);
            Directory.CreateDirectory(Path.GetDirectoryName(selectedFileName));// otherwise dialog will ask for confirmation

            // Each pass shows the open dialog. Only a successful read leaves through the return
            // below; cancelling ends the loop without changing the model.
            while (FileDialogUtils.ShowOpenFileDialog(StairWellInputStrings.OpenTemplate, ref selectedFileName, StairWellInputStrings.StairFileFilter, 1))
            {
                // Filled by GetFlexStairType through ref with the type description stored in the
                // file.
                string flexType = "";
                // Expected Type-Name Description (e.g. Straight-Stair) from current dialog
                string expectedTypeDescription = GetStairTypeAsString();

                // False means the file's type could not be determined, so the invalid-file message
                // names the expected type.
                if (FlexStairUpdater.GetFlexStairType(selectedFileName, ref flexType))
                {
                    // The stored type must equal this dialog's type string exactly. A mismatch
                    // shows both names, and the dialog reopens.
                    if (flexType == expectedTypeDescription)
                    {
                        // The data is read into a fresh object, so a failed read leaves the
                        // current field values untouched.
                        var newData = new StairWellData();

                        if (Stairs.ReadStairWellData(ref newData, selectedFileName))
                        {
                            // Internal update
                            FieldValuesFromData(newData);
                            // Lets CreateReplacementModel hand this model back once after the
                            // fields were replaced. Invalidate then refreshes the view.
                            _allowReturnReplacement = true;
                            Invalidate();
                            return;
                        }
                        else // must not happen if opening dialog worked and no sort of exception was te be expected
                            MessageBox.Show(StairWellInputStrings.ErrorReadingData);
                    }
                    else
                    {
                        // Reports the found and the expected type by their display names, then the
                        // loop reopens the dialog.
                        MessageBox.Show(String.Format(StairWellInputStrings.StairFileWrongType,
                            GetStairTypeName(flexType),
                            GetStairTypeName(expectedTypeDescription)));
                    }
                }
                else
                {
                    // Shown when the selected file's type could not be determined at all.
                    MessageBox.Show(String.Format(StairWellInputStrings.StairFileInvalid,
                        GetStairTypeName(expectedTypeDescription)));
                }
            }
        }




        /// <summary>
        /// Delegates to StairFlights. It must run before any data load because it creates the Count
        /// field and the categories.
        /// </summary>
        public void Fill(StrakonPropertiesModelBuilder builder, int initialCount)
        {
            _flights.Fill(builder, initialCount);
        }

        /// <summary>
        /// Rebuild and preview are evaluated only for the Change reason. Every other reason is
        /// passed straight to the flights' UpdateModel.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            bool recalc = false;
            bool causesViewUpdate = false;
            if (updateReason.HasFlag(PropertiesUpdateReason.Change))
            {
                recalc = _flights.ChangeCausesRebuild();
                causesViewUpdate = _flights.ChangeCausesPreview();
            }

            // Story sets are resized before _flights.UpdateModel runs, so newly added sets receive
            // the same update.
            if (recalc)
            {
                _flights.UpdateStorySets();
                // Allows CreateReplacementModel to return this model once after the rebuild.
                _allowReturnReplacement = true;
            }

            _flights.UpdateModel(updateReason);

            // A preview is requested only when the change calls for it and the editor is
            // initialized.
            if (causesViewUpdate)
            {
                if (IsEditorInitialized())
                    ActionPreview();
            }
        }

        /// <summary>
        /// Works as a one-shot. After a rebuild or template load it returns this model once and
        /// clears the flag; otherwise it returns null.
        /// </summary>
        public override Fensarex.DialogsBase.PropertiesDialog.PropertiesModel CreateReplacementModel()
        {
            if (_allowReturnReplacement)
            {
                _allowReturnReplacement = false;
                return this;
            }
            return null;
        }

        // Data conversion methods for file handling

        internal void FieldValuesFromData(StairWellData data)
        {
            _flights.FieldValuesFromData(data);
        }

        internal void FieldValuesToData(ref StairWellData data)
        {
            _flights.FieldValuesToData(ref data);
        }

        // For Strakon user-editable placement field
        internal override StairPlacementDataList GetPlacementData()
        {
            // Collects one placement entry per sub-story, walking stories in order and sub-stories
            // within each story.
            var spdl = new StairPlacementDataList();
            var data = new List<StairPlacementData>();

            foreach (var s in _flights.Sets)
            {
                foreach (var v in s.SubStorySets)
                {
                    // The Strakon-Model-Field has no name, but applies a name for the Placement it creates
                    if (v.StairPlacement.NameFlexpart !=
                        v.StairItemDescriptorField.Value)
                        v.StairPlacement.NameFlexpart = v.StairItemDescriptorField.Value;

                    // The placement name is synced to the descriptor value just before export, so
                    // the exported data carries the current descriptor.
                    data.Add(v.StairPlacement.StairPlacementData());
                }
            }

            spdl.PlacementData = data;
            return spdl;
        }

        // For plugin to update when text has changed
        internal override bool UpdatePlacementData(StairPlacementDataList spdl)
        {
            // Uses |= rather than ||, so every set is updated even after an earlier set reported a
            // change. The result is true if any set reported one.
            bool res = false;
            foreach (var s in _flights.Sets)
            {
                res |= s.UpdatePlacementData(spdl);
            }

            return res;
        }

        // Constructor helpers
        static StairSubStoryData _getInitialSubStory_3_2()
        {
            // Builds a default sub-story that runs from the third story's mid level (7.05) to the
            // fourth story's lower level (raw 8.40, finished 8.45). The finished span 8.45 − 7.05
            // = 1.40 equals HeightFinished, and the raw span 8.40 − 7.05 = 1.35 equals
            // HeightUnfinished. All four stair variants are filled, each with fresh level objects.
            var subStory = new StairSubStoryData
            {
                DirectionFirstLeg = 180.0d, // degrees
                LandingPolygon = new Polygon2D
                {
                    Vertex = new List<Point2D>
                    {
                    }
                },
                LandingPolygonName = "Landing3.2",
                LandingScreedMaterialId = 0,//empty, unspecified
                LandingSlabMaterialId = 0,//empty, unspecified
                LowerLevel = _getInitialThirdStoryMidLevelData(),
                StairOrigin = new Polygon2D
                {
                    Vertex = new List<Point2D>
                {
                        new Point2D { X = 2.32, Y = 0.12 }
                    }
                },
                StairSelection = new StairTypeSelectionData
                {
                    StairName = "Stair3.2",
                    StairSelection = "straightStair", //now used to discriminate actual data but not for file-generation
                    StairItemDescriptor = "Treppe 3.2",
                    DoubleWinderStairData = new StairDoubleWinderData
                    {
                        Finishing = newStairFinishingData(),
                        Foot = newStairFootData(),
                        Head = newStairHeadData(),
                        LowerLandingLevel = _getInitialThirdStoryMidLevelData(),
                        UpperLandingLevel = _getInitialFourthStoryLowerLevelData(),
                        MaterialData = newStairMaterialData(3),
                        StandardGeometry = _getInitialStandardGeometry_3_2(),
                        WinderGeometry = new StairDoubleWinderGeometryData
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
                        WindingRules = new StairDoubleWindingRulesData
                        {
                            MinimumTreadLengthFinished = 0.010, //unrealistically small,
                            MinimumTreadLengthRaw = 0.010,
                            StraightStepsFromFoot = 0,
                            StraightStepsFromWind = 0,
                            WinderSteps1 = 0,
                            WinderSteps2 = 0
                        }
                    },
                    SingleWinderStairData = new StairSingleWinderData
                    {
                        Finishing = newStairFinishingData(),
                        Foot = newStairFootData(),
                        Head = newStairHeadData(),
                        LowerLandingLevel = _getInitialThirdStoryMidLevelData(),
                        UpperLandingLevel = _getInitialFourthStoryLowerLevelData(),
                        MaterialData = newStairMaterialData(2),
                        StandardGeometry = _getInitialStandardGeometry_3_2(),
                        WinderGeometry = new StairSingleWinderGeometryData
                        {
                            Angle = 90.0,
                            EqualWidths = true,
                            LengthLeg1 = 2.0,
                            LengthLeg2 = 2.0,
                            StairWidth1 = 1.0,
                            StairWidth2 = 1.0
                        },
                        WindingRules = new StairSingleWindingRulesData
                        {
                            MinimumTreadLengthFinished = 0.010, //unrealistically small,
                            MinimumTreadLengthRaw = 0.010,
                            StraightStepsFromFoot = 0,
                            WinderSteps = 0
                        }
                    },
                    EmptyStairData = new StairEmptyData
                    {
                        LowerLandingLevel = _getInitialThirdStoryMidLevelData(),
                        UpperLandingLevel = _getInitialFourthStoryLowerLevelData()
                    },
                    StraightStairData = new StairStraightData
                    {
                        Finishing = newStairFinishingData(),
                        Foot = newStairFootData(),
                        Head = newStairHeadData(),
                        LowerLandingLevel = _getInitialThirdStoryMidLevelData(),
                        UpperLandingLevel = _getInitialFourthStoryLowerLevelData(),
                        MaterialData = newStairMaterialData(1),
                        StandardGeometry = _getInitialStandardGeometry_3_2(),
                        StairWidth = 1.0,
                        BuiltInParts = _getInitialBuiltInPartsData()
                    }
                }
            };

            // Foot of the straight stair
            var foot = subStory.StairSelection.StraightStairData.Foot;
            // Only the straight stair's foot gets these corbel values. The winder variants keep
            // what newStairFootData returns.
            foot.FootType = 0;
            foot.FootCorbel.CorbelHeight = 0.12;
            foot.FootCorbel.CorbelNotchHeight = 0.013;
            foot.FootCorbel.CorbelWidth = 0.12;
            foot.FootCorbel.EnterCorbelHeight = true;
            foot.FootCorbel.EnterHeight = false;
            foot.FootCorbel.EnterUndersideLandingLength = false;
            foot.FootCorbel.EnterWidth = true;
            foot.FootCorbel.Gap1_VerticalUpper = 0.01;
            foot.FootCorbel.Gap2_Horizontal = 0.01;
            foot.FootCorbel.Gap3_VerticalLower = 0.01;
            foot.FootCorbel.Gap_Left = 0.01;
            foot.FootCorbel.Gap_Right = 0.01;
            foot.FootCorbel.Height = 0.25;
            foot.FootCorbel.UndersideLandingLength = 0.20404;
            foot.FootCorbel.Width = 0.367;

            // Head of the straight stair
            var head = subStory.StairSelection.StraightStairData.Head;
            // Only the straight stair's head gets these corbel values. It differs from the foot in
            // notch height (0.13 against 0.013), underside landing length and width.
            head.HeadType = 0;
            head.HeadCorbel.CorbelHeight = 0.12;
            head.HeadCorbel.CorbelNotchHeight = 0.13;
            head.HeadCorbel.CorbelWidth = 0.12;
            head.HeadCorbel.EnterCorbelHeight = true;
            head.HeadCorbel.EnterHeight = false;
            head.HeadCorbel.EnterUndersideLandingLength = false;
            head.HeadCorbel.EnterWidth = true;
            head.HeadCorbel.Gap1_VerticalUpper = 0.01;
            head.HeadCorbel.Gap2_Horizontal = 0.01;
            head.HeadCorbel.Gap3_VerticalLower = 0.01;
            head.HeadCorbel.Gap_Left = 0.01;
            head.HeadCorbel.Gap_Right = 0.01;
            head.HeadCorbel.Height = 0.25;
            head.HeadCorbel.UndersideLandingLength = 0.13296;
            head.HeadCorbel.Width = 0.5;

            // Returned fully populated, with the straight stair's foot and head overridden as
            // above.
            return subStory;
        }



        /// <summary>
        /// The default flight figures agree with one another. 9 risers × 0.15556 is about 1.40,
        /// matching HeightFinished. 8 treads × 0.29 gives a Going of 2.32, and 2 × Rise +
        /// TreadLength gives the StepLength of 0.601.
        /// </summary>
        static StairStandardGeometryData _getInitialStandardGeometry_3_2()
        {
            return new StairStandardGeometryData
            {
                AmountRisers = 9,
                AmountRisersInput = false,
                Going = 2.32,
                HeightFinished = 1.4,
                HeightUnfinished = 1.35,
                Rise = 0.155555555555555,
                StepLength = 0.601,
                Thickness = 0.200,
                TreadLength = 0.29,
                TreadLengthInput = false // show only run input, rise is calced
            };
        }
        /// <summary>
        /// The raw floor is the finished floor minus the screed: 8.45 − 0.05 = 8.40.
        /// </summary>
        static StairLandingLevelData _getInitialFourthStoryLowerLevelData()
        {
            return new StairLandingLevelData
            {
                DatumFinishedFloor = 8.450,// 1.400
                DatumRawFloor = 8.400, // 1.35
                ScreedThickness = 0.050,
                SlabThickness = 0.200
            };
        }
        /// <summary>
        /// Mid levels have no screed, so finished and raw floors coincide at 7.05.
        /// </summary>
        static StairLandingLevelData _getInitialThirdStoryMidLevelData()
        {
            return new StairLandingLevelData
            {
                DatumFinishedFloor = 7.050, //height from zero
                DatumRawFloor = 7.050,
                ScreedThickness = 0.000,
                SlabThickness = 0.250
            };
        }
        /// <summary>
        /// Raw floor 5.65 − 0.05 = 5.60, and the finished floor sits one finished span of 1.40
        /// below the 7.05 mid level.
        /// </summary>
        static StairLandingLevelData _getInitialThirdStoryLowerLevelData()
        {
            return new StairLandingLevelData
            {
                DatumFinishedFloor = 5.650,
                DatumRawFloor = 5.600,
                ScreedThickness = 0.050,
                SlabThickness = 0.200
            };
        }
        /// <summary>
        /// Finished floors across these helpers rise in steps of 1.40: 0.05, 1.45, 2.85, 4.25,
        /// 5.65, 7.05, 8.45. This mid level is the fourth of those values.
        /// </summary>
        static StairLandingLevelData _getInitialSecondStoryMidLevelData()
        {
            return new StairLandingLevelData
            {
                DatumFinishedFloor = 4.250, //height from zero
                DatumRawFloor = 4.250,
                ScreedThickness = 0.000, // the last story need not have a "free" screed/"section line" - explicit can get in the way!
                SlabThickness = 0.250
            };
        }
        /// <summary>
        /// Raw floor 2.85 − 0.05 = 2.80.
        /// </summary>
        static StairLandingLevelData _getInitialSecondStoryLowerLevelData()
        {
            return new StairLandingLevelData
            {
                DatumFinishedFloor = 2.850,
                DatumRawFloor = 2.800,
                ScreedThickness = 0.050,
                SlabThickness = 0.200
            };
        }
        /// <summary>
        /// A mid level like the others, with zero screed and a 0.250 slab, 1.40 above the first
        /// story's finished floor.
        /// </summary>
        static StairLandingLevelData _getInitialFirstStoryMidLevelData()
        {
            return new StairLandingLevelData
            {
                DatumFinishedFloor = 1.450, //height from zero
                DatumRawFloor = 1.450,
                ScreedThickness = 0.000,
                SlabThickness = 0.250
            };
        }
        /// <summary>
        /// The lowest level. Its raw floor is the datum 0.000 and its finished floor adds the 0.050
        /// screed.
        /// </summary>
        static StairLandingLevelData _getInitialFirstStoryLowerLevelData()
        {
            return new StairLandingLevelData
            {
                DatumFinishedFloor = 0.050,
                DatumRawFloor = 0.000,
                ScreedThickness = 0.050,
                SlabThickness = 0.200
            };
        }

        // Nested classes
        public partial class StairFlights
        {
            // Fields

            PropertiesModel ParentModel; //convenience
            /// <summary>
            /// Set at construction. ParentModel, by contrast, stays null until Fill runs.
            /// </summary>
            StairWell ParentStairWell; // convenience

            // Properties
            public List<DynamicStorySet> Sets { get; private set; }

            // Fields accessed from parent
            public PropertiesCategory LevelCategory;
            public PropertiesCategory StairCategory;
            /// <summary>
            /// The number of stories entered by the user. UpdateStorySets grows or shrinks Sets to
            /// this value.
            /// </summary>
            public NumberField Count;

            /// <summary>
            /// Property for setting the part type of the stair well
            /// </summary>
            public PrefabSettingsModel.PartTypeAdministrationField StairWellPartType; // part-type

            /// <summary>
            /// Only creates the empty list. Fill must run before UpdateStorySets, which needs
            /// Count, LevelCategory and ParentModel.
            /// </summary>
            public StairFlights(StairWell parentStairWell)
            {
                Sets = new List<DynamicStorySet>();
                ParentStairWell = parentStairWell;
            }

            // Fill the strakon model
            public void Fill(StrakonPropertiesModelBuilder builder, int initialCount)
            {
                // Keeps the builder's model, which later receives category removals and update
                // calls.
                ParentModel = builder.Model;

                LevelCategory = builder.RootCategory(StairWellInputStrings.Stories,
                                                     StairWellInputStrings.StoriesHelp);
                builder.NumberField(out Count,
                                    StairWellInputStrings.CountStories,
                                    StairWellInputStrings.CountStoriesHelp);
                // Set before UpdateStorySets so the first build already creates the requested
                // number of stories.
                Count.Value = initialCount;

                builder.PartTypeField(out StairWellPartType,
                    StairWellInputStrings.StairWellPartType,
                    StairWellInputStrings.StairWellPartTypeHelp);

                // Creates the initial story sets from Count.
                UpdateStorySets();
            }

            /// <summary>
            /// Shrinks or grows Sets from the end so that Sets.Count equals Count.Value. It keeps
            /// exactly one set marked LastStory while any sets exist.
            /// </summary>
            public void UpdateStorySets()
            {
                // Remove, if to much
                while (Sets.Count > Count.Value)
                {
                    // Removes the last story's level object and stair category before dropping it
                    // from the list, then marks the new last story as LastStory.
                    var l = Sets[Sets.Count - 1];
                    LevelCategory.RemoveObject(l.LevelCategory);
                    ParentModel.RemoveCategory(l.StairCategory);
                    Sets.RemoveAt(Sets.Count - 1);
                    if (Sets.Count > 0)
                        Sets[Sets.Count - 1].LastStory = true;
                }

                // Add if to few
                while (Sets.Count < Count.Value)
                {
                    // Create from single
                    double previousHeight = 0;
                    // The first story gets null level data and height 0. Each later story is
                    // chained onto the previous story's upper level data.
                    var previousData = (StairLandingLevelData)null;
                    var previousStory = (DynamicStorySet)null;
                    if (Sets.Count > 0)
                    {
                        // Remaining height measured at lower landing of last story
                        previousStory = Sets[Sets.Count - 1];
                        previousData = previousStory.UpperLevelData;
                        previousStory.LastStory = false;
                        if (previousStory.StoryClearance != null)
                            previousHeight = previousStory.StoryClearance.Value;
                    }
                    // Story indices are one-based; with two sets, the new story gets index 3.
                    int newStoryIdx = Sets.Count + 1;
                    var newStory = new DynamicStorySet(
                        LevelCategory, ParentModel, this, newStoryIdx, StairWellInputStrings.IndividualStoryHelp,
                        previousData, //can be null (for very first story)
                        previousHeight);
                    newStory.LastStory = true;

                    // The previous story's settings are copied into the new one only if its
                    // clearance exceeds 0.2. Passing false keeps the new story's own lower-level
                    // screed, raw floor and slab thickness.
                    if (previousStory != null && previousHeight > 0.2)
                    {
                        var dummyStairStoryData = new StairStoryData();
                        previousStory.FieldValuesToData(ref dummyStairStoryData);
                        _copyStorySetDataToTarget(newStory, dummyStairStoryData, false);
                    }
                }
            }

            /// <summary>
            /// Removes each story's category from StairCategory, then empties the list in one step.
            /// </summary>
            public void Reset()
            {
                foreach (var s in Sets)
                {
                    // Sets.Remove(s) - cannot enumerate modified collection
                    StairCategory.RemoveObject(s.StairCategory);
                }
                Sets.Clear();
            }

            // Data conversion methods for file handling

            internal void FieldValuesFromData(StairWellData data)
            {
                // Count is set first so UpdateStorySets yields exactly one set per stored story,
                // which keeps Sets[i] in range in the loop below.
                Count.Value = data.Stories.Count;
                UpdateStorySets(); // prepare data
                for (int i = 0; i < data.Stories.Count; ++i)
                {
                    var sd = data.Stories[i];
                    Sets[i].FieldValuesFromData(sd);
                }
                // Restores the stairwell part type after the stories.
                StairWellPartType.Value = data.StairwellPartTypeId;
            }

            internal void FieldValuesToData(ref StairWellData data)
            {
                // Builds a fresh list in set order and replaces data.Stories entirely, so stale
                // stories are never kept.
                var stories = new List<StairStoryData>();
                for (int i = 0; i < Sets.Count; ++i)
                {
                    var set = Sets[i];
                    var sd = new StairStoryData();
                    set.FieldValuesToData(ref sd);
                    stories.Add(sd);
                }
                data.Stories = stories;
                data.StairwellPartTypeId = StairWellPartType.Value;
            }

            /// <summary>
            /// Offers every other story by name and copies the chosen one into target. lookupList
            /// maps a dialog index to a Sets index. For example, with target Sets[1] of three, the
            /// names come from sets 0 and 2, and picking the second name selects Sets[2].
            /// </summary>
            internal void CopyDynamicStorySetSameAs(DynamicStorySet target)
            {
                var options = StringSelectionFlags.ExcludeBreaksLines |
                              StringSelectionFlags.SelectionReceiver;
                List<string> nameList = new List<string>();
                List<int> lookupList = new List<int>();
                for (int i = 0; i < Sets.Count; ++i)
                {
                    var set = Sets[i];
                    if (set.LevelName != target.LevelName) // not self
                    {
                        nameList.Add(set.LevelName.Value);
                        lookupList.Add(i);
                    }
                }

                // Stays null if the dialog returns no selection. Otherwise only the first selected
                // entry is used.
                int[] selections = null;
                Exports.ShowStringSelectDialog(string.Format(StairWellInputStrings.CopyStorySameAs, target.LevelName.Value),
                                                    "CopyStorySameAs",
                                                    nameList.ToArray(), (int)options, ref selections);
                if (selections != null)
                {
                    var sourceSet = Sets[lookupList[selections[0]]];
                    var sourceData = new StairStoryData();
                    sourceSet.FieldValuesToData(ref sourceData);
                    // Clearances are measured between finished floors. A difference of more than
                    // 0.001 triggers the warning.
                    double sourceClearance = sourceData.UpperLevel.DatumFinishedFloor -
                                             sourceData.LowerLevel.DatumFinishedFloor;

                    double targetClearance = target.UpperLevelField.datumFinishedFloor() -
                                                target.LowerLevelField.datumFinishedFloor();
                    if (Math.Abs(sourceClearance - targetClearance) > 0.001)
                    {
                        string text = string.Format(StairWellInputStrings.CopyStoryWarningHeightsDifferent,
                                                    target.LevelName.Value, sourceData.Name);
                        string caption = StairWellInputStrings.CopyStoryWarningHeightsDifferentCaption;
                        DialogResult result = MessageBox.Show(text, caption,
                                                                     MessageBoxButtons.OKCancel,
                                                                     MessageBoxIcon.Warning);
                        // Anything but OK cancels the copy, leaving target unchanged.
                        if (result != DialogResult.OK)
                            return; // warned
                    }

                    // Passing true also takes over the source's lower-level thickness data.
                    _copyStorySetDataToTarget(target, sourceData, true);

                    // Runs the parent's change handling so rebuild and preview checks see the
                    // copied values.
                    ParentModel.UpdateModel(PropertiesUpdateReason.Change);
                }
            }


            /// <summary>
            /// Rebases the source story onto the target's heights before loading it into target.
            /// Example: source upper finished 5.65 and target upper 8.45 give heightChange −2.80,
            /// so a source sub-story lower level at 4.25 moves to 7.05. Only sub-story levels are
            /// shifted by this difference.
            /// </summary>
            private static void _copyStorySetDataToTarget(DynamicStorySet target,
                                                          StairStoryData sourceData,
                                                          bool copyLowerLevelThicknessDataOfSource)
            {
                var heightChange = sourceData.UpperLevel.DatumFinishedFloor - target.UpperLevelField.datumFinishedFloor();

                // The upper level takes the target's finished floor, and its raw floor is derived
                // with the source's screed thickness.
                sourceData.UpperLevel.DatumFinishedFloor = target.UpperLevelField.datumFinishedFloor();
                sourceData.UpperLevel.DatumRawFloor = sourceData.UpperLevel.DatumFinishedFloor
                                                      - sourceData.UpperLevel.ScreedThickness;
                foreach (var subSourceData in sourceData.SubStories)
                {
                    subSourceData.LowerLevel.DatumFinishedFloor -= heightChange;
                    subSourceData.LowerLevel.DatumRawFloor -= heightChange;
                }
                // The lower level likewise takes the target's finished floor, and its raw floor is
                // derived from the source's screed.
                sourceData.LowerLevel.DatumFinishedFloor = target.LowerLevelField.datumFinishedFloor();
                sourceData.LowerLevel.DatumRawFloor = sourceData.LowerLevel.DatumFinishedFloor
                                                      - sourceData.LowerLevel.ScreedThickness;

                // When the thickness data is not copied, the screed, raw floor and slab thickness
                // come back from the target's own lower level. This overrides the raw floor just
                // derived.
                if (!copyLowerLevelThicknessDataOfSource)
                {
                    sourceData.LowerLevel.ScreedThickness = target.LowerLevelData.ScreedThickness;
                    sourceData.LowerLevel.DatumRawFloor = target.LowerLevelData.DatumRawFloor;
                    sourceData.LowerLevel.SlabThickness = target.LowerLevelData.SlabThickness;
                }
                // The target keeps its own level name rather than the source's.
                sourceData.Name = target.LevelName.Value;
                target.FieldValuesFromData(sourceData);
                target.ResetGUid();
                // Both categories are flagged as changed, while riser data is explicitly left
                // unflagged.
                target.LevelCategory.Changed = true;
                target.StairCategory.Changed = true;
                // changing riser data is dangerous at this point
                target.AmountRisersInStory.Changed = false;
                foreach (var s in target.SubStorySets)
                {
                    // Each sub-story's riser and tread input follows the source's override flag.
                    // Its descriptor is cleared so it does not carry the source's descriptor.
                    s.StairTypeSelectionField.RiserAndTreadDataExternallyBlocked = sourceData.OverridingStoryRiserData.OverrideStoryRiserData;
                    s.StairItemDescriptorField.Value = "";
                }
            }
        }
    }
}
