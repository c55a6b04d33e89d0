/*
 * Builds the built-in-part sections (transport anchor, offset anchor, threaded casing, wall
 * connection, iso core) and the "other" element-plan section of the prefab settings model, and
 * supplies two integer option lists for list fields. Each Init method takes the same builder,
 * display length unit and decimal count, opens a subcategory and then registers fields, each bound
 * through an out argument to a field of a section object such as TransportAnchor. The shared _mode
 * field decides which fields are registered. For wall elements, extra per-wall-type groups come
 * before the general fields. GetChamfers and GetElementplanReinforcement build fixed value lists
 * whose integers are what a selection stores.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonDialogs.PropertiesDialog;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// The model of PrefabSettings dialog.
    /// Initializes all text fields and their helptexts.
    /// </summary>
    public partial class PrefabSettingsModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Registers the automatic built-in parts subcategory. Only one of the two mode-specific
        /// toggles is added. Solid and hollow-core slabs get the position-text toggle, wall
        /// elements get the item-symbol toggle, and every other mode gets neither. The measure
        /// toggle after the branch is registered in all modes, so it is the one field this section
        /// always has.
        /// </summary>
        private void InitAutomaticBuiltInPartsFields(StrakonPropertiesModelBuilder builder, Unit lengthUnit, int decimalPlaces)
        {
            builder.SubCategory(PrefabSettingsStrings.AutomaticBuiltInParts);
            // The if and else-if each guard only the single statement under them, despite the
            // indentation. The measure toggle below is therefore outside both branches.
            if(_mode == Mode.SolidSlab || _mode == Mode.HollowCoreSlab)
            builder.BoolField(out AutomaticBuiltInParts.PlacePositionText, PrefabSettingsStrings.PlacePositionText, PrefabSettingsStrings.PlacePositionTextHelp);
            else if(_mode == Mode.WallElement)
            builder.BoolField(out AutomaticBuiltInParts.PlaceItemSymbol, PrefabSettingsStrings.PlaceItemSymbol, PrefabSettingsStrings.PlaceItemSymbolHelp);

            builder.BoolField(out AutomaticBuiltInParts.MeasureBuiltInPart, PrefabSettingsStrings.MeasureBuiltInPart, PrefabSettingsStrings.MeasureBuiltInPartHelp);
        }

        /// <summary>
        /// Registers the transport anchor subcategory. The automatic-placement toggle and the
        /// additional-program text are always present. The diameter field is added only for slab
        /// modes. For wall elements, two complete groups (double walls, thermo walls) come first,
        /// each binding its own suffixed fields, and then a solid-walls heading. The unsuffixed
        /// general fields that follow are registered in every mode, so in wall mode they sit under
        /// that solid-walls heading.
        /// </summary>
        private void InitTransportAnchorFields(StrakonPropertiesModelBuilder builder, Unit lengthUnit, int decimalPlaces)
        {
            builder.SubCategory(PrefabSettingsStrings.TransportAnchor);
            builder.BoolField(out TransportAnchor.PlaceTransportAnchorAutomatic, PrefabSettingsStrings.PlaceTransportAnchorAutomatic, PrefabSettingsStrings.PlaceTransportAnchorAutomaticHelp);
            builder.TextField(out TransportAnchor.AdditionalProgram, PrefabSettingsStrings.AdditionalProgramForTransportAnchor, PrefabSettingsStrings.AdditionalProgramForTransportAnchorHelp);
            // The diameter is stored in centimetres but shown in millimetres with one decimal,
            // whatever length unit the caller passed. That keeps small diameters readable when the
            // general unit is larger.
            if (_mode == Mode.SolidSlab || _mode == Mode.HollowCoreSlab)
                builder.NumberField(out TransportAnchor.Diameter, PrefabSettingsStrings.Diameter, PrefabSettingsStrings.TransportAnchorDiameterHelp)
                    .WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithDecimalPlaces(1);

            // The double-wall and thermo-wall groups repeat the same five field kinds as the
            // general block below. Each writes to a separately suffixed field, so the values for
            // each wall type are kept apart.
            if (_mode == Mode.WallElement)
            {
                builder.SubSubCategory(PrefabSettingsStrings.DoubleWalls);
                // GetDistancesFromOuterEdge is called again for each list field instead of sharing
                // one options object between fields.
                builder.ListField(out TransportAnchor.DistanceFromOuterEdgeDoubleWalls, PrefabSettingsStrings.DistanceFromOuterEdge, PrefabSettingsStrings.DistanceFromOuterEdgeHelp, GetDistancesFromOuterEdge());
                // The part-of-element-length value is limited to 0 through 50 and indented under
                // the distance list it goes with.
                builder.NumberField(out TransportAnchor.PartOfElementLengthDoubleWalls, PrefabSettingsStrings.PartOfElementLength, PrefabSettingsStrings.PartOfElementLengthHelp)
                    .WithIndentation(true).WithRange(0,50);
                // Lengths are stored in centimetres and shown in the caller's lengthUnit with
                // decimalPlaces digits, unlike the fixed millimetre display used for diameters.
                builder.NumberField(out TransportAnchor.LengthDoubleWalls, PrefabSettingsStrings.Length, PrefabSettingsStrings.TransportAnchorLengthHelp)
                    .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces).WithIndentation(true);
                builder.TextField(out TransportAnchor.BuiltInPartNameDoubleWalls, PrefabSettingsStrings.BuiltInPartName, PrefabSettingsStrings.BuiltInPartNameHelp);
                builder.TextField(out TransportAnchor.ItemNumberFromDoubleWalls, PrefabSettingsStrings.ItemNumberFrom, PrefabSettingsStrings.ItemNumberFromHelp);

                builder.SubSubCategory(PrefabSettingsStrings.ThermoWalls);
                builder.ListField(out TransportAnchor.DistanceFromOuterEdgeThermoWalls, PrefabSettingsStrings.DistanceFromOuterEdge, PrefabSettingsStrings.DistanceFromOuterEdgeHelp, GetDistancesFromOuterEdge());
                builder.NumberField(out TransportAnchor.PartOfElementLengthThermoWalls, PrefabSettingsStrings.PartOfElementLength, PrefabSettingsStrings.PartOfElementLengthHelp)
                    .WithIndentation(true).WithRange(0, 50);
                builder.NumberField(out TransportAnchor.LengthThermoWalls, PrefabSettingsStrings.Length, PrefabSettingsStrings.TransportAnchorLengthHelp)
                    .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces).WithIndentation(true);
                builder.TextField(out TransportAnchor.BuiltInPartNameThermoWalls, PrefabSettingsStrings.BuiltInPartName, PrefabSettingsStrings.BuiltInPartNameHelp);
                builder.TextField(out TransportAnchor.ItemNumberFromThermoWalls, PrefabSettingsStrings.ItemNumberFrom, PrefabSettingsStrings.ItemNumberFromHelp);

                // This heading has no fields of its own inside the wall branch. It labels the
                // general fields registered after the branch closes.
                builder.SubSubCategory(PrefabSettingsStrings.SolidWalls);
            }

            // The general block runs for every mode. In slab modes it follows the subcategory
            // directly, with no wall-type heading.
            builder.ListField(out TransportAnchor.DistanceFromOuterEdge, PrefabSettingsStrings.DistanceFromOuterEdge, PrefabSettingsStrings.DistanceFromOuterEdgeHelp, GetDistancesFromOuterEdge());
            builder.NumberField(out TransportAnchor.PartOfElementLength, PrefabSettingsStrings.PartOfElementLength, PrefabSettingsStrings.PartOfElementLengthHelp)
                .WithIndentation(true).WithRange(0, 50);
            builder.NumberField(out TransportAnchor.Length, PrefabSettingsStrings.Length, PrefabSettingsStrings.TransportAnchorLengthHelp)
                .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces).WithIndentation(true);
            builder.TextField(out TransportAnchor.BuiltInPartName, PrefabSettingsStrings.BuiltInPartName, PrefabSettingsStrings.BuiltInPartNameHelp);
            builder.TextField(out TransportAnchor.ItemNumberFrom, PrefabSettingsStrings.ItemNumberFrom, PrefabSettingsStrings.ItemNumberFromHelp);
        }

        /// <summary>
        /// Registers the offset anchor subcategory. It has no mode branches, so every mode gets the
        /// same fields. Placement is set separately for the left/right edges and the top/bottom
        /// edges. Each edge pair has its own distance list, part-of-length value limited to 0
        /// through 50, and centimetre-stored length shown in the caller's unit.
        /// </summary>
        private void InitOffsetAnchorFields(StrakonPropertiesModelBuilder builder, Unit lengthUnit, int decimalPlaces)
        {
            builder.SubCategory(PrefabSettingsStrings.OffsetAnchor);
            builder.BoolField(out OffsetAnchor.PlaceOffsetAnchorAutomatic, PrefabSettingsStrings.PlaceOffsetAnchorAutomatic, PrefabSettingsStrings.PlaceOffsetAnchorAutomaticHelp);
            builder.TextField(out OffsetAnchor.AdditionalProgram, PrefabSettingsStrings.AdditionalProgramForOffsetAnchor, PrefabSettingsStrings.AdditionalProgramForOffsetAnchorHelp);
            // Same storage and display units as the transport anchor diameter: centimetres stored,
            // millimetres with one decimal shown. Here, though, it is registered in every mode.
            builder.NumberField(out OffsetAnchor.Diameter, PrefabSettingsStrings.Diameter, PrefabSettingsStrings.OffsetAnchorDiameterHelp)
                .WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithDecimalPlaces(1);
            // The left/right and top/bottom triples use separate labels and help texts for the
            // distance list and the length. The part-of-element-length label and help are shared
            // between them.
            builder.ListField(out OffsetAnchor.DistanceFromOuterEdgeLeftRight, PrefabSettingsStrings.DistanceFromOuterEdgeLeftRight, PrefabSettingsStrings.DistanceFromOuterEdgeLeftRightHelp, GetDistancesFromOuterEdge());
            builder.NumberField(out OffsetAnchor.PartOfElementLengthLeftRight, PrefabSettingsStrings.PartOfElementLength, PrefabSettingsStrings.PartOfElementLengthHelp)
                .WithIndentation(true).WithRange(0, 50);
            builder.NumberField(out OffsetAnchor.LengthLeftRight, PrefabSettingsStrings.Length, PrefabSettingsStrings.OffsetAnchorLengthLeftRightHelp)
                .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces).WithIndentation(true);
            builder.ListField(out OffsetAnchor.DistanceFromOuterEdgeTopBottom, PrefabSettingsStrings.DistanceFromOuterEdgeTopBottom, PrefabSettingsStrings.DistanceFromOuterEdgeTopBottomHelp, GetDistancesFromOuterEdge());
            builder.NumberField(out OffsetAnchor.PartOfElementLengthTopBottom, PrefabSettingsStrings.PartOfElementLength, PrefabSettingsStrings.PartOfElementLengthHelp)
                .WithIndentation(true).WithRange(0, 50);
            builder.NumberField(out OffsetAnchor.LengthTopBottom, PrefabSettingsStrings.Length, PrefabSettingsStrings.OffsetAnchorLengthTopBottomHelp)
                .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces).WithIndentation(true);
            builder.TextField(out OffsetAnchor.BuiltInPartName, PrefabSettingsStrings.BuiltInPartName, PrefabSettingsStrings.BuiltInPartNameHelp);
            builder.TextField(out OffsetAnchor.ItemNumberFrom, PrefabSettingsStrings.ItemNumberFrom, PrefabSettingsStrings.ItemNumberFromHelp);
        }

        /// <summary>
        /// Registers the threaded casing subcategory. The toggle, additional program and
        /// millimetre-displayed diameter are present in every mode. Wall elements get double-wall
        /// and thermo-wall groups that, beyond the anchor fields, also carry a height mode list and
        /// three height values. After the solid-walls heading, the general distance, part-of-length
        /// and length fields are registered for all modes. The general height fields are added only
        /// for walls. The production location field is added only for slabs.
        /// </summary>
        private void InitThreadedCasingFields(StrakonPropertiesModelBuilder builder, Unit lengthUnit, int decimalPlaces)
        {
            builder.SubCategory(PrefabSettingsStrings.ThreadedCasing);
            builder.BoolField(out ThreadedCasing.PlaceThreadedCasingAutomatic, PrefabSettingsStrings.PlaceThreadedCasingAutomatic, PrefabSettingsStrings.PlaceThreadedCasingAutomaticHelp);
            builder.TextField(out ThreadedCasing.AdditionalProgram, PrefabSettingsStrings.AdditionalProgramForThreadedCasing, PrefabSettingsStrings.AdditionalProgramForThreadedCasingHelp);
             builder.NumberField(out ThreadedCasing.Diameter, PrefabSettingsStrings.Diameter, PrefabSettingsStrings.DiameterHelp)
                .WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithDecimalPlaces(1);

            if(_mode == Mode.WallElement)
            {
                builder.SubSubCategory(PrefabSettingsStrings.DoubleWalls);
                builder.ListField(out ThreadedCasing.DistanceFromOuterEdgeDoubleWalls, PrefabSettingsStrings.DistanceFromOuterEdge, PrefabSettingsStrings.DistanceFromOuterEdgeHelp, GetDistancesFromOuterEdge());
                builder.NumberField(out ThreadedCasing.PartOfElementLengthDoubleWalls, PrefabSettingsStrings.PartOfElementLength, PrefabSettingsStrings.PartOfElementLengthHelp)
                    .WithIndentation(true).WithRange(0, 50);
                builder.NumberField(out ThreadedCasing.LengthDoubleWalls, PrefabSettingsStrings.Length, PrefabSettingsStrings.ThreadedCasingLengthHelp)
                    .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces).WithIndentation(true);
                // The height mode list is followed by three height values. Two are shown with two
                // decimals and have no unit set. The third, the percentage on the element, is
                // limited to 0 through 100, twice the 0 through 50 range used for part of the
                // element length.
                builder.ListField(out ThreadedCasing.HeightModeDoubleWalls, PrefabSettingsStrings.HeightType, PrefabSettingsStrings.ThreadedCasingHeightModeHelp, GetHeightModes());
                builder.NumberField(out ThreadedCasing.HeightDoubleWalls, PrefabSettingsStrings.InstallationHeightCompletedUnderside, PrefabSettingsStrings.ThreadedCasingHeightHelp).WithDecimalPlaces(2).WithIndentation(true);
                builder.NumberField(out ThreadedCasing.HeightOnDatumLevelDoubleWalls, PrefabSettingsStrings.InstallationHeighOnDatumLevel, PrefabSettingsStrings.ThreadedCasingOnLevelHelp).WithDecimalPlaces(2).WithIndentation(true);
                builder.NumberField(out ThreadedCasing.HeightInPercentOnElementDoubleWalls, PrefabSettingsStrings.InstallationHeightInPercentOnElement, PrefabSettingsStrings.ThreadedCasingInPercentOnElementHelp).WithIndentation(true).WithRange(0, 100);
                if(_mode == Mode.SolidSlab)
                builder.NumberField(out ThreadedCasing.LocationFromOuterEdgeProductionDoubleWalls, PrefabSettingsStrings.LocationFromOuterEdgeProduction);
                builder.TextField(out ThreadedCasing.BuiltInPartNameDoubleWalls, PrefabSettingsStrings.BuiltInPartName, PrefabSettingsStrings.BuiltInPartNameHelp);
                builder.TextField(out ThreadedCasing.ItemNumberFromDoubleWalls, PrefabSettingsStrings.ItemNumberFrom, PrefabSettingsStrings.ItemNumberFromHelp);

                // The thermo-wall group mirrors the double-wall group field for field, binding the
                // thermo-suffixed fields.
                builder.SubSubCategory(PrefabSettingsStrings.ThermoWalls);
                builder.ListField(out ThreadedCasing.DistanceFromOuterEdgeThermoWalls, PrefabSettingsStrings.DistanceFromOuterEdge, PrefabSettingsStrings.DistanceFromOuterEdgeHelp, GetDistancesFromOuterEdge());
                builder.NumberField(out ThreadedCasing.PartOfElementLengthThermoWalls, PrefabSettingsStrings.PartOfElementLength, PrefabSettingsStrings.PartOfElementLengthHelp)
                    .WithIndentation(true).WithRange(0, 50);
                builder.NumberField(out ThreadedCasing.LengthThermoWalls, PrefabSettingsStrings.Length, PrefabSettingsStrings.ThreadedCasingLengthHelp)
                    .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces).WithIndentation(true);
                builder.ListField(out ThreadedCasing.HeightModeThermoWalls, PrefabSettingsStrings.HeightType, PrefabSettingsStrings.ThreadedCasingHeightModeHelp, GetHeightModes());
                builder.NumberField(out ThreadedCasing.HeightThermoWalls, PrefabSettingsStrings.InstallationHeightCompletedUnderside, PrefabSettingsStrings.ThreadedCasingHeightHelp).WithDecimalPlaces(2).WithIndentation(true);
                builder.NumberField(out ThreadedCasing.HeightOnDatumLevelThermoWalls, PrefabSettingsStrings.InstallationHeighOnDatumLevel, PrefabSettingsStrings.ThreadedCasingOnLevelHelp).WithDecimalPlaces(2).WithIndentation(true);
                builder.NumberField(out ThreadedCasing.HeightInPercentOnElementThermoWalls, PrefabSettingsStrings.InstallationHeightInPercentOnElement, PrefabSettingsStrings.ThreadedCasingInPercentOnElementHelp).WithIndentation(true).WithRange(0, 100);
                builder.TextField(out ThreadedCasing.BuiltInPartNameThermoWalls, PrefabSettingsStrings.BuiltInPartName, PrefabSettingsStrings.BuiltInPartNameHelp);
                builder.TextField(out ThreadedCasing.ItemNumberFromThermoWalls, PrefabSettingsStrings.ItemNumberFrom, PrefabSettingsStrings.ItemNumberFromHelp);

                // As in the transport anchor section, this heading labels the general fields that
                // follow the branch.
                builder.SubSubCategory(PrefabSettingsStrings.SolidWalls);
            }

            builder.ListField(out ThreadedCasing.DistanceFromOuterEdge, PrefabSettingsStrings.DistanceFromOuterEdge, PrefabSettingsStrings.DistanceFromOuterEdgeHelp, GetDistancesFromOuterEdge());
            builder.NumberField(out ThreadedCasing.PartOfElementLength, PrefabSettingsStrings.PartOfElementLength, PrefabSettingsStrings.PartOfElementLengthHelp)
                .WithIndentation(true).WithRange(0, 50);
            builder.NumberField(out ThreadedCasing.Length, PrefabSettingsStrings.Length, PrefabSettingsStrings.ThreadedCasingLengthHelp)
                .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces).WithIndentation(true);
            // The general height fields are registered only for wall elements. In slab modes,
            // HeightMode and the three height fields are not assigned by this method.
            if(_mode == Mode.WallElement)
            {
                builder.ListField(out ThreadedCasing.HeightMode, PrefabSettingsStrings.HeightType, PrefabSettingsStrings.ThreadedCasingHeightModeHelp, GetHeightModes());
                builder.NumberField(out ThreadedCasing.Height, PrefabSettingsStrings.InstallationHeightCompletedUnderside, PrefabSettingsStrings.ThreadedCasingHeightHelp).WithDecimalPlaces(2).WithIndentation(true);
                builder.NumberField(out ThreadedCasing.HeightOnDatumLevel, PrefabSettingsStrings.InstallationHeighOnDatumLevel, PrefabSettingsStrings.ThreadedCasingOnLevelHelp).WithDecimalPlaces(2).WithIndentation(true);
                builder.NumberField(out ThreadedCasing.HeightInPercentOnElement, PrefabSettingsStrings.InstallationHeightInPercentOnElement, PrefabSettingsStrings.ThreadedCasingInPercentOnElementHelp).WithIndentation(true).WithRange(0, 100);
            }
            // Slab modes add the production location field here, between the general length and
            // the part name. Wall mode never reaches this call.
            if (_mode == Mode.SolidSlab || _mode == Mode.HollowCoreSlab)
                builder.NumberField(out ThreadedCasing.LocationFromOuterEdgeProduction, PrefabSettingsStrings.LocationFromOuterEdgeProductionHelp);
            builder.TextField(out ThreadedCasing.BuiltInPartName, PrefabSettingsStrings.BuiltInPartName, PrefabSettingsStrings.BuiltInPartNameHelp);
            builder.TextField(out ThreadedCasing.ItemNumberFrom, PrefabSettingsStrings.ItemNumberFrom, PrefabSettingsStrings.ItemNumberFromHelp);

        }

        /// <summary>
        /// Registers the wall connection subcategory with no mode branches. After the toggle and
        /// program text, every field sits under a single solid-walls heading. The distance list
        /// draws on GetDistancesFromOuterEdgeInWallConnection instead of the list used by the
        /// anchor and casing sections.
        /// </summary>
        private void InitWallConnectionFields(StrakonPropertiesModelBuilder builder, Unit lengthUnit, int decimalPlaces)
        {
            builder.SubCategory(PrefabSettingsStrings.WallConnection);
            builder.BoolField(out WallConnection.PlaceWallConnectionAutomatic, PrefabSettingsStrings.PlaceWallConnectionAutomatic, PrefabSettingsStrings.PlaceWallConnectionAutomaticHelp);
            builder.TextField(out WallConnection.AdditionalProgram, PrefabSettingsStrings.AdditionalProgramForWallConnection, PrefabSettingsStrings.AdditionalProgramForWallConnectionHelp);

            builder.SubSubCategory(PrefabSettingsStrings.SolidWalls);
            builder.ListField(out WallConnection.DistanceFromOuterEdge, PrefabSettingsStrings.DistanceFromOuterEdge, PrefabSettingsStrings.DistanceFromOuterEdgeHelp, GetDistancesFromOuterEdgeInWallConnection());
            // The value is bound to PartOfElementLength but is labelled and explained as a part of
            // the element height. Its range is 0 through 50 like the other part fields.
            builder.NumberField(out WallConnection.PartOfElementLength, PrefabSettingsStrings.PartOfElementHeight, PrefabSettingsStrings.PartOfElementHeightHelp)
                .WithIndentation(true).WithRange(0, 50);
            // Bound to Length but shown under the Distance label, stored in centimetres and
            // displayed in the caller's unit.
            builder.NumberField(out WallConnection.Length, PrefabSettingsStrings.Distance, PrefabSettingsStrings.WallConnectionDistanceHelp)
                .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces).WithIndentation(true);
            builder.TextField(out WallConnection.BuiltInPartName, PrefabSettingsStrings.BuiltInPartName, PrefabSettingsStrings.BuiltInPartNameHelp);
            builder.TextField(out WallConnection.ItemNumberFrom, PrefabSettingsStrings.ItemNumberFrom, PrefabSettingsStrings.ItemNumberFromHelp);

        }

        /// <summary>
        /// Registers the iso core subcategory with no mode branches. Every field after the
        /// styrofoam toggle is indented, which sets them visually below that toggle.
        /// </summary>
        private void InitIsoCoreFields(StrakonPropertiesModelBuilder builder, Unit lengthUnit, int decimalPlaces)
        {
            builder.SubCategory(PrefabSettingsStrings.IsoCore);
            builder.BoolField(out IsoCore.PlaceStyrofoam, PrefabSettingsStrings.PlaceStyrofoam, PrefabSettingsStrings.PlaceStyrofoamHelp);
            builder.TextField(out IsoCore.ProFileForAssemblage, PrefabSettingsStrings.ProFileForAssemblage, PrefabSettingsStrings.ProFileForAssemblageHelp).WithIndentation(true);
            builder.NumberField(out IsoCore.ThicknessStyrofoam, PrefabSettingsStrings.ThicknessStyrofoam, PrefabSettingsStrings.ThicknessStyrofoamHelp)
                .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces).WithIndentation(true);
            // The area factor has two decimals and no unit, unlike the thickness just above it.
            builder.NumberField(out IsoCore.FactorForArea, PrefabSettingsStrings.FactorForArea, PrefabSettingsStrings.FactorForAreaHelp).WithDecimalPlaces(2).WithIndentation(true);
            builder.TextField(out IsoCore.BuiltInPartName, PrefabSettingsStrings.BuiltInPartName, PrefabSettingsStrings.BuiltInPartNameHelp).WithIndentation(true);
            builder.TextField(out IsoCore.ItemNumberFrom, PrefabSettingsStrings.ItemNumberFrom, PrefabSettingsStrings.ItemNumberFromHelp).WithIndentation(true);
        }

        /// <summary>
        /// Registers the "other" element-plan subcategory. The item-number start field is always
        /// present. Here it is a number field, not the text field used in the other sections.
        /// General laying mode stops after that field. Every other mode gets the oblique stop
        /// toggle with its two offsets and four item-number range fields, and all modes except wall
        /// elements also get the negative view toggle.
        /// </summary>
        private void InitElementplanOtherFields(StrakonPropertiesModelBuilder builder, Unit lengthUnit, int decimalPlaces)
        {
            builder.SubCategory(PrefabSettingsStrings.Other);
            builder.NumberField(out ElementplanOther.ItemNumberFrom, PrefabSettingsStrings.ItemNumberFrom, PrefabSettingsStrings.ItemNumberFromHelp);
            if (_mode != Mode.GeneralLaying)
            {
                // This guard lies inside the non-general-laying branch. So negative view appears
                // only for modes that are neither general laying nor wall element.
                if(_mode != Mode.WallElement)
                builder.BoolField(out ElementplanOther.NegativeView, PrefabSettingsStrings.NegativeView, PrefabSettingsStrings.NegativeViewHelp);

                builder.BoolField(out ElementplanOther.ObliqueStop, PrefabSettingsStrings.ObliqueStop, PrefabSettingsStrings.ObliqueStopHelp);
                // Both oblique stop offsets are stored in centimetres, shown in the caller's unit,
                // limited to 0 through 999 and indented under the toggle.
                builder.NumberField(out ElementplanOther.ObliqueStopDx, PrefabSettingsStrings.ObliqueStopDx, PrefabSettingsStrings.ObliqueStopDxHelp)
                   .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces).WithRange(0, 999).WithIndentation(true);
                builder.NumberField(out ElementplanOther.ObliqueStopDy, PrefabSettingsStrings.ObliqueStopDy, PrefabSettingsStrings.ObliqueStopDyHelp)
                   .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces).WithRange(0, 999).WithIndentation(true);
                // The four range bounds are whole numbers (zero decimals) limited to 0 through
                // 99999999. From and To are separate fields, and this method does not compare
                // them.
                builder.SubSubCategory(PrefabSettingsStrings.ItemNumber);
                builder.NumberField(out ElementplanOther.SlabElementsFrom, PrefabSettingsStrings.SlabElementsFrom, PrefabSettingsStrings.SlabElementsFromHelp)
                    .WithRange(0,99999999).WithDecimalPlaces(0);
                builder.NumberField(out ElementplanOther.SlabElementsTo, PrefabSettingsStrings.SlabElementsTo, PrefabSettingsStrings.SlabElementsToHelp)
                  .WithRange(0, 99999999).WithDecimalPlaces(0);
                builder.NumberField(out ElementplanOther.WallElementsFrom, PrefabSettingsStrings.WallElementsFrom, PrefabSettingsStrings.WallElementsFromHelp)
                    .WithRange(0, 99999999).WithDecimalPlaces(0);
                builder.NumberField(out ElementplanOther.WallElementsTo, PrefabSettingsStrings.WallElementsTo, PrefabSettingsStrings.WallElementsToHelp)
                  .WithRange(0, 99999999).WithDecimalPlaces(0);
            }
        }

        /// <summary>
        /// Builds the chamfer options for the current mode. Values are assigned in order from 0, so
        /// the same option can store a different integer depending on the mode. SpecialMould, for
        /// example, is 2 for prefab slabs, 3 for solid and hollow-core slabs, and 4 for wall
        /// elements, because pouredJoint and the bottom/top chamfers sit before it. Any other mode
        /// returns an empty option list.
        /// </summary>
        private ListFieldOptions<int> GetChamfers()
        {
            ListFieldOptions<int> options = new ListFieldOptions<int>();

            if(_mode == Mode.PreFabSlab)
            {
                // Each option is added with a display string, null and its stored integer.
                // NoChamfer is 0 and Chamfer is 1 in all three branches.
                options.Add(PrefabSettingsStrings.NoChamfer, null, 0);
                options.Add(PrefabSettingsStrings.Chamfer, null, 1);
                options.Add(PrefabSettingsStrings.SpecialMould, null, 2);
            }
            else if (_mode == Mode.SolidSlab || _mode == Mode.HollowCoreSlab)
            {
                options.Add(PrefabSettingsStrings.NoChamfer, null, 0);
                options.Add(PrefabSettingsStrings.Chamfer, null, 1);
                options.Add(PrefabSettingsStrings.PouredJoint, null, 2);
                options.Add(PrefabSettingsStrings.SpecialMould, null, 3);
            }
            else if(_mode == Mode.WallElement)
            {
                options.Add(PrefabSettingsStrings.NoChamfer, null, 0);
                options.Add(PrefabSettingsStrings.Chamfer, null, 1);
                // Wall elements insert bottom-only and top-only chamfers at 2 and 3, pushing
                // SpecialMould to 4.
                options.Add(PrefabSettingsStrings.ChamferBottom, null, 2);
                options.Add(PrefabSettingsStrings.ChamferTop, null, 3);
                options.Add(PrefabSettingsStrings.SpecialMould, null, 4);
            }
            return options;
        }

        /// <summary>
        /// Builds the reinforcement options, the same in every mode. The collection initializer
        /// calls the same three-argument Add used in GetChamfers, giving the stored values 0
        /// through 4 in the order listed, with None at 0 and DesignedMesh at 4.
        /// </summary>
        private ListFieldOptions<int> GetElementplanReinforcement()
        {
            ListFieldOptions<int> options = new ListFieldOptions<int>()
            {
                { PrefabSettingsStrings.None, null, 0 },
                { PrefabSettingsStrings.Rebar, null,1 },
                { PrefabSettingsStrings.Mesh, null, 2},
                { PrefabSettingsStrings.RebarAndMesh, null,3 },
                { PrefabSettingsStrings.DesignedMesh, null,4 }
            };
            return options;
        }
    }
}
