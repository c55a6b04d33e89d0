/*
 * Bundles related properties-dialog fields so that dimension settings, dimension text settings and
 * reinforcement input units can be switched, locked and copied as groups. StrakonTextPenSet adds a
 * font field to an inherited pen and height set, and routes the base two-flag setters to its own
 * three-flag ones. StrakonDimensionParameterFields and StrakonDimensionTextFields each load a
 * parameter object into their fields with SetFieldValues and write it back with GetFieldValues.
 * Both touch only the fields that their flags (WithTerminator, LessUnits, DimType, Radial) and the
 * layerSelection argument select. When considerEnabled is true, each field's Enabled state is also
 * copied to or from the parameter's Enable flags, and the fluent With and Set methods return the
 * same instance so calls can be chained.
 */
#nullable enable
using System.Drawing;
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonDialogs.TableSelect;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonDialogs.PropertiesDialog.StrakonFontField;

// some fields have much stuff in common. This is for programmer convenience
namespace Fensarex.StrakonDialogs.PropertiesDialog;

/// <summary>
/// A pen set that also carries a font field, so that a text style's font, pen and height can be
/// enabled or locked together.
/// </summary>
public class StrakonTextPenSet : StrakonPenSet {
    public StrakonFontField Font;
    /// <summary>
    /// Sets the Enabled state of all three fields at once and returns this instance for chaining;
    /// Pen and Height are inherited from the base class.
    /// </summary>
    public StrakonTextPenSet SetEnabled(bool font = true, bool pen = true, bool height = true) {
        Font.Enabled = font;
        Pen.Enabled = pen;
        Height.Enabled = height;
        return this;
    }
    /// <summary>
    /// Callers using the base signature cannot pass a font flag, so this path always enables the
    /// font; for example SetEnabled(false, false) enables Font but disables Pen and Height.
    /// </summary>
    public override StrakonPenSet SetEnabled(bool pen = true, bool height = true) {
        return SetEnabled(true, pen, height);
    }
    /// <summary>
    /// All defaults are false, so a call with no arguments makes none of the three fields manually
    /// disableable.
    /// </summary>
    public StrakonTextPenSet SetCanBeDisabledManually(bool font = false, bool pen = false, bool height = false) {
        Font.CanBeDisabledManually = font;
        Pen.CanBeDisabledManually = pen;
        Height.CanBeDisabledManually = height;
        return this;
    }
    /// <summary>
    /// Through the base signature the font field is always left not manually disableable.
    /// </summary>
    public override StrakonPenSet SetCanBeDisabledManually(bool pen = false, bool height = false) {
        return SetCanBeDisabledManually(false, pen, height);
    }
}

/// <summary>
/// Holds one list field per reinforcement input quantity, and each one stores the chosen unit as an
/// integer id.
/// </summary>
public class StrakonReinforcementInputUnitsFields {
    public ListField<int> Dimensions;
    public ListField<int> EdgeDistance;
    public ListField<int> HookSankLengths;
    public ListField<int> IronDistance;
    public ListField<int> LapLength;
    /// <summary>
    /// Builds a new option list on each call; each entry pairs a label with the integer stored in
    /// the field, numbered 1 to 7, and the last entry takes its label from Strings.Toolbar instead
    /// of a unit name.
    /// </summary>
    public static ListFieldOptions<int> GetUnitOptions1() {
        return new ListFieldOptions<int> {
            {"m", null, 1}, {"cm", null, 2}, {"mm", null, 3},
            {"inch", null, 4}, {"foot", null, 5}, {"yard", null, 6},
            {Strings.Toolbar, null, 7}
        };
    }
    /// <summary>
    /// Uses the same ids 1 to 7 as GetUnitOptions1, but for a different set and order of units, so
    /// id 3 means "m" here and "mm" there; values taken from the two lists are not interchangeable.
    /// </summary>
    public static ListFieldOptions<int> GetUnitsOptions2() {
        return new ListFieldOptions<int> {
            {"cm+m", null, 1}, {"mm", null, 2}, {"m", null, 3},
            {"cm", null, 4}, {"inch", null, 5}, {"foot", null, 6}, {"yard", null, 7}
        };
    }
}

