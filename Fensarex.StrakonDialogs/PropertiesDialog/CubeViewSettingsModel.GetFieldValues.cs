/*
 * Copies the values of the cube view properties dialog into the CubeViewData of two model views
 * and into a per-scale settings object. It then passes newly built graphic representations to
 * Strakon.SetGraphicRepresentation and ends with GetOpeningsInWallPlanViews. Nothing is written
 * unless HasModelView() returns true. Outside correction mode each model view gets its own edge
 * style set and all three scale slots are filled. In correction mode the edge properties go only
 * into the first model view's data, the IsReinforcementDrawing field picks which set is used, and
 * the scale-2 fields feed the single-scale properties.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;
using System;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public partial class CubeViewSettingsModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Reads the dialog's field groups (General, LimitLines, the Annotation groups, the edge
        /// groups and others) and writes them into cubeViewData, taken from mvData, and
        /// cubeViewDataReinforcementDrawing, taken from mvData2. The scale settings go into
        /// cubeviewdatascale. The method returns nothing, so its results leave only through these
        /// arguments and the SetGraphicRepresentation calls. mvData and mvData2 must not be null,
        /// because their CubeViewData is read before the HasModelView() guard.
        /// </summary>
        private void GetFieldValues(ModelView mvData, CubeViewDataScale cubeviewdatascale, ModelView mvData2)
        {
            // Later assignments write to this local. The checks at the ends of the correction-mode
            // branches read mvData.CubeViewData directly instead.
            CubeViewData cubeViewData = mvData.CubeViewData;
            // Outside correction mode this second data object receives the ...ReinforcementDrawing
            // edge groups. In correction mode it is passed only to FromBuiltInParts.
            CubeViewData cubeViewDataReinforcementDrawing = mvData2.CubeViewData;
            // With no model view the method returns without writing to any argument.
            if (HasModelView())
            {
                // Each of these two new representations is handed only to FromBuiltInParts before
                // it reaches SetGraphicRepresentation. Its contents at that point therefore come
                // from its constructor and that call.
                GraphicRepresentation graphicRepresentation = new GraphicRepresentation();
                GraphicRepresentation graphicRepresentation2 = new GraphicRepresentation();
                // BoolTo10 turns the boolean into text, and int.Parse converts it back. int.Parse
                // throws FormatException if that text is not an integer. The EngineersView line
                // below gets its 1 or 0 from a conditional instead.
                cubeViewData.PreventDuplicateCoordinates = int.Parse(BoolTo10.ToString(General.PreventDuplicateCoordinates.Value));
                // EngineersView and WithoutDepth are written only when their allow flags are set.
                // Otherwise the value already held in the data is kept, so a disallowed option
                // never overwrites a stored setting.
                if (_engineersViewIsAllowed)
                {
                    cubeViewData.EngineersView = (General.EngineersView.Value ? 1 : 0);
                }

                if (_withoutDepthIsAllowed)
                {
                    cubeViewData.WithoutDepth = General.WithoutDepth.Value;
                }

                // The limit-line settings, like everything up to the correction-mode split, are
                // written in every mode.
                cubeViewData.ShowLimitLines = LimitLines.ShowLimitLines.Value;
                cubeViewData.LimitLinesPen = LimitLines.Pen.Value;
                cubeViewData.LimitLinesLineType = LimitLines.LineType.Value;
                cubeViewData.LimitLinesLayer = LimitLines.Layer.Value;
                // The overlap is cast to int. If the field holds a floating value, the fraction is
                // dropped toward zero: 2.7 becomes 2 and -2.7 becomes -2.
                cubeViewData.LimitLinesOverlap = (int)LimitLines.LinesOverlap.Value;
                // Four annotation groups follow with the same order of properties. Annotation
                // writes the unprefixed properties plus Border and Marker, AnnotationObjects
                // writes the Obj ones, AnnotationRooms the Room ones and AnnotationBuildInParts
                // the Bip ones. Keep the groups parallel when adding a property.
                cubeViewData.AnnotationEnabled = Annotation.Visible.Value;
                // The template name stored is the field's displayed value converted to text, not
                // its Value. A null display value would make ToString throw
                // NullReferenceException.
                cubeViewData.AnnotationTemplateName = Annotation.AnnotationFile.GetValueToDisplay().ToString();
                cubeViewData.AnnotationIntegrateModelRef = Annotation.IntegrateModelReference.Value;
                cubeViewData.AnnotationTextFont = Annotation.TextFont.Value;
                cubeViewData.AnnotationTextColor = Annotation.TextColor.Value;
                cubeViewData.AnnotationTextHeight = Annotation.TextHeight.Value;
                cubeViewData.Border.Angle = Annotation.Angle.Value;
                cubeViewData.Border.Type = Annotation.BorderType.Value;
                cubeViewData.Border.Pen = Annotation.BorderPen.Value;
                cubeViewData.Border.LineType = Annotation.BorderLineType.Value;
                cubeViewData.Border.Distance = Annotation.TextBorderDistance.Value;
                // The marker only gets its Enabled flag from the dialog. The other Marker members
                // are left as they are, and the same holds for ObjMarker, RoomMarker and
                // BipMarker.
                cubeViewData.Marker.Enabled = Annotation.MarkingLine.Value;
                cubeViewData.AnnotationTextLayer = Annotation.Layer.Value;
                cubeViewData.ObjAnnotationEnabled = AnnotationObjects.Visible.Value;
                cubeViewData.ObjAnnotationTemplateName = AnnotationObjects.AnnotationFile.GetValueToDisplay().ToString();
                cubeViewData.ObjAnnotationIntegrateModelRef = AnnotationObjects.IntegrateModelReference.Value;
                cubeViewData.ObjAnnotationTextFont = AnnotationObjects.TextFont.Value;
                cubeViewData.ObjAnnotationTextColor = AnnotationObjects.TextColor.Value;
                cubeViewData.ObjAnnotationTextHeight = AnnotationObjects.TextHeight.Value;
                cubeViewData.ObjBorder.Angle = AnnotationObjects.Angle.Value;
                cubeViewData.ObjBorder.Type = AnnotationObjects.BorderType.Value;
                cubeViewData.ObjBorder.Pen = AnnotationObjects.BorderPen.Value;
                cubeViewData.ObjBorder.LineType = AnnotationObjects.BorderLineType.Value;
                cubeViewData.ObjBorder.Distance = AnnotationObjects.TextBorderDistance.Value;
                cubeViewData.ObjMarker.Enabled = AnnotationObjects.MarkingLine.Value;
                cubeViewData.ObjAnnotationTextLayer = AnnotationObjects.Layer.Value;
                cubeViewData.RoomAnnotationEnabled = AnnotationRooms.Visible.Value;
                cubeViewData.RoomAnnotationTemplateName = AnnotationRooms.AnnotationFile.GetValueToDisplay().ToString();
                cubeViewData.RoomAnnotationIntegrateModelRef = AnnotationRooms.IntegrateModelReference.Value;
                cubeViewData.RoomAnnotationTextFont = AnnotationRooms.TextFont.Value;
                cubeViewData.RoomAnnotationTextColor = AnnotationRooms.TextColor.Value;
                cubeViewData.RoomAnnotationTextHeight = AnnotationRooms.TextHeight.Value;
                cubeViewData.RoomBorder.Angle = AnnotationRooms.Angle.Value;
                cubeViewData.RoomBorder.Type = AnnotationRooms.BorderType.Value;
                cubeViewData.RoomBorder.Pen = AnnotationRooms.BorderPen.Value;
                cubeViewData.RoomBorder.LineType = AnnotationRooms.BorderLineType.Value;
                cubeViewData.RoomBorder.Distance = AnnotationRooms.TextBorderDistance.Value;
                cubeViewData.RoomMarker.Enabled = AnnotationRooms.MarkingLine.Value;
                cubeViewData.RoomAnnotationTextLayer = AnnotationRooms.Layer.Value;
                // The built-in-parts group sets no template name. Its border type comes from
                // PositionSymbol rather than a BorderType field, unlike the three groups above.
                cubeViewData.BipAnnotationEnabled = AnnotationBuildInParts.Visible.Value;
                cubeViewData.BipAnnotationIntegrateModelRef = AnnotationBuildInParts.IntegrateModelReference.Value;
                cubeViewData.BipAnnotationTextFont = AnnotationBuildInParts.TextFont.Value;
                cubeViewData.BipAnnotationTextColor = AnnotationBuildInParts.TextColor.Value;
                cubeViewData.BipAnnotationTextHeight = AnnotationBuildInParts.TextHeight.Value;
                cubeViewData.BipBorder.Angle = AnnotationBuildInParts.Angle.Value;
                cubeViewData.BipBorder.Type = AnnotationBuildInParts.PositionSymbol.Value;
                cubeViewData.BipBorder.Pen = AnnotationBuildInParts.BorderPen.Value;
                cubeViewData.BipBorder.LineType = AnnotationBuildInParts.BorderLineType.Value;
                cubeViewData.BipBorder.Distance = AnnotationBuildInParts.TextBorderDistance.Value;
                cubeViewData.BipMarker.Enabled = AnnotationBuildInParts.MarkingLine.Value;
                cubeViewData.BipAnnotationTextLayer = AnnotationBuildInParts.Layer.Value;
                // This run, down to the correction-mode test, covers the reinforcement and mesh
                // reference lines, visible and hidden cutting faces, opening, shadow and
                // architectural-object symbolics, and several General flags. All of these reach
                // cubeViewData in both modes.
                cubeViewData.ReinforcementOnlyFromModelRef = General.ReinforcementOnlyFromModelRef.Value;
                cubeViewData.Rebar3dReferencesPen = Rebar3dReferences.Pen.Value;
                cubeViewData.Rebar3dReferencesLineType = Rebar3dReferences.LineType.Value;
                cubeViewData.Rebar3dReferencesLayer = Rebar3dReferences.Layer.Value;
                cubeViewData.Mesh3dReferencesPen = Mesh3dReferences.Pen.Value;
                cubeViewData.Mesh3dReferencesLineType = Mesh3dReferences.LineType.Value;
                cubeViewData.Mesh3dReferencesLayer = Mesh3dReferences.Layer.Value;
                cubeViewData.ShowVisibleFaces = General.ShowVisibleFaces.Value;
                cubeViewData.ShowHiddenCuttingFaces = General.ShowHiddenCuttingFaces.Value;
                cubeViewData.ShowSymbolics = OpeningsSymbolics.ShowSymbolics.Value;
                cubeViewData.SymbolicsPen = OpeningsSymbolics.SymbolicsPen.Value;
                cubeViewData.VisSymbolicEdgesLineType = OpeningsSymbolics.VisSymbolicEdgesLineType.Value;
                cubeViewData.HidSymbolicEdgesLineType = OpeningsSymbolics.HidSymbolicEdgesLineType.Value;
                cubeViewData.HidBehSectionPlaneSymbolicLineType = OpeningsSymbolics.HidBehSectionPlaneSymbolicLineType.Value;
                cubeViewData.SymbolicsLayer = OpeningsSymbolics.SymbolicsLayer.Value;
                // The shadow distance is copied without a cast, unlike the limit-line overlap and
                // the centroid size and angle.
                cubeViewData.ShowShadowWallopening = ShadowWallopeningSymbolics.ShowShadow.Value;
                cubeViewData.ShadowWallopeningPen = ShadowWallopeningSymbolics.Pen.Value;
                cubeViewData.ShadowWallopeningVisEdgesLineType = ShadowWallopeningSymbolics.LineType.Value;
                cubeViewData.ShadowWallopeningDistance = ShadowWallopeningSymbolics.Distance.Value;
                cubeViewData.ShadowWallopeningLayer = ShadowWallopeningSymbolics.Layer.Value;
                cubeViewData.ShowArchitecturalObject = ArchitecturalObjectSymbolics.ShowSymbolics.Value;
                cubeViewData.ArchitecturalObjectPen = ArchitecturalObjectSymbolics.Pen.Value;
                cubeViewData.ArchitecturalObjectVisEdgesLineType = ArchitecturalObjectSymbolics.LineType.Value;
                cubeViewData.ArchitecturalObjectLayer = ArchitecturalObjectSymbolics.Layer.Value;
                cubeViewData.HiddenCuttingFacesMayOverlap = General.HiddenCuttingFacesMayOverlap.Value;
                cubeViewData.ShowSurfaceEdgeSymbols = General.ShowSurfaceEdgeSymbols.Value;
                cubeViewData.ShowEdgeQualitySymbols = General.ShowEdgeQualitySymbols.Value;
                cubeViewData.AnnotateFlexPartsRecursive = General.AnnotateFlexPartsRecursive.Value;
                // Outside correction mode this flag is always written. Inside correction mode it
                // is written only when _mode equals 14; for any other mode the stored value stays.
                if (!IsCorrectionMode() || _mode == 14)
                {
                    cubeViewData.UseOriginalViewHiddenlinerConfig = General.UseOriginalViewHiddenlinerConfig.Value;
                }

                // Outside correction mode the two model views are styled separately. cubeViewData
                // gets the plain groups (CuttingEdge, VisibleEdge, HiddenEdge, the boundary and
                // sketch groups), and cubeViewDataReinforcementDrawing gets the matching
                // ...ReinforcementDrawing groups. Each data object is paired with its own
                // representation.
                if (!IsCorrectionMode())
                {
                    cubeViewData.CuttingEdgesMaterialDependent = CuttingEdge.MaterialDependent.Value;
                    cubeViewData.CuttingEdgesPen = CuttingEdge.Pen.Value;
                    cubeViewData.CuttingEdgesLineType = CuttingEdge.LineType.Value;
                    cubeViewData.CuttingEdgesLayer = CuttingEdge.Layer.Value;
                    cubeViewData.VisibleEdgesMaterialDependent = VisibleEdge.MaterialDependent.Value;
                    cubeViewData.VisibleEdgesPen = VisibleEdge.Pen.Value;
                    cubeViewData.VisibleEdgesLineType = VisibleEdge.LineType.Value;
                    cubeViewData.VisibleEdgesLayer = VisibleEdge.Layer.Value;
                    cubeViewData.HiddenEdgesMaterialDependent = HiddenEdge.MaterialDependent.Value;
                    cubeViewData.HiddenEdgesPen = HiddenEdge.Pen.Value;
                    cubeViewData.HiddenEdgesLineType = HiddenEdge.LineType.Value;
                    cubeViewData.HiddenEdgesLayer = HiddenEdge.Layer.Value;
                    cubeViewData.HidEdgBehSectionPlaneMatDep = HiddenEdgesBehindSectionPlane.MaterialDependent.Value;
                    cubeViewData.HidEdgBehSectionPlanePen = HiddenEdgesBehindSectionPlane.Pen.Value;
                    cubeViewData.HidEdgBehSectionPlaneLineType = HiddenEdgesBehindSectionPlane.LineType.Value;
                    cubeViewData.HidEdgBehSectionPlaneLayer = HiddenEdgesBehindSectionPlane.Layer.Value;
                    cubeViewData.JoinCoplanarFaces = BoundaryEdge.JoinCoplanarFaces.Value;
                    cubeViewData.BoundaryEdgesSameMaterial = BoundaryEdge.DetectOnSameMaterial.Value;
                    cubeViewData.CutBoundaryEdgesMaterialDep = CuttingBoundaryEdge.MaterialDependent.Value;
                    cubeViewData.CutBoundaryEdgesPen = CuttingBoundaryEdge.Pen.Value;
                    cubeViewData.CutBoundaryEdgesLineType = CuttingBoundaryEdge.LineType.Value;
                    cubeViewData.CutBoundaryEdgesLayer = CuttingBoundaryEdge.Layer.Value;
                    cubeViewData.VisBoundaryEdgesMaterialDep = VisibleBoundaryEdge.MaterialDependent.Value;
                    cubeViewData.VisBoundaryEdgesPen = VisibleBoundaryEdge.Pen.Value;
                    cubeViewData.VisBoundaryEdgesLineType = VisibleBoundaryEdge.LineType.Value;
                    cubeViewData.VisBoundaryEdgesLayer = VisibleBoundaryEdge.Layer.Value;
                    cubeViewData.HidBoundaryEdgesMaterialDep = HiddenBoundaryEdge.MaterialDependent.Value;
                    cubeViewData.HidBoundaryEdgesPen = HiddenBoundaryEdge.Pen.Value;
                    cubeViewData.HidBoundaryEdgesLineType = HiddenBoundaryEdge.LineType.Value;
                    cubeViewData.HidBoundaryEdgesLayer = HiddenBoundaryEdge.Layer.Value;
                    cubeViewData.SketchPen = SketchRepresentation.Pen.Value;
                    cubeViewData.SketchLineType = SketchRepresentation.LineType.Value;
                    cubeViewData.SketchLayer = SketchRepresentation.Layer.Value;
                    cubeViewData.HiddenSketchPen = HiddenSketchRepresentation.Pen.Value;
                    cubeViewData.HiddenSketchLineType = HiddenSketchRepresentation.LineType.Value;
                    cubeViewData.HiddenSketchLayer = HiddenSketchRepresentation.Layer.Value;
                    // Pairs the plain BuiltInParts group with graphicRepresentation and
                    // cubeViewData. graphicRepresentation is later given to mvData.
                    FromBuiltInParts(BuiltInParts, graphicRepresentation, cubeViewData);
                    // This block mirrors the one above property for property. It reads the
                    // ...ReinforcementDrawing groups and HiddenEdgesBehindSectionPlaneReinfDraw
                    // and writes them to the second model view's data, so a new edge property
                    // needs an entry in both blocks and in both correction-mode branches.
                    cubeViewDataReinforcementDrawing.CuttingEdgesMaterialDependent = CuttingEdgeReinforcementDrawing.MaterialDependent.Value;
                    cubeViewDataReinforcementDrawing.CuttingEdgesPen = CuttingEdgeReinforcementDrawing.Pen.Value;
                    cubeViewDataReinforcementDrawing.CuttingEdgesLineType = CuttingEdgeReinforcementDrawing.LineType.Value;
                    cubeViewDataReinforcementDrawing.CuttingEdgesLayer = CuttingEdgeReinforcementDrawing.Layer.Value;
                    cubeViewDataReinforcementDrawing.VisibleEdgesMaterialDependent = VisibleEdgeReinforcementDrawing.MaterialDependent.Value;
                    cubeViewDataReinforcementDrawing.VisibleEdgesPen = VisibleEdgeReinforcementDrawing.Pen.Value;
                    cubeViewDataReinforcementDrawing.VisibleEdgesLineType = VisibleEdgeReinforcementDrawing.LineType.Value;
                    cubeViewDataReinforcementDrawing.VisibleEdgesLayer = VisibleEdgeReinforcementDrawing.Layer.Value;
                    cubeViewDataReinforcementDrawing.HiddenEdgesMaterialDependent = HiddenEdgeReinforcementDrawing.MaterialDependent.Value;
                    cubeViewDataReinforcementDrawing.HiddenEdgesPen = HiddenEdgeReinforcementDrawing.Pen.Value;
                    cubeViewDataReinforcementDrawing.HiddenEdgesLineType = HiddenEdgeReinforcementDrawing.LineType.Value;
                    cubeViewDataReinforcementDrawing.HiddenEdgesLayer = HiddenEdgeReinforcementDrawing.Layer.Value;
                    cubeViewDataReinforcementDrawing.HidEdgBehSectionPlaneMatDep = HiddenEdgesBehindSectionPlaneReinfDraw.MaterialDependent.Value;
                    cubeViewDataReinforcementDrawing.HidEdgBehSectionPlanePen = HiddenEdgesBehindSectionPlaneReinfDraw.Pen.Value;
                    cubeViewDataReinforcementDrawing.HidEdgBehSectionPlaneLineType = HiddenEdgesBehindSectionPlaneReinfDraw.LineType.Value;
                    cubeViewDataReinforcementDrawing.HidEdgBehSectionPlaneLayer = HiddenEdgesBehindSectionPlaneReinfDraw.Layer.Value;
                    cubeViewDataReinforcementDrawing.JoinCoplanarFaces = BoundaryEdgeReinforcementDrawing.JoinCoplanarFaces.Value;
                    cubeViewDataReinforcementDrawing.BoundaryEdgesSameMaterial = BoundaryEdgeReinforcementDrawing.DetectOnSameMaterial.Value;
                    cubeViewDataReinforcementDrawing.CutBoundaryEdgesMaterialDep = CuttingBoundaryEdgeReinforcementDrawing.MaterialDependent.Value;
                    cubeViewDataReinforcementDrawing.CutBoundaryEdgesPen = CuttingBoundaryEdgeReinforcementDrawing.Pen.Value;
                    cubeViewDataReinforcementDrawing.CutBoundaryEdgesLineType = CuttingBoundaryEdgeReinforcementDrawing.LineType.Value;
                    cubeViewDataReinforcementDrawing.CutBoundaryEdgesLayer = CuttingBoundaryEdgeReinforcementDrawing.Layer.Value;
                    cubeViewDataReinforcementDrawing.VisBoundaryEdgesMaterialDep = VisibleBoundaryEdgeReinforcementDrawing.MaterialDependent.Value;
                    cubeViewDataReinforcementDrawing.VisBoundaryEdgesPen = VisibleBoundaryEdgeReinforcementDrawing.Pen.Value;
                    cubeViewDataReinforcementDrawing.VisBoundaryEdgesLineType = VisibleBoundaryEdgeReinforcementDrawing.LineType.Value;
                    cubeViewDataReinforcementDrawing.VisBoundaryEdgesLayer = VisibleBoundaryEdgeReinforcementDrawing.Layer.Value;
                    cubeViewDataReinforcementDrawing.HidBoundaryEdgesMaterialDep = HiddenBoundaryEdgeReinforcementDrawing.MaterialDependent.Value;
                    cubeViewDataReinforcementDrawing.HidBoundaryEdgesPen = HiddenBoundaryEdgeReinforcementDrawing.Pen.Value;
                    cubeViewDataReinforcementDrawing.HidBoundaryEdgesLineType = HiddenBoundaryEdgeReinforcementDrawing.LineType.Value;
                    cubeViewDataReinforcementDrawing.HidBoundaryEdgesLayer = HiddenBoundaryEdgeReinforcementDrawing.Layer.Value;
                    cubeViewDataReinforcementDrawing.SketchPen = SketchRepresentationReinforcementDrawing.Pen.Value;
                    cubeViewDataReinforcementDrawing.SketchLineType = SketchRepresentationReinforcementDrawing.LineType.Value;
                    cubeViewDataReinforcementDrawing.SketchLayer = SketchRepresentationReinforcementDrawing.Layer.Value;
                    cubeViewDataReinforcementDrawing.HiddenSketchPen = HiddenSketchRepresentationReinforcementDrawing.Pen.Value;
                    cubeViewDataReinforcementDrawing.HiddenSketchLineType = HiddenSketchRepresentationReinforcementDrawing.LineType.Value;
                    cubeViewDataReinforcementDrawing.HiddenSketchLayer = HiddenSketchRepresentationReinforcementDrawing.Layer.Value;
                    // Pairs BuiltInPartsReinforcementDrawing with graphicRepresentation2 and the
                    // second model view's data. graphicRepresentation2 is later given to mvData2.
                    FromBuiltInParts(BuiltInPartsReinforcementDrawing, graphicRepresentation2, cubeViewDataReinforcementDrawing);
                    // The scale object has three numbered slots. Slot N reads only the General
                    // ...InScaleN flags and the CentroidInScaleN group: for example,
                    // DrawCentroidInScale3 comes from CentroidInScale3.DrawCentroid. These slots
                    // are written only outside correction mode.
                    cubeviewdatascale.HiddenLineModeInScale1 = General.ShowObscuredEdgesInScale1.Value;
                    cubeviewdatascale.HiddenLineModeInScale2 = General.ShowObscuredEdgesInScale2.Value;
                    cubeviewdatascale.HiddenLineModeInScale3 = General.ShowObscuredEdgesInScale3.Value;
                    cubeviewdatascale.ShowHatchInScale1 = General.ShowHatchInScale1.Value;
                    cubeviewdatascale.ShowHatchInScale2 = General.ShowHatchInScale2.Value;
                    cubeviewdatascale.ShowHatchInScale3 = General.ShowHatchInScale3.Value;
                    cubeviewdatascale.DrawCentroidInScale1 = CentroidInScale1.DrawCentroid.Value;
                    cubeviewdatascale.CentroidPenInScale1 = CentroidInScale1.Pen.Value;
                    cubeviewdatascale.CentroidLineTypeInScale1 = CentroidInScale1.LineType.Value;
                    cubeviewdatascale.CentroidLayerInScale1 = CentroidInScale1.Layer.Value;
                    // Centroid size and angle are cast to int, as in the correction-mode block. If
                    // the fields hold floating values, a size of 12.9 becomes 12.
                    cubeviewdatascale.CentroidSizeInScale1 = (int)CentroidInScale1.Size.Value;
                    cubeviewdatascale.CentroidAngleInScale1 = (int)CentroidInScale1.Angle.Value;
                    cubeviewdatascale.DrawCentroidInScale2 = CentroidInScale2.DrawCentroid.Value;
                    cubeviewdatascale.CentroidPenInScale2 = CentroidInScale2.Pen.Value;
                    cubeviewdatascale.CentroidLineTypeInScale2 = CentroidInScale2.LineType.Value;
                    cubeviewdatascale.CentroidLayerInScale2 = CentroidInScale2.Layer.Value;
                    cubeviewdatascale.CentroidSizeInScale2 = (int)CentroidInScale2.Size.Value;
                    cubeviewdatascale.CentroidAngleInScale2 = (int)CentroidInScale2.Angle.Value;
                    cubeviewdatascale.DrawCentroidInScale3 = CentroidInScale3.DrawCentroid.Value;
                    cubeviewdatascale.CentroidPenInScale3 = CentroidInScale3.Pen.Value;
                    cubeviewdatascale.CentroidLineTypeInScale3 = CentroidInScale3.LineType.Value;
                    cubeviewdatascale.CentroidLayerInScale3 = CentroidInScale3.Layer.Value;
                    cubeviewdatascale.CentroidSizeInScale3 = (int)CentroidInScale3.Size.Value;
                    cubeviewdatascale.CentroidAngleInScale3 = (int)CentroidInScale3.Angle.Value;
                    // Runs after both FromBuiltInParts calls, so each representation is passed on
                    // only after its built-in-parts call: graphicRepresentation goes to mvData and
                    // graphicRepresentation2 to mvData2. Both arguments are passed by ref, so the
                    // callee may replace them.
                    Strakon.SetGraphicRepresentation(ref mvData, ref graphicRepresentation);
                    Strakon.SetGraphicRepresentation(ref mvData2, ref graphicRepresentation2);
                }
                else
                {
                    // The flag is stored first, and the same dialog field then picks the edge
                    // groups below. The stored flag and the written edge styles therefore come
                    // from one value.
                    cubeViewData.IsReinforcementDrawing = General.IsReinforcementDrawing.Value;
                    if (General.IsReinforcementDrawing.Value)
                    {
                        // For a reinforcement drawing the ...ReinforcementDrawing edge groups are
                        // written into cubeViewData itself. In correction mode the second model
                        // view's data receives no edge properties from this method.
                        cubeViewData.CuttingEdgesMaterialDependent = CuttingEdgeReinforcementDrawing.MaterialDependent.Value;
                        cubeViewData.CuttingEdgesPen = CuttingEdgeReinforcementDrawing.Pen.Value;
                        cubeViewData.CuttingEdgesLineType = CuttingEdgeReinforcementDrawing.LineType.Value;
                        cubeViewData.CuttingEdgesLayer = CuttingEdgeReinforcementDrawing.Layer.Value;
                        cubeViewData.VisibleEdgesMaterialDependent = VisibleEdgeReinforcementDrawing.MaterialDependent.Value;
                        cubeViewData.VisibleEdgesPen = VisibleEdgeReinforcementDrawing.Pen.Value;
                        cubeViewData.VisibleEdgesLineType = VisibleEdgeReinforcementDrawing.LineType.Value;
                        cubeViewData.VisibleEdgesLayer = VisibleEdgeReinforcementDrawing.Layer.Value;
                        cubeViewData.HiddenEdgesMaterialDependent = HiddenEdgeReinforcementDrawing.MaterialDependent.Value;
                        cubeViewData.HiddenEdgesPen = HiddenEdgeReinforcementDrawing.Pen.Value;
                        cubeViewData.HiddenEdgesLineType = HiddenEdgeReinforcementDrawing.LineType.Value;
                        cubeViewData.HiddenEdgesLayer = HiddenEdgeReinforcementDrawing.Layer.Value;
                        cubeViewData.HidEdgBehSectionPlaneMatDep = HiddenEdgesBehindSectionPlaneReinfDraw.MaterialDependent.Value;
                        cubeViewData.HidEdgBehSectionPlanePen = HiddenEdgesBehindSectionPlaneReinfDraw.Pen.Value;
                        cubeViewData.HidEdgBehSectionPlaneLineType = HiddenEdgesBehindSectionPlaneReinfDraw.LineType.Value;
                        cubeViewData.HidEdgBehSectionPlaneLayer = HiddenEdgesBehindSectionPlaneReinfDraw.Layer.Value;
                        cubeViewData.JoinCoplanarFaces = BoundaryEdgeReinforcementDrawing.JoinCoplanarFaces.Value;
                        cubeViewData.BoundaryEdgesSameMaterial = BoundaryEdgeReinforcementDrawing.DetectOnSameMaterial.Value;
                        cubeViewData.CutBoundaryEdgesMaterialDep = CuttingBoundaryEdgeReinforcementDrawing.MaterialDependent.Value;
                        cubeViewData.CutBoundaryEdgesPen = CuttingBoundaryEdgeReinforcementDrawing.Pen.Value;
                        cubeViewData.CutBoundaryEdgesLineType = CuttingBoundaryEdgeReinforcementDrawing.LineType.Value;
                        cubeViewData.CutBoundaryEdgesLayer = CuttingBoundaryEdgeReinforcementDrawing.Layer.Value;
                        cubeViewData.VisBoundaryEdgesMaterialDep = VisibleBoundaryEdgeReinforcementDrawing.MaterialDependent.Value;
                        cubeViewData.VisBoundaryEdgesPen = VisibleBoundaryEdgeReinforcementDrawing.Pen.Value;
                        cubeViewData.VisBoundaryEdgesLineType = VisibleBoundaryEdgeReinforcementDrawing.LineType.Value;
                        cubeViewData.VisBoundaryEdgesLayer = VisibleBoundaryEdgeReinforcementDrawing.Layer.Value;
                        cubeViewData.HidBoundaryEdgesMaterialDep = HiddenBoundaryEdgeReinforcementDrawing.MaterialDependent.Value;
                        cubeViewData.HidBoundaryEdgesPen = HiddenBoundaryEdgeReinforcementDrawing.Pen.Value;
                        cubeViewData.HidBoundaryEdgesLineType = HiddenBoundaryEdgeReinforcementDrawing.LineType.Value;
                        cubeViewData.HidBoundaryEdgesLayer = HiddenBoundaryEdgeReinforcementDrawing.Layer.Value;
                        cubeViewData.SketchPen = SketchRepresentationReinforcementDrawing.Pen.Value;
                        cubeViewData.SketchLineType = SketchRepresentationReinforcementDrawing.LineType.Value;
                        cubeViewData.SketchLayer = SketchRepresentationReinforcementDrawing.Layer.Value;
                        cubeViewData.HiddenSketchPen = HiddenSketchRepresentationReinforcementDrawing.Pen.Value;
                        cubeViewData.HiddenSketchLineType = HiddenSketchRepresentationReinforcementDrawing.LineType.Value;
                        cubeViewData.HiddenSketchLayer = HiddenSketchRepresentationReinforcementDrawing.Layer.Value;
                        // The pairing here is swapped compared with the other paths. The plain
                        // BuiltInParts group goes with graphicRepresentation2 and the second model
                        // view's data, while BuiltInPartsReinforcementDrawing goes with
                        // graphicRepresentation and cubeViewData.
                        FromBuiltInParts(BuiltInParts, graphicRepresentation2, cubeViewDataReinforcementDrawing);
                        FromBuiltInParts(BuiltInPartsReinforcementDrawing, graphicRepresentation, cubeViewData);
                        // Only graphicRepresentation is passed on in this branch. Its target
                        // depends on mvData.CubeViewData.IsReinforcementDrawing: true sends it to
                        // mvData and false sends it to mvData2.
                        if (mvData.CubeViewData.IsReinforcementDrawing)
                        {
                            Strakon.SetGraphicRepresentation(ref mvData, ref graphicRepresentation);
                        }
                        else
                        {
                            Strakon.SetGraphicRepresentation(ref mvData2, ref graphicRepresentation);
                        }
                    }
                    else
                    {
                        // A non-reinforcement drawing gets the plain edge groups, the same ones
                        // the non-correction path writes to cubeViewData.
                        cubeViewData.CuttingEdgesMaterialDependent = CuttingEdge.MaterialDependent.Value;
                        cubeViewData.CuttingEdgesPen = CuttingEdge.Pen.Value;
                        cubeViewData.CuttingEdgesLineType = CuttingEdge.LineType.Value;
                        cubeViewData.CuttingEdgesLayer = CuttingEdge.Layer.Value;
                        cubeViewData.VisibleEdgesMaterialDependent = VisibleEdge.MaterialDependent.Value;
                        cubeViewData.VisibleEdgesPen = VisibleEdge.Pen.Value;
                        cubeViewData.VisibleEdgesLineType = VisibleEdge.LineType.Value;
                        cubeViewData.VisibleEdgesLayer = VisibleEdge.Layer.Value;
                        cubeViewData.HiddenEdgesMaterialDependent = HiddenEdge.MaterialDependent.Value;
                        cubeViewData.HiddenEdgesPen = HiddenEdge.Pen.Value;
                        cubeViewData.HiddenEdgesLineType = HiddenEdge.LineType.Value;
                        cubeViewData.HiddenEdgesLayer = HiddenEdge.Layer.Value;
                        cubeViewData.HidEdgBehSectionPlaneMatDep = HiddenEdgesBehindSectionPlane.MaterialDependent.Value;
                        cubeViewData.HidEdgBehSectionPlanePen = HiddenEdgesBehindSectionPlane.Pen.Value;
                        cubeViewData.HidEdgBehSectionPlaneLineType = HiddenEdgesBehindSectionPlane.LineType.Value;
                        cubeViewData.HidEdgBehSectionPlaneLayer = HiddenEdgesBehindSectionPlane.Layer.Value;
                        cubeViewData.JoinCoplanarFaces = BoundaryEdge.JoinCoplanarFaces.Value;
                        cubeViewData.BoundaryEdgesSameMaterial = BoundaryEdge.DetectOnSameMaterial.Value;
                        cubeViewData.CutBoundaryEdgesMaterialDep = CuttingBoundaryEdge.MaterialDependent.Value;
                        cubeViewData.CutBoundaryEdgesPen = CuttingBoundaryEdge.Pen.Value;
                        cubeViewData.CutBoundaryEdgesLineType = CuttingBoundaryEdge.LineType.Value;
                        cubeViewData.CutBoundaryEdgesLayer = CuttingBoundaryEdge.Layer.Value;
                        cubeViewData.VisBoundaryEdgesMaterialDep = VisibleBoundaryEdge.MaterialDependent.Value;
                        cubeViewData.VisBoundaryEdgesPen = VisibleBoundaryEdge.Pen.Value;
                        cubeViewData.VisBoundaryEdgesLineType = VisibleBoundaryEdge.LineType.Value;
                        cubeViewData.VisBoundaryEdgesLayer = VisibleBoundaryEdge.Layer.Value;
                        cubeViewData.HidBoundaryEdgesMaterialDep = HiddenBoundaryEdge.MaterialDependent.Value;
                        cubeViewData.HidBoundaryEdgesPen = HiddenBoundaryEdge.Pen.Value;
                        cubeViewData.HidBoundaryEdgesLineType = HiddenBoundaryEdge.LineType.Value;
                        cubeViewData.HidBoundaryEdgesLayer = HiddenBoundaryEdge.Layer.Value;
                        cubeViewData.SketchPen = SketchRepresentation.Pen.Value;
                        cubeViewData.SketchLineType = SketchRepresentation.LineType.Value;
                        cubeViewData.SketchLayer = SketchRepresentation.Layer.Value;
                        cubeViewData.HiddenSketchPen = HiddenSketchRepresentation.Pen.Value;
                        cubeViewData.HiddenSketchLineType = HiddenSketchRepresentation.LineType.Value;
                        cubeViewData.HiddenSketchLayer = HiddenSketchRepresentation.Layer.Value;
                        // The pairing matches the non-correction path. Plain built-in parts go
                        // with graphicRepresentation and cubeViewData, and reinforcement parts go
                        // with graphicRepresentation2 and the second model view's data.
                        FromBuiltInParts(BuiltInParts, graphicRepresentation, cubeViewData);
                        FromBuiltInParts(BuiltInPartsReinforcementDrawing, graphicRepresentation2, cubeViewDataReinforcementDrawing);
                        // The test is the reverse of the reinforcement branch. A false
                        // IsReinforcementDrawing on mvData.CubeViewData sends
                        // graphicRepresentation to mvData, and a true one sends it to mvData2.
                        if (!mvData.CubeViewData.IsReinforcementDrawing)
                        {
                            Strakon.SetGraphicRepresentation(ref mvData, ref graphicRepresentation);
                        }
                        else
                        {
                            Strakon.SetGraphicRepresentation(ref mvData2, ref graphicRepresentation);
                        }
                    }

                    // In correction mode the data holds one centroid, one hidden-line mode and one
                    // hatch setting instead of three scale slots, and each is taken from the
                    // scale-2 fields. CentroidInScale1, CentroidInScale3 and the scale-1 and
                    // scale-3 General flags are not read here, and cubeviewdatascale is left
                    // untouched.
                    cubeViewData.DrawCentroid = CentroidInScale2.DrawCentroid.Value;
                    cubeViewData.CentroidPen = CentroidInScale2.Pen.Value;
                    cubeViewData.CentroidLineType = CentroidInScale2.LineType.Value;
                    cubeViewData.CentroidLayer = CentroidInScale2.Layer.Value;
                    // Size and angle are cast to int, so any fractional part of the dialog value
                    // is lost. For example, an angle of 45.5 becomes 45.
                    cubeViewData.CentroidSize = (int)CentroidInScale2.Size.Value;
                    cubeViewData.CentroidAngle = (int)CentroidInScale2.Angle.Value;
                    cubeViewData.HiddenLineMode = General.ShowObscuredEdgesInScale2.Value;
                    cubeViewData.ShowHatchInScale = General.ShowHatchInScale2.Value;
                }

                // Runs last and in both modes, after every CubeViewData property and
                // SetGraphicRepresentation call above. mvData is passed by ref. The call is
                // skipped only when HasModelView() is false.
                GetOpeningsInWallPlanViews(ref mvData);
            }
        }
    }
}
