/*
 * Maps the rebar settings dialog model onto stored settings keys and back by deriving from
 * StrakonValueMapper and listing one mapping per model field in GetMappings. PutValues and
 * GetValues wrap the base class's bulk transfer with two hand-coded encodings. The
 * InclDimensionUnit flags of two Units fields travel in the sign of the stored Units value. The
 * bar-table grouping choice and its parameter share the single EA_TAB_DIFL key: a non-negative
 * value means a maximum length change, and a negative value means a bar count. Input units go to a
 * separate StrakonReinforcementInputUnitsValueMapper built over the same model, and PutValues
 * briefly negates model fields and restores them before it returns.
 */
using System;
using System.Collections.Generic;
using Fensarex.DialogsBase.PropertiesDialog;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Each instance is bound to one RebarSettingsModel for its lifetime. GetValues overwrites that
    /// model's fields, and PutValues reads them while briefly changing some in place.
    /// </summary>
    public class RebarSettingsValueMapper : StrakonValueMapper
    {
        /// <summary>
        /// The model whose nested fields GetMappings and both transfer methods read and write. It
        /// is set once in the constructor.
        /// </summary>
        private readonly RebarSettingsModel _model;
        /// <summary>
        /// Handles the input-units part of the settings. It is built once over
        /// _model.GeneralSettings.InputUnits and is called from both PutValues and GetValues next
        /// to the base transfer.
        /// </summary>
        private StrakonReinforcementInputUnitsValueMapper _inputUnitsValueMapper;

        /// <summary>
        /// The model must be non-null and have GeneralSettings set, because the constructor
        /// dereferences _model.GeneralSettings.InputUnits at once.
        /// </summary>
        public RebarSettingsValueMapper(RebarSettingsModel model)
        {
            _model = model;
            // InputUnits is read once here, so later PutValues and GetValues calls work on the
            // value the model held at construction and do not read it from the model again.
            _inputUnitsValueMapper = new StrakonReinforcementInputUnitsValueMapper(_model.GeneralSettings.InputUnits);
        }

        /// <summary>
        /// Writes the model to storage in a fixed order: encode the Units signs, write EA_TAB_DIFL
        /// by hand, write the input units, let the base class write the mappings from GetMappings,
        /// then undo the sign change. The second NegateUnitsWithDimensionUnit call repeats the same
        /// flag tests, so the Units values end as they started as long as the flags are not changed
        /// in between.
        /// </summary>
        public override void PutValues()
        {
            // Example: TextOfLegs.Units = 2 with InclDimensionUnit true becomes -2 here, so
            // base.PutValues later stores -2. With the flag false, the value stays 2.
            NegateUnitsWithDimensionUnit();
            // A local holder takes the place of a model field, so the one-off EA_TAB_DIFL mapping
            // can be built with the same Mapping helper that GetMappings uses. EA_TAB_DIFL does
            // not appear in GetMappings, so base.PutValues does not write it a second time.
            var ib = new ValueHolder<double>(0);
            // Only a strictly positive CombineBarsIntoGroups picks the grouping branch, and 0 or
            // negative values both fall to the bar-count branch. Example: CombineBarsIntoGroups 1
            // with MaxChangeInLength 2.5 stores 2.5.
            if (_model.BarRepresentation.BrTable.CombineBarsIntoGroups.Value > 0)
            {
                ib.Value = _model.BarRepresentation.BrTable.MaxChangeInLength.Value;
            }
            else
            {
                // The bar count is stored negated so that GetValues can tell the two meanings
                // apart by sign. Example: NumberOfBars 4 stores -4. A NumberOfBars of 0 stores 0,
                // which GetValues reads back as the grouping branch with MaxChangeInLength 0.
                ib.Value = _model.BarRepresentation.BrTable.NumberOfBars.Value*-1;
            }
            // Passes the value through the Number converter, as GetMappings does for the other
            // double-valued fields.
            Mapping(ib, SdbpodDat("STABSTAHL", "EA_TAB_DIFL"), Number).PutValue();
            // Input units are written before the base transfer. GetMappings lists no InputUnits
            // field, so this call is the only place they are written.
            _inputUnitsValueMapper.PutValues();
            // This must run after the sign packing above, otherwise the plain absolute
            // Units values would be written and the InclDimensionUnit flags would be lost.
            base.PutValues();
            // Negating a second time restores the positive Units values in the model, so the
            // dialog keeps showing the same numbers after saving. Example: -2 becomes 2 again.
            NegateUnitsWithDimensionUnit();
        }

        /// <summary>
        /// Negates the Units values whose InclDimensionUnit flag is set: before base.PutValues to
        /// pack the flags into the stored signs, and after it to restore the model's values.
        /// </summary>
        private void NegateUnitsWithDimensionUnit()
        {
            if (_model.BarRepresentation.TextOfLegs.InclDimensionUnit.Value)
            {
                var field = _model.BarRepresentation.TextOfLegs.Units;
                // The sign of the stored Units value carries the InclDimensionUnit flag, so the
                // value is negated here, before base.PutValues writes EA_SCHMAS_DIM. This changes
                // the model field in place while base.PutValues runs, and the sign is restored
                // afterwards. A Units value of 0 cannot carry the flag: -0 is 0, so the flag reads
                // back as false.
                field.Value = field.Value * -1;
            }
            // Applies the same sign packing to the count view's individual spacing text, whose
            // Units map to NA_ABSMAS_DIM. The two flags are tested independently, so either field,
            // both or neither may be negated.
            if (_model.CountView.IndividualSpacingText.InclDimensionUnit.Value)
            {
                var field = _model.CountView.IndividualSpacingText.Units;
                field.Value = field.Value * -1;
            }
        }

        /// <summary>
        /// Reads storage into the model in the reverse order of PutValues. The base class fills
        /// every mapped field first, so the Units fields still hold signed values at that point.
        /// The signs are then split back into InclDimensionUnit flags and absolute Units, and
        /// EA_TAB_DIFL is decoded last. The sign decoding must come after base.GetValues, because
        /// before that call the Units fields do not yet hold the stored values.
        /// </summary>
        public override void GetValues()
        {
            base.GetValues();
            // Reads the input units separately, matching the separate write in PutValues.
            _inputUnitsValueMapper.GetValues();
            // Example: a stored EA_SCHMAS_DIM of -2 sets the flag to true, and the next line sets
            // Units to 2; a stored 2 sets the flag to false and leaves Units at 2. The flag is
            // taken from the sign before Math.Abs clears it, so these two lines cannot swap order.
            _model.BarRepresentation.TextOfLegs.InclDimensionUnit.Value = _model.BarRepresentation.TextOfLegs.Units.Value < 0;
            _model.BarRepresentation.TextOfLegs.Units.Value = Math.Abs(_model.BarRepresentation.TextOfLegs.Units.Value);
            // Applies the same decoding to NA_ABSMAS_DIM. A stored 0 gives flag false and Units 0,
            // so a flag saved with Units 0 is lost.
            _model.CountView.IndividualSpacingText.InclDimensionUnit.Value =
                _model.CountView.IndividualSpacingText.Units.Value < 0;
            _model.CountView.IndividualSpacingText.Units.Value =
                Math.Abs(_model.CountView.IndividualSpacingText.Units.Value);
            // MeasurementText is set to an empty string on every read, and no mapping in
            // GetMappings fills it.
            _model.GeneralSettings.Other.MeasurementText.Value = "";
            var ib = new ValueHolder<double>(0);
            // Reads EA_TAB_DIFL into a local holder that starts at 0. The model is updated only in
            // the branches below.
            Mapping(ib, SdbpodDat("STABSTAHL", "EA_TAB_DIFL"), Number).GetValue();
            // Zero counts as grouping. Example: 2.5 gives CombineBarsIntoGroups 1 and
            // MaxChangeInLength 2.5. Only the chosen field is set, and the other keeps whatever
            // value the model already had.
            if (ib.Value >= 0)
            {
                _model.BarRepresentation.BrTable.CombineBarsIntoGroups.Value = 1;
                _model.BarRepresentation.BrTable.MaxChangeInLength.Value = ib.Value;
            }
            else
            {
                // A negative value selects the bar-count branch: CombineBarsIntoGroups becomes -1
                // and the sign is removed. Example: -4 gives NumberOfBars 4. A model that held
                // CombineBarsIntoGroups 0 before saving reads back as -1, because PutValues treats
                // 0 and negative values the same.
                _model.BarRepresentation.BrTable.CombineBarsIntoGroups.Value = -1;
                _model.BarRepresentation.BrTable.NumberOfBars.Value = ib.Value*-1;
            }
        }
        /// <summary>
        /// Lists one mapping per model field as a model field, a storage location and a converter.
        /// The list is built lazily with yield, so each enumeration creates new Mapping objects
        /// over the model's current fields. SdbpodDat takes a section and a key, and StrasysVor
        /// takes two names and a third string argument. Fields not listed here are transferred only
        /// by the hand-written code in PutValues and GetValues, as EA_TAB_DIFL and the input units
        /// are.
        /// </summary>
        protected override IEnumerable<IValueMapping> GetMappings()
        {
            // In general settings, integer codes go through IntNumber, on/off options through
            // BoolTo10, and lengths and factors through Number.
            yield return Mapping(_model.GeneralSettings.ReinforcementSettings.CalculationBase, SdbpodDat("BEWEHRUNG", "BERECHNUNGSGRUNDLAGE"), IntNumber);
            yield return Mapping(_model.GeneralSettings.ReinforcementSettings.SteelGrade, SdbpodDat("STABSTAHL", "STSORT"), IntNumber);
            yield return Mapping(_model.GeneralSettings.Other.DisplaySpacing, SdbpodDat("STABSTAHL", "AB_IN_TX"), BoolTo10);
            // InquiryAtMove is read from a StrasysVor location instead of SdbpodDat, with a third
            // argument of "1". The other StrasysVor entries further down pass "1" or "2" in the
            // same way.
            yield return Mapping(_model.GeneralSettings.Other.InquiryAtMove, StrasysVor("L____VAL", "BEW_VER_AUTO", "1"), BoolTo10);
            yield return Mapping(_model.GeneralSettings.Other.RealDiameter, SdbpodDat("STABSTAHL", "STAB_REALD"), BoolTo10);
            yield return Mapping(_model.GeneralSettings.Other.SpiralLengthFactor, SdbpodDat("STABSTAHL", "WENDEL_FAKTOR_LAE"), Number);
            yield return Mapping(_model.GeneralSettings.Other.RunningMetersRoundedTo, SdbpodDat("STABSTAHL", "LFDM_G"), IntNumber);
            yield return Mapping(_model.GeneralSettings.Other.TrueLength, SdbpodDat("STABSTAHL", "STAB_REALL"), BoolTo10);
            yield return Mapping(_model.GeneralSettings.SpecialMeshes.StartPosition, SdbpodDat("SONDERMATTEN", "Startposition"), Number);
            yield return Mapping(_model.GeneralSettings.SpecialMeshes.SmallPositionSymbol, SdbpodDat("SONDERMATTEN", "Positionssymbol_schmal"), BoolTo10);
            yield return Mapping(_model.MainView.Item.PenItemCircle, SdbpodDat("STABSTAHL", "HA_POS_STI"), IntNumber);
            // ItemCircleNumber uses BoolTo01 rather than the BoolTo10 used by neighbouring flags.
            // The count view (NA_POS_KEINE) and bar representation (EA_POS_KEINE) make the same
            // choice, so changing one converter without the others makes the three views behave
            // differently.
            yield return Mapping(_model.MainView.Item.ItemCircleNumber, SdbpodDat("STABSTAHL", "HA_POS_KEINE"), BoolTo01);
            // Item circle settings come in three size classes, and their keys differ only by no
            // suffix, _100 or _TAU. The main view uses the HA_ prefix, the count view NA_ and the
            // bar representation EA_.
            yield return Mapping(_model.MainView.Item.SingleDoubleDigitItem.DiameterItemNumberCircle, SdbpodDat("STABSTAHL", "HA_POS_DUR"), Number);
            yield return Mapping(_model.MainView.Item.SingleDoubleDigitItem.PenSet.Pen, SdbpodDat("STABSTAHL", "HA_POS_TSTI"), IntNumber);
            yield return Mapping(_model.MainView.Item.SingleDoubleDigitItem.PenSet.Height, SdbpodDat("STABSTAHL", "HA_POS_THOE"), Number);
            yield return Mapping(_model.MainView.Item.TripleDigitItem.DiameterItemNumberCircle, SdbpodDat("STABSTAHL", "HA_POS_DUR_100"), Number);
            yield return Mapping(_model.MainView.Item.TripleDigitItem.PenSet.Pen, SdbpodDat("STABSTAHL", "HA_POS_TSTI_100"), IntNumber);
            yield return Mapping(_model.MainView.Item.TripleDigitItem.PenSet.Height, SdbpodDat("STABSTAHL", "HA_POS_THOE_100"), Number);
            yield return Mapping(_model.MainView.Item.FourDigitItem.DiameterItemNumberCircle, SdbpodDat("STABSTAHL", "HA_POS_DUR_TAU"), Number);
            yield return Mapping(_model.MainView.Item.FourDigitItem.PenSet.Pen, SdbpodDat("STABSTAHL", "HA_POS_TSTI_TAU"), IntNumber);
            yield return Mapping(_model.MainView.Item.FourDigitItem.PenSet.Height, SdbpodDat("STABSTAHL", "HA_POS_THOE_TAU"), Number);


            // Main-view reinforcement text stores font and pen as integers, and height and angle
            // as Number.
            yield return Mapping(_model.MainView.ReinforcementText.PenSet.Font, SdbpodDat("STABSTAHL", "HA_TTYP"), IntNumber);
            yield return Mapping(_model.MainView.ReinforcementText.PenSet.Pen, SdbpodDat("STABSTAHL", "HA_TSTI"), IntNumber);
            yield return Mapping(_model.MainView.ReinforcementText.PenSet.Height, SdbpodDat("STABSTAHL", "HA_THOE"), Number);
            yield return Mapping(_model.MainView.ReinforcementText.Angle, SdbpodDat("STABSTAHL", "HA_TWI"), Number);

            yield return Mapping(_model.MainView.Representation.Pen, SdbpodDat("STABSTAHL", "HA_STI"), IntNumber);
            yield return Mapping(_model.MainView.Representation.LineType, SdbpodDat("STABSTAHL", "HA_LTYP"), IntNumber);
            yield return Mapping(_model.MainView.Representation.FullSize, SdbpodDat("STABSTAHL", "HA_DARST"), IntNumber);
            yield return Mapping(_model.MainView.Labeling.LabelStyle, SdbpodDat("STABSTAHL", "HA_MTYP"), IntNumber);
            yield return Mapping(_model.MainView.Labeling.PenLabelLine, SdbpodDat("STABSTAHL", "HA_MSTI"), IntNumber);
            yield return Mapping(_model.MainView.Labeling.PenDimensionTerminator, SdbpodDat("STABSTAHL", "HA_QSTI"), IntNumber);
            yield return Mapping(_model.MainView.Labeling.LabelLineLength, SdbpodDat("STABSTAHL", "HA_TABST"), Number);
            yield return Mapping(_model.MainView.Labeling.Overhang, SdbpodDat("STABSTAHL", "HA_LUE"), Number);
            yield return Mapping(_model.MainView.Labeling.SlashLength, SdbpodDat("STABSTAHL", "HA_MSHOE"), Number);
            yield return Mapping(_model.MainView.Labeling.CircleDiameter, SdbpodDat("STABSTAHL", "HA_KREIS"), Number);
            yield return Mapping(_model.MainView.Labeling.ArrowHeadLength, SdbpodDat("STABSTAHL", "HA_PFEIL_L"), Number);

            // End marks live in the ENDMARK section, with _A keys for the bar origin and _E keys
            // for the bar end. Both ends of the main view take the same seven settings.
            yield return Mapping(_model.MainView.EndMark.BarOrigin.EndStyle, SdbpodDat("ENDMARK", "HA_TYP_A"), IntNumber);
            yield return Mapping(_model.MainView.EndMark.BarOrigin.Pen, SdbpodDat("ENDMARK", "HA_STI_A"), IntNumber);
            yield return Mapping(_model.MainView.EndMark.BarOrigin.TickLineType, SdbpodDat("ENDMARK", "HA_LINTYP_A"), IntNumber);
            yield return Mapping(_model.MainView.EndMark.BarOrigin.TickAngle, SdbpodDat("ENDMARK", "HA_WINK_A"), Number);
            yield return Mapping(_model.MainView.EndMark.BarOrigin.TriangleFilling, SdbpodDat("ENDMARK", "HA_FUELL_A"), BoolTo10);
            yield return Mapping(_model.MainView.EndMark.BarOrigin.InclItemNumber, SdbpodDat("ENDMARK", "HA_POSNR_A"), BoolTo10);
            yield return Mapping(_model.MainView.EndMark.BarOrigin.PositionOfItemNumber, SdbpodDat("ENDMARK", "HA_LAGE_A"), IntNumber);

            yield return Mapping(_model.MainView.EndMark.BarEnd.EndStyle, SdbpodDat("ENDMARK", "HA_TYP_E"), IntNumber);
            yield return Mapping(_model.MainView.EndMark.BarEnd.Pen, SdbpodDat("ENDMARK", "HA_STI_E"), IntNumber);
            yield return Mapping(_model.MainView.EndMark.BarEnd.TickLineType, SdbpodDat("ENDMARK", "HA_LINTYP_E"), IntNumber);
            yield return Mapping(_model.MainView.EndMark.BarEnd.TickAngle, SdbpodDat("ENDMARK", "HA_WINK_E"), Number);
            yield return Mapping(_model.MainView.EndMark.BarEnd.TriangleFilling, SdbpodDat("ENDMARK", "HA_FUELL_E"), BoolTo10);
            yield return Mapping(_model.MainView.EndMark.BarEnd.InclItemNumber, SdbpodDat("ENDMARK", "HA_POSNR_E"), BoolTo10);
            yield return Mapping(_model.MainView.EndMark.BarEnd.PositionOfItemNumber, SdbpodDat("ENDMARK", "HA_LAGE_E"), IntNumber);

            // These sizes are shared by both ends of the main view's end marks. The end-mark item
            // number text and circle follow them.
            yield return Mapping(_model.MainView.EndMark.SizeTickTriangle.TickLength, SdbpodDat("ENDMARK", "HA_D_GROE"), Number);
            yield return Mapping(_model.MainView.EndMark.SizeTickTriangle.TriangleLength, SdbpodDat("ENDMARK", "HA_F_GROE"), Number);
            yield return Mapping(_model.MainView.EndMark.SizeTickTriangle.CrossLength, SdbpodDat("ENDMARK", "HA_X_GROE"), Number);
            yield return Mapping(_model.MainView.EndMark.SizeTickTriangle.CircleRadius, SdbpodDat("ENDMARK", "HA_O_GROE"), Number);
            // HA_TTYP and HA_THOE also appear under STABSTAHL for the reinforcement text. Here
            // they are in the ENDMARK section, and only the section name keeps the two settings
            // apart.
            yield return Mapping(_model.MainView.EndMark.ItemNumber.ItemNumberPenSet.Font, SdbpodDat("ENDMARK", "HA_TTYP"), IntNumber);
            yield return Mapping(_model.MainView.EndMark.ItemNumber.ItemNumberPenSet.Pen, SdbpodDat("ENDMARK", "HA_POSTI"), IntNumber);
            yield return Mapping(_model.MainView.EndMark.ItemNumber.ItemNumberPenSet.Height, SdbpodDat("ENDMARK", "HA_THOE"), Number);
            yield return Mapping(_model.MainView.EndMark.ItemNumber.DiameterItemNumberCircle, SdbpodDat("ENDMARK", "HA_KREISD"), Number);
            yield return Mapping(_model.MainView.EndMark.ItemNumber.PenItemCircle, SdbpodDat("ENDMARK", "HA_KRSTI"), IntNumber);

            // Count-view item circles mirror the main-view block, using NA_ keys in STABSTAHL.
            yield return Mapping(_model.CountView.Item.PenItemCircle, SdbpodDat("STABSTAHL", "NA_POS_STI"), IntNumber);
            yield return Mapping(_model.CountView.Item.ItemCircleNumber, SdbpodDat("STABSTAHL", "NA_POS_KEINE"), BoolTo01);
            yield return Mapping(_model.CountView.Item.SingleDoubleDigitItem.DiameterItemNumberCircle, SdbpodDat("STABSTAHL", "NA_POS_DUR"), Number);
            yield return Mapping(_model.CountView.Item.SingleDoubleDigitItem.PenSet.Pen, SdbpodDat("STABSTAHL", "NA_POS_TSTI"), IntNumber);
            yield return Mapping(_model.CountView.Item.SingleDoubleDigitItem.PenSet.Height, SdbpodDat("STABSTAHL", "NA_POS_THOE"), Number);
            yield return Mapping(_model.CountView.Item.TripleDigitItem.DiameterItemNumberCircle, SdbpodDat("STABSTAHL", "NA_POS_DUR_100"), Number);
            yield return Mapping(_model.CountView.Item.TripleDigitItem.PenSet.Pen, SdbpodDat("STABSTAHL", "NA_POS_TSTI_100"), IntNumber);
            yield return Mapping(_model.CountView.Item.TripleDigitItem.PenSet.Height, SdbpodDat("STABSTAHL", "NA_POS_THOE_100"), Number);
            yield return Mapping(_model.CountView.Item.FourDigitItem.DiameterItemNumberCircle, SdbpodDat("STABSTAHL", "NA_POS_DUR_TAU"), Number);
            yield return Mapping(_model.CountView.Item.FourDigitItem.PenSet.Pen, SdbpodDat("STABSTAHL", "NA_POS_TSTI_TAU"), IntNumber);
            yield return Mapping(_model.CountView.Item.FourDigitItem.PenSet.Height, SdbpodDat("STABSTAHL", "NA_POS_THOE_TAU"), Number);

            yield return Mapping(_model.CountView.ReinforcementText.PenSet.Font, SdbpodDat("STABSTAHL", "NA_TTYP"), IntNumber);
            yield return Mapping(_model.CountView.ReinforcementText.PenSet.Pen, SdbpodDat("STABSTAHL", "NA_TSTI"), IntNumber);
            yield return Mapping(_model.CountView.ReinforcementText.PenSet.Height, SdbpodDat("STABSTAHL", "NA_THOE"), Number);
            yield return Mapping(_model.CountView.ReinforcementText.Angle, SdbpodDat("STABSTAHL", "NA_TWI"), Number);
            yield return Mapping(_model.CountView.ReinforcementText.ExtendTextAtOffsetLock, SdbpodDat("STABSTAHL", "NA_SCHLOSS_VERSETZEN_CB"), BoolTo10);
            // Text values are mapped with no converter argument and stored in the BEWEHRUNGSTEXTE
            // section. The check box that enables each text stays in STABSTAHL.
            yield return Mapping(_model.CountView.ReinforcementText.TextAtOffsetLock, SdbpodDat("BEWEHRUNGSTEXTE", "NA_SCHLOSS_VERSETZEN_TEXT"));
            yield return Mapping(_model.CountView.ReinforcementText.ExtendTextAtSwivelledOrder, SdbpodDat("STABSTAHL", "NA_LAGE_VERSCHWENKEN_CB"), BoolTo10);
            yield return Mapping(_model.CountView.ReinforcementText.TextAtSwivelledOrder, SdbpodDat("BEWEHRUNGSTEXTE", "NA_LAGE_VERSCHWENKEN_TEXT"));

            yield return Mapping(_model.CountView.IndividualSpacingText.PenSet.Font, SdbpodDat("STABSTAHL", "NA_ABSMAS_TTYP"), IntNumber);
            yield return Mapping(_model.CountView.IndividualSpacingText.PenSet.Pen, SdbpodDat("STABSTAHL", "NA_ABSMAS_TSTI"), IntNumber);
            yield return Mapping(_model.CountView.IndividualSpacingText.PenSet.Height, SdbpodDat("STABSTAHL", "NA_ABSMAS_THOE"), Number);
            // NA_ABSMAS_DIM is stored through IntNumber and also carries the InclDimensionUnit
            // flag in its sign, which PutValues and GetValues add and remove around the base
            // transfer. Units must be non-zero for that flag to survive.
            yield return Mapping(_model.CountView.IndividualSpacingText.Units, SdbpodDat("STABSTAHL", "NA_ABSMAS_DIM"), IntNumber);
            yield return Mapping(_model.CountView.IndividualSpacingText.DecimalPlaces, SdbpodDat("STABSTAHL", "NA_ABSMAS_NAKO"), IntNumber);
            yield return Mapping(_model.CountView.IndividualSpacingText.TrueSpacings, SdbpodDat("STABSTAHL", "NA_ABSMAS_REAL"), BoolTo10);
            // TextBothSides is the only mapping that uses BoolTo21 and a third StrasysVor argument
            // of "2". The next line, in the same I*2__VAL area, uses BoolTo10 and "1".
            yield return Mapping(_model.CountView.IndividualSpacingText.TextBothSides, StrasysVor("I*2__VAL", "NA_MASS_WECHSEL", "2"), BoolTo21);
            yield return Mapping(_model.CountView.IndividualSpacingText.Groups, StrasysVor("I*2__VAL", "NA_MASS_GRUPPE", "1"), BoolTo10);

            yield return Mapping(_model.CountView.Numbering.PenSet.Pen, SdbpodDat("STABSTAHL", "NA_EN_TSTI"), IntNumber);
            yield return Mapping(_model.CountView.Numbering.PenSet.Height, SdbpodDat("STABSTAHL", "NA_EN_THOE"), Number);
            yield return Mapping(_model.CountView.Numbering.Angle, SdbpodDat("STABSTAHL", "NA_EN_TWIN"), Number);

            yield return Mapping(_model.CountView.Representation.Rebar.Pen, SdbpodDat("STABSTAHL", "NA_STI"), IntNumber);
            yield return Mapping(_model.CountView.Representation.Rebar.LineType, SdbpodDat("STABSTAHL", "NA_LTYP"), IntNumber);
            yield return Mapping(_model.CountView.Representation.Rebar.FullSize, SdbpodDat("STABSTAHL", "NA_DARST"), IntNumber);
            yield return Mapping(_model.CountView.Representation.Point.Symbol, SdbpodDat("STABSTAHL", "NA_PKT_SYM"), IntNumber);
            yield return Mapping(_model.CountView.Representation.Point.Pen, SdbpodDat("STABSTAHL", "NA_PKT_STI"), IntNumber);
            // Two point-representation options are kept in StrasysVor locations rather than
            // SdbpodDat.
            yield return Mapping(_model.CountView.Representation.Point.ToScale, StrasysVor("I*2__VAL", "NA_PKT_MASSSTABSGETREU", "1"), BoolTo10);
            yield return Mapping(_model.CountView.Representation.Point.ReducePlotDiameterByPenWidth, StrasysVor("I*2__VAL", "NA_PKT_PLOTTRADIUS", "1"), BoolTo10);

            // Label styles are split into general, points, individual and spiral cases, each
            // stored as an integer code. LabelStyleAutomatic is a flag stored through StrasysVor.
            yield return Mapping(_model.CountView.Labeling.LabelStyle, SdbpodDat("STABSTAHL", "NA_MTYP"), IntNumber);
            yield return Mapping(_model.CountView.Labeling.LabelStylePoints, SdbpodDat("STABSTAHL", "NA_MTYP_PUNKT"), IntNumber);
            yield return Mapping(_model.CountView.Labeling.LabelStyleIndividual, SdbpodDat("STABSTAHL", "NA_MTYP_INDIV"), IntNumber);
            yield return Mapping(_model.CountView.Labeling.LabelStyleSpiral, SdbpodDat("STABSTAHL", "NA_MTYP_WENDEL"), IntNumber);
            yield return Mapping(_model.CountView.Labeling.LabelStyleAutomatic, StrasysVor("I*2__VAL", "NA_MARKTYP_AUTOKORR", "1"), BoolTo10);
            yield return Mapping(_model.CountView.Labeling.PenLabelLine, SdbpodDat("STABSTAHL", "NA_MSTI"), IntNumber);
            yield return Mapping(_model.CountView.Labeling.PenDimensionTerminator, SdbpodDat("STABSTAHL", "NA_QSTI"), IntNumber);
            yield return Mapping(_model.CountView.Labeling.SpacingBetweenLines, SdbpodDat("STABSTAHL", "NA_RASTER"), Number);
            yield return Mapping(_model.CountView.Labeling.SpacingBetweenLineAndItemCircle, SdbpodDat("STABSTAHL", "NA_TABST"), Number);
            yield return Mapping(_model.CountView.Labeling.LengthOfExtensionLineAbove, SdbpodDat("STABSTAHL", "NA_QSHOE_OB"), Number);
            yield return Mapping(_model.CountView.Labeling.LengthOfExtensionLineBelow, SdbpodDat("STABSTAHL", "NA_QSHOE_UN"), Number);
            yield return Mapping(_model.CountView.Labeling.SlashLength, SdbpodDat("STABSTAHL", "NA_MSHOE"), Number);
            yield return Mapping(_model.CountView.Labeling.CircleDiameter, SdbpodDat("STABSTAHL", "NA_KREIS"), Number);
            yield return Mapping(_model.CountView.Labeling.ArrowHeadLength, SdbpodDat("STABSTAHL", "NA_PFEIL_L"), Number);
            yield return Mapping(_model.CountView.Labeling.DimensionLineOverhang, SdbpodDat("STABSTAHL", "NA_LUE"), Number);
            yield return Mapping(_model.CountView.Labeling.LengthOfCombLines, SdbpodDat("STABSTAHL", "NA_KAMM"), Number);
            // The dimension terminator has separate integer codes for arrow and dimension
            // labeling, at NA_QSMARK and NA_QSMARK_M.
            yield return Mapping(_model.CountView.Labeling.DimensionTerminator.TypeForArrow, SdbpodDat("STABSTAHL", "NA_QSMARK"), IntNumber);
            yield return Mapping(_model.CountView.Labeling.DimensionTerminator.TypeForDimension, SdbpodDat("STABSTAHL", "NA_QSMARK_M"), IntNumber);
            yield return Mapping(_model.CountView.Labeling.IndividualSpacingPatterns.LengthOfShortExtensionLineAbove, SdbpodDat("STABSTAHL", "NA_QSHOE_OB_GRP"), Number);
            yield return Mapping(_model.CountView.Labeling.IndividualSpacingPatterns.LengthOfShortExtensionLineBelow, SdbpodDat("STABSTAHL", "NA_QSHOE_UN_GRP"), Number);
            yield return Mapping(_model.CountView.Labeling.IndividualSpacingPatterns.LengthOfShortCombLine, SdbpodDat("STABSTAHL", "NA_KAMM_GRP"), Number);
            yield return Mapping(_model.CountView.Labeling.IndividualSpacingPatterns.SpacingBetweenSpacingTextAndExtensionLine, SdbpodDat("STABSTAHL", "NA_ABSMAS_TABST"), Number);

            // Count-view end marks carry five settings per end. Unlike the main view, they have no
            // InclItemNumber, no PositionOfItemNumber and no item-number block.
            yield return Mapping(_model.CountView.EndMark.BarOrigin.EndStyle, SdbpodDat("ENDMARK", "NA_TYP_A"), IntNumber);
            yield return Mapping(_model.CountView.EndMark.BarOrigin.Pen, SdbpodDat("ENDMARK", "NA_STI_A"), IntNumber);
            yield return Mapping(_model.CountView.EndMark.BarOrigin.TickLineType, SdbpodDat("ENDMARK", "NA_LINTYP_A"), IntNumber);
            yield return Mapping(_model.CountView.EndMark.BarOrigin.TickAngle, SdbpodDat("ENDMARK", "NA_WINK_A"), Number);
            yield return Mapping(_model.CountView.EndMark.BarOrigin.TriangleFilling, SdbpodDat("ENDMARK", "NA_FUELL_A"), BoolTo10);
            yield return Mapping(_model.CountView.EndMark.BarEnd.EndStyle, SdbpodDat("ENDMARK", "NA_TYP_E"), IntNumber);
            yield return Mapping(_model.CountView.EndMark.BarEnd.Pen, SdbpodDat("ENDMARK", "NA_STI_E"), IntNumber);
            yield return Mapping(_model.CountView.EndMark.BarEnd.TickLineType, SdbpodDat("ENDMARK", "NA_LINTYP_E"), IntNumber);
            yield return Mapping(_model.CountView.EndMark.BarEnd.TickAngle, SdbpodDat("ENDMARK", "NA_WINK_E"), Number);
            yield return Mapping(_model.CountView.EndMark.BarEnd.TriangleFilling, SdbpodDat("ENDMARK", "NA_FUELL_E"), BoolTo10);

            yield return Mapping(_model.CountView.EndMark.SizeTickTriangle.TickLength, SdbpodDat("ENDMARK", "NA_D_GROE"), Number);
            yield return Mapping(_model.CountView.EndMark.SizeTickTriangle.TriangleLength, SdbpodDat("ENDMARK", "NA_F_GROE"), Number);
            yield return Mapping(_model.CountView.EndMark.SizeTickTriangle.CrossLength, SdbpodDat("ENDMARK", "NA_X_GROE"), Number);
            yield return Mapping(_model.CountView.EndMark.SizeTickTriangle.CircleRadius, SdbpodDat("ENDMARK", "NA_O_GROE"), Number);

            // These are the count view's laying rules and maximum transport width. VFREG and
            // VFREG_BSN are separate integer codes.
            yield return Mapping(_model.CountView.Other.LayingRule, SdbpodDat("STABSTAHL", "VFREG"), IntNumber);
            yield return Mapping(_model.CountView.Other.LayingRuleSrf, SdbpodDat("STABSTAHL", "VFREG_BSN"), IntNumber);
            yield return Mapping(_model.CountView.Other.MaxTransportWidth, SdbpodDat("STABSTAHL", "TRANSB_GEB_NA"), Number);

            // The bar representation repeats the item circle and text layout with EA_ keys.
            yield return Mapping(_model.BarRepresentation.Item.PenItemCircle, SdbpodDat("STABSTAHL", "EA_POS_STI"), IntNumber);
            yield return Mapping(_model.BarRepresentation.Item.ItemCircleNumber, SdbpodDat("STABSTAHL", "EA_POS_KEINE"), BoolTo01);
            yield return Mapping(_model.BarRepresentation.Item.SingleDoubleDigitItem.DiameterItemNumberCircle, SdbpodDat("STABSTAHL", "EA_POS_DUR"), Number);
            yield return Mapping(_model.BarRepresentation.Item.SingleDoubleDigitItem.PenSet.Pen, SdbpodDat("STABSTAHL", "EA_POS_TSTI"), IntNumber);
            yield return Mapping(_model.BarRepresentation.Item.SingleDoubleDigitItem.PenSet.Height, SdbpodDat("STABSTAHL", "EA_POS_THOE"), Number);
            yield return Mapping(_model.BarRepresentation.Item.TripleDigitItem.DiameterItemNumberCircle, SdbpodDat("STABSTAHL", "EA_POS_DUR_100"), Number);
            yield return Mapping(_model.BarRepresentation.Item.TripleDigitItem.PenSet.Pen, SdbpodDat("STABSTAHL", "EA_POS_TSTI_100"), IntNumber);
            yield return Mapping(_model.BarRepresentation.Item.TripleDigitItem.PenSet.Height, SdbpodDat("STABSTAHL", "EA_POS_THOE_100"), Number);
            yield return Mapping(_model.BarRepresentation.Item.FourDigitItem.DiameterItemNumberCircle, SdbpodDat("STABSTAHL", "EA_POS_DUR_TAU"), Number);
            yield return Mapping(_model.BarRepresentation.Item.FourDigitItem.PenSet.Pen, SdbpodDat("STABSTAHL", "EA_POS_TSTI_TAU"), IntNumber);
            yield return Mapping(_model.BarRepresentation.Item.FourDigitItem.PenSet.Height, SdbpodDat("STABSTAHL", "EA_POS_THOE_TAU"), Number);

            yield return Mapping(_model.BarRepresentation.ReinforcementText.PenSet.Font, SdbpodDat("STABSTAHL", "EA_TTYP"), IntNumber);
            yield return Mapping(_model.BarRepresentation.ReinforcementText.PenSet.Pen, SdbpodDat("STABSTAHL", "EA_TSTI"), IntNumber);
            yield return Mapping(_model.BarRepresentation.ReinforcementText.PenSet.Height, SdbpodDat("STABSTAHL", "EA_THOE"), Number);
            yield return Mapping(_model.BarRepresentation.ReinforcementText.Angle, SdbpodDat("STABSTAHL", "EA_TWI"), Number);

            // Besides pen, line types and full size, the bar representation stores a symbol code,
            // a SIA shape switch and two spacings.
            yield return Mapping(_model.BarRepresentation.Representation.Pen, SdbpodDat("STABSTAHL", "EA_STI"), IntNumber);
            yield return Mapping(_model.BarRepresentation.Representation.LineType, SdbpodDat("STABSTAHL", "EA_LTYP"), IntNumber);
            yield return Mapping(_model.BarRepresentation.Representation.SecondLineTypeMrun, SdbpodDat("STABSTAHL", "EA_LTYP_LFDM"), IntNumber);
            yield return Mapping(_model.BarRepresentation.Representation.FullSize, SdbpodDat("STABSTAHL", "EA_DARST"), IntNumber);
            yield return Mapping(_model.BarRepresentation.Representation.Symbol, SdbpodDat("STABSTAHL", "EA_SYMB_DARST"), IntNumber);
            yield return Mapping(_model.BarRepresentation.Representation.StandardSiaShapes, SdbpodDat("STABSTAHL", "EA_SIAFORM"), BoolTo10);
            yield return Mapping(_model.BarRepresentation.Representation.SpacingToLegMeasurementText, SdbpodDat("STABSTAHL", "EA_SCHMAS_TABST"), Number);
            yield return Mapping(_model.BarRepresentation.Representation.SpacingToLabel, SdbpodDat("STABSTAHL", "EA_TABST"), Number);

            yield return Mapping(_model.BarRepresentation.TextOfLegs.PenSet.Font, SdbpodDat("STABSTAHL", "EA_SCHMAS_TTYP"), IntNumber);
            yield return Mapping(_model.BarRepresentation.TextOfLegs.PenSet.Pen, SdbpodDat("STABSTAHL", "EA_SCHMAS_TSTI"), IntNumber);
            yield return Mapping(_model.BarRepresentation.TextOfLegs.PenSet.Height, SdbpodDat("STABSTAHL", "EA_SCHMAS_THOE"), Number);
            // EA_SCHMAS_DIM holds TextOfLegs.Units with the InclDimensionUnit flag packed into its
            // sign. The stored value is negative whenever the flag is on and Units is non-zero.
            yield return Mapping(_model.BarRepresentation.TextOfLegs.Units, SdbpodDat("STABSTAHL", "EA_SCHMAS_DIM"), IntNumber);
            // RoundTo05Cm uses IntNumber, while the table's RoundLengthTo05Cm at
            // EA_TAB_SCHMAS_RUND uses BoolTo10.
            yield return Mapping(_model.BarRepresentation.TextOfLegs.RoundTo05Cm, SdbpodDat("STABSTAHL", "EA_SCHMAS_RUND"), IntNumber);
            yield return Mapping(_model.BarRepresentation.TextOfLegs.ShortenedLegDimensionForSpecifiedAngle, SdbpodDat("STABSTAHL", "EA_SCHMAS_KURZ"), BoolTo10);
            yield return Mapping(_model.BarRepresentation.TextOfLegs.ShortenedHookDimensionForSpecifiedAngle, SdbpodDat("STABSTAHL", "EA_HAKMAS_KURZ"), BoolTo10);
            yield return Mapping(_model.BarRepresentation.TextOfLegs.ShortenDimensionIfAngleLessThan, SdbpodDat("STABSTAHL", "EA_SCHMAS_KURZ_GRAD"), Number);
            yield return Mapping(_model.BarRepresentation.TextOfLegs.CrankJoggle, SdbpodDat("STABSTAHL", "EA_SCHMAS_AKACHSE"), IntNumber);

            // The bar-table grouping choice, MaxChangeInLength and NumberOfBars are not listed
            // here. They share EA_TAB_DIFL, which PutValues and GetValues handle by hand.
            yield return Mapping(_model.BarRepresentation.BrTable.PenSetListEntries.Pen, SdbpodDat("STABSTAHL", "EA_TAB_TSTI"), IntNumber);
            yield return Mapping(_model.BarRepresentation.BrTable.PenSetListEntries.Height, SdbpodDat("STABSTAHL", "EA_TAB_THOE"), Number);
            yield return Mapping(_model.BarRepresentation.BrTable.TableAngle, SdbpodDat("STABSTAHL", "EA_TAB_WIN"), Number);
            yield return Mapping(_model.BarRepresentation.BrTable.PenBorder, SdbpodDat("STABSTAHL", "EA_TAB_USTI"), IntNumber);
            yield return Mapping(_model.BarRepresentation.BrTable.PenDividingLines, SdbpodDat("STABSTAHL", "EA_TAB_STI"), IntNumber);
            // Divisions is mapped through Number even though the neighbouring pen and unit codes
            // use IntNumber.
            yield return Mapping(_model.BarRepresentation.BrTable.Divisions, SdbpodDat("STABSTAHL", "EA_TAB_UTEIL"), Number);
            yield return Mapping(_model.BarRepresentation.BrTable.GroupNumbersConsecutively, SdbpodDat("STABSTAHL", "EA_TAB_GNUM"), BoolTo10);
            yield return Mapping(_model.BarRepresentation.BrTable.LengthUnits, SdbpodDat("STABSTAHL", "EA_TAB_DIM"), IntNumber);
            yield return Mapping(_model.BarRepresentation.BrTable.RoundLengthTo05Cm, SdbpodDat("STABSTAHL", "EA_TAB_SCHMAS_RUND"), BoolTo10);

            // Spacing of lapped bars is stored separately for polygon and ring bars, both through
            // Number.
            yield return Mapping(_model.BarRepresentation.SpacingOfLappedBars.BrPolygon, SdbpodDat("STABSTAHL", "EA_ABST_UEB_PO"), Number);
            yield return Mapping(_model.BarRepresentation.SpacingOfLappedBars.BrRing, SdbpodDat("STABSTAHL", "EA_ABST_UEB_RI"), Number);
        }
    }
}
