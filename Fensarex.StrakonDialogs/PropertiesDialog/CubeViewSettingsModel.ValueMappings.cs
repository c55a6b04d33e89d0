/*
 * Builds the bindings between the cube view settings model's properties and stored setting
 * entries, pairing each property with a storage location (type tag, key, default text) and a value
 * converter. GetMappings is an iterator, so every condition and model flag it checks is read only
 * as a caller enumerates the sequence, and mappings come out in the order written. When a system
 * file name is set, every binding goes through SysFileMapping and needs the model to have a model
 * view. Otherwise a much smaller set goes to StrasysVor and SdbpodDat. Correction mode narrows the
 * system-file set, choosing between the reinforcement-drawing and standard edge groups and
 * dropping the scale 1 and 3 settings.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using System.Collections.Generic;

namespace Fensarex.StrakonDialogs.PropertiesDialog {
	public partial class CubeViewSettingsModel : StrakonPropertiesModel {
		public partial class CubeViewSettingsValueMapper : StrakonValueMapper {
			/// <summary>
			/// Mappings are yielded one by one instead of collected into a list. A caller that
			/// stops early never evaluates later groups, and each new enumeration checks
			/// _sysFileName and the model's mode methods again. The sequence is empty when
			/// _sysFileName is set and HasModelView returns false. It is also empty when
			/// _sysFileName is null and HasModelView and IsGeneralMode both return false.
			/// </summary>
			protected override IEnumerable<IValueMapping> GetMappings() {
				// Only set inside correction mode. Outside it the two edge-group conditions below
				// no longer depend on this flag, so leaving it false there does not suppress the
				// reinforcement group.
				bool isReinforcementDrawing = false;
				// A non-null _sysFileName sends the bindings through SysFileMapping. With null,
				// the else branch binds only texture resolution, the general-mode entries and the
				// hidden-cutting-face flag, and nothing from this branch is emitted.
				if (_sysFileName != null) {
					// Every system-file binding sits inside this check, so a model without a model
					// view produces no mappings for the file at all, not even the mode-independent
					// ones further down.
					if (_model.HasModelView()) {
						if (_model._engineersViewIsAllowed) {
							// Each SysFileMapping call takes a type tag, the key and the default
							// as text. Every "L____VAL" entry in this method is converted with
							// BoolTo10. The engineers-view flag is bound only when the model
							// allows it; otherwise it is absent from the sequence.
							yield return Mapping(_model.General.EngineersView, SysFileMapping("L____VAL", "cube_engineersView", "0"), BoolTo10);
						}
						// Same gating as the engineers view, this time on _withoutDepthIsAllowed.
						// When it is false, the cut-without-depth key is neither read nor written
						// through this mapper.
						if (_model._withoutDepthIsAllowed) {
							yield return Mapping(_model.General.WithoutDepth, SysFileMapping("L____VAL", "cube_cutWithoutDepth", "0"), BoolTo10);
						}
						// The reinforcement-view switch itself is bound only in correction mode.
						// Its value, read right after, decides which of the two edge groups
						// follows.
						if (_model.IsCorrectionMode()) {
							yield return Mapping(_model.General.IsReinforcementDrawing, SysFileMapping("L____VAL", "cube_reinforcementView", "0"), BoolTo10);
							// This runs only after the caller has received the switch's mapping
							// and asked for the next element. So the model's value at that moment,
							// not at the start of enumeration, picks the groups below.
							isReinforcementDrawing = _model.General.IsReinforcementDrawing.Value;
						}
						// && binds tighter than ||, so this reads as (correction mode and
						// reinforcement drawing) or not correction mode. In correction mode with
						// the switch true, this group is emitted and the standard group is
						// skipped. Outside correction mode, both groups are emitted.
						if (_model.IsCorrectionMode() && isReinforcementDrawing || !_model.IsCorrectionMode()) {
							// bindings in case of reinforcement drawing
							yield return Mapping(_model.CuttingEdgeReinforcementDrawing.MaterialDependent, SysFileMapping("L____VAL", "cubereinf_cuttingEdgesMaterialDependent", "1"), BoolTo10);
							// Every key in this group starts with "cubereinf_" instead of "cube_",
							// so no key here matches one in the standard group when both are
							// emitted together. Several defaults differ between the groups: the
							// cutting-edge pen defaults to "3" here and "4" in the standard group.
							yield return Mapping(_model.CuttingEdgeReinforcementDrawing.Pen, SysFileMapping("I*2__VAL", "cubereinf_cutedgepen", "3"), IntNumber);
							yield return Mapping(_model.CuttingEdgeReinforcementDrawing.LineType, SysFileMapping("I*2__VAL", "cubereinf_cutedgeltype", "1"), IntNumber);
							yield return Mapping(_model.CuttingEdgeReinforcementDrawing.Layer, SysFileMapping("I*2__VAL", "cubereinf_cutedgelayer", "0"), IntNumber);
							yield return Mapping(_model.VisibleEdgeReinforcementDrawing.MaterialDependent, SysFileMapping("L____VAL", "cubereinf_visibleEdgesMaterialDependent", "1"), BoolTo10);
							// The visible-edge pen default is "2" here against "3" in the standard
							// group. Line type and layer defaults match between the two.
							yield return Mapping(_model.VisibleEdgeReinforcementDrawing.Pen, SysFileMapping("I*2__VAL", "cubereinf_visedgepen", "2"), IntNumber);
							yield return Mapping(_model.VisibleEdgeReinforcementDrawing.LineType, SysFileMapping("I*2__VAL", "cubereinf_visedgeltype", "1"), IntNumber);
							yield return Mapping(_model.VisibleEdgeReinforcementDrawing.Layer, SysFileMapping("I*2__VAL", "cubereinf_visedgelayer", "0"), IntNumber);
							yield return Mapping(_model.HiddenEdgeReinforcementDrawing.MaterialDependent, SysFileMapping("L____VAL", "cubereinf_hiddenEdgesMaterialDependent", "1"), BoolTo10);
							// The hidden-edge pen default is "1" here and "2" in the standard
							// group, while the hidden line type default "2" is the same in both.
							yield return Mapping(_model.HiddenEdgeReinforcementDrawing.Pen, SysFileMapping("I*2__VAL", "cubereinf_hidedgepen", "1"), IntNumber);
							yield return Mapping(_model.HiddenEdgeReinforcementDrawing.LineType, SysFileMapping("I*2__VAL", "cubereinf_hidedgeltype", "2"), IntNumber);
							yield return Mapping(_model.HiddenEdgeReinforcementDrawing.Layer, SysFileMapping("I*2__VAL", "cubereinf_hidedgelayer", "0"), IntNumber);
							// Key literals mix short lowercase names and camel-case names. Each
							// literal is the stored key itself, so renaming a model property
							// leaves the stored entry unchanged, and changing a literal points the
							// property at a different entry.
							yield return Mapping(_model.HiddenEdgesBehindSectionPlaneReinfDraw.MaterialDependent, SysFileMapping("L____VAL", "cubereinf_hidEdgesBehindSectionPlaneMaterialDependent", "1"), BoolTo10);
							yield return Mapping(_model.HiddenEdgesBehindSectionPlaneReinfDraw.Pen, SysFileMapping("I*2__VAL", "cubereinf_hidEdgesBehindSectionPlanePen", "1"), IntNumber);
							yield return Mapping(_model.HiddenEdgesBehindSectionPlaneReinfDraw.LineType, SysFileMapping("I*2__VAL", "cubereinf_hidEdgesBehindSectionPlaneLineType", "4"), IntNumber);
							yield return Mapping(_model.HiddenEdgesBehindSectionPlaneReinfDraw.Layer, SysFileMapping("I*2__VAL", "cubereinf_hidEdgesBehindSectionPlaneLayer", "0"), IntNumber);
							// The boundary-edge object contributes only two flags, with no pen,
							// line type or layer, unlike the edge objects before and after it.
							yield return Mapping(_model.BoundaryEdgeReinforcementDrawing.JoinCoplanarFaces, SysFileMapping("L____VAL", "cubereinf_joinCoplanarFaces", "1"), BoolTo10);
							yield return Mapping(_model.BoundaryEdgeReinforcementDrawing.DetectOnSameMaterial, SysFileMapping("L____VAL", "cubereinf_detectBoundaryEdgesSameMaterial", "1"), BoolTo10);
							yield return Mapping(_model.CuttingBoundaryEdgeReinforcementDrawing.MaterialDependent, SysFileMapping("L____VAL", "cubereinf_cutBoundaryEdgesMaterialDependent", "1"), BoolTo10);
							yield return Mapping(_model.CuttingBoundaryEdgeReinforcementDrawing.Pen, SysFileMapping("I*2__VAL", "cubereinf_cutBoundaryEdgesPen", "4"), IntNumber);
							yield return Mapping(_model.CuttingBoundaryEdgeReinforcementDrawing.LineType, SysFileMapping("I*2__VAL", "cubereinf_cutBoundaryEdgesLineType", "1"), IntNumber);
							yield return Mapping(_model.CuttingBoundaryEdgeReinforcementDrawing.Layer, SysFileMapping("I*2__VAL", "cubereinf_cutBoundaryEdgesLayer", "0"), IntNumber);
							yield return Mapping(_model.VisibleBoundaryEdgeReinforcementDrawing.MaterialDependent, SysFileMapping("L____VAL", "cubereinf_visBoundaryEdgesMaterialDependent", "1"), BoolTo10);
							yield return Mapping(_model.VisibleBoundaryEdgeReinforcementDrawing.Pen, SysFileMapping("I*2__VAL", "cubereinf_visBoundaryEdgesPen", "3"), IntNumber);
							yield return Mapping(_model.VisibleBoundaryEdgeReinforcementDrawing.LineType, SysFileMapping("I*2__VAL", "cubereinf_visBoundaryEdgesLineType", "1"), IntNumber);
							yield return Mapping(_model.VisibleBoundaryEdgeReinforcementDrawing.Layer, SysFileMapping("I*2__VAL", "cubereinf_visBoundaryEdgesLayer", "0"), IntNumber);
							yield return Mapping(_model.HiddenBoundaryEdgeReinforcementDrawing.MaterialDependent, SysFileMapping("L____VAL", "cubereinf_hidBoundaryEdgesMaterialDependent", "1"), BoolTo10);
							yield return Mapping(_model.HiddenBoundaryEdgeReinforcementDrawing.Pen, SysFileMapping("I*2__VAL", "cubereinf_hidBoundaryEdgesPen", "2"), IntNumber);
							yield return Mapping(_model.HiddenBoundaryEdgeReinforcementDrawing.LineType, SysFileMapping("I*2__VAL", "cubereinf_hidBoundaryEdgesLineType", "2"), IntNumber);
							yield return Mapping(_model.HiddenBoundaryEdgeReinforcementDrawing.Layer, SysFileMapping("I*2__VAL", "cubereinf_hidBoundaryEdgesLayer", "0"), IntNumber);
							// The sketch objects have no MaterialDependent flag. Only pen, line
							// type and layer are bound, with hidden sketches defaulting to pen "2"
							// and line type "2" against "3" and "1" for visible ones.
							yield return Mapping(_model.SketchRepresentationReinforcementDrawing.Pen, SysFileMapping("I*2__VAL", "cubereinf_sketchPen", "3"), IntNumber);
							yield return Mapping(_model.SketchRepresentationReinforcementDrawing.LineType, SysFileMapping("I*2__VAL", "cubereinf_sketchLineType", "1"), IntNumber);
							yield return Mapping(_model.SketchRepresentationReinforcementDrawing.Layer, SysFileMapping("I*2__VAL", "cubereinf_sketchLayer", "0"), IntNumber);
							yield return Mapping(_model.HiddenSketchRepresentationReinforcementDrawing.Pen, SysFileMapping("I*2__VAL", "cubereinf_hiddenSketchPen", "2"), IntNumber);
							yield return Mapping(_model.HiddenSketchRepresentationReinforcementDrawing.LineType, SysFileMapping("I*2__VAL", "cubereinf_hiddenSketchLineType", "2"), IntNumber);
							yield return Mapping(_model.HiddenSketchRepresentationReinforcementDrawing.Layer, SysFileMapping("I*2__VAL", "cubereinf_hiddenSketchLayer", "0"), IntNumber);
							yield return Mapping(_model.BuiltInPartsReinforcementDrawing.ObjectRepresentation, SysFileMapping("I*2__VAL", "cubereinf_objectRepresentation", "3"), IntNumber);
							// ExtraDetails is stored under an integer tag with default "3" but
							// goes through BoolTo30 rather than IntNumber like the neighbouring
							// integer entries. A change to the model property's type has to keep
							// that converter in step.
							yield return Mapping(_model.BuiltInPartsReinforcementDrawing.ExtraDetails, SysFileMapping("I*2__VAL", "cubereinf_extraDetails", "3"), BoolTo30);
							yield return Mapping(_model.BuiltInPartsReinforcementDrawing.WithDetailObjects, SysFileMapping("L____VAL", "cubereinf_withDetailObjects", "0"), BoolTo10);
							// Real-tagged ("R*4__VAL") entries are converted with Number and carry
							// decimal defaults such as "0.3". The converter is chosen per entry,
							// though: integer-tagged centroid sizes and angles further down also
							// use Number.
							yield return Mapping(_model.BuiltInPartsReinforcementDrawing.AxisOverlap, SysFileMapping("R*4__VAL", "cubereinf_axisOverlap", "0.3"), Number);
							yield return Mapping(_model.BuiltInPartsReinforcementDrawing.AxisPen, SysFileMapping("I*2__VAL", "cubereinf_axisPen", "1"), IntNumber);
							yield return Mapping(_model.BuiltInPartsReinforcementDrawing.AxisLineType, SysFileMapping("I*2__VAL", "cubereinf_axisLineType", "3"), IntNumber);
							yield return Mapping(_model.BuiltInPartsReinforcementDrawing.AxisLayer, SysFileMapping("I*2__VAL", "cubereinf_axisLayer", "0"), IntNumber);
							// The replacement entries share "replacement" in their keys: an
							// integer size mode, a real size and four shape flags, all defaulting
							// to "0".
							yield return Mapping(_model.BuiltInPartsReinforcementDrawing.RepresentationSize, SysFileMapping("I*2__VAL", "cubereinf_replacement_representationSize", "0"), IntNumber);
							yield return Mapping(_model.BuiltInPartsReinforcementDrawing.Size, SysFileMapping("R*4__VAL", "cubereinf_replacement_size", "0"), Number);
							yield return Mapping(_model.BuiltInPartsReinforcementDrawing.FitCircleToEnvelope, SysFileMapping("L____VAL", "cubereinf_replacement_fitCircleToEnvelope", "0"), BoolTo10);
							yield return Mapping(_model.BuiltInPartsReinforcementDrawing.CrossDiagonal, SysFileMapping("L____VAL", "cubereinf_replacement_crossDiagonal", "0"), BoolTo10);
							yield return Mapping(_model.BuiltInPartsReinforcementDrawing.Square, SysFileMapping("L____VAL", "cubereinf_replacement_square", "0"), BoolTo10);
							yield return Mapping(_model.BuiltInPartsReinforcementDrawing.Rhombus, SysFileMapping("L____VAL", "cubereinf_replacement_rhombus", "0"), BoolTo10);
						}
						// Mirrors the reinforcement condition with the flag negated: correction
						// mode with the switch false, or not correction mode. In correction mode
						// exactly one of the two edge groups is emitted. Outside it, both are.
						if (_model.IsCorrectionMode() && !isReinforcementDrawing || !_model.IsCorrectionMode()) {
							// bindings in case of standard view
							yield return Mapping(_model.CuttingEdge.MaterialDependent, SysFileMapping("L____VAL", "cube_cuttingEdgesMaterialDependent", "1"), BoolTo10);
							// The standard group binds the same property names as the
							// reinforcement group but on separate model objects, for example
							// CuttingEdge instead of CuttingEdgeReinforcementDrawing. The two sets
							// of values therefore stay independent in the model as well as in the
							// file.
							yield return Mapping(_model.CuttingEdge.Pen, SysFileMapping("I*2__VAL", "cube_cutedgepen", "4"), IntNumber);
							yield return Mapping(_model.CuttingEdge.LineType, SysFileMapping("I*2__VAL", "cube_cutedgeltype", "1"), IntNumber);
							yield return Mapping(_model.CuttingEdge.Layer, SysFileMapping("I*2__VAL", "cube_cutedgelayer", "0"), IntNumber);
							yield return Mapping(_model.VisibleEdge.MaterialDependent, SysFileMapping("L____VAL", "cube_visibleEdgesMaterialDependent", "1"), BoolTo10);
							yield return Mapping(_model.VisibleEdge.Pen, SysFileMapping("I*2__VAL", "cube_visedgepen", "3"), IntNumber);
							yield return Mapping(_model.VisibleEdge.LineType, SysFileMapping("I*2__VAL", "cube_visedgeltype", "1"), IntNumber);
							yield return Mapping(_model.VisibleEdge.Layer, SysFileMapping("I*2__VAL", "cube_visedgelayer", "0"), IntNumber);
							yield return Mapping(_model.HiddenEdge.MaterialDependent, SysFileMapping("L____VAL", "cube_hiddenEdgesMaterialDependent", "1"), BoolTo10);
							yield return Mapping(_model.HiddenEdge.Pen, SysFileMapping("I*2__VAL", "cube_hidedgepen", "2"), IntNumber);
							yield return Mapping(_model.HiddenEdge.LineType, SysFileMapping("I*2__VAL", "cube_hidedgeltype", "2"), IntNumber);
							yield return Mapping(_model.HiddenEdge.Layer, SysFileMapping("I*2__VAL", "cube_hidedgelayer", "0"), IntNumber);
							yield return Mapping(_model.HiddenEdgesBehindSectionPlane.MaterialDependent, SysFileMapping("L____VAL", "cube_hidEdgesBehindSectionPlaneMaterialDependent", "1"), BoolTo10);
							// The section-plane pen default is "2" here against "1" in the
							// reinforcement group. The line type "4" and layer "0" defaults are
							// identical.
							yield return Mapping(_model.HiddenEdgesBehindSectionPlane.Pen, SysFileMapping("I*2__VAL", "cube_hidEdgesBehindSectionPlanePen", "2"), IntNumber);
							yield return Mapping(_model.HiddenEdgesBehindSectionPlane.LineType, SysFileMapping("I*2__VAL", "cube_hidEdgesBehindSectionPlaneLineType", "4"), IntNumber);
							yield return Mapping(_model.HiddenEdgesBehindSectionPlane.Layer, SysFileMapping("I*2__VAL", "cube_hidEdgesBehindSectionPlaneLayer", "0"), IntNumber);
							yield return Mapping(_model.BoundaryEdge.JoinCoplanarFaces, SysFileMapping("L____VAL", "cube_joinCoplanarFaces", "1"), BoolTo10);
							yield return Mapping(_model.BoundaryEdge.DetectOnSameMaterial, SysFileMapping("L____VAL", "cube_detectBoundaryEdgesSameMaterial", "1"), BoolTo10);
							yield return Mapping(_model.CuttingBoundaryEdge.MaterialDependent, SysFileMapping("L____VAL", "cube_cutBoundaryEdgesMaterialDependent", "1"), BoolTo10);
							yield return Mapping(_model.CuttingBoundaryEdge.Pen, SysFileMapping("I*2__VAL", "cube_cutBoundaryEdgesPen", "4"), IntNumber);
							yield return Mapping(_model.CuttingBoundaryEdge.LineType, SysFileMapping("I*2__VAL", "cube_cutBoundaryEdgesLineType", "1"), IntNumber);
							yield return Mapping(_model.CuttingBoundaryEdge.Layer, SysFileMapping("I*2__VAL", "cube_cutBoundaryEdgesLayer", "0"), IntNumber);
							yield return Mapping(_model.VisibleBoundaryEdge.MaterialDependent, SysFileMapping("L____VAL", "cube_visBoundaryEdgesMaterialDependent", "1"), BoolTo10);
							yield return Mapping(_model.VisibleBoundaryEdge.Pen, SysFileMapping("I*2__VAL", "cube_visBoundaryEdgesPen", "3"), IntNumber);
							yield return Mapping(_model.VisibleBoundaryEdge.LineType, SysFileMapping("I*2__VAL", "cube_visBoundaryEdgesLineType", "1"), IntNumber);
							yield return Mapping(_model.VisibleBoundaryEdge.Layer, SysFileMapping("I*2__VAL", "cube_visBoundaryEdgesLayer", "0"), IntNumber);
							yield return Mapping(_model.HiddenBoundaryEdge.MaterialDependent, SysFileMapping("L____VAL", "cube_hidBoundaryEdgesMaterialDependent", "1"), BoolTo10);
							yield return Mapping(_model.HiddenBoundaryEdge.Pen, SysFileMapping("I*2__VAL", "cube_hidBoundaryEdgesPen", "2"), IntNumber);
							yield return Mapping(_model.HiddenBoundaryEdge.LineType, SysFileMapping("I*2__VAL", "cube_hidBoundaryEdgesLineType", "2"), IntNumber);
							yield return Mapping(_model.HiddenBoundaryEdge.Layer, SysFileMapping("I*2__VAL", "cube_hidBoundaryEdgesLayer", "0"), IntNumber);
							yield return Mapping(_model.SketchRepresentation.Pen, SysFileMapping("I*2__VAL", "cube_sketchPen", "3"), IntNumber);
							yield return Mapping(_model.SketchRepresentation.LineType, SysFileMapping("I*2__VAL", "cube_sketchLineType", "1"), IntNumber);
							yield return Mapping(_model.SketchRepresentation.Layer, SysFileMapping("I*2__VAL", "cube_sketchLayer", "0"), IntNumber);
							yield return Mapping(_model.HiddenSketchRepresentation.Pen, SysFileMapping("I*2__VAL", "cube_hiddenSketchPen", "2"), IntNumber);
							yield return Mapping(_model.HiddenSketchRepresentation.LineType, SysFileMapping("I*2__VAL", "cube_hiddenSketchLineType", "2"), IntNumber);
							yield return Mapping(_model.HiddenSketchRepresentation.Layer, SysFileMapping("I*2__VAL", "cube_hiddenSketchLayer", "0"), IntNumber);
							yield return Mapping(_model.BuiltInParts.ObjectRepresentation, SysFileMapping("I*2__VAL", "cube_objectRepresentation", "3"), IntNumber);
							// Same integer-tag-with-BoolTo30 pairing as in the reinforcement
							// group, with the same default "3".
							yield return Mapping(_model.BuiltInParts.ExtraDetails, SysFileMapping("I*2__VAL", "cube_extraDetails", "3"), BoolTo30);
							yield return Mapping(_model.BuiltInParts.WithDetailObjects, SysFileMapping("L____VAL", "cube_withDetailObjects", "0"), BoolTo10);
							yield return Mapping(_model.BuiltInParts.AxisOverlap, SysFileMapping("R*4__VAL", "cube_axisOverlap", "0.3"), Number);
							yield return Mapping(_model.BuiltInParts.AxisPen, SysFileMapping("I*2__VAL", "cube_axisPen", "1"), IntNumber);
							yield return Mapping(_model.BuiltInParts.AxisLineType, SysFileMapping("I*2__VAL", "cube_axisLineType", "3"), IntNumber);
							yield return Mapping(_model.BuiltInParts.AxisLayer, SysFileMapping("I*2__VAL", "cube_axisLayer", "0"), IntNumber);
							yield return Mapping(_model.BuiltInParts.RepresentationSize, SysFileMapping("I*2__VAL", "cube_replacement_representationSize", "0"), IntNumber);
							yield return Mapping(_model.BuiltInParts.Size, SysFileMapping("R*4__VAL", "cube_replacement_size", "0"), Number);
							yield return Mapping(_model.BuiltInParts.FitCircleToEnvelope, SysFileMapping("L____VAL", "cube_replacement_fitCircleToEnvelope", "0"), BoolTo10);
							yield return Mapping(_model.BuiltInParts.CrossDiagonal, SysFileMapping("L____VAL", "cube_replacement_crossDiagonal", "0"), BoolTo10);
							yield return Mapping(_model.BuiltInParts.Square, SysFileMapping("L____VAL", "cube_replacement_square", "0"), BoolTo10);
							yield return Mapping(_model.BuiltInParts.Rhombus, SysFileMapping("L____VAL", "cube_replacement_rhombus", "0"), BoolTo10);
						}
						// The scale 1 and scale 3 settings are bound only outside correction mode.
						// Their scale 2 counterparts further down are bound in every mode that
						// reaches this branch.
						if (!_model.IsCorrectionMode()) {
							// bindings only in case of standard view or only-model
							yield return Mapping(_model.General.ShowObscuredEdgesInScale1, SysFileMapping("L____VAL", "cube_hiddenLineModeInScale1", "1"), BoolTo10);
							yield return Mapping(_model.General.ShowObscuredEdgesInScale3, SysFileMapping("L____VAL", "cube_hiddenLineModeInScale3", "1"), BoolTo10);
							yield return Mapping(_model.General.ShowHatchInScale1, SysFileMapping("L____VAL", "cube_showHatchInScale1", "1"), BoolTo10);
							yield return Mapping(_model.General.ShowHatchInScale3, SysFileMapping("L____VAL", "cube_showHatchInScale3", "1"), BoolTo10);
							yield return Mapping(_model.CentroidInScale1.DrawCentroid, SysFileMapping("L____VAL", "cube_drawCentroidInScale1", "0"), BoolTo10);
							yield return Mapping(_model.CentroidInScale1.Pen, SysFileMapping("I*2__VAL", "cube_centroidPenInScale1", "2"), IntNumber);
							yield return Mapping(_model.CentroidInScale1.LineType, SysFileMapping("I*2__VAL", "cube_centroidLineTypeInScale1", "1"), IntNumber);
							yield return Mapping(_model.CentroidInScale1.Layer, SysFileMapping("I*2__VAL", "cube_centroidLayerInScale1", "0"), IntNumber);
							// Size and angle are integer-tagged but converted with Number, not
							// IntNumber. Their defaults are "5" and "45", repeated for scale 3 and
							// scale 2.
							yield return Mapping(_model.CentroidInScale1.Size, SysFileMapping("I*2__VAL", "cube_centroidSizeInScale1", "5"), Number);
							yield return Mapping(_model.CentroidInScale1.Angle, SysFileMapping("I*2__VAL", "cube_centroidAngleInScale1", "45"), Number);
							yield return Mapping(_model.CentroidInScale3.DrawCentroid, SysFileMapping("L____VAL", "cube_drawCentroidInScale3", "0"), BoolTo10);
							yield return Mapping(_model.CentroidInScale3.Pen, SysFileMapping("I*2__VAL", "cube_centroidPenInScale3", "2"), IntNumber);
							yield return Mapping(_model.CentroidInScale3.LineType, SysFileMapping("I*2__VAL", "cube_centroidLineTypeInScale3", "1"), IntNumber);
							yield return Mapping(_model.CentroidInScale3.Layer, SysFileMapping("I*2__VAL", "cube_centroidLayerInScale3", "0"), IntNumber);
							yield return Mapping(_model.CentroidInScale3.Size, SysFileMapping("I*2__VAL", "cube_centroidSizeInScale3", "5"), Number);
							yield return Mapping(_model.CentroidInScale3.Angle, SysFileMapping("I*2__VAL", "cube_centroidAngleInScale3", "45"), Number);
						}

						// From here to the end of the branch, bindings no longer depend on
						// correction mode, except the original-view hidden-liner entry. Only the
						// model-view check above gates them.
						yield return Mapping(_model.General.ReinforcementOnlyFromModelRef, SysFileMapping("L____VAL", "cube_reinforcementOnlyFromModelRef", "1"), BoolTo10);
						yield return Mapping(_model.Rebar3dReferences.Pen, SysFileMapping("I*2__VAL", "cube_rebar3dReferencesPen", "2"), IntNumber);
						yield return Mapping(_model.Rebar3dReferences.LineType, SysFileMapping("I*2__VAL", "cube_rebar3dReferencesLineType", "2"), IntNumber);
						// Rebar references default to layer "10" and mesh references to layer
						// "11", unlike the "0" layer default used by most other groups here.
						yield return Mapping(_model.Rebar3dReferences.Layer, SysFileMapping("I*2__VAL", "cube_rebar3dReferencesLayer", "10"), IntNumber);
						yield return Mapping(_model.Mesh3dReferences.Pen, SysFileMapping("I*2__VAL", "cube_mesh3dReferencesPen", "2"), IntNumber);
						yield return Mapping(_model.Mesh3dReferences.LineType, SysFileMapping("I*2__VAL", "cube_mesh3dReferencesLineType", "2"), IntNumber);
						yield return Mapping(_model.Mesh3dReferences.Layer, SysFileMapping("I*2__VAL", "cube_mesh3dReferencesLayer", "11"), IntNumber);

						// The explicit <bool> fixes Mapping's type argument instead of leaving it
						// to inference from the arguments. The same form is used for the
						// visible-face and hidden-cutting-face flags below.
						yield return Mapping<bool>(_model.General.PreventDuplicateCoordinates, SysFileMapping("L____VAL", "cube_preventDuplicateCoordinates", "0"), BoolTo10);
						yield return Mapping(_model.LimitLines.ShowLimitLines, SysFileMapping("L____VAL", "cube_showlimitlines", "1"), BoolTo10);
						yield return Mapping(_model.LimitLines.Pen, SysFileMapping("I*2__VAL", "cube_limitlinespen", "2"), IntNumber);
						yield return Mapping(_model.LimitLines.LineType, SysFileMapping("I*2__VAL", "cube_limitlinesltype", "2"), IntNumber);
						yield return Mapping(_model.LimitLines.Layer, SysFileMapping("I*2__VAL", "cube_limitlineslayer", "0"), IntNumber);
						// The overlap entry is integer-tagged but uses Number, with default "5".
						yield return Mapping(_model.LimitLines.LinesOverlap, SysFileMapping("I*2__VAL", "cube_limitlinesoverlapmm", "5"), Number);

						// Four annotation groups follow with identical shapes: general, objects,
						// rooms and built-in parts. Their keys differ only by the part after
						// "cube_" (nothing, "obj", "room", "bip"), and their defaults match: font
						// "93", height "8", border distance "0.05", marker on, display off.
						yield return Mapping(_model.Annotation.Visible, SysFileMapping("L____VAL", "cube_annotationenabled", "0"), BoolTo10);
						yield return Mapping(_model.Annotation.IntegrateModelReference, SysFileMapping("L____VAL", "cube_annotationintegratemodelref", "0"), BoolTo10);
						yield return Mapping(_model.Annotation.TextFont, SysFileMapping("I*2__VAL", "cube_annotationtextfont", "93"), IntNumber);
						yield return Mapping(_model.Annotation.TextColor, SysFileMapping("I*2__VAL", "cube_annotationtextcolor", "0"), IntNumber);
						yield return Mapping(_model.Annotation.TextHeight, SysFileMapping("R*4__VAL", "cube_annotationtextheight", "8"), Number);
						yield return Mapping(_model.Annotation.Layer, SysFileMapping("I*2__VAL", "cube_annotationtextlayer", "0"), IntNumber);
						// Angle is stored under a border key ("cube_borderdangle"). The same
						// pairing repeats in each annotation group, so searching by property name
						// won't find the key.
						yield return Mapping(_model.Annotation.Angle, SysFileMapping("R*4__VAL", "cube_borderdangle", "0"), Number);
						yield return Mapping(_model.Annotation.BorderType, SysFileMapping("I*2__VAL", "cube_bordertype", "1"), IntNumber);
						yield return Mapping(_model.Annotation.BorderPen, SysFileMapping("I*2__VAL", "cube_borderpen", "2"), IntNumber);
						yield return Mapping(_model.Annotation.BorderLineType, SysFileMapping("I*2__VAL", "cube_borderlinetype", "1"), IntNumber);
						yield return Mapping(_model.Annotation.TextBorderDistance, SysFileMapping("R*4__VAL", "cube_borderdistance", "0.05"), Number);
						yield return Mapping(_model.Annotation.MarkingLine, SysFileMapping("L____VAL", "cube_markerenabled", "1"), BoolTo10);
						
						// This is the object annotation group. Every key carries "obj" right after
						// "cube_", and the defaults equal the general annotation group's.
						yield return Mapping(_model.AnnotationObjects.Visible, SysFileMapping("L____VAL", "cube_objannotationenabled", "0"), BoolTo10);
						yield return Mapping(_model.AnnotationObjects.IntegrateModelReference, SysFileMapping("L____VAL", "cube_objannotationintegratemodelref", "0"), BoolTo10);
						yield return Mapping(_model.AnnotationObjects.TextFont, SysFileMapping("I*2__VAL", "cube_objannotationtextfont", "93"), IntNumber);
						yield return Mapping(_model.AnnotationObjects.TextColor, SysFileMapping("I*2__VAL", "cube_objannotationtextcolor", "0"), IntNumber);
						yield return Mapping(_model.AnnotationObjects.TextHeight, SysFileMapping("R*4__VAL", "cube_objannotationtextheight", "8"), Number);
						yield return Mapping(_model.AnnotationObjects.Layer, SysFileMapping("I*2__VAL", "cube_objannotationtextlayer", "0"), IntNumber);
						yield return Mapping(_model.AnnotationObjects.Angle, SysFileMapping("R*4__VAL", "cube_objborderdangle", "0"), Number);
						yield return Mapping(_model.AnnotationObjects.BorderType, SysFileMapping("I*2__VAL", "cube_objbordertype", "1"), IntNumber);
						yield return Mapping(_model.AnnotationObjects.BorderPen, SysFileMapping("I*2__VAL", "cube_objborderpen", "2"), IntNumber);
						yield return Mapping(_model.AnnotationObjects.BorderLineType, SysFileMapping("I*2__VAL", "cube_objborderlinetype", "1"), IntNumber);
						yield return Mapping(_model.AnnotationObjects.TextBorderDistance, SysFileMapping("R*4__VAL", "cube_objborderdistance", "0.05"), Number);
						yield return Mapping(_model.AnnotationObjects.MarkingLine, SysFileMapping("L____VAL", "cube_objmarkerenabled", "1"), BoolTo10);

						// This is the room annotation group, keyed with "room" after "cube_";
						// otherwise it matches the two groups above entry for entry.
						yield return Mapping(_model.AnnotationRooms.Visible, SysFileMapping("L____VAL", "cube_roomannotationenabled", "0"), BoolTo10);
						yield return Mapping(_model.AnnotationRooms.IntegrateModelReference, SysFileMapping("L____VAL", "cube_roomannotationintegratemodelref", "0"), BoolTo10);
						yield return Mapping(_model.AnnotationRooms.TextFont, SysFileMapping("I*2__VAL", "cube_roomannotationtextfont", "93"), IntNumber);
						yield return Mapping(_model.AnnotationRooms.TextColor, SysFileMapping("I*2__VAL", "cube_roomannotationtextcolor", "0"), IntNumber);
						yield return Mapping(_model.AnnotationRooms.TextHeight, SysFileMapping("R*4__VAL", "cube_roomannotationtextheight", "8"), Number);
						yield return Mapping(_model.AnnotationRooms.Layer, SysFileMapping("I*2__VAL", "cube_roomannotationtextlayer", "0"), IntNumber);
						yield return Mapping(_model.AnnotationRooms.Angle, SysFileMapping("R*4__VAL", "cube_roomborderdangle", "0"), Number);
						yield return Mapping(_model.AnnotationRooms.BorderType, SysFileMapping("I*2__VAL", "cube_roombordertype", "1"), IntNumber);
						yield return Mapping(_model.AnnotationRooms.BorderPen, SysFileMapping("I*2__VAL", "cube_roomborderpen", "2"), IntNumber);
						yield return Mapping(_model.AnnotationRooms.BorderLineType, SysFileMapping("I*2__VAL", "cube_roomborderlinetype", "1"), IntNumber);
						yield return Mapping(_model.AnnotationRooms.TextBorderDistance, SysFileMapping("R*4__VAL", "cube_roomborderdistance", "0.05"), Number);
						yield return Mapping(_model.AnnotationRooms.MarkingLine, SysFileMapping("L____VAL", "cube_roommarkerenabled", "1"), BoolTo10);
						
						yield return Mapping(_model.AnnotationBuildInParts.Visible, SysFileMapping("L____VAL", "cube_bipannotationenabled", "0"), BoolTo10);
						yield return Mapping(_model.AnnotationBuildInParts.IntegrateModelReference, SysFileMapping("L____VAL", "cube_bipannotationintegratemodelref", "0"), BoolTo10);
						yield return Mapping(_model.AnnotationBuildInParts.TextFont, SysFileMapping("I*2__VAL", "cube_bipannotationtextfont", "93"), IntNumber);
						yield return Mapping(_model.AnnotationBuildInParts.TextColor, SysFileMapping("I*2__VAL", "cube_bipannotationtextcolor", "0"), IntNumber);
						yield return Mapping(_model.AnnotationBuildInParts.TextHeight, SysFileMapping("R*4__VAL", "cube_bipannotationtextheight", "8"), Number);
						yield return Mapping(_model.AnnotationBuildInParts.Layer, SysFileMapping("I*2__VAL", "cube_bipannotationtextlayer", "0"), IntNumber);
						yield return Mapping(_model.AnnotationBuildInParts.Angle, SysFileMapping("R*4__VAL", "cube_bipborderdangle", "0"), Number);
						// In the built-in parts group, PositionSymbol is bound to the "bordertype"
						// key that the other three groups use for BorderType, with the same
						// default "1".
						yield return Mapping(_model.AnnotationBuildInParts.PositionSymbol, SysFileMapping("I*2__VAL", "cube_bipbordertype", "1"), IntNumber);
						yield return Mapping(_model.AnnotationBuildInParts.BorderPen, SysFileMapping("I*2__VAL", "cube_bipborderpen", "2"), IntNumber);
						yield return Mapping(_model.AnnotationBuildInParts.BorderLineType, SysFileMapping("I*2__VAL", "cube_bipborderlinetype", "1"), IntNumber);
						yield return Mapping(_model.AnnotationBuildInParts.TextBorderDistance, SysFileMapping("R*4__VAL", "cube_bipborderdistance", "0.05"), Number);
						yield return Mapping(_model.AnnotationBuildInParts.MarkingLine, SysFileMapping("L____VAL", "cube_bipmarkerenabled", "1"), BoolTo10);

						// The scale 2 flags use unsuffixed keys ("cube_hiddenlinemode",
						// "cube_showhatch"), while scale 1 and 3 use keys ending in "InScale1" and
						// "InScale3". Unlike those, these entries are emitted regardless of
						// correction mode.
						yield return Mapping(_model.General.ShowObscuredEdgesInScale2, SysFileMapping("L____VAL", "cube_hiddenlinemode", "1"), BoolTo10);
						yield return Mapping(_model.General.ShowHatchInScale2, SysFileMapping("L____VAL", "cube_showhatch", "1"), BoolTo10);

						// centroids
						yield return Mapping(_model.CentroidInScale2.DrawCentroid, SysFileMapping("L____VAL", "cube_drawcentroid", "0"), BoolTo10);
						// Scale 2 centroid keys are short lowercase names without a scale suffix.
						// Their defaults equal the scale 1 and 3 centroid defaults.
						yield return Mapping(_model.CentroidInScale2.Pen, SysFileMapping("I*2__VAL", "cube_centroidpen", "2"), IntNumber);
						yield return Mapping(_model.CentroidInScale2.LineType, SysFileMapping("I*2__VAL", "cube_centroidltype", "1"), IntNumber);
						yield return Mapping(_model.CentroidInScale2.Layer, SysFileMapping("I*2__VAL", "cube_centroidlayer", "0"), IntNumber);
						yield return Mapping(_model.CentroidInScale2.Size, SysFileMapping("I*2__VAL", "cube_centroidsize", "5"), Number);
						yield return Mapping(_model.CentroidInScale2.Angle, SysFileMapping("I*2__VAL", "cube_centroidangle", "45"), Number);

						// annotation template index
						yield return Mapping(_model.Annotation.AnnotationFile, SysFileMapping("CHR__VAL", "cube_annotationtemplate", "standard"), IndexToString);
						// The template entries are the only "CHR__VAL" bindings. They use
						// IndexToString with text defaults, "standard" for general annotation and
						// "standard-min" for object annotation. Room and built-in parts annotation
						// have no template binding here.
						yield return Mapping(_model.AnnotationObjects.AnnotationFile, SysFileMapping("CHR__VAL", "cube_objannotationtemplate", "standard-min"), IndexToString);

						yield return Mapping<bool>(_model.General.ShowVisibleFaces, SysFileMapping("L____VAL", "cube_showVisibleFaces", "0"), BoolTo10);
						yield return Mapping<bool>(_model.General.ShowHiddenCuttingFaces, SysFileMapping("L____VAL", "cube_showHiddenCuttingFaces", "0"), BoolTo10);

						// Outside correction mode this entry is always bound. In correction mode
						// it is bound only when _mode equals 14.
						if (_model.IsCorrectionMode() && _model._mode == 14 || !_model.IsCorrectionMode()) {
							yield return Mapping(_model.General.UseOriginalViewHiddenlinerConfig, SysFileMapping("L____VAL", "cube_useOriginalViewHiddenlinerConfig", "0"), BoolTo10);
						}

						// The remaining bindings cover opening symbolics, wall-opening shadow,
						// architectural objects and two symbol flags. They are unconditional
						// within the model-view branch.
						yield return Mapping(_model.General.AnnotateFlexPartsRecursive, SysFileMapping("L____VAL", "cube_annotateFlexPartsRecursive", "1"), BoolTo10);
						yield return Mapping(_model.OpeningsSymbolics.ShowSymbolics, SysFileMapping("L____VAL", "cube_showSymbolics", "1"), BoolTo10);
						yield return Mapping(_model.OpeningsSymbolics.SymbolicsPen, SysFileMapping("I*2__VAL", "cube_symbolicspen", "1"), IntNumber);
						yield return Mapping(_model.OpeningsSymbolics.VisSymbolicEdgesLineType, SysFileMapping("I*2__VAL", "cube_vissymbolicedgeslinetype", "1"), IntNumber);
						yield return Mapping(_model.OpeningsSymbolics.HidSymbolicEdgesLineType, SysFileMapping("I*2__VAL", "cube_hidsymbolicedgeslinetype", "2"), IntNumber);
						// The opening symbolics line types repeat the edge convention used above:
						// visible "1", hidden "2", hidden behind the section plane "4", all on one
						// shared pen and layer.
						yield return Mapping(_model.OpeningsSymbolics.HidBehSectionPlaneSymbolicLineType, SysFileMapping("I*2__VAL", "cube_hidbehsectionplanesymboliclinetype", "4"), IntNumber);
						yield return Mapping(_model.OpeningsSymbolics.SymbolicsLayer, SysFileMapping("I*2__VAL", "cube_symbolicslayer", "0"), IntNumber);
						yield return Mapping(_model.ShadowWallopeningSymbolics.ShowShadow, SysFileMapping("L____VAL", "cube_showShadowWallopening", "1"), BoolTo10);
						yield return Mapping(_model.ShadowWallopeningSymbolics.Pen, SysFileMapping("I*2__VAL", "cube_shadowWallopeningPen", "2"), IntNumber);
						yield return Mapping(_model.ShadowWallopeningSymbolics.LineType, SysFileMapping("I*2__VAL", "cube_shadowWallopeningVisEdgesLineType", "1"), IntNumber);
						// Distance is the only real-valued entry of the shadow group, with default
						// "30.0". Its layer defaults to "1", as does the architectural object
						// layer.
						yield return Mapping(_model.ShadowWallopeningSymbolics.Distance, SysFileMapping("R*4__VAL", "cube_shadowWallopeningDistance", "30.0"), Number);
						yield return Mapping(_model.ShadowWallopeningSymbolics.Layer, SysFileMapping("I*2__VAL", "cube_shadowWallopeningLayer", "1"), IntNumber);
						yield return Mapping(_model.ArchitecturalObjectSymbolics.ShowSymbolics, SysFileMapping("L____VAL", "cube_showArchitecturalObject", "1"), BoolTo10);
						yield return Mapping(_model.ArchitecturalObjectSymbolics.Pen, SysFileMapping("I*2__VAL", "cube_architecturalObjectPen", "2"), IntNumber);
						yield return Mapping(_model.ArchitecturalObjectSymbolics.LineType, SysFileMapping("I*2__VAL", "cube_architecturalObjectVisEdgesLineType", "1"), IntNumber);
						yield return Mapping(_model.ArchitecturalObjectSymbolics.Layer, SysFileMapping("I*2__VAL", "cube_architecturalObjectLayer", "1"), IntNumber);
						// The surface-edge and edge-quality symbol flags both default to "0" and
						// close the system-file branch.
						yield return Mapping(_model.General.ShowSurfaceEdgeSymbols, SysFileMapping("L____VAL", "cube_showSurfaceEdgeSymbols", "0"), BoolTo10);
						yield return Mapping(_model.General.ShowEdgeQualitySymbols, SysFileMapping("L____VAL", "cube_showEdgeQualitySymbols", "0"), BoolTo10);
					}
				} else {
					// bindings that go into strasys.vor/sysdb/podat.dat
					if (_model.HasModelView()) {
						// Texture resolution goes to StrasysVor and needs only a model view, so it
						// is bound even when the general-mode entries below are not.
						yield return Mapping(_model.General.TextureDpi, StrasysVor("R*4__VAL", "cube_textureDpi", "150."), Number);
					}
					if(_model.IsGeneralMode()) {
						// These StrasysVor entries are bound only when IsGeneralMode returns true,
						// independent of the model view. Stair part type defaults run from "69" to
						// "73", with raw body "73" and finishing "72".
						yield return Mapping(_model.General.StandardPartTypeStraightStairs, StrasysVor("I*2__VAL", "cube_standardPartType_straight_stairs", "69"), IntNumber);
						yield return Mapping(_model.General.StandardPartTypeSingleWinderStairs, StrasysVor("I*2__VAL", "cube_standardPartType_single_winder_stairs", "70"), IntNumber);
						yield return Mapping(_model.General.StandardPartTypeDoubleWinderStairs, StrasysVor("I*2__VAL", "cube_standardPartType_double_winder_stairs", "71"), IntNumber);
						yield return Mapping(_model.General.StandardPartTypeStairsRawBody, StrasysVor("I*2__VAL", "cube_standardPartType_stairs_raw_body", "73"), IntNumber);
						yield return Mapping(_model.General.StandardPartTypeStairsFinishing, StrasysVor("I*2__VAL", "cube_standardPartType_stairs_finishing", "72"), IntNumber);
						// These keys carry no "cube_" prefix, yet they are bound the same way,
						// with type tag, key and default passed to StrasysVor.
						yield return Mapping(_model.General.AutoDuplicateShopDrawing, StrasysVor("L____VAL", "Werkplan_automatisch_duplizieren", "1"), BoolTo10);
						yield return Mapping(_model.General.CopyStandardBuiltInParts, StrasysVor("L____VAL", "3D_Einbauteile_kopieren", "1"), BoolTo10);
						yield return Mapping(_model.General.SaveReinforcementInModelRef, StrasysVor("L____VAL", "Bewehrung_in_Modellreferenzen_speichern", "1"), BoolTo10);
						yield return Mapping(_model.General.FlexComponentsAutoSyncLibrary, StrasysVor("I*2__VAL", "Flex-Bauteile_Bibliothek_AutoSync", "2"), IntNumber);
						// Scale1 and Scale2 default to "10.0" and "50.0". They are real-tagged and
						// use Number.
						yield return Mapping(_model.General.Scale1, StrasysVor("R*4__VAL", "cube_scale1ToScale1", "10.0"), Number);
						yield return Mapping(_model.General.Scale2, StrasysVor("R*4__VAL", "cube_scale2ToScale1", "50.0"), Number);

						// Section definition mode and the three dialog and notification flags are
						// also general-mode only. Their defaults are "0" for the mode and "1" for
						// each flag.
						yield return Mapping(_model.General.SectionDefinitionMode, StrasysVor("I*2__VAL", "cube_sectionDefinitionMode", "0"), IntNumber);
						yield return Mapping(_model.General.UpdateViewsDialog, StrasysVor("L____VAL", "cube_updateViewsDialog", "1"), BoolTo10);
						yield return Mapping(_model.General.NotifyOnModelChange, StrasysVor("L____VAL", "show_modelref_was_changed_notification", "1"), BoolTo10);
						yield return Mapping(_model.General.NotifyOnPublishBeforeFreeSubModels, StrasysVor("L____VAL", "show_publish_before_free_submodels_notification", "1"), BoolTo10);
						// SdbpodDat takes a section ("3D") and a key but no default text, unlike
						// SysFileMapping and StrasysVor, so these entries carry no fallback here.
						yield return Mapping(_model.General.AreaSurvey, SdbpodDat("3D", "AreaSurveyThreshold"), Number);
						yield return Mapping(_model.General.VolumeSurvey, SdbpodDat("3D", "VolumeSurveyThreshold"), Number);
					}

					if (_model.HasModelView() && !_model.IsCorrectionMode()) {
						// Bound only when the model has a model view and correction mode is off.
						// It uses the same SdbpodDat "3D" section as the survey thresholds.
						yield return Mapping(_model.General.HiddenCuttingFacesMayOverlap, SdbpodDat("3D", "HiddenCuttingFacesMayOverlap"), BoolTo10);
					}

				}
			}
		}
	}
}
