#pragma warning disable 1591

namespace Fensarex.Imagery {

    internal partial class Icons20X20 {

        /// <summary>
        /// Every getter here follows the same pattern. The key is a string literal written to match
        /// the property name exactly, not a nameof expression. If a property is renamed with a
        /// refactoring tool, its key string stays the same, and the link between the two survives
        /// only because the literal was left alone. Adding an icon means adding a property whose
        /// literal matches the resource entry's name character for character.
        /// </summary>
        internal static global::System.Drawing.Bitmap Insert {
            get {
                // GetObject(name, culture) treats a null culture as the current UI culture. It
                // looks for the name in that culture's resources and then falls back through
                // parent cultures to the neutral resources. If no resource set contains the name,
                // it returns null.
                object obj = ResourceManager.GetObject("Insert", resourceCulture);
                // A direct cast is used rather than "as". A missing entry yields null, because
                // null casts cleanly to Bitmap. An entry that exists but holds some other type
                // throws InvalidCastException at the moment the property is read, not when the
                // resources are built.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The same key rules apply from here on. A resource missing under this name does not fail
        /// the build. It shows up only as a null returned at run time, so a caller that assigns the
        /// result straight to a control gets no image and no error.
        /// </summary>
        internal static global::System.Drawing.Bitmap InsertEmbeddedPart {
            get {
                object obj = ResourceManager.GetObject("InsertEmbeddedPart", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap InsertReferencedFlexBuiltInPart {
            get {
                object obj = ResourceManager.GetObject("InsertReferencedFlexBuiltInPart", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap InsertReferencedFlexPart {
            get {
                object obj = ResourceManager.GetObject("InsertReferencedFlexPart", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Each read returns whatever the lookup produces at that moment. Code that reads the same
        /// property inside a repeated drawing routine queries the ResourceManager on every pass.
        /// Storing the returned reference once avoids the repeated lookup.
        /// </summary>
        internal static global::System.Drawing.Bitmap InsertText {
            get {
                object obj = ResourceManager.GetObject("InsertText", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap InSituConcreteSlabs {
            get {
                object obj = ResourceManager.GetObject("InSituConcreteSlabs", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Intersect {
            get {
                object obj = ResourceManager.GetObject("Intersect", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap IsoWall {
            get {
                object obj = ResourceManager.GetObject("IsoWall", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ItemNumber {
            get {
                object obj = ResourceManager.GetObject("ItemNumber", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap JoggleFirstFace {
            get {
                object obj = ResourceManager.GetObject("JoggleFirstFace", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap JoggleSecondFace {
            get {
                object obj = ResourceManager.GetObject("JoggleSecondFace", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap JoinElements {
            get {
                object obj = ResourceManager.GetObject("JoinElements", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The keys "Joint", "Joint1" and "Joint2" name three separate resource entries. The
        /// trailing digit is part of the key string, and nothing in these getters relates the three
        /// or substitutes one for another.
        /// </summary>
        internal static global::System.Drawing.Bitmap Joint {
            get {
                object obj = ResourceManager.GetObject("Joint", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Because the suffix digit is part of the literal, removing or renumbering one of these
        /// entries makes only that getter return null. Its neighbours keep working.
        /// </summary>
        internal static global::System.Drawing.Bitmap Joint1 {
            get {
                object obj = ResourceManager.GetObject("Joint1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Joint2 {
            get {
                object obj = ResourceManager.GetObject("Joint2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap JointCenter {
            get {
                object obj = ResourceManager.GetObject("JointCenter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap JointCross {
            get {
                object obj = ResourceManager.GetObject("JointCross", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap JointFactorySettings {
            get {
                object obj = ResourceManager.GetObject("JointFactorySettings", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap JointLeft {
            get {
                object obj = ResourceManager.GetObject("JointLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap JointManually {
            get {
                object obj = ResourceManager.GetObject("JointManually", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap JointMiter {
            get {
                object obj = ResourceManager.GetObject("JointMiter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap JointRight {
            get {
                object obj = ResourceManager.GetObject("JointRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap JointTwoPoints {
            get {
                object obj = ResourceManager.GetObject("JointTwoPoints", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap KeepSettings {
            get {
                object obj = ResourceManager.GetObject("KeepSettings", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap KeepSubtractedObjects {
            get {
                object obj = ResourceManager.GetObject("KeepSubtractedObjects", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LabelingAutomatic {
            get {
                object obj = ResourceManager.GetObject("LabelingAutomatic", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LastZoom {
            get {
                object obj = ResourceManager.GetObject("LastZoom", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LatticeGirder {
            get {
                object obj = ResourceManager.GetObject("LatticeGirder", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LayerAdministration {
            get {
                object obj = ResourceManager.GetObject("LayerAdministration", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LayerAllToActive {
            get {
                object obj = ResourceManager.GetObject("LayerAllToActive", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LayerAutomatic {
            get {
                object obj = ResourceManager.GetObject("LayerAutomatic", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LayerBox {
            get {
                object obj = ResourceManager.GetObject("LayerBox", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LayerOneToOne {
            get {
                object obj = ResourceManager.GetObject("LayerOneToOne", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// "Layers" is an independent key from the Layer-prefixed entries around it. The shared
        /// prefix has no effect on lookup, which matches the whole string only.
        /// </summary>
        internal static global::System.Drawing.Bitmap Layers {
            get {
                object obj = ResourceManager.GetObject("Layers", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LayerTemplateOpen {
            get {
                object obj = ResourceManager.GetObject("LayerTemplateOpen", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LayerTemplateSave {
            get {
                object obj = ResourceManager.GetObject("LayerTemplateSave", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LayingAlignmentBendingPlane {
            get {
                object obj = ResourceManager.GetObject("LayingAlignmentBendingPlane", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LayingAlignmentFan {
            get {
                object obj = ResourceManager.GetObject("LayingAlignmentFan", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LayingAlignmentPolygonal {
            get {
                object obj = ResourceManager.GetObject("LayingAlignmentPolygonal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LayingAlignmentStandard {
            get {
                object obj = ResourceManager.GetObject("LayingAlignmentStandard", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LayingBeginning {
            get {
                object obj = ResourceManager.GetObject("LayingBeginning", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LayingCenter {
            get {
                object obj = ResourceManager.GetObject("LayingCenter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LayingCenterCenter {
            get {
                object obj = ResourceManager.GetObject("LayingCenterCenter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LayingCenterHeight {
            get {
                object obj = ResourceManager.GetObject("LayingCenterHeight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LayingCenterWidth {
            get {
                object obj = ResourceManager.GetObject("LayingCenterWidth", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LayingCorner {
            get {
                object obj = ResourceManager.GetObject("LayingCorner", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LayingEdge {
            get {
                object obj = ResourceManager.GetObject("LayingEdge", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LayingGeneral {
            get {
                object obj = ResourceManager.GetObject("LayingGeneral", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LayingLabelingAutoMode {
            get {
                object obj = ResourceManager.GetObject("LayingLabelingAutoMode", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LayingOfSelectedRebars {
            get {
                object obj = ResourceManager.GetObject("LayingOfSelectedRebars", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LayingQuantity {
            get {
                object obj = ResourceManager.GetObject("LayingQuantity", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LayingQuantityAndSpacing {
            get {
                object obj = ResourceManager.GetObject("LayingQuantityAndSpacing", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LayingSpacing {
            get {
                object obj = ResourceManager.GetObject("LayingSpacing", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The key is the plain word "Left". It resolves only to the entry stored under exactly
        /// that name, no matter which other Left-containing names exist, such as the
        /// LLTextPositionLeft key further down.
        /// </summary>
        internal static global::System.Drawing.Bitmap Left {
            get {
                object obj = ResourceManager.GetObject("Left", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LevelAdministration {
            get {
                object obj = ResourceManager.GetObject("LevelAdministration", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LevelDelete {
            get {
                object obj = ResourceManager.GetObject("LevelDelete", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// "Line" and "Lines" differ by a single character. A caller that picks the wrong property
        /// still gets a valid image of a different entry, with no error to point out the mix-up.
        /// </summary>
        internal static global::System.Drawing.Bitmap Line {
            get {
                object obj = ResourceManager.GetObject("Line", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Lines {
            get {
                object obj = ResourceManager.GetObject("Lines", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Linetypes {
            get {
                object obj = ResourceManager.GetObject("Linetypes", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LinkLegToFormwork {
            get {
                object obj = ResourceManager.GetObject("LinkLegToFormwork", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ListForm {
            get {
                object obj = ResourceManager.GetObject("ListForm", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The five LLTextPosition getters, whose names end in Auto, Bottom, Left, Right and Top,
        /// each use their full name as the key. The shared prefix is kept in every literal as it
        /// stands.
        /// </summary>
        internal static global::System.Drawing.Bitmap LLTextPositionAuto {
            get {
                object obj = ResourceManager.GetObject("LLTextPositionAuto", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LLTextPositionBottom {
            get {
                object obj = ResourceManager.GetObject("LLTextPositionBottom", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LLTextPositionLeft {
            get {
                object obj = ResourceManager.GetObject("LLTextPositionLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LLTextPositionRight {
            get {
                object obj = ResourceManager.GetObject("LLTextPositionRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LLTextPositionTop {
            get {
                object obj = ResourceManager.GetObject("LLTextPositionTop", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LocationPlanMarkings {
            get {
                object obj = ResourceManager.GetObject("LocationPlanMarkings", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LockRotateBackwards {
            get {
                object obj = ResourceManager.GetObject("LockRotateBackwards", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LockRotateForward {
            get {
                object obj = ResourceManager.GetObject("LockRotateForward", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LongitudinalBarsOutside {
            get {
                object obj = ResourceManager.GetObject("LongitudinalBarsOutside", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Macros {
            get {
                object obj = ResourceManager.GetObject("Macros", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MarkAll {
            get {
                object obj = ResourceManager.GetObject("MarkAll", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MarkCoarse {
            get {
                object obj = ResourceManager.GetObject("MarkCoarse", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MarkEmptyLayers {
            get {
                object obj = ResourceManager.GetObject("MarkEmptyLayers", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MarkFine {
            get {
                object obj = ResourceManager.GetObject("MarkFine", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MarkingLine {
            get {
                object obj = ResourceManager.GetObject("MarkingLine", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// "MarkingLineComb" and "MarkingLineComb1" are two distinct keys, told apart only by the
        /// digit. A rename applied to one literal and not the other breaks just that lookup.
        /// </summary>
        internal static global::System.Drawing.Bitmap MarkingLineComb {
            get {
                object obj = ResourceManager.GetObject("MarkingLineComb", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MarkingLineComb1 {
            get {
                object obj = ResourceManager.GetObject("MarkingLineComb1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MarkingLineFan {
            get {
                object obj = ResourceManager.GetObject("MarkingLineFan", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MarkingLineSelectionAll {
            get {
                object obj = ResourceManager.GetObject("MarkingLineSelectionAll", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MarkingLineSelectionFirstLast {
            get {
                object obj = ResourceManager.GetObject("MarkingLineSelectionFirstLast", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MarkingLineSelectionSelection {
            get {
                object obj = ResourceManager.GetObject("MarkingLineSelectionSelection", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MarkingLineTerminations {
            get {
                object obj = ResourceManager.GetObject("MarkingLineTerminations", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MarkingLineWithout {
            get {
                object obj = ResourceManager.GetObject("MarkingLineWithout", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MarkMedium {
            get {
                object obj = ResourceManager.GetObject("MarkMedium", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MarkObjects {
            get {
                object obj = ResourceManager.GetObject("MarkObjects", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MarkParts {
            get {
                object obj = ResourceManager.GetObject("MarkParts", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MarkUnusedFlexParts {
            get {
                object obj = ResourceManager.GetObject("MarkUnusedFlexParts", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Material {
            get {
                object obj = ResourceManager.GetObject("Material", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MeasureAngle {
            get {
                object obj = ResourceManager.GetObject("MeasureAngle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MeasureArea {
            get {
                object obj = ResourceManager.GetObject("MeasureArea", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MeasureDistance {
            get {
                object obj = ResourceManager.GetObject("MeasureDistance", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MeasurementResults {
            get {
                object obj = ResourceManager.GetObject("MeasurementResults", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MeshAdministration {
            get {
                object obj = ResourceManager.GetObject("MeshAdministration", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MeshBendingCross {
            get {
                object obj = ResourceManager.GetObject("MeshBendingCross", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MeshBendingLongitudinal {
            get {
                object obj = ResourceManager.GetObject("MeshBendingLongitudinal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MeshesBackToStandard {
            get {
                object obj = ResourceManager.GetObject("MeshesBackToStandard", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MeshesLongitudinalDirection {
            get {
                object obj = ResourceManager.GetObject("MeshesLongitudinalDirection", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MeshesOffset {
            get {
                object obj = ResourceManager.GetObject("MeshesOffset", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MeshesOverlap {
            get {
                object obj = ResourceManager.GetObject("MeshesOverlap", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MeshFillItemNumberGaps {
            get {
                object obj = ResourceManager.GetObject("MeshFillItemNumberGaps", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MeshGraphicalDisplay {
            get {
                object obj = ResourceManager.GetObject("MeshGraphicalDisplay", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MeshInput {
            get {
                object obj = ResourceManager.GetObject("MeshInput", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MeshLengthPerRow {
            get {
                object obj = ResourceManager.GetObject("MeshLengthPerRow", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MeshMarkItems {
            get {
                object obj = ResourceManager.GetObject("MeshMarkItems", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MeshOverviewSchedule {
            get {
                object obj = ResourceManager.GetObject("MeshOverviewSchedule", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MeshSettings {
            get {
                object obj = ResourceManager.GetObject("MeshSettings", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Mirror, MirrorX and MirrorY look up three separate entries, and no getter here derives
        /// one image from another.
        /// </summary>
        internal static global::System.Drawing.Bitmap Mirror {
            get {
                object obj = ResourceManager.GetObject("Mirror", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MirrorFencedArea {
            get {
                object obj = ResourceManager.GetObject("MirrorFencedArea", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MirrorX {
            get {
                object obj = ResourceManager.GetObject("MirrorX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MirrorY {
            get {
                object obj = ResourceManager.GetObject("MirrorY", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModelReference {
            get {
                object obj = ResourceManager.GetObject("ModelReference", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Like every getter in this group, this one rethrows nothing and catches nothing.
        /// Exceptions from the ResourceManager, such as a missing resource set, or from the cast
        /// reach the caller at the moment the property is read.
        /// </summary>
        internal static global::System.Drawing.Bitmap ModelReferenceExplode {
            get {
                object obj = ResourceManager.GetObject("ModelReferenceExplode", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModelReferenceMark {
            get {
                object obj = ResourceManager.GetObject("ModelReferenceMark", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModelReferenceUpdate {
            get {
                object obj = ResourceManager.GetObject("ModelReferenceUpdate", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModifyData {
            get {
                object obj = ResourceManager.GetObject("ModifyData", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModifyDimensionPoints {
            get {
                object obj = ResourceManager.GetObject("ModifyDimensionPoints", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModifyDrawingData {
            get {
                object obj = ResourceManager.GetObject("ModifyDrawingData", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModifyFencedArea {
            get {
                object obj = ResourceManager.GetObject("ModifyFencedArea", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModifyFlexPart {
            get {
                object obj = ResourceManager.GetObject("ModifyFlexPart", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModifyGridPoints {
            get {
                object obj = ResourceManager.GetObject("ModifyGridPoints", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModifyJoints {
            get {
                object obj = ResourceManager.GetObject("ModifyJoints", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModifyJointsAllShells {
            get {
                object obj = ResourceManager.GetObject("ModifyJointsAllShells", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModifyLeg {
            get {
                object obj = ResourceManager.GetObject("ModifyLeg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModifyLink {
            get {
                object obj = ResourceManager.GetObject("ModifyLink", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModifyObject {
            get {
                object obj = ResourceManager.GetObject("ModifyObject", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModifyPart {
            get {
                object obj = ResourceManager.GetObject("ModifyPart", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModifyPrefabLaying {
            get {
                object obj = ResourceManager.GetObject("ModifyPrefabLaying", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModifyPrefabLayingDynabar {
            get {
                object obj = ResourceManager.GetObject("ModifyPrefabLayingDynabar", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModifyPrefabSlab {
            get {
                object obj = ResourceManager.GetObject("ModifyPrefabSlab", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModifyProfile {
            get {
                object obj = ResourceManager.GetObject("ModifyProfile", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModifyProfileSwitch {
            get {
                object obj = ResourceManager.GetObject("ModifyProfileSwitch", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModifyReferencedPart {
            get {
                object obj = ResourceManager.GetObject("ModifyReferencedPart", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModifySingular {
            get {
                object obj = ResourceManager.GetObject("ModifySingular", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModifySingularFree {
            get {
                object obj = ResourceManager.GetObject("ModifySingularFree", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModifyStairway {
            get {
                object obj = ResourceManager.GetObject("ModifyStairway", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModifyView {
            get {
                object obj = ResourceManager.GetObject("ModifyView", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModifyWallCut {
            get {
                object obj = ResourceManager.GetObject("ModifyWallCut", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModifyWallDelete {
            get {
                object obj = ResourceManager.GetObject("ModifyWallDelete", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModifyWallKink {
            get {
                object obj = ResourceManager.GetObject("ModifyWallKink", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ModifyWallStep {
            get {
                object obj = ResourceManager.GetObject("ModifyWallStep", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MountingHeightOnPath {
            get {
                object obj = ResourceManager.GetObject("MountingHeightOnPath", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MountingHeightWithOffset {
            get {
                object obj = ResourceManager.GetObject("MountingHeightWithOffset", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// "Move" is a short key that starts the names of several other entries, such as
        /// MoveFencedArea and the MoveVertices group. Matching is by the whole key, so those longer
        /// names never satisfy this lookup.
        /// </summary>
        internal static global::System.Drawing.Bitmap Move {
            get {
                object obj = ResourceManager.GetObject("Move", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MoveFencedArea {
            get {
                object obj = ResourceManager.GetObject("MoveFencedArea", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MoveSingularFree {
            get {
                object obj = ResourceManager.GetObject("MoveSingularFree", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MoveVertices {
            get {
                object obj = ResourceManager.GetObject("MoveVertices", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The MoveVertices keys are all separate entries: the base name plus the Area, Edge,
        /// Section and Vertex variants. Each variant needs its own resource entry to return a
        /// non-null image.
        /// </summary>
        internal static global::System.Drawing.Bitmap MoveVerticesArea {
            get {
                object obj = ResourceManager.GetObject("MoveVerticesArea", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MoveVerticesEdge {
            get {
                object obj = ResourceManager.GetObject("MoveVerticesEdge", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MoveVerticesSection {
            get {
                object obj = ResourceManager.GetObject("MoveVerticesSection", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MoveVerticesVertex {
            get {
                object obj = ResourceManager.GetObject("MoveVerticesVertex", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MultiLines {
            get {
                object obj = ResourceManager.GetObject("MultiLines", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap New {
            get {
                object obj = ResourceManager.GetObject("New", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap NewAlongTensioningDirection {
            get {
                object obj = ResourceManager.GetObject("NewAlongTensioningDirection", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap NewFromLibrary {
            get {
                object obj = ResourceManager.GetObject("NewFromLibrary", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap NewPicture {
            get {
                object obj = ResourceManager.GetObject("NewPicture", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap NextRowsAutomatically {
            get {
                object obj = ResourceManager.GetObject("NextRowsAutomatically", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// This entry is fetched only when a caller reads this property. None of the other getters
        /// use it as a fallback when their own lookup returns null, so any substitution has to
        /// happen in the calling code.
        /// </summary>
        internal static global::System.Drawing.Bitmap NoImageForFunction {
            get {
                object obj = ResourceManager.GetObject("NoImageForFunction", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap NoJoint {
            get {
                object obj = ResourceManager.GetObject("NoJoint", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ObjectAndBipMode {
            get {
                object obj = ResourceManager.GetObject("ObjectAndBipMode", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The key is the two-letter string "OK", matched as written. Like every key here, it is
        /// passed through unchanged, with no trimming or case conversion in the getter.
        /// </summary>
        internal static global::System.Drawing.Bitmap OK {
            get {
                object obj = ResourceManager.GetObject("OK", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The property name and its key literal share the same spelling, "OnKinkPointWithRotaion".
        /// Changing the spelling in only the name, the literal or the resource entry stops the
        /// three from matching, and the getter then returns null or fails at run time.
        /// </summary>
        internal static global::System.Drawing.Bitmap OnKinkPointWithRotaion {
            get {
                // The literal must stay identical to the resource entry's name for the lookup to
                // succeed. Here the resourceCulture argument again lets a culture-specific copy of
                // the image replace the neutral one when such a copy exists.
                object obj = ResourceManager.GetObject("OnKinkPointWithRotaion", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
