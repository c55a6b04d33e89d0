/*
 * Produces the ordered list of value mappings, each tying one property of a _model sub-object to a
 * stored setting, and picks which mappings exist from _model._mode. Every yield calls Mapping with
 * the property, a location and a converter (Number, IntNumber, BoolTo10, BoolTo01, QuotedString or
 * null). The location is either SdbpodDat with a chapter and a key, or StrasysVor with a type tag,
 * a key and a string value. Chapters come from _layingChapter, _elementplanChapter,
 * _layingPosChapter or literal names, and many StrasysVor keys are prefixed with _pkap. Because
 * GetMappings is an iterator, the model and these fields are read only while the sequence is
 * walked.
 */
using System.Collections.Generic;
using Fensarex.DialogsBase.PropertiesDialog;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public partial class PrefabSettingsModel : StrakonPropertiesModel
    {
        public partial class PrefabSettingsValueMapper : StrakonValueMapper
        {
            /// <summary>
            /// Calling GetMappings does no work by itself. Each enumeration starts from the top,
            /// calls Mapping, SdbpodDat and StrasysVor afresh and reads every model property when
            /// its line is reached, so a change to _model._mode between enumerations changes the
            /// result. Whether an entry appears depends on all the mode tests around it, and
            /// several blocks repeat a test instead of nesting. Traced for GeneralLaying: it gets
            /// the shared non-wall entries, the four elementplan line pens, the label, the segment
            /// and list layout, SymbolAdministration and ItemNumberFrom, but no reinforcement,
            /// built-in part or output data entries.
            /// </summary>
            protected override IEnumerable<IValueMapping> GetMappings()
            {
                // Opens the part used by every mode except WallElement. The WallElement branch
                // further down is its exact complement, so each mode takes one of the two. Inside,
                // the mode-only entries come first and the shared ones follow. Traced for
                // HollowCoreSlab: VSP, then HOEHEOK through MINBREITE, GESAMT_DICKE through ART,
                // POSDIM through BREITE_LAENGE, STI through POSPREFIX, the list keys LISTBRE
                // through BEZUGPKT, Winkelabfrage_bei_Hohldielen and the MAT_ entries, and then
                // ZUSATZTEXT and POSVER.
                if (_model._mode != Mode.WallElement)
                {
                    // PreFabSlab stores the half-finished part thickness through Number and
                    // TopSide through IntNumber, both in _layingChapter. The converter is set per
                    // entry, not per chapter, so a new entry needs the converter that matches its
                    // key.
                    if (_model._mode == Mode.PreFabSlab)
                    {
                        yield return Mapping(_model.Element.ThicknessHalfFinishedPart, SdbpodDat(_layingChapter, "DICKE"), Number);
                        yield return Mapping(_model.Element.TopSide, SdbpodDat(_layingChapter, "OBERSEITE"), IntNumber);
                    }
                    // SolidSlab alone maps the two stucco thicknesses, top to PUTZOBEN and bottom
                    // to PUTZUNTEN, both through Number.
                    if (_model._mode == Mode.SolidSlab)
                    {
                        yield return Mapping(_model.Element.StuccoThicknessTop, SdbpodDat(_layingChapter, "PUTZOBEN"), Number);
                        yield return Mapping(_model.Element.StuccoThicknessBottom, SdbpodDat(_layingChapter, "PUTZUNTEN"), Number);
                    }
                    // Only GeneralLaying ties Element.EnterEdgeDesign to RANDAUSBILDUNG. SolidSlab
                    // ties the same _layingChapter key to LayingOther.EnterEdgeStyle further down.
                    // The two mode tests exclude each other, so in any mode at most one property
                    // owns that key.
                    if (_model._mode == Mode.GeneralLaying)
                    {
                        yield return Mapping(_model.Element.EnterEdgeDesign, SdbpodDat(_layingChapter, "RANDAUSBILDUNG"), BoolTo10);
                    }
                    // HollowCoreSlab alone maps TypeOfPreStressing to VSP, through IntNumber.
                    if (_model._mode == Mode.HollowCoreSlab)
                    {
                        yield return Mapping(_model.Element.TypeOfPreStressing, SdbpodDat(_layingChapter, "VSP"), IntNumber);
                    }
                    // The top edge height and the default and minimum sizes are skipped for
                    // GeneralLaying. For PreFabSlab, SolidSlab and HollowCoreSlab they follow
                    // straight after the mode-only entries above.
                    if (_model._mode != Mode.GeneralLaying)
                    {
                        yield return Mapping(_model.Element.TopEdgeFinishedSlab, SdbpodDat(_layingChapter, "HOEHEOK"), Number);
                        yield return Mapping(_model.Element.DefaultLength, SdbpodDat(_layingChapter, "LAENGE"), Number);
                        yield return Mapping(_model.Element.DefaultWidth, SdbpodDat(_layingChapter, "BREITE"), Number);
                        yield return Mapping(_model.Element.MinLength, SdbpodDat(_layingChapter, "MINLAENGE"), Number);
                        yield return Mapping(_model.Element.MinWidth, SdbpodDat(_layingChapter, "MINBREITE"), Number);
                    }
                    // Yielded for every mode that reaches this part, GeneralLaying included.
                    // Overall thickness, support lengths and joint widths go through Number, then
                    // ConcreteGrade and PartTypeAdministration through IntNumber. The keys ending
                    // in T go with the longitudinal properties and those ending in Q with the
                    // crossing ones.
                    yield return Mapping(_model.Element.ThicknessFinishedSlab, SdbpodDat(_layingChapter, "GESAMT_DICKE"), Number);
                    yield return Mapping(_model.Element.SupportInLongitudinalDirection, SdbpodDat(_layingChapter, "AUFLAGERT"), Number);
                    yield return Mapping(_model.Element.SupportInCrossingDirection, SdbpodDat(_layingChapter, "AUFLAGERQ"), Number);
                    yield return Mapping(_model.Element.JointThicknessParallelToLongitudinalDirection, SdbpodDat(_layingChapter, "FUGET"), Number);
                    yield return Mapping(_model.Element.JointThicknessParallelToCrossingDirection, SdbpodDat(_layingChapter, "FUGEQ"), Number);
                    yield return Mapping(_model.Element.ConcreteGrade, SdbpodDat(_layingChapter, "BETON"), IntNumber);
                    yield return Mapping(_model.Element.PartTypeAdministration, SdbpodDat(_layingChapter, "ART"), IntNumber);
                    // Representation details that GeneralLaying does not get: the dimension unit,
                    // arrow length, slab descriptions and TextSize, the last of these stored under
                    // BREITE_LAENGE.
                    if (_model._mode != Mode.GeneralLaying)
                    {
                        yield return Mapping(_model.LayingRepresentation.DimensionUnit, SdbpodDat(_layingChapter, "POSDIM"), IntNumber);
                        yield return Mapping(_model.LayingRepresentation.ArrowLengthBearingDirection, SdbpodDat(_layingChapter, "PFEILLAENGE"), Number);
                        yield return Mapping(_model.LayingRepresentation.SlabDescriptions, SdbpodDat(_layingChapter, "BESCHRIFTUNG"), IntNumber);
                        yield return Mapping(_model.LayingRepresentation.TextSize, SdbpodDat(_layingChapter, "BREITE_LAENGE"), IntNumber);
                    }
                    // Pen, line type and item-number text for all non-wall modes.
                    // ItemNumberTextPenSet is spread over three keys: Font and Pen through
                    // IntNumber, Height through Number. Every pen set in this method keeps to the
                    // same split.
                    yield return Mapping(_model.LayingRepresentation.SlabPen, SdbpodDat(_layingChapter, "STI"), IntNumber);
                    yield return Mapping(_model.LayingRepresentation.SlabLineType, SdbpodDat(_layingChapter, "LTY"), IntNumber);
                    yield return Mapping(_model.LayingRepresentation.ItemNumberTextPenSet.Font, SdbpodDat(_layingChapter, "TTYP"), IntNumber);
                    yield return Mapping(_model.LayingRepresentation.ItemNumberTextPenSet.Pen, SdbpodDat(_layingChapter, "POS_TSTI"), IntNumber);
                    yield return Mapping(_model.LayingRepresentation.ItemNumberTextPenSet.Height, SdbpodDat(_layingChapter, "THOE"), Number);
                    // The automatic-angle flag and the fixed angle have separate keys,
                    // POS_TWINKEL_BERECH through BoolTo10 and POS_TWINKEL through Number. Both are
                    // yielded whatever the flag holds.
                    yield return Mapping(_model.LayingRepresentation.AngleItemTextAutomatic, SdbpodDat(_layingChapter, "POS_TWINKEL_BERECH"), BoolTo10);
                    yield return Mapping(_model.LayingRepresentation.AngleItemText, SdbpodDat(_layingChapter, "POS_TWINKEL"), Number);
                    // HeaderText goes to POSPREFIX with null in place of a converter, as most text
                    // entries in this method do.
                    yield return Mapping(_model.LayingRepresentation.HeaderText, SdbpodDat(_layingChapter, "POSPREFIX"), null);
                    // Reinforcement and the laying list, skipped for GeneralLaying. The inner test
                    // also drops HollowCoreSlab from the reinforcement entries, while the list
                    // entries after that inner block still apply to it.
                    if (_model._mode != Mode.GeneralLaying)
                    {
                        if (_model._mode != Mode.HollowCoreSlab)
                        {
                            // Lap placement, lap length and bending shape belong to PreFabSlab and
                            // SolidSlab only. The lap flag EISUEBEIN comes right before the length
                            // EISUEB it pairs with.
                            if (_model._mode == Mode.PreFabSlab || _model._mode == Mode.SolidSlab)
                            {
                                yield return Mapping(_model.LayingReinforcement.PlaceReinforcementLap, SdbpodDat(_layingChapter, "EISUEBEIN"), BoolTo10);
                                yield return Mapping(_model.LayingReinforcement.ReinforcementLap, SdbpodDat(_layingChapter, "EISUEB"), Number);
                                yield return Mapping(_model.LayingReinforcement.BendingShape, SdbpodDat(_layingChapter, "BFORM"), IntNumber);
                            }
                            if (_model._mode == Mode.PreFabSlab)
                            {
                                // The shear force tolerance exists for PreFabSlab only and is the
                                // first StrasysVor entry in the method. Its key carries _pkap,
                                // while the two Auflagertexte keys at the end of this group are
                                // bare.
                                yield return Mapping(_model.LayingReinforcement.ShearForceTolerance, StrasysVor("R*4__VAL", _pkap + "Querkraft_Toleranz", "0"), Number);
                            }
                            if (_model._mode == Mode.SolidSlab)
                            {
                                // SolidSlab adds the top shear reinforcement in bearing and
                                // crossing direction, SCHUBT and SCHUBQ, both through Number.
                                yield return Mapping(_model.LayingReinforcement.BearingDirTop, SdbpodDat(_layingChapter, "SCHUBT"), Number);
                                yield return Mapping(_model.LayingReinforcement.CrossingDirTop, SdbpodDat(_layingChapter, "SCHUBQ"), Number);
                            }
                            // Shared by every mode that reaches here: steel grade through
                            // IntNumber, then the longitudinal and crossing reinforcement and the
                            // concrete cover through Number.
                            yield return Mapping(_model.LayingReinforcement.RebarSteelGrade, SdbpodDat(_layingChapter, "STAHL"), IntNumber);
                            yield return Mapping(_model.LayingReinforcement.LongitudinalDir, SdbpodDat(_layingChapter, "AST"), Number);
                            yield return Mapping(_model.LayingReinforcement.CrossingDir, SdbpodDat(_layingChapter, "ASQ"), Number);
                            yield return Mapping(_model.LayingReinforcement.ConcreteCover, SdbpodDat(_layingChapter, "BUEB"), Number);
                            // The ReinforcementLap text pen set is not contiguous: Pen comes
                            // before the LabelReinforcementLap flag, and Font and Height come
                            // after it. Consumers get the entries in the written order, so
                            // regrouping them changes the sequence.
                            yield return Mapping(_model.ReinforcementLap.TextPenSet.Pen, SdbpodDat(_layingChapter, "BWTSTI"), IntNumber);
                            yield return Mapping(_model.ReinforcementLap.LabelReinforcementLap, SdbpodDat(_layingChapter, "BEWUEB"), BoolTo10);
                            yield return Mapping(_model.ReinforcementLap.TextPenSet.Font, SdbpodDat(_layingChapter, "BWTTYP"), IntNumber);
                            yield return Mapping(_model.ReinforcementLap.TextPenSet.Height, SdbpodDat(_layingChapter, "BWTHOE"), Number);
                            // Spacing, dimension unit, decimal places and separator of the lap
                            // labels. Only the spacing goes through Number; the other three use
                            // IntNumber.
                            yield return Mapping(_model.ReinforcementLap.TextSpacing, SdbpodDat(_layingChapter, "TABST"), Number);
                            yield return Mapping(_model.ReinforcementLap.DimensionUnit, SdbpodDat(_layingChapter, "BWTDIM"), IntNumber);
                            yield return Mapping(_model.ReinforcementLap.DecimalPlaces, SdbpodDat(_layingChapter, "BWTMANAKO"), IntNumber);
                            yield return Mapping(_model.ReinforcementLap.DecimalSeparator, SdbpodDat(_layingChapter, "BWTKOMMA"), IntNumber);
                            // LabelReinforcementLapNull is the one entry in this group mapped with
                            // BoolTo01, while its neighbour LabelReinforcementLapInside uses
                            // BoolTo10. Keep each converter with its entry when editing. Both keys
                            // are bare, without _pkap.
                            yield return Mapping(_model.ReinforcementLap.LabelReinforcementLapNull, StrasysVor("L____VAL", "Auflagertexte_0_nichtdarstellen", "1"), BoolTo01);
                            yield return Mapping(_model.ReinforcementLap.LabelReinforcementLapInside, StrasysVor("L____VAL", "Auflagertexte_nach_Innen", "1"), BoolTo10);
                        }
                        // The laying list lives in _elementplanChapter. The WallElement branch
                        // maps BreakDownList to the same six keys, LISTBRE through BEZUGPKT. The
                        // mode tests keep the two apart, so each mode maps those keys to at most
                        // one list.
                        yield return Mapping(_model.LayingList.ListWidth, SdbpodDat(_elementplanChapter, "LISTBRE"), Number);
                        yield return Mapping(_model.LayingList.PenSet.Pen, SdbpodDat(_elementplanChapter, "L_TEXT_STI"), IntNumber);
                        yield return Mapping(_model.LayingList.PenSet.Height, SdbpodDat(_elementplanChapter, "L_TEXHOE"), Number);
                        yield return Mapping(_model.LayingList.BorderPen, SdbpodDat(_elementplanChapter, "L_UMRAND_STI"), IntNumber);
                        yield return Mapping(_model.LayingList.SeparatorsPen, SdbpodDat(_elementplanChapter, "L_TRENN_STI"), IntNumber);
                        yield return Mapping(_model.LayingList.ListPlacement, SdbpodDat(_elementplanChapter, "BEZUGPKT"), IntNumber);
                    }
                    // Further laying options, skipped for GeneralLaying. The last three entries of
                    // the non-wall part sit outside this test and apply to GeneralLaying as well.
                    if (_model._mode != Mode.GeneralLaying)
                    {
                        // Lattice girders in plan view are mapped for PreFabSlab and SolidSlab,
                        // with _pkap on the key.
                        if (_model._mode == Mode.PreFabSlab || _model._mode == Mode.SolidSlab)
                        {
                            yield return Mapping(_model.LayingOther.ShowLatticeGirderInPlanView, StrasysVor("L____VAL", _pkap + "GT_im_Grundriss_darstellen", "1"), BoolTo10);
                        }
                        // EnterSlabOrientation is one property with a separate bare key for each
                        // slab mode: Winkelabfrage_bei_Elementdecke for PreFabSlab,
                        // Winkelabfrage_bei_Massivdecke for SolidSlab and
                        // Winkelabfrage_bei_Hohldielen for HollowCoreSlab, each through BoolTo10.
                        // The same property therefore maps to a different setting depending on the
                        // mode.
                        if (_model._mode == Mode.PreFabSlab)
                        {
                            yield return Mapping(_model.LayingOther.EnterSlabOrientation, StrasysVor("L____VAL", "Winkelabfrage_bei_Elementdecke", "0"), BoolTo10);
                        }
                        if (_model._mode == Mode.SolidSlab)
                        {
                            // SolidSlab ties RANDAUSBILDUNG to LayingOther.EnterEdgeStyle. The
                            // GeneralLaying entry on the same key is in the mode-only part above.
                            yield return Mapping(_model.LayingOther.EnterEdgeStyle, SdbpodDat(_layingChapter, "RANDAUSBILDUNG"), BoolTo10);
                            yield return Mapping(_model.LayingOther.EnterSlabOrientation, StrasysVor("L____VAL", "Winkelabfrage_bei_Massivdecke", "0"), BoolTo10);
                        }
                        if (_model._mode == Mode.HollowCoreSlab)
                        {
                            yield return Mapping(_model.LayingOther.EnterSlabOrientation, StrasysVor("L____VAL", "Winkelabfrage_bei_Hohldielen", "0"), BoolTo10);
                        }
                        // Pen and height of the additional text apply to every non-wall mode
                        // except GeneralLaying.
                        yield return Mapping(_model.LayingOther.AdditionalTextPenSet.Pen, SdbpodDat(_layingChapter, "MAT_TSTI"), IntNumber);
                        yield return Mapping(_model.LayingOther.AdditionalTextPenSet.Height, SdbpodDat(_layingChapter, "MAT_THOE"), Number);
                    }
                    // These three close the non-wall part and are yielded for GeneralLaying too:
                    // the enable flag, the free text ZUSATZTEXT with a null converter, and the
                    // POSVER flag.
                    yield return Mapping(_model.LayingOther.EnableAdditionalText, SdbpodDat(_layingChapter, "MAT_BESCHRIFTUNG"), BoolTo10);
                    yield return Mapping(_model.LayingOther.AdditionalElementText, SdbpodDat(_layingChapter, "ZUSATZTEXT"), null);
                    yield return Mapping(_model.LayingOther.ItemComparison, SdbpodDat(_layingChapter, "POSVER"), BoolTo10);
                }
                // WallElement takes this branch instead of the non-wall part above. Element
                // settings come from the literal chapters WAND and WELPS, the breakdown list from
                // _elementplanChapter, and the elementation rules from StrasysVor keys prefixed
                // with _pkap.
                if (_model._mode == Mode.WallElement)
                {
                    yield return Mapping(_model.WallElementationSettings.SolidWallViewFromInnerSide, SdbpodDat("WAND", "ELSYM_INNEN"), BoolTo10);
                    yield return Mapping(_model.WallElementationSettings.ElementationErrorProtocoll, SdbpodDat("WAND", "ELSYM_FEHL_ANZ"), BoolTo10);
                    yield return Mapping(_model.WallElementationSettings.TextAtItemSymbol, SdbpodDat("WAND", "ELSYM_FEHL_AN_POS"), BoolTo10);
                    // The wall text pen set uses the WELPS keys TTYP, TSTI and THOE. TTYP and THOE
                    // also appear in _layingChapter and KRAN for other pen sets, where they differ
                    // only in the chapter argument.
                    yield return Mapping(_model.WallElementationSettings.TextPenSet.Font, SdbpodDat("WELPS", "TTYP"), IntNumber);
                    yield return Mapping(_model.WallElementationSettings.TextPenSet.Pen, SdbpodDat("WELPS", "TSTI"), IntNumber);
                    yield return Mapping(_model.WallElementationSettings.TextPenSet.Height, SdbpodDat("WELPS", "THOE"), Number);
                    // Each wall item-symbol flag is followed by the pen set it pairs with. The
                    // length flag LT_AN_POS is followed by LTSTI and LTHOE, and the reinforcement
                    // degree flag BT_AN_POS by BTSTI and BTHOE.
                    yield return Mapping(_model.WallElementationSettings.ItemSymbolHasLength, SdbpodDat("WELPS", "LT_AN_POS"), BoolTo10);
                    yield return Mapping(_model.WallElementationSettings.LenghtPenSet.Pen, SdbpodDat("WELPS", "LTSTI"), IntNumber);
                    yield return Mapping(_model.WallElementationSettings.LenghtPenSet.Height, SdbpodDat("WELPS", "LTHOE"), Number);
                    yield return Mapping(_model.WallElementationSettings.ItemSymbolHasReinforcementDegree, SdbpodDat("WELPS", "BT_AN_POS"), BoolTo10);
                    yield return Mapping(_model.WallElementationSettings.ReinforcementDegreePenSet.Pen, SdbpodDat("WELPS", "BTSTI"), IntNumber);
                    yield return Mapping(_model.WallElementationSettings.ReinforcementDegreePenSet.Height, SdbpodDat("WELPS", "BTHOE"), Number);
                    // The breakdown list reuses the six laying-list keys in _elementplanChapter;
                    // in wall mode they belong to BreakDownList.
                    yield return Mapping(_model.BreakDownList.ListWidth, SdbpodDat(_elementplanChapter, "LISTBRE"), Number);
                    yield return Mapping(_model.BreakDownList.PenSet.Pen, SdbpodDat(_elementplanChapter, "L_TEXT_STI"), IntNumber);
                    yield return Mapping(_model.BreakDownList.PenSet.Height, SdbpodDat(_elementplanChapter, "L_TEXHOE"), Number);
                    yield return Mapping(_model.BreakDownList.BorderPen, SdbpodDat(_elementplanChapter, "L_UMRAND_STI"), IntNumber);
                    yield return Mapping(_model.BreakDownList.SeparatorsPen, SdbpodDat(_elementplanChapter, "L_TRENN_STI"), IntNumber);
                    yield return Mapping(_model.BreakDownList.ListPlacement, SdbpodDat(_elementplanChapter, "BEZUGPKT"), IntNumber);
                    // DrawLegend has a bare key, unlike the elementation rules below.
                    yield return Mapping(_model.BreakDownList.DrawLegend, StrasysVor("L____VAL", "ELE_WEL_Legende_zeichnen", "1"), BoolTo10);
                    // Each Consider flag (L____VAL, BoolTo10) is paired with the value yielded
                    // right after it (R*4__VAL, Number): preferred length, crane load tolerance,
                    // maximum element height and maximum element length. ElementTurnPermitted sits
                    // between two of these pairs, and MinElementLength follows MaxElementLength
                    // with no flag of its own.
                    yield return Mapping(_model.ElementationRules.NearlyEqualElementLengths, StrasysVor("L____VAL", _pkap + "gleicheElementlaengen", "1"), BoolTo10);
                    yield return Mapping(_model.ElementationRules.ConsiderPreferedLength, StrasysVor("L____VAL", _pkap + "Standardbreiten", "1"), BoolTo10);
                    yield return Mapping(_model.ElementationRules.PreferedLength, StrasysVor("R*4__VAL", _pkap + "Standardbreite", "600.0"), Number);
                    yield return Mapping(_model.ElementationRules.ConsiderMaxCraneLoads, StrasysVor("L____VAL", _pkap + "KranlastKontrolle", "0"), BoolTo10);
                    yield return Mapping(_model.ElementationRules.CraneLoadTolerance, StrasysVor("R*4__VAL", _pkap + "KranlastToleranz", "0.2"), Number);
                    yield return Mapping(_model.ElementationRules.ConsiderMaxElementHeight, StrasysVor("L____VAL", _pkap + "ElementhoehenKontrolle", "1"), BoolTo10);
                    yield return Mapping(_model.ElementationRules.MaxElementHeight, StrasysVor("R*4__VAL", _pkap + "MaximaleElementhoehe", "350.0"), Number);
                    yield return Mapping(_model.ElementationRules.ElementTurnPermitted, StrasysVor("L____VAL", _pkap + "ElementDrehenErlaubt", "1"), BoolTo10);
                    yield return Mapping(_model.ElementationRules.ConsiderMaxElementLength, StrasysVor("L____VAL", _pkap + "ElementbreitenKontrolle", "1"), BoolTo10);
                    yield return Mapping(_model.ElementationRules.MaxElementLength, StrasysVor("R*4__VAL", _pkap + "MaximaleElementbreite", "1250.0"), Number);
                    yield return Mapping(_model.ElementationRules.MinElementLength, StrasysVor("R*4__VAL", _pkap + "MinimaleElementbreite", "20.0"), Number);
                    yield return Mapping(_model.ElementationRules.ElementEdgesAtHeightChanges, StrasysVor("L____VAL", _pkap + "ElementeAnHoehenaenderungen", "1"), BoolTo10);
                    // The joint spacing from openings is a value without a flag. The thermo wall
                    // inner corner flag after it ends the wall-only branch.
                    yield return Mapping(_model.ElementationRules.MinSpacingOfJointsFromWallOpenings, StrasysVor("R*4__VAL", _pkap + "MindestabstandAnOeffnungen", "10.0"), Number);
                    yield return Mapping(_model.ElementationRules.InnerCornerThermoWallTypB, StrasysVor("L____VAL", _pkap + "InneneckeThermowandTypB", "0"), BoolTo10);
                }
                // Elementplan line settings for every mode except PreFabSlab. Traced:
                // GeneralLaying gets only the four Stift/Ltyp entries at the end. SolidSlab and
                // HollowCoreSlab add VERGUSSFUGE before them. WallElement adds the datum level,
                // bottom edge and crane entries instead.
                if (_model._mode != Mode.PreFabSlab)
                {
                    if (_model._mode == Mode.SolidSlab || _model._mode == Mode.HollowCoreSlab)
                    {
                        // PouredJointPen goes to VERGUSSFUGE for SolidSlab and HollowCoreSlab,
                        // through IntNumber.
                        yield return Mapping(_model.ElementplanRepresentation.PouredJointPen, SdbpodDat(_elementplanChapter, "VERGUSSFUGE"), IntNumber);
                    }
                    if (_model._mode == Mode.WallElement)
                    {
                        // Wall-only datum level and bottom-edge options. DrawDatumLevels comes
                        // before its absolute-number flag, and PlaceSymbolBottomEdge comes before
                        // the two symbol names.
                        yield return Mapping(_model.ElementplanRepresentation.DrawDatumLevels, StrasysVor("L____VAL", _pkap + "Hoehenkote", "1"), BoolTo10);
                        yield return Mapping(_model.ElementplanRepresentation.DatumLevelsAsAbsoluteNumbers, StrasysVor("L____VAL", _pkap + "HoehenkoteAbsolut", "0"), BoolTo10);
                        yield return Mapping(_model.ElementplanRepresentation.BuiltInPartsAndReinforcementInSeparatedViews, StrasysVor("L____VAL", _pkap + "EBT-BEW_Ansicht", "0"), BoolTo10);
                        yield return Mapping(_model.ElementplanRepresentation.PlaceSymbolBottomEdge, StrasysVor("L____VAL", _pkap + "UKSym", "1"), BoolTo10);
                        // The inside and outside bottom-edge symbol names are CHR__VAL entries
                        // with a null converter and the same given string.
                        yield return Mapping(_model.ElementplanRepresentation.SymbolBottomEdgeInside, StrasysVor("CHR__VAL", _pkap + "UKIname", "uk"), null);
                        yield return Mapping(_model.ElementplanRepresentation.SymbolBottomEdgeOutside, StrasysVor("CHR__VAL", _pkap + "UKAname", "uk"), null);
                        // CraneAdmin reads a bare StrasysVor key. The crane pen, line type, text
                        // pen set, angle and length use the literal KRAN chapter.
                        yield return Mapping(_model.CraneRepresentation.CraneAdmin, StrasysVor("CHR__VAL", "KRAN_NAM", "kran1"), null);
                        yield return Mapping(_model.CraneRepresentation.Pen, SdbpodDat("KRAN", "STI"), IntNumber);
                        yield return Mapping(_model.CraneRepresentation.LineType, SdbpodDat("KRAN", "LTY"), IntNumber);
                        yield return Mapping(_model.CraneRepresentation.TextPenSet.Pen, SdbpodDat("KRAN", "TSTI"), IntNumber);
                        yield return Mapping(_model.CraneRepresentation.TextPenSet.Font, SdbpodDat("KRAN", "TTYP"), IntNumber);
                        yield return Mapping(_model.CraneRepresentation.TextPenSet.Height, SdbpodDat("KRAN", "THOE"), Number);
                        yield return Mapping(_model.CraneRepresentation.Angle, SdbpodDat("KRAN", "WINKEL"), Number);
                        yield return Mapping(_model.CraneRepresentation.Length, SdbpodDat("KRAN", "STL"), Number);
                    }
                    // These four run for every mode except PreFabSlab, GeneralLaying included.
                    // They hold the pens and line types for visible and hidden lines, each an
                    // I*2__VAL key with _pkap and IntNumber.
                    yield return Mapping(_model.ElementplanRepresentation.LinesPen, StrasysVor("I*2__VAL", _pkap + "Stift", "2"), IntNumber);
                    yield return Mapping(_model.ElementplanRepresentation.LinesLineType, StrasysVor("I*2__VAL", _pkap + "Ltyp", "1"), IntNumber);
                    yield return Mapping(_model.ElementplanRepresentation.HiddenLinesPen, StrasysVor("I*2__VAL", _pkap + "Stift_unsichtbar", "9"), IntNumber);
                    yield return Mapping(_model.ElementplanRepresentation.HiddenLinesLineType, StrasysVor("I*2__VAL", _pkap + "Ltyp_unsichtbar", "2"), IntNumber);
                }
                // Chamfer, centre of gravity and built-in part entries for every mode except
                // GeneralLaying. PreFabSlab, which is left out of the block above, does get these.
                if (_model._mode != Mode.GeneralLaying)
                {
                    // Chamfer is a StrasysVor I*2__VAL entry. The three pens after it, for no
                    // chamfer, chamfer and special mould, are SdbpodDat keys in
                    // _elementplanChapter.
                    yield return Mapping(_model.ElementplanRepresentation.Chamfer, StrasysVor("I*2__VAL", _pkap + "Fase", "1"), IntNumber);
                    yield return Mapping(_model.ElementplanRepresentation.NoChamferPen, SdbpodDat(_elementplanChapter, "KEINE_FASE"), IntNumber);
                    yield return Mapping(_model.ElementplanRepresentation.ChamferPen, SdbpodDat(_elementplanChapter, "FASE"), IntNumber);
                    yield return Mapping(_model.ElementplanRepresentation.SpecialMouldPen, SdbpodDat(_elementplanChapter, "SONDERSCHALUNG"), IntNumber);
                    yield return Mapping(_model.ElementplanRepresentation.AutomaticDimensioning, StrasysVor("L____VAL", _pkap + "Auto_Mass", "1"), BoolTo10);
                    // The centre-of-gravity flag is followed by its pen, line type, text pen set,
                    // angle and length. These are the SP_ keys in _elementplanChapter, in the same
                    // order as the crane symbol keys STI, LTY, TSTI, TTYP, THOE, WINKEL and STL.
                    yield return Mapping(_model.ElementplanRepresentation.DrawCenterOfGravity, StrasysVor("L____VAL", _pkap + "Schwerpunkt_plot", "1"), BoolTo10);
                    yield return Mapping(_model.ElementplanRepresentation.DrawCenterOfGravityPen, SdbpodDat(_elementplanChapter, "SP_STI"), IntNumber);
                    yield return Mapping(_model.ElementplanRepresentation.DrawCenterOfGravityLineType, SdbpodDat(_elementplanChapter, "SP_LTY"), IntNumber);
                    yield return Mapping(_model.ElementplanRepresentation.DrawCenterOfGravityTextPenSet.Pen, SdbpodDat(_elementplanChapter, "SP_TSTI"), IntNumber);
                    yield return Mapping(_model.ElementplanRepresentation.DrawCenterOfGravityTextPenSet.Font, SdbpodDat(_elementplanChapter, "SP_TTYP"), IntNumber);
                    yield return Mapping(_model.ElementplanRepresentation.DrawCenterOfGravityTextPenSet.Height, SdbpodDat(_elementplanChapter, "SP_THOE"), Number);
                    yield return Mapping(_model.ElementplanRepresentation.DrawCenterOfGravityAngle, SdbpodDat(_elementplanChapter, "SP_WINKEL"), Number);
                    yield return Mapping(_model.ElementplanRepresentation.DrawCenterOfGravityLength, SdbpodDat(_elementplanChapter, "SP_STL"), Number);
                    // Three built-in part flags through BoolTo10 (recognise, place item number,
                    // draw cross), then the cross pen and line type as I*2__VAL through IntNumber.
                    yield return Mapping(_model.ElementplanRepresentation.RecognizeBuiltInParts, StrasysVor("L____VAL", _pkap + "EBT_erkennen", "1"), BoolTo10);
                    yield return Mapping(_model.ElementplanRepresentation.PlaceBuiltInPartItemNumber, StrasysVor("L____VAL", _pkap + "EBT_PosSymbol_einbauen", "1"), BoolTo10);
                    yield return Mapping(_model.ElementplanRepresentation.DrawBuiltInPartCross, StrasysVor("L____VAL", _pkap + "EBT_PosKreuz_einbauen", "1"), BoolTo10);
                    yield return Mapping(_model.ElementplanRepresentation.BuiltInPartCrossPen, StrasysVor("I*2__VAL", _pkap + "EBT_PosKreuz_Stift", "1"), IntNumber);
                    yield return Mapping(_model.ElementplanRepresentation.BuiltInPartCrossLineType, StrasysVor("I*2__VAL", _pkap + "EBT_PosKreuz_Ltyp", "1"), IntNumber);
                }
                // The elementplan label is mapped for every mode, with no test: font, pen, height,
                // the text SEGTEX with a null converter, and placement.
                yield return Mapping(_model.ElementplanLabel.TextPenSet.Font, SdbpodDat(_elementplanChapter, "SEGTEXTYP"), IntNumber);
                yield return Mapping(_model.ElementplanLabel.TextPenSet.Pen, SdbpodDat(_elementplanChapter, "SEGTEXSTI"), IntNumber);
                yield return Mapping(_model.ElementplanLabel.TextPenSet.Height, SdbpodDat(_elementplanChapter, "SEGTEXHOE"), Number);
                yield return Mapping(_model.ElementplanLabel.Text, SdbpodDat(_elementplanChapter, "SEGTEX"), null);
                yield return Mapping(_model.ElementplanLabel.TextPlacement, SdbpodDat(_elementplanChapter, "SEGTEXLAGE"), IntNumber);
                // The view texts depend on the mode. TEXT1 and the text pens apply to all modes
                // but GeneralLaying. TEXT2 and TEXT3 are built for SolidSlab, HollowCoreSlab and
                // WallElement only.
                if (_model._mode != Mode.GeneralLaying)
                {
                    // Traced: SolidSlab yields TEXT2, TEXT3 and TEXT4, and HollowCoreSlab yields
                    // TEXT2 and TEXT3. WallElement yields TEXT2 to TEXT4, then DTEXT1 to DTEXT5
                    // and TTEXT1 to TTEXT5. PreFabSlab yields none of them and goes straight to
                    // the pens and TEXT1.
                    if (_model._mode == Mode.SolidSlab || _model._mode == Mode.HollowCoreSlab || _model._mode == Mode.WallElement)
                    {
                        yield return Mapping(_model.LabelViews.TextView2, SdbpodDat(_elementplanChapter, "TEXT2"), null);
                        yield return Mapping(_model.LabelViews.TextView3, SdbpodDat(_elementplanChapter, "TEXT3"), null);
                        // TEXT4 is left out for HollowCoreSlab only.
                        if (_model._mode != Mode.HollowCoreSlab)
                        {
                            yield return Mapping(_model.LabelViews.TextView4, SdbpodDat(_elementplanChapter, "TEXT4"), null);
                        }
                        // Wall mode adds five double-wall and five thermo-wall view texts, all
                        // with a null converter.
                        if (_model._mode == Mode.WallElement)
                        {
                            yield return Mapping(_model.LabelViews.DoubleWallsTextView1, SdbpodDat(_elementplanChapter, "DTEXT1"), null);
                            yield return Mapping(_model.LabelViews.DoubleWallsTextView2, SdbpodDat(_elementplanChapter, "DTEXT2"), null);
                            yield return Mapping(_model.LabelViews.DoubleWallsTextView3, SdbpodDat(_elementplanChapter, "DTEXT3"), null);
                            yield return Mapping(_model.LabelViews.DoubleWallsTextView4, SdbpodDat(_elementplanChapter, "DTEXT4"), null);
                            yield return Mapping(_model.LabelViews.DoubleWallsTextView5, SdbpodDat(_elementplanChapter, "DTEXT5"), null);
                            yield return Mapping(_model.LabelViews.ThermoWallsTextView1, SdbpodDat(_elementplanChapter, "TTEXT1"), null);
                            yield return Mapping(_model.LabelViews.ThermoWallsTextView2, SdbpodDat(_elementplanChapter, "TTEXT2"), null);
                            yield return Mapping(_model.LabelViews.ThermoWallsTextView3, SdbpodDat(_elementplanChapter, "TTEXT3"), null);
                            yield return Mapping(_model.LabelViews.ThermoWallsTextView4, SdbpodDat(_elementplanChapter, "TTEXT4"), null);
                            yield return Mapping(_model.LabelViews.ThermoWallsTextView5, SdbpodDat(_elementplanChapter, "TTEXT5"), null);
                        }
                    }
                    // TEXT1 is yielded after the mode-specific texts and the pen set, so it comes
                    // last in this group although it is the first view.
                    yield return Mapping(_model.LabelViews.TextPenSet.Font, SdbpodDat(_elementplanChapter, "TEXTYP"), IntNumber);
                    yield return Mapping(_model.LabelViews.TextPenSet.Pen, SdbpodDat(_elementplanChapter, "TEXSTI"), IntNumber);
                    yield return Mapping(_model.LabelViews.TextPenSet.Height, SdbpodDat(_elementplanChapter, "TEXHOE"), Number);
                    yield return Mapping(_model.LabelViews.TextView1, SdbpodDat(_elementplanChapter, "TEXT1"), null);
                }
                // View spacings for every mode except PreFabSlab and HollowCoreSlab. Traced:
                // GeneralLaying gets DXABST and DYABST only. SolidSlab also gets Min_Ansicht and
                // DABST_34 before them. WallElement gets those plus DABST_45 and EPA_SpecialView
                // after them.
                if (_model._mode != Mode.PreFabSlab && _model._mode != Mode.HollowCoreSlab)
                {
                    if (_model._mode != Mode.GeneralLaying)
                    {
                        yield return Mapping(_model.ElementplanLayout.NumberOfElementViews, StrasysVor("L____VAL", _pkap + "Min_Ansicht", "0"), BoolTo10);
                        yield return Mapping(_model.ElementplanLayout.SpacingView3ToView4, SdbpodDat(_elementplanChapter, "DABST_34"), Number);
                    }
                    yield return Mapping(_model.ElementplanLayout.SpacingView1ToView2, SdbpodDat(_elementplanChapter, "DXABST"), Number);
                    yield return Mapping(_model.ElementplanLayout.SpacingView1ToView3, SdbpodDat(_elementplanChapter, "DYABST"), Number);
                    if (_model._mode == Mode.WallElement)
                    {
                        yield return Mapping(_model.ElementplanLayout.SpacingView4ToView5, SdbpodDat(_elementplanChapter, "DABST_45"), Number);
                        // HasCompactView uses the bare key EPA_SpecialView, without _pkap.
                        yield return Mapping(_model.ElementplanLayout.HasCompactView, StrasysVor("L____VAL", "EPA_SpecialView", "0"), BoolTo10);
                    }
                }
                // Title-block collision check, for every mode except GeneralLaying.
                if (_model._mode != Mode.GeneralLaying)
                {
                    yield return Mapping(_model.ElementplanLayout.IncludeTitleBlockInCalculationOfSegmentSize, StrasysVor("L____VAL", _pkap + "Fiko_KollisionsKontrolle", "1"), BoolTo10);
                }
                // From here to PlaceTitleBlock, entries are yielded for every mode: segment count,
                // list placement and pens under keys ending in _EPA, list contents, PDF options,
                // scale and spacings. The _EPA keys differ from LISTBRE, L_TEXT_STI and the other
                // unsuffixed keys used by the laying and breakdown lists.
                yield return Mapping(_model.ElementplanLayout.QuantityOfSegmentsNextToEachOther, StrasysVor("I*2__VAL", _pkap + "Segmente_nebeneinander", "3"), Number);
                yield return Mapping(_model.ElementplanLayout.PlaceListAutomatic, SdbpodDat(_elementplanChapter, "LISTZEICH"), BoolTo10);
                yield return Mapping(_model.ElementplanLayout.ListWidth, SdbpodDat(_elementplanChapter, "LISTBRE_EPA"), Number);
                // PrintListsOnAnotherPage is the SdbpodDat key LISTBLATT2, while
                // PrintAsSecondPageInPdf further down is a separate StrasysVor key. The two are
                // mapped independently.
                yield return Mapping(_model.ElementplanLayout.PrintListsOnAnotherPage, SdbpodDat(_elementplanChapter, "LISTBLATT2"), BoolTo10);
                yield return Mapping(_model.ElementplanLayout.PenSet.Pen, SdbpodDat(_elementplanChapter, "L_TEXT_STI_EPA"), IntNumber);
                yield return Mapping(_model.ElementplanLayout.PenSet.Height, SdbpodDat(_elementplanChapter, "L_TEXHOE_EPA"), Number);
                yield return Mapping(_model.ElementplanLayout.BorderPen, SdbpodDat(_elementplanChapter, "L_UMRAND_STI_EPA"), IntNumber);
                yield return Mapping(_model.ElementplanLayout.SeparatorsPen, SdbpodDat(_elementplanChapter, "L_TRENN_STI_EPA"), IntNumber);
                yield return Mapping(_model.ElementplanLayout.ListPlacement, SdbpodDat(_elementplanChapter, "BEZUGPKT_EPA"), IntNumber);
                yield return Mapping(_model.ElementplanLayout.ListBrgirder, StrasysVor("L____VAL", _pkap + "EPA_LISTE_GT", "1"), BoolTo10);
                yield return Mapping(_model.ElementplanLayout.ListRebar, StrasysVor("L____VAL", _pkap + "EPA_LISTE_BEW", "1"), BoolTo10);
                yield return Mapping(_model.ElementplanLayout.ListMountpart, StrasysVor("L____VAL", _pkap + "EPA_LISTE_EBT", "1"), BoolTo10);
                yield return Mapping(_model.ElementplanLayout.PrintAsSecondPageInPdf, StrasysVor("L____VAL", _pkap + "PDF_ListeAufSeite2", "0"), BoolTo10);
                // PrintPdfInOnePage belongs to OutPutFormat, not ElementplanLayout, but sits in
                // this run with the same _pkap prefix.
                yield return Mapping(_model.OutPutFormat.PrintPdfInOnePage, StrasysVor("L____VAL", _pkap + "PDF_InEineDatei", "0"), BoolTo10);
                // SegmentScale is an R*4__VAL entry through Number. SegmentConflict next to it is
                // I*2__VAL through IntNumber.
                yield return Mapping(_model.ElementplanLayout.SegmentScale, StrasysVor("R*4__VAL", _pkap + "Masstab", "50.0"), Number);
                yield return Mapping(_model.ElementplanLayout.SegmentConflict, StrasysVor("I*2__VAL", _pkap + "Auto_Konflikt_Segment_Masstab", "0"), IntNumber);
                yield return Mapping(_model.ElementplanLayout.SpacingSegmentBorderTopToViews, SdbpodDat(_elementplanChapter, "DYABST1"), Number);
                yield return Mapping(_model.ElementplanLayout.SpacingSegmentBorderLeftToViews, SdbpodDat(_elementplanChapter, "DXABST1"), Number);
                yield return Mapping(_model.ElementplanLayout.PlaceTitleBlock, StrasysVor("L____VAL", _pkap + "Fiko", "1"), BoolTo10);
                // Elementplan reinforcement for PreFabSlab, SolidSlab and WallElement.
                // HollowCoreSlab and GeneralLaying skip the whole block.
                if (_model._mode != Mode.HollowCoreSlab && _model._mode != Mode.GeneralLaying)
                {
                    // PreFabSlab maps HookLength to DUFAK, and SolidSlab maps the same property to
                    // HAKENLAENGE below. AUFBIEG is CrankBearingBars here and EndHook for
                    // SolidSlab. The mode tests exclude each other, so neither the property nor
                    // the key is yielded twice in one mode.
                    if (_model._mode == Mode.PreFabSlab)
                    {
                        yield return Mapping(_model.ElementplanReinforcement.UbarAtRecess, SdbpodDat(_layingChapter, "SCHLAUFE"), BoolTo10);
                        yield return Mapping(_model.ElementplanReinforcement.CrankBearingBars, SdbpodDat(_layingChapter, "AUFBIEG"), BoolTo10);
                        yield return Mapping(_model.ElementplanReinforcement.BorderThickness, SdbpodDat(_layingChapter, "GRENZ_DICKE"), Number);
                        yield return Mapping(_model.ElementplanReinforcement.JoggleHeight, SdbpodDat(_layingChapter, "AUFHOE"), Number);
                        yield return Mapping(_model.ElementplanReinforcement.LabelingStyleNa, SdbpodDat(_layingChapter, "NA_MTYP"), IntNumber);
                        yield return Mapping(_model.ElementplanReinforcement.LabelingStyleNaDiffDs, SdbpodDat(_layingChapter, "NA_MTYP_UDS"), IntNumber);
                        yield return Mapping(_model.ElementplanReinforcement.HookLength, SdbpodDat(_layingChapter, "DUFAK"), Number);
                    }
                    // SolidSlab adds the hook length, the flag for counting reinforcement twice,
                    // the end hook flag and its angle BIEGWIN.
                    if (_model._mode == Mode.SolidSlab)
                    {
                        yield return Mapping(_model.ElementplanReinforcement.HookLength, SdbpodDat(_layingChapter, "HAKENLAENGE"), Number);
                        yield return Mapping(_model.ElementplanReinforcement.CountReinforcementTwoTimes, SdbpodDat(_layingChapter, "BEW2MAL"), BoolTo10);
                        yield return Mapping(_model.ElementplanReinforcement.EndHook, SdbpodDat(_layingChapter, "AUFBIEG"), BoolTo10);
                        yield return Mapping(_model.ElementplanReinforcement.AngleEndHook, SdbpodDat(_layingChapter, "BIEGWIN"), Number);
                    }
                    // Shared by the three modes of this block. ManualBarRepresentationAtConflict
                    // and LatticeGirderAngleAutomatic use BoolTo01 where their neighbours use
                    // BoolTo10, so keep each converter with its entry.
                    yield return Mapping(_model.ElementplanReinforcement.EnterCoverFormwork, StrasysVor("L____VAL", _pkap + "Auto_Bew_Rab_eingeben", "0"), BoolTo10);
                    yield return Mapping(_model.ElementplanReinforcement.ManualBarRepresentationAtConflict, StrasysVor("L____VAL", _pkap + "Auto_EAPosition", "1"), BoolTo01);
                    // NumberOfBarRepresentationOverEachOther is an I*2__VAL entry through Number.
                    yield return Mapping(_model.ElementplanReinforcement.NumberOfBarRepresentationOverEachOther, StrasysVor("I*2__VAL", _pkap + "Zeilen_EAPosition", "10"), Number);
                    yield return Mapping(_model.ElementplanReinforcement.AutomaticDimensioningOfDesignMesh, StrasysVor("L____VAL", _pkap + "Auto_ZM_MASZE", "0"), BoolTo10);
                    yield return Mapping(_model.ElementplanReinforcement.PlaceLatticeGirders, StrasysVor("L____VAL", _pkap + "Auto_GT", "1"), BoolTo10);
                    yield return Mapping(_model.ElementplanReinforcement.LatticeGirdersSize, StrasysVor("L____VAL", _pkap + "Auto_Mass_GT", "1"), BoolTo10);
                    yield return Mapping(_model.ElementplanReinforcement.ConsiderAsFromBottomMember, StrasysVor("L____VAL", _pkap + "GT_abziehen", "1"), BoolTo10);
                    yield return Mapping(_model.ElementplanReinforcement.SplitBarAndLatticeGirdersAtRecess, StrasysVor("L____VAL", _pkap + "Aussparungen_beruecksichtigen", "1"), BoolTo10);
                    // The lattice girder angle flag comes right before the angle value Winkel_GT.
                    // Both are yielded whatever the flag holds.
                    yield return Mapping(_model.ElementplanReinforcement.LatticeGirderAngleAutomatic, StrasysVor("L____VAL", _pkap + "Winkel_GT_fest", "0"), BoolTo01);
                    yield return Mapping(_model.ElementplanReinforcement.LatticeGirderAngle, StrasysVor("R*4__VAL", _pkap + "Winkel_GT", "0.0"), Number);
                    // Wall mode adds the ComBar and thermo-wall settings, then the Apsta bar
                    // layout and the replacement bar flag.
                    if (_model._mode == Mode.WallElement)
                    {
                        yield return Mapping(_model.ElementplanReinforcement.UseSchoeckMeasurementProgram, StrasysVor("L____VAL", _pkap + "UseComBar_Bemessungsprogramm", "0"), BoolTo10);
                        // The program path has a bare key and uses QuotedString.
                        // OutPutData.FileName is the only other CHR__VAL entry here with
                        // QuotedString; every other one passes null.
                        yield return Mapping(_model.ElementplanReinforcement.PathToSchoeckMeasurementProgram, StrasysVor("CHR__VAL", "ComBar_Bemessungsprogramm", ""), QuotedString);
                        yield return Mapping(_model.ElementplanReinforcement.PlaceComBar, StrasysVor("L____VAL", _pkap + "Auto_ComBar", "0"), BoolTo10);
                        // The thermo-wall lattice girder entries repeat the general ones with TW_
                        // in front of the key and the same converters. TW_Winkel_GT_fest keeps
                        // BoolTo01, like Winkel_GT_fest.
                        yield return Mapping(_model.ElementplanReinforcement.PlaceLatticeGirdersThermo, StrasysVor("L____VAL", _pkap + "TW_Auto_GT", "0"), BoolTo10);
                        yield return Mapping(_model.ElementplanReinforcement.LatticeGirdersSizeThermo, StrasysVor("L____VAL", _pkap + "TW_Auto_Mass_GT", "1"), BoolTo10);
                        yield return Mapping(_model.ElementplanReinforcement.ConsiderAsFromBottomMemberThermo, StrasysVor("L____VAL", _pkap + "TW_GT_abziehen", "1"), BoolTo10);
                        yield return Mapping(_model.ElementplanReinforcement.LatticeGirderAngleAutomaticThermo, StrasysVor("L____VAL", _pkap + "TW_Winkel_GT_fest", "0"), BoolTo01);
                        yield return Mapping(_model.ElementplanReinforcement.LatticeGirderAngleThermo, StrasysVor("R*4__VAL", _pkap + "TW_Winkel_GT", "0.0"), Number);
                        yield return Mapping(_model.ElementplanReinforcement.PlaceComBarThermo, StrasysVor("L____VAL", _pkap + "TW_Auto_ComBar", "1"), BoolTo10);
                        // ApstaLaying is a flag. Diameter, distance and cover follow as R*4__VAL
                        // values through Number.
                        yield return Mapping(_model.ElementplanReinforcement.ApstaLaying, StrasysVor("L____VAL", _pkap + "GrundlageBewehrung_Einbau", "0"), BoolTo10);
                        yield return Mapping(_model.ElementplanReinforcement.ApstaDiameter, StrasysVor("R*4__VAL", _pkap + "GrundlageBewehrung_StabstahlDS", "10.0"), Number);
                        yield return Mapping(_model.ElementplanReinforcement.ApstaDistance, StrasysVor("R*4__VAL", _pkap + "GrundlageBewehrung_Abstand", "100.0"), Number);
                        yield return Mapping(_model.ElementplanReinforcement.ApstaCover, StrasysVor("R*4__VAL", _pkap + "GrundlageBewehrung_Randabstand", "20.0"), Number);
                        yield return Mapping(_model.ElementplanReinforcement.UseReplacementBar, StrasysVor("L____VAL", _pkap + "Auto_ABB", "0"), BoolTo10);
                    }
                    // LayingLayer and LayingLayerNumber pass the same key text, _pkap plus
                    // Auto_Bew_Ebene. They differ in type tag (L____VAL and I*2__VAL) and in
                    // converter.
                    yield return Mapping(_model.ElementplanReinforcement.LayingLayer, StrasysVor("L____VAL", _pkap + "Auto_Bew_Ebene", "0"), BoolTo10);
                    yield return Mapping(_model.ElementplanReinforcement.LayingLayerVisible, StrasysVor("L____VAL", _pkap + "Auto_Bew_Ebene_sichtbar", "0"), BoolTo10);
                    yield return Mapping(_model.ElementplanReinforcement.LayingLayerNumber, StrasysVor("I*2__VAL", _pkap + "Auto_Bew_Ebene", "100"), Number);
                    // LayingLayerName is CHR__VAL text with a null converter.
                    yield return Mapping(_model.ElementplanReinforcement.LayingLayerName, StrasysVor("CHR__VAL", _pkap + "Auto_Bew_Ebenentext", "automatische Bewehrung"), null);
                }
                // In wall mode, _pkap plus Fikoname goes to SymbolAdministrationSolidWall, with
                // FikonameDW and FikonameTW added for double and thermo walls. Every other mode
                // ties the same Fikoname key to SymbolAdministration in the else branch, so that
                // key is yielded once in each mode.
                if (_model._mode == Mode.WallElement)
                {
                    yield return Mapping(_model.ElementplanLayout.SymbolAdministrationSolidWall, StrasysVor("CHR__VAL", _pkap + "Fikoname", "FIKO-Massivwand"), null);
                    yield return Mapping(_model.ElementplanLayout.SymbolAdministrationDoubleWall, StrasysVor("CHR__VAL", _pkap + "FikonameDW", "FIKO-Doppelwand"), null);
                    yield return Mapping(_model.ElementplanLayout.SymbolAdministrationThermoWall, StrasysVor("CHR__VAL", _pkap + "FikonameTW", "FIKO-Thermowand"), null);
                }
                else
                {
                    yield return Mapping(_model.ElementplanLayout.SymbolAdministration, StrasysVor("CHR__VAL", _pkap + "Fikoname", "FIKO"), null);
                }
                // Automatic built-in parts and anchors for SolidSlab, HollowCoreSlab and
                // WallElement.
                if (_model._mode != Mode.PreFabSlab && _model._mode != Mode.GeneralLaying)
                {
                    // AUTO_EBT_PosSymbol_einbauen maps to PlacePositionText for SolidSlab and
                    // HollowCoreSlab but to PlaceItemSymbol for WallElement. The tests exclude
                    // each other.
                    if (_model._mode == Mode.SolidSlab || _model._mode == Mode.HollowCoreSlab)
                    {
                        yield return Mapping(_model.AutomaticBuiltInParts.PlacePositionText, StrasysVor("L____VAL", _pkap + "AUTO_EBT_PosSymbol_einbauen", "1"), BoolTo10);
                    }
                    if (_model._mode == Mode.WallElement)
                    {
                        yield return Mapping(_model.AutomaticBuiltInParts.PlaceItemSymbol, StrasysVor("L____VAL", _pkap + "AUTO_EBT_PosSymbol_einbauen", "1"), BoolTo10);
                    }
                    yield return Mapping(_model.AutomaticBuiltInParts.MeasureBuiltInPart, StrasysVor("L____VAL", _pkap + "AUTO_EBT_vermassen", "1"), BoolTo10);
                    if (_model._mode == Mode.SolidSlab || _model._mode == Mode.HollowCoreSlab)
                    {
                        // TransportAnchor.Diameter uses TADU with a null converter, for SolidSlab
                        // and HollowCoreSlab only.
                        yield return Mapping(_model.TransportAnchor.Diameter, SdbpodDat(_elementplanChapter, "TADU"), null);
                    }
                    if (_model._mode == Mode.WallElement)
                    {
                        // Wall mode maps two extra transport anchor sets: double walls (TAD keys,
                        // D_TAname, POSNRTD) and thermo walls (TAT keys, T_TAname, POSNRTT). Each
                        // set has the distance from the edge through IntNumber, part of element
                        // length and length through Number, and a part name and item number start
                        // with a null converter.
                        yield return Mapping(_model.TransportAnchor.DistanceFromOuterEdgeDoubleWalls, SdbpodDat(_elementplanChapter, "TAD1R"), IntNumber);
                        yield return Mapping(_model.TransportAnchor.PartOfElementLengthDoubleWalls, SdbpodDat(_elementplanChapter, "TAD1"), Number);
                        yield return Mapping(_model.TransportAnchor.LengthDoubleWalls, SdbpodDat(_elementplanChapter, "TAD2"), Number);
                        yield return Mapping(_model.TransportAnchor.BuiltInPartNameDoubleWalls, StrasysVor("CHR__VAL", _pkap + "D_TAname", "ta-1"), null);
                        yield return Mapping(_model.TransportAnchor.ItemNumberFromDoubleWalls, SdbpodDat(_elementplanChapter, "POSNRTD"), null);
                        yield return Mapping(_model.TransportAnchor.DistanceFromOuterEdgeThermoWalls, SdbpodDat(_elementplanChapter, "TAT1R"), IntNumber);
                        yield return Mapping(_model.TransportAnchor.PartOfElementLengthThermoWalls, SdbpodDat(_elementplanChapter, "TAT1"), Number);
                        yield return Mapping(_model.TransportAnchor.LengthThermoWalls, SdbpodDat(_elementplanChapter, "TAT2"), Number);
                        yield return Mapping(_model.TransportAnchor.BuiltInPartNameThermoWalls, StrasysVor("CHR__VAL", _pkap + "T_TAname", "ta-1"), null);
                        yield return Mapping(_model.TransportAnchor.ItemNumberFromThermoWalls, SdbpodDat(_elementplanChapter, "POSNRTT"), null);
                    }
                    // The general transport anchor set uses TAM keys, M_TAname and POSNRTM in the
                    // same shape, for all three modes of this block, and is followed by the
                    // automatic placement flag.
                    yield return Mapping(_model.TransportAnchor.AdditionalProgram, StrasysVor("CHR__VAL", _pkap + "TAmap", "tapy"), null);
                    yield return Mapping(_model.TransportAnchor.DistanceFromOuterEdge, SdbpodDat(_elementplanChapter, "TAM1R"), IntNumber);
                    yield return Mapping(_model.TransportAnchor.PartOfElementLength, SdbpodDat(_elementplanChapter, "TAM1"), Number);
                    yield return Mapping(_model.TransportAnchor.Length, SdbpodDat(_elementplanChapter, "TAM2"), Number);
                    yield return Mapping(_model.TransportAnchor.BuiltInPartName, StrasysVor("CHR__VAL", _pkap + "M_TAname", "ta-1"), null);
                    yield return Mapping(_model.TransportAnchor.ItemNumberFrom, SdbpodDat(_elementplanChapter, "POSNRTM"), null);
                    yield return Mapping(_model.TransportAnchor.PlaceTransportAnchorAutomatic, StrasysVor("L____VAL", _pkap + "TA_einbauen", "1"), BoolTo10);
                    // Both inner tests require SolidSlab, so HollowCoreSlab passes this outer test
                    // but yields no offset anchor or iso core entries.
                    if (_model._mode == Mode.SolidSlab || _model._mode == Mode.HollowCoreSlab)
                    {
                        if (_model._mode == Mode.SolidSlab)
                        {
                            // Offset anchors have a left/right set (OA1R, OA1, OA2) and a
                            // top/bottom set (OAT1R, OAT1, OAT2), with the diameter between them
                            // through Number. The part name, item number and placement flag come
                            // at the end.
                            yield return Mapping(_model.OffsetAnchor.AdditionalProgram, StrasysVor("CHR__VAL", _pkap + "OAmap", "oapy"), null);
                            yield return Mapping(_model.OffsetAnchor.DistanceFromOuterEdgeLeftRight, SdbpodDat(_elementplanChapter, "OA1R"), IntNumber);
                            yield return Mapping(_model.OffsetAnchor.PartOfElementLengthLeftRight, SdbpodDat(_elementplanChapter, "OA1"), Number);
                            yield return Mapping(_model.OffsetAnchor.Diameter, SdbpodDat(_elementplanChapter, "OADIAM"), Number);
                            yield return Mapping(_model.OffsetAnchor.LengthLeftRight, SdbpodDat(_elementplanChapter, "OA2"), Number);
                            yield return Mapping(_model.OffsetAnchor.DistanceFromOuterEdgeTopBottom, SdbpodDat(_elementplanChapter, "OAT1R"), IntNumber);
                            yield return Mapping(_model.OffsetAnchor.PartOfElementLengthTopBottom, SdbpodDat(_elementplanChapter, "OAT1"), Number);
                            yield return Mapping(_model.OffsetAnchor.LengthTopBottom, SdbpodDat(_elementplanChapter, "OAT2"), Number);
                            yield return Mapping(_model.OffsetAnchor.BuiltInPartName, StrasysVor("CHR__VAL", _pkap + "D_OAname", "oa-1"), null);
                            yield return Mapping(_model.OffsetAnchor.ItemNumberFrom, SdbpodDat(_elementplanChapter, "POSNROA"), null);
                            yield return Mapping(_model.OffsetAnchor.PlaceOffsetAnchorAutomatic, StrasysVor("L____VAL", _pkap + "OA_einbauen", "1"), BoolTo10);
                        }
                        if (_model._mode == Mode.SolidSlab)
                        {
                            // Iso core: the placement flag, profile file and part name are
                            // StrasysVor entries, thickness and area factor are STYROPOR keys
                            // through Number, and the item number uses null.
                            yield return Mapping(_model.IsoCore.PlaceStyrofoam, StrasysVor("L____VAL", _pkap + "ISO-Kern_einbauen", "1"), BoolTo10);
                            yield return Mapping(_model.IsoCore.ProFileForAssemblage, StrasysVor("CHR__VAL", _pkap + "ISO-Kern", "styro"), null);
                            yield return Mapping(_model.IsoCore.ThicknessStyrofoam, SdbpodDat(_elementplanChapter, "STYROPORDICKE"), Number);
                            yield return Mapping(_model.IsoCore.FactorForArea, SdbpodDat(_elementplanChapter, "STYROPORFAK"), Number);
                            yield return Mapping(_model.IsoCore.BuiltInPartName, StrasysVor("CHR__VAL", _pkap + "STname", "styro-1"), null);
                            yield return Mapping(_model.IsoCore.ItemNumberFrom, SdbpodDat(_elementplanChapter, "POSNRST"), null);
                        }
                    }
                    // GHMH maps to LocationFromOuterEdgeProduction for SolidSlab and to
                    // ThreadedCasing.Height for WallElement. HollowCoreSlab maps neither.
                    if (_model._mode == Mode.SolidSlab)
                    {
                        yield return Mapping(_model.ThreadedCasing.LocationFromOuterEdgeProduction, SdbpodDat(_elementplanChapter, "GHMH"), Number);
                    }
                    if (_model._mode == Mode.WallElement)
                    {
                        // Wall mode gives the threaded casing height three times: for the general
                        // (GHMH), double wall (GHD) and thermo wall (GHT) cases. Each is a height
                        // mode through IntNumber, then height, height on datum level and height in
                        // percent through Number. The double and thermo cases also carry distance,
                        // part of length, length, part name and item number.
                        yield return Mapping(_model.ThreadedCasing.HeightMode, SdbpodDat(_elementplanChapter, "GHMHMODE"), IntNumber);
                        yield return Mapping(_model.ThreadedCasing.Height, SdbpodDat(_elementplanChapter, "GHMH"), Number);
                        yield return Mapping(_model.ThreadedCasing.HeightOnDatumLevel, SdbpodDat(_elementplanChapter, "GHMHHK"), Number);
                        yield return Mapping(_model.ThreadedCasing.HeightInPercentOnElement, SdbpodDat(_elementplanChapter, "GHMHPROZ"), Number);
                        yield return Mapping(_model.ThreadedCasing.DistanceFromOuterEdgeDoubleWalls, SdbpodDat(_elementplanChapter, "GHD1R"), IntNumber);
                        yield return Mapping(_model.ThreadedCasing.PartOfElementLengthDoubleWalls, SdbpodDat(_elementplanChapter, "GHD1"), Number);
                        yield return Mapping(_model.ThreadedCasing.LengthDoubleWalls, SdbpodDat(_elementplanChapter, "GHD2"), Number);
                        yield return Mapping(_model.ThreadedCasing.HeightModeDoubleWalls, SdbpodDat(_elementplanChapter, "GHDHMODE"), IntNumber);
                        yield return Mapping(_model.ThreadedCasing.HeightDoubleWalls, SdbpodDat(_elementplanChapter, "GHDH"), Number);
                        yield return Mapping(_model.ThreadedCasing.HeightOnDatumLevelDoubleWalls, SdbpodDat(_elementplanChapter, "GHDHHK"), Number);
                        yield return Mapping(_model.ThreadedCasing.HeightInPercentOnElementDoubleWalls, SdbpodDat(_elementplanChapter, "GHDHPROZ"), Number);
                        yield return Mapping(_model.ThreadedCasing.BuiltInPartNameDoubleWalls, StrasysVor("CHR__VAL", _pkap + "D_GHname", "aa-1"), null);
                        yield return Mapping(_model.ThreadedCasing.ItemNumberFromDoubleWalls, SdbpodDat(_elementplanChapter, "POSNRGD"), null);
                        yield return Mapping(_model.ThreadedCasing.DistanceFromOuterEdgeThermoWalls, SdbpodDat(_elementplanChapter, "GHT1R"), IntNumber);
                        yield return Mapping(_model.ThreadedCasing.PartOfElementLengthThermoWalls, SdbpodDat(_elementplanChapter, "GHT1"), Number);
                        yield return Mapping(_model.ThreadedCasing.LengthThermoWalls, SdbpodDat(_elementplanChapter, "GHT2"), Number);
                        yield return Mapping(_model.ThreadedCasing.HeightModeThermoWalls, SdbpodDat(_elementplanChapter, "GHTHMODE"), IntNumber);
                        yield return Mapping(_model.ThreadedCasing.HeightThermoWalls, SdbpodDat(_elementplanChapter, "GHTH"), Number);
                        yield return Mapping(_model.ThreadedCasing.HeightOnDatumLevelThermoWalls, SdbpodDat(_elementplanChapter, "GHTHHK"), Number);
                        yield return Mapping(_model.ThreadedCasing.HeightInPercentOnElementThermoWalls, SdbpodDat(_elementplanChapter, "GHTHPROZ"), Number);
                        yield return Mapping(_model.ThreadedCasing.BuiltInPartNameThermoWalls, StrasysVor("CHR__VAL", _pkap + "T_GHname", "aa-1"), null);
                        yield return Mapping(_model.ThreadedCasing.ItemNumberFromThermoWalls, SdbpodDat(_elementplanChapter, "POSNRGT"), null);
                    }
                    // Shared threaded casing entries for all three modes: the placement flag,
                    // additional program, diameter GHDU with a null converter, and the general GHM
                    // set.
                    yield return Mapping(_model.ThreadedCasing.PlaceThreadedCasingAutomatic, StrasysVor("L____VAL", _pkap + "GH_einbauen", "1"), BoolTo10);
                    yield return Mapping(_model.ThreadedCasing.AdditionalProgram, StrasysVor("CHR__VAL", _pkap + "GHmap", "aapy"), null);
                    yield return Mapping(_model.ThreadedCasing.Diameter, SdbpodDat(_elementplanChapter, "GHDU"), null);
                    yield return Mapping(_model.ThreadedCasing.DistanceFromOuterEdge, SdbpodDat(_elementplanChapter, "GHM1R"), IntNumber);
                    yield return Mapping(_model.ThreadedCasing.PartOfElementLength, SdbpodDat(_elementplanChapter, "GHM1"), Number);
                    yield return Mapping(_model.ThreadedCasing.Length, SdbpodDat(_elementplanChapter, "GHM2"), Number);
                    yield return Mapping(_model.ThreadedCasing.BuiltInPartName, StrasysVor("CHR__VAL", _pkap + "M_GHname", "aa-1"), null);
                    yield return Mapping(_model.ThreadedCasing.ItemNumberFrom, SdbpodDat(_elementplanChapter, "POSNRGM"), null);
                    // In wall mode, STAHL in _elementplanChapter feeds
                    // ElementplanReinforcement.RebarSteelGrade, while the non-wall modes map
                    // LayingReinforcement.RebarSteelGrade to STAHL in _layingChapter. The wall
                    // connection set (VAM keys, M_Vname, POSNRVM) has the same shape as the anchor
                    // sets.
                    if (_model._mode == Mode.WallElement)
                    {
                        yield return Mapping(_model.ElementplanReinforcement.RebarSteelGrade, SdbpodDat(_elementplanChapter, "STAHL"), IntNumber);
                        yield return Mapping(_model.WallConnection.PlaceWallConnectionAutomatic, StrasysVor("L____VAL", _pkap + "VA_einbauen", "1"), BoolTo10);
                        yield return Mapping(_model.WallConnection.AdditionalProgram, StrasysVor("CHR__VAL", _pkap + "VAmap", "sa"), null);
                        yield return Mapping(_model.WallConnection.DistanceFromOuterEdge, SdbpodDat(_elementplanChapter, "VAM1R"), IntNumber);
                        yield return Mapping(_model.WallConnection.PartOfElementLength, SdbpodDat(_elementplanChapter, "VAM1"), Number);
                        yield return Mapping(_model.WallConnection.Length, SdbpodDat(_elementplanChapter, "VAM2"), Number);
                        yield return Mapping(_model.WallConnection.BuiltInPartName, StrasysVor("CHR__VAL", _pkap + "M_Vname", "sa-1"), null);
                        yield return Mapping(_model.WallConnection.ItemNumberFrom, SdbpodDat(_elementplanChapter, "POSNRVM"), null);
                    }
                }
                // ItemNumberFrom is the one entry read from _layingPosChapter, and it is yielded
                // for every mode.
                yield return Mapping(_model.ElementplanOther.ItemNumberFrom, SdbpodDat(_layingPosChapter, "IABPOS"), Number);
                // Negative view (not for walls), oblique stop and position ranges, all skipped for
                // GeneralLaying.
                if (_model._mode != Mode.GeneralLaying)
                {
                    if (_model._mode != Mode.WallElement)
                    {
                        yield return Mapping(_model.ElementplanOther.NegativeView, StrasysVor("L____VAL", _pkap + "Negativ_Ansicht", "0"), BoolTo10);
                    }
                    // The oblique stop flag is followed by its DX and DY values, both yielded
                    // whatever the flag holds.
                    yield return Mapping(_model.ElementplanOther.ObliqueStop, StrasysVor("L____VAL", _pkap + "Schraegabstellung_einbauen", "0"), BoolTo10);
                    yield return Mapping(_model.ElementplanOther.ObliqueStopDx, StrasysVor("R*4__VAL", _pkap + "SchraegabstellungDX", "0.0"), Number);
                    yield return Mapping(_model.ElementplanOther.ObliqueStopDy, StrasysVor("R*4__VAL", _pkap + "SchraegabstellungDY", "0.0"), Number);
                    // The slab and wall position ranges use bare keys. Both are yielded in every
                    // mode that reaches here, whatever the current mode.
                    yield return Mapping(_model.ElementplanOther.SlabElementsFrom, StrasysVor("I*2__VAL", "ELE_DEK_Position_von", "200"), Number);
                    yield return Mapping(_model.ElementplanOther.SlabElementsTo, StrasysVor("I*2__VAL", "ELE_DEK_Position_bis", "999"), Number);
                    yield return Mapping(_model.ElementplanOther.WallElementsFrom, StrasysVor("I*2__VAL", "ELE_WEL_Position_von", "1"), Number);
                    yield return Mapping(_model.ElementplanOther.WallElementsTo, StrasysVor("I*2__VAL", "ELE_WEL_Position_bis", "199"), Number);
                }
                // Output data for every mode except GeneralLaying. Every key in this block is
                // bare, so unlike most entries above, none of them depends on _pkap.
                if (_model._mode != Mode.GeneralLaying)
                {
                    // UnitechnikRelease, an R*4__VAL key, is passed with null as converter, as is
                    // Supporters further down.
                    yield return Mapping(_model.OutPutData.UnitechnikRelease, StrasysVor("R*4__VAL", "Unitechnik_Version", "6.0"), null);
                    yield return Mapping(_model.OutPutData.FileName, StrasysVor("CHR__VAL", "Unitechnikabgabedatei_autom", "!1"), QuotedString);
                    yield return Mapping(_model.OutPutData.DoubleWallWithoutPerpendJoint, StrasysVor("L____VAL", "Unitechnik_Doppelwand_Ohne_T-Fuge", "0"), BoolTo10);
                    yield return Mapping(_model.OutPutData.DyOffsetEqualsNull, StrasysVor("L____VAL", "Unitechnik_Yoffset_0", "0"), BoolTo10);
                    // Palette width, length, start offset and element offset are R*4__VAL values
                    // through Number, followed by the origin flag.
                    yield return Mapping(_model.OutPutData.PaletteWidth, StrasysVor("R*4__VAL", "Unitechnik_Palettenbreite", "300.0"), Number);
                    yield return Mapping(_model.OutPutData.PaletteLength, StrasysVor("R*4__VAL", "Unitechnik_Palettenlaenge", "1200.0"), Number);
                    yield return Mapping(_model.OutPutData.PaletteStartOffset, StrasysVor("R*4__VAL", "Unitechnik_Paletten_StartOffset", "0.0"), Number);
                    yield return Mapping(_model.OutPutData.PaletteElementOffset, StrasysVor("R*4__VAL", "Unitechnik_Paletten_ElementOffset", "30.0"), Number);
                    yield return Mapping(_model.OutPutData.PaletteOriginLO, StrasysVor("L____VAL", "Unitechnik_Paletten_Nullpunkt_LO", "0"), BoolTo10);
                    // The Y offsets for first and second fabrication, then the folded-open flag
                    // and the perpend joint increase.
                    yield return Mapping(_model.OutPutData.DyOffsetFirstFabrication, StrasysVor("R*4__VAL", "Unitechnik_Y_Translation1", "0.0"), Number);
                    yield return Mapping(_model.OutPutData.DyOffsetSecondFabrication, StrasysVor("R*4__VAL", "Unitechnik_Y_Translation2", "0.0"), Number);
                    yield return Mapping(_model.OutPutData.FirstFabricationFoldedOpen, StrasysVor("L____VAL", "Unitechnik_Erstfertigung_aufgeklappt", "1"), BoolTo10);
                    yield return Mapping(_model.OutPutData.IncreasePerpendJoint, StrasysVor("R*4__VAL", "Unitechnik_Wand_T-Fuge_vergroessern", "0.0"), Number);
                    // Ceiling supports and insulation each come as a trio: a flag through
                    // BoolTo10, an identifier as I*2__VAL through Number, and a name as CHR__VAL
                    // with null.
                    yield return Mapping(_model.OutPutData.CeilingSupportsAsEbt, StrasysVor("L____VAL", "Deckenauflager_EBT", "0"), BoolTo10);
                    yield return Mapping(_model.OutPutData.Identifier, StrasysVor("I*2__VAL", "Deckenauflager_Typ_u_EB_Kennzeichen", "521"), Number);
                    yield return Mapping(_model.OutPutData.Name, StrasysVor("CHR__VAL", "Deckenauflager_Bezeichnung", "Deckenabstellung"), null);
                    yield return Mapping(_model.OutPutData.InsulationSupportsAsEbt, StrasysVor("L____VAL", "Unitechnik_EBT_Daemmung_Abgeben", "1"), BoolTo10);
                    yield return Mapping(_model.OutPutData.InsulationIdentifier, StrasysVor("I*2__VAL", "Unitechnik_EBT_Daemmung_Typ_u_EB_Kennzeichen", "503"), Number);
                    yield return Mapping(_model.OutPutData.InsulationName, StrasysVor("CHR__VAL", "Unitechnik_EBT_Daemmung_Bezeichnung", "Daemmung"), null);
                    yield return Mapping(_model.OutPutData.PlotterJoint, StrasysVor("L____VAL", "Vergussfuge_plotten", "1"), BoolTo10);
                    yield return Mapping(_model.OutPutData.Supporters, StrasysVor("I*2__VAL", "Unitechnik_AbstandhalterTypen", "1"), null);
                    // HPGL, PDF and PDF colour flags for delivery, each through BoolTo10.
                    yield return Mapping(_model.OutPutData.HpglFiles, StrasysVor("L____VAL", "HPGL_bei_LTR_Abgabe", "0"), BoolTo10);
                    yield return Mapping(_model.OutPutData.Pdf, StrasysVor("L____VAL", "PDF_bei_LTR_Abgabe", "1"), BoolTo10);
                    yield return Mapping(_model.OutPutData.Color, StrasysVor("L____VAL", "PDF_bei_LTR_Abgabe_Color", "0"), BoolTo10);
                    yield return Mapping(_model.OutPutData.EnablePreRodstockBlockInReforcem, StrasysVor("L____VAL", "Unitechnik_RODSTOCK_Block_Vor_REFORCEM", "1"), BoolTo10);
                    // The Extiron value is yielded before its delivery flag, the reverse of the
                    // flag-then-value order of the elementation rules.
                    yield return Mapping(_model.Extiron.ExtironFromDiameter, StrasysVor("R*4__VAL", "Unitechnik_Extiron_DS", "0.0"), Number);
                    yield return Mapping(_model.Extiron.DeliverExtironData, StrasysVor("L____VAL", "Unitechnik_ExtironAbgeben", "0"), BoolTo10);
                    // The Extended options are mostly L____VAL flags through BoolTo10. The line
                    // attribute entries are I*2__VAL through IntNumber, and ProjectFactoryBauBIT
                    // is text with null.
                    yield return Mapping(_model.Extended.CheckExistingFile, StrasysVor("L____VAL", "Unitechnik_Check_Datei", "1"), BoolTo10);
                    yield return Mapping(_model.Extended.CheckHostFile, StrasysVor("L____VAL", "Unitechnik_Check_LTR_Datei", "0"), BoolTo10);
                    yield return Mapping(_model.Extended.ControlStackNumber, StrasysVor("L____VAL", "Unitechnik_Check_Stapelnummer", "0"), BoolTo10);
                    yield return Mapping(_model.Extended.WeldingPointDelivery, StrasysVor("L____VAL", "Unitechnik_Schweisspunktabgabe", "0"), BoolTo10);
                    yield return Mapping(_model.Extended.AlternateCircleRepresentation, StrasysVor("L____VAL", "Unitechnik_NoCircle", "0"), BoolTo10);
                    yield return Mapping(_model.Extended.BuiltInPartsDelivery, StrasysVor("L____VAL", "Unitechnik_Only_LineType3", "1"), BoolTo10);
                    yield return Mapping(_model.Extended.BuiltInPartLinesMax, StrasysVor("R*4__VAL", "Unitechnik_EBT_Linien_kuerzen_cm", "0.0"), Number);
                    yield return Mapping(_model.Extended.FilterBuiltInParts, StrasysVor("L____VAL", "Unitechnik_EBT_filtern", "0"), BoolTo10);
                    yield return Mapping(_model.Extended.CrossBarOnMainBar, StrasysVor("L____VAL", "Unitechnik_Querstab_auf_Laengsstab", "0"), BoolTo10);
                    yield return Mapping(_model.Extended.LayPosition1InPosition3, StrasysVor("L____VAL", "Unitechnik_Eisen_Lage1NachLage3_verschieben", "0"), BoolTo10);
                    yield return Mapping(_model.Extended.DeliverSteelGrade, StrasysVor("L____VAL", "Unitechnik_BEW_Typ_setzen", "1"), BoolTo10);
                    yield return Mapping(_model.Extended.DeliverProjectCoordinates, StrasysVor("L____VAL", "Unitechnik_ProjektkoordinatenAbgeben", "1"), BoolTo10);
                    yield return Mapping(_model.Extended.ProjectCoordinatesZOffset, StrasysVor("L____VAL", "Unitechnik_ProjektkoordinatenZOffset", "0"), BoolTo10);
                    yield return Mapping(_model.Extended.WriteArticleNumberInUnitechnikFile, StrasysVor("L____VAL", "Unitechnik_BEW_Artikelnummerabgabe", "0"), BoolTo10);
                    yield return Mapping(_model.Extended.WriteArticleNumberAsLatticeGirderName, StrasysVor("L____VAL", "Unitechnik_GT_Artikelnummerabgabe", "0"), BoolTo10);
                    yield return Mapping(_model.Extended.WriteMounpartItemNo, StrasysVor("L____VAL", "Unitechnik_EBT_Artikelnummerabgabe", "0"), BoolTo10);
                    yield return Mapping(_model.Extended.WriteMounpartLB, StrasysVor("L____VAL", "Unitechnik_EBT_LB", "0"), BoolTo10);
                    yield return Mapping(_model.Extended.WriteMounpartPosNumber, StrasysVor("L____VAL", "Unitechnik_EBT_Positionsnummerabgabe", "1"), BoolTo10);
                    yield return Mapping(_model.Extended.CheckBarLength, StrasysVor("L____VAL", "Unitechnik_Eisen_Laenge_kontrollieren", "0"), BoolTo10);
                    // The cutout and contour line attributes are I*2__VAL entries through
                    // IntNumber.
                    yield return Mapping(_model.Extended.CutoutLineAttrib, StrasysVor("I*2__VAL", "Unitechnik_Aussparung_Linienattribut", "-1"), IntNumber);
                    yield return Mapping(_model.Extended.ContourLineAttrib, StrasysVor("I*2__VAL", "Unitechnik_Umriss_Linienattribut", "-1"), IntNumber);
                    yield return Mapping(_model.Extended.WriteBauBITDataFile, StrasysVor("L____VAL", "Unitechnik_WriteProjectFile", "0"), BoolTo10);
                    yield return Mapping(_model.Extended.ProjectFactoryBauBIT, StrasysVor("CHR__VAL", "Unitechnik_ProjectFactoryForBauBIT", "STRAKON"), null);
                    yield return Mapping(_model.Extended.MounpartCheckContur, StrasysVor("L____VAL", "Unitechnik_EBT_LinienAttributKontrolle", "0"), BoolTo10);
                    // The contour and special line attributes for built-in parts follow the
                    // MounpartCheckContur flag as I*2__VAL values through IntNumber.
                    yield return Mapping(_model.Extended.MounpartConturLineattrib, StrasysVor("I*2__VAL", "Unitechnik_EBT_LinienAttributKonturKennung", "9"), IntNumber);
                    yield return Mapping(_model.Extended.MounpartLineattribSpecial, StrasysVor("I*2__VAL", "Unitechnik_EBT_LinienAttributKennung", "2"), IntNumber);
                    // PreFabSlab alone gets this rotation flag, which makes it the last entry of
                    // the sequence in that mode.
                    if (_model._mode == Mode.PreFabSlab)
                    {
                        yield return Mapping(_model.Extended.RotatePreFabSlabsForProduction, StrasysVor("L____VAL", "ELE_DEK_bei_Abgabe_immer_drehen", "1"), BoolTo10);
                    }
                }
            }
        }
    }
}
