/*
 * Fills the cube-view settings dialog's property fields from two model views. One is the view
 * being edited; the other supplies whichever edge-drawing set the edited view does not use.
 * SetFieldValues does nothing unless a model view exists. Otherwise it fetches each view's graphic
 * representation through Strakon and, depending on the mode, picks which view fills the plain edge
 * groups and which fills the reinforcement-drawing groups. Limit lines, annotation, reference,
 * symbolics and scale settings then come from the edited view, or from the scale data outside
 * correction mode. Annotation templates are matched by file name against the list Strakon returns,
 * and the method ends by passing the edited view to SetOpeningsInWallPlanViewsValues.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;
using System;
using System.IO;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public partial class CubeViewSettingsModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Reads its arguments and the model's mode state (HasModelView, IsCorrectionMode,
        /// _reinforcementViewAllowed, _engineersViewIsAllowed, _withoutDepthIsAllowed, _mode) and
        /// writes only the .Value of property groups, returning nothing. mvData is the edited view
        /// and is the source of almost every field. mvData2 only supplies the edge, sketch and
        /// built-in-part set that the edited view is not drawing with. cubeviewdatascale is read
        /// only outside correction mode. Both views go to Strakon by ref, so those calls are
        /// allowed to change the caller's variables.
        /// </summary>
        private void SetFieldValues(ModelView mvData, CubeViewDataScale cubeviewdatascale, ModelView mvData2)
        {
            // Both view data locals are taken here, before the Strakon calls below receive the
            // views by ref, and nearly every field below is copied from one of them.
            CubeViewData thisCubeViewData = mvData.CubeViewData;
            // The second view's data is read only for the group set the edited view does not take;
            // which set that is gets decided by the branches below.
            CubeViewData baseCubeViewData = mvData2.CubeViewData;

            // Set to default so both are definitely assigned for the compiler. They are filled and
            // read only inside the HasModelView branch, so these defaults never reach
            // ToBuiltInParts.
            GraphicRepresentation thisGraphicRepresentation = default(GraphicRepresentation);
            GraphicRepresentation baseGraphicRepresentation = default(GraphicRepresentation);
            // Without a model view the method returns leaving every field as it was; nothing below
            // runs, not even SetOpeningsInWallPlanViewsValues.
            if (HasModelView())
            {
                // Each representation is fetched from the same view whose data it is later paired
                // with in ToBuiltInParts. The edited view's representation always travels with
                // thisCubeViewData, and the other view's with baseCubeViewData; mixing them would
                // give built-in parts a representation from one view and settings from the other.
                Strakon.GetGraphicRepresentation(ref mvData, out thisGraphicRepresentation);
                Strakon.GetGraphicRepresentation(ref mvData2, out baseGraphicRepresentation);
                // In correction mode the edge source depends on the stored reinforcement-drawing
                // flag. Outside correction mode the edited view always feeds the plain groups, as
                // the else branch further down shows.
                if (IsCorrectionMode())
                {
                    // The flag is loaded from the edited view and then clamped on the next line,
                    // so the branch test reads the clamped value rather than the stored one.
                    General.IsReinforcementDrawing.Value = thisCubeViewData.IsReinforcementDrawing;
                    // If reinforcement views are not allowed, a stored true is turned into false,
                    // so the false branch runs. For example, stored true with
                    // _reinforcementViewAllowed false loads the edited view into the plain edge
                    // groups and shows the checkbox unticked.
                    if (!_reinforcementViewAllowed && General.IsReinforcementDrawing.Value) General.IsReinforcementDrawing.Value = false;
                    // True means the edited view is a reinforcement drawing: its data fills the
                    // ReinforcementDrawing groups and the other view's data fills the plain
                    // groups. False swaps the two sources. Both branches write every group, so no
                    // edge field keeps a value from an earlier load.
                    if (General.IsReinforcementDrawing.Value)
                    {
                        // Each edge group receives the same four settings in the same order:
                        // material dependence, pen, line type and layer.
                        CuttingEdgeReinforcementDrawing.MaterialDependent.Value = thisCubeViewData.CuttingEdgesMaterialDependent;
                        CuttingEdgeReinforcementDrawing.Pen.Value = thisCubeViewData.CuttingEdgesPen;
                        CuttingEdgeReinforcementDrawing.LineType.Value = thisCubeViewData.CuttingEdgesLineType;
                        CuttingEdgeReinforcementDrawing.Layer.Value = thisCubeViewData.CuttingEdgesLayer;

                        // Visible edges follow the same four-setting pattern from the same source.
                        VisibleEdgeReinforcementDrawing.MaterialDependent.Value = thisCubeViewData.VisibleEdgesMaterialDependent;
                        VisibleEdgeReinforcementDrawing.Pen.Value = thisCubeViewData.VisibleEdgesPen;
                        VisibleEdgeReinforcementDrawing.LineType.Value = thisCubeViewData.VisibleEdgesLineType;
                        VisibleEdgeReinforcementDrawing.Layer.Value = thisCubeViewData.VisibleEdgesLayer;

                        // Hidden edges, again material dependence, pen, line type and layer.
                        HiddenEdgeReinforcementDrawing.MaterialDependent.Value = thisCubeViewData.HiddenEdgesMaterialDependent;
                        HiddenEdgeReinforcementDrawing.Pen.Value = thisCubeViewData.HiddenEdgesPen;
                        HiddenEdgeReinforcementDrawing.LineType.Value = thisCubeViewData.HiddenEdgesLineType;
                        HiddenEdgeReinforcementDrawing.Layer.Value = thisCubeViewData.HiddenEdgesLayer;

                        // Hidden edges behind the section plane use the abbreviated HidEdgBeh...
                        // members of the data but land in the same four settings.
                        HiddenEdgesBehindSectionPlaneReinfDraw.MaterialDependent.Value = thisCubeViewData.HidEdgBehSectionPlaneMatDep;
                        HiddenEdgesBehindSectionPlaneReinfDraw.Pen.Value = thisCubeViewData.HidEdgBehSectionPlanePen;
                        HiddenEdgesBehindSectionPlaneReinfDraw.LineType.Value = thisCubeViewData.HidEdgBehSectionPlaneLineType;
                        HiddenEdgesBehindSectionPlaneReinfDraw.Layer.Value = thisCubeViewData.HidEdgBehSectionPlaneLayer;

                        // The boundary-edge group holds only the two detection switches; the
                        // cutting, visible and hidden boundary-edge groups after it carry the pen,
                        // line type and layer.
                        BoundaryEdgeReinforcementDrawing.JoinCoplanarFaces.Value = thisCubeViewData.JoinCoplanarFaces;
                        BoundaryEdgeReinforcementDrawing.DetectOnSameMaterial.Value = thisCubeViewData.BoundaryEdgesSameMaterial;
                        // Cutting boundary edges read the CutBoundary... members of the data.
                        CuttingBoundaryEdgeReinforcementDrawing.MaterialDependent.Value = thisCubeViewData.CutBoundaryEdgesMaterialDep;
                        CuttingBoundaryEdgeReinforcementDrawing.Pen.Value = thisCubeViewData.CutBoundaryEdgesPen;
                        CuttingBoundaryEdgeReinforcementDrawing.LineType.Value = thisCubeViewData.CutBoundaryEdgesLineType;
                        CuttingBoundaryEdgeReinforcementDrawing.Layer.Value = thisCubeViewData.CutBoundaryEdgesLayer;

                        // Visible boundary edges read the VisBoundary... members.
                        VisibleBoundaryEdgeReinforcementDrawing.MaterialDependent.Value = thisCubeViewData.VisBoundaryEdgesMaterialDep;
                        VisibleBoundaryEdgeReinforcementDrawing.Pen.Value = thisCubeViewData.VisBoundaryEdgesPen;
                        VisibleBoundaryEdgeReinforcementDrawing.LineType.Value = thisCubeViewData.VisBoundaryEdgesLineType;
                        VisibleBoundaryEdgeReinforcementDrawing.Layer.Value = thisCubeViewData.VisBoundaryEdgesLayer;

                        // Hidden boundary edges read the HidBoundary... members.
                        HiddenBoundaryEdgeReinforcementDrawing.MaterialDependent.Value = thisCubeViewData.HidBoundaryEdgesMaterialDep;
                        HiddenBoundaryEdgeReinforcementDrawing.Pen.Value = thisCubeViewData.HidBoundaryEdgesPen;
                        HiddenBoundaryEdgeReinforcementDrawing.LineType.Value = thisCubeViewData.HidBoundaryEdgesLineType;
                        HiddenBoundaryEdgeReinforcementDrawing.Layer.Value = thisCubeViewData.HidBoundaryEdgesLayer;

                        // Sketch groups have no material-dependence setting, only pen, line type
                        // and layer.
                        SketchRepresentationReinforcementDrawing.Pen.Value = thisCubeViewData.SketchPen;
                        SketchRepresentationReinforcementDrawing.LineType.Value = thisCubeViewData.SketchLineType;
                        SketchRepresentationReinforcementDrawing.Layer.Value = thisCubeViewData.SketchLayer;

                        // The hidden sketch group reads the HiddenSketch... members with the same
                        // three settings.
                        HiddenSketchRepresentationReinforcementDrawing.Pen.Value = thisCubeViewData.HiddenSketchPen;
                        HiddenSketchRepresentationReinforcementDrawing.LineType.Value = thisCubeViewData.HiddenSketchLineType;
                        HiddenSketchRepresentationReinforcementDrawing.Layer.Value = thisCubeViewData.HiddenSketchLayer;

                        // Reinforcement-drawing built-in parts take the edited view's
                        // representation and data, matching the reinforcement edge groups set just
                        // above.
                        ToBuiltInParts(BuiltInPartsReinforcementDrawing, thisGraphicRepresentation, thisCubeViewData);

                        // From here the plain groups are filled from the other view. This mirrors
                        // the assignments above with the source swapped, so both sets are always
                        // populated.
                        CuttingEdge.MaterialDependent.Value = baseCubeViewData.CuttingEdgesMaterialDependent;
                        CuttingEdge.Pen.Value = baseCubeViewData.CuttingEdgesPen;
                        CuttingEdge.LineType.Value = baseCubeViewData.CuttingEdgesLineType;
                        CuttingEdge.Layer.Value = baseCubeViewData.CuttingEdgesLayer;

                        VisibleEdge.MaterialDependent.Value = baseCubeViewData.VisibleEdgesMaterialDependent;
                        VisibleEdge.Pen.Value = baseCubeViewData.VisibleEdgesPen;
                        VisibleEdge.LineType.Value = baseCubeViewData.VisibleEdgesLineType;
                        VisibleEdge.Layer.Value = baseCubeViewData.VisibleEdgesLayer;

                        HiddenEdge.MaterialDependent.Value = baseCubeViewData.HiddenEdgesMaterialDependent;
                        HiddenEdge.Pen.Value = baseCubeViewData.HiddenEdgesPen;
                        HiddenEdge.LineType.Value = baseCubeViewData.HiddenEdgesLineType;
                        HiddenEdge.Layer.Value = baseCubeViewData.HiddenEdgesLayer;

                        HiddenEdgesBehindSectionPlane.MaterialDependent.Value = baseCubeViewData.HidEdgBehSectionPlaneMatDep;
                        HiddenEdgesBehindSectionPlane.Pen.Value = baseCubeViewData.HidEdgBehSectionPlanePen;
                        HiddenEdgesBehindSectionPlane.LineType.Value = baseCubeViewData.HidEdgBehSectionPlaneLineType;
                        HiddenEdgesBehindSectionPlane.Layer.Value = baseCubeViewData.HidEdgBehSectionPlaneLayer;

                        // The plain boundary-edge detection switches also come from the other view
                        // in this branch.
                        BoundaryEdge.JoinCoplanarFaces.Value = baseCubeViewData.JoinCoplanarFaces;
                        BoundaryEdge.DetectOnSameMaterial.Value = baseCubeViewData.BoundaryEdgesSameMaterial;
                        CuttingBoundaryEdge.MaterialDependent.Value = baseCubeViewData.CutBoundaryEdgesMaterialDep;
                        CuttingBoundaryEdge.Pen.Value = baseCubeViewData.CutBoundaryEdgesPen;
                        CuttingBoundaryEdge.LineType.Value = baseCubeViewData.CutBoundaryEdgesLineType;
                        CuttingBoundaryEdge.Layer.Value = baseCubeViewData.CutBoundaryEdgesLayer;

                        VisibleBoundaryEdge.MaterialDependent.Value = baseCubeViewData.VisBoundaryEdgesMaterialDep;
                        VisibleBoundaryEdge.Pen.Value = baseCubeViewData.VisBoundaryEdgesPen;
                        VisibleBoundaryEdge.LineType.Value = baseCubeViewData.VisBoundaryEdgesLineType;
                        VisibleBoundaryEdge.Layer.Value = baseCubeViewData.VisBoundaryEdgesLayer;

                        HiddenBoundaryEdge.MaterialDependent.Value = baseCubeViewData.HidBoundaryEdgesMaterialDep;
                        HiddenBoundaryEdge.Pen.Value = baseCubeViewData.HidBoundaryEdgesPen;
                        HiddenBoundaryEdge.LineType.Value = baseCubeViewData.HidBoundaryEdgesLineType;
                        HiddenBoundaryEdge.Layer.Value = baseCubeViewData.HidBoundaryEdgesLayer;

                        SketchRepresentation.Pen.Value = baseCubeViewData.SketchPen;
                        SketchRepresentation.LineType.Value = baseCubeViewData.SketchLineType;
                        SketchRepresentation.Layer.Value = baseCubeViewData.SketchLayer;

                        HiddenSketchRepresentation.Pen.Value = baseCubeViewData.HiddenSketchPen;
                        HiddenSketchRepresentation.LineType.Value = baseCubeViewData.HiddenSketchLineType;
                        HiddenSketchRepresentation.Layer.Value = baseCubeViewData.HiddenSketchLayer;

                        // Plain built-in parts take the other view's representation together with
                        // its data.
                        ToBuiltInParts(BuiltInParts, baseGraphicRepresentation, baseCubeViewData);
                        // This flag always comes from the edited view, whichever view filled the
                        // groups; the same assignment closes each of the three edge branches.
                        General.HiddenCuttingFacesMayOverlap.Value = thisCubeViewData.HiddenCuttingFacesMayOverlap;
                    }
                    else
                    {
                        // Reinforcement drawing is off (stored false or clamped): the edited view
                        // fills the plain groups, with the same assignments as the non-correction
                        // branch below.
                        CuttingEdge.MaterialDependent.Value = thisCubeViewData.CuttingEdgesMaterialDependent;
                        CuttingEdge.Pen.Value = thisCubeViewData.CuttingEdgesPen;
                        CuttingEdge.LineType.Value = thisCubeViewData.CuttingEdgesLineType;
                        CuttingEdge.Layer.Value = thisCubeViewData.CuttingEdgesLayer;

                        VisibleEdge.MaterialDependent.Value = thisCubeViewData.VisibleEdgesMaterialDependent;
                        VisibleEdge.Pen.Value = thisCubeViewData.VisibleEdgesPen;
                        VisibleEdge.LineType.Value = thisCubeViewData.VisibleEdgesLineType;
                        VisibleEdge.Layer.Value = thisCubeViewData.VisibleEdgesLayer;

                        HiddenEdge.MaterialDependent.Value = thisCubeViewData.HiddenEdgesMaterialDependent;
                        HiddenEdge.Pen.Value = thisCubeViewData.HiddenEdgesPen;
                        HiddenEdge.LineType.Value = thisCubeViewData.HiddenEdgesLineType;
                        HiddenEdge.Layer.Value = thisCubeViewData.HiddenEdgesLayer;

                        HiddenEdgesBehindSectionPlane.MaterialDependent.Value = thisCubeViewData.HidEdgBehSectionPlaneMatDep;
                        HiddenEdgesBehindSectionPlane.Pen.Value = thisCubeViewData.HidEdgBehSectionPlanePen;
                        HiddenEdgesBehindSectionPlane.LineType.Value = thisCubeViewData.HidEdgBehSectionPlaneLineType;
                        HiddenEdgesBehindSectionPlane.Layer.Value = thisCubeViewData.HidEdgBehSectionPlaneLayer;

                        BoundaryEdge.JoinCoplanarFaces.Value = thisCubeViewData.JoinCoplanarFaces;
                        BoundaryEdge.DetectOnSameMaterial.Value = thisCubeViewData.BoundaryEdgesSameMaterial;
                        CuttingBoundaryEdge.MaterialDependent.Value = thisCubeViewData.CutBoundaryEdgesMaterialDep;
                        CuttingBoundaryEdge.Pen.Value = thisCubeViewData.CutBoundaryEdgesPen;
                        CuttingBoundaryEdge.LineType.Value = thisCubeViewData.CutBoundaryEdgesLineType;
                        CuttingBoundaryEdge.Layer.Value = thisCubeViewData.CutBoundaryEdgesLayer;

                        VisibleBoundaryEdge.MaterialDependent.Value = thisCubeViewData.VisBoundaryEdgesMaterialDep;
                        VisibleBoundaryEdge.Pen.Value = thisCubeViewData.VisBoundaryEdgesPen;
                        VisibleBoundaryEdge.LineType.Value = thisCubeViewData.VisBoundaryEdgesLineType;
                        VisibleBoundaryEdge.Layer.Value = thisCubeViewData.VisBoundaryEdgesLayer;

                        HiddenBoundaryEdge.MaterialDependent.Value = thisCubeViewData.HidBoundaryEdgesMaterialDep;
                        HiddenBoundaryEdge.Pen.Value = thisCubeViewData.HidBoundaryEdgesPen;
                        HiddenBoundaryEdge.LineType.Value = thisCubeViewData.HidBoundaryEdgesLineType;
                        HiddenBoundaryEdge.Layer.Value = thisCubeViewData.HidBoundaryEdgesLayer;

                        SketchRepresentation.Pen.Value = thisCubeViewData.SketchPen;
                        SketchRepresentation.LineType.Value = thisCubeViewData.SketchLineType;
                        SketchRepresentation.Layer.Value = thisCubeViewData.SketchLayer;

                        HiddenSketchRepresentation.Pen.Value = thisCubeViewData.HiddenSketchPen;
                        HiddenSketchRepresentation.LineType.Value = thisCubeViewData.HiddenSketchLineType;
                        HiddenSketchRepresentation.Layer.Value = thisCubeViewData.HiddenSketchLayer;

                        // Plain built-in parts use the edited view's representation and data.
                        ToBuiltInParts(BuiltInParts, thisGraphicRepresentation, thisCubeViewData);

                        // The reinforcement-drawing groups are filled from the other view, so they
                        // still hold defined values while the edited view is not a reinforcement
                        // drawing.
                        CuttingEdgeReinforcementDrawing.MaterialDependent.Value = baseCubeViewData.CuttingEdgesMaterialDependent;
                        CuttingEdgeReinforcementDrawing.Pen.Value = baseCubeViewData.CuttingEdgesPen;
                        CuttingEdgeReinforcementDrawing.LineType.Value = baseCubeViewData.CuttingEdgesLineType;
                        CuttingEdgeReinforcementDrawing.Layer.Value = baseCubeViewData.CuttingEdgesLayer;

                        VisibleEdgeReinforcementDrawing.MaterialDependent.Value = baseCubeViewData.VisibleEdgesMaterialDependent;
                        VisibleEdgeReinforcementDrawing.Pen.Value = baseCubeViewData.VisibleEdgesPen;
                        VisibleEdgeReinforcementDrawing.LineType.Value = baseCubeViewData.VisibleEdgesLineType;
                        VisibleEdgeReinforcementDrawing.Layer.Value = baseCubeViewData.VisibleEdgesLayer;

                        HiddenEdgeReinforcementDrawing.MaterialDependent.Value = baseCubeViewData.HiddenEdgesMaterialDependent;
                        HiddenEdgeReinforcementDrawing.Pen.Value = baseCubeViewData.HiddenEdgesPen;
                        HiddenEdgeReinforcementDrawing.LineType.Value = baseCubeViewData.HiddenEdgesLineType;
                        HiddenEdgeReinforcementDrawing.Layer.Value = baseCubeViewData.HiddenEdgesLayer;

                        HiddenEdgesBehindSectionPlaneReinfDraw.MaterialDependent.Value = baseCubeViewData.HidEdgBehSectionPlaneMatDep;
                        HiddenEdgesBehindSectionPlaneReinfDraw.Pen.Value = baseCubeViewData.HidEdgBehSectionPlanePen;
                        HiddenEdgesBehindSectionPlaneReinfDraw.LineType.Value = baseCubeViewData.HidEdgBehSectionPlaneLineType;
                        HiddenEdgesBehindSectionPlaneReinfDraw.Layer.Value = baseCubeViewData.HidEdgBehSectionPlaneLayer;

                        BoundaryEdgeReinforcementDrawing.JoinCoplanarFaces.Value = baseCubeViewData.JoinCoplanarFaces;
                        BoundaryEdgeReinforcementDrawing.DetectOnSameMaterial.Value = baseCubeViewData.BoundaryEdgesSameMaterial;
                        CuttingBoundaryEdgeReinforcementDrawing.MaterialDependent.Value = baseCubeViewData.CutBoundaryEdgesMaterialDep;
                        CuttingBoundaryEdgeReinforcementDrawing.Pen.Value = baseCubeViewData.CutBoundaryEdgesPen;
                        CuttingBoundaryEdgeReinforcementDrawing.LineType.Value = baseCubeViewData.CutBoundaryEdgesLineType;
                        CuttingBoundaryEdgeReinforcementDrawing.Layer.Value = baseCubeViewData.CutBoundaryEdgesLayer;

                        VisibleBoundaryEdgeReinforcementDrawing.MaterialDependent.Value = baseCubeViewData.VisBoundaryEdgesMaterialDep;
                        VisibleBoundaryEdgeReinforcementDrawing.Pen.Value = baseCubeViewData.VisBoundaryEdgesPen;
                        VisibleBoundaryEdgeReinforcementDrawing.LineType.Value = baseCubeViewData.VisBoundaryEdgesLineType;
                        VisibleBoundaryEdgeReinforcementDrawing.Layer.Value = baseCubeViewData.VisBoundaryEdgesLayer;

                        HiddenBoundaryEdgeReinforcementDrawing.MaterialDependent.Value = baseCubeViewData.HidBoundaryEdgesMaterialDep;
                        HiddenBoundaryEdgeReinforcementDrawing.Pen.Value = baseCubeViewData.HidBoundaryEdgesPen;
                        HiddenBoundaryEdgeReinforcementDrawing.LineType.Value = baseCubeViewData.HidBoundaryEdgesLineType;
                        HiddenBoundaryEdgeReinforcementDrawing.Layer.Value = baseCubeViewData.HidBoundaryEdgesLayer;

                        SketchRepresentationReinforcementDrawing.Pen.Value = baseCubeViewData.SketchPen;
                        SketchRepresentationReinforcementDrawing.LineType.Value = baseCubeViewData.SketchLineType;
                        SketchRepresentationReinforcementDrawing.Layer.Value = baseCubeViewData.SketchLayer;

                        HiddenSketchRepresentationReinforcementDrawing.Pen.Value = baseCubeViewData.HiddenSketchPen;
                        HiddenSketchRepresentationReinforcementDrawing.LineType.Value = baseCubeViewData.HiddenSketchLineType;
                        HiddenSketchRepresentationReinforcementDrawing.Layer.Value = baseCubeViewData.HiddenSketchLayer;

                        // Reinforcement-drawing built-in parts use the other view's representation
                        // and data.
                        ToBuiltInParts(BuiltInPartsReinforcementDrawing, baseGraphicRepresentation, baseCubeViewData);
                        // As in the other branch, the overlap flag comes from the edited view.
                        General.HiddenCuttingFacesMayOverlap.Value = thisCubeViewData.HiddenCuttingFacesMayOverlap;
                    }
                    // EngineersView is stored as an int. The checkbox is true only when it equals
                    // EngineersView.On, so any other stored value reads as off. When the option is
                    // not allowed, the field is not written.
                    if (_engineersViewIsAllowed) General.EngineersView.Value = (thisCubeViewData.EngineersView == (int)EngineersView.On);
                    // Written only when the option is allowed; otherwise the field keeps whatever
                    // value it had.
                    if (_withoutDepthIsAllowed) General.WithoutDepth.Value = thisCubeViewData.WithoutDepth;
                }
                else
                {
                    // Outside correction mode the edited view always feeds the plain groups and
                    // the other view feeds the reinforcement-drawing groups, whatever the stored
                    // reinforcement flag says. General.IsReinforcementDrawing is not written on
                    // this path.
                    CuttingEdge.MaterialDependent.Value = thisCubeViewData.CuttingEdgesMaterialDependent;
                    CuttingEdge.Pen.Value = thisCubeViewData.CuttingEdgesPen;
                    CuttingEdge.LineType.Value = thisCubeViewData.CuttingEdgesLineType;
                    CuttingEdge.Layer.Value = thisCubeViewData.CuttingEdgesLayer;

                    VisibleEdge.MaterialDependent.Value = thisCubeViewData.VisibleEdgesMaterialDependent;
                    VisibleEdge.Pen.Value = thisCubeViewData.VisibleEdgesPen;
                    VisibleEdge.LineType.Value = thisCubeViewData.VisibleEdgesLineType;
                    VisibleEdge.Layer.Value = thisCubeViewData.VisibleEdgesLayer;

                    HiddenEdge.MaterialDependent.Value = thisCubeViewData.HiddenEdgesMaterialDependent;
                    HiddenEdge.Pen.Value = thisCubeViewData.HiddenEdgesPen;
                    HiddenEdge.LineType.Value = thisCubeViewData.HiddenEdgesLineType;
                    HiddenEdge.Layer.Value = thisCubeViewData.HiddenEdgesLayer;

                    HiddenEdgesBehindSectionPlane.MaterialDependent.Value = thisCubeViewData.HidEdgBehSectionPlaneMatDep;
                    HiddenEdgesBehindSectionPlane.Pen.Value = thisCubeViewData.HidEdgBehSectionPlanePen;
                    HiddenEdgesBehindSectionPlane.LineType.Value = thisCubeViewData.HidEdgBehSectionPlaneLineType;
                    HiddenEdgesBehindSectionPlane.Layer.Value = thisCubeViewData.HidEdgBehSectionPlaneLayer;

                    BoundaryEdge.JoinCoplanarFaces.Value = thisCubeViewData.JoinCoplanarFaces;
                    BoundaryEdge.DetectOnSameMaterial.Value = thisCubeViewData.BoundaryEdgesSameMaterial;
                    CuttingBoundaryEdge.MaterialDependent.Value = thisCubeViewData.CutBoundaryEdgesMaterialDep;
                    CuttingBoundaryEdge.Pen.Value = thisCubeViewData.CutBoundaryEdgesPen;
                    CuttingBoundaryEdge.LineType.Value = thisCubeViewData.CutBoundaryEdgesLineType;
                    CuttingBoundaryEdge.Layer.Value = thisCubeViewData.CutBoundaryEdgesLayer;

                    VisibleBoundaryEdge.MaterialDependent.Value = thisCubeViewData.VisBoundaryEdgesMaterialDep;
                    VisibleBoundaryEdge.Pen.Value = thisCubeViewData.VisBoundaryEdgesPen;
                    VisibleBoundaryEdge.LineType.Value = thisCubeViewData.VisBoundaryEdgesLineType;
                    VisibleBoundaryEdge.Layer.Value = thisCubeViewData.VisBoundaryEdgesLayer;

                    HiddenBoundaryEdge.MaterialDependent.Value = thisCubeViewData.HidBoundaryEdgesMaterialDep;
                    HiddenBoundaryEdge.Pen.Value = thisCubeViewData.HidBoundaryEdgesPen;
                    HiddenBoundaryEdge.LineType.Value = thisCubeViewData.HidBoundaryEdgesLineType;
                    HiddenBoundaryEdge.Layer.Value = thisCubeViewData.HidBoundaryEdgesLayer;

                    SketchRepresentation.Pen.Value = thisCubeViewData.SketchPen;
                    SketchRepresentation.LineType.Value = thisCubeViewData.SketchLineType;
                    SketchRepresentation.Layer.Value = thisCubeViewData.SketchLayer;

                    HiddenSketchRepresentation.Pen.Value = thisCubeViewData.HiddenSketchPen;
                    HiddenSketchRepresentation.LineType.Value = thisCubeViewData.HiddenSketchLineType;
                    HiddenSketchRepresentation.Layer.Value = thisCubeViewData.HiddenSketchLayer;

                    // Plain built-in parts use the edited view's representation and data.
                    ToBuiltInParts(BuiltInParts, thisGraphicRepresentation, thisCubeViewData);

                    // The reinforcement-drawing groups take the other view's data.
                    CuttingEdgeReinforcementDrawing.MaterialDependent.Value = baseCubeViewData.CuttingEdgesMaterialDependent;
                    CuttingEdgeReinforcementDrawing.Pen.Value = baseCubeViewData.CuttingEdgesPen;
                    CuttingEdgeReinforcementDrawing.LineType.Value = baseCubeViewData.CuttingEdgesLineType;
                    CuttingEdgeReinforcementDrawing.Layer.Value = baseCubeViewData.CuttingEdgesLayer;

                    VisibleEdgeReinforcementDrawing.MaterialDependent.Value = baseCubeViewData.VisibleEdgesMaterialDependent;
                    VisibleEdgeReinforcementDrawing.Pen.Value = baseCubeViewData.VisibleEdgesPen;
                    VisibleEdgeReinforcementDrawing.LineType.Value = baseCubeViewData.VisibleEdgesLineType;
                    VisibleEdgeReinforcementDrawing.Layer.Value = baseCubeViewData.VisibleEdgesLayer;

                    HiddenEdgeReinforcementDrawing.MaterialDependent.Value = baseCubeViewData.HiddenEdgesMaterialDependent;
                    HiddenEdgeReinforcementDrawing.Pen.Value = baseCubeViewData.HiddenEdgesPen;
                    HiddenEdgeReinforcementDrawing.LineType.Value = baseCubeViewData.HiddenEdgesLineType;
                    HiddenEdgeReinforcementDrawing.Layer.Value = baseCubeViewData.HiddenEdgesLayer;

                    HiddenEdgesBehindSectionPlaneReinfDraw.MaterialDependent.Value = baseCubeViewData.HidEdgBehSectionPlaneMatDep;
                    HiddenEdgesBehindSectionPlaneReinfDraw.Pen.Value = baseCubeViewData.HidEdgBehSectionPlanePen;
                    HiddenEdgesBehindSectionPlaneReinfDraw.LineType.Value = baseCubeViewData.HidEdgBehSectionPlaneLineType;
                    HiddenEdgesBehindSectionPlaneReinfDraw.Layer.Value = baseCubeViewData.HidEdgBehSectionPlaneLayer;

                    BoundaryEdgeReinforcementDrawing.JoinCoplanarFaces.Value = baseCubeViewData.JoinCoplanarFaces;
                    BoundaryEdgeReinforcementDrawing.DetectOnSameMaterial.Value = baseCubeViewData.BoundaryEdgesSameMaterial;
                    CuttingBoundaryEdgeReinforcementDrawing.MaterialDependent.Value = baseCubeViewData.CutBoundaryEdgesMaterialDep;
                    CuttingBoundaryEdgeReinforcementDrawing.Pen.Value = baseCubeViewData.CutBoundaryEdgesPen;
                    CuttingBoundaryEdgeReinforcementDrawing.LineType.Value = baseCubeViewData.CutBoundaryEdgesLineType;
                    CuttingBoundaryEdgeReinforcementDrawing.Layer.Value = baseCubeViewData.CutBoundaryEdgesLayer;

                    VisibleBoundaryEdgeReinforcementDrawing.MaterialDependent.Value = baseCubeViewData.VisBoundaryEdgesMaterialDep;
                    VisibleBoundaryEdgeReinforcementDrawing.Pen.Value = baseCubeViewData.VisBoundaryEdgesPen;
                    VisibleBoundaryEdgeReinforcementDrawing.LineType.Value = baseCubeViewData.VisBoundaryEdgesLineType;
                    VisibleBoundaryEdgeReinforcementDrawing.Layer.Value = baseCubeViewData.VisBoundaryEdgesLayer;

                    HiddenBoundaryEdgeReinforcementDrawing.MaterialDependent.Value = baseCubeViewData.HidBoundaryEdgesMaterialDep;
                    HiddenBoundaryEdgeReinforcementDrawing.Pen.Value = baseCubeViewData.HidBoundaryEdgesPen;
                    HiddenBoundaryEdgeReinforcementDrawing.LineType.Value = baseCubeViewData.HidBoundaryEdgesLineType;
                    HiddenBoundaryEdgeReinforcementDrawing.Layer.Value = baseCubeViewData.HidBoundaryEdgesLayer;

                    SketchRepresentationReinforcementDrawing.Pen.Value = baseCubeViewData.SketchPen;
                    SketchRepresentationReinforcementDrawing.LineType.Value = baseCubeViewData.SketchLineType;
                    SketchRepresentationReinforcementDrawing.Layer.Value = baseCubeViewData.SketchLayer;

                    HiddenSketchRepresentationReinforcementDrawing.Pen.Value = baseCubeViewData.HiddenSketchPen;
                    HiddenSketchRepresentationReinforcementDrawing.LineType.Value = baseCubeViewData.HiddenSketchLineType;
                    HiddenSketchRepresentationReinforcementDrawing.Layer.Value = baseCubeViewData.HiddenSketchLayer;

                    // Reinforcement-drawing built-in parts pair the other view's representation
                    // with its data.
                    ToBuiltInParts(BuiltInPartsReinforcementDrawing, baseGraphicRepresentation, baseCubeViewData);
                    // The overlap flag again comes from the edited view.
                    General.HiddenCuttingFacesMayOverlap.Value = thisCubeViewData.HiddenCuttingFacesMayOverlap;
                }
                // These two run in every mode once a model view exists. In correction mode they
                // repeat the writes made inside that branch with the same expressions, and outside
                // it they are the only place these fields are loaded.
                if (_engineersViewIsAllowed) General.EngineersView.Value = (thisCubeViewData.EngineersView == (int)EngineersView.On);
                if (_withoutDepthIsAllowed) General.WithoutDepth.Value = thisCubeViewData.WithoutDepth;
                // The stored value is turned into its string form and parsed by BoolTo10.Parse,
                // and the boolean result is stored. The conditional operator yields that same
                // boolean.
                General.PreventDuplicateCoordinates.Value = BoolTo10.Parse(thisCubeViewData.PreventDuplicateCoordinates.ToString()) ? true : false;
                // Limit line settings come only from the edited view, in every mode.
                LimitLines.ShowLimitLines.Value = thisCubeViewData.ShowLimitLines;
                LimitLines.Pen.Value = thisCubeViewData.LimitLinesPen;
                LimitLines.LineType.Value = thisCubeViewData.LimitLinesLineType;
                LimitLines.Layer.Value = thisCubeViewData.LimitLinesLayer;
                LimitLines.LinesOverlap.Value = thisCubeViewData.LimitLinesOverlap;

                // The template list is fetched on each call. Each annotation's file field stores a
                // position in this array, so the index only means something against this same
                // ordering.
                string[] templatenames;
                Strakon.GetAnnotationTemplateNames(out templatenames);
                // i tracks the array position alongside foreach and is incremented after all three
                // tests, so a match on the first entry stores 0.
                int i = 0;
                foreach (string name in templatenames)
                {
                    // Each entry is reduced to its file name without directory or final extension,
                    // then compared with an ordinal, case-sensitive Equals. With entries
                    // "dir\Std.tpl" and "dir\Walls.tpl" and a stored name "Walls", the field
                    // becomes 1. A name that matches nothing leaves the field unchanged. If two
                    // entries reduce to the same name, the later index wins because the loop never
                    // stops early. The stored name is the receiver of Equals, so it must be
                    // non-null whenever the list has entries.
                    if (thisCubeViewData.AnnotationTemplateName.Equals(Path.GetFileNameWithoutExtension(name)))
                    {
                        Annotation.AnnotationFile.Value = i;
                    }
                    // The object annotation tests its own stored name against the same entry
                    // independently; one entry can set more than one of the three fields.
                    if (thisCubeViewData.ObjAnnotationTemplateName.Equals(Path.GetFileNameWithoutExtension(name)))
                    {
                        AnnotationObjects.AnnotationFile.Value = i;
                    }
                    // The room annotation follows the same matching rule with its own stored name.
                    if (thisCubeViewData.RoomAnnotationTemplateName.Equals(Path.GetFileNameWithoutExtension(name)))
                    {
                        AnnotationRooms.AnnotationFile.Value = i;
                    }
                    // Advanced once per entry, so i always equals the index of the entry just
                    // tested.
                    i++;
                }

                // General annotation settings. Visibility, model reference, font, colour, height
                // and layer come directly from the data.
                Annotation.Visible.Value = thisCubeViewData.AnnotationEnabled;
                Annotation.IntegrateModelReference.Value = thisCubeViewData.AnnotationIntegrateModelRef;
                Annotation.TextFont.Value = thisCubeViewData.AnnotationTextFont;
                Annotation.TextColor.Value = thisCubeViewData.AnnotationTextColor;
                Annotation.TextHeight.Value = thisCubeViewData.AnnotationTextHeight;
                // Angle, border type, pen, line type and text distance come from the Border
                // sub-record rather than top-level members.
                Annotation.Angle.Value = thisCubeViewData.Border.Angle;
                Annotation.BorderType.Value = thisCubeViewData.Border.Type;
                Annotation.BorderPen.Value = thisCubeViewData.Border.Pen;
                Annotation.BorderLineType.Value = thisCubeViewData.Border.LineType;
                Annotation.TextBorderDistance.Value = thisCubeViewData.Border.Distance;
                // The marking line switch is the Enabled flag of the Marker sub-record.
                Annotation.MarkingLine.Value = thisCubeViewData.Marker.Enabled;
                Annotation.Layer.Value = thisCubeViewData.AnnotationTextLayer;

                // Object annotation mirrors the block above using the Obj-prefixed members,
                // ObjBorder and ObjMarker.
                AnnotationObjects.Visible.Value = thisCubeViewData.ObjAnnotationEnabled;
                AnnotationObjects.IntegrateModelReference.Value = thisCubeViewData.ObjAnnotationIntegrateModelRef;
                AnnotationObjects.TextFont.Value = thisCubeViewData.ObjAnnotationTextFont;
                AnnotationObjects.TextColor.Value = thisCubeViewData.ObjAnnotationTextColor;
                AnnotationObjects.TextHeight.Value = thisCubeViewData.ObjAnnotationTextHeight;
                AnnotationObjects.Angle.Value = thisCubeViewData.ObjBorder.Angle;
                AnnotationObjects.BorderType.Value = thisCubeViewData.ObjBorder.Type;
                AnnotationObjects.BorderPen.Value = thisCubeViewData.ObjBorder.Pen;
                AnnotationObjects.BorderLineType.Value = thisCubeViewData.ObjBorder.LineType;
                AnnotationObjects.TextBorderDistance.Value = thisCubeViewData.ObjBorder.Distance;
                AnnotationObjects.MarkingLine.Value = thisCubeViewData.ObjMarker.Enabled;
                AnnotationObjects.Layer.Value = thisCubeViewData.ObjAnnotationTextLayer;

                // Room annotation does the same with the Room-prefixed members, RoomBorder and
                // RoomMarker.
                AnnotationRooms.Visible.Value = thisCubeViewData.RoomAnnotationEnabled;
                AnnotationRooms.IntegrateModelReference.Value = thisCubeViewData.RoomAnnotationIntegrateModelRef;
                AnnotationRooms.TextFont.Value = thisCubeViewData.RoomAnnotationTextFont;
                AnnotationRooms.TextColor.Value = thisCubeViewData.RoomAnnotationTextColor;
                AnnotationRooms.TextHeight.Value = thisCubeViewData.RoomAnnotationTextHeight;
                AnnotationRooms.Angle.Value = thisCubeViewData.RoomBorder.Angle;
                AnnotationRooms.BorderType.Value = thisCubeViewData.RoomBorder.Type;
                AnnotationRooms.BorderPen.Value = thisCubeViewData.RoomBorder.Pen;
                AnnotationRooms.BorderLineType.Value = thisCubeViewData.RoomBorder.LineType;
                AnnotationRooms.TextBorderDistance.Value = thisCubeViewData.RoomBorder.Distance;
                AnnotationRooms.MarkingLine.Value = thisCubeViewData.RoomMarker.Enabled;
                AnnotationRooms.Layer.Value = thisCubeViewData.RoomAnnotationTextLayer;

                // Built-in part annotation gets no template index from the loop above; all its
                // settings come from the Bip-prefixed members.
                AnnotationBuildInParts.IntegrateModelReference.Value = thisCubeViewData.BipAnnotationIntegrateModelRef;
                AnnotationBuildInParts.Visible.Value = thisCubeViewData.BipAnnotationEnabled;
                AnnotationBuildInParts.TextFont.Value = thisCubeViewData.BipAnnotationTextFont;
                AnnotationBuildInParts.TextColor.Value = thisCubeViewData.BipAnnotationTextColor;
                AnnotationBuildInParts.TextHeight.Value = thisCubeViewData.BipAnnotationTextHeight;
                AnnotationBuildInParts.Angle.Value = thisCubeViewData.BipBorder.Angle;
                // Here the border type feeds PositionSymbol instead of a BorderType field, unlike
                // the other three annotation groups.
                AnnotationBuildInParts.PositionSymbol.Value = thisCubeViewData.BipBorder.Type;
                AnnotationBuildInParts.BorderPen.Value = thisCubeViewData.BipBorder.Pen;
                AnnotationBuildInParts.BorderLineType.Value = thisCubeViewData.BipBorder.LineType;
                AnnotationBuildInParts.TextBorderDistance.Value = thisCubeViewData.BipBorder.Distance;
                AnnotationBuildInParts.MarkingLine.Value = thisCubeViewData.BipMarker.Enabled;
                AnnotationBuildInParts.Layer.Value = thisCubeViewData.BipAnnotationTextLayer;

                // The reinforcement source switch and the 3D rebar and mesh reference pens, line
                // types and layers are read from the edited view in every mode.
                General.ReinforcementOnlyFromModelRef.Value = thisCubeViewData.ReinforcementOnlyFromModelRef;
                Rebar3dReferences.Pen.Value = thisCubeViewData.Rebar3dReferencesPen;
                Rebar3dReferences.LineType.Value = thisCubeViewData.Rebar3dReferencesLineType;
                Rebar3dReferences.Layer.Value = thisCubeViewData.Rebar3dReferencesLayer;
                Mesh3dReferences.Pen.Value = thisCubeViewData.Mesh3dReferencesPen;
                Mesh3dReferences.LineType.Value = thisCubeViewData.Mesh3dReferencesLineType;
                Mesh3dReferences.Layer.Value = thisCubeViewData.Mesh3dReferencesLayer;

                // Face display and recursive flex-part annotation switches always come from the
                // edited view.
                General.ShowVisibleFaces.Value = thisCubeViewData.ShowVisibleFaces;
                General.ShowHiddenCuttingFaces.Value = thisCubeViewData.ShowHiddenCuttingFaces;
                General.AnnotateFlexPartsRecursive.Value = thisCubeViewData.AnnotateFlexPartsRecursive;
                // Outside correction mode this setting is always loaded. In correction mode it is
                // loaded only when _mode is 14; otherwise the field keeps its value.
                if (!IsCorrectionMode() || _mode == 14)
                    General.UseOriginalViewHiddenlinerConfig.Value = thisCubeViewData.UseOriginalViewHiddenlinerConfig;

                // Opening symbolics use one pen and layer with separate line types for visible,
                // hidden and behind-section-plane edges.
                OpeningsSymbolics.ShowSymbolics.Value = thisCubeViewData.ShowSymbolics;
                OpeningsSymbolics.SymbolicsPen.Value = thisCubeViewData.SymbolicsPen;
                OpeningsSymbolics.VisSymbolicEdgesLineType.Value = thisCubeViewData.VisSymbolicEdgesLineType;
                OpeningsSymbolics.HidSymbolicEdgesLineType.Value = thisCubeViewData.HidSymbolicEdgesLineType;
                OpeningsSymbolics.HidBehSectionPlaneSymbolicLineType.Value = thisCubeViewData.HidBehSectionPlaneSymbolicLineType;
                OpeningsSymbolics.SymbolicsLayer.Value = thisCubeViewData.SymbolicsLayer;

                // Wall-opening shadow settings, including its distance, come from the
                // ShadowWallopening members.
                ShadowWallopeningSymbolics.ShowShadow.Value = thisCubeViewData.ShowShadowWallopening;
                ShadowWallopeningSymbolics.Pen.Value = thisCubeViewData.ShadowWallopeningPen;
                ShadowWallopeningSymbolics.LineType.Value = thisCubeViewData.ShadowWallopeningVisEdgesLineType;
                ShadowWallopeningSymbolics.Distance.Value = thisCubeViewData.ShadowWallopeningDistance;
                ShadowWallopeningSymbolics.Layer.Value = thisCubeViewData.ShadowWallopeningLayer;

                // Architectural object symbolics read the ArchitecturalObject members, with the
                // visible-edge line type as the group's line type.
                ArchitecturalObjectSymbolics.ShowSymbolics.Value = thisCubeViewData.ShowArchitecturalObject;
                ArchitecturalObjectSymbolics.Pen.Value = thisCubeViewData.ArchitecturalObjectPen;
                ArchitecturalObjectSymbolics.LineType.Value = thisCubeViewData.ArchitecturalObjectVisEdgesLineType;
                ArchitecturalObjectSymbolics.Layer.Value = thisCubeViewData.ArchitecturalObjectLayer;

                // Surface-edge and edge-quality symbol switches are read from the edited view.
                General.ShowSurfaceEdgeSymbols.Value = thisCubeViewData.ShowSurfaceEdgeSymbols;
                General.ShowEdgeQualitySymbols.Value = thisCubeViewData.ShowEdgeQualitySymbols;

                // Outside correction mode, all three scale slots come from cubeviewdatascale. In
                // correction mode only the scale 2 fields are written, from single values in the
                // edited view. The scale 1 and 3 fields are then left untouched, and
                // cubeviewdatascale is not read at all.
                if (!IsCorrectionMode())
                {
                    // The obscured-edges fields take the hidden-line mode of each scale slot.
                    General.ShowObscuredEdgesInScale1.Value = cubeviewdatascale.HiddenLineModeInScale1;
                    General.ShowObscuredEdgesInScale2.Value = cubeviewdatascale.HiddenLineModeInScale2;
                    General.ShowObscuredEdgesInScale3.Value = cubeviewdatascale.HiddenLineModeInScale3;
                    // Hatch visibility per scale slot.
                    General.ShowHatchInScale1.Value = cubeviewdatascale.ShowHatchInScale1;
                    General.ShowHatchInScale2.Value = cubeviewdatascale.ShowHatchInScale2;
                    General.ShowHatchInScale3.Value = cubeviewdatascale.ShowHatchInScale3;
                    // Each centroid group gets six settings: draw flag, pen, line type, layer,
                    // size and angle, and the InScale suffix on both sides names the slot.
                    CentroidInScale1.DrawCentroid.Value = cubeviewdatascale.DrawCentroidInScale1;
                    CentroidInScale1.Pen.Value = cubeviewdatascale.CentroidPenInScale1;
                    CentroidInScale1.LineType.Value = cubeviewdatascale.CentroidLineTypeInScale1;
                    CentroidInScale1.Layer.Value = cubeviewdatascale.CentroidLayerInScale1;
                    CentroidInScale1.Size.Value = cubeviewdatascale.CentroidSizeInScale1;
                    CentroidInScale1.Angle.Value = cubeviewdatascale.CentroidAngleInScale1;
                    // Same six centroid settings for scale slot 2.
                    CentroidInScale2.DrawCentroid.Value = cubeviewdatascale.DrawCentroidInScale2;
                    CentroidInScale2.Pen.Value = cubeviewdatascale.CentroidPenInScale2;
                    CentroidInScale2.LineType.Value = cubeviewdatascale.CentroidLineTypeInScale2;
                    CentroidInScale2.Layer.Value = cubeviewdatascale.CentroidLayerInScale2;
                    CentroidInScale2.Size.Value = cubeviewdatascale.CentroidSizeInScale2;
                    CentroidInScale2.Angle.Value = cubeviewdatascale.CentroidAngleInScale2;
                    // Same six centroid settings for scale slot 3.
                    CentroidInScale3.DrawCentroid.Value = cubeviewdatascale.DrawCentroidInScale3;
                    CentroidInScale3.Pen.Value = cubeviewdatascale.CentroidPenInScale3;
                    CentroidInScale3.LineType.Value = cubeviewdatascale.CentroidLineTypeInScale3;
                    CentroidInScale3.Layer.Value = cubeviewdatascale.CentroidLayerInScale3;
                    CentroidInScale3.Size.Value = cubeviewdatascale.CentroidSizeInScale3;
                    CentroidInScale3.Angle.Value = cubeviewdatascale.CentroidAngleInScale3;
                }
                else
                {
                    // The edited view holds one hidden-line mode, one hatch flag and one centroid
                    // set, and they are loaded into the scale 2 slot.
                    General.ShowObscuredEdgesInScale2.Value = thisCubeViewData.HiddenLineMode;
                    General.ShowHatchInScale2.Value = thisCubeViewData.ShowHatchInScale;
                    // The centroid settings use the unsuffixed members of the view data, with the
                    // same six settings as the scale branches.
                    CentroidInScale2.DrawCentroid.Value = thisCubeViewData.DrawCentroid;
                    CentroidInScale2.Pen.Value = thisCubeViewData.CentroidPen;
                    CentroidInScale2.LineType.Value = thisCubeViewData.CentroidLineType;
                    CentroidInScale2.Layer.Value = thisCubeViewData.CentroidLayer;
                    CentroidInScale2.Size.Value = thisCubeViewData.CentroidSize;
                    CentroidInScale2.Angle.Value = thisCubeViewData.CentroidAngle;
                }
                // Runs last and only when a model view exists. It receives the edited view by ref,
                // so it is allowed to change the caller's mvData after all other fields are
                // loaded.
                SetOpeningsInWallPlanViewsValues(ref mvData);
            }
        }
    }
}