/// <summary>
/// Fields for one dimension style; the plain bool fields and DimType decide which of the
/// alternative fields are in use.
/// </summary>
public class StrakonDimensionParameterFields {
    /// <summary>
    /// Selects the decimal-places field: Slope uses SlopeDecimalPlaces, and every other type uses
    /// DecimalPlaces together with the optional anglo-american field.
    /// </summary>
    public DimensionsSettingsModel.DimensionType DimType;
    public StrakonPenField LinePen;
    public StrakonPenField TerminatorPen;
    public ListField<int> TerminatorType;
    public DimensionUnitField Unit;
    public BoolField WriteUnitOnText;
    public StrakonLayerField Layer;

    public DecimalPlacesField DecimalPlaces;
    public ListField<int> UnitList;
    public ListField<int> SlopeDecimalPlaces;
    /// <summary>
    /// May be null; every method in this class checks for null before using it.
    /// </summary>
    public ListField<int>? AngloAmericanDecimalPlaces;
    /// <summary>
    /// When false, the With methods leave the terminator pen and type alone, and no terminator
    /// values are copied in either direction.
    /// </summary>
    public bool WithTerminator;
    /// <summary>
    /// When true, the simpler UnitList replaces Unit, and the WriteUnitOnText box is not copied.
    /// </summary>
    public bool LessUnits;

