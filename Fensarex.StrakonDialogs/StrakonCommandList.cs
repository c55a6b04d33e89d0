/*
 * Builds and serves one process-wide catalogue of commands, each carrying a group caption, a name
 * caption, a string id, an int number, a package level stored as an int, and icon images.
 * GetStrakonCommands yields the fixed entries in display order through CreateCommand, with one
 * icon each. Instance enumerates that once into a CommandList, appends a debug entry, and then
 * replaces the icon lists of two entries it finds with FindCommandById. FindCommandById and
 * FindCommandByNumber both go through Instance, so the first lookup triggers the build, and every
 * caller shares the one CommandList that _instance holds.
 */
using System.Collections.Generic;
using System.Linq;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.Commands;
using Fensarex.StrakonUtil;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Holds the single command catalogue for the process. It is built once, on first read of
    /// Instance, and every lookup goes through it.
    /// </summary>
    public static class StrakonCommandList
    {
        /// <summary>
        /// Stays null until Instance is first read; the lookups read the catalogue through
        /// Instance.
        /// </summary>
        static CommandList _instance;

        /// <summary>
        /// Builds one catalogue entry with exactly one icon. The package level is stored as its int
        /// value, so Packages holds the raw enum number rather than the StrakonPackage type.
        /// </summary>
        private static Command CreateCommand(string group, string name, string id, int commandNum, IconId imageId, StrakonPackage packages)
        {
            // Group and name are display captions. Id and Number are the keys callers search by,
            // so each should be unique across the whole catalogue.
            Command c = new Command { Name = name, Group = group, Id = id, Number = commandNum , Packages = (int) packages};
            // A fresh ImageInfo is made on every call, so no two commands share an icon object.
            // Changing one command's image later does not reach any other command.
            ImageInfo image = new ImageInfo();
            // Only the numeric enum value is stored, so from here on the icon is known just by
            // that number. If IconId's numeric values change, the numbers stored in every command
            // change with them.
            image.ImageId = (int) imageId;
            // Every icon gets the same ShortName. Only ImageId tells the icons apart.
            image.ShortName = "???";
            // ToList copies whatever Images the new Command starts with. Those images are kept,
            // and the icon below is added after them.
            List<ImageInfo> images = c.Images.ToList();
            // The copy made above needs c.Images to be non-null, because ToList throws
            // ArgumentNullException on a null source. Add puts the icon last, so a command that
            // starts with an empty Images ends up with this single icon at index 0.
            images.Add(image);
            // The copied list is assigned back, so the appended icon only takes effect through
            // this setter.
            c.Images = images;
            // The command is returned without being added anywhere. Only the caller's yield, or
            // the list in AddTestCommand, puts it into a catalogue.
            return c;
        }
        #region Properties

        /// <summary>
        /// Builds the catalogue lazily on first access and returns the same object afterwards.
        /// GetStrakonCommands is enumerated only here, so every Command in the catalogue comes from
        /// this one pass.
        /// </summary>
        public static CommandList Instance
        {
            // Only a getter is declared, so no caller can swap the catalogue object itself.
            // Callers can still change its contents, because Commands and each command's Images
            // are assignable, as AddTestCommand and InitializeMultiImageButtons show.
            get
            {
                // Nothing in this class sets _instance back to null, so after the first build this
                // check stays false for the rest of the process. If InitializeMultiImageButtons
                // throws because one of its ids is missing, _instance is already set. Later reads
                // then return the catalogue without the multi-icon lists instead of retrying the
                // build.
                if (_instance == null)
                {
                    // _instance must be assigned before the two calls below. Both read _instance,
                    // and InitializeMultiImageButtons looks commands up through FindCommandById.
                    _instance = new CommandList
                    {
                        Commands = new List<Command>(GetStrakonCommands())
                    };
                    // The test command is appended after the whole fixed list. A lookup by id or
                    // number returns the first match, so any fixed command sharing its id or
                    // number would hide it.
                    AddTestCommand();
                    // Runs after the list is complete. It replaces icons on commands that must
                    // already be in the catalogue.
                    InitializeMultiImageButtons();
                }
                // The returned CommandList is shared. A caller that assigns its Commands changes
                // what every later FindCommandById and FindCommandByNumber call searches.
                return _instance;
            }
        }

        /// <summary>
        /// Copies the command list, appends the entry and assigns the copy back, the same way
        /// CreateCommand adds images.
        /// </summary>
        private static void AddTestCommand()
        {
            // At this point Commands holds the list filled from GetStrakonCommands. The copy keeps
            // the fixed entries in display order, and the test entry goes after the last of them.
            List<Command> commands = _instance.Commands.ToList();
            // 0x7fff is 32767, well above every fixed command number, which top out at 16036. That
            // keeps it from colliding with them in FindCommandByNumber.
            commands.Add(CreateCommand("Debug","Test","Debug.Test", 0x7fff,IconId.IconId_X,StrakonPackage.Viewer));
            // The setter receives a new list object. The list built from GetStrakonCommands is
            // dropped and replaced by this one, which ends with the test entry.
            _instance.Commands = commands;
        }

        /// <summary>
        /// Builds one ImageInfo per icon in argument order, so the first icon passed becomes the
        /// first image. Passing no icons yields an empty list, not null.
        /// </summary>
        private static List<ImageInfo> CreateImageList(params IconId[] icons)
        {
            // The list starts empty and grows with each icon. For the seven-icon Draw.Unit call it
            // ends with entries at indices 0 to 6.
            var list = new List<ImageInfo>();
            // If a caller passes null explicitly as the params argument, foreach throws
            // NullReferenceException. Both calls in this class pass at least four icons.
            foreach (var iconId in icons)
            {
                // Each icon gets its own ImageInfo, so the entries in one list can be changed
                // independently of each other and of any other command's images.
                var image = new ImageInfo();
                // As in CreateCommand, only the numeric enum value is kept, not the IconId itself.
                image.ImageId = (int) iconId;
                // This is the same ShortName that CreateCommand sets, so an image built here and
                // one built there differ only in ImageId.
                image.ShortName = "???";
                // Appending keeps the argument order. For Draw.CoordinateSystem the cartesian icon
                // lands at index 0 and IconId_taskbar_abs_rel_best_point_b at index 3.
                list.Add(image);
            }
            // The caller assigns this list directly as a command's Images, with no further copy.
            return list;
        }

        /// <summary>
        /// Replaces the single-icon list from CreateCommand with several icons for buttons that
        /// switch between states.
        /// </summary>
        private static void InitializeMultiImageButtons()
        {
            // The icon order here is the order the button cycles through. It is deliberately
            // different from the unit sequence the names suggest.
            FindCommandById("Draw.Unit").Images = CreateImageList(IconId.IconId_draw_unit_cm, IconId.IconId_draw_unit_0, IconId.IconId_draw_unit_2, IconId.IconId_draw_unit_mm, IconId.IconId_draw_unit_1, IconId.IconId_draw_unit_3, IconId.IconId_draw_unit_m);            
            // The first icon matches the one Draw.CoordinateSystem gets in GetStrakonCommands, so
            // its default look is unchanged.
            FindCommandById("Draw.CoordinateSystem").Images = CreateImageList(IconId.IconId_taskbar_cs_cartesian_b, IconId.IconId_taskbar_cs_polar_b, IconId.IconId_taskbar_cs_cylindre_b, IconId.IconId_taskbar_abs_rel_best_point_b);
        }

        /// <summary>
        /// Linear search that returns the first command whose Id equals id, or null if none
        /// matches. The comparison is ordinal and case-sensitive, so "draw.unit" does not find
        /// "Draw.Unit".
        /// </summary>
        public static Command FindCommandById(string id)
        {
            // On a first call, reading Instance here builds the catalogue. During the build
            // _instance is already set, so the calls from InitializeMultiImageButtons search the
            // partly built catalogue instead of starting a second build.
            foreach (Command command in Instance.Commands)
            {
                // Every entry from this class gets its Id from a string literal, so a null id
                // matches nothing here. == compares whole strings. FindCommandById("Edit.Copy")
                // therefore matches only Edit.Copy, never Edit.CopySingular or
                // Edit.CopySingularFree.
                if (command.Id == id)
                {
                    // The stored object itself is returned, not a copy. Setting a property on the
                    // result, as InitializeMultiImageButtons does with Images, changes the
                    // catalogue entry.
                    return command;
                }
            }
            // Reached only after every entry has been checked. There is no index, so the cost of a
            // miss grows with the length of the catalogue.
            return null;
        }

        /// <summary>
        /// Linear search that returns the first command with this Number, or null if none matches.
        /// Numbers are not checked for uniqueness, so on a duplicate the entry listed earlier wins.
        /// </summary>
        public static Command FindCommandByNumber(int number)
        {
            // Like FindCommandById, this reads Instance and so may trigger the build on the first
            // lookup.
            foreach (Command command in Instance.Commands)
            {
                // Example: FindCommandByNumber(16) returns Draw.Unit, which carries seven images
                // after the build. FindCommandByNumber(32767) returns the Debug.Test entry, since
                // no fixed entry uses that number.
                if (command.Number == number)
                {
                    // The first match ends the loop, and entries after it are not examined.
                    return command;
                }
            }
            // A number that no entry uses ends up here and gets null. An example is 804, which
            // falls between _DesignMeshEdit.Dimensions (803) and _DesignMeshEdit.Pattern (805).
            return null;
        }
        #endregion

        /// <summary>
        /// Yields the fixed catalogue in display order. Each enumeration builds new Command
        /// objects, so calling this directly gives entries without the test command and without the
        /// multi-icon lists that Instance adds.
        /// </summary>
        public static IEnumerable<Command> GetStrakonCommands()
        {
            //2D-Construction
            yield return CreateCommand(StrakonCommandListStrings.TwoDConstruction, StrakonCommandListStrings.DrawLines, "Draw.Lines", 502,IconId.IconId_drawLine_2d_black, StrakonPackage.BasicPackage); 
            // Numbers are not ordered within a group. Search by number rather than by position.
            yield return CreateCommand(StrakonCommandListStrings.TwoDConstruction, StrakonCommandListStrings.DrawCircles, "Draw.Circles", 504, IconId.IconId_drawCircle_2d_black, StrakonPackage.BasicPackage); 
            // Circle via two points is 57 and via three points is 58. Both are far from
            // Draw.Circles at 504, although all three share the TwoDConstruction group.
            yield return CreateCommand(StrakonCommandListStrings.TwoDConstruction, StrakonCommandListStrings.DrawCircleViaTwoPoints, "Draw.CircleViaTwoPoints", 57, IconId.IconId_drawCircle_2p_black, StrakonPackage.BasicPackage);
            yield return CreateCommand(StrakonCommandListStrings.TwoDConstruction, StrakonCommandListStrings.DrawCircleViaThreePoints, "Draw.CircleViaThreePoints", 58, IconId.IconId_drawCircle_3p_black, StrakonPackage.BasicPackage); 
            // Draw.Rectangles is 503, between Draw.Lines (502) and Draw.Circles (504), but it is
            // listed after the two circle variants.
            yield return CreateCommand(StrakonCommandListStrings.TwoDConstruction, StrakonCommandListStrings.DrawRectangles, "Draw.Rectangles", 503, IconId.IconId_drawRectangle_2d_black, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.TwoDConstruction, StrakonCommandListStrings.DrawMultiLines, "Draw.MultiLines", 560, IconId.IconId_drawMultipleLine_black, StrakonPackage.BasicPackage);
            yield return CreateCommand(StrakonCommandListStrings.TwoDConstruction, StrakonCommandListStrings.DrawEllipses, "Draw.Ellipses", 538, IconId.IconId_drawEllipse_2d_black, StrakonPackage.BasicPackage); 
            // Package levels vary within one group. Clothoids and polynomes are set to
            // BasicPackage2, while the entries above them are BasicPackage.
            yield return CreateCommand(StrakonCommandListStrings.TwoDConstruction, StrakonCommandListStrings.DrawClothoids, "Draw.Clothoids", 519, IconId.IconId_draw_cloth, StrakonPackage.BasicPackage2); 
            yield return CreateCommand(StrakonCommandListStrings.TwoDConstruction, StrakonCommandListStrings.DrawPolynomesParabolas, "Draw.PolynomesParabolas", 595, IconId.IconId_draw_poly_para, StrakonPackage.BasicPackage2); 
            // Splines and freehand lines use numbers in the 10000 range and BasicPackage1. Display
            // order puts 10005 before 10004.
            yield return CreateCommand(StrakonCommandListStrings.TwoDConstruction, StrakonCommandListStrings.DrawSplines, "Draw.Splines", 10005, IconId.IconId_drawSpline_black, StrakonPackage.BasicPackage1); 
            yield return CreateCommand(StrakonCommandListStrings.TwoDConstruction, StrakonCommandListStrings.DrawFreehandLines, "Draw.FreehandLines", 10004, IconId.IconId_drawFreehandLines_32, StrakonPackage.BasicPackage1); 
            // Parallel (60) and center lines (59) appear in the reverse of their numeric order.
            yield return CreateCommand(StrakonCommandListStrings.TwoDConstruction, StrakonCommandListStrings.DrawParallel, "Draw.Parallel", 60,IconId.IconId_drawParallel_black, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.TwoDConstruction, StrakonCommandListStrings.DrawCenterLines, "Draw.CenterLines", 59,IconId.IconId_drawCenterLine_black, StrakonPackage.BasicPackage); 
            // The tangential circle (63) and the tangent through a point (61) are both set to
            // BasicPackage2, unlike the parallel and center-line entries just above.
            yield return CreateCommand(StrakonCommandListStrings.TwoDConstruction, StrakonCommandListStrings.DrawCircleTangentialOnElement, "Draw.CircleTangentialOnElement", 63, IconId.IconId_drawCircleTangential_black, StrakonPackage.BasicPackage2); 
            yield return CreateCommand(StrakonCommandListStrings.TwoDConstruction, StrakonCommandListStrings.DrawTangentThroughPoint, "Draw.TangentThroughPoint", 61,IconId.IconId_drawTangential_black, StrakonPackage.BasicPackage2); 
            // Dimensions, datum levels, texts and hatching take 505 to 508 but appear as 505, 508,
            // 506, 507, with the RTF text entry between 506 and 507.
            yield return CreateCommand(StrakonCommandListStrings.TwoDConstruction, StrakonCommandListStrings.DrawDimensions, "Draw.Dimensions", 505,IconId.IconId_drawDimension_black, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.TwoDConstruction, StrakonCommandListStrings.DrawDatumLevels, "Draw.DatumLevels", 508,IconId.IconId_drawHeightMark_black, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.TwoDConstruction, StrakonCommandListStrings.DrawTexts, "Draw.Texts", 506,IconId.IconId_drawText_black, StrakonPackage.BasicPackage); 
            // RTF texts sit between plain texts and hatching in display order, but carry number
            // 10038 and BasicPackage1.
            yield return CreateCommand(StrakonCommandListStrings.TwoDConstruction, StrakonCommandListStrings.DrawRTFTexts, "Draw.RTFTexts", 10038,IconId.IconId_drawRtfText32, StrakonPackage.BasicPackage1); 
            yield return CreateCommand(StrakonCommandListStrings.TwoDConstruction, StrakonCommandListStrings.DrawHatchColorAreas, "Draw.HatchColorAreas", 507,IconId.IconId_drawHatchColor_black, StrakonPackage.BasicPackage); 
            // Auxiliary points have the low number 29, right after the 24 to 28 used by the
            // fenced-area commands in the Edit group.
            yield return CreateCommand(StrakonCommandListStrings.TwoDConstruction, StrakonCommandListStrings.DrawAuxiliaryPoints, "Draw.AuxiliaryPoints", 29,IconId.IconId_drawAuxilliaryPoint_black, StrakonPackage.BasicPackage); 
            // Cutting line, axes and location plan markings have numbers above 10000 yet stay at
            // BasicPackage, so a high number does not go with any particular package level.
            yield return CreateCommand(StrakonCommandListStrings.TwoDConstruction, StrakonCommandListStrings.DrawCuttingLine, "Draw.CuttingLine", 10464,IconId.IconId_drawCuttingLine32, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.TwoDConstruction, StrakonCommandListStrings.DrawAxes, "Draw.Axes", 10400,IconId.IconId_drawAxes_black, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.TwoDConstruction, StrakonCommandListStrings.DrawLocationPlanMarkings, "Draw.LocationPlanMarkings", 10507,IconId.IconId_drawLocationPlanMarkings32, StrakonPackage.BasicPackage); 
            // Reference views (10053) and templates (10054) are consecutive in both number and
            // display order, and both are BasicPackage1.
            yield return CreateCommand(StrakonCommandListStrings.TwoDConstruction, StrakonCommandListStrings.DrawReferenceViews, "Draw.ReferenceViews", 10053,IconId.IconId_drawReferenceViews32, StrakonPackage.BasicPackage1); 
            yield return CreateCommand(StrakonCommandListStrings.TwoDConstruction, StrakonCommandListStrings.DrawTemplate, "Draw.Template", 10054,IconId.IconId_drawTemplates32, StrakonPackage.BasicPackage1); 
            // This is the last entry that passes StrakonCommandListStrings.TwoDConstruction as its
            // group. The next entry starts the ThreeDConstruction captions.
            yield return CreateCommand(StrakonCommandListStrings.TwoDConstruction, StrakonCommandListStrings.DrawOrder, "Draw.Order", 10402,IconId.IconId_drawOrder_black, StrakonPackage.BasicPackage2); 
            //3D-Construction
            yield return CreateCommand(StrakonCommandListStrings.ThreeDConstruction, StrakonCommandListStrings.DrawWalls, "Draw.Walls", 509,IconId.IconId_drawWall_black, StrakonPackage.BasicPackage1); 
            yield return CreateCommand(StrakonCommandListStrings.ThreeDConstruction, StrakonCommandListStrings.DrawColumns, "Draw.Columns", 530,IconId.IconId_drawColumn_black, StrakonPackage.BasicPackage1); 
            yield return CreateCommand(StrakonCommandListStrings.ThreeDConstruction, StrakonCommandListStrings.DrawInSituConcreteSlabs, "Draw.InSituConcreteSlabs", 541,IconId.IconId_drawInsituConcreteSlabs32, StrakonPackage.BasicPackage1); 
            // Window, doors, openings and cutouts take the consecutive numbers 555 to 558 in
            // listed order, all at BasicPackage1.
            yield return CreateCommand(StrakonCommandListStrings.ThreeDConstruction, StrakonCommandListStrings.DrawWindow, "Draw.Window", 555,IconId.IconId_drawWindow_black, StrakonPackage.BasicPackage1); 
            yield return CreateCommand(StrakonCommandListStrings.ThreeDConstruction, StrakonCommandListStrings.DrawDoors, "Draw.Doors", 556,IconId.IconId_drawDoor24, StrakonPackage.BasicPackage1); 
            yield return CreateCommand(StrakonCommandListStrings.ThreeDConstruction, StrakonCommandListStrings.DrawOpenings, "Draw.Openings", 557,IconId.IconId_drawOpening_black, StrakonPackage.BasicPackage1); 
            yield return CreateCommand(StrakonCommandListStrings.ThreeDConstruction, StrakonCommandListStrings.DrawCutouts, "Draw.Cutouts", 558,IconId.IconId_drawCutout24, StrakonPackage.BasicPackage1); 
            // Cube elements are set to BasicPackage2, unlike the BasicPackage1 entries around
            // them.
            yield return CreateCommand(StrakonCommandListStrings.ThreeDConstruction, StrakonCommandListStrings.DrawCubeElements, "Draw.CubeElements", 574, IconId.IconId_drawCubeElement_black, StrakonPackage.BasicPackage2);
            // The ThreeD ids use 13020 to 13030 and are listed as 13021, 13022, 13030, 13020,
            // 13025, so position says nothing about number.
            yield return CreateCommand(StrakonCommandListStrings.ThreeDConstruction, StrakonCommandListStrings.ThreeDCubeUpdate, "ThreeD.CubeUpdate", 13021,IconId.IconId_cubeUpdate32, StrakonPackage.BasicPackage1); 
            yield return CreateCommand(StrakonCommandListStrings.ThreeDConstruction, StrakonCommandListStrings.ThreeDCubeExplode, "ThreeD.CubeExplode", 13022,IconId.IconId_cubeExplode32, StrakonPackage.BasicPackage1); 
            yield return CreateCommand(StrakonCommandListStrings.ThreeDConstruction, StrakonCommandListStrings.ThreeDCubeMark, "ThreeD.CubeMark", 13030,IconId.IconId_cubeMarkElement32, StrakonPackage.BasicPackage1); 
            // Unlike its neighbours, this 3D entry is set to the Plotter level.
            yield return CreateCommand(StrakonCommandListStrings.ThreeDConstruction, StrakonCommandListStrings.ThreeDCubeViewer, "ThreeD.CubeViewer", 13020,IconId.IconId_cubeViewer24, StrakonPackage.Plotter); 
            // This is the last ThreeDConstruction entry. The View group follows, under a section
            // comment that names edit commands, but the group comes only from the first argument.
            yield return CreateCommand(StrakonCommandListStrings.ThreeDConstruction, StrakonCommandListStrings.ThreeDCubeModeler, "ThreeD.CubeModeler", 13025,IconId.IconId_cubeModeler32, StrakonPackage.BasicPackage2); 

            //EditCommands One
            yield return CreateCommand(StrakonCommandListStrings.View, StrakonCommandListStrings.ViewZoomWindow, "View.ZoomWindow", 19,IconId.IconId_zoomWindow24, StrakonPackage.Viewer); 
            // Zoom commands mostly use 109xx numbers. Zoom window (19) and zoom drawing (46) are
            // the exceptions.
            yield return CreateCommand(StrakonCommandListStrings.View, StrakonCommandListStrings.ViewZoomPlus, "View.ZoomPlus", 10917,IconId.IconId_zoomIn24, StrakonPackage.Viewer); 
            yield return CreateCommand(StrakonCommandListStrings.View, StrakonCommandListStrings.ViewZoomMinus, "View.ZoomMinus", 10947,IconId.IconId_zomOut24, StrakonPackage.Viewer); 
            yield return CreateCommand(StrakonCommandListStrings.View, StrakonCommandListStrings.ViewZoomSegment, "View.ZoomSegment", 10908,IconId.IconId_zoomObject24, StrakonPackage.Viewer); 
            yield return CreateCommand(StrakonCommandListStrings.View, StrakonCommandListStrings.ViewZoomDrawing, "View.ZoomDrawing", 46,IconId.IconId_zoomDrawingMax24, StrakonPackage.Viewer); 
            yield return CreateCommand(StrakonCommandListStrings.View, StrakonCommandListStrings.ViewZoomAllSegments, "View.ZoomAllSegments", 10916,IconId.IconId_zoomAllObjetcsMax24, StrakonPackage.Viewer); 
            yield return CreateCommand(StrakonCommandListStrings.View, StrakonCommandListStrings.ViewZoomAll, "View.ZoomAll", 10922,IconId.IconId_zoomMax24, StrakonPackage.Viewer); 
            yield return CreateCommand(StrakonCommandListStrings.View, StrakonCommandListStrings.ViewZoomCurrentSegment, "View.ZoomCurrentSegment", 10950,IconId.IconId_zoomActiveObjectMax24, StrakonPackage.Viewer); 
            // Save zoom (10911) and open zoom (10912) form a pair with consecutive numbers.
            yield return CreateCommand(StrakonCommandListStrings.View, StrakonCommandListStrings.ViewSaveZoom, "View.SaveZoom", 10911,IconId.IconId_zoom_saveZoomView24, StrakonPackage.Viewer); 
            yield return CreateCommand(StrakonCommandListStrings.View, StrakonCommandListStrings.ViewOpenZoom, "View.OpenZoom", 10912,IconId.IconId_zoom_openZoomView24, StrakonPackage.Viewer); 
            yield return CreateCommand(StrakonCommandListStrings.View, StrakonCommandListStrings.ViewDefineZoomDetail, "View.DefineZoomDetail", 10920,IconId.IconId_zoom_defineZoomDetail24, StrakonPackage.Viewer); 
            yield return CreateCommand(StrakonCommandListStrings.View, StrakonCommandListStrings.ViewDefineZoomDrawing, "View.DefineZoomDrawing", 10921,IconId.IconId_zoom_defineZoomDrawing24, StrakonPackage.Viewer); 
            yield return CreateCommand(StrakonCommandListStrings.View, StrakonCommandListStrings.ViewLastZoom, "View.LastZoom", 10909,IconId.IconId_zoomSelected24, StrakonPackage.Viewer); 
            // Refresh has the small number 8. FindCommandByNumber(8) returns this entry, since no
            // other entry uses 8.
            yield return CreateCommand(StrakonCommandListStrings.View, StrakonCommandListStrings.ViewRefresh, "View.Refresh", 8,IconId.IconId_refresh24, StrakonPackage.Viewer); 
            // Pan is set to the Plotter level, while the other View entries use Viewer.
            yield return CreateCommand(StrakonCommandListStrings.View, StrakonCommandListStrings.ViewPan, "View.Pan", 10923,IconId.IconId_pan24, StrakonPackage.Plotter); 
            // This is the only View entry at BasicPackage. The others are Viewer, except Pan at
            // Plotter.
            yield return CreateCommand(StrakonCommandListStrings.View, StrakonCommandListStrings.ViewSwitchOnDrawingElements, "View.SwitchOnDrawingElements", 18,IconId.IconId_switchOnDrawingElement24, StrakonPackage.BasicPackage); 
            // This entry carries the Edit group even though it sits among the View entries.
            // Grouping follows the first argument, not the position in the list.
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditContinue, "Edit.Continue", 110,IconId.IconId_continueDrawing_24, StrakonPackage.Viewer); 
            // Join, extend/shorten, trim and cut take 47 to 50 in listed order. Intersection
            // editing follows at 53, so 51 and 52 are not used in this list.
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditJoinElements, "Edit.JoinElements", 47,IconId.IconId_editJoinElements_black, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditExtendShortenElements, "Edit.ExtendShortenElements", 48,IconId.IconId_editElementsExtendAndShorten_black, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditTrimElementToPoint, "Edit.TrimElementToPoint", 49,IconId.IconId_editTrimElementToPoint_black, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditCutElement, "Edit.CutElement", 50,IconId.IconId_editCutElement_black, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditEditElementsAtIntersectionPoint, "Edit.EditElementsAtIntersectionPoint", 53,IconId.IconId_editElementsAtIntersectionPoint_black, StrakonPackage.BasicPackage); 
            // Move point, insert point, move line and the two line divisions take 130 to 134 in
            // listed order.
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditMovePoint, "Edit.MovePoint", 130,IconId.IconId_editMovePoint_black, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditInsertPoint, "Edit.InsertPoint", 131,IconId.IconId_editInsertPoint_black, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditMoveLine, "Edit.MoveLine", 132,IconId.IconId_editMoveLine_black, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditDivideLineIntoTwo, "Edit.DivideLineIntoTwo", 133,IconId.IconId_editDivideLineIntoTwo_black, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditDivideLineIntoThree, "Edit.DivideLineIntoThree", 134,IconId.IconId_editDivideLineIntoThree_black, StrakonPackage.BasicPackage); 
            // Chamfer is 64, next to the tangential circle's 63 in the 2D group, although the two
            // appear far apart in the list.
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditChamferElements, "Edit.ChamferElements", 64,IconId.IconId_editBevelElements_black, StrakonPackage.BasicPackage); 
            // Modify dimension points (12030) is the only entry in this block with a number above
            // 10000.
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditModifyDimensionPoints, "Edit.ModifyDimensionPoints", 12030,IconId.IconId_edit_change_dim, StrakonPackage.BasicPackage); 

            //EditCommands Two
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditIdentifyPoint, "Edit.IdentifyPoint", 2, IconId.IconId_taskbar_edit_identify_p, StrakonPackage.BasicPackage);
            // The identify entries take 2, 3, 74, 75, 82, 72, 4, 80 and 81, and all use the
            // taskbar_edit_identify icon family.
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditIdentifyLine, "Edit.IdentifyLine", 3, IconId.IconId_taskbar_edit_identify_l, StrakonPackage.BasicPackage);
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditIdentifyCircle, "Edit.IdentifyCircle", 74, IconId.IconId_taskbar_edit_identify_c, StrakonPackage.BasicPackage);
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditIdentifyIntersection, "Edit.IdentifyIntersection", 75, IconId.IconId_taskbar_edit_identify_ip, StrakonPackage.BasicPackage);
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditIdentifyDimension, "Edit.IdentifyDimension", 82, IconId.IconId_taskbar_edit_identify_d, StrakonPackage.BasicPackage);
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditIdentifyText, "Edit.IdentifyText", 72, IconId.IconId_taskbar_edit_identify_t, StrakonPackage.BasicPackage);
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditIdentifyAuxiliaryPoint, "Edit.IdentifyAuxiliaryPoint", 4, IconId.IconId_taskbar_edit_identify_hp, StrakonPackage.BasicPackage);
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditIdentifyMesh, "Edit.IdentifyMesh", 80, IconId.IconId_taskbar_edit_identify_m, StrakonPackage.BasicPackage);
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditIdentifyRebar, "Edit.IdentifyRebar", 81, IconId.IconId_taskbar_edit_identify_mv, StrakonPackage.BasicPackage);
            // Defining a point via a point on an element (83) stays BasicPackage, while the
            // element-to-point variant (84) is set to BasicPackage2.
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditDefinePointViaPointOnElement, "Edit.DefinePointViaPointOnElement", 83, IconId.IconId_production_point_on_element, StrakonPackage.BasicPackage);
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditDefinePointViaElementToPoint, "Edit.DefinePointViaElementToPoint", 84, IconId.IconId_production_element_to_point, StrakonPackage.BasicPackage2);
            // Select segment has number 1, the lowest number in the catalogue.
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditSelectSegment, "Edit.SelectSegment", 1, IconId.IconId_edit_select_segment, StrakonPackage.BasicPackage);
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditSelectSegmentViaElement, "Edit.SelectSegmentViaElement", 77, IconId.IconId_taskbar_edit_select_segment_via_element, StrakonPackage.BasicPackage);

            // Singular delete, modify and copy use numbers 111 to 114. The "Free" variants below
            // use 320 to 323.
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditDeleteSingular, "Edit.DeleteSingular", 114, IconId.IconId_taskbar_edit_delete_object, StrakonPackage.BasicPackage);

            // Delete backwards has 111, the lowest of the 111 to 114 run, yet it is listed after
            // DeleteSingular.
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditDeleteBackwards, "Edit.DeleteBackwards", 111,IconId.IconId_taskbar_deleteBackwards, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditModifySingular, "Edit.ModifySingular", 112,IconId.IconId_taskbar_edit_change_object, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditCopySingular, "Edit.CopySingular", 113,IconId.IconId_edit_copy_object_taskbar, StrakonPackage.BasicPackage); 
            // Edit.Copy (10033) and Edit.Insert (10034) are separate entries from the singular
            // copy at 113, with their own numbers and icons.
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditCopy, "Edit.Copy", 10033,IconId.IconId_edit_copy_taskbar, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditInsert, "Edit.Insert", 10034,IconId.IconId_edit_insert24, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditDeleteSingularFree, "Edit.DeleteSingularFree", 320,IconId.IconId_edit__delete_object_free24, StrakonPackage.BasicPackage); 
            // Move singular free is 323 but is listed before modify (321) and copy (322).
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditMoveSingularFree, "Edit.MoveSingularFree", 323,IconId.IconId_move_element_free24, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditModifySingularFree, "Edit.ModifySingularFree", 321,IconId.IconId_edit_change_object_free24, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditCopySingularFree, "Edit.CopySingularFree", 322,IconId.IconId_edit_copy_object_free24, StrakonPackage.BasicPackage); 
            // The fenced-area commands use 24 to 28 and are listed as 25, 26, 24, then rotate
            // section (88), then 27 and 28.
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditDeleteFencedArea, "Edit.DeleteFencedArea", 25,IconId.IconId_taskbar_edit_delete_group, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditCopyFencedArea, "Edit.CopyFencedArea", 26,IconId.IconId_taskbar_edit_copy_group, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditMoveFencedArea, "Edit.MoveFencedArea", 24,IconId.IconId_taskbar_edit_move_group, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditRotateSection, "Edit.RotateSection", 88,IconId.IconId_rotateSection, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditMirrorFencedArea, "Edit.MirrorFencedArea", 27, IconId.IconId_taskbar_mirror_group, StrakonPackage.BasicPackage);
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditModifyFencedArea, "Edit.ModifyFencedArea", 28, IconId.IconId_taskbar_edit_change_group, StrakonPackage.BasicPackage);
            // Modify link is the only Edit entry set to BasicPackage1, and it is the last entry
            // with the Edit group.
            yield return CreateCommand(StrakonCommandListStrings.Edit, StrakonCommandListStrings.EditModifyLink, "Edit.ModifyLink", 10403, IconId.IconId_edit_change_link_taskbar, StrakonPackage.BasicPackage1);

            //Reinforcement General
            yield return CreateCommand(StrakonCommandListStrings.ReinforcementGeneral, StrakonCommandListStrings.ReinforcementLatticeGirder, "Reinforcement.LatticeGirder", 537,IconId.IconId_drawLattice_black, StrakonPackage.BasicPackage); 
            // Derivation (523) and lattice girder (537) use 5xx numbers, like the basic 2D and 3D
            // drawing commands.
            yield return CreateCommand(StrakonCommandListStrings.ReinforcementGeneral, StrakonCommandListStrings.ReinforcementDerivation, "Reinforcement.Derivation", 523, IconId.IconId_derivation24, StrakonPackage.BasicPackage);
            yield return CreateCommand(StrakonCommandListStrings.ReinforcementGeneral, StrakonCommandListStrings.ReinforcementCopyReinforcement, "Reinforcement.CopyReinforcement", 10396,IconId.IconId_edit_copy_reinforcement, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.ReinforcementGeneral, StrakonCommandListStrings.ReinforcementDissolveReinforcement, "Reinforcement.DissolveReinforcement", 10211,IconId.IconId_tasbar_rebar_dissolve, StrakonPackage.BasicPackage); 
            // This id starts with "Rebar", but its group is ReinforcementGeneral, not the Rebar
            // group further down. The id prefix does not decide the group.
            yield return CreateCommand(StrakonCommandListStrings.ReinforcementGeneral, StrakonCommandListStrings.RebarBendingCubeViewer, "Rebar.BendingCubeViewer", 10200,IconId.IconId_singleBarRepresentation24, StrakonPackage.BasicPackage1); 
            // Reinforcement.3D, Check3D and Check3DGroups take 10375 to 10377. The group check is
            // BasicPackage2, while the other two are BasicPackage1.
            yield return CreateCommand(StrakonCommandListStrings.ReinforcementGeneral, StrakonCommandListStrings.Reinforcement3D, "Reinforcement.3D", 10375,IconId.IconId_threeD_view32, StrakonPackage.BasicPackage1); 
            yield return CreateCommand(StrakonCommandListStrings.ReinforcementGeneral, StrakonCommandListStrings.ReinforcementCheck3D, "Reinforcement.Check3D", 10376, IconId.IconId_threeD_check32, StrakonPackage.BasicPackage1);
            yield return CreateCommand(StrakonCommandListStrings.ReinforcementGeneral, StrakonCommandListStrings.ReinforcementCheck3DGroups, "Reinforcement.Check3DGroups", 10377, IconId.IconId_threeD_check_group32, StrakonPackage.BasicPackage2);
            yield return CreateCommand(StrakonCommandListStrings.ReinforcementGeneral, StrakonCommandListStrings.ReinforcementCubeReinforcement, "Reinforcement.CubeReinforcement", 10383, IconId.IconId_drawCubeReinforcement_black, StrakonPackage.BasicPackage2);
            yield return CreateCommand(StrakonCommandListStrings.ReinforcementGeneral, StrakonCommandListStrings.ReinforcementSchedules, "Reinforcement.Schedules", 525,IconId.IconId_reinforcement24_graphic, StrakonPackage.BasicPackage); 
            // Cost estimation is BasicPackage2, while mass calculation below it is BasicPackage1,
            // although both share the ReinforcementGeneral group.
            yield return CreateCommand(StrakonCommandListStrings.ReinforcementGeneral, StrakonCommandListStrings.ReinforcementCostEstimation, "Reinforcement.CostEstimation", 10210,IconId.IconId_cost_estimation24, StrakonPackage.BasicPackage2); 
            yield return CreateCommand(StrakonCommandListStrings.ReinforcementGeneral, StrakonCommandListStrings.ReinforcementMassCalculation, "Reinforcement.MassCalculation", 10397, IconId.IconId_massCalculation24, StrakonPackage.BasicPackage1);

            //File 
            yield return CreateCommand(StrakonCommandListStrings.File, StrakonCommandListStrings.FileNewFromLibrary, "File.NewFromLibrary", 10705,IconId.IconId_library_new24, StrakonPackage.BasicPackage); 
            // Plan data is one of the few File entries at Viewer level. The others at that level
            // are the plot and print entries that close this group.
            yield return CreateCommand(StrakonCommandListStrings.File, StrakonCommandListStrings.FilePlanData, "File.PlanData", 545,IconId.IconId_taskbar_project_data, StrakonPackage.Viewer);
            // Publish, the drawing shipping list and address administration take 10404, 10406 and
            // 10407. No entry in this list uses 10405.
            yield return CreateCommand(StrakonCommandListStrings.File, StrakonCommandListStrings.FilePublish, "File.Publish", 10404, IconId.IconId_taskbar_file_publish, StrakonPackage.BasicPackage2);
            yield return CreateCommand(StrakonCommandListStrings.File, StrakonCommandListStrings.FileDrawingShippingList, "File.DrawingShippingList", 10406, IconId.IconId_drawing_shipping_list24, StrakonPackage.BasicPackage2);
            // Lookups must pass this id exactly as written here, character for character.
            yield return CreateCommand(StrakonCommandListStrings.File, StrakonCommandListStrings.FileAdressAdministration, "File.AdressAdministration", 10407, IconId.IconId_adressAdministration24, StrakonPackage.BasicPackage2);
            // DXF/DWG import and export have the consecutive numbers 576 and 577, and both are
            // BasicPackage.
            yield return CreateCommand(StrakonCommandListStrings.File, StrakonCommandListStrings.FileImportDxfDwg, "File.ImportDxfDwg", 576,IconId.IconId_fileImport, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.File, StrakonCommandListStrings.FileExportDxfDwg, "File.ExportDxfDwg", 577,IconId.IconId_fileExport_new, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.File, StrakonCommandListStrings.FileImportDwgTemplate, "File.ImportDwgTemplate", 10043,IconId.IconId_fileImport_template, StrakonPackage.BasicPackage1); 
            // Import settings (10040) comes after the template import (10043), the reverse of
            // numeric order.
            yield return CreateCommand(StrakonCommandListStrings.File, StrakonCommandListStrings.FileDxfDwgImportSettings, "File.DxfDwgImportSettings", 10040,IconId.IconId_dxf_dwg__import_settingsimport, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.File, StrakonCommandListStrings.FileImportSegmentFromOtherDrawings, "File.ImportSegmentFromOtherDrawings", 32,IconId.IconId_taskbar_file_segments_import, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.File, StrakonCommandListStrings.FileExportProductionData, "File.ExportProductionData", 592,IconId.IconId_file_prod_data_export, StrakonPackage.BasicPackage1); 
            // The FlexPart export is BasicPackage, while the plain production data export just
            // above it is BasicPackage1.
            yield return CreateCommand(StrakonCommandListStrings.File, StrakonCommandListStrings.FileExportProductionDataFlexPart, "File.ExportProductionDataFlexPart", 10416,IconId.IconId_file_prod_data_export_flexPart, StrakonPackage.BasicPackage); 
            // The plotter, direct plot and the two print entries close the File group, all at
            // Viewer level.
            yield return CreateCommand(StrakonCommandListStrings.File, StrakonCommandListStrings.FilePlotter, "File.Plotter", 546,IconId.IconId_taskbar_file_plot, StrakonPackage.Viewer); 
            yield return CreateCommand(StrakonCommandListStrings.File, StrakonCommandListStrings.FilePlotDirect, "File.PlotDirect", 561,IconId.IconId_taskbar_file_plot_direct, StrakonPackage.Viewer); 
            yield return CreateCommand(StrakonCommandListStrings.File, StrakonCommandListStrings.FilePrintSection, "File.PrintSection", 34,IconId.IconId_taskbar_file_print, StrakonPackage.Viewer); 
            yield return CreateCommand(StrakonCommandListStrings.File, StrakonCommandListStrings.FilePrintReinforcementSchedules, "File.PrintReinforcementSchedules", 547,IconId.IconId_printRebarSchedules, StrakonPackage.Viewer); 

            //Tools/BreakDown
            yield return CreateCommand(StrakonCommandListStrings.BreakDown, StrakonCommandListStrings.BreakDownWallElements, "BreakDown.WallElements", 520,IconId.IconId_drawWallElement32, StrakonPackage.BasicPackage); 
            // The BreakDown group's entries use 520, 544, 527 and 531, all at BasicPackage.
            yield return CreateCommand(StrakonCommandListStrings.BreakDown, StrakonCommandListStrings.BreakDownSolidSlab, "BreakDown.SolidSlab", 544,IconId.IconId_drawSolidSlab32, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.BreakDown, StrakonCommandListStrings.BreakDownPrefabSlab, "BreakDown.PrefabSlab", 527,IconId.IconId_betondecke, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.BreakDown, StrakonCommandListStrings.BreakDownUnitechnikChecker, "BreakDown.UnitechnikChecker", 531, IconId.IconId_unitechnik_checker24, StrakonPackage.BasicPackage);

            //Tools 
            yield return CreateCommand(StrakonCommandListStrings.Settings, StrakonCommandListStrings.ToolsSettingsMisc, "Tools.SettingsMisc", 13000, IconId.IconId_taskbar_tools_group, StrakonPackage.Viewer);
            // 16036 is the highest number in the fixed list.
            yield return CreateCommand(StrakonCommandListStrings.Settings, StrakonCommandListStrings.ToolsDrawingAdministration, "Tools.DrawingAdministration", 16036, IconId.IconId_drawing_administration24, StrakonPackage.BasicPackage); 
            // This id is looked up by InitializeMultiImageButtons, so renaming it breaks catalogue
            // construction. Its single icon here is replaced by a four-icon list.
            yield return CreateCommand(StrakonCommandListStrings.Settings, StrakonCommandListStrings.DrawCoordinateSystem, "Draw.CoordinateSystem", 12, IconId.IconId_taskbar_cs_cartesian_b, StrakonPackage.BasicPackage);
            // Coordinate angle (14) and drawing angle (39) keep their single icon. Only the
            // coordinate-system and unit entries next to them get multi-icon lists.
            yield return CreateCommand(StrakonCommandListStrings.Settings, StrakonCommandListStrings.DrawCoordinateAngle, "Draw.CoordinateAngle", 14, IconId.IconId_taskbar_coord_angle, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Settings, StrakonCommandListStrings.DrawDrawingAngle, "Draw.DrawingAngle", 39, IconId.IconId_taskbar_coord_angle_drawing, StrakonPackage.BasicPackage); 
            // This id is looked up by InitializeMultiImageButtons, so renaming it breaks catalogue
            // construction. Its single icon here is replaced by a seven-icon list.
            yield return CreateCommand(StrakonCommandListStrings.Settings, StrakonCommandListStrings.DrawUnit, "Draw.Unit", 16,IconId.IconId_draw_unit_cm, StrakonPackage.BasicPackage); 
            // Pens (37) and colors (33) are both BasicPackage, while text modules, listed between
            // them, has 11010.
            yield return CreateCommand(StrakonCommandListStrings.Settings, StrakonCommandListStrings.ToolsPens, "Tools.Pens", 37, IconId.IconId_taskbar_pens, StrakonPackage.BasicPackage);
            yield return CreateCommand(StrakonCommandListStrings.Settings, StrakonCommandListStrings.ToolsTextModules, "Tools.TextModules", 11010,IconId.IconId_startUp__task_texts, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Settings, StrakonCommandListStrings.ToolsColors, "Tools.Colors", 33, IconId.IconId_colors24, StrakonPackage.BasicPackage);
            // Apart from Tools.SettingsMisc, toolbar administration (5) is the only Viewer-level
            // entry in the Settings group.
            yield return CreateCommand(StrakonCommandListStrings.Settings, StrakonCommandListStrings.ToolsToolbarAdministration, "Tools.ToolbarAdministration", 5, IconId.IconId_taskbar_configure, StrakonPackage.Viewer);
            // The five favourite toolbars take 12045 to 12049 in listed order, so
            // FindCommandByNumber(12047) returns Tools.ToolbarFavorite3.
            yield return CreateCommand(StrakonCommandListStrings.Settings, StrakonCommandListStrings.ToolsToolbarFavorite1, "Tools.ToolbarFavorite1", 12045, IconId.IconId_favorial24, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Settings, StrakonCommandListStrings.ToolsToolbarFavorite2, "Tools.ToolbarFavorite2", 12046, IconId.IconId_favorbte24, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Settings, StrakonCommandListStrings.ToolsToolbarFavorite3, "Tools.ToolbarFavorite3", 12047, IconId.IconId_favorcbe24, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Settings, StrakonCommandListStrings.ToolsToolbarFavorite4, "Tools.ToolbarFavorite4", 12048, IconId.IconId_favorvsa24, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Settings, StrakonCommandListStrings.ToolsToolbarFavorite5, "Tools.ToolbarFavorite5", 12049, IconId.IconId_favorsi624, StrakonPackage.BasicPackage); 
            // Set administration (11013) closes the Settings group, three numbers above text
            // modules at 11010.
            yield return CreateCommand(StrakonCommandListStrings.Settings, StrakonCommandListStrings.ToolsSetAdministration, "Tools.SetAdministration", 11013, IconId.IconId_element_admin24, StrakonPackage.BasicPackage);

            //Window 
            yield return CreateCommand(StrakonCommandListStrings.Window, StrakonCommandListStrings.WindowSplitDrawingWindow, "Window.SplitDrawingWindow", 10701, IconId.IconId_editionVertikalFree, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Window, StrakonCommandListStrings.WindowCancelSplit, "Window.CancelSplit", 10702, IconId.IconId_killFree, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Window, StrakonCommandListStrings.WindowShowAllWindows, "Window.ShowAllWindows", 10030, IconId.IconId_window_show_all_windows24, StrakonPackage.Viewer); 

            //PrefabItemNumbering 
            yield return CreateCommand(StrakonCommandListStrings.PrefabItemNumbering, StrakonCommandListStrings.PrefabItemNumberingPrefabItemStart, "PrefabItemNumbering.PrefabItemStart", 10506,IconId.IconId_prefab_start24, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.PrefabItemNumbering, StrakonCommandListStrings.PrefabItemNumberingPrefabItem, "PrefabItemNumbering.PrefabItem", 10091,IconId.IconId_prefab24, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.PrefabItemNumbering, StrakonCommandListStrings.PrefabItemNumberingPrefabItemSchedule, "PrefabItemNumbering.PrefabItemSchedule", 10092,IconId.IconId_prefab_schedule24, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.PrefabItemNumbering, StrakonCommandListStrings.PrefabItemNumberingPrefabItemExportExcel, "PrefabItemNumbering.PrefabItemExportExcel", 10093,IconId.IconId_prefab_excel24, StrakonPackage.BasicPackage); 
            
            //Mesh 
            yield return CreateCommand(StrakonCommandListStrings.Mesh, StrakonCommandListStrings.MeshInput, "Mesh.Input", 522,IconId.IconId_mesh_input24, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Mesh, StrakonCommandListStrings.MeshOverviewSchedule, "Mesh.OverviewSchedule", 10391,IconId.IconId_mesh_overview24, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Mesh, StrakonCommandListStrings.MeshGraphicalDisplay, "Mesh.GraphicalDisplay", 10392,IconId.IconId_mesh_graphic24, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Mesh, StrakonCommandListStrings.MeshMarkItems, "Mesh.MarkItems", 10394,IconId.IconId_mesh_mark24, StrakonPackage.BasicPackage); 

            // Fill item number gaps is 10310, outside the 10390 to 10394 run of its neighbours.
            yield return CreateCommand(StrakonCommandListStrings.Mesh, StrakonCommandListStrings.MeshFillItemNumberGaps, "Mesh.FillItemNumberGaps", 10310,IconId.IconId_mesh_gap24, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Mesh, StrakonCommandListStrings.MeshAdministration, "Mesh.Administration", 10390,IconId.IconId_mesh_kind_admin24, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Mesh, StrakonCommandListStrings.MeshSettings, "Mesh.Settings", 10393,IconId.IconId_mesh_settings24, StrakonPackage.BasicPackage);
            
            //Various 
            yield return CreateCommand(StrakonCommandListStrings.Other, StrakonCommandListStrings.OtherMeasureDistance, "Other.MeasureDistance", 15,IconId.IconId_measure24, StrakonPackage.Viewer); 
            yield return CreateCommand(StrakonCommandListStrings.Other, StrakonCommandListStrings.OtherMeasureArea, "Other.MeasureArea", 12006,IconId.IconId_measure_area24, StrakonPackage.Viewer); 
            // Layer and segment tools are filed under the Other group, not Settings.
            yield return CreateCommand(StrakonCommandListStrings.Other, StrakonCommandListStrings.ToolsLayers, "Tools.Layers", 10, IconId.IconId_taskbar_layers, StrakonPackage.BasicPackage); 
            // Each picker pairs with an administration entry: layers (10) with 55, and segments
            // (9) with 54.
            yield return CreateCommand(StrakonCommandListStrings.Other, StrakonCommandListStrings.ToolsLayerAdministration, "Tools.LayerAdministration", 55, IconId.IconId_edit_layer24, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Other, StrakonCommandListStrings.ToolsSegments, "Tools.Segments", 9,IconId.IconId_taskbar_segments, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Other, StrakonCommandListStrings.ToolsSegmentAdministration, "Tools.SegmentAdministration", 54,IconId.IconId_taskbar_segment_admin, StrakonPackage.BasicPackage); 
            // Apart from the two measuring commands, Other.Computer (11) is the only Viewer-level
            // entry in this group.
            yield return CreateCommand(StrakonCommandListStrings.Other, StrakonCommandListStrings.OtherComputer, "Other.Computer", 11,IconId.IconId_taskbar_computer, StrakonPackage.Viewer); 
            yield return CreateCommand(StrakonCommandListStrings.Other, StrakonCommandListStrings.ToolsBackup, "Tools.Backup", 10035,IconId.IconId_save24, StrakonPackage.BasicPackage); 
            // Tools.Commands has 7. No entry uses 6, so FindCommandByNumber(6) returns null.
            yield return CreateCommand(StrakonCommandListStrings.Other, StrakonCommandListStrings.ToolsCommands, "Tools.Commands", 7,IconId.IconId_commands24, StrakonPackage.BasicPackage);

            //Reinforcement 
            yield return CreateCommand(StrakonCommandListStrings.Rebar, StrakonCommandListStrings.RebarInput, "Rebar.Input", 521, IconId.IconId_reinforcement24_input, StrakonPackage.BasicPackage);
            yield return CreateCommand(StrakonCommandListStrings.Rebar, StrakonCommandListStrings.RebarOverviewSchedule, "Rebar.OverviewSchedule", 10191, IconId.IconId_rebar_overview24, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Rebar, StrakonCommandListStrings.RebarGraphicalDisplay, "Rebar.GraphicalDisplay", 10192, IconId.IconId_rebar_graphic24, StrakonPackage.BasicPackage);
            yield return CreateCommand(StrakonCommandListStrings.Rebar, StrakonCommandListStrings.RebarMarkItems, "Rebar.MarkItems", 10194, IconId.IconId_rebar_mark24, StrakonPackage.BasicPackage); 
            // The gap-filling entry is 10112, off the 1019x run, just as its Mesh counterpart
            // 10310 is off the 1039x run.
            yield return CreateCommand(StrakonCommandListStrings.Rebar, StrakonCommandListStrings.RebarFillItemNumberGaps, "Rebar.FillItemNumberGaps", 10112, IconId.IconId_rebar__mark__gap_24, StrakonPackage.BasicPackage);
            yield return CreateCommand(StrakonCommandListStrings.Rebar, StrakonCommandListStrings.RebarMarkItemsMVAssociative, "Rebar.MarkItemsMVAssociative", 10199, IconId.IconId_rebar_mark_graphic24, StrakonPackage.BasicPackage); 

            // The transport, curtailment and counting checks are BasicPackage1. Item comparison
            // below them is BasicPackage2.
            yield return CreateCommand(StrakonCommandListStrings.Rebar, StrakonCommandListStrings.RebarCheckTransportMeasurements, "Rebar.CheckTransportMeasurements", 10195,IconId.IconId_rebar_transport_check24, StrakonPackage.BasicPackage1); 
            yield return CreateCommand(StrakonCommandListStrings.Rebar, StrakonCommandListStrings.RebarControlOfReinforcementCurtailment, "Rebar.ControlOfReinforcementCurtailment", 10197,IconId.IconId_curt24, StrakonPackage.BasicPackage1); 
            yield return CreateCommand(StrakonCommandListStrings.Rebar, StrakonCommandListStrings.RebarCheckCounting, "Rebar.CheckCounting", 10201,IconId.IconId_check_counting_projects24, StrakonPackage.BasicPackage1); 
            yield return CreateCommand(StrakonCommandListStrings.Rebar, StrakonCommandListStrings.RebarItemComparision, "Rebar.ItemComparision", 10196,IconId.IconId_rebar_item_comparision, StrakonPackage.BasicPackage2); 
            // Administration (10190) and settings (10193) come last in the group, although their
            // numbers are the lowest and a middle one of the 1019x run.
            yield return CreateCommand(StrakonCommandListStrings.Rebar, StrakonCommandListStrings.RebarAdministration, "Rebar.Administration", 10190, IconId.IconId_rebar_kind_admin24, StrakonPackage.BasicPackage);
            yield return CreateCommand(StrakonCommandListStrings.Rebar, StrakonCommandListStrings.RebarSettings, "Rebar.Settings", 10193, IconId.IconId_rebar_settings24, StrakonPackage.BasicPackage); 

            //Supporters 
            yield return CreateCommand(StrakonCommandListStrings.Supporters, StrakonCommandListStrings.SupportersInput, "Supporters.Input", 526, IconId.IconId_supporters_input24, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Supporters, StrakonCommandListStrings.SupportersOverviewSchedule, "Supporters.OverviewSchedule", 10208, IconId.IconId_supporters_overview24, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Supporters, StrakonCommandListStrings.SupportersMarkItems, "Supporters.MarkItems", 10209, IconId.IconId_supporters_mark24, StrakonPackage.BasicPackage); 

            //Aditional features 
            yield return CreateCommand(StrakonCommandListStrings.Accessories, StrakonCommandListStrings.AccessoriesPolygons, "Accessories.Polygons", 512, IconId.IconId_polygons24, StrakonPackage.BasicPackage2);
            yield return CreateCommand(StrakonCommandListStrings.Accessories, StrakonCommandListStrings.AccessoriesAdditionalPrograms, "Accessories.AdditionalPrograms", 536,IconId.IconId_additionalPrograms24, StrakonPackage.BasicPackage); 
            // Accessories use 512 to 517 and are listed as 512, 536, 517, 513, 515, 514, with 516
            // further down at Accessories.BreakDown.
            yield return CreateCommand(StrakonCommandListStrings.Accessories, StrakonCommandListStrings.AccessoriesMacros, "Accessories.Macros", 517, IconId.IconId_macros24, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Accessories, StrakonCommandListStrings.AccessoriesSymbols, "Accessories.Symbols", 513,IconId.IconId_symbols24, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Accessories, StrakonCommandListStrings.AccessoriesDetails, "Accessories.Details", 515,IconId.IconId_details_taskbar, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Accessories, StrakonCommandListStrings.AccessoriesBuildInPartsMacro, "Accessories.BuildInPartsMacro", 514,IconId.IconId_BinPartTaskBar32, StrakonPackage.BasicPackage); 
            // The 3D build-in-parts entry is 13037, in the 130xx range that the ThreeD ids use,
            // and is set to BasicPackage1.
            yield return CreateCommand(StrakonCommandListStrings.Accessories, StrakonCommandListStrings.AccessoriesBuildInParts3D, "Accessories.BuildInParts3D", 13037,IconId.IconId_BinPart3DTaskBar32, StrakonPackage.BasicPackage1); 
            yield return CreateCommand(StrakonCommandListStrings.Accessories, StrakonCommandListStrings.AccessoriesBuildInPartsDwgInsertSchedule, "Accessories.BuildInPartsDwgInsertSchedule", 10007,IconId.IconId_BinPartInsertSchedule24, StrakonPackage.BasicPackage); 
            // Accessories.BreakDown is its own id and carries the Accessories caption. It is not
            // part of the BreakDown group.
            yield return CreateCommand(StrakonCommandListStrings.Accessories, StrakonCommandListStrings.AccessoriesBreakDown, "Accessories.BreakDown", 516,IconId.IconId_breakDown, StrakonPackage.BasicPackage2); 
            yield return CreateCommand(StrakonCommandListStrings.Accessories, StrakonCommandListStrings.AccessoriesQuickBox, "Accessories.QuickBox", 12001,IconId.IconId_quickBox24, StrakonPackage.BasicPackage1); 
            yield return CreateCommand(StrakonCommandListStrings.Accessories, StrakonCommandListStrings.AccessoriesExternalFiles, "Accessories.ExternalFiles", 35,IconId.IconId_Extern_taskbar, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Accessories, StrakonCommandListStrings.AccessoriesFormulaSolver, "Accessories.FormulaSolver", 566,IconId.IconId_MacroParser_taskbar, StrakonPackage.BasicPackage); 
            // The world-coordinate entries use 10036, 10037, 10044 and 10045, all at
            // BasicPackage1.
            yield return CreateCommand(StrakonCommandListStrings.Accessories, StrakonCommandListStrings.AccessoriesPointsWithWorldCoordinatesSingular, "Accessories.PointsWithWorldCoordinatesSingular", 10036,IconId.IconId_WC24Single, StrakonPackage.BasicPackage1); 
            yield return CreateCommand(StrakonCommandListStrings.Accessories, StrakonCommandListStrings.AccessoriesPointsWithWorldCoordinatesTable, "Accessories.PointsWithWorldCoordinatesTable", 10037,IconId.IconId_WC24Multiple, StrakonPackage.BasicPackage1); 
            yield return CreateCommand(StrakonCommandListStrings.Accessories, StrakonCommandListStrings.AccessoriesWorldCoordinatesInsertSchedule, "Accessories.WorldCoordinatesInsertSchedule", 10044,IconId.IconId_WorldCoordinateInsert24, StrakonPackage.BasicPackage1); 
            yield return CreateCommand(StrakonCommandListStrings.Accessories, StrakonCommandListStrings.AccessoriesWorldCoordinatesExportSchedule, "Accessories.WorldCoordinatesExportSchedule", 10045,IconId.IconId_WorldCoordinateExport24, StrakonPackage.BasicPackage1); 
            // Steel variants and steel design take 12050 and 12051, right after the favourite
            // toolbars' 12045 to 12049.
            yield return CreateCommand(StrakonCommandListStrings.Accessories, StrakonCommandListStrings.AccessoriesSteelVariants, "Accessories.SteelVariants", 12050,IconId.IconId_steelvariants32, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings.Accessories, StrakonCommandListStrings.AccessoriesSteelDesign, "Accessories.SteelDesign", 12051,IconId.IconId_SteelDesignAddInTaskbar32, StrakonPackage.BasicPackage); 

            //DesignMeshEdit 
            yield return CreateCommand(StrakonCommandListStrings._DesignMeshEdit, StrakonCommandListStrings._DesignMeshEditMainBar, "_DesignMeshEdit.MainBar", 801, IconId.IconId_mesh_edit_main_bar_white41, StrakonPackage.BasicPackage); 
            // This group is the only one using 8xx numbers, 801 to 815. Numbers 804, 807, 808, 809
            // and 813 are not used.
            yield return CreateCommand(StrakonCommandListStrings._DesignMeshEdit, StrakonCommandListStrings._DesignMeshEditCrossBar, "_DesignMeshEdit.CrossBar", 802, IconId.IconId_mesh_edit_cross_bar_white41, StrakonPackage.BasicPackage); 

            yield return CreateCommand(StrakonCommandListStrings._DesignMeshEdit, StrakonCommandListStrings._DesignMeshEditDimensions, "_DesignMeshEdit.Dimensions", 803, IconId.IconId_mesh_edit_dim_white41, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings._DesignMeshEdit, StrakonCommandListStrings._DesignMeshEditPattern, "_DesignMeshEdit.Pattern", 805, IconId.IconId_mesh_edit_pattern_white41,StrakonPackage.BasicPackage); 

            // Save pattern (812) is listed before As (810) and Opening (811).
            yield return CreateCommand(StrakonCommandListStrings._DesignMeshEdit, StrakonCommandListStrings._DesignMeshEditSavePattern, "_DesignMeshEdit.SavePattern", 812,IconId.IconId_mesh_edit_save_pattern_white41, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings._DesignMeshEdit, StrakonCommandListStrings._DesignMeshEditAs, "_DesignMeshEdit.As", 810, IconId.IconId_mesh_edit_as_white41, StrakonPackage.BasicPackage); 

            yield return CreateCommand(StrakonCommandListStrings._DesignMeshEdit, StrakonCommandListStrings._DesignMeshEditOpening, "_DesignMeshEdit.Opening", 811, IconId.IconId_mesh_edit_opening_white41, StrakonPackage.BasicPackage); 
            yield return CreateCommand(StrakonCommandListStrings._DesignMeshEdit, StrakonCommandListStrings._DesignMeshEditInfo, "_DesignMeshEdit.Info", 814, IconId.IconId_mesh_edit_info_white41, StrakonPackage.BasicPackage); 

            yield return CreateCommand(StrakonCommandListStrings._DesignMeshEdit, StrakonCommandListStrings._DesignMeshEditRaster, "_DesignMeshEdit.Raster", 806, IconId.IconId_mesh_edit_raster_white41, StrakonPackage.BasicPackage); 
            // This is the last yield, and the iterator ends after it. Instance then appends
            // Debug.Test behind this entry.
            yield return CreateCommand(StrakonCommandListStrings._DesignMeshEdit, StrakonCommandListStrings._DesignMeshEditDefinition, "_DesignMeshEdit.Definition", 815, IconId.IconId_mesh_edit_definition_white41, StrakonPackage.BasicPackage);

        }
    }
}
