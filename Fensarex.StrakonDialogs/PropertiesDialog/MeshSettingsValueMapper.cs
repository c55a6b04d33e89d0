/*
 * Copies mesh settings between the dialog's MeshSettingsModel and stored Strakon settings, in both
 * directions. PutValues writes the weldability rule through the Strakon API, writes two
 * item-representation pairs as raw MATTEN integers, lets the nested input-units mapper write its
 * part, and then calls the base class. GetValues first calls the base class and the nested mapper,
 * then post-processes the model: it splits the signed Units value, sets two fixed values, and
 * reads the definition set, the weldability rule and the integer pairs. GetMappings is the
 * override that lists the declarative entries, each pairing a model property with a storage
 * location and, in most cases, a converter. Both directions depend on the TextOfLegs Units sign
 * being handled around the base calls, so the step order inside PutValues and GetValues matters.
 */
using System;
using System.Collections.Generic;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Extends StrakonValueMapper with mesh-specific values that the declarative mapping list
    /// cannot express: a tuple split over two keys, a sign-encoded flag, and values reached through
    /// the Strakon API.
    /// </summary>
    public class MeshSettingsValueMapper : StrakonValueMapper
    {
        /// <summary>
        /// The model being edited; every read and write in this mapper goes through it.
        /// </summary>
        readonly MeshSettingsModel _model;
        /// <summary>
        /// Handles the reinforcement input units of this same model; both PutValues and GetValues
        /// call it explicitly.
        /// </summary>
        StrakonReinforcementInputUnitsValueMapper _inputUnitsValueMapper;

        /// <summary>
        /// The constructor binds the nested mapper to _model.GeneralSettings.InputUnits as that
        /// property stands at construction time.
        /// </summary>
        public MeshSettingsValueMapper(MeshSettingsModel model)
        {
            _model = model;

            _inputUnitsValueMapper = new StrakonReinforcementInputUnitsValueMapper(_model.GeneralSettings.InputUnits);
        }

        /// <summary>
        /// Order: encode the flag into Units, write the values that bypass the mapping list, let
        /// the nested mapper write, write through base.PutValues, then undo the encoding. There is
        /// no try/finally, so if a call before the restore throws, the model keeps the negated
        /// Units.
        /// </summary>
        public override void PutValues()
        {
            // One stored integer carries two settings: the magnitude is the units value, and a
            // negative sign means "include dimension unit". For example, Units 3 with the flag set
            // is stored as -3. The model value is negated only while the mappings are written and
            // is restored after base.PutValues. A Units of 0 cannot carry the flag, because -0 is 0.
            if (this._model.MeshRepresentation.TextOfLegs.InclDimensionUnit.Value)
                this._model.MeshRepresentation.TextOfLegs.Units.Value = this._model.MeshRepresentation.TextOfLegs.Units.Value * (-1);

            // The weldability rule is written through a Strakon call rather than a settings key.
            // GetValues reads it back with GetMeshWeldabilityRule.
            Strakon.SetMeshWeldabilityRule(this._model.GeneralSettings.DesignedMeshes.RuleOfWeldability.Value);

            // MatItemRepresentationStandardMeshes.
            Settings.SetInt("MATTEN", "POS_LAG", this._model.GeneralSettings.ItemRepresentation.StandardMeshes.Value.Item1);
            // The StandardMeshes tuple is split over two keys, Item1 to POS_LAG and Item2 to
            // POSNR_LAG. A value of (2, 5) stores 2 and 5, and GetValues rebuilds the tuple in the
            // same order.
            Settings.SetInt("MATTEN", "POSNR_LAG", this._model.GeneralSettings.ItemRepresentation.StandardMeshes.Value.Item2);

            // MatItemRepresentationSpecialMeshes.
            Settings.SetInt("MATTEN", "POS_LIS", this._model.GeneralSettings.ItemRepresentation.SpecialMeshes.Value.Item1);
            // SpecialMeshes uses the same split, Item1 to POS_LIS and Item2 to POSNR_LIS.
            Settings.SetInt("MATTEN", "POSNR_LIS", this._model.GeneralSettings.ItemRepresentation.SpecialMeshes.Value.Item2);


            // Input units are written by their own mapper, not by this class's mapping list.
            this._inputUnitsValueMapper.PutValues();

            // At this point Units still holds the signed value. The EA_SCHMAS_DIM mapping in
            // GetMappings therefore sees -3 when the flag is set and 3 when it is not.
            base.PutValues();

            // InclDimensionUnit is not changed between the two checks, so both checks agree. A
            // second multiplication by -1 returns the original magnitude, so -3 goes back to 3.
            if (this._model.MeshRepresentation.TextOfLegs.InclDimensionUnit.Value)
                this._model.MeshRepresentation.TextOfLegs.Units.Value = this._model.MeshRepresentation.TextOfLegs.Units.Value * (-1);
        }

        /// <summary>
        /// base.GetValues must run first. The sign split below works on the signed Units value that
        /// the base call leaves in the model, and it would see the previous value if the order were
        /// reversed.
        /// </summary>
        public override void GetValues()
        {
            base.GetValues();

            // Input units are read back by the nested mapper, matching the call in PutValues.
            this._inputUnitsValueMapper.GetValues();

            // GroupType is set to a fixed literal on every read, whatever is stored.
            this._model.GeneralSettings.Supporters.GroupType.Value = "...";

            // Decodes the flag from the sign. A stored -3 gives true and Units 3. A stored 3 gives
            // false and 3. A stored 0 gives false and 0, so a flag saved with Units 0 comes back
            // as false.
            this._model.MeshRepresentation.TextOfLegs.InclDimensionUnit.Value = this._model.MeshRepresentation.TextOfLegs.Units.Value < 0;
            // This must follow the flag assignment above, because the sign is lost once the
            // magnitude is taken.
            this._model.MeshRepresentation.TextOfLegs.Units.Value = Math.Abs(this._model.MeshRepresentation.TextOfLegs.Units.Value);

            // MeasurementText is reset on every read instead of being loaded from storage.
            this._model.GeneralSettings.Other.MeasurementText.Value = "";
            
            // MeshDefinitionSet.
            this._model.GeneralSettings.Other.DefinitionSet.Value = Strakon.GetMeshDefinitionSet();

            // MatDesignedMeshesRuleOfWeldability.
            this._model.GeneralSettings.DesignedMeshes.RuleOfWeldability.Value = Strakon.GetMeshWeldabilityRule();

            // MatItemRepresentationStandardMeshes.
            int unused;
            // The out value from GetInt is discarded. Position and number go into the model
            // whatever it reports.
            var position = Settings.GetInt("MATTEN", "POS_LAG", out unused);
            // Read in the same key order that PutValues writes, POS_LAG then POSNR_LAG.
            var number = Settings.GetInt("MATTEN", "POSNR_LAG", out unused);
            // A new tuple replaces the previous one, with Item1 the position and Item2 the number,
            // matching the split in PutValues.
            this._model.GeneralSettings.ItemRepresentation.StandardMeshes.Value = new Tuple<int, int>(position, number);

            // MatItemRepresentationSpecialMeshes.
            position = Settings.GetInt("MATTEN", "POS_LIS", out unused);
            // POSNR_LIS pairs with POS_LIS, read into the reused local variables.
            number = Settings.GetInt("MATTEN", "POSNR_LIS", out unused);
            // The SpecialMeshes tuple is rebuilt in the same (position, number) order used when
            // writing.
            this._model.GeneralSettings.ItemRepresentation.SpecialMeshes.Value = new Tuple<int, int>(position, number);
        }

        /// <summary>
        /// An iterator, so the entries are produced lazily each time the sequence is enumerated.
        /// SdbpodDat takes a section and a key. StrasysVor takes a type tag, a key and a default
        /// string. The optional third argument picks a converter: IntNumber, Number or BoolTo10.
        /// </summary>
        protected override IEnumerable<IValueMapping> GetMappings()
        {
            // CalculationBase is the only entry read from the BEWEHRUNG section.
            yield return Mapping(_model.GeneralSettings.ReinforcementSettings.CalculationBase,
                SdbpodDat("BEWEHRUNG", "BERECHNUNGSGRUNDLAGE"), IntNumber);

            // This entry and ToleranceSameBars below pass no converter, unlike every other mapping
            // here.
            yield return Mapping(_model.GeneralSettings.DesignedMeshes.UnitechnikVersion,
                StrasysVor("R*4__VAL", "Unitechnik_Version", "6.0"));

            yield return Mapping(_model.GeneralSettings.DesignedMeshes.ToleranceSameBars,
                SdbpodDat("STAHLMODUL", "ZMDL"));

            // StrasysVor entries carry their own default string, here "0" for the end-bar flag.
            yield return Mapping(_model.GeneralSettings.DesignedMeshes.MeshEndBar,
                StrasysVor("I*2__VAL", "ZM_END_AUSB", "0"), BoolTo10);

            // The default "2.5" is given as a string and converted with Number like the other
            // decimal values.
            yield return Mapping(_model.GeneralSettings.DesignedMeshes.MinDistanceEndBarNextToLastBar,
                StrasysVor("R*4__VAL", "ZM_N_MINABST", "2.5"), Number);

            // The mandrel-diameter limit and the two factors after it are all decimal values in
            // MATTEN, converted with Number.
            yield return Mapping(_model.GeneralSettings.MandrelDiameter.MarginalDiameter,
                SdbpodDat("MATTEN", "DBR_DSGRENZ"), Number);

            yield return Mapping(_model.GeneralSettings.MandrelDiameter.FactorForLesserDs,
                SdbpodDat("MATTEN", "DBR_KLEIN"), Number);

            yield return Mapping(_model.GeneralSettings.MandrelDiameter.FactorForGreaterDs,
                SdbpodDat("MATTEN", "DBR_GROSS"), Number);

            // The hook length calculation is an integer choice, while the factor entries that
            // follow are decimals.
            yield return Mapping(_model.GeneralSettings.HookLength.Calculation,
                SdbpodDat("MATTEN", "HAK_FORMEL"), IntNumber);

            yield return Mapping(_model.GeneralSettings.HookLength.FactorC,
                SdbpodDat("MATTEN", "HAK_LAENGE"), Number);

            yield return Mapping(_model.GeneralSettings.HookLength.FactorCStirrup,
                SdbpodDat("MATTEN", "HAK_LAENGE_BUEG"), Number);

            yield return Mapping(_model.GeneralSettings.HookLength.FactorCColumnStirrup,
                SdbpodDat("MATTEN", "HAK_LAENGE_STUEB"), Number);

            // CubeMeshReal is a flag stored through BoolTo10.
            yield return Mapping(_model.GeneralSettings.Other.CubeMeshReal, SdbpodDat("MATTEN", "CUBE_MATT_REALL"), BoolTo10);


            // MatItemRepresentationMainView                  
            yield return Mapping(_model.MainView.Item.ItemRectanglePen, SdbpodDat("MATTEN", "HA_POS_STI"), IntNumber);

            // Main-view entries use MATTEN keys beginning with HA_. Count-view entries use NA_ and
            // mesh-representation entries use EA_.
            yield return Mapping(_model.MainView.Item.ItemRectangleDimensions, SdbpodDat("MATTEN", "HA_POS_DUR"), Number);

            // The main-view item number has Pen and Height mappings but no Font mapping. Only the
            // count view maps the item number font (NA_POS_TTYP).
            yield return Mapping(_model.MainView.Item.ItemNumber.Pen, SdbpodDat("MATTEN", "HA_POS_TSTI"), IntNumber);

            yield return Mapping(_model.MainView.Item.ItemNumber.Height, SdbpodDat("MATTEN", "HA_POS_THOE"), Number);


            // MatReinforcementTextMainView
            yield return Mapping(_model.MainView.ReinforcementText.PenSet.Font, SdbpodDat("MATTEN", "HA_TTYP"), IntNumber);

            // The reinforcement text pen set maps Font, Pen and Height, with Font and Pen as
            // integers and Height as a decimal.
            yield return Mapping(_model.MainView.ReinforcementText.PenSet.Pen, SdbpodDat("MATTEN", "HA_TSTI"), IntNumber);

            yield return Mapping(_model.MainView.ReinforcementText.PenSet.Height, SdbpodDat("MATTEN", "HA_THOE"), Number);

            // The main-view text angle is a decimal, as is EA_TWI for the mesh representation.
            yield return Mapping(_model.MainView.ReinforcementText.Angle, SdbpodDat("MATTEN", "HA_TWI"), Number);


            // MatRepresentationMainView
            yield return Mapping(_model.MainView.Representation.PenMeshRepresentation, SdbpodDat("MATTEN", "HA_STI"), IntNumber);

            // Pen, line type and full-size mode are stored as integers.
            yield return Mapping(_model.MainView.Representation.LineTypeMeshRepresentation, SdbpodDat("MATTEN", "HA_LTYP"), IntNumber);

            yield return Mapping(_model.MainView.Representation.FullSize, SdbpodDat("MATTEN", "HA_DARST"), IntNumber);

            // In the main view the dashed-rebar setting is a flag under HA_DARTYP. The mesh
            // representation maps EA_DARTYP as an integer instead.
            yield return Mapping(_model.MainView.Representation.RebarDashed, SdbpodDat("MATTEN", "HA_DARTYP"), BoolTo10);


            // MatLabelingMainView
            yield return Mapping(_model.MainView.Labeling.LabelStyle, SdbpodDat("MATTEN", "HA_MTYP"), IntNumber);

            // Pens in the labeling group are integers, and the lengths that follow are decimals.
            yield return Mapping(_model.MainView.Labeling.PenLabelLine, SdbpodDat("MATTEN", "HA_MSTI"), IntNumber);

            yield return Mapping(_model.MainView.Labeling.PenDimensionTerminator, SdbpodDat("MATTEN", "HA_QSTI"), IntNumber);

            yield return Mapping(_model.MainView.Labeling.LabelLineLength, SdbpodDat("MATTEN", "HA_TABST"), Number);

            yield return Mapping(_model.MainView.Labeling.Overhang, SdbpodDat("MATTEN", "HA_LUE"), Number);

            yield return Mapping(_model.MainView.Labeling.SlashLength, SdbpodDat("MATTEN", "HA_MSHOE"), Number);

            yield return Mapping(_model.MainView.Labeling.CircleDiameter, SdbpodDat("MATTEN", "HA_KREIS"), Number);

            // The arrow head length is the last main-view labeling value.
            yield return Mapping(_model.MainView.Labeling.ArrowHeadLength, SdbpodDat("MATTEN", "HA_PFEIL_L"), Number);

            // MatEndMarkMainViewBarOrigin 
            yield return Mapping(_model.MainView.EndMark.BarOrigin.EndStyle, SdbpodDat("ENDMARK", "MH_TYP"), IntNumber);

            // End-mark entries live in the ENDMARK section, not MATTEN. Bar-origin keys here end
            // in _A.
            yield return Mapping(_model.MainView.EndMark.BarOrigin.Pen, SdbpodDat("ENDMARK", "MH_STI_A"), IntNumber);

            yield return Mapping(_model.MainView.EndMark.BarOrigin.TickLineType, SdbpodDat("ENDMARK", "MH_LINTYP_A"), IntNumber);

            yield return Mapping(_model.MainView.EndMark.BarOrigin.TickAngle, SdbpodDat("ENDMARK", "MH_WINK_A"), Number);

            // Triangle filling is a flag, for both the bar origin and the bar end.
            yield return Mapping(_model.MainView.EndMark.BarOrigin.TriangleFilling, SdbpodDat("ENDMARK", "MH_FUELL_A"), BoolTo10);


            // MatEndMarkMainViewBarEnd
            yield return Mapping(_model.MainView.EndMark.BarEnd.EndStyle, SdbpodDat("ENDMARK", "MH_TYP_E"), IntNumber);

            // Bar-end keys end in _E and mirror the bar-origin entries above.
            yield return Mapping(_model.MainView.EndMark.BarEnd.Pen, SdbpodDat("ENDMARK", "MH_STI_E"), IntNumber);

            yield return Mapping(_model.MainView.EndMark.BarEnd.TickLineType, SdbpodDat("ENDMARK", "MH_LINTYP_E"), IntNumber);

            yield return Mapping(_model.MainView.EndMark.BarEnd.TickAngle, SdbpodDat("ENDMARK", "MH_WINK_E"), Number);

            yield return Mapping(_model.MainView.EndMark.BarEnd.TriangleFilling, SdbpodDat("ENDMARK", "MH_FUELL_E"), BoolTo10);


            // MatEndMarkMainViewSizeTickTriangle
            yield return Mapping(_model.MainView.EndMark.SizeTickTriangle.TickLength, SdbpodDat("ENDMARK", "MH_D_GROE"),
                Number);

            // Tick and triangle sizes are shared between bar origin and bar end, since there is
            // one key each.
            yield return Mapping(_model.MainView.EndMark.SizeTickTriangle.TriangleLength, SdbpodDat("ENDMARK", "MH_F_GROE"),
                Number);


            // MatItemRepresentationCountView
            yield return Mapping(_model.CountView.Item.ItemRectanglePen, SdbpodDat("MATTEN", "NA_POS_STI"), IntNumber);

            // The count view is the only view with an item number font mapping.
            yield return Mapping(_model.CountView.Item.ItemRectangleDimensions, SdbpodDat("MATTEN", "NA_POS_DUR"), Number);

            // The item number font is stored as an integer like the other font selections.
            yield return Mapping(_model.CountView.Item.ItemNumber.Font, SdbpodDat("MATTEN", "NA_POS_TTYP"), IntNumber);

            yield return Mapping(_model.CountView.Item.ItemNumber.Pen, SdbpodDat("MATTEN", "NA_POS_TSTI"), IntNumber);

            yield return
                Mapping(_model.CountView.Item.ItemNumber.Height, SdbpodDat("MATTEN", "NA_POS_THOE"), Number);


            // MatReinforcementTextCountView
            yield return Mapping(_model.CountView.ReinforcementText.PenSet.Font, SdbpodDat("MATTEN", "NA_TTYP"), IntNumber);

            // Count-view text groups each map Font, Pen and Height under NA_ prefixed keys.
            yield return Mapping(_model.CountView.ReinforcementText.PenSet.Pen, SdbpodDat("MATTEN", "NA_TSTI"), IntNumber);

            yield return Mapping(_model.CountView.ReinforcementText.PenSet.Height, SdbpodDat("MATTEN", "NA_THOE"), Number);


            // MatDimensionTextCountView
            yield return Mapping(_model.CountView.DimensionText.PenSet.Font, SdbpodDat("MATTEN", "NA_ABM_TTYP"), IntNumber);

            // Dimension text uses NA_ABM_ keys, and additional text below uses NA_ZUT_.
            yield return Mapping(_model.CountView.DimensionText.PenSet.Pen, SdbpodDat("MATTEN", "NA_ABM_TSTI"), IntNumber);

            yield return Mapping(_model.CountView.DimensionText.PenSet.Height, SdbpodDat("MATTEN", "NA_ABM_THOE"), Number);


            // MatAdditionalTextCountView
            yield return Mapping(_model.CountView.AdditionalText.PenSet.Font, SdbpodDat("MATTEN", "NA_ZUT_TTYP"), IntNumber);

            yield return Mapping(_model.CountView.AdditionalText.PenSet.Pen, SdbpodDat("MATTEN", "NA_ZUT_TSTI"), IntNumber);

            yield return Mapping(_model.CountView.AdditionalText.PenSet.Height, SdbpodDat("MATTEN", "NA_ZUT_THOE"), Number);


            // MatRepresentationCountView
            yield return Mapping(_model.CountView.Representation.PenMeshRepresentation, SdbpodDat("MATTEN", "NA_STI"), IntNumber);

            // The count view adds diagonal, longitudinal-wire and transverse-wire pens beyond the
            // main-view set.
            yield return Mapping(_model.CountView.Representation.LineTypeMeshRepresentation, SdbpodDat("MATTEN", "NA_LTYP"),
                IntNumber);

            yield return Mapping(_model.CountView.Representation.PenMeshDiagonal, SdbpodDat("MATTEN", "NA_DIA_STI"), IntNumber);

            yield return Mapping(_model.CountView.Representation.PenLongitudinalWires, SdbpodDat("MATTEN", "NA_ZM_TSTI"), IntNumber);

            yield return Mapping(_model.CountView.Representation.LineTypeLongitudinalWires, SdbpodDat("MATTEN", "NA_ZM_LTYP"),
                IntNumber);

            yield return Mapping(_model.CountView.Representation.PenTransverseWire, SdbpodDat("MATTEN", "NA_ZM_VSTI"), IntNumber);

            // MatLayingBAELCountView
            yield return Mapping(_model.CountView.LayingBAEL.PenGreaterAs, SdbpodDat("MATTEN", "NA_BAEL_HAS_STI"), IntNumber);

            // BAEL laying entries come in pairs of pen and line type for greater and lesser
            // values, then two text pen sets.
            yield return Mapping(_model.CountView.LayingBAEL.LineTypeForGreaterAs, SdbpodDat("MATTEN", "NA_BAEL_HAS_LTYP"),
                IntNumber);

            yield return Mapping(_model.CountView.LayingBAEL.PenLesserAs, SdbpodDat("MATTEN", "NA_BAEL_NAS_STI"), IntNumber);

            yield return Mapping(_model.CountView.LayingBAEL.LineTypeForLesserAs, SdbpodDat("MATTEN", "NA_BAEL_NAS_LTYP"),
                IntNumber);

            yield return Mapping(_model.CountView.LayingBAEL.ItemText.Font, SdbpodDat("MATTEN", "NA_BAEL_POS_TTYP"), IntNumber);

            yield return Mapping(_model.CountView.LayingBAEL.ItemText.Pen, SdbpodDat("MATTEN", "NA_BAEL_POS_STI"), IntNumber);

            yield return Mapping(_model.CountView.LayingBAEL.ItemText.Height, SdbpodDat("MATTEN", "NA_BAEL_POS_THOE"), Number);

            // The dimension text pen set for BAEL laying follows the item text set with the same
            // converters.
            yield return Mapping(_model.CountView.LayingBAEL.DimensionText.Font, SdbpodDat("MATTEN", "NA_BAEL_ABM_TTYP"), IntNumber);

            yield return Mapping(_model.CountView.LayingBAEL.DimensionText.Pen, SdbpodDat("MATTEN", "NA_BAEL_ABM_STI"), IntNumber);

            yield return Mapping(_model.CountView.LayingBAEL.DimensionText.Height, SdbpodDat("MATTEN", "NA_BAEL_ABM_THOE"), Number);

            // MatOtherCountView
            yield return Mapping(_model.CountView.Other.LayingRule, SdbpodDat("MATTEN", "VFREG"), Number);

            // The representation kind is an integer, while LayingRule above is converted with
            // Number.
            yield return Mapping(_model.CountView.Other.RepresentationKind, SdbpodDat("MATTEN", "NA_DIN"), IntNumber);

            // LimitValue falls back to the default string "5" through StrasysVor.
            yield return Mapping(_model.CountView.Other.LimitValue, StrasysVor("R*4__VAL", "MAT_ABM_GRENZ", "5"), Number);




            // MatItemRepresentationMeshRepresentation
            yield return Mapping(_model.MeshRepresentation.Item.ItemRectanglePen, SdbpodDat("MATTEN", "EA_POS_STI"), IntNumber);

            // Mesh-representation entries use EA_ keys and follow the main-view item layout
            // without a font mapping.
            yield return Mapping(_model.MeshRepresentation.Item.ItemRectangleDimensions, SdbpodDat("MATTEN", "EA_POS_DUR"), Number);

            yield return Mapping(_model.MeshRepresentation.Item.ItemNumber.Pen, SdbpodDat("MATTEN", "EA_POS_TSTI"), IntNumber);

            yield return
                Mapping(_model.MeshRepresentation.Item.ItemNumber.Height, SdbpodDat("MATTEN", "EA_POS_THOE"), Number);

            // MatReinforcementTextMeshRepresentation
            yield return
                Mapping(_model.MeshRepresentation.ReinforcementText.PenSet.Font, SdbpodDat("MATTEN", "EA_TTYP"), IntNumber);

            // These mirror the main-view reinforcement text keys, with EA_ in place of HA_.
            yield return
                Mapping(_model.MeshRepresentation.ReinforcementText.PenSet.Pen, SdbpodDat("MATTEN", "EA_TSTI"), IntNumber);

            yield return Mapping(_model.MeshRepresentation.ReinforcementText.PenSet.Height, SdbpodDat("MATTEN", "EA_THOE"), Number);

            yield return Mapping(_model.MeshRepresentation.ReinforcementText.Angle, SdbpodDat("MATTEN", "EA_TWI"), Number);


            // MatRepresentationMeshRepresentation
            yield return
                Mapping(_model.MeshRepresentation.Representation.PenMeshRepresentation, SdbpodDat("MATTEN", "EA_STI"), IntNumber);

            // Line type and full-size mode are integers, as in the main view.
            yield return Mapping(_model.MeshRepresentation.Representation.LineTypeMeshRepresentation, SdbpodDat("MATTEN", "EA_LTYP"),
                IntNumber);

            yield return Mapping(_model.MeshRepresentation.Representation.FullSize, SdbpodDat("MATTEN", "EA_DARST"), IntNumber);

            // AdditionalRepresentation uses EA_DARTYP as an integer, not as a flag.
            yield return Mapping(_model.MeshRepresentation.Representation.AdditionalRepresentation,
                SdbpodDat("MATTEN", "EA_DARTYP"), IntNumber);

            // StandardSiaShapes is a flag converted with BoolTo10.
            yield return Mapping(_model.MeshRepresentation.Representation.StandardSiaShapes, SdbpodDat("MATTEN", "EA_SIAFORM"),
                BoolTo10);

            // The two distances are decimals. The first is tied to the text-of-legs keys through
            // its EA_SCHMAS_ prefix.
            yield return Mapping(_model.MeshRepresentation.Representation.DistanceBtwRebarAndTextOfLegs,
                SdbpodDat("MATTEN", "EA_SCHMAS_TABST"), Number);

            yield return Mapping(_model.MeshRepresentation.Representation.DistanceBtwRebarAndItemRectangle,
                SdbpodDat("MATTEN", "EA_TABST"), Number);


            // MatTextOfLegsMeshRepresentation
            yield return
                Mapping(_model.MeshRepresentation.TextOfLegs.PenSet.Font, SdbpodDat("MATTEN", "EA_SCHMAS_TTYP"), IntNumber);

            // The text-of-legs pen set maps Font, Pen and Height under EA_SCHMAS_ keys.
            yield return
                Mapping(_model.MeshRepresentation.TextOfLegs.PenSet.Pen, SdbpodDat("MATTEN", "EA_SCHMAS_TSTI"), IntNumber);

            yield return Mapping(_model.MeshRepresentation.TextOfLegs.PenSet.Height, SdbpodDat("MATTEN", "EA_SCHMAS_THOE"),
                Number);

            // This key stores Units together with the InclDimensionUnit flag as its sign.
            // PutValues negates the model value around base.PutValues, and GetValues splits it
            // again after base.GetValues, so this entry must stay an integer mapping of the signed
            // value.
            yield return Mapping(_model.MeshRepresentation.TextOfLegs.Units, SdbpodDat("MATTEN", "EA_SCHMAS_DIM"), IntNumber);
        }
    }
}
