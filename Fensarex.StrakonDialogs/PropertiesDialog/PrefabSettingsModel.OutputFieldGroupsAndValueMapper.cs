
/*
 * Groups the dialog's field references into plain holder classes and translates selected model
 * values to and from system-file entries. The mapper's constructor uses the model's mode to pick a
 * key prefix and chapter names, and every key built here except the two Unitechnik keys is that
 * prefix plus a suffix. PutValues and GetValues attach mode-dependent handlers to the base
 * mapper's begin and end events for exactly one base call. On writing, dialog settings are first
 * folded into their stored form: a reinforcement choice becomes three flags and a shown dimension
 * unit is stored negated. On reading, those forms are turned back, so a negative unit sets the
 * show flag again.
 */
namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    using System;
    using System.Windows.Forms;
    using DialogsBase.PropertiesDialog;
    using Fensarex.StrakonUtil;

    public partial class PrefabSettingsModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Field group with no logic of its own; every member is a public field, so instances are
        /// filled in from outside.
        /// </summary>
        public class ElementplanOtherFields
        {
            public NumberField ItemNumberFrom;
            public BoolField NegativeView, ObliqueStop;
            public NumberField ObliqueStopDx, ObliqueStopDy, SlabElementsFrom, SlabElementsTo, WallElementsFrom, WallElementsTo;
        }

        public class OutPutDataFields
        {
            public TextWithFavoritesAndActionsField UnitechnikRelease;
            public SynonymField LinkName;
            public TextField FileName;
            public BoolField HpglFiles;
            public StrakonOutputDeviceField Elementplan;
            public StrakonOutputDeviceField Lists;
            public BoolField Pdf, Color;
            public NumberField PaletteWidth, PaletteLength, PaletteStartOffset, PaletteElementOffset;
            public BoolField PaletteOriginLO;
            public ApstaTypeField Supporters;
            public BoolField PlotterJoint, CeilingSupportsAsEbt;
            public NumberField Identifier;
            public TextField Name;
            public BoolField InsulationSupportsAsEbt;
            public NumberField InsulationIdentifier;
            public TextField InsulationName;
            public BoolField FirstFabricationFoldedOpen, DoubleWallWithoutPerpendJoint;
            public NumberField IncreasePerpendJoint;
            public BoolField DyOffsetEqualsNull;
            public NumberField DyOffsetFirstFabrication, DyOffsetSecondFabrication;
            public AreaSettingsField AreaSettings;
            public BoolField EnablePreRodstockBlockInReforcem;
        }

        /// <summary>
        /// Field group; BendIronInExtiron is the only member this mapper reads.
        /// </summary>
        public class ExtironFields
        {
            public BoolField DeliverExtironData;
            public ListField<Double> ExtironFromDiameter;
            /// <summary>
            /// Read by PutUnitechnikMappings, where the values 3 and 2 each set one of two export
            /// flags and any other value sets neither.
            /// </summary>
            public ListField<Int32> BendIronInExtiron;
        }

        public class ExtendedFields
        {
            public BoolField CheckExistingFile;
            public BoolField CheckHostFile;
            public BoolField ControlStackNumber;
            public BoolField WeldingPointDelivery;
            public BoolField AlternateCircleRepresentation;
            public BoolField BuiltInPartsDelivery;
            public NumberField BuiltInPartLinesMax;
            public BoolField FilterBuiltInParts;
            public BoolField CrossBarOnMainBar;
            public BoolField LayPosition1InPosition3;
            public BoolField DeliverSteelGrade;
            public BoolField DeliverProjectCoordinates;
            public BoolField ProjectCoordinatesZOffset;
            public BoolField RotatePreFabSlabsForProduction;
            public BoolField WriteArticleNumberInUnitechnikFile;
            public BoolField WriteArticleNumberAsLatticeGirderName;
            public BoolField WriteMounpartItemNo;
            public BoolField WriteMounpartLB;
            public BoolField WriteMounpartPosNumber;
            public BoolField CheckBarLength;
            public ListField<Int32> CutoutLineAttrib, ContourLineAttrib;
            public BoolField WriteBauBITDataFile;
            public TextField ProjectFactoryBauBIT;
            public BoolField MounpartCheckContur;
            public ListField<int> MounpartConturLineattrib, MounpartLineattribSpecial;
        }

        public partial class PrefabSettingsValueMapper : StrakonValueMapper
        {
            /// <summary>
            /// Model whose fields are read and changed; its private _mode is reachable because this
            /// mapper is nested inside the model class.
            /// </summary>
            readonly PrefabSettingsModel _model;

            /// <summary>
            /// The wall prefix serves WallElement, SolidWall and ThermoWall, and the slab prefix
            /// below serves PreFabSlab.
            /// </summary>
            const string _pkapW = "ELE_WEL_";
            const string _pkapE = "ELE_DEK_";

            /// <summary>
            /// Set once in the constructor from the mode. If the mode matches no branch, _pkap and
            /// the first two chapter names stay null. C# concatenation treats a null string as
            /// empty, so keys would then have no prefix.
            /// </summary>
            string _pkap, _layingChapter, _elementplanChapter, _layingPosChapter;
            string _takeRebar, _takeMesh, _takedesignedMesh;

            /// <summary>
            /// Chains to the model-only constructor first, so the prefix and chapters are set
            /// before the external file name is assigned.
            /// </summary>
            public PrefabSettingsValueMapper(PrefabSettingsModel model, string filename) : this(model)
            {
                ExternalSysfileName = filename;
            }

            public PrefabSettingsValueMapper(PrefabSettingsModel model)
            {
                _model = model;
                // Default laying-position chapter; only the wall and general-laying branches
                // replace it, so slab and hollow-core modes keep it.
                _layingPosChapter = "DECKEN";

                if (_model._mode == Mode.PreFabSlab)
                {
                    _layingChapter = "DECKEN";
                    _elementplanChapter = "DECKENELEMENT";
                    _pkap = _pkapE;
                }
                else if (_model._mode == Mode.SolidSlab)
                {
                    _layingChapter = "MASSIVDECKEN";
                    _elementplanChapter = "MASSIVDECELEMENT";
                    _pkap = "ELE_MD_";
                }
                else if (_model._mode == Mode.WallElement || _model._mode == Mode.SolidWall || _model._mode == Mode.ThermoWall)
                {
                    _layingChapter = "WAND";
                    _elementplanChapter = "WANDELEMENT";
                    _pkap = _pkapW;
                    _layingPosChapter = "WAND";
                }
                else if (_model._mode == Mode.HollowCoreSlab)
                {
                    _layingChapter = "HOHLDIELEN";
                    _elementplanChapter = "HOHLDIELENELEMENT";
                    _pkap = "ELE_HDL_";
                }
                else if (_model._mode == Mode.GeneralLaying || _model._mode == Mode.Prefab)
                {
                    _layingChapter = "ALLGELE";
                    _elementplanChapter = "ALLGELE";
                    _pkap = "ELE_AEL_";
                    _layingPosChapter = "ALLGELE";
                }
            }

            override public void PutValues()
            {
                // The handlers are attached only around the base call and removed after it, so
                // repeated PutValues calls never subscribe them twice.
                PutValuesBegin += PrefabSettingsValueMapper_PutValuesBegin;
                PutValuesEnd += PrefabSettingsValueMapper_PutValuesEnd;
                base.PutValues();
                PutValuesBegin -= PrefabSettingsValueMapper_PutValuesBegin;
                PutValuesEnd -= PrefabSettingsValueMapper_PutValuesEnd;
            }

            /// <summary>
            /// Subscribed together with the begin handler, but has no work to do.
            /// </summary>
            void PrefabSettingsValueMapper_PutValuesEnd()
            {
            }

            void PrefabSettingsValueMapper_PutValuesBegin()
            {
                // GeneralLaying writes only the paper size and border flags and skips the
                // dimension-unit, reinforcement and Unitechnik mappings.
                if (_model._mode == Mode.GeneralLaying)
                {
                    PutElementplanLayoutFormatMappings();
                    PutElementplanRegardBorderMappings();
                    return;
                }

                // Only WallElement writes the four wall-type reinforcement sets and skips the unit
                // negation. SolidWall and ThermoWall are separate modes here, so they take the
                // unit path and the general reinforcement path like the slab modes.
                if (_model._mode != Mode.WallElement)
                    PutDimensionUnitMappings();
                else
                {
                    PutElementplanReinforcementThermowall3rdMappings();
                    PutElementplanReinforcementDoubleWallMappings();
                    PutElementplanReinforcementSolidWallMappings();
                    PutElementplanReinforcementThermoWallMappings();
                }

                //Elementplan -Bewehrung
                if (_model._mode != Mode.HollowCoreSlab && _model._mode != Mode.WallElement)
                    PutElementplanReinforcementMappings();

                // Reached by every mode except GeneralLaying; these keys have no prefix, so all of
                // those modes share them.
                PutUnitechnikMappings();
                PutElementplanLayoutFormatMappings();
                PutElementplanRegardBorderMappings();
            }

            // Setzen der Maßeinheit-Anzeige:
            // Das Vorzeichen wird direkt um ein Minus erweitert und der Mapper spiegelt das Vorzeichen nach der Rückgabe wieder.
            void PutDimensionUnitMappings()
            {
                // Negates the unit on the model itself, so after writing the model holds the
                // stored form until PrepareDimensionUnitsForDisplay converts it back. Example:
                // unit 3 with show on becomes -3. A unit of 0 stays 0 and reads back with show
                // off.
                if (_model.LayingRepresentation.ShowDimensionUnit.Value)
                    _model.LayingRepresentation.DimensionUnit.Value *= -1;

                // HollowCoreSlab leaves the lap unit untouched; the reading side applies the same
                // check.
                if (_model._mode != Mode.HollowCoreSlab && _model.ReinforcementLap.ShowDimensionUnit.Value)
                    _model.ReinforcementLap.DimensionUnit.Value *= -1;
            }

            /// <summary>
            /// Splits one choice into three flags: 1 sets only the beam girder flag, 2 only the
            /// profile steel flag, 3 both of those, and 4 only the Unitechnik flag. Any other value
            /// clears all three. Example: 3 writes Auto_Bew true, Auto_Mat true and Auto_Zma false
            /// under the mode's prefix.
            /// </summary>
            void PutElementplanReinforcementMappings()
            {
                bool beamGirder = false, profileSteel = false, unitechnik = false;
                beamGirder = _model.ElementplanReinforcement.Reinforcement.Value == 1 || _model.ElementplanReinforcement.Reinforcement.Value == 3;
                profileSteel = _model.ElementplanReinforcement.Reinforcement.Value == 2 || _model.ElementplanReinforcement.Reinforcement.Value == 3;
                unitechnik = _model.ElementplanReinforcement.Reinforcement.Value == 4;

                ValueHolder<bool> boolValHolder;
                // One holder serves all three keys, and each mapping is put before the holder's
                // value is reassigned for the next key.
                boolValHolder = new ValueHolder<bool>(true) { Value = beamGirder };
                Mapping(boolValHolder, StrasysVor("L____VAL", _pkap + "Auto_Bew", "1"), BoolTo10).PutValue();

                boolValHolder.Value = profileSteel;
                Mapping(boolValHolder, StrasysVor("L____VAL", _pkap + "Auto_Mat", "0"), BoolTo10).PutValue();

                boolValHolder.Value = unitechnik;
                Mapping(boolValHolder, StrasysVor("L____VAL", _pkap + "Auto_Zma", "0"), BoolTo10).PutValue();
            }

            /// <summary>
            /// Same scheme as PutElementplanReinforcementMappings, but reads the double-wall choice
            /// and appends _DW to each key.
            /// </summary>
            void PutElementplanReinforcementDoubleWallMappings()
            {
                bool beamGirder = false, profileSteel = false, unitechnik = false;
                beamGirder = _model.ElementplanReinforcement.ReinforcementDoubleWalls.Value == 1 || _model.ElementplanReinforcement.ReinforcementDoubleWalls.Value == 3;
                profileSteel = _model.ElementplanReinforcement.ReinforcementDoubleWalls.Value == 2 || _model.ElementplanReinforcement.ReinforcementDoubleWalls.Value == 3;
                unitechnik = _model.ElementplanReinforcement.ReinforcementDoubleWalls.Value == 4;

                ValueHolder<bool> boolValHolder;
                boolValHolder = new ValueHolder<bool>(true) { Value = beamGirder };
                Mapping(boolValHolder, StrasysVor("L____VAL", _pkap + "Auto_Bew_DW", "1"), BoolTo10).PutValue();

                boolValHolder.Value = profileSteel;
                Mapping(boolValHolder, StrasysVor("L____VAL", _pkap + "Auto_Mat_DW", "0"), BoolTo10).PutValue();

                boolValHolder.Value = unitechnik;
                Mapping(boolValHolder, StrasysVor("L____VAL", _pkap + "Auto_Zma_DW", "0"), BoolTo10).PutValue();
            }

            /// <summary>
            /// Same scheme for the solid-wall choice, with keys ending in _SW.
            /// </summary>
            void PutElementplanReinforcementSolidWallMappings()
            {
                bool beamGirder = false, profileSteel = false, unitechnik = false;
                beamGirder = _model.ElementplanReinforcement.ReinforcementSolidWalls.Value == 1 || _model.ElementplanReinforcement.ReinforcementSolidWalls.Value == 3;
                profileSteel = _model.ElementplanReinforcement.ReinforcementSolidWalls.Value == 2 || _model.ElementplanReinforcement.ReinforcementSolidWalls.Value == 3;
                unitechnik = _model.ElementplanReinforcement.ReinforcementSolidWalls.Value == 4;

                ValueHolder<bool> boolValHolder;
                boolValHolder = new ValueHolder<bool>(true) { Value = beamGirder };
                Mapping(boolValHolder, StrasysVor("L____VAL", _pkap + "Auto_Bew_SW", "1"), BoolTo10).PutValue();

                boolValHolder.Value = profileSteel;
                Mapping(boolValHolder, StrasysVor("L____VAL", _pkap + "Auto_Mat_SW", "0"), BoolTo10).PutValue();

                boolValHolder.Value = unitechnik;
                Mapping(boolValHolder, StrasysVor("L____VAL", _pkap + "Auto_Zma_SW", "0"), BoolTo10).PutValue();
            }

            /// <summary>
            /// Same scheme for the thermo-wall choice, with keys ending in _TW.
            /// </summary>
            void PutElementplanReinforcementThermoWallMappings()
            {
                bool beamGirder = false, profileSteel = false, unitechnik = false;
                beamGirder = _model.ElementplanReinforcement.ReinforcementThermoWalls.Value == 1 || _model.ElementplanReinforcement.ReinforcementThermoWalls.Value == 3;
                profileSteel = _model.ElementplanReinforcement.ReinforcementThermoWalls.Value == 2 || _model.ElementplanReinforcement.ReinforcementThermoWalls.Value == 3;
                unitechnik = _model.ElementplanReinforcement.ReinforcementThermoWalls.Value == 4;

                ValueHolder<bool> boolValHolder;
                boolValHolder = new ValueHolder<bool>(true) { Value = beamGirder };
                Mapping(boolValHolder, StrasysVor("L____VAL", _pkap + "Auto_Bew_TW", "1"), BoolTo10).PutValue();

                boolValHolder.Value = profileSteel;
                Mapping(boolValHolder, StrasysVor("L____VAL", _pkap + "Auto_Mat_TW", "0"), BoolTo10).PutValue();

                boolValHolder.Value = unitechnik;
                Mapping(boolValHolder, StrasysVor("L____VAL", _pkap + "Auto_Zma_TW", "0"), BoolTo10).PutValue();
            }

            /// <summary>
            /// Same scheme for the third thermo-wall layer, with keys ending in _TW3.
            /// </summary>
            void PutElementplanReinforcementThermowall3rdMappings()
            {
                bool beamGirder = false, profileSteel = false, unitechnik = false;
                beamGirder = _model.ElementplanReinforcement.ReinforcementThermowall3rdLayer.Value == 1 || _model.ElementplanReinforcement.ReinforcementThermowall3rdLayer.Value == 3;
                profileSteel = _model.ElementplanReinforcement.ReinforcementThermowall3rdLayer.Value == 2 || _model.ElementplanReinforcement.ReinforcementThermowall3rdLayer.Value == 3;
                unitechnik = _model.ElementplanReinforcement.ReinforcementThermowall3rdLayer.Value == 4;

                ValueHolder<bool> boolValHolder;
                boolValHolder = new ValueHolder<bool>(true) { Value = beamGirder };
                Mapping(boolValHolder, StrasysVor("L____VAL", _pkap + "Auto_Bew_TW3", "1"), BoolTo10).PutValue();

                boolValHolder.Value = profileSteel;
                Mapping(boolValHolder, StrasysVor("L____VAL", _pkap + "Auto_Mat_TW3", "0"), BoolTo10).PutValue();

                boolValHolder.Value = unitechnik;
                Mapping(boolValHolder, StrasysVor("L____VAL", _pkap + "Auto_Zma_TW3", "0"), BoolTo10).PutValue();
            }

            /// <summary>
            /// Copies paper width and height one after the other into a single double holder and
            /// writes them through the Number converter under the prefix's Breite and Hoehe keys.
            /// PrepareElementplanLayoutFormatForDisplay reads the same keys back.
            /// </summary>
            void PutElementplanLayoutFormatMappings()
            {
                ValueHolder<double> doubleValHolder = new ValueHolder<double>(0d);
                doubleValHolder.Value = _model.ElementplanLayout.PaperSizeWidth.Value;
                Mapping(doubleValHolder, StrasysVor("R*4__VAL", _pkap + "Breite", "42.0"), Number).PutValue();
                doubleValHolder.Value = _model.ElementplanLayout.PaperSizeHeight.Value;
                Mapping(doubleValHolder, StrasysVor("R*4__VAL", _pkap + "Hoehe", "29.7"), Number).PutValue();
            }

            /// <summary>
            /// Writes the inner and outer border flags under the prefix's Blattrand keys;
            /// PrepareElementplanRegardBorderForDisplay reads them back with the same keys.
            /// </summary>
            void PutElementplanRegardBorderMappings()
            {
                ValueHolder<bool> boolValHolder = new ValueHolder<bool>(true);
                boolValHolder.Value = _model.ElementplanLayout.RegardInnerBorder.Value;
                Mapping(boolValHolder, StrasysVor("L____VAL", _pkap + "Blattrand_Innen", "1"), BoolTo10).PutValue();
                boolValHolder.Value = _model.ElementplanLayout.RegardOuterBorder.Value;
                Mapping(boolValHolder, StrasysVor("L____VAL", _pkap + "Blattrand_Aussen", "0"), BoolTo10).PutValue();
            }

            /// <summary>
            /// Folds the BendIronInExtiron choice into two flags: 3 sets only the bent-iron flag, 2
            /// sets only the non-standard bending flag, and any other value clears both.
            /// </summary>
            void PutUnitechnikMappings()
            {
                bool isExtironBendIron = false, isNoStdBending = false;
                isExtironBendIron = _model.Extiron.BendIronInExtiron.Value == 3;
                isNoStdBending = _model.Extiron.BendIronInExtiron.Value == 2;

                ValueHolder<bool> boolValHolder = new ValueHolder<bool>(true);
                boolValHolder.Value = isExtironBendIron;
                Mapping(boolValHolder, StrasysVor("L____VAL", "Unitechnik_Gebogene_Eisen_nach_Extiron", "0"), BoolTo10).PutValue();
                boolValHolder.Value = isNoStdBending;
                Mapping(boolValHolder, StrasysVor("L____VAL", "Unitechnik_NoStd_Biegeform_nach_Extiron", "0"), BoolTo10).PutValue();
            }

            /// <summary>
            /// Same attach-call-detach pattern as PutValues, here for reading.
            /// </summary>
            override public void GetValues()
            {
                GetValuesBegin += PrefabSettingsValueMapper_GetValuesBegin;
                GetValuesEnd += PrefabSettingsValueMapper_GetValuesEnd;
                base.GetValues();
                GetValuesBegin -= PrefabSettingsValueMapper_GetValuesBegin;
                GetValuesEnd -= PrefabSettingsValueMapper_GetValuesEnd;
            }

            /// <summary>
            /// Mirrors the write handler mode for mode, so each value folded on writing is unfolded
            /// here once loading has ended. WallElement calls GetCurrentReinforcementSettings
            /// before its four wall-type conversions.
            /// </summary>
            void PrefabSettingsValueMapper_GetValuesEnd()
            {
                if (_model._mode == Mode.GeneralLaying)
                {
                    PrepareElementplanLayoutFormatForDisplay();
                    PrepareElementplanRegardBorderForDisplay();
                    return;
                }

                if (_model._mode != Mode.WallElement)
                    PrepareDimensionUnitsForDisplay();
                else
                {
                    GetCurrentReinforcementSettings();
                    PrepareElementplanReinforcementThermowall3rdForDisplay();
                    PrepareElementplanReinforcementDoubleWallForDisplay();
                    PrepareElementplanReinforcementSolidWallForDisplay();
                    PrepareElementplanReinforcementThermoWallForDisplay();
                }

                //Elementplan -Bewehrung
                if (_model._mode != Mode.HollowCoreSlab && _model._mode != Mode.WallElement)
                    PrepareElementplanReinforcementForDisplay();

                // Reading-side counterpart of PutUnitechnikMappings for the bend-iron choice.
                PrepareBendIronInExtironForDisplay();
                PrepareElementplanLayoutFormatForDisplay();
                PrepareElementplanRegardBorderForDisplay();
            }

            void PrefabSettingsValueMapper_GetValuesBegin()
            {
            }

            /// <summary>
            /// One holder serves both keys. Each value is copied to the model right after its
            /// GetValue, before the next read overwrites the holder.
            /// </summary>
            void PrepareElementplanLayoutFormatForDisplay()
            {
                ValueHolder<double> doubleValHolder;
                doubleValHolder = new ValueHolder<double>(0d);
                Mapping(doubleValHolder, StrasysVor("R*4__VAL", _pkap + "Breite", "42.0"), Number).GetValue();
                _model.ElementplanLayout.PaperSizeWidth.Value = doubleValHolder.Value;
                Mapping(doubleValHolder, StrasysVor("R*4__VAL", _pkap + "Hoehe", "29.7"), Number).GetValue();
                _model.ElementplanLayout.PaperSizeHeight.Value = doubleValHolder.Value;
            }

            /// <summary>
            /// Same order as the layout format: each border flag is copied out before the shared
            /// holder is read again.
            /// </summary>
            void PrepareElementplanRegardBorderForDisplay()
            {
                ValueHolder<bool> boolValHolder;
                boolValHolder = new ValueHolder<bool>(true);
                Mapping(boolValHolder, StrasysVor("L____VAL", _pkap + "Blattrand_Innen", "1"), BoolTo10).GetValue();
                _model.ElementplanLayout.RegardInnerBorder.Value = boolValHolder.Value;
                Mapping(boolValHolder, StrasysVor("L____VAL", _pkap + "Blattrand_Aussen", "0"), BoolTo10).GetValue();
                _model.ElementplanLayout.RegardOuterBorder.Value = boolValHolder.Value;
            }

            void PrepareDimensionUnitsForDisplay()
            {
                // Reverses PutDimensionUnitMappings, so a negative stored unit means the unit was
                // shown. Example: -3 gives show on and unit 3, while 3 gives show off and unit 3.
                // The show flag has to be set before Math.Abs drops the sign.
                _model.LayingRepresentation.ShowDimensionUnit.Value = _model.LayingRepresentation.DimensionUnit.Value < 0;
                _model.LayingRepresentation.DimensionUnit.Value = Math.Abs(_model.LayingRepresentation.DimensionUnit.Value);

                // Skips the lap unit for HollowCoreSlab, matching the write side, so that unit's
                // sign is never read as a flag.
                if (_model._mode != Mode.HollowCoreSlab)
                {
                    _model.ReinforcementLap.ShowDimensionUnit.Value = _model.ReinforcementLap.DimensionUnit.Value < 0;
                    _model.ReinforcementLap.DimensionUnit.Value = Math.Abs(_model.ReinforcementLap.DimensionUnit.Value);
                }
            }
        }
    }
}
