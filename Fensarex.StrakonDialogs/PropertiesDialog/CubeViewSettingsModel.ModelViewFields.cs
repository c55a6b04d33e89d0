/*
 * Lays out the cube-view properties dialog by walking a StrakonPropertiesModelBuilder through
 * root, sub- and sub-sub-categories, and binding each field to a member of a settings group
 * through an out argument. The sequence runs through the model-view edge, sketch and built-in part
 * groups, then a reinforcement-drawing copy of them, optional 3D reference fields, four annotation
 * sections, centroid symbols and limit lines. IsCorrectionMode picks the root category titles and
 * how many centroid scales appear. HasModelView decides whether the 3D reference fields are added.
 * Because out arguments must be variables, every bound member such as CuttingEdge.Pen is a field
 * rather than a property.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonUtil;
using Fensarex.Util;
using System;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public partial class CubeViewSettingsModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Appends the fields of every section to builder in display order, and each field follows
        /// the category call it is grouped under. Each out argument hands the builder a member of
        /// this model to assign. Members not passed on the current path, such as CentroidInScale1
        /// and CentroidInScale3 in correction mode, are not touched by this method.
        /// </summary>
        private void InitModelViewFields(StrakonPropertiesModelBuilder builder)
        {
            // No root category is opened here before this sub-category; the first root category
            // this method opens comes after the model-view built-in parts. Each edge group from
            // here repeats one pattern: a material-and-scale toggle, then pen, line type and
            // layer.
            builder.SubCategory(CubeViewSettingsStrings.CuttingEdges, CubeViewSettingsStrings.CuttingEdgesHelp);
            // The toggle comes first and the three style fields after it carry WithIndentation, so
            // pen, line type and layer sit beneath this choice in the layout.
            builder.BoolField(out CuttingEdge.MaterialDependent, CubeViewSettingsStrings.MaterialAndScaleDependent, CubeViewSettingsStrings.MaterialAndScaleDependentCuttingEdgeHelp);
            builder.StrakonPenField(out CuttingEdge.Pen, Strings.Pen, CubeViewSettingsStrings.CuttingEdgesPenHelp).WithIndentation();
			builder.StrakonLineTypeField(out CuttingEdge.LineType, Strings.LineType, CubeViewSettingsStrings.CuttingEdgesLineTypeHelp).WithIndentation();
			builder.StrakonLayerField(out CuttingEdge.Layer, Strings.Layer, CubeViewSettingsStrings.CuttingEdgeLayerHelp).WithIndentation();

			// Visible edges mirror the cutting-edge group field for field and differ only in the
			// bound group and the help strings.
			builder.SubCategory(CubeViewSettingsStrings.VisibleEdges, CubeViewSettingsStrings.VisibleEdgesHelp);
            builder.BoolField(out VisibleEdge.MaterialDependent, CubeViewSettingsStrings.MaterialAndScaleDependent, CubeViewSettingsStrings.MaterialAndScaleDependentVisibleEdgeHelp);
            builder.StrakonPenField(out VisibleEdge.Pen, Strings.Pen, CubeViewSettingsStrings.VisibleEdgesPenHelp).WithIndentation();
			builder.StrakonLineTypeField(out VisibleEdge.LineType, Strings.LineType, CubeViewSettingsStrings.VisibleEdgesLineTypeHelp).WithIndentation();
			builder.StrakonLayerField(out VisibleEdge.Layer, Strings.Layer, CubeViewSettingsStrings.VisibleEdgeLayerHelp).WithIndentation();

			builder.SubCategory(CubeViewSettingsStrings.HiddenEdges, CubeViewSettingsStrings.HiddenEdgesHelp);
            builder.BoolField(out HiddenEdge.MaterialDependent, CubeViewSettingsStrings.MaterialAndScaleDependent, CubeViewSettingsStrings.MaterialAndScaleDependentHiddenEdgeHelp);
            builder.StrakonPenField(out HiddenEdge.Pen, Strings.Pen, CubeViewSettingsStrings.HiddenEdgesPenHelp).WithIndentation();
			builder.StrakonLineTypeField(out HiddenEdge.LineType, Strings.LineType, CubeViewSettingsStrings.HiddenEdgesLineTypeHelp).WithIndentation();
			builder.StrakonLayerField(out HiddenEdge.Layer, Strings.Layer, CubeViewSettingsStrings.HiddenEdgesLayerHelp).WithIndentation();

			// This group and every boundary sub-sub-group use the overloads that take only a label
			// and pass no help text.
			builder.SubCategory(CubeViewSettingsStrings.HiddenEdgesBehindSectionPlane);
			builder.BoolField(out HiddenEdgesBehindSectionPlane.MaterialDependent, CubeViewSettingsStrings.MaterialAndScaleDependent);
			builder.StrakonPenField(out HiddenEdgesBehindSectionPlane.Pen, Strings.Pen).WithIndentation();
            builder.StrakonLineTypeField(out HiddenEdgesBehindSectionPlane.LineType, Strings.LineType).WithIndentation();
            builder.StrakonLayerField(out HiddenEdgesBehindSectionPlane.Layer, Strings.Layer).WithIndentation();

            // Boundary edges start with two flags placed directly in the sub-category. Three
            // sub-sub-categories then reuse the cutting, visible and hidden edge titles for
            // CuttingBoundaryEdge, VisibleBoundaryEdge and HiddenBoundaryEdge.
            builder.SubCategory(CubeViewSettingsStrings.BoundaryEdges, CubeViewSettingsStrings.BoundaryEdgesHelp);
            builder.BoolField(out BoundaryEdge.JoinCoplanarFaces, CubeViewSettingsStrings.JoinCoplanarFaces, CubeViewSettingsStrings.JoinCoplanarFacesHelp);
            builder.BoolField(out BoundaryEdge.DetectOnSameMaterial, CubeViewSettingsStrings.DetectBoundaryEdgeOnSameMaterial, CubeViewSettingsStrings.DetectBoundaryEdgeOnSameMaterialHelp);
            // The CuttingEdges title appears again here, but at sub-sub level under boundary
            // edges, bound to CuttingBoundaryEdge rather than CuttingEdge.
            builder.SubSubCategory(CubeViewSettingsStrings.CuttingEdges);
            builder.BoolField(out CuttingBoundaryEdge.MaterialDependent, CubeViewSettingsStrings.MaterialAndScaleDependent);
            builder.StrakonPenField(out CuttingBoundaryEdge.Pen, Strings.Pen).WithIndentation();
			builder.StrakonLineTypeField(out CuttingBoundaryEdge.LineType, Strings.LineType).WithIndentation();
			builder.StrakonLayerField(out CuttingBoundaryEdge.Layer, Strings.Layer).WithIndentation();

            builder.SubSubCategory(CubeViewSettingsStrings.VisibleEdges);
            builder.BoolField(out VisibleBoundaryEdge.MaterialDependent, CubeViewSettingsStrings.MaterialAndScaleDependent);
            builder.StrakonPenField(out VisibleBoundaryEdge.Pen, Strings.Pen).WithIndentation();
			builder.StrakonLineTypeField(out VisibleBoundaryEdge.LineType, Strings.LineType).WithIndentation();
			builder.StrakonLayerField(out VisibleBoundaryEdge.Layer, Strings.Layer).WithIndentation();

			builder.SubSubCategory(CubeViewSettingsStrings.HiddenEdges);
			builder.BoolField(out HiddenBoundaryEdge.MaterialDependent, CubeViewSettingsStrings.MaterialAndScaleDependent);
            builder.StrakonPenField(out HiddenBoundaryEdge.Pen, Strings.Pen).WithIndentation();
			builder.StrakonLineTypeField(out HiddenBoundaryEdge.LineType, Strings.LineType).WithIndentation();
			builder.StrakonLayerField(out HiddenBoundaryEdge.Layer, Strings.Layer).WithIndentation();

			// Sketch groups have no material toggle, yet their style fields still carry
			// WithIndentation even though no toggle precedes them.
			builder.SubCategory(CubeViewSettingsStrings.Sketch);
			builder.StrakonPenField(out SketchRepresentation.Pen, Strings.Pen).WithIndentation();
			builder.StrakonLineTypeField(out SketchRepresentation.LineType, Strings.LineType).WithIndentation();
			// AdditionalAllowed is set on both sketch layer fields of this section and on the
			// annotation layers, but not on the reinforcement-drawing sketch layers.
			builder.StrakonLayerField(out SketchRepresentation.Layer, Strings.Layer).AdditionalAllowed().WithIndentation();

			builder.SubCategory(CubeViewSettingsStrings.HiddenSketch);
			builder.StrakonPenField(out HiddenSketchRepresentation.Pen, Strings.Pen).WithIndentation();
			builder.StrakonLineTypeField(out HiddenSketchRepresentation.LineType, Strings.LineType).WithIndentation();
			builder.StrakonLayerField(out HiddenSketchRepresentation.Layer, Strings.Layer).AdditionalAllowed().WithIndentation();

			builder.SubCategory(CubeViewSettingsStrings.BuiltInParts, CubeViewSettingsStrings.BuiltInPartsHelp);
            // The built-in parts layout comes from a shared helper that receives the group to
            // bind. The reinforcement-drawing section calls it again with its own group, so a
            // change to the helper alters both sections.
            InitBuiltInPartsFields(builder, BuiltInParts);

			// Only in correction mode is the overload with out ReinforcementDrawing.RootCategory
			// used, so that member receives the category only in that mode. Otherwise a plain root
			// with the cube-views title is opened. The fields from here until the annotation root
			// call follow this root.
			if (!IsCorrectionMode())
                builder.RootCategory(CubeViewSettingsStrings.CubeViewsReinforcementDrawingRepresentation);
            else
                builder.RootCategory(out ReinforcementDrawing.RootCategory, CubeViewSettingsStrings.ReinforcementDrawingRepresentation);
            // The model-view edge, sketch and built-in part groups are repeated from here against
            // the ReinforcementDrawing groups (ReinfDraw for hidden edges behind the section
            // plane). This gives each model-view setting a separate reinforcement-drawing
            // counterpart.
            builder.SubCategory(CubeViewSettingsStrings.CuttingEdges, CubeViewSettingsStrings.CuttingEdgesHelp);
            // The top-level edge toggles in this section use the MaterialDependent label, while
            // the boundary sub-sub-groups below keep the MaterialAndScaleDependent label.
            builder.BoolField(out CuttingEdgeReinforcementDrawing.MaterialDependent, CubeViewSettingsStrings.MaterialDependent, CubeViewSettingsStrings.CuttingEdgeMaterialDependentHelp);
            builder.StrakonPenField(out CuttingEdgeReinforcementDrawing.Pen, Strings.Pen, CubeViewSettingsStrings.CuttingEdgeReinforcementDrawingPenHelp).WithIndentation();
			builder.StrakonLineTypeField(out CuttingEdgeReinforcementDrawing.LineType, Strings.LineType, CubeViewSettingsStrings.CuttingEdgeReinforcementDrawingLineTypeHelp).WithIndentation();
			builder.StrakonLayerField(out CuttingEdgeReinforcementDrawing.Layer, Strings.Layer, CubeViewSettingsStrings.CuttingEdgeReinforcementDrawingLayerHelp).WithIndentation();

			builder.SubCategory(CubeViewSettingsStrings.VisibleEdges, CubeViewSettingsStrings.VisibleEdgesHelp);
            builder.BoolField(out VisibleEdgeReinforcementDrawing.MaterialDependent, CubeViewSettingsStrings.MaterialDependent, CubeViewSettingsStrings.VisibleEdgeMaterialDependentHelp);
            builder.StrakonPenField(out VisibleEdgeReinforcementDrawing.Pen, Strings.Pen, CubeViewSettingsStrings.VisibleEdgeReinforcementDrawingPenHelp).WithIndentation();
			builder.StrakonLineTypeField(out VisibleEdgeReinforcementDrawing.LineType, Strings.LineType, CubeViewSettingsStrings.VisibleEdgeReinforcementDrawingLineTypeHelp).WithIndentation();
			builder.StrakonLayerField(out VisibleEdgeReinforcementDrawing.Layer, Strings.Layer, CubeViewSettingsStrings.VisibleEdgeReinforcementDrawingLayerHelp).WithIndentation();

			builder.SubCategory(CubeViewSettingsStrings.HiddenEdges, CubeViewSettingsStrings.HiddenEdgesHelp);
            builder.BoolField(out HiddenEdgeReinforcementDrawing.MaterialDependent, CubeViewSettingsStrings.MaterialDependent, CubeViewSettingsStrings.HiddenEdgeMaterialDependentHelp);
            builder.StrakonPenField(out HiddenEdgeReinforcementDrawing.Pen, Strings.Pen, CubeViewSettingsStrings.HiddenEdgeReinforcementDrawingPenHelp).WithIndentation();
			builder.StrakonLineTypeField(out HiddenEdgeReinforcementDrawing.LineType, Strings.LineType, CubeViewSettingsStrings.HiddenEdgeReinforcementDrawingLineTypeHelp).WithIndentation();
			builder.StrakonLayerField(out HiddenEdgeReinforcementDrawing.Layer, Strings.Layer, CubeViewSettingsStrings.HiddenEdgeReinforcementDrawingLayerHelp).WithIndentation();

			builder.SubCategory(CubeViewSettingsStrings.HiddenEdgesBehindSectionPlane);
			builder.BoolField(out HiddenEdgesBehindSectionPlaneReinfDraw.MaterialDependent, CubeViewSettingsStrings.MaterialDependent);
			builder.StrakonPenField(out HiddenEdgesBehindSectionPlaneReinfDraw.Pen, Strings.Pen).WithIndentation();
            builder.StrakonLineTypeField(out HiddenEdgesBehindSectionPlaneReinfDraw.LineType, Strings.LineType).WithIndentation();
            builder.StrakonLayerField(out HiddenEdgesBehindSectionPlaneReinfDraw.Layer, Strings.Layer).WithIndentation();

            // Both boundary flags are repeated here and bound to BoundaryEdgeReinforcementDrawing,
            // sharing their labels and help with the model-view boundary flags.
            builder.SubCategory(CubeViewSettingsStrings.BoundaryEdges, CubeViewSettingsStrings.BoundaryEdgesHelp);
            builder.BoolField(out BoundaryEdgeReinforcementDrawing.JoinCoplanarFaces, CubeViewSettingsStrings.JoinCoplanarFaces, CubeViewSettingsStrings.JoinCoplanarFacesHelp);
            builder.BoolField(out BoundaryEdgeReinforcementDrawing.DetectOnSameMaterial, CubeViewSettingsStrings.DetectBoundaryEdgeOnSameMaterial, CubeViewSettingsStrings.DetectBoundaryEdgeOnSameMaterialHelp);
            builder.SubSubCategory(CubeViewSettingsStrings.CuttingEdges);
            builder.BoolField(out CuttingBoundaryEdgeReinforcementDrawing.MaterialDependent, CubeViewSettingsStrings.MaterialAndScaleDependent);
            builder.StrakonPenField(out CuttingBoundaryEdgeReinforcementDrawing.Pen, Strings.Pen).WithIndentation();
			builder.StrakonLineTypeField(out CuttingBoundaryEdgeReinforcementDrawing.LineType, Strings.LineType).WithIndentation();
			builder.StrakonLayerField(out CuttingBoundaryEdgeReinforcementDrawing.Layer, Strings.Layer).WithIndentation();

            builder.SubSubCategory(CubeViewSettingsStrings.VisibleEdges);
            builder.BoolField(out VisibleBoundaryEdgeReinforcementDrawing.MaterialDependent, CubeViewSettingsStrings.MaterialAndScaleDependent);
            builder.StrakonPenField(out VisibleBoundaryEdgeReinforcementDrawing.Pen, Strings.Pen).WithIndentation();
			builder.StrakonLineTypeField(out VisibleBoundaryEdgeReinforcementDrawing.LineType, Strings.LineType).WithIndentation();
			builder.StrakonLayerField(out VisibleBoundaryEdgeReinforcementDrawing.Layer, Strings.Layer).WithIndentation();

			builder.SubSubCategory(CubeViewSettingsStrings.HiddenEdges);
			builder.BoolField(out HiddenBoundaryEdgeReinforcementDrawing.MaterialDependent, CubeViewSettingsStrings.MaterialAndScaleDependent);
            builder.StrakonPenField(out HiddenBoundaryEdgeReinforcementDrawing.Pen, Strings.Pen).WithIndentation();
			builder.StrakonLineTypeField(out HiddenBoundaryEdgeReinforcementDrawing.LineType, Strings.LineType).WithIndentation();
			builder.StrakonLayerField(out HiddenBoundaryEdgeReinforcementDrawing.Layer, Strings.Layer).WithIndentation();

			builder.SubCategory(CubeViewSettingsStrings.Sketch);
			builder.StrakonPenField(out SketchRepresentationReinforcementDrawing.Pen, Strings.Pen).WithIndentation();
			builder.StrakonLineTypeField(out SketchRepresentationReinforcementDrawing.LineType, Strings.LineType).WithIndentation();
			builder.StrakonLayerField(out SketchRepresentationReinforcementDrawing.Layer, Strings.Layer).WithIndentation();

			builder.SubCategory(CubeViewSettingsStrings.HiddenSketch);
			builder.StrakonPenField(out HiddenSketchRepresentationReinforcementDrawing.Pen, Strings.Pen).WithIndentation();
			builder.StrakonLineTypeField(out HiddenSketchRepresentationReinforcementDrawing.LineType, Strings.LineType).WithIndentation();
			builder.StrakonLayerField(out HiddenSketchRepresentationReinforcementDrawing.Layer, Strings.Layer).WithIndentation();

			// This is the second call to the shared built-in parts helper, this time binding
			// BuiltInPartsReinforcementDrawing.
			builder.SubCategory(CubeViewSettingsStrings.BuiltInParts, CubeViewSettingsStrings.BuiltInPartsHelp);
            InitBuiltInPartsFields(builder, BuiltInPartsReinforcementDrawing);

			// The 3D reference group is added only when HasModelView returns true. When it returns
			// false, General.ReinforcementOnlyFromModelRef, Rebar3dReferences and Mesh3dReferences
			// are not bound here and the group is absent from the reinforcement-drawing category.
			if (HasModelView())
            {
                builder.SubCategory(CubeViewSettingsStrings.Reinforcement3dReferences);
                builder.BoolField(out General.ReinforcementOnlyFromModelRef, CubeViewSettingsStrings.ReinforcementOnlyFromModelRef, CubeViewSettingsStrings.ReinforcementOnlyFromModelRefHelp);
                // Rebar and mesh share one sub-category, so each style field has its own label and
                // help instead of the generic Pen, LineType and Layer labels. None of these fields
                // is indented.
                builder.StrakonPenField(out Rebar3dReferences.Pen, CubeViewSettingsStrings.Rebar3dReferencesPen, CubeViewSettingsStrings.Rebar3dReferencesPenHelp);
                builder.StrakonLineTypeField(out Rebar3dReferences.LineType, CubeViewSettingsStrings.Rebar3dReferencesLineType, CubeViewSettingsStrings.Rebar3dReferencesLineTypeHelp);
                builder.StrakonLayerField(out Rebar3dReferences.Layer, CubeViewSettingsStrings.Rebar3dReferencesLayer, CubeViewSettingsStrings.Rebar3dReferencesLayerHelp);
                builder.StrakonPenField(out Mesh3dReferences.Pen, CubeViewSettingsStrings.Mesh3dReferencesPen, CubeViewSettingsStrings.Mesh3dReferencesPenHelp);
                builder.StrakonLineTypeField(out Mesh3dReferences.LineType, CubeViewSettingsStrings.Mesh3dReferencesLineType, CubeViewSettingsStrings.Mesh3dReferencesLineTypeHelp);
                builder.StrakonLayerField(out Mesh3dReferences.Layer, CubeViewSettingsStrings.Mesh3dReferencesLayer, CubeViewSettingsStrings.Mesh3dReferencesLayerHelp);
            }

			// Each annotation root gets a cube-views title outside correction mode and a shorter
			// title inside it. The fields under it are the same in both modes.
			if (!IsCorrectionMode())
			{
				builder.RootCategory(CubeViewSettingsStrings.CubeViewsAnnotation);
			}
			else
			{
				builder.RootCategory(CubeViewSettingsStrings.Annotation);
			}
			// GetAnnotationFileOptions is called afresh for each of the three annotation sections
			// that offer a file list; the built-in parts section has no file list.
			builder.ListField(out Annotation.AnnotationFile, CubeViewSettingsStrings.AnnotationFile, CubeViewSettingsStrings.AnnotationFileHelp, GetAnnotationFileOptions());
			builder.BoolField(out Annotation.IntegrateModelReference, CubeViewSettingsStrings.IntegrateModelReference, CubeViewSettingsStrings.AnnotationIntModelRefHelp);
			builder.StrakonFontField(out Annotation.TextFont, Strings.Font, CubeViewSettingsStrings.AnnotationFontHelp);
			builder.StrakonColorField(out Annotation.TextColor, CubeViewSettingsStrings.TextColor, CubeViewSettingsStrings.AnnotationTextColorHelp);
			// Text height accepts any non-negative value up to Double.MaxValue, shown with two
			// decimals. The angle field below has a degree unit but no range.
			builder.NumberField(out Annotation.TextHeight, CubeViewSettingsStrings.AnnotationHeight, CubeViewSettingsStrings.AnnotationHeightHelp).WithRange(0, Double.MaxValue).WithDecimalPlaces(2);
			builder.NumberField(out Annotation.Angle, Strings.Angle, CubeViewSettingsStrings.AnnotationAngleHelp).WithUnit(Unit.Degree);
			builder.ListField(out Annotation.BorderType, CubeViewSettingsStrings.AnnotationBorderType, CubeViewSettingsStrings.AnnotationBorderTypeHelp, GetAnnotationBorderTypeOptions());
			// Border pen and line type carry WithIndentation, placing them beneath the border-type
			// list.
			builder.StrakonPenField(out Annotation.BorderPen, Strings.Pen, CubeViewSettingsStrings.AnnotationBorderPenHelp).WithIndentation();
			builder.StrakonLineTypeField(out Annotation.BorderLineType, Strings.LineType, CubeViewSettingsStrings.AnnotationLineTypeHelp).WithIndentation();
			// The field unit is set to centimetres and the displayed unit to millimetres. If
			// values are kept in the field unit, a stored 0.5 appears as 5.00 in the dialog.
			builder.NumberField(out Annotation.TextBorderDistance, CubeViewSettingsStrings.TextBorderDistance, CubeViewSettingsStrings.TextBorderDistanceHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithDecimalPlaces(2);
			builder.BoolField(out Annotation.MarkingLine, CubeViewSettingsStrings.AnnotationMarkingLine, CubeViewSettingsStrings.AnnotationMarkingLineHelp);
			builder.StrakonLayerField(out Annotation.Layer, Strings.Layer, CubeViewSettingsStrings.AnnotationLayerHelp).AdditionalAllowed();


			// Annotation objects repeat the annotation section field for field, bound to
			// AnnotationObjects and with their own model-reference help text.
			if (!IsCorrectionMode())
			{
				builder.RootCategory(CubeViewSettingsStrings.CubeViewsAnnotationObjects);
			}
			else
			{
				builder.RootCategory(CubeViewSettingsStrings.AnnotationObjects);
			}
			builder.ListField(out AnnotationObjects.AnnotationFile, CubeViewSettingsStrings.AnnotationFile, CubeViewSettingsStrings.AnnotationFileHelp, GetAnnotationFileOptions());
			builder.BoolField(out AnnotationObjects.IntegrateModelReference, CubeViewSettingsStrings.IntegrateModelReference, CubeViewSettingsStrings.AnnotationObjectsIntModelRefHelp);
			builder.StrakonFontField(out AnnotationObjects.TextFont, Strings.Font, CubeViewSettingsStrings.AnnotationFontHelp);
			builder.StrakonColorField(out AnnotationObjects.TextColor, CubeViewSettingsStrings.TextColor, CubeViewSettingsStrings.AnnotationTextColorHelp);
			builder.NumberField(out AnnotationObjects.TextHeight, CubeViewSettingsStrings.AnnotationHeight, CubeViewSettingsStrings.AnnotationHeightHelp).WithRange(0, Double.MaxValue).WithDecimalPlaces(2);
			builder.NumberField(out AnnotationObjects.Angle, Strings.Angle, CubeViewSettingsStrings.AnnotationAngleHelp).WithUnit(Unit.Degree);
			builder.ListField(out AnnotationObjects.BorderType, CubeViewSettingsStrings.AnnotationBorderType, CubeViewSettingsStrings.AnnotationBorderTypeHelp, GetAnnotationBorderTypeOptions());
			builder.StrakonPenField(out AnnotationObjects.BorderPen, Strings.Pen, CubeViewSettingsStrings.AnnotationBorderPenHelp).WithIndentation();
			builder.StrakonLineTypeField(out AnnotationObjects.BorderLineType, Strings.LineType, CubeViewSettingsStrings.AnnotationLineTypeHelp).WithIndentation();
			builder.NumberField(out AnnotationObjects.TextBorderDistance, CubeViewSettingsStrings.TextBorderDistance, CubeViewSettingsStrings.TextBorderDistanceHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithDecimalPlaces(2);
			builder.BoolField(out AnnotationObjects.MarkingLine, CubeViewSettingsStrings.AnnotationMarkingLine, CubeViewSettingsStrings.AnnotationMarkingLineHelp);
			builder.StrakonLayerField(out AnnotationObjects.Layer, Strings.Layer, CubeViewSettingsStrings.AnnotationLayerHelp).AdditionalAllowed();

			// Rooms follow the same layout again, bound to AnnotationRooms, with ranges, units and
			// decimals identical to the other annotation sections.
			if (!IsCorrectionMode())
			{
				builder.RootCategory(CubeViewSettingsStrings.CubeViewsAnnotationRooms);
			}
			else
			{
				builder.RootCategory(CubeViewSettingsStrings.AnnotationRooms);
			}
			builder.ListField(out AnnotationRooms.AnnotationFile, CubeViewSettingsStrings.AnnotationFile, CubeViewSettingsStrings.AnnotationFileHelp, GetAnnotationFileOptions());
			builder.BoolField(out AnnotationRooms.IntegrateModelReference, CubeViewSettingsStrings.IntegrateModelReference, CubeViewSettingsStrings.AnnotationRoomsIntModelRefHelp);
			builder.StrakonFontField(out AnnotationRooms.TextFont, Strings.Font, CubeViewSettingsStrings.AnnotationFontHelp);
			builder.StrakonColorField(out AnnotationRooms.TextColor, CubeViewSettingsStrings.TextColor, CubeViewSettingsStrings.AnnotationTextColorHelp);
			builder.NumberField(out AnnotationRooms.TextHeight, CubeViewSettingsStrings.AnnotationHeight, CubeViewSettingsStrings.AnnotationHeightHelp).WithRange(0, Double.MaxValue).WithDecimalPlaces(2);
			builder.NumberField(out AnnotationRooms.Angle, Strings.Angle, CubeViewSettingsStrings.AnnotationAngleHelp).WithUnit(Unit.Degree);
			builder.ListField(out AnnotationRooms.BorderType, CubeViewSettingsStrings.AnnotationBorderType, CubeViewSettingsStrings.AnnotationBorderTypeHelp, GetAnnotationBorderTypeOptions());
			builder.StrakonPenField(out AnnotationRooms.BorderPen, Strings.Pen, CubeViewSettingsStrings.AnnotationBorderPenHelp).WithIndentation();
			builder.StrakonLineTypeField(out AnnotationRooms.BorderLineType, Strings.LineType, CubeViewSettingsStrings.AnnotationLineTypeHelp).WithIndentation();
			builder.NumberField(out AnnotationRooms.TextBorderDistance, CubeViewSettingsStrings.TextBorderDistance, CubeViewSettingsStrings.TextBorderDistanceHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithDecimalPlaces(2);
			builder.BoolField(out AnnotationRooms.MarkingLine, CubeViewSettingsStrings.AnnotationMarkingLine, CubeViewSettingsStrings.AnnotationMarkingLineHelp);
			builder.StrakonLayerField(out AnnotationRooms.Layer, Strings.Layer, CubeViewSettingsStrings.AnnotationLayerHelp).AdditionalAllowed();


			// Build-in parts differ from the other annotation sections in three ways: there is no
			// annotation file list, PositionSymbol takes the place of BorderType, and most fields
			// have help strings of their own.
			if (!IsCorrectionMode())
			{
				builder.RootCategory(CubeViewSettingsStrings.CubeViewsAnnotationBuildInParts);
			}
			else
			{
				builder.RootCategory(CubeViewSettingsStrings.AnnotationBuildInParts);
			}
			builder.BoolField(out AnnotationBuildInParts.IntegrateModelReference, CubeViewSettingsStrings.IntegrateModelReference, CubeViewSettingsStrings.AnnotationBuildInPartsIntModelRefHelp);
			builder.StrakonFontField(out AnnotationBuildInParts.TextFont, Strings.Font, CubeViewSettingsStrings.AnnotationBuildInPartsFontHelp);
			builder.StrakonColorField(out AnnotationBuildInParts.TextColor, CubeViewSettingsStrings.TextColor, CubeViewSettingsStrings.AnnotationBuildInPartsTextColorHelp);
			builder.NumberField(out AnnotationBuildInParts.TextHeight, CubeViewSettingsStrings.AnnotationHeight, CubeViewSettingsStrings.AnnotationBuildInPartsHeightHelp).WithRange(0, Double.MaxValue).WithDecimalPlaces(2);
			builder.NumberField(out AnnotationBuildInParts.Angle, Strings.Angle, CubeViewSettingsStrings.AnnotationBuildInPartsAngleHelp).WithUnit(Unit.Degree);
			// The position-symbol list is filled from GetAnnotationBorderTypeOptions, the same
			// source as the border-type lists above.
			builder.ListField(out AnnotationBuildInParts.PositionSymbol, CubeViewSettingsStrings.AnnotationPositionSymbol, CubeViewSettingsStrings.AnnotationBuildInPartsPositionSymbolHelp, GetAnnotationBorderTypeOptions());
			builder.StrakonPenField(out AnnotationBuildInParts.BorderPen, Strings.Pen, CubeViewSettingsStrings.AnnotationBuildInPartsBorderPenHelp).WithIndentation();
			builder.StrakonLineTypeField(out AnnotationBuildInParts.BorderLineType, Strings.LineType, CubeViewSettingsStrings.AnnotationBuildInPartsBorderLineTypeHelp).WithIndentation();
			// Border distance uses the same centimetre field unit, millimetre display and shared
			// help text as the other annotation sections.
			builder.NumberField(out AnnotationBuildInParts.TextBorderDistance, CubeViewSettingsStrings.TextBorderDistance, CubeViewSettingsStrings.TextBorderDistanceHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithDecimalPlaces(2);
			builder.BoolField(out AnnotationBuildInParts.MarkingLine, CubeViewSettingsStrings.AnnotationMarkingLine, CubeViewSettingsStrings.AnnotationBuildInPartsMarkingLineHelp);
			builder.StrakonLayerField(out AnnotationBuildInParts.Layer, Strings.Layer, CubeViewSettingsStrings.AnnotationPartInLayerHelp).AdditionalAllowed();


			// Correction mode shows one centroid root containing only CentroidInScale2. The other
			// branch shows three sub-categories for scales 1, 2 and 3. CentroidInScale2 is bound
			// in both branches.
			if (IsCorrectionMode())
			{
				builder.RootCategory(CubeViewSettingsStrings.CentroidInCubeView);
				builder.StrakonPenField(out CentroidInScale2.Pen, Strings.Pen, CubeViewSettingsStrings.CentroidPenHelp);
				builder.StrakonLineTypeField(out CentroidInScale2.LineType, Strings.LineType, CubeViewSettingsStrings.CentroidLineTypeHelp);
				builder.StrakonLayerField(out CentroidInScale2.Layer, Strings.Layer, CubeViewSettingsStrings.CentroidLayerHelp);
				// Size runs from 1 to 1000 millimetres and angle from 0 to 360 degrees, both with
				// zero decimal places.
				builder.NumberField(out CentroidInScale2.Size, CubeViewSettingsStrings.CentroidSize, CubeViewSettingsStrings.CentroidSizeHelp).WithUnit(Unit.Millimeter).WithRange(1, 1000).WithDecimalPlaces(0);
				builder.NumberField(out CentroidInScale2.Angle, CubeViewSettingsStrings.CentroidAngle, CubeViewSettingsStrings.CentroidAngleHelp).WithUnit(Unit.Degree).WithRange(0, 360).WithDecimalPlaces(0);
				// This branch already opens the limit-lines root, which is why the limit-line root
				// below is opened only outside correction mode.
				builder.RootCategory(CubeViewSettingsStrings.LimitLines);
			}
			else
			{
				builder.RootCategory(CubeViewSettingsStrings.CentroidRepresentationInCubeViews);
				builder.SubCategory(CubeViewSettingsStrings.CentroidInScale1);
				builder.StrakonPenField(out CentroidInScale1.Pen, Strings.Pen, CubeViewSettingsStrings.CentroidPenHelp);
				builder.StrakonLineTypeField(out CentroidInScale1.LineType, Strings.LineType, CubeViewSettingsStrings.CentroidLineTypeHelp);
				// In this branch the layer fields for the three scales pass no help text, unlike
				// the correction-mode centroid layer field.
				builder.StrakonLayerField(out CentroidInScale1.Layer, Strings.Layer);
				builder.NumberField(out CentroidInScale1.Size, CubeViewSettingsStrings.CentroidSize, CubeViewSettingsStrings.CentroidSizeHelp).WithUnit(Unit.Millimeter).WithRange(1, 1000).WithDecimalPlaces(0);
				builder.NumberField(out CentroidInScale1.Angle, CubeViewSettingsStrings.CentroidAngle, CubeViewSettingsStrings.CentroidAngleHelp).WithUnit(Unit.Degree).WithRange(0, 360).WithDecimalPlaces(0);
				builder.SubCategory(CubeViewSettingsStrings.CentroidInScale2);
				builder.StrakonPenField(out CentroidInScale2.Pen, Strings.Pen, CubeViewSettingsStrings.CentroidPenHelp);
				builder.StrakonLineTypeField(out CentroidInScale2.LineType, Strings.LineType, CubeViewSettingsStrings.CentroidLineTypeHelp);
				builder.StrakonLayerField(out CentroidInScale2.Layer, Strings.Layer);
				builder.NumberField(out CentroidInScale2.Size, CubeViewSettingsStrings.CentroidSize, CubeViewSettingsStrings.CentroidSizeHelp).WithUnit(Unit.Millimeter).WithRange(1, 1000).WithDecimalPlaces(0);
				builder.NumberField(out CentroidInScale2.Angle, CubeViewSettingsStrings.CentroidAngle, CubeViewSettingsStrings.CentroidAngleHelp).WithUnit(Unit.Degree).WithRange(0, 360).WithDecimalPlaces(0);
				builder.SubCategory(CubeViewSettingsStrings.CentroidInScale3);
				builder.StrakonPenField(out CentroidInScale3.Pen, Strings.Pen, CubeViewSettingsStrings.CentroidPenHelp);
				builder.StrakonLineTypeField(out CentroidInScale3.LineType, Strings.LineType, CubeViewSettingsStrings.CentroidLineTypeHelp);
				builder.StrakonLayerField(out CentroidInScale3.Layer, Strings.Layer);
				builder.NumberField(out CentroidInScale3.Size, CubeViewSettingsStrings.CentroidSize, CubeViewSettingsStrings.CentroidSizeHelp).WithUnit(Unit.Millimeter).WithRange(1, 1000).WithDecimalPlaces(0);
				builder.NumberField(out CentroidInScale3.Angle, CubeViewSettingsStrings.CentroidAngle, CubeViewSettingsStrings.CentroidAngleHelp).WithUnit(Unit.Degree).WithRange(0, 360).WithDecimalPlaces(0);
			}


			// In correction mode, the LimitLines root opened in the centroid branch is still the
			// one in effect, so the limit-line fields follow it. Otherwise this opens
			// CubeViewsLimitLinesRepresentation and they follow that root instead. Moving these
			// fields or the centroid branch would change which root they follow.
			if (!IsCorrectionMode())
			{
				builder.RootCategory(CubeViewSettingsStrings.CubeViewsLimitLinesRepresentation);
			}
			builder.StrakonPenField(out LimitLines.Pen, Strings.Pen, CubeViewSettingsStrings.LimitLinesPenHelp);
            builder.StrakonLineTypeField(out LimitLines.LineType, Strings.LineType, CubeViewSettingsStrings.LimitLinesLineTypeHelp);
            builder.StrakonLayerField(out LimitLines.Layer, Strings.Layer, CubeViewSettingsStrings.LimitLinesLayerHelp);
            // Overlap uses millimetres as both its field unit and its displayed unit, so unlike
            // the text border distance the two do not differ. It sets no range or decimal places.
            builder.NumberField(out LimitLines.LinesOverlap, CubeViewSettingsStrings.LinesOverlap, CubeViewSettingsStrings.LimitLinesOverlapHelp).WithUnit(Unit.Millimeter).WithDisplayedUnit(Unit.Millimeter);


		}
    }
}