    /// <summary>
    /// Applies one manual-disable flag to the fields that the flags select, branch for branch the
    /// same as WithEnabled, so a field added to one method belongs in the other as well;
    /// WriteUnitOnText is not touched.
    /// </summary>
    public StrakonDimensionParameterFields WithCanBeDisabledManually(bool b) {
        LinePen.WithCanBeDisabledManually(b);
        Layer.WithCanBeDisabledManually(b);
        if (WithTerminator) {
            TerminatorPen.WithCanBeDisabledManually(b);
            TerminatorType.WithCanBeDisabledManually(b);
        }
        if (LessUnits) {
            UnitList.WithCanBeDisabledManually(b);
        } else {
            Unit.WithCanBeDisabledManually(b);
        }
        if (DimType == DimensionsSettingsModel.DimensionType.Slope) {
            SlopeDecimalPlaces.WithCanBeDisabledManually(b);
        } else {
            DecimalPlaces.WithCanBeDisabledManually(b);
            if (AngloAmericanDecimalPlaces != null) {
                AngloAmericanDecimalPlaces.WithCanBeDisabledManually(b);
            }
        }
        return this;
    }
    public StrakonDimensionParameterFields WithEnabled(bool b) {
        LinePen.WithEnabled(b);
        Layer.WithEnabled(b);
        if (WithTerminator) {
            TerminatorPen.WithEnabled(b);
            TerminatorType.WithEnabled(b);
        }
        if (LessUnits) {
            UnitList.WithEnabled(b);
        } else {
            Unit.WithEnabled(b);
        }
        if (DimType == DimensionsSettingsModel.DimensionType.Slope) {
            SlopeDecimalPlaces.WithEnabled(b);
        } else {
            DecimalPlaces.WithEnabled(b);
            if (AngloAmericanDecimalPlaces != null) {
                AngloAmericanDecimalPlaces.WithEnabled(b);
            }
        }
        return this;
    }
    /// <summary>
    /// Loads the parameter into the fields; the layer comes from the separate int argument rather
    /// than from the parameter.
    /// </summary>
    public void SetFieldValues(DimensionParameter parameter, int layer, bool considerEnabled, bool layerSelection) {
        LinePen.Value = parameter.LinePen;
        if (WithTerminator) {
            TerminatorPen.Value = parameter.TerminatorPen;
            TerminatorType.Value = parameter.TerminatorType;
        }
        if (LessUnits) {
            UnitList.Value = parameter.Unit;
        } else {
            Unit.Value = parameter.Unit;
            WriteUnitOnText.Value = parameter.WriteUnitOnDimensionText;
        }
        Layer.Value = layer;
        if (DimType == DimensionsSettingsModel.DimensionType.Slope) {
            SlopeDecimalPlaces.Value = parameter.DecimalPlaces;
        } else {
            DecimalPlaces.Value = parameter.DecimalPlaces;
            if (AngloAmericanDecimalPlaces != null) {
                AngloAmericanDecimalPlaces.Value = parameter.DecimalPlaces;
            }
            // For types other than Slope and Angle, the decimal-places field that does not match
            // the current unit is reset from stored settings. Example: with an anglo-american
            // unit, DecimalPlaces gets the "NAKO" setting and AngloAmericanDecimalPlaces keeps
            // parameter.DecimalPlaces; with any other unit, the optional field gets "AMINAKO"
            // instead.
            if (DimType != DimensionsSettingsModel.DimensionType.Angle) {
                if (DimensionUnitDialog.IsDimensionAngloAmerican(Unit.Value)) {
                    DecimalPlaces.Value = Services.Settings.GetInt("MASSE", "NAKO", out _);
                } else if (AngloAmericanDecimalPlaces != null) {
                    AngloAmericanDecimalPlaces.Value = Services.Settings.GetInt("MASSE", "AMINAKO", out _);
                }
            }
        }
        // Enabled states are copied only on request, so the same method can load plain values
        // without changing which fields are active.
        if (considerEnabled) {
            LinePen.Enabled = parameter.EnableLinePen;
            TerminatorPen.Enabled = parameter.EnableTerminatorPen;
            TerminatorType.Enabled = parameter.EnableTerminatorType;
            if (LessUnits) {
                UnitList.Enabled = parameter.EnableUnit;
            } else {
                Unit.Enabled = parameter.EnableUnit;
            }
            if (DimType == DimensionsSettingsModel.DimensionType.Slope) {
                SlopeDecimalPlaces.Enabled = parameter.EnableDecimalPlaces;
            } else {
                DecimalPlaces.Enabled = parameter.EnableDecimalPlaces;
                if (AngloAmericanDecimalPlaces != null) {
                    AngloAmericanDecimalPlaces.Enabled = parameter.EnableDecimalPlaces;
                }
            }
            // In layer-selection mode the layer field's enabled state is left as it was.
            if (!layerSelection) {
                Layer.Enabled = parameter.EnableLayer;
            }
        }
    }
    /// <summary>
    /// The reverse of SetFieldValues; the layer is returned through the out argument instead of
    /// being stored in the parameter.
    /// </summary>
    public void GetFieldValues(DimensionParameter parameter, out int layer, bool considerEnabled, bool layerSelection) {
        bool slopeCase = DimType == DimensionsSettingsModel.DimensionType.Slope;
        parameter.LinePen = LinePen.Value;
        if (WithTerminator) {
            parameter.TerminatorPen = TerminatorPen.Value;
            parameter.TerminatorType = TerminatorType.Value;
        }
        // Unit must be written before the decimal-places choice below, because that choice reads
        // parameter.Unit.
        parameter.Unit = LessUnits ? UnitList.Value : Unit.Value;
        if (!LessUnits) {
            parameter.WriteUnitOnDimensionText = WriteUnitOnText.Value;
        }
        layer = Layer.Value;

        // Reads from the field that matches the unit: Slope reads SlopeDecimalPlaces; Angle reads
        // DecimalPlaces whatever the unit is; an anglo-american unit with the optional field
        // present reads AngloAmericanDecimalPlaces; anything else reads DecimalPlaces.
        if (DimType == DimensionsSettingsModel.DimensionType.Slope) {
            parameter.DecimalPlaces = SlopeDecimalPlaces.Value;
        } else if (DimType == DimensionsSettingsModel.DimensionType.Angle) {
            parameter.DecimalPlaces = DecimalPlaces.Value;
        } else if (DimensionUnitDialog.IsDimensionAngloAmerican(parameter.Unit) && AngloAmericanDecimalPlaces != null) {
            parameter.DecimalPlaces = AngloAmericanDecimalPlaces.Value;
        } else {
            parameter.DecimalPlaces = DecimalPlaces.Value;
        }

        if (considerEnabled) {
            parameter.EnableLinePen = LinePen.Enabled;
            parameter.EnableTerminatorPen = TerminatorPen.Enabled;
            parameter.EnableTerminatorType = TerminatorType.Enabled;
            parameter.EnableUnit = LessUnits ? UnitList.Enabled : Unit.Enabled;
            if (DecimalPlaces != null) {
                bool b = DecimalPlaces.Enabled;
                // The choice here follows parameter.Unit, already written above, as does the value
                // branch.
                if (DimensionUnitDialog.IsDimensionAngloAmerican(parameter.Unit) && AngloAmericanDecimalPlaces != null) {
                    b = AngloAmericanDecimalPlaces.Enabled;
                }

                // In the slope case b is ignored and the slope field's own state is stored.
                parameter.EnableDecimalPlaces = slopeCase ? SlopeDecimalPlaces.Enabled : b;
            }
            // As in SetFieldValues, the layer's enable flag is not written back in layer-selection
            // mode.
            if (!layerSelection) {
                parameter.EnableLayer = Layer.Enabled;
            }
        }
    }
}

