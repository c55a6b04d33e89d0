/*
 * Declares the property-dialog fields of the cube-view settings model by running one
 * StrakonPropertiesModelBuilder through a fixed sequence of category calls and field calls. Each
 * field call binds one model field through an out argument. InitFields chooses the layout from
 * three checks: general mode, correction mode, and whether a model view exists. General mode adds
 * library, survey, stair part-type and scale settings; correction mode groups the shared
 * representation settings under the general root; other modes get cube-view roots. Whenever a
 * model view exists, InitFields ends by passing the same builder to InitModelViewFields, and
 * InitBuiltInPartsFields is a separate static helper for built-in-part fields.
 */
using Fensarex.Util;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonUtil;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public partial class CubeViewSettingsModel : StrakonPropertiesModel
    {

        /// <summary>
        /// Each field is bound through an out argument, so the builder call is what assigns it. A
        /// field that no branch reaches for the current mode is not assigned here and keeps its
        /// earlier value. The same field can be bound under different labels and categories
        /// depending on mode: General.ShowHatchInScale2 is labelled as a cube-view hatch option in
        /// correction mode and as a scale-2 option otherwise.
        /// </summary>
        private void InitFields()
        {
            // One builder, created for this model, carries every call below. Category calls and
            // field calls are interleaved on it, so moving a field past a RootCategory or
            // SubCategory call changes which category it is declared after.
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);

            // The standard length unit and its precision are read once and used by both
            // shadow-distance fields, so the correction and non-correction layouts display that
            // distance the same way.
            Unit displayedStandardLengthUnit = Fensarex.StrakonUtil.StrakonUnit.GetStandardLengthUnit();
            // These are the decimal places needed in the standard length unit to keep millimetre
            // detail visible. For example, if that unit were metres, a millimetre is the third
            // decimal, so three places would be expected; for centimetres it would be one.
            int displayedPrecision = displayedStandardLengthUnit.GetDecimalPlacesForPrecisionOf(Unit.Millimeter);


	    // General mode is the only path in this method that binds the library, survey, stair
	    // part-type and Scale1 to Scale3 fields.
	    if (IsGeneralMode())
	    {
	      builder.RootCategory(CubeViewSettingsStrings.GeneralSettings);
	      // The choices come from GetFlexComponentsAutoSyncOptions, just as the section definition
	      // mode list below takes its choices from GetSectionDefinitionModeOptions.
	      builder.ListField(out General.FlexComponentsAutoSyncLibrary, CubeViewSettingsStrings.FlexComponentsAutoSyncLibrary, CubeViewSettingsStrings.FlexComponentsAutoSyncLibraryHelp, GetFlexComponentsAutoSyncOptions());
	      builder.BoolField(out General.AutoDuplicateShopDrawing, CubeViewSettingsStrings.AutoDuplicateShopDrawing, CubeViewSettingsStrings.AutoDuplicateShopDrawingHelp);
	      builder.BoolField(out General.CopyStandardBuiltInParts, CubeViewSettingsStrings.CopyStandardBuiltInParts, CubeViewSettingsStrings.CopyStandardBuiltInPartsHelp);
	      builder.BoolField(out General.SaveReinforcementInModelRef, CubeViewSettingsStrings.SaveReinforcementInModelRef, CubeViewSettingsStrings.SaveReinforcementInModelRefHelp);
	      builder.ListField(out General.SectionDefinitionMode, CubeViewSettingsStrings.SectionDefinitionMode, CubeViewSettingsStrings.SectionDefinitionModeHelp, GetSectionDefinitionModeOptions());
	      builder.BoolField(out General.NotifyOnModelChange, CubeViewSettingsStrings.NotifyOnModelChange, CubeViewSettingsStrings.NotifyOnModelChangeHelp);
	      builder.BoolField(out General.NotifyOnPublishBeforeFreeSubModels, CubeViewSettingsStrings.NotifyOnPublishBeforeFreeSubModels, CubeViewSettingsStrings.NotifyOnPublishBeforeFreeSubModelsHelp);
	      builder.BoolField(out General.UpdateViewsDialog, CubeViewSettingsStrings.UpdateViewsDialog, CubeViewSettingsStrings.UpdateViewsDialogHelp);
	      // The area survey is in square metres and the volume survey on the next line is in cubic
	      // metres, both shown with two decimals, so an area of 12.5 appears as 12.50.
	      builder.NumberField(out General.AreaSurvey, CubeViewSettingsStrings.AreaSurvey, CubeViewSettingsStrings.AreaSurveyHelp).WithUnit(Unit.SquareMeter).WithDecimalPlaces(2);
              builder.NumberField(out General.VolumeSurvey, CubeViewSettingsStrings.VolumeSurvey, CubeViewSettingsStrings.VolumeSurveyHelp).WithUnit(Unit.CubicMeter).WithDecimalPlaces(2);

              // The five stair part-type pickers sit in their own subcategory, which is closed
              // before the scale root opens.
              builder.SubCategory(CubeViewSettingsStrings.PartTypeInCube);
              builder.PartTypeField(out General.StandardPartTypeStraightStairs, CubeViewSettingsStrings.StandardPartTypeStraightStairs, CubeViewSettingsStrings.StandardPartTypeStraightStairsHelp );
              builder.PartTypeField(out General.StandardPartTypeSingleWinderStairs, CubeViewSettingsStrings.StandardPartTypeSingleWinderStairs, CubeViewSettingsStrings.StandardPartTypeSingleWinderStairsHelp );
              builder.PartTypeField(out General.StandardPartTypeDoubleWinderStairs, CubeViewSettingsStrings.StandardPartTypeDoubleWinderStairs, CubeViewSettingsStrings.StandardPartTypeDoubleWinderStairsHelp );
              builder.PartTypeField(out General.StandardPartTypeStairsRawBody, CubeViewSettingsStrings.StandardPartTypeStairRawBody, CubeViewSettingsStrings.StandardPartTypeStairRawBodyHelp );
              builder.PartTypeField(out General.StandardPartTypeStairsFinishing, CubeViewSettingsStrings.StandardPartTypeStairFinishing, CubeViewSettingsStrings.StandardPartTypeStairFinishingHelp );
              builder.CloseSubCategory();

              // This scale root is still the current root when the first HasModelView block opens
              // its CubeViews subcategory in general mode.
              builder.RootCategory(CubeViewSettingsStrings.ScaleDependentRepresentation);
              builder.NumberField(out General.Scale1, CubeViewSettingsStrings.Scale1, CubeViewSettingsStrings.Scale1Help);
              builder.NumberField(out General.Scale2, CubeViewSettingsStrings.Scale2, CubeViewSettingsStrings.Scale2Help);
              // Scale3 is shown but created disabled, so it is not editable in this dialog while
              // Scale1 and Scale2 are.
              builder.NumberField(out General.Scale3, CubeViewSettingsStrings.Scale3, CubeViewSettingsStrings.Scale3Help).WithEnabled(false);
            }
            else if (!IsCorrectionMode())
            {
              // Outside general and correction modes the general-settings root is opened here with
              // no fields of its own in this block. Correction mode opens that root later, and
              // only when a model view exists.
              builder.RootCategory(CubeViewSettingsStrings.GeneralSettings);
            }
            // All cube-view settings depend on a model view; without one, only the categories and
            // fields above are declared.
            if (HasModelView())
            {
              if (IsGeneralMode())
              {
                // In general mode the cube-view settings become a subcategory, opened after the
                // scale root from the first block.
                builder.SubCategory(CubeViewSettingsStrings.CubeViews, CubeViewSettingsStrings.CubeViewsHelp);
              }
              else if (IsCorrectionMode())
              {
                // Correction mode puts the representation settings under the general root instead
                // of under the cube-view roots that the other modes use.
                builder.RootCategory(CubeViewSettingsStrings.GeneralSettings);
                // The original hidden-liner configuration toggle appears in the correction layout
                // only when _mode equals 14. In the non-correction layout further down it is
                // always bound.
                if (_mode == 14)
                {
                  builder.BoolField(out General.UseOriginalViewHiddenlinerConfig, CubeViewSettingsStrings.UseOriginalViewHiddenlinerConfig, CubeViewSettingsStrings.UseOriginalViewHiddenlinerConfigHelp);
                }
                
                // Correction mode binds only the scale-2 variants of the hatch, obscured-edge and
                // centroid settings, labelled as single cube-view options. The scale-1 and scale-3
                // variants are bound only in the non-correction block further down.
                builder.BoolField(out General.ShowHatchInScale2, CubeViewSettingsStrings.ShowHatchInCubeView, CubeViewSettingsStrings.ShowHatchInCubeViewHelp);
                builder.BoolField(out General.ShowVisibleFaces, CubeViewSettingsStrings.ShowVisibleFaces, CubeViewSettingsStrings.ShowVisibleFacesHelp);
                builder.BoolField(out General.ShowObscuredEdgesInScale2, CubeViewSettingsStrings.ShowObscuredEdgesInCubeView, CubeViewSettingsStrings.ShowObscuredEdgesInCubeViewHelp);
                // This toggle and the next are indented under the obscured-edges toggle above, and
                // an indented field relies on its position directly after the field it belongs
                // with.
                builder.BoolField(out General.ShowHiddenCuttingFaces, CubeViewSettingsStrings.ShowHiddenCuttingFaces, CubeViewSettingsStrings.ShowHiddenCuttingFacesHelp).WithIndentation(true);
                builder.BoolField(out General.HiddenCuttingFacesMayOverlap, CubeViewSettingsStrings.HiddenCuttingFacesMayOverlap, CubeViewSettingsStrings.HiddenCuttingFacesMayOverlapHelp).WithIndentation(true);
                builder.BoolField(out Annotation.Visible, CubeViewSettingsStrings.AnnotationVisible, CubeViewSettingsStrings.AnnotationVisibleHelp);
                // Indented under the annotation toggle directly above, so the two must stay
                // adjacent.
                builder.BoolField(out General.AnnotateFlexPartsRecursive, CubeViewSettingsStrings.AnnotateFlexPartsRecursive, CubeViewSettingsStrings.AnnotateFlexPartsRecursiveHelp).WithIndentation(true);
                builder.BoolField(out AnnotationObjects.Visible, CubeViewSettingsStrings.AnnotationObjectsVisible, CubeViewSettingsStrings.AnnotationObjectsVisibleHelp);
                builder.BoolField(out AnnotationRooms.Visible, CubeViewSettingsStrings.AnnotationRoomsVisible, CubeViewSettingsStrings.AnnotationRoomsVisibleHelp);
                builder.BoolField(out AnnotationBuildInParts.Visible, CubeViewSettingsStrings.AnnotationPositionVisible, CubeViewSettingsStrings.AnnotationPositionVisibleHelp);
                builder.BoolField(out General.ShowSurfaceEdgeSymbols, CubeViewSettingsStrings.ShowSurfaceEdgeSymbols, CubeViewSettingsStrings.ShowSurfaceEdgeSymbolsHelp);
                builder.BoolField(out General.ShowEdgeQualitySymbols, CubeViewSettingsStrings.ShowEdgeQualitySymbols, CubeViewSettingsStrings.ShowEdgeQualitySymbolsHelp);
                builder.BoolField(out CentroidInScale2.DrawCentroid, CubeViewSettingsStrings.DrawCentroid, CubeViewSettingsStrings.DrawCentroidHelp);
                builder.BoolField(out LimitLines.ShowLimitLines, CubeViewSettingsStrings.ShowLimitLines, CubeViewSettingsStrings.ShowLimitLinesHelp);
                builder.BoolField(out General.PreventDuplicateCoordinates, CubeViewSettingsStrings.PreventDuplicateCoordinates, CubeViewSettingsStrings.PreventDuplicateCoordinatesHelp);
                builder.BoolField(out General.IsReinforcementDrawing, CubeViewSettingsStrings.ReinforcementDrawing, CubeViewSettingsStrings.ReinforcementViewHelp);
                builder.BoolField(out General.EngineersView, CubeViewSettingsStrings.EngineersView, CubeViewSettingsStrings.EngineersViewHelp);
                builder.BoolField(out General.WithoutDepth, CubeViewSettingsStrings.WithoutDepth, CubeViewSettingsStrings.WithoutDepthHelp);
                // TextureDpi is a plain number field with no unit or decimal setting, unlike the
                // distance fields.
                builder.NumberField(out General.TextureDpi, CubeViewSettingsStrings.TextureDpi, CubeViewSettingsStrings.TextureDpiHelp);

                // The three symbolics subcategories and the wall-plan openings group here repeat,
                // call for call, the ones in the non-correction block below. Both sets must be
                // edited together to keep the two layouts alike.
                builder.SubCategory(CubeViewSettingsStrings.OpeningSymbolics, CubeViewSettingsStrings.OpeningSymbolicsHelp);
                builder.BoolField(out OpeningsSymbolics.ShowSymbolics, CubeViewSettingsStrings.ShowOpeningSymbolics, CubeViewSettingsStrings.ShowOpeningSymbolicsHelp);
                builder.StrakonPenField(out OpeningsSymbolics.SymbolicsPen, CubeViewSettingsStrings.OpeningSymbolicsPen, CubeViewSettingsStrings.OpeningSymbolicsPenHelp);
                builder.StrakonLineTypeField(out OpeningsSymbolics.VisSymbolicEdgesLineType, CubeViewSettingsStrings.VisOpeningsSymbolicEdgesLineType, CubeViewSettingsStrings.VisOpeningsSymbolicEdgesLineTypeHelp);
                builder.StrakonLineTypeField(out OpeningsSymbolics.HidSymbolicEdgesLineType, CubeViewSettingsStrings.HidOpeningsSymbolicEdgesLineType, CubeViewSettingsStrings.HidOpeningsSymbolicEdgesLineTypeHelp);
                builder.StrakonLineTypeField(out OpeningsSymbolics.HidBehSectionPlaneSymbolicLineType, CubeViewSettingsStrings.HidBehSectionPlaneOpeningsSymbolicLineType, CubeViewSettingsStrings.HidBehSectionPlaneOpeningsSymbolicLineTypeHelp);
                builder.StrakonLayerField(out OpeningsSymbolics.SymbolicsLayer, CubeViewSettingsStrings.OpeningSymbolicsLayer, CubeViewSettingsStrings.OpeningSymbolicsLayerHelp);

                // The shadow group follows the same shape as the openings group: a toggle, a pen,
                // a line type, a distance and a layer.
                builder.SubCategory(CubeViewSettingsStrings.ShadowWallopeningSymbolics, CubeViewSettingsStrings.ShadowWallopeningSymbolicsHelp);
                builder.BoolField(out ShadowWallopeningSymbolics.ShowShadow, CubeViewSettingsStrings.ShowShadowWallopeningSymbolics, CubeViewSettingsStrings.ShowShadowWallopeningSymbolicsHelp);
                builder.StrakonPenField(out ShadowWallopeningSymbolics.Pen, CubeViewSettingsStrings.ShadowWallopeningSymbolicsPen, CubeViewSettingsStrings.ShadowWallopeningSymbolicsPenHelp);
                builder.StrakonLineTypeField(out ShadowWallopeningSymbolics.LineType, CubeViewSettingsStrings.ShadowWallopeningSymbolicsLineType, CubeViewSettingsStrings.ShadowWallopeningSymbolicsLineTypeHelp);
                // The distance is stored in centimetres but shown in the standard length unit with
                // displayedPrecision decimals. For example, 5 cm shown in metres with three places
                // reads 0.050.
                builder.NumberField(out ShadowWallopeningSymbolics.Distance, CubeViewSettingsStrings.ShadowWallopeningDistance, CubeViewSettingsStrings.ShadowWallopeningDistanceHelp).WithDisplayedUnit(displayedStandardLengthUnit).WithUnit(Unit.Centimeter).WithDecimalPlaces(displayedPrecision);
                builder.StrakonLayerField(out ShadowWallopeningSymbolics.Layer, CubeViewSettingsStrings.ShadowWallopeningSymbolicsLayer, CubeViewSettingsStrings.ShadowWallopeningSymbolicsLayerHelp);

                builder.SubCategory(CubeViewSettingsStrings.ArchitecturalObjectSymbolics, CubeViewSettingsStrings.ArchitecturalObjectSymbolics);
                builder.BoolField(out ArchitecturalObjectSymbolics.ShowSymbolics, CubeViewSettingsStrings.ShowArchitecturalObjectSymbolics, CubeViewSettingsStrings.ShowArchitecturalObjectSymbolicsHelp);
                builder.StrakonPenField(out ArchitecturalObjectSymbolics.Pen, CubeViewSettingsStrings.ArchitecturalObjectSymbolicsPen, CubeViewSettingsStrings.ArchitecturalObjectSymbolicsPenHelp);
                builder.StrakonLineTypeField(out ArchitecturalObjectSymbolics.LineType, CubeViewSettingsStrings.ArchitecturalObjectSymbolicsLineType, CubeViewSettingsStrings.ArchitecturalObjectSymbolicsLineTypeHelp);
                builder.StrakonLayerField(out ArchitecturalObjectSymbolics.Layer, CubeViewSettingsStrings.ArchitecturalObjectSymbolicsLayer, CubeViewSettingsStrings.ArchitecturalObjectSymbolicsLayerHelp);

                // The wall-plan openings group is added only when _openingsInWallPlanViewsAllowed
                // is set, and that holds in both the correction and non-correction layouts.
                if (_openingsInWallPlanViewsAllowed)
                {
                  builder.SubCategory(CubeViewSettingsStrings.OpeningsInWallPlanViews, CubeViewSettingsStrings.OpeningsInWallPlanViews);
                  builder.BoolField(out OpeningsInWallPlanViews.RepresentationDefinedByPartTypes, CubeViewSettingsStrings.OpeningsRepresentationDefinedByPartTypes, CubeViewSettingsStrings.OpeningsRepresentationDefinedByPartTypesHelp);
                  // Each of the three display choices is a multi-part-type field, so it takes
                  // several part types rather than one.
                  builder.MultiPartTypeField(out OpeningsInWallPlanViews.DisplayCut, CubeViewSettingsStrings.DisplayCut, CubeViewSettingsStrings.DisplayCutHelp);
                  builder.MultiPartTypeField(out OpeningsInWallPlanViews.DisplayHidden, CubeViewSettingsStrings.DisplayHidden, CubeViewSettingsStrings.DisplayHiddenHelp);
                  builder.MultiPartTypeField(out OpeningsInWallPlanViews.DisplayHiddenBehindCuttingPlane, CubeViewSettingsStrings.DisplayHiddenBehindCuttingPlane, CubeViewSettingsStrings.DisplayHiddenBehindCuttingPlaneHelp);
                }

                // Unlike the other RootCategory calls, this one returns its category through
                // FormworkDrawing.RootCategory, so the category can be referenced after this
                // method. In correction mode it is the last category opened before
                // InitModelViewFields runs.
                builder.RootCategory(out FormworkDrawing.RootCategory, CubeViewSettingsStrings.FormworkDrawingRepresentation);
              }
              else
              {
                // Modes that are neither general nor correction give the cube-view settings their
                // own root.
                builder.RootCategory(CubeViewSettingsStrings.CubeViews);
              }

              // The per-scale toggles go under the CubeViews subcategory in general mode and under
              // the CubeViews root otherwise. Correction mode skips them because it has already
              // bound the scale-2 variants above.
              if (!IsCorrectionMode())
              {
                builder.BoolField(out General.ShowObscuredEdgesInScale1, CubeViewSettingsStrings.ShowObscuredEdgesInScale1, CubeViewSettingsStrings.ShowObscuredEdgesInScale1Help);
                builder.BoolField(out General.ShowObscuredEdgesInScale2, CubeViewSettingsStrings.ShowObscuredEdgesInScale2, CubeViewSettingsStrings.ShowObscuredEdgesInScale2Help);
                builder.BoolField(out General.ShowObscuredEdgesInScale3, CubeViewSettingsStrings.ShowObscuredEdgesInScale3, CubeViewSettingsStrings.ShowObscuredEdgesInScale3Help);
                builder.BoolField(out General.ShowHatchInScale1, CubeViewSettingsStrings.ShowHatchInScale1, CubeViewSettingsStrings.ShowHatchInScale1Help);
                builder.BoolField(out General.ShowHatchInScale2, CubeViewSettingsStrings.ShowHatchInScale2, CubeViewSettingsStrings.ShowHatchInScale2Help);
                builder.BoolField(out General.ShowHatchInScale3, CubeViewSettingsStrings.ShowHatchInScale3, CubeViewSettingsStrings.ShowHatchInScale3Help);
                // IsReinforcementDrawing is bound here and in the correction block, so every mode
                // with a model view reaches it.
                builder.BoolField(out General.IsReinforcementDrawing, CubeViewSettingsStrings.ReinforcementDrawing, CubeViewSettingsStrings.ReinforcementViewHelp);
                builder.BoolField(out CentroidInScale1.DrawCentroid, CubeViewSettingsStrings.DrawCentroidInScale1, CubeViewSettingsStrings.DrawCentroidInScale1Help);
                builder.BoolField(out CentroidInScale2.DrawCentroid, CubeViewSettingsStrings.DrawCentroidInScale2, CubeViewSettingsStrings.DrawCentroidInScale2Help);
                builder.BoolField(out CentroidInScale3.DrawCentroid, CubeViewSettingsStrings.DrawCentroidInScale3, CubeViewSettingsStrings.DrawCentroidInScale3Help);
              }

            }
            // In correction mode this block only runs InitModelViewFields, because the shared
            // representation settings were already bound under the general root.
            if (HasModelView())
            {
              if (!IsCorrectionMode())
              {
                // General mode and the other non-correction modes both get this root after the
                // per-scale cube-view fields.
                builder.RootCategory(CubeViewSettingsStrings.CubeViewsGeneralRepresentation);
                builder.BoolField(out Annotation.Visible, CubeViewSettingsStrings.AnnotationVisible, CubeViewSettingsStrings.AnnotationVisibleHelp);
                // Indented under the annotation toggle above, as in the correction layout.
                builder.BoolField(out General.AnnotateFlexPartsRecursive, CubeViewSettingsStrings.AnnotateFlexPartsRecursive, CubeViewSettingsStrings.AnnotateFlexPartsRecursiveHelp).WithIndentation(true);
                builder.BoolField(out AnnotationObjects.Visible, CubeViewSettingsStrings.AnnotationObjectsVisible, CubeViewSettingsStrings.AnnotationObjectsVisibleHelp);
                builder.BoolField(out AnnotationRooms.Visible, CubeViewSettingsStrings.AnnotationRoomsVisible, CubeViewSettingsStrings.AnnotationRoomsVisibleHelp);
                builder.BoolField(out AnnotationBuildInParts.Visible, CubeViewSettingsStrings.AnnotationPositionVisible, CubeViewSettingsStrings.AnnotationPositionVisibleHelp);
                builder.BoolField(out General.ShowSurfaceEdgeSymbols, CubeViewSettingsStrings.ShowSurfaceEdgeSymbols, CubeViewSettingsStrings.ShowSurfaceEdgeSymbolsHelp);
                builder.BoolField(out General.ShowEdgeQualitySymbols, CubeViewSettingsStrings.ShowEdgeQualitySymbols, CubeViewSettingsStrings.ShowEdgeQualitySymbolsHelp);
                builder.BoolField(out General.UseOriginalViewHiddenlinerConfig, CubeViewSettingsStrings.UseOriginalViewHiddenlinerConfig, CubeViewSettingsStrings.UseOriginalViewHiddenlinerConfigHelp);
                builder.BoolField(out General.ShowVisibleFaces, CubeViewSettingsStrings.ShowVisibleFaces, CubeViewSettingsStrings.ShowVisibleFacesHelp);
                builder.BoolField(out General.ShowHiddenCuttingFaces, CubeViewSettingsStrings.ShowHiddenCuttingFaces, CubeViewSettingsStrings.ShowHiddenCuttingFacesHelp);
                builder.BoolField(out General.HiddenCuttingFacesMayOverlap, CubeViewSettingsStrings.HiddenCuttingFacesMayOverlap, CubeViewSettingsStrings.HiddenCuttingFacesMayOverlapHelp).WithIndentation(true);
                builder.BoolField(out LimitLines.ShowLimitLines, CubeViewSettingsStrings.ShowLimitLines, CubeViewSettingsStrings.ShowLimitLinesHelp);
                builder.BoolField(out General.PreventDuplicateCoordinates, CubeViewSettingsStrings.PreventDuplicateCoordinates, CubeViewSettingsStrings.PreventDuplicateCoordinatesHelp);
                builder.BoolField(out General.EngineersView, CubeViewSettingsStrings.EngineersView, CubeViewSettingsStrings.EngineersViewHelp);
                builder.BoolField(out General.WithoutDepth, CubeViewSettingsStrings.WithoutDepth, CubeViewSettingsStrings.WithoutDepthHelp);
                builder.NumberField(out General.TextureDpi, CubeViewSettingsStrings.TextureDpi, CubeViewSettingsStrings.TextureDpiHelp);

                builder.SubCategory(CubeViewSettingsStrings.OpeningSymbolics, CubeViewSettingsStrings.OpeningSymbolicsHelp);
                builder.BoolField(out OpeningsSymbolics.ShowSymbolics, CubeViewSettingsStrings.ShowOpeningSymbolics, CubeViewSettingsStrings.ShowOpeningSymbolicsHelp);
                builder.StrakonPenField(out OpeningsSymbolics.SymbolicsPen, CubeViewSettingsStrings.OpeningSymbolicsPen, CubeViewSettingsStrings.OpeningSymbolicsPenHelp);
                builder.StrakonLineTypeField(out OpeningsSymbolics.VisSymbolicEdgesLineType, CubeViewSettingsStrings.VisOpeningsSymbolicEdgesLineType, CubeViewSettingsStrings.VisOpeningsSymbolicEdgesLineTypeHelp);
                builder.StrakonLineTypeField(out OpeningsSymbolics.HidSymbolicEdgesLineType, CubeViewSettingsStrings.HidOpeningsSymbolicEdgesLineType, CubeViewSettingsStrings.HidOpeningsSymbolicEdgesLineTypeHelp);
                builder.StrakonLineTypeField(out OpeningsSymbolics.HidBehSectionPlaneSymbolicLineType, CubeViewSettingsStrings.HidBehSectionPlaneOpeningsSymbolicLineType, CubeViewSettingsStrings.HidBehSectionPlaneOpeningsSymbolicLineTypeHelp);
                builder.StrakonLayerField(out OpeningsSymbolics.SymbolicsLayer, CubeViewSettingsStrings.OpeningSymbolicsLayer, CubeViewSettingsStrings.OpeningSymbolicsLayerHelp);

                builder.SubCategory(CubeViewSettingsStrings.ShadowWallopeningSymbolics, CubeViewSettingsStrings.ShadowWallopeningSymbolicsHelp);
                builder.BoolField(out ShadowWallopeningSymbolics.ShowShadow, CubeViewSettingsStrings.ShowShadowWallopeningSymbolics, CubeViewSettingsStrings.ShowShadowWallopeningSymbolicsHelp);
                builder.StrakonPenField(out ShadowWallopeningSymbolics.Pen, CubeViewSettingsStrings.ShadowWallopeningSymbolicsPen, CubeViewSettingsStrings.ShadowWallopeningSymbolicsPenHelp);
                builder.StrakonLineTypeField(out ShadowWallopeningSymbolics.LineType, CubeViewSettingsStrings.ShadowWallopeningSymbolicsLineType, CubeViewSettingsStrings.ShadowWallopeningSymbolicsLineTypeHelp);
                // This uses the same units as the correction-mode distance field: stored in
                // centimetres, shown in the standard length unit with displayedPrecision decimals.
                builder.NumberField(out ShadowWallopeningSymbolics.Distance, CubeViewSettingsStrings.ShadowWallopeningDistance, CubeViewSettingsStrings.ShadowWallopeningDistanceHelp).WithDisplayedUnit(displayedStandardLengthUnit).WithUnit(Unit.Centimeter).WithDecimalPlaces(displayedPrecision);
                builder.StrakonLayerField(out ShadowWallopeningSymbolics.Layer, CubeViewSettingsStrings.ShadowWallopeningSymbolicsLayer, CubeViewSettingsStrings.ShadowWallopeningSymbolicsLayerHelp);

                builder.SubCategory(CubeViewSettingsStrings.ArchitecturalObjectSymbolics, CubeViewSettingsStrings.ArchitecturalObjectSymbolics);
                builder.BoolField(out ArchitecturalObjectSymbolics.ShowSymbolics, CubeViewSettingsStrings.ShowArchitecturalObjectSymbolics, CubeViewSettingsStrings.ShowArchitecturalObjectSymbolicsHelp);
                builder.StrakonPenField(out ArchitecturalObjectSymbolics.Pen, CubeViewSettingsStrings.ArchitecturalObjectSymbolicsPen, CubeViewSettingsStrings.ArchitecturalObjectSymbolicsPenHelp);
                builder.StrakonLineTypeField(out ArchitecturalObjectSymbolics.LineType, CubeViewSettingsStrings.ArchitecturalObjectSymbolicsLineType, CubeViewSettingsStrings.ArchitecturalObjectSymbolicsLineTypeHelp);
                builder.StrakonLayerField(out ArchitecturalObjectSymbolics.Layer, CubeViewSettingsStrings.ArchitecturalObjectSymbolicsLayer, CubeViewSettingsStrings.ArchitecturalObjectSymbolicsLayerHelp);

                if (_openingsInWallPlanViewsAllowed)
                {
                  builder.SubCategory(CubeViewSettingsStrings.OpeningsInWallPlanViews, CubeViewSettingsStrings.OpeningsInWallPlanViews);
                  builder.BoolField(out OpeningsInWallPlanViews.RepresentationDefinedByPartTypes, CubeViewSettingsStrings.OpeningsRepresentationDefinedByPartTypes, CubeViewSettingsStrings.OpeningsRepresentationDefinedByPartTypesHelp);
                  builder.MultiPartTypeField(out OpeningsInWallPlanViews.DisplayCut, CubeViewSettingsStrings.DisplayCut, CubeViewSettingsStrings.DisplayCutHelp);
                  builder.MultiPartTypeField(out OpeningsInWallPlanViews.DisplayHidden, CubeViewSettingsStrings.DisplayHidden, CubeViewSettingsStrings.DisplayHiddenHelp);
                  builder.MultiPartTypeField(out OpeningsInWallPlanViews.DisplayHiddenBehindCuttingPlane, CubeViewSettingsStrings.DisplayHiddenBehindCuttingPlane, CubeViewSettingsStrings.DisplayHiddenBehindCuttingPlaneHelp);
                }
              }
              // This runs last in every mode that has a model view, so whatever it declares comes
              // after all the categories above. In correction mode the formwork root is the last
              // category opened before it.
              InitModelViewFields(builder);
            }
        }

        /// <summary>
        /// Being static and taking the target object, it binds the built-in-part representation
        /// fields of whichever BuiltInPartsFields instance is passed. It opens no category itself,
        /// so its fields follow whatever category the caller opened last.
        /// </summary>
        public static void InitBuiltInPartsFields(StrakonPropertiesModelBuilder builder, CubeViewSettingsModel.BuiltInPartsFields instance)
        {

          builder.ListField(out instance.ObjectRepresentation, CubeViewSettingsStrings.GeneralRepresentation, CubeViewSettingsStrings.GeneralRepresentationHelp, GetObjectRepresentationOptions());
          builder.ListField(out instance.RepresentationSize, CubeViewSettingsStrings.RepresentationSize, CubeViewSettingsStrings.RepresentationSizeHelp, GetRepresentationSizeOptions());
          // Size is stored and shown in millimetres, so no conversion takes place. It and the four
          // shape toggles after it are indented beneath the representation-size list.
          builder.NumberField(out instance.Size, CubeViewSettingsStrings.Size, CubeViewSettingsStrings.SizeHelp).WithIndentation(true).WithUnit(Unit.Millimeter).WithDisplayedUnit(Unit.Millimeter);
          builder.BoolField(out instance.FitCircleToEnvelope, CubeViewSettingsStrings.Circle, CubeViewSettingsStrings.CircleHelp).WithIndentation(true);
          builder.BoolField(out instance.CrossDiagonal, CubeViewSettingsStrings.CrossDiagonal, CubeViewSettingsStrings.CrossDiagonalHelp).WithIndentation(true);
          builder.BoolField(out instance.Square, CubeViewSettingsStrings.Square, CubeViewSettingsStrings.SquareHelp).WithIndentation(true);
          builder.BoolField(out instance.Rhombus, CubeViewSettingsStrings.Rhombus, CubeViewSettingsStrings.RhombusHelp).WithIndentation(true);
          builder.BoolField(out instance.WithDetailObjects, CubeViewSettingsStrings.DetailingObjectRepresentation, CubeViewSettingsStrings.DetailingObjectRepresentationHelp);
          // The ExtraDetails field carries the axes label, and the pen, line type, layer and
          // overlap fields after it are indented beneath it.
          builder.BoolField(out instance.ExtraDetails, CubeViewSettingsStrings.Axes, CubeViewSettingsStrings.AxesHelp);
          builder.StrakonPenField(out instance.AxisPen, CubeViewSettingsStrings.AxisPen, CubeViewSettingsStrings.AxisPenHelp).WithIndentation(true);
          builder.StrakonLineTypeField(out instance.AxisLineType, CubeViewSettingsStrings.AxisLineType, CubeViewSettingsStrings.AxisLineTypeHelp).WithIndentation(true);
          builder.StrakonLayerField(out instance.AxisLayer, CubeViewSettingsStrings.AxisLayer, CubeViewSettingsStrings.AxisLayerHelp).WithIndentation(true);
          // Overlap is stored in centimetres but shown in millimetres, so a stored 1.5 appears as
          // 15.
          builder.NumberField(out instance.AxisOverlap, CubeViewSettingsStrings.AxesOverlap, CubeViewSettingsStrings.AxesOverlapHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithIndentation(true);
        }
    }
}
