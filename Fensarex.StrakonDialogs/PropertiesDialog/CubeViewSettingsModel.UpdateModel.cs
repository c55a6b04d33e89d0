/*
 * Recomputes the dependent state of the cube view properties after an edit. In general mode it
 * links the three scale values. When a model view exists, it sets Enabled on pens, line types,
 * layers and detail options from their controlling flags. It keeps several pairs of toggles
 * mutually exclusive and, in correction mode, shows either the reinforcement or the formwork
 * category. It reads the private permission fields such as _engineersViewIsAllowed to decide which
 * options may be active at all. Value changes are keyed on each property's Changed flag, so they
 * react to what was just edited.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using System.Drawing;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    #region Generic CubeView
    public partial class CubeViewSettingsModel : StrakonPropertiesModel {
        /// <summary>
        /// Enabled states are recomputed from current values on every call, so repeating the call
        /// gives the same result. Value assignments are guarded by Changed and fire only for the
        /// property edited in this pass. The updateReason argument is not read in this body.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason) {
            if (IsGeneralMode()) {
                // Scale1 becomes the lower bound of Scale2's range and the upper bound is open,
                // e.g. Scale1 = 50 lets Scale2 take 50 or more. The range is reset only when
                // Scale1 changes.
                if (General.Scale1.Changed) General.Scale2.WithRange(General.Scale1.Value, double.MaxValue);
                // Scale3 is overwritten with Scale2 on every update, whatever else changed.
                General.Scale3.Value = General.Scale2.Value;
            }
            if (HasModelView()) {
                // These three switches can be enabled only when the matching permission field
                // allows it, and that check is repeated on every update.
                General.EngineersView.Enabled = _engineersViewIsAllowed;
                General.WithoutDepth.Enabled = _withoutDepthIsAllowed;
                General.IsReinforcementDrawing.Enabled = _reinforcementViewAllowed;

                if (IsCorrectionMode()) {
                    // The exclusivity rule runs only when both options are permitted. Turning one
                    // on clears the other, but turning one off leaves the other untouched.
                    if (_engineersViewIsAllowed && _withoutDepthIsAllowed) {
                        if (General.EngineersView.Changed && General.EngineersView.Value)
                            General.WithoutDepth.Value = false;
                        if (General.WithoutDepth.Changed && General.WithoutDepth.Value) 
                            General.EngineersView.Value = false;
                    }

                    // Exactly one of the two root categories is visible, chosen by
                    // IsReinforcementDrawing, e.g. true shows ReinforcementDrawing and hides
                    // FormworkDrawing.
                    if (General.IsReinforcementDrawing.Value) { ReinforcementDrawing.RootCategory.Visible = true; FormworkDrawing.RootCategory.Visible = false; }
                    else {ReinforcementDrawing.RootCategory.Visible = false; FormworkDrawing.RootCategory.Visible = true;}
                }

                // For each edge group, pen, line type and layer are editable only when the group
                // is not material dependent. Setting MaterialDependent to true disables all three.
                // The same rule repeats for the groups below.
                CuttingEdge.Pen.Enabled = !CuttingEdge.MaterialDependent.Value;
                CuttingEdge.LineType.Enabled = !CuttingEdge.MaterialDependent.Value;
                CuttingEdge.Layer.Enabled = !CuttingEdge.MaterialDependent.Value;

                VisibleEdge.Pen.Enabled = !VisibleEdge.MaterialDependent.Value;
                VisibleEdge.LineType.Enabled = !VisibleEdge.MaterialDependent.Value;
                VisibleEdge.Layer.Enabled = !VisibleEdge.MaterialDependent.Value;

                HiddenEdge.Pen.Enabled = !HiddenEdge.MaterialDependent.Value;
                HiddenEdge.LineType.Enabled = !HiddenEdge.MaterialDependent.Value;
                HiddenEdge.Layer.Enabled = !HiddenEdge.MaterialDependent.Value;

                HiddenEdgesBehindSectionPlane.Pen.Enabled = !HiddenEdgesBehindSectionPlane.MaterialDependent.Value;
                HiddenEdgesBehindSectionPlane.LineType.Enabled = !HiddenEdgesBehindSectionPlane.MaterialDependent.Value;
                HiddenEdgesBehindSectionPlane.Layer.Enabled = !HiddenEdgesBehindSectionPlane.MaterialDependent.Value;

                CuttingBoundaryEdge.Pen.Enabled = !CuttingBoundaryEdge.MaterialDependent.Value;
                CuttingBoundaryEdge.LineType.Enabled = !CuttingBoundaryEdge.MaterialDependent.Value;
                CuttingBoundaryEdge.Layer.Enabled = !CuttingBoundaryEdge.MaterialDependent.Value;

                VisibleBoundaryEdge.Pen.Enabled = !VisibleBoundaryEdge.MaterialDependent.Value;
                VisibleBoundaryEdge.LineType.Enabled = !VisibleBoundaryEdge.MaterialDependent.Value;
                VisibleBoundaryEdge.Layer.Enabled = !VisibleBoundaryEdge.MaterialDependent.Value;

                HiddenBoundaryEdge.Pen.Enabled = !HiddenBoundaryEdge.MaterialDependent.Value;
                HiddenBoundaryEdge.LineType.Enabled = !HiddenBoundaryEdge.MaterialDependent.Value;
                HiddenBoundaryEdge.Layer.Enabled = !HiddenBoundaryEdge.MaterialDependent.Value;

                // Representation value 4 disables every detail and axis option. Any other value
                // enables WithDetailObjects and ExtraDetails, and the four axis settings then
                // follow ExtraDetails. For example, ExtraDetails false leaves AxisOverlap,
                // AxisPen, AxisLineType and AxisLayer disabled.
                if (BuiltInParts.ObjectRepresentation.Value != 4) {
                    BuiltInParts.WithDetailObjects.Enabled = true;
                    BuiltInParts.ExtraDetails.Enabled = true;
                    BuiltInParts.AxisOverlap.Enabled = BuiltInParts.ExtraDetails.Value;
                    BuiltInParts.AxisPen.Enabled = BuiltInParts.ExtraDetails.Value;
                    BuiltInParts.AxisLineType.Enabled = BuiltInParts.ExtraDetails.Value;
                    BuiltInParts.AxisLayer.Enabled = BuiltInParts.ExtraDetails.Value;
                }
                else {
                    BuiltInParts.WithDetailObjects.Enabled = false;
                    BuiltInParts.ExtraDetails.Enabled = false;
                    BuiltInParts.AxisOverlap.Enabled = false;
                    BuiltInParts.AxisPen.Enabled = false;
                    BuiltInParts.AxisLineType.Enabled = false;
                    BuiltInParts.AxisLayer.Enabled = false;
                }

                // This applies the same material-dependent rule to the reinforcement drawing edge
                // groups, independent of the formwork groups above.
                CuttingEdgeReinforcementDrawing.Pen.Enabled = !CuttingEdgeReinforcementDrawing.MaterialDependent.Value;
                CuttingEdgeReinforcementDrawing.LineType.Enabled = !CuttingEdgeReinforcementDrawing.MaterialDependent.Value;
                CuttingEdgeReinforcementDrawing.Layer.Enabled = !CuttingEdgeReinforcementDrawing.MaterialDependent.Value;

                VisibleEdgeReinforcementDrawing.Pen.Enabled = !VisibleEdgeReinforcementDrawing.MaterialDependent.Value;
                VisibleEdgeReinforcementDrawing.LineType.Enabled = !VisibleEdgeReinforcementDrawing.MaterialDependent.Value;
                VisibleEdgeReinforcementDrawing.Layer.Enabled = !VisibleEdgeReinforcementDrawing.MaterialDependent.Value;

                HiddenEdgeReinforcementDrawing.Pen.Enabled = !HiddenEdgeReinforcementDrawing.MaterialDependent.Value;
                HiddenEdgeReinforcementDrawing.LineType.Enabled = !HiddenEdgeReinforcementDrawing.MaterialDependent.Value;
                HiddenEdgeReinforcementDrawing.Layer.Enabled = !HiddenEdgeReinforcementDrawing.MaterialDependent.Value;

                HiddenEdgesBehindSectionPlaneReinfDraw.Pen.Enabled = !HiddenEdgesBehindSectionPlaneReinfDraw.MaterialDependent.Value;
                HiddenEdgesBehindSectionPlaneReinfDraw.LineType.Enabled = !HiddenEdgesBehindSectionPlaneReinfDraw.MaterialDependent.Value;
                HiddenEdgesBehindSectionPlaneReinfDraw.Layer.Enabled = !HiddenEdgesBehindSectionPlaneReinfDraw.MaterialDependent.Value;

                CuttingBoundaryEdgeReinforcementDrawing.Pen.Enabled = !CuttingBoundaryEdgeReinforcementDrawing.MaterialDependent.Value;
                CuttingBoundaryEdgeReinforcementDrawing.LineType.Enabled = !CuttingBoundaryEdgeReinforcementDrawing.MaterialDependent.Value;
                CuttingBoundaryEdgeReinforcementDrawing.Layer.Enabled = !CuttingBoundaryEdgeReinforcementDrawing.MaterialDependent.Value;

                VisibleBoundaryEdgeReinforcementDrawing.Pen.Enabled = !VisibleBoundaryEdgeReinforcementDrawing.MaterialDependent.Value;
                VisibleBoundaryEdgeReinforcementDrawing.LineType.Enabled = !VisibleBoundaryEdgeReinforcementDrawing.MaterialDependent.Value;
                VisibleBoundaryEdgeReinforcementDrawing.Layer.Enabled = !VisibleBoundaryEdgeReinforcementDrawing.MaterialDependent.Value;

                HiddenBoundaryEdgeReinforcementDrawing.Pen.Enabled = !HiddenBoundaryEdgeReinforcementDrawing.MaterialDependent.Value;
                HiddenBoundaryEdgeReinforcementDrawing.LineType.Enabled = !HiddenBoundaryEdgeReinforcementDrawing.MaterialDependent.Value;
                HiddenBoundaryEdgeReinforcementDrawing.Layer.Enabled = !HiddenBoundaryEdgeReinforcementDrawing.MaterialDependent.Value;

                // Showing visible faces and showing hidden cutting faces exclude each other
                // whenever a model view exists, with no permission check. Switching one on clears
                // the other.
                if (General.ShowVisibleFaces.Changed && General.ShowVisibleFaces.Value) {
                    General.ShowHiddenCuttingFaces.Value = false;}
                if (General.ShowHiddenCuttingFaces.Changed && General.ShowHiddenCuttingFaces.Value) {
                    General.ShowVisibleFaces.Value = false;}

                // In correction mode both hidden-cutting-face options depend on
                // ShowObscuredEdgesInScale2. Outside correction mode their Enabled state is left
                // as it was.
                if (IsCorrectionMode()) {
                    General.ShowHiddenCuttingFaces.Enabled = General.ShowObscuredEdgesInScale2.Value;
                    General.HiddenCuttingFacesMayOverlap.Enabled = General.ShowObscuredEdgesInScale2.Value;
                }


                // This mirrors the BuiltInParts rule for the reinforcement drawing set, where
                // value 4 again disables every detail and axis option.
                if (BuiltInPartsReinforcementDrawing.ObjectRepresentation.Value != 4) {
                    BuiltInPartsReinforcementDrawing.WithDetailObjects.Enabled = true;
                    BuiltInPartsReinforcementDrawing.ExtraDetails.Enabled = true;
                    BuiltInPartsReinforcementDrawing.AxisOverlap.Enabled = BuiltInPartsReinforcementDrawing.ExtraDetails.Value;
                    BuiltInPartsReinforcementDrawing.AxisPen.Enabled = BuiltInPartsReinforcementDrawing.ExtraDetails.Value;
                    BuiltInPartsReinforcementDrawing.AxisLineType.Enabled = BuiltInPartsReinforcementDrawing.ExtraDetails.Value;
                    BuiltInPartsReinforcementDrawing.AxisLayer.Enabled = BuiltInPartsReinforcementDrawing.ExtraDetails.Value;
                }
                else {
                    BuiltInPartsReinforcementDrawing.WithDetailObjects.Enabled = false;
                    BuiltInPartsReinforcementDrawing.ExtraDetails.Enabled = false;
                    BuiltInPartsReinforcementDrawing.AxisOverlap.Enabled = false;
                    BuiltInPartsReinforcementDrawing.AxisPen.Enabled = false;
                    BuiltInPartsReinforcementDrawing.AxisLineType.Enabled = false;
                    BuiltInPartsReinforcementDrawing.AxisLayer.Enabled = false;
                }

                // Limit line styling and overlap can be edited only while limit lines are shown.
                LimitLines.Pen.Enabled = LimitLines.ShowLimitLines.Value;
                LimitLines.LineType.Enabled = LimitLines.ShowLimitLines.Value;
                LimitLines.Layer.Enabled = LimitLines.ShowLimitLines.Value;
                LimitLines.LinesOverlap.Enabled = LimitLines.ShowLimitLines.Value;

                // Recursive annotation of flex parts is offered only when annotation is visible.
                General.AnnotateFlexPartsRecursive.Enabled = Annotation.Visible.Value;

                // Because of the Changed guard, the three display options are re-enabled or
                // disabled only in the pass where RepresentationDefinedByPartTypes itself changes.
                // Otherwise their previous Enabled state stays.
                if (_openingsInWallPlanViewsAllowed && OpeningsInWallPlanViews.RepresentationDefinedByPartTypes.Changed) {
                    OpeningsInWallPlanViews.DisplayCut.Enabled = OpeningsInWallPlanViews.RepresentationDefinedByPartTypes.Value;
                    OpeningsInWallPlanViews.DisplayHidden.Enabled = OpeningsInWallPlanViews.RepresentationDefinedByPartTypes.Value;
                    OpeningsInWallPlanViews.DisplayHiddenBehindCuttingPlane.Enabled = OpeningsInWallPlanViews.RepresentationDefinedByPartTypes.Value;
                }

                // Each changed display flag hands its value to the other two through ConformWith.
                // The three blocks run in this order, so if several flags changed in one pass, the
                // calls from the later block are made last.
                if (_openingsInWallPlanViewsAllowed
                    && OpeningsInWallPlanViews.DisplayCut.Changed) {
                    OpeningsInWallPlanViews.DisplayHidden.ConformWith(OpeningsInWallPlanViews.DisplayCut.Value);
                    OpeningsInWallPlanViews.DisplayHiddenBehindCuttingPlane.ConformWith(OpeningsInWallPlanViews.DisplayCut.Value);
                }
                if (_openingsInWallPlanViewsAllowed
                    && OpeningsInWallPlanViews.DisplayHidden.Changed) {
                    OpeningsInWallPlanViews.DisplayCut.ConformWith(OpeningsInWallPlanViews.DisplayHidden.Value);
                    OpeningsInWallPlanViews.DisplayHiddenBehindCuttingPlane.ConformWith(OpeningsInWallPlanViews.DisplayHidden.Value);
                }
                if (_openingsInWallPlanViewsAllowed
                    && OpeningsInWallPlanViews.DisplayHiddenBehindCuttingPlane.Changed) {
                    OpeningsInWallPlanViews.DisplayCut.ConformWith(OpeningsInWallPlanViews.DisplayHiddenBehindCuttingPlane.Value);
                    OpeningsInWallPlanViews.DisplayHidden.ConformWith(OpeningsInWallPlanViews.DisplayHiddenBehindCuttingPlane.Value);
                }

                // This runs after all Enabled states above are set, once for the formwork set and
                // once for the reinforcement drawing set.
                BuiltInParts.EnableReplacements();
                BuiltInPartsReinforcementDrawing.EnableReplacements();
            }
        }
    }
    #endregion
}