/// <summary>
/// Fields for dimension text: the first text style is always handled, while the second text, its
/// position and the free text apply only to non-radial dimensions outside layer-selection mode.
/// </summary>
public class StrakonDimensionTextFields {
    public StrakonTextPenSet Text1PenSet;
    public StrakonTextPenSet Text2PenSet;
    public DimensionTextPositionField Text1Position;
    public DimensionAdditionalTextPositionField Text2Position;
    public TextWithTextManagerFieldNew Text;
    public BoolField DiametersymbolBeforeText;
    public BoolField Overlain;
    public bool Radial;

    /// <summary>
    /// Text1's font, pen and height all get the same flag. The | on two bools evaluates both sides
    /// and gives the same result as ||. Together with the inner check, this means Text2 and Text
    /// are configured only when the dimension is not radial and layerSelection is false.
    /// </summary>
    public StrakonDimensionTextFields WithCanBeDisabledManually(bool b, bool layerSelection) {
        Text1PenSet.SetCanBeDisabledManually(b, b, b);
        if (!layerSelection) {
            Text1Position.WithCanBeDisabledManually(b);
        }
        if ((!Radial) | layerSelection) {
            DiametersymbolBeforeText.WithCanBeDisabledManually(b);
            Overlain.WithCanBeDisabledManually(b);
            if (!layerSelection) {
                Text2PenSet.SetCanBeDisabledManually(b, b, b);
                Text2Position.WithCanBeDisabledManually(b);
                Text.WithCanBeDisabledManually(b);
            }
        }
        return this;
    }
    /// <summary>
    /// Unlike WithCanBeDisabledManually, Overlain is set here without regard to Radial or
    /// layerSelection.
    /// </summary>
    public StrakonDimensionTextFields WithEnabled(bool b, bool layerSelection) {
        Overlain.WithEnabled(b);
        Text1PenSet.SetEnabled(b, b, b);
        if (!layerSelection) {
            Text1Position.WithEnabled(b);
        }
        if ((!Radial) | layerSelection) {
            DiametersymbolBeforeText.WithEnabled(b);
            if (!layerSelection) {
                Text2PenSet.SetEnabled(b, b, b);
                Text2Position.WithEnabled(b);
                Text.WithEnabled(b);
            }
        }
        return this;
    }
    /// <summary>
    /// In layer-selection mode only the Text1 style and Overlain are loaded; the positions, the
    /// Text2 style and the free text keep their current values.
    /// </summary>
    public void SetFieldValues(DimensionTextParameter textParameter, bool considerEnabled, bool layerSelection) {
        Text1PenSet.Font.Value = textParameter.Text1Font;
        Text1PenSet.Pen.Value = textParameter.Text1Pen;
        Text1PenSet.Height.Value = textParameter.Text1Height;
        Overlain.Value = textParameter.Overlain;
        if (!layerSelection) {
            Text1Position.Value = textParameter.Text1Position;
            if (!Radial) {
                Text2PenSet.Font.Value = textParameter.Text2Font;
                Text2PenSet.Pen.Value = textParameter.Text2Pen;
                Text2PenSet.Height.Value = textParameter.Text2Height;
                Text2Position.Value = textParameter.Text2Position;
                Text.Value = textParameter.Text;
            }
        }
        // The Text2 and free-text enabled states are copied whenever layerSelection is false,
        // without the Radial check used for their values.
        if (considerEnabled) {
            Text1PenSet.Font.Enabled = textParameter.EnableText1Font;
            Text1PenSet.Pen.Enabled = textParameter.EnableText1Pen;
            Text1PenSet.Height.Enabled = textParameter.EnableText1Height;
            Overlain.Enabled = textParameter.EnableOverlain;
            if (!layerSelection) {
                Text1Position.Enabled = textParameter.EnableText1Position;
                Text2PenSet.Font.Enabled = textParameter.EnableText2Font;
                Text2PenSet.Pen.Enabled = textParameter.EnableText2Pen;
                Text2PenSet.Height.Enabled = textParameter.EnableText2Height;
                Text2Position.Enabled = textParameter.EnableText2Position;
                Text.Enabled = textParameter.EnableText;
            }
            if ((!Radial) | layerSelection) {
                DiametersymbolBeforeText.Enabled = textParameter.EnableDiametersymbolBeforeText;
            }
        }
    }
    /// <summary>
    /// Writes back the same subset that SetFieldValues loads, so parameter members that are not
    /// selected keep their previous values.
    /// </summary>
    public void GetFieldValues(DimensionTextParameter textParameter, bool considerEnabled, bool layerSelection) {
        textParameter.Text1Font = Text1PenSet.Font.Value;
        textParameter.Text1Pen = Text1PenSet.Pen.Value;
        textParameter.Text1Height = Text1PenSet.Height.Value;
        textParameter.Overlain = Overlain.Value;
        if (!layerSelection) {
            textParameter.Text1Position = Text1Position.Value;
            if (!Radial) {
                textParameter.Text2Font = Text2PenSet.Font.Value;
                textParameter.Text2Pen = Text2PenSet.Pen.Value;
                textParameter.Text2Height = Text2PenSet.Height.Value;
                textParameter.Text2Position = Text2Position.Value;
                textParameter.Text = Text.Value;
            }
        }
        if (considerEnabled) {
            textParameter.EnableOverlain = Overlain.Enabled;
            textParameter.EnableText1Font = Text1PenSet.Font.Enabled;
            textParameter.EnableText1Pen = Text1PenSet.Pen.Enabled;
            textParameter.EnableText1Height = Text1PenSet.Height.Enabled;
            if (!layerSelection) {
                textParameter.EnableText1Position = Text1Position.Enabled;
                textParameter.EnableText2Font = Text2PenSet.Font.Enabled;
                textParameter.EnableText2Pen = Text2PenSet.Pen.Enabled;
                textParameter.EnableText2Height = Text2PenSet.Height.Enabled;
                textParameter.EnableText2Position = Text2Position.Enabled;
                textParameter.EnableText = Text.Enabled;
            }
            // Uses the same combined condition as the With methods, so the diameter-symbol flag is
            // written for non-radial dimensions or in layer-selection mode.
            if ((!Radial) | layerSelection) {
                textParameter.EnableDiametersymbolBeforeText = DiametersymbolBeforeText.Enabled;
            }
        }
    }
}
