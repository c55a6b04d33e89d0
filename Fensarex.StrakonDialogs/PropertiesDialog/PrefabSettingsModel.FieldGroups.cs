/*
 * Holds the settings model's field groups and the entry points that move prefab settings between
 * the dialog and storage. Each nested class is a plain holder of public dialog fields for one
 * settings page. None has a constructor or initializers, so every field stays null until other
 * code of the model assigns it. ShowDialog builds a fresh model for a mode, has a
 * PrefabSettingsValueMapper fill it, shows the properties dialog, and calls PutValues only when
 * the user confirms with OK. SettingsSaveAs and LoadSettingsFrom work on the current instance
 * instead: they ask for a .set file, bind a mapper to that path, pass the mode and path to
 * Services.Strakon, and refresh the model through UpdateModel.
 */
#region Using directives
using System;
using System.IO;

using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces;

using Skybound.VisualTips;

using DialogResult = System.Windows.Forms.DialogResult;
#endregion
namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public partial class PrefabSettingsModel : StrakonPropertiesModel
    {
        #region CraneRepresentationFields
        /// <summary>
        /// Fields for the crane representation page: a crane administration entry, a drawing pen, a
        /// line type, a text pen set, and numeric angle and length values.
        /// </summary>
        public class CraneRepresentationFields
        {
            public CraneAdminField CraneAdmin;
            public StrakonPenField Pen;
            public StrakonLineTypeField LineType;
            public StrakonTextPenSet TextPenSet;
            public NumberField Angle;
            public NumberField Length;
        }
        #endregion
        #region ElementFields
        /// <summary>
        /// Element page fields: numbers for thicknesses, default and minimum sizes, supports and
        /// joints, next to the concrete grade, the part type administration, two int choice lists
        /// and an edge design switch.
        /// </summary>
        public class ElementFields
        {
            public NumberField ThicknessHalfFinishedPart;
            public NumberField ThicknessFinishedSlab;
            public NumberField TopEdgeFinishedSlab;
            public NumberField StuccoThicknessTop;
            public NumberField StuccoThicknessBottom;
            public NumberField DefaultLength;
            public NumberField DefaultWidth;
            public NumberField MinLength;
            public NumberField MinWidth;

            public NumberField SupportInLongitudinalDirection;
            public NumberField SupportInCrossingDirection;
            public NumberField JointThicknessParallelToLongitudinalDirection;
            public NumberField JointThicknessParallelToCrossingDirection;
            public StrakonMaterialField ConcreteGrade;
            public PartTypeAdministrationField PartTypeAdministration;
            /// <summary>
            /// ListField&lt;int&gt; keeps the picked entry as an int, so code reading TopSide or
            /// TypeOfPreStressing gets a number, not a label.
            /// </summary>
            public ListField<int> TopSide;
            public ListField<int> TypeOfPreStressing;
            public BoolField EnterEdgeDesign;
        }
        #endregion
        #region LayingRepresentationFields
        /// <summary>
        /// Laying representation fields: slab pen and line type, item number text pens, the item
        /// text angle with an automatic switch beside it, dimension unit display, bearing direction
        /// arrow length, slab descriptions, text size and a header text.
        /// </summary>
        public class LayingRepresentationFields
        {
            public StrakonPenField SlabPen;
            public StrakonLineTypeField SlabLineType;
            public StrakonTextPenSet ItemNumberTextPenSet;
            public BoolField AngleItemTextAutomatic;
            public NumberField AngleItemText;
            public DimensionUnitField DimensionUnit;
            public BoolField ShowDimensionUnit;
            public NumberField ArrowLengthBearingDirection;
            public ListField<int> SlabDescriptions;
            // Text größe
            public ListField<int> TextSize;
            public TextField HeaderText;
        }
        #endregion
        #region LayingReinforcementFields
        /// <summary>
        /// Reinforcement fields for laying: steel grade, the numeric values grouped under the
        /// concrete heading, lap placement and length, a bending shape choice and a shear force
        /// tolerance.
        /// </summary>
        public class LayingReinforcementFields
        {
            public StrakonRebarSteelGradeField RebarSteelGrade;

            //Beton
            public NumberField LongitudinalDir;
            public NumberField CrossingDir;
            public NumberField BearingDirTop;
            public NumberField CrossingDirTop;
            public NumberField ConcreteCover;

            //Übergreifung
            public BoolField PlaceReinforcementLap;
            public NumberField ReinforcementLap;
            // BogenFormen
            public ListField<int> BendingShape;
            // Schubkraftkontrolle
            public NumberField ShearForceTolerance;
        }
        #endregion
        #region ReinforcementLapFields
        /// <summary>
        /// Fields for labelling reinforcement laps: text pens and spacing, dimension unit with its
        /// show switch, decimal places and separator, plus two further switches for the Null and
        /// Inside label cases.
        /// </summary>
        public class ReinforcementLapFields
        {
            /*Übergreifung*/
            public BoolField LabelReinforcementLap;
            public StrakonTextPenSet TextPenSet;
            public NumberField TextSpacing;
            public DimensionUnitField DimensionUnit;
            public BoolField ShowDimensionUnit;
            public DecimalPlacesField DecimalPlaces;
            /// <summary>
            /// The separator is an int choice, so the stored value is a number and not the
            /// separator character itself.
            /// </summary>
            public ListField<int> DecimalSeparator;
            public BoolField LabelReinforcementLapNull;
            public BoolField LabelReinforcementLapInside;
        }
        #endregion
        #region LayingListFields
        /// <summary>
        /// List layout for laying: width, pen set, border and separator pens, and an int placement
        /// choice.
        /// </summary>
        public class LayingListFields
        {
            public NumberField ListWidth;
            public StrakonPenSet PenSet;
            public StrakonPenField BorderPen;
            public StrakonPenField SeparatorsPen;
            public ListField<int> ListPlacement;
        }
        #endregion
        #region LayingOtherFields
        public class LayingOtherFields
        {
            public BoolField EnableAdditionalText;
            public StrakonPenSet AdditionalTextPenSet;
            public StrakonAdditionalElementTextField AdditionalElementText;
            public BoolField ItemComparison;
            public BoolField EnterSlabOrientation;
            public BoolField ShowLatticeGirderInPlanView;
            public BoolField EnterEdgeStyle;
        }
        #endregion
        #region WallElementationSettingsFields
        public class WallElementationSettingsFields
        {
            public BoolField SolidWallViewFromInnerSide;
            public BoolField ElementationErrorProtocoll;
            // itemSymbol
            public BoolField TextAtItemSymbol;
            public StrakonTextPenSet TextPenSet;
            public BoolField ItemSymbolHasLength;
            /// <summary>
            /// LenghtPenSet keeps this spelling, and any code that assigns or reads it must use the
            /// exact name.
            /// </summary>
            public StrakonPenSet LenghtPenSet;
            public BoolField ItemSymbolHasReinforcementDegree;
            public StrakonPenSet ReinforcementDegreePenSet;
        }
        #endregion
        #region BreakDownListFields
        /// <summary>
        /// Repeats the five LayingListFields members and adds DrawLegend. The two classes share no
        /// base type, so a change to one does not carry over to the other.
        /// </summary>
        public class BreakDownListFields
        {
            public NumberField ListWidth;
            public StrakonPenSet PenSet;
            public StrakonPenField BorderPen;
            public StrakonPenField SeparatorsPen;
            public ListField<int> ListPlacement;
            public BoolField DrawLegend;
        }
        #endregion
        #region ElementationRulesFields
        /// <summary>
        /// Elementation rules: most switches are followed by the number they refer to, such as
        /// ConsiderMaxElementLength with MaxElementLength and ConsiderMaxCraneLoads with
        /// CraneLoadTolerance. MinElementLength and MinSpacingOfJointsFromWallOpenings have no
        /// switch of their own.
        /// </summary>
        public class ElementationRulesFields
        {
            public BoolField NearlyEqualElementLengths;
            public BoolField ConsiderPreferedLength;
            public NumberField PreferedLength;
            public BoolField ConsiderMaxCraneLoads;
            public NumberField CraneLoadTolerance;
            public BoolField ConsiderMaxElementHeight;
            public NumberField MaxElementHeight;
            public BoolField ElementTurnPermitted;
            public BoolField ConsiderMaxElementLength;
            public NumberField MaxElementLength;
            public NumberField MinElementLength;
            public BoolField ElementEdgesAtHeightChanges;
            public NumberField MinSpacingOfJointsFromWallOpenings;
            public BoolField InnerCornerThermoWallTypB;
        }
        #endregion
        #region ElementplanRepresentationFields
        /// <summary>
        /// Element plan drawing fields: a chamfer choice with its pens, pens for joints, special
        /// moulds, hidden and regular lines, automatic dimensioning, center of gravity drawing,
        /// datum levels, built-in part handling and bottom edge symbols.
        /// </summary>
        public class ElementplanRepresentationFields
        {
            //Ecken
            public ListField<int> Chamfer;
            public StrakonPenField NoChamferPen;
            public StrakonPenField ChamferPen;
            public StrakonPenField PouredJointPen;

            public StrakonPenField SpecialMouldPen;

            public StrakonPenField HiddenLinesPen;
            public StrakonLineTypeField HiddenLinesLineType;

            public StrakonPenField LinesPen;
            public StrakonLineTypeField LinesLineType;

            public BoolField AutomaticDimensioning;

            // Schwerpunkt
            public BoolField DrawCenterOfGravity;
            public StrakonPenField DrawCenterOfGravityPen;
            public StrakonLineTypeField DrawCenterOfGravityLineType;
            public StrakonTextPenSet DrawCenterOfGravityTextPenSet;
            public NumberField DrawCenterOfGravityAngle;
            public NumberField DrawCenterOfGravityLength;

            public BoolField DrawDatumLevels;
            public BoolField DatumLevelsAsAbsoluteNumbers;
            public BoolField RecognizeBuiltInParts;
            public BoolField PlaceBuiltInPartItemNumber;
            public BoolField DrawBuiltInPartCross;
            public StrakonPenField BuiltInPartCrossPen;
            public StrakonLineTypeField BuiltInPartCrossLineType;
            public BoolField BuiltInPartsAndReinforcementInSeparatedViews;
            public BoolField PlaceSymbolBottomEdge;
            /// <summary>
            /// Two symbol administration fields, one for the inside and one for the outside bottom
            /// edge, follow the PlaceSymbolBottomEdge switch.
            /// </summary>
            public SymbolAdministrationField SymbolBottomEdgeInside;
            public SymbolAdministrationField SymbolBottomEdgeOutside;
        }
        #endregion
        #region ElementplanLabelFields
        /// <summary>
        /// Label fields for the element plan: text pens, the additional element text and an int
        /// placement choice.
        /// </summary>
        public class ElementplanLabelFields
        {
            public StrakonTextPenSet TextPenSet;
            public StrakonAdditionalElementTextField Text;
            public ListField<int> TextPlacement;
        }
        #endregion
        #region LabelViewsFields
        /// <summary>
        /// View label texts: four general TextView fields and five each for double walls and thermo
        /// walls, so each wall variant carries one more view text than the general set.
        /// </summary>
        public class LabelViewsFields
        {
            public StrakonTextPenSet TextPenSet;
            public TextField TextView1;
            public TextField TextView2;
            public TextField TextView3;
            public TextField TextView4;
            // Doppelwand
            public TextField DoubleWallsTextView1;
            public TextField DoubleWallsTextView2;
            public TextField DoubleWallsTextView3;
            public TextField DoubleWallsTextView4;
            public TextField DoubleWallsTextView5;
            // ThermoWand
            public TextField ThermoWallsTextView1;
            public TextField ThermoWallsTextView2;
            public TextField ThermoWallsTextView3;
            public TextField ThermoWallsTextView4;
            public TextField ThermoWallsTextView5;
        }
        #endregion
        #region OutPutFormatFields
        /// <summary>
        /// Output fields: the element output device and a switch for putting PDF output on one
        /// page.
        /// </summary>
        public class OutPutFormatFields
        {
            public ElementOutputDeviceField OutPutFormat;
            public BoolField PrintPdfInOnePage;
        }
        #endregion
        #region ElementplanLayoutFields
        /// <summary>
        /// Element plan layout: paper format and size, borders, view and segment options, spacings
        /// between views, a list block, and title block symbols per wall type.
        /// </summary>
        public class ElementplanLayoutFields
        {
            public ListField<int> PaperFormat;
            public NumberField PaperSizeWidth;
            public NumberField PaperSizeHeight;
            public BoolField RegardInnerBorder;
            public BoolField RegardOuterBorder;
            public BoolField HasCompactView;
            /// <summary>
            /// This list field is typed Boolean, so each selectable entry carries a bool value
            /// despite the count-like name.
            /// </summary>
            public ListField<Boolean> NumberOfElementViews;
            public NumberField SegmentScale;
            public ListField<int> SegmentConflict;
            public NumberField QuantityOfSegmentsNextToEachOther;
            public NumberField SpacingSegmentBorderTopToViews;
            public NumberField SpacingSegmentBorderLeftToViews;
            /// <summary>
            /// Spacings exist between views 1-2, 1-3, 3-4 and 4-5; there is no field for a 2-3
            /// spacing.
            /// </summary>
            public NumberField SpacingView1ToView2;
            public NumberField SpacingView1ToView3;
            public NumberField SpacingView3ToView4;
            public NumberField SpacingView4ToView5;
            // Liste
            public NumberField ListWidth;
            public BoolField PlaceListAutomatic;
            public BoolField PrintListsOnAnotherPage;
            public BoolField PrintAsSecondPageInPdf;
            public StrakonPenSet PenSet;
            public StrakonPenField BorderPen;
            public StrakonPenField SeparatorsPen;
            public ListField<int> ListPlacement;
            public BoolField ListBrgirder;
            public BoolField ListRebar;
            public BoolField ListMountpart;
            // Planseiten
            public BoolField PlaceTitleBlock;
            /// <summary>
            /// SymbolAdministration holds the general title block symbol, and the three fields
            /// after it give one symbol each for solid, double and thermo walls.
            /// </summary>
            public SymbolAdministrationField SymbolAdministration;
            public SymbolAdministrationField SymbolAdministrationSolidWall;
            public SymbolAdministrationField SymbolAdministrationDoubleWall;
            public SymbolAdministrationField SymbolAdministrationThermoWall;
            public BoolField IncludeTitleBlockInCalculationOfSegmentSize;

        }
        #endregion
        #region ElementplanReinforcementFields
        /// <summary>
        /// Element plan reinforcement fields: steel grade, reinforcement degree administration per
        /// wall type, bar settings, lattice girders, hooks, the laying layer, and a measurement
        /// program with its path.
        /// </summary>
        public class ElementplanReinforcementFields
        {
            public StrakonRebarSteelGradeField RebarSteelGrade;
            public ReinforcementDegreeAdministrationField ReinforcementDegreeAdministration;
            public ReinforcementDegreeAdministrationField ReinforcementDegreeAdministrationDoubleWalls;
            public ReinforcementDegreeAdministrationField ReinforcementDegreeAdministrationThermoWalls;
            public BoolField ApstaLaying;
            public NumberField ApstaDiameter;
            public NumberField ApstaDistance;
            public NumberField ApstaCover;
            /// <summary>
            /// Five int choices select reinforcement: a general one, one for each wall type, and a
            /// third layer choice for thermo walls.
            /// </summary>
            public ListField<int> Reinforcement;
            public ListField<int> ReinforcementDoubleWalls;
            public ListField<int> ReinforcementSolidWalls;
            public ListField<int> ReinforcementThermoWalls;
            public ListField<int> ReinforcementThermowall3rdLayer;
            public BoolField EnterCoverFormwork;
            public BoolField ManualBarRepresentationAtConflict;
            public NumberField NumberOfBarRepresentationOverEachOther;
            public BoolField AutomaticDimensioningOfDesignMesh;
            // Gitterträger
            public LatticeGirderAdministrationField LatticeGirderAdministration;
            public LatticeGirderAdministrationField LatticeGirderThermoAdministration;
            public BoolField PlaceLatticeGirders;
            public BoolField LatticeGirdersSize;
            public BoolField ConsiderAsFromBottomMember;
            public BoolField SplitBarAndLatticeGirdersAtRecess;
            public BoolField LatticeGirderAngleAutomatic;
            /// <summary>
            /// The angle choices carry double values, unlike the int lists elsewhere in this class.
            /// </summary>
            public ListField<Double> LatticeGirderAngle;
            public BoolField PlaceComBar;
            // Gitterträger ThermoWand
            public BoolField PlaceLatticeGirdersThermo;
            public BoolField LatticeGirdersSizeThermo;
            public BoolField ConsiderAsFromBottomMemberThermo;
            public BoolField LatticeGirderAngleAutomaticThermo;
            public ListField<Double> LatticeGirderAngleThermo;
            public BoolField PlaceComBarThermo;

            public BoolField UbarAtRecess;
            public BoolField CrankBearingBars;

            public NumberField BorderThickness;
            public BoolField CountReinforcementTwoTimes;
            // Haken
            public BoolField EndHook;
            public NumberField AngleEndHook;
            public NumberField HookLength;
            public NumberField JoggleHeight;
            public LabelingStyleNaField LabelingStyleNa;
            public LabelingStyleNaField LabelingStyleNaDiffDs;
            public BoolField LayingLayer;
            public BoolField LayingLayerVisible;
            public NumberField LayingLayerNumber;
            public TextField LayingLayerName;
            // Messerprogramm
            public BoolField UseSchoeckMeasurementProgram;
            /// <summary>
            /// The path is held in an OpenFileDialogField rather than a TextField, so it is tied to
            /// a file picker and not to free text.
            /// </summary>
            public OpenFileDialogField PathToSchoeckMeasurementProgram;
            public BoolField UseReplacementBar;
        }
        #endregion

        #region AutomaticBuiltInPartsFields
        /// <summary>
        /// Switches for automatically placed built-in parts: position text, item symbol and
        /// measuring.
        /// </summary>
        public class AutomaticBuiltInPartsFields
        {
            public BoolField PlacePositionText;
            public BoolField PlaceItemSymbol;
            public BoolField MeasureBuiltInPart;
        }
        #endregion
        #region TransportAnchorFields
        /// <summary>
        /// Transport anchor fields: a placement switch, additional program text and one diameter.
        /// Three parallel sets of distance, length share, length, part name and item number follow,
        /// for double walls, thermo walls and the general case.
        /// </summary>
        public class TransportAnchorFields
        {
            public BoolField PlaceTransportAnchorAutomatic;
            public TextField AdditionalProgram; // Mit_Hspau01

            public NumberField Diameter;
            public ListField<int> DistanceFromOuterEdgeDoubleWalls;
            public NumberField PartOfElementLengthDoubleWalls;
            public NumberField LengthDoubleWalls;
            public TextField BuiltInPartNameDoubleWalls; // IPName
            public TextField ItemNumberFromDoubleWalls; // IPStart

            public ListField<int> DistanceFromOuterEdgeThermoWalls;
            public NumberField PartOfElementLengthThermoWalls;
            public NumberField LengthThermoWalls;
            public TextField BuiltInPartNameThermoWalls; // IPName
            public TextField ItemNumberFromThermoWalls; // IPStart

            public ListField<int> DistanceFromOuterEdge;
            public NumberField PartOfElementLength;
            public NumberField Length;
            public TextField BuiltInPartName; // IPName
            public TextField ItemNumberFrom; // IPStart
        }
        #endregion
        #region OffsetAnchorFields
        // Versatzanker 
        public class OffsetAnchorFields
        {
            /// <summary>
            /// Offset anchors share one diameter, part name and item number. Distance, length share
            /// and length are kept separately for the left/right and top/bottom edges.
            /// </summary>
            public BoolField PlaceOffsetAnchorAutomatic;
            public TextField AdditionalProgram;

            public NumberField Diameter;
            public ListField<int> DistanceFromOuterEdgeLeftRight;
            public NumberField PartOfElementLengthLeftRight;
            public NumberField LengthLeftRight;

            public ListField<int> DistanceFromOuterEdgeTopBottom;
            public NumberField PartOfElementLengthTopBottom;
            public NumberField LengthTopBottom;

            public TextField BuiltInPartName; // IPName
            public TextField ItemNumberFrom; // IPStart
        }
        #endregion
        #region ThreadedCasingFields
        // Gewindehülsen
        public class ThreadedCasingFields
        {


            /// <summary>
            /// Threaded casings follow the transport anchor layout of double wall, thermo wall and
            /// general sets. Each set also has a height mode choice, three height values and a
            /// production edge location.
            /// </summary>
            public BoolField PlaceThreadedCasingAutomatic;
            public TextField AdditionalProgram;

            public NumberField Diameter;
            public ListField<int> DistanceFromOuterEdgeDoubleWalls;
            public NumberField PartOfElementLengthDoubleWalls;
            public NumberField LengthDoubleWalls;
            public ListField<int> HeightModeDoubleWalls;
            public NumberField HeightDoubleWalls;
            public NumberField HeightOnDatumLevelDoubleWalls;
            public NumberField HeightInPercentOnElementDoubleWalls;
            public NumberField LocationFromOuterEdgeProductionDoubleWalls;
            public TextField BuiltInPartNameDoubleWalls; // IPName
            public TextField ItemNumberFromDoubleWalls; // IPStart

            public ListField<int> DistanceFromOuterEdgeThermoWalls;
            public NumberField PartOfElementLengthThermoWalls;
            public NumberField LengthThermoWalls;
            public ListField<int> HeightModeThermoWalls;
            public NumberField HeightThermoWalls;
            public NumberField HeightOnDatumLevelThermoWalls;
            public NumberField HeightInPercentOnElementThermoWalls;
            public NumberField LocationFromOuterEdgeProductionThermoWalls;
            public TextField BuiltInPartNameThermoWalls; // IPName
            public TextField ItemNumberFromThermoWalls; // IPStart

            public ListField<int> DistanceFromOuterEdge;
            public NumberField PartOfElementLength;
            public NumberField Length;
            public ListField<int> HeightMode;
            public NumberField Height;
            public NumberField HeightOnDatumLevel;
            public NumberField HeightInPercentOnElement;
            public NumberField LocationFromOuterEdgeProduction;
            public TextField BuiltInPartName; // IPName
            public TextField ItemNumberFrom; // IPStart
        }
        #endregion
        #region WallConnectionFields
        // Wandanker 
        public class WallConnectionFields
        {
            /// <summary>
            /// Wall connections have a single set of distance, length share, length, part name and
            /// item number, with no wall type variants and no diameter.
            /// </summary>
            public BoolField PlaceWallConnectionAutomatic;
            public TextField AdditionalProgram;

            public ListField<int> DistanceFromOuterEdge;
            public NumberField PartOfElementLength;
            public NumberField Length;
            public TextField BuiltInPartName; // IPName
            public TextField ItemNumberFrom; // IPStart
        }
        #endregion
        #region IsoCoreFields
        // ISO 
        public class IsoCoreFields
        {
            /// <summary>
            /// ISO core fields: styrofoam switch and thickness, a profile file name for assemblage
            /// as text, an area factor, and part name and item number texts.
            /// </summary>
            public BoolField PlaceStyrofoam;
            public TextField ProFileForAssemblage;
            public NumberField ThicknessStyrofoam;
            public NumberField FactorForArea;
            public TextField BuiltInPartName; // IPName
            public TextField ItemNumberFrom; // IPStart
        }
        #endregion

        /// <summary>
        /// Opens the settings dialog for one mode on a new local model, so a cancelled dialog is
        /// followed by no PutValues call. GetValues runs before the dialog is shown, so the fields
        /// open with the mapped values. The return value tells the caller whether OK was chosen and
        /// PutValues ran.
        /// </summary>
        public static bool ShowDialog( Mode mode )
        {
            PrefabSettingsModel model = new PrefabSettingsModel( mode );

            PrefabSettingsValueMapper valueMapper = new PrefabSettingsValueMapper( model );
            valueMapper.GetValues( );
            if ( StrakonPropertiesDialog.ShowDialog( PropertiesDialogStyle.Pure,
                model, GetTitle( mode ), "PrefabSettings", false ) == DialogResult.OK )
            {
                valueMapper.PutValues( );
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps the mode to its title string. PreFabSlab, SolidSlab, WallElement and HollowCoreSlab
        /// have their own titles. GeneralLaying and any other value fall through to the default, so
        /// a mode added without a case gets the general laying title.
        /// </summary>
        private static string GetTitle( Mode mode )
        {
            switch ( mode )
            {
                case Mode.PreFabSlab:
                    return PrefabSettingsStrings.TitlePrefabSlab;
                case Mode.SolidSlab:
                    return PrefabSettingsStrings.TitleSolidSlab;
                case Mode.WallElement:
                    return PrefabSettingsStrings.TitleWallElements;
                case Mode.HollowCoreSlab:
                    return PrefabSettingsStrings.TitleHollowCoreSlab;
                default:
                    return PrefabSettingsStrings.TitleGeneralLaying;
            }
        }

        /// <summary>
        /// Builds a file dialog filter in the usual "label|pattern" form. With a label such as
        /// Settings the result is "Settings (*.set)|*.set", so the dialog offers only the .set
        /// pattern.
        /// </summary>
        private string GetFilter()
        {
            return string.Format( "{0} (*.set)|*.set", PrefabSettingsStrings.Prefab );
        }

        /// <summary>
        /// Save-as starts the dialog in the folder of SysFileName; Path.GetDirectoryName gives null
        /// when SysFileName is null or a root path. After a confirmed dialog, initialPath holds the
        /// path passed back by reference. A mapper bound to this model and that path writes the
        /// values before Services.Strakon gets the mode number and path. UpdateModel runs even when
        /// the dialog is cancelled.
        /// </summary>
        public void SettingsSaveAs()
        {
            string initialPath = Path.GetDirectoryName( SysFileName );
            if(FileDialogUtils.ShowSaveFileDialog( GetFilter( ), ref initialPath, true ))
            {
                PrefabSettingsValueMapper valueMapper = new PrefabSettingsValueMapper( this, initialPath );
                valueMapper.PutValues( );
                // The Mode enum is cast to its underlying int for the service call, so renumbering
                // or reordering Mode changes the number sent.
                Services.Strakon.SetPrefabSettings( (int)_mode, initialPath );
            }
            UpdateModel( PropertiesUpdateReason.Change );
        }
        /// <summary>
        /// Mirrors SettingsSaveAs for reading: GetValues fills this model from the chosen file
        /// before GetPrefabSettings is called with the same mode number and path. Unlike
        /// SettingsSaveAs, UpdateModel runs only when the dialog was confirmed.
        /// </summary>
        public void LoadSettingsFrom()
        {
            string initialPath = Path.GetDirectoryName( SysFileName );

            if(FileDialogUtils.ShowOpenFileDialog( null, ref initialPath, GetFilter( ), 1 ))
            {
                PrefabSettingsValueMapper valueMapper = new PrefabSettingsValueMapper( this, initialPath );
                valueMapper.GetValues( );
                Services.Strakon.GetPrefabSettings( (int)_mode, initialPath );
                // For every mode except GeneralLaying, GetSynonymAndPath is called on
                // OutPutData.LinkName after loading; GeneralLaying skips this step.
                if ( _mode != Mode.GeneralLaying )
                {
                    OutPutData.LinkName.GetSynonymAndPath( );
                }
                // UpdateModel with the Change reason runs after both the mapper and the service
                // call have finished.
                UpdateModel( PropertiesUpdateReason.Change );
            }
        }
    }
}
