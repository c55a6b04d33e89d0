namespace Fensarex.Imagery {
    internal partial class Icons20X20 {
        
        internal static System.Drawing.Bitmap ReinforcementMassCalculation {
            get {
                object obj = ResourceManager.GetObject("ReinforcementMassCalculation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ReinforcementSchedules {
            get {
                object obj = ResourceManager.GetObject("ReinforcementSchedules", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ReinforcementSections {
            get {
                object obj = ResourceManager.GetObject("ReinforcementSections", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RelativeHeight {
            get {
                object obj = ResourceManager.GetObject("RelativeHeight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Rename {
            get {
                object obj = ResourceManager.GetObject("Rename", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RenameFlexPartOff {
            get {
                object obj = ResourceManager.GetObject("RenameFlexPartOff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ReplaceObjects {
            get {
                object obj = ResourceManager.GetObject("ReplaceObjects", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ReplaceText {
            get {
                object obj = ResourceManager.GetObject("ReplaceText", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ResetFirstLeg {
            get {
                object obj = ResourceManager.GetObject("ResetFirstLeg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ResetLastLeg {
            get {
                object obj = ResourceManager.GetObject("ResetLastLeg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ResetSection {
            get {
                object obj = ResourceManager.GetObject("ResetSection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ReverseArc {
            get {
                object obj = ResourceManager.GetObject("ReverseArc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ReverseRotationDirection {
            get {
                object obj = ResourceManager.GetObject("ReverseRotationDirection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RGB {
            get {
                object obj = ResourceManager.GetObject("RGB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Right {
            get {
                object obj = ResourceManager.GetObject("Right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Roadways {
            get {
                object obj = ResourceManager.GetObject("Roadways", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RodSelectionAll {
            get {
                object obj = ResourceManager.GetObject("RodSelectionAll", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RodSelectionFirstLast {
            get {
                object obj = ResourceManager.GetObject("RodSelectionFirstLast", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RodSelectionSelection {
            get {
                object obj = ResourceManager.GetObject("RodSelectionSelection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Rooms {
            get {
                object obj = ResourceManager.GetObject("Rooms", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Rotate {
            get {
                object obj = ResourceManager.GetObject("Rotate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Rotate90 {
            get {
                object obj = ResourceManager.GetObject("Rotate90", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RotateArea {
            get {
                object obj = ResourceManager.GetObject("RotateArea", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RotateAutomatically {
            get {
                object obj = ResourceManager.GetObject("RotateAutomatically", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RotateFree {
            get {
                object obj = ResourceManager.GetObject("RotateFree", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RotateModeFree {
            get {
                object obj = ResourceManager.GetObject("RotateModeFree", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RotateModeZ {
            get {
                object obj = ResourceManager.GetObject("RotateModeZ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RotateSection {
            get {
                object obj = ResourceManager.GetObject("RotateSection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RotateX {
            get {
                object obj = ResourceManager.GetObject("RotateX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RotateY {
            get {
                object obj = ResourceManager.GetObject("RotateY", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RotateZ {
            get {
                object obj = ResourceManager.GetObject("RotateZ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RtfEditorBoxWidth {
            get {
                object obj = ResourceManager.GetObject("RtfEditorBoxWidth", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RtfEditorSubscript {
            get {
                object obj = ResourceManager.GetObject("RtfEditorSubscript", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RtfEditorSuperscript {
            get {
                object obj = ResourceManager.GetObject("RtfEditorSuperscript", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RtfEditorTextBoxToggle {
            get {
                object obj = ResourceManager.GetObject("RtfEditorTextBoxToggle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RTFTexts {
            get {
                object obj = ResourceManager.GetObject("RTFTexts", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RunningMetersCoil {
            get {
                object obj = ResourceManager.GetObject("RunningMetersCoil", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RunningMetersMax {
            get {
                object obj = ResourceManager.GetObject("RunningMetersMax", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RunningMetersNo {
            get {
                object obj = ResourceManager.GetObject("RunningMetersNo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SameRodSelectionForMarkingLine {
            get {
                object obj = ResourceManager.GetObject("SameRodSelectionForMarkingLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Save {
            get {
                object obj = ResourceManager.GetObject("Save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SaveAs {
            get {
                object obj = ResourceManager.GetObject("SaveAs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SaveAsGroup {
            get {
                object obj = ResourceManager.GetObject("SaveAsGroup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SaveInLibrary {
            get {
                object obj = ResourceManager.GetObject("SaveInLibrary", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SavePlanData {
            get {
                object obj = ResourceManager.GetObject("SavePlanData", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SaveSettings {
            get {
                object obj = ResourceManager.GetObject("SaveSettings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SaveZoom {
            get {
                object obj = ResourceManager.GetObject("SaveZoom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Scale {
            get {
                object obj = ResourceManager.GetObject("Scale", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Schedule {
            get {
                object obj = ResourceManager.GetObject("Schedule", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SearchCylindricalSurface {
            get {
                object obj = ResourceManager.GetObject("SearchCylindricalSurface", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SecondDimensionText {
            get {
                object obj = ResourceManager.GetObject("SecondDimensionText", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SectionDefinitionHeightFromActiveSubModel {
            get {
                object obj = ResourceManager.GetObject("SectionDefinitionHeightFromActiveSubModel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SectionDefinitionHeightFromCurrentContainer {
            get {
                object obj = ResourceManager.GetObject("SectionDefinitionHeightFromCurrentContainer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SectionDefinitionHeightFromModel {
            get {
                object obj = ResourceManager.GetObject("SectionDefinitionHeightFromModel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SectionDefinitionHeightFromUserInput {
            get {
                object obj = ResourceManager.GetObject("SectionDefinitionHeightFromUserInput", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SectionLinear {
            get {
                object obj = ResourceManager.GetObject("SectionLinear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SectionPath {
            get {
                object obj = ResourceManager.GetObject("SectionPath", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SectionPolygonal {
            get {
                object obj = ResourceManager.GetObject("SectionPolygonal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SegmentAdministration {
            get {
                object obj = ResourceManager.GetObject("SegmentAdministration", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SegmentCube {
            get {
                object obj = ResourceManager.GetObject("SegmentCube", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SegmentDraw {
            get {
                object obj = ResourceManager.GetObject("SegmentDraw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Segments {
            get {
                object obj = ResourceManager.GetObject("Segments", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SelectAdditionalObjects {
            get {
                object obj = ResourceManager.GetObject("SelectAdditionalObjects", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SelectBars {
            get {
                object obj = ResourceManager.GetObject("SelectBars", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SelectCurve {
            get {
                object obj = ResourceManager.GetObject("SelectCurve", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SelectEdgesViaEdge {
            get {
                object obj = ResourceManager.GetObject("SelectEdgesViaEdge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SelectEdgesViaObject {
            get {
                object obj = ResourceManager.GetObject("SelectEdgesViaObject", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SelectEdgesViaSurface {
            get {
                object obj = ResourceManager.GetObject("SelectEdgesViaSurface", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SelectEqualAreas {
            get {
                object obj = ResourceManager.GetObject("SelectEqualAreas", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SelectFlexPartManually {
            get {
                object obj = ResourceManager.GetObject("SelectFlexPartManually", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SelectGirder {
            get {
                object obj = ResourceManager.GetObject("SelectGirder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Selection {
            get {
                object obj = ResourceManager.GetObject("Selection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Selection2BIP {
            get {
                object obj = ResourceManager.GetObject("Selection2BIP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Selection2FlexPart {
            get {
                object obj = ResourceManager.GetObject("Selection2FlexPart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SelectionInvert {
            get {
                object obj = ResourceManager.GetObject("SelectionInvert", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SelectMaterials {
            get {
                object obj = ResourceManager.GetObject("SelectMaterials", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SelectOnlyVisibleObjects {
            get {
                object obj = ResourceManager.GetObject("SelectOnlyVisibleObjects", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SelectSegment {
            get {
                object obj = ResourceManager.GetObject("SelectSegment", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SelectSegmentViaElement {
            get {
                object obj = ResourceManager.GetObject("SelectSegmentViaElement", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SelectStationLevel {
            get {
                object obj = ResourceManager.GetObject("SelectStationLevel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SequenceOfFaces {
            get {
                object obj = ResourceManager.GetObject("SequenceOfFaces", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SetAdministration {
            get {
                object obj = ResourceManager.GetObject("SetAdministration", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SetAngle {
            get {
                object obj = ResourceManager.GetObject("SetAngle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SetLCSViaOriginAndAxes {
            get {
                object obj = ResourceManager.GetObject("SetLCSViaOriginAndAxes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SetLength {
            get {
                object obj = ResourceManager.GetObject("SetLength", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SetLocalCoordinates {
            get {
                object obj = ResourceManager.GetObject("SetLocalCoordinates", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SetStandardRodOverlap {
            get {
                object obj = ResourceManager.GetObject("SetStandardRodOverlap", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SetStartingPoint {
            get {
                object obj = ResourceManager.GetObject("SetStartingPoint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Settings {
            get {
                object obj = ResourceManager.GetObject("Settings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SettingsFactory {
            get {
                object obj = ResourceManager.GetObject("SettingsFactory", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SettingsMisc {
            get {
                object obj = ResourceManager.GetObject("SettingsMisc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SettingsSecondDimensionText {
            get {
                object obj = ResourceManager.GetObject("SettingsSecondDimensionText", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SettingsWall {
            get {
                object obj = ResourceManager.GetObject("SettingsWall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Show {
            get {
                object obj = ResourceManager.GetObject("Show", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShowAllWindows {
            get {
                object obj = ResourceManager.GetObject("ShowAllWindows", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShowArchitecturalWalls {
            get {
                object obj = ResourceManager.GetObject("ShowArchitecturalWalls", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShowEdges {
            get {
                object obj = ResourceManager.GetObject("ShowEdges", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShowHiddenLine {
            get {
                object obj = ResourceManager.GetObject("ShowHiddenLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShowInternalConflicts {
            get {
                object obj = ResourceManager.GetObject("ShowInternalConflicts", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShowMaterial {
            get {
                object obj = ResourceManager.GetObject("ShowMaterial", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShowMaterialEdge {
            get {
                object obj = ResourceManager.GetObject("ShowMaterialEdge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShowMaterialHiddenLine {
            get {
                object obj = ResourceManager.GetObject("ShowMaterialHiddenLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShowNegativePartsOff {
            get {
                object obj = ResourceManager.GetObject("ShowNegativePartsOff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShowNegativePartsOn {
            get {
                object obj = ResourceManager.GetObject("ShowNegativePartsOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShowObjectsOff {
            get {
                object obj = ResourceManager.GetObject("ShowObjectsOff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShowObjectsOn {
            get {
                object obj = ResourceManager.GetObject("ShowObjectsOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShowPreUnitizationedWalls {
            get {
                object obj = ResourceManager.GetObject("ShowPreUnitizationedWalls", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShowShadow {
            get {
                object obj = ResourceManager.GetObject("ShowShadow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShowUnitizationedWalls {
            get {
                object obj = ResourceManager.GetObject("ShowUnitizationedWalls", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShowViewModelSections {
            get {
                object obj = ResourceManager.GetObject("ShowViewModelSections", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShowWireFrame {
            get {
                object obj = ResourceManager.GetObject("ShowWireFrame", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SingleCover {
            get {
                object obj = ResourceManager.GetObject("SingleCover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SingleFace {
            get {
                object obj = ResourceManager.GetObject("SingleFace", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SinglePlot {
            get {
                object obj = ResourceManager.GetObject("SinglePlot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SlabSwitchOffset {
            get {
                object obj = ResourceManager.GetObject("SlabSwitchOffset", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SlabSwitchThickness {
            get {
                object obj = ResourceManager.GetObject("SlabSwitchThickness", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SM_Laying {
            get {
                object obj = ResourceManager.GetObject("SM_Laying", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SM_UseActiveCoordinates {
            get {
                object obj = ResourceManager.GetObject("SM_UseActiveCoordinates", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SM_UseAutomaticCoordinates {
            get {
                object obj = ResourceManager.GetObject("SM_UseAutomaticCoordinates", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Smiley {
            get {
                object obj = ResourceManager.GetObject("Smiley", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SolidCeiling {
            get {
                object obj = ResourceManager.GetObject("SolidCeiling", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SolidSlab {
            get {
                object obj = ResourceManager.GetObject("SolidSlab", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SolidWall {
            get {
                object obj = ResourceManager.GetObject("SolidWall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SortByNumber {
            get {
                object obj = ResourceManager.GetObject("SortByNumber", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SortBySize {
            get {
                object obj = ResourceManager.GetObject("SortBySize", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SpecialCharacters {
            get {
                object obj = ResourceManager.GetObject("SpecialCharacters", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Splines {
            get {
                object obj = ResourceManager.GetObject("Splines", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SplitAllNextRegions {
            get {
                object obj = ResourceManager.GetObject("SplitAllNextRegions", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SplitDifferentPlace {
            get {
                object obj = ResourceManager.GetObject("SplitDifferentPlace", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SplitDrawingWindow {
            get {
                object obj = ResourceManager.GetObject("SplitDrawingWindow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SplitElement {
            get {
                object obj = ResourceManager.GetObject("SplitElement", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SplitSamePlace {
            get {
                object obj = ResourceManager.GetObject("SplitSamePlace", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SplitShell {
            get {
                object obj = ResourceManager.GetObject("SplitShell", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SplitWithLength {
            get {
                object obj = ResourceManager.GetObject("SplitWithLength", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StaggerByLength {
            get {
                object obj = ResourceManager.GetObject("StaggerByLength", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StaggerByNumber {
            get {
                object obj = ResourceManager.GetObject("StaggerByNumber", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StandardBendingShape {
            get {
                object obj = ResourceManager.GetObject("StandardBendingShape", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StandardWall {
            get {
                object obj = ResourceManager.GetObject("StandardWall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StartFromPreviousRow {
            get {
                object obj = ResourceManager.GetObject("StartFromPreviousRow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SteelDesign {
            get {
                object obj = ResourceManager.GetObject("SteelDesign", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Steelgrade {
            get {
                object obj = ResourceManager.GetObject("Steelgrade", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SteelVariants {
            get {
                object obj = ResourceManager.GetObject("SteelVariants", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StirrupSectionAlignment {
            get {
                object obj = ResourceManager.GetObject("StirrupSectionAlignment", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SubmodelsFolderConfig {
            get {
                object obj = ResourceManager.GetObject("SubmodelsFolderConfig", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SubmodelsNew {
            get {
                object obj = ResourceManager.GetObject("SubmodelsNew", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Subtract {
            get {
                object obj = ResourceManager.GetObject("Subtract", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SupportersInput {
            get {
                object obj = ResourceManager.GetObject("SupportersInput", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SupportersMarkItems {
            get {
                object obj = ResourceManager.GetObject("SupportersMarkItems", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SupportersOverviewSchedule {
            get {
                object obj = ResourceManager.GetObject("SupportersOverviewSchedule", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Surface {
            get {
                object obj = ResourceManager.GetObject("Surface", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SweepPSMD {
            get {
                object obj = ResourceManager.GetObject("SweepPSMD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SwitchOnDrawingElements {
            get {
                object obj = ResourceManager.GetObject("SwitchOnDrawingElements", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SwitchVariableEdge {
            get {
                object obj = ResourceManager.GetObject("SwitchVariableEdge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SymbolPosition {
            get {
                object obj = ResourceManager.GetObject("SymbolPosition", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Symbols {
            get {
                object obj = ResourceManager.GetObject("Symbols", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TakeOverDrawingDataFalse {
            get {
                object obj = ResourceManager.GetObject("TakeOverDrawingDataFalse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TakeOverDrawingDataTrue {
            get {
                object obj = ResourceManager.GetObject("TakeOverDrawingDataTrue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TangentThroughPoint {
            get {
                object obj = ResourceManager.GetObject("TangentThroughPoint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Template {
            get {
                object obj = ResourceManager.GetObject("Template", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TensioningDirection {
            get {
                object obj = ResourceManager.GetObject("TensioningDirection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TextFrame {
            get {
                object obj = ResourceManager.GetObject("TextFrame", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TextModules {
            get {
                object obj = ResourceManager.GetObject("TextModules", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
