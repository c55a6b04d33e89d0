/*
 * Builds the element-plan layout and reinforcement sections of the prefab settings model, choosing
 * fields according to the current _mode. Each method receives a StrakonPropertiesModelBuilder,
 * opens a category, and then registers fields one after another, binding each to a member of
 * ElementplanLayout or ElementplanReinforcement through an out parameter. Some settings are not
 * built by a builder call. They are constructed as administration field objects from a settings
 * handle that SubCategory or SubSubCategory returns, and are assigned to the member directly. The
 * builder receives the calls in this sequence, so moving a call changes which heading a field
 * follows and which field an indented one sits under.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using Fensarex.Util;
using System.Collections.Generic;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public partial class PrefabSettingsModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Fills the layout subcategory. Only the wall mode gets the compact-view switch. The
        /// element-view count is left out for both precast slab kinds, PreFabSlab and
        /// HollowCoreSlab, which also lose the view spacing fields further down.
        /// </summary>
        private void InitElementplanLayoutFields(StrakonPropertiesModelBuilder builder)
        {
            builder.SubCategory(PrefabSettingsStrings.ElementplanLayout);
            if (_mode == Mode.WallElement)
                builder.BoolField(out ElementplanLayout.HasCompactView, PrefabSettingsStrings.HasCompactView);

            if (_mode != Mode.PreFabSlab && _mode != Mode.HollowCoreSlab)
                builder.ListField(out ElementplanLayout.NumberOfElementViews, PrefabSettingsStrings.NumberOfElementViews, PrefabSettingsStrings.NumberOfElementViewsHelp, GetElementViews());

            builder.ListField(out ElementplanLayout.PaperFormat, PrefabSettingsStrings.PaperFormat, PrefabSettingsStrings.PaperFormatHelp, GetPaperFormat());
            // Paper width and height are stored in centimetres but shown in millimetres with one
            // decimal. They are indented beneath the paper format list.
            builder.NumberField(out ElementplanLayout.PaperSizeWidth, PrefabSettingsStrings.PaperSizeWidth).WithIndentation().WithDecimalPlaces(1).WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter);
            builder.NumberField(out ElementplanLayout.PaperSizeHeight, PrefabSettingsStrings.PaperSizeHeight).WithIndentation().WithDecimalPlaces(1).WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter);

            builder.BoolField(out ElementplanLayout.RegardInnerBorder, PrefabSettingsStrings.RegardInnerBorder, PrefabSettingsStrings.RegardInnerBorderHelp);
            builder.BoolField(out ElementplanLayout.RegardOuterBorder, PrefabSettingsStrings.RegardOuterBorder, PrefabSettingsStrings.RegardOuterBorderHelp);

            // The scale accepts 0 to 999.9 with two decimals. The segment count next to each other
            // is a whole number from 1 to 999, so the model never asks for zero segments per row.
            builder.NumberField(out ElementplanLayout.SegmentScale, PrefabSettingsStrings.SegmentScale, PrefabSettingsStrings.SegmentScaleHelp).WithRange(0, 999.9).WithDecimalPlaces(2);
            builder.ListField(out ElementplanLayout.SegmentConflict, PrefabSettingsStrings.SegmentConflict, PrefabSettingsStrings.SegmentConflictHelp, GetSegmentConflict());
            builder.NumberField(out ElementplanLayout.QuantityOfSegmentsNextToEachOther, PrefabSettingsStrings.QuantityOfSegmentsNextToEachOther, PrefabSettingsStrings.QuantityOfSegmentsNextToEachOtherHelp).WithRange(1, 999).WithDecimalPlaces(0);

            // Starts every help image with the generic segment-division picture; the mode chain
            // below swaps in mode-specific ones. Any mode that matches no branch, for example
            // GeneralLaying, keeps all five defaults.
            var spacingSegmentBorderTopToViewsHelpImageId = HelpImageId.segmentDivisionLayoutSpacingSegmentBorderTopToViews;
            var spacingView1ToView2HelpImageId = HelpImageId.segmentDivisionLayoutSpacingView1ToView2;
            var spacingView1ToView3HelpImageId = HelpImageId.segmentDivisionLayoutSpacingView1ToView3;
            var spacingView3ToView4HelpImageId = HelpImageId.segmentDivisionLayoutSpacingView3ToView4;
            var spacingView4ToView5HelpImageId = HelpImageId.segmentDivisionLayoutSpacingView4ToView5;

            // Both precast slab kinds, HollowCoreSlab and PreFabSlab, only replace the top-border
            // image, because their view spacing fields are never built. SolidSlab replaces four
            // images. Its View4ToView5 image stays generic, but that field is built only for walls
            // anyway. WallElement replaces three images and keeps the generic View3ToView4 and
            // View4ToView5 pictures.
            if (_mode == Mode.HollowCoreSlab)
                spacingSegmentBorderTopToViewsHelpImageId = HelpImageId.hollowCoreSlabLayoutSpacingSegmentBorderTopToViews;
            else if (_mode == Mode.PreFabSlab)
                spacingSegmentBorderTopToViewsHelpImageId = HelpImageId.prefabSlabLayoutSpacingSegmentBorderTopToViews;
            else if (_mode == Mode.SolidSlab)
            {
                spacingSegmentBorderTopToViewsHelpImageId = HelpImageId.solidSlabLayoutSpacingSegmentBorderTopToViews;
                spacingView1ToView2HelpImageId = HelpImageId.solidSlabLayoutSpacingView1ToView2;
                spacingView1ToView3HelpImageId = HelpImageId.solidSlabLayoutSpacingView1ToView3;
                spacingView3ToView4HelpImageId = HelpImageId.solidSlabLayoutSpacingView3ToView4;
            }
            else if (_mode == Mode.WallElement)
            {
                spacingSegmentBorderTopToViewsHelpImageId = HelpImageId.wallLayoutSpacingSegmentBorderTopToViews;
                spacingView1ToView2HelpImageId = HelpImageId.wallLayoutSpacingView1ToView2;
                spacingView1ToView3HelpImageId = HelpImageId.wallLayoutSpacingView1ToView3;
            }

            // All spacing fields share one pattern: stored in centimetres, displayed in
            // millimetres, limited to 0 to 99.99 and shown with no decimals.
            builder.NumberField(out ElementplanLayout.SpacingSegmentBorderTopToViews, PrefabSettingsStrings.SpacingSegmentBorderTopToViews, PrefabSettingsStrings.SpacingSegmentBorderTopToViewsHelp)
                .WithUnit(Unit.Centimeter)
                .WithDisplayedUnit(Unit.Millimeter)
                .WithRange(0, 99.99).WithDecimalPlaces(0)
                .WithHelpImage(spacingSegmentBorderTopToViewsHelpImageId);

            // The left-border spacing is given the same help image variable as the top-border
            // spacing, so both fields show one picture.
            builder.NumberField(out ElementplanLayout.SpacingSegmentBorderLeftToViews, PrefabSettingsStrings.SpacingSegmentBorderLeftToViews, PrefabSettingsStrings.SpacingSegmentBorderLeftToViewsHelp)
                .WithUnit(Unit.Centimeter)
                .WithDisplayedUnit(Unit.Millimeter)
                .WithRange(0, 99.99).WithDecimalPlaces(0)
                .WithHelpImage(spacingSegmentBorderTopToViewsHelpImageId);

            // Uses the same condition as the element-view count list, so the view spacing fields
            // appear exactly when that list does.
            if (_mode != Mode.PreFabSlab && _mode != Mode.HollowCoreSlab)
            {
                builder.NumberField(out ElementplanLayout.SpacingView1ToView2, PrefabSettingsStrings.SpacingView1ToView2, PrefabSettingsStrings.SpacingView1ToView2Help)
                    .WithUnit(Unit.Centimeter)
                    .WithDisplayedUnit(Unit.Millimeter)
                    .WithRange(0, 99.99).WithDecimalPlaces(0)
                    .WithHelpImage(spacingView1ToView2HelpImageId);

                builder.NumberField(out ElementplanLayout.SpacingView1ToView3, PrefabSettingsStrings.SpacingView1ToView3, PrefabSettingsStrings.SpacingView1ToView3Help)
                    .WithUnit(Unit.Centimeter)
                    .WithDisplayedUnit(Unit.Millimeter)
                    .WithRange(0, 99.99).WithDecimalPlaces(0)
                    .WithHelpImage(spacingView1ToView3HelpImageId);

                // The set of spacings grows with the mode. GeneralLaying gets two (1–2 and 1–3),
                // SolidSlab gets three, and WallElement gets all four including 4–5.
                if (_mode != Mode.GeneralLaying)
                    builder.NumberField(out ElementplanLayout.SpacingView3ToView4, PrefabSettingsStrings.SpacingView3ToView4, PrefabSettingsStrings.SpacingView3ToView4Help)
                        .WithUnit(Unit.Centimeter)
                        .WithDisplayedUnit(Unit.Millimeter)
                        .WithRange(0, 99.99).WithDecimalPlaces(0)
                        .WithHelpImage(spacingView3ToView4HelpImageId);

                if (_mode == Mode.WallElement)
                    builder.NumberField(out ElementplanLayout.SpacingView4ToView5, PrefabSettingsStrings.SpacingView4ToView5, PrefabSettingsStrings.SpacingView4ToView5Help)
                        .WithUnit(Unit.Centimeter)
                        .WithDisplayedUnit(Unit.Millimeter)
                        .WithRange(0, 99.99).WithDecimalPlaces(0)
                        .WithHelpImage(spacingView4ToView5HelpImageId);
            }

            // List subsection: controls the parts list placed on the element plan, its width, pens
            // and which item kinds it includes.
            builder.SubSubCategory(PrefabSettingsStrings.List);
            // List width follows the spacing pattern: centimetres internally, millimetres on
            // screen, 0 to 99.99 without decimals.
            builder.NumberField(out ElementplanLayout.ListWidth, PrefabSettingsStrings.ListWidth, PrefabSettingsStrings.ElementplanListWidthHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithRange(0, 99.99).WithDecimalPlaces(0);
            builder.BoolField(out ElementplanLayout.PlaceListAutomatic, PrefabSettingsStrings.PlaceListAutomatic, PrefabSettingsStrings.PlaceListAutomaticHelp);
            builder.BoolField(out ElementplanLayout.PrintListsOnAnotherPage, PrefabSettingsStrings.PrintListsOnAnotherPage, PrefabSettingsStrings.PrintListsOnAnotherPageHelp);
            // Indented beneath the separate-page option, which it refines.
            builder.BoolField(out ElementplanLayout.PrintAsSecondPageInPdf, PrefabSettingsStrings.PrintAsSecondPageInPdf, PrefabSettingsStrings.PrintAsSecondPageInPdfHelp).WithIndentation();
            // Registers a combined pen and text-height setting; the height is given in
            // centimetres.
            builder.StrakonPenSet(out ElementplanLayout.PenSet, PrefabSettingsStrings.TextsPen, PrefabSettingsStrings.ElementplanListTextPenHelp, PrefabSettingsStrings.TextHeight, PrefabSettingsStrings.ElementplanListTextHeightHelp, Unit.Centimeter);
            builder.StrakonPenField(out ElementplanLayout.BorderPen, PrefabSettingsStrings.BorderPen, PrefabSettingsStrings.ElementplanListBorderPenHelp);
            builder.StrakonPenField(out ElementplanLayout.SeparatorsPen, PrefabSettingsStrings.SeparatorsPen, PrefabSettingsStrings.ElementplanListSeparatorsPenHelp);
            builder.ListField(out ElementplanLayout.ListPlacement, PrefabSettingsStrings.ListPlacement, PrefabSettingsStrings.ListPlacementHelp, GetListPlacement());
            // These three switches pick which kinds of parts appear in the list: bearing girders,
            // rebar and mount parts.
            builder.BoolField(out ElementplanLayout.ListBrgirder, PrefabSettingsStrings.ListBrgirder, PrefabSettingsStrings.ListBrgirderHelp);
            builder.BoolField(out ElementplanLayout.ListRebar, PrefabSettingsStrings.ListRebar, PrefabSettingsStrings.ListRebarHelp);
            builder.BoolField(out ElementplanLayout.ListMountpart, PrefabSettingsStrings.ListMountpart, PrefabSettingsStrings.ListMountpartHelp);

            // SubSubCategory hands back a settings handle through out var. The symbol
            // administration fields below are built on that handle rather than through the
            // builder, and assigned straight to the layout members.
            builder.SubSubCategory(out var symbolAdministrationSettings, PrefabSettingsStrings.TitleBlock);
            builder.BoolField(out ElementplanLayout.PlaceTitleBlock, PrefabSettingsStrings.PlaceTitleBlock, PrefabSettingsStrings.PlaceTitleBlockHelp);

            // Walls get three symbol administration fields, one each for solid, double and thermo
            // walls; every other mode gets the single SymbolAdministration field. This method
            // therefore assigns only one of the two groups, and code reading these members has to
            // follow the same mode split.
            if (_mode == Mode.WallElement)
            {
                ElementplanLayout.SymbolAdministrationSolidWall = new SymbolAdministrationField(symbolAdministrationSettings, PrefabSettingsStrings.SymbolAdministrationSolidWall, PrefabSettingsStrings.SymbolAdministrationSolidWallHelp);
                ElementplanLayout.SymbolAdministrationSolidWall.WithIndentation();
                ElementplanLayout.SymbolAdministrationDoubleWall = new SymbolAdministrationField(symbolAdministrationSettings, PrefabSettingsStrings.SymbolAdministrationDoubleWall, PrefabSettingsStrings.SymbolAdministrationDoubleWallHelp);
                ElementplanLayout.SymbolAdministrationDoubleWall.WithIndentation();
                ElementplanLayout.SymbolAdministrationThermoWall = new SymbolAdministrationField(symbolAdministrationSettings, PrefabSettingsStrings.SymbolAdministrationThermoWall, PrefabSettingsStrings.SymbolAdministrationThermoWallHelp);
                ElementplanLayout.SymbolAdministrationThermoWall.WithIndentation();
            }
            else
            {
                ElementplanLayout.SymbolAdministration = new SymbolAdministrationField(symbolAdministrationSettings, PrefabSettingsStrings.SymbolAdministration, PrefabSettingsStrings.SymbolAdministrationHelp);
                ElementplanLayout.SymbolAdministration.WithIndentation();
            }

            // Every mode except GeneralLaying can count the title block when sizing segments. The
            // option is indented under the title-block switch.
            if (_mode != Mode.GeneralLaying)
            {
                builder.BoolField(out ElementplanLayout.IncludeTitleBlockInCalculationOfSegmentSize, PrefabSettingsStrings.IncludeTitleBlockInCalculationOfSegmentSize, PrefabSettingsStrings.IncludeTitleBlockInCalculationOfSegmentSizeHelp).WithIndentation();
            }
        }

        /// <summary>
        /// Fills the reinforcement subcategory. The lengthUnit and decimalPlaces parameters govern
        /// only the fields that are stored in centimetres but shown in the caller's unit: the wall
        /// Apsta distance and cover, and the PreFabSlab border thickness and joggle height.
        /// </summary>
        private void InitElementplanReinforcementFields(StrakonPropertiesModelBuilder builder, Unit lengthUnit, int decimalPlaces)
        {
            // This handle carries the reinforcement degree administration fields, the non-wall
            // lattice girder administration and the PreFabSlab labeling style fields.
            builder.SubCategory(out var reinforcementAdministrationSettings, PrefabSettingsStrings.Reinforcement);
            // Non-wall modes build one degree administration field and pass the mode's integer
            // value. Walls also get a rebar steel grade field and three degree administration
            // fields, given the literals 2, 4 and 12. For walls the plain
            // ReinforcementDegreeAdministration member holds the solid-wall variant.
            if (_mode != Mode.WallElement)
                ElementplanReinforcement.ReinforcementDegreeAdministration = new ReinforcementDegreeAdministrationField(reinforcementAdministrationSettings, PrefabSettingsStrings.ReinforcementDegreeAdministration, PrefabSettingsStrings.ReinforcementDegreeAdministrationHelp, (int)_mode);
            else
            {
                builder.StrakonRebarSteelGradeField(out ElementplanReinforcement.RebarSteelGrade, PrefabSettingsStrings.RebarSteelGrade, PrefabSettingsStrings.RebarSteelGradeHelp);
                ElementplanReinforcement.ReinforcementDegreeAdministrationDoubleWalls = new ReinforcementDegreeAdministrationField(reinforcementAdministrationSettings, PrefabSettingsStrings.ReinforcementDegreeAdministrationDoubleWall, PrefabSettingsStrings.ReinforcementDegreeAdministrationDoubleWallHelp, 2);
                ElementplanReinforcement.ReinforcementDegreeAdministration = new ReinforcementDegreeAdministrationField(reinforcementAdministrationSettings, PrefabSettingsStrings.ReinforcementDegreeAdministrationSolidWall, PrefabSettingsStrings.ReinforcementDegreeAdministrationSolidWallHelp, 4);
                ElementplanReinforcement.ReinforcementDegreeAdministrationThermoWalls = new ReinforcementDegreeAdministrationField(reinforcementAdministrationSettings, PrefabSettingsStrings.ReinforcementDegreeAdministrationThermoWall, PrefabSettingsStrings.ReinforcementDegreeAdministrationThermoWallHelp, 12);
            }

            // The recess-splitting switch is built for every mode.
            builder.BoolField(out ElementplanReinforcement.SplitBarAndLatticeGirdersAtRecess, PrefabSettingsStrings.SplitBarAndLatticeGirdersAtRecess, PrefabSettingsStrings.SplitBarAndLatticeGirdersAtRecessHelp);
            // Non-wall modes pick one reinforcement production list here. Walls instead get
            // separate lists later for double, thermo and solid walls, all fed by the same
            // GetElementplanReinforcement choices.
            if (_mode != Mode.WallElement)
                builder.ListField(out ElementplanReinforcement.Reinforcement, PrefabSettingsStrings.Reinforcement, PrefabSettingsStrings.ReinforcementHelp, GetElementplanReinforcement());
            // These four indented options follow the production list in non-wall modes. For walls
            // they follow the recess switch.
            builder.BoolField(out ElementplanReinforcement.EnterCoverFormwork, PrefabSettingsStrings.EnterCoverFormwork, PrefabSettingsStrings.EnterCoverFormworkHelp).WithIndentation();
            builder.BoolField(out ElementplanReinforcement.ManualBarRepresentationAtConflict, PrefabSettingsStrings.ManualBarRepresentationAtConflict, PrefabSettingsStrings.ManualBarRepresentationAtConflictHelp).WithIndentation();
            // Whole number from 0 to 100.
            builder.NumberField(out ElementplanReinforcement.NumberOfBarRepresentationOverEachOther, PrefabSettingsStrings.NumberOfBarRepresentationOverEachOther, PrefabSettingsStrings.NumberOfBarRepresentationOverEachOtherHelp).WithIndentation().WithRange(0, 100).WithDecimalPlaces(0);
            builder.BoolField(out ElementplanReinforcement.AutomaticDimensioningOfDesignMesh, PrefabSettingsStrings.DimensionDesignMesh, PrefabSettingsStrings.DimensionDesignMeshHelp).WithIndentation();

            // Wall-only Apsta group. The diameter is in millimetres with no display override.
            // Distance and cover are stored in centimetres and shown in lengthUnit with
            // decimalPlaces digits.
            if (_mode == Mode.WallElement)
            {
                builder.BoolField(out ElementplanReinforcement.ApstaLaying, PrefabSettingsStrings.ApstaLaying, PrefabSettingsStrings.ApstaLayingHelp);
                builder.NumberField(out ElementplanReinforcement.ApstaDiameter, PrefabSettingsStrings.ApstaDiameter, PrefabSettingsStrings.ApstaDiameterHelp).WithIndentation().WithUnit(Unit.Millimeter);
                builder.NumberField(out ElementplanReinforcement.ApstaDistance, PrefabSettingsStrings.ApstaDistance, PrefabSettingsStrings.ApstaDistanceHelp).WithIndentation().WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces);
                builder.NumberField(out ElementplanReinforcement.ApstaCover, PrefabSettingsStrings.ApstaCover, PrefabSettingsStrings.ApstaCoverHelp).WithIndentation().WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces);
                builder.BoolField(out ElementplanReinforcement.UseReplacementBar, PrefabSettingsStrings.UseReplacementBar, PrefabSettingsStrings.UseReplacementBarHelp);
            }
            // Laying-layer group; the indented visibility, number and name fields depend on this
            // switch. The number and name fields reuse the layer switch's help text.
            builder.BoolField(out ElementplanReinforcement.LayingLayer, PrefabSettingsStrings.LayingLayer, PrefabSettingsStrings.LayingLayerHelp);
            builder.BoolField(out ElementplanReinforcement.LayingLayerVisible, PrefabSettingsStrings.LayingLayerVisible, PrefabSettingsStrings.LayingLayerVisibleHelp).WithIndentation();
            builder.NumberField(out ElementplanReinforcement.LayingLayerNumber, PrefabSettingsStrings.LayingLayerNumber, PrefabSettingsStrings.LayingLayerHelp).WithIndentation();
            builder.TextField(out ElementplanReinforcement.LayingLayerName, PrefabSettingsStrings.LayingLayerName, PrefabSettingsStrings.LayingLayerHelp).WithIndentation();
            // SolidSlab-only hook options: an angle from 0 to 360 degrees with one decimal, and a
            // hook length in centimetres from 0 to 999.9.
            if (_mode == Mode.SolidSlab)
            {
                builder.BoolField(out ElementplanReinforcement.CountReinforcementTwoTimes, PrefabSettingsStrings.CountReinforcementTwoTimes, PrefabSettingsStrings.CountReinforcementTwoTimesHelp);
                builder.BoolField(out ElementplanReinforcement.EndHook, PrefabSettingsStrings.EndHook, PrefabSettingsStrings.EndHookHelp);
                builder.NumberField(out ElementplanReinforcement.AngleEndHook, PrefabSettingsStrings.AngleEndHook, PrefabSettingsStrings.AngleEndHookHelp).WithIndentation().WithUnit(Unit.Degree).WithRange(0, 360).WithDecimalPlaces(1);
                builder.NumberField(out ElementplanReinforcement.HookLength, PrefabSettingsStrings.HookLength, PrefabSettingsStrings.HookLengthHelp).WithIndentation().WithUnit(Unit.Centimeter).WithDecimalPlaces(1).WithRange(0, 999.9);
            }

            // Non-wall modes attach lattice girder administration to the reinforcement handle and
            // pass the mode's integer value. Walls first get the measurement-program switch and
            // file path, then open a DoubleWalls heading. Its handle carries the double-wall
            // production list and a lattice girder administration given 2, the same literal the
            // double-wall degree field receives.
            if (_mode != Mode.WallElement)
                ElementplanReinforcement.LatticeGirderAdministration = new LatticeGirderAdministrationField(reinforcementAdministrationSettings, PrefabSettingsStrings.LatticeGirderAdministration, PrefabSettingsStrings.LatticeGirderAdministrationHelp, (int)_mode);
            else
            {
                builder.BoolField(out ElementplanReinforcement.UseSchoeckMeasurementProgram, PrefabSettingsStrings.UseSchoeckMeasurementProgram, PrefabSettingsStrings.UseSchoeckMeasurementProgramHelp);
                builder.OpenFileDialogField(out ElementplanReinforcement.PathToSchoeckMeasurementProgram, PrefabSettingsStrings.PathToSchoeckMeasurementProgram, PrefabSettingsStrings.PathToSchoeckMeasurementProgramHelp, PrefabSettingsStrings.PathToSchoeckMeasurementProgramFilter, "", true).WithIndentation();
                builder.SubSubCategory(out var latticeGirderAdministrationSettings, PrefabSettingsStrings.DoubleWalls);
                builder.ListField(out ElementplanReinforcement.ReinforcementDoubleWalls, PrefabSettingsStrings.ReinforcementProduction, null, GetElementplanReinforcement());
                ElementplanReinforcement.LatticeGirderAdministration = new LatticeGirderAdministrationField(latticeGirderAdministrationSettings, PrefabSettingsStrings.LatticeGirderAdministration, PrefabSettingsStrings.LatticeGirderAdministrationHelp, 2);
            }

            // The five lattice girder fields follow. For walls they come after the DoubleWalls
            // heading and act as the double-wall settings; thermo walls get their own copies with
            // the Thermo suffix below.
            builder.BoolField(out ElementplanReinforcement.PlaceLatticeGirders, PrefabSettingsStrings.PlaceLatticeGirders, PrefabSettingsStrings.PlaceLatticeGirdersHelp);
            builder.BoolField(out ElementplanReinforcement.LatticeGirdersSize, PrefabSettingsStrings.LatticeGirderSize, PrefabSettingsStrings.LatticeGirderSizeHelp).WithIndentation();
            builder.BoolField(out ElementplanReinforcement.ConsiderAsFromBottomMember, PrefabSettingsStrings.ConsiderAsFromBottomMember, PrefabSettingsStrings.ConsiderAsFromBottomMemberHelp).WithIndentation();
            builder.BoolField(out ElementplanReinforcement.LatticeGirderAngleAutomatic, PrefabSettingsStrings.LatticeGirderAngleAutomatic, PrefabSettingsStrings.LatticeGirderAngleAutomaticHelp).WithIndentation();
            // The angle list is indented like the automatic-angle switch above it and offers the
            // GetLatticeGirderAngles choices.
            builder.ListField(out ElementplanReinforcement.LatticeGirderAngle, PrefabSettingsStrings.LatticeGirderAngle, PrefabSettingsStrings.LatticeGirderAngleHelp, GetLatticeGirderAngles()).WithIndentation();

            // The wall-only thermo block redeclares latticeGirderAdministrationSettings. That is
            // legal because the earlier one lives in the separate else block. The thermo lattice
            // administration receives 12, matching the literal the thermo-wall degree field
            // receives. The later SolidWalls heading is followed only by the solid-wall production
            // list.
            if (_mode == Mode.WallElement)
            {
                builder.BoolField(out ElementplanReinforcement.PlaceComBar, PrefabSettingsStrings.PlaceComBar, PrefabSettingsStrings.PlaceComBarHelp);
                builder.SubSubCategory(out var latticeGirderAdministrationSettings, PrefabSettingsStrings.ThermoWalls);
                builder.ListField(out ElementplanReinforcement.ReinforcementThermoWalls, PrefabSettingsStrings.ReinforcementProduction, null, GetElementplanReinforcement());
                // Thermo walls have a second production list for the third layer, in addition to
                // the general thermo list.
                builder.ListField(out ElementplanReinforcement.ReinforcementThermowall3rdLayer, PrefabSettingsStrings.ReinforcementThermowall, PrefabSettingsStrings.ReinforcementThermowallHelp, GetElementplanReinforcement());
                ElementplanReinforcement.LatticeGirderThermoAdministration = new LatticeGirderAdministrationField(latticeGirderAdministrationSettings, PrefabSettingsStrings.LatticeGirderAdministration, PrefabSettingsStrings.LatticeGirderThermoAdministrationHelp, 12);
                builder.BoolField(out ElementplanReinforcement.PlaceLatticeGirdersThermo, PrefabSettingsStrings.PlaceLatticeGirders, PrefabSettingsStrings.PlaceLatticeGirdersHelp);
                builder.BoolField(out ElementplanReinforcement.LatticeGirdersSizeThermo, PrefabSettingsStrings.LatticeGirderSize, PrefabSettingsStrings.LatticeGirderSizeHelp).WithIndentation();
                builder.BoolField(out ElementplanReinforcement.ConsiderAsFromBottomMemberThermo, PrefabSettingsStrings.ConsiderAsFromBottomMember, PrefabSettingsStrings.ConsiderAsFromBottomMemberHelp).WithIndentation();
                builder.BoolField(out ElementplanReinforcement.LatticeGirderAngleAutomaticThermo, PrefabSettingsStrings.LatticeGirderAngleAutomatic, PrefabSettingsStrings.LatticeGirderAngleAutomaticHelp).WithIndentation();
                builder.ListField(out ElementplanReinforcement.LatticeGirderAngleThermo, PrefabSettingsStrings.LatticeGirderAngle, PrefabSettingsStrings.LatticeGirderAngleHelp, GetLatticeGirderAngles()).WithIndentation();
                builder.BoolField(out ElementplanReinforcement.PlaceComBarThermo, PrefabSettingsStrings.PlaceComBar, PrefabSettingsStrings.PlaceComBarHelp);
                builder.SubSubCategory(out latticeGirderAdministrationSettings, PrefabSettingsStrings.SolidWalls);
                builder.ListField(out ElementplanReinforcement.ReinforcementSolidWalls, PrefabSettingsStrings.ReinforcementProduction, null, GetElementplanReinforcement());
            }

            // PreFabSlab-only options. The switch for cranked bearing bars has no help text and
            // heads the indented border thickness, hook length and joggle height fields.
            if (_mode == Mode.PreFabSlab)
            {
                builder.BoolField(out ElementplanReinforcement.UbarAtRecess, PrefabSettingsStrings.UbarAtRecess, PrefabSettingsStrings.UbarAtRecessHelp);

                builder.BoolField(out ElementplanReinforcement.CrankBearingBars, PrefabSettingsStrings.CrankBearingBars);

                // Border thickness is stored in centimetres, shown in lengthUnit with
                // decimalPlaces digits, and limited to 0 to 1500.
                builder.NumberField(out ElementplanReinforcement.BorderThickness, PrefabSettingsStrings.BorderThickness, PrefabSettingsStrings.BorderThicknessHelp).WithIndentation().WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces).WithRange(0, 1500);

                // Binds the same HookLength member as the SolidSlab branch but with its own label
                // and no unit call. Since the modes exclude each other, a model binds HookLength
                // at most once.
                builder.NumberField(out ElementplanReinforcement.HookLength, PrefabSettingsStrings.HookLengthPrefabSlab, PrefabSettingsStrings.HookLengthPrefabSlabHelp).WithIndentation().WithDecimalPlaces(1).WithRange(0, 999.9);

                // The joggle height range starts at -1 rather than 0. Like the border thickness it
                // is stored in centimetres and shown in lengthUnit.
                builder.NumberField(out ElementplanReinforcement.JoggleHeight, PrefabSettingsStrings.JoggleHeight, PrefabSettingsStrings.JoggleHeightHelp).WithIndentation().WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces).WithRange(-1, 999.99);

                // Both labeling style fields are built on the Reinforcement subcategory handle
                // from the top of the method, not on any later heading.
                ElementplanReinforcement.LabelingStyleNa = new LabelingStyleNaField(reinforcementAdministrationSettings, PrefabSettingsStrings.LabelingStyleNa, PrefabSettingsStrings.LabelingStyleNaHelp);
                ElementplanReinforcement.LabelingStyleNaDiffDs = new LabelingStyleNaField(reinforcementAdministrationSettings, PrefabSettingsStrings.LabelingStyleNaDiffDs, PrefabSettingsStrings.LabelingStyleNaDiffDsHelp);
            }
        }
    }
}
