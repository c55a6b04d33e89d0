using System;
using System.Collections.Generic;

namespace Fensarex.Util
{
    /// <summary>
    /// A unit of measurement: its abbreviation, its kind and its factor to the base unit of the kind
    /// (metre, square metre, cubic metre, kilogramm, degree, pixel per metre, euro). Values of the
    /// same kind convert through the factors.
    /// </summary>
    public class Unit
    {
        private static readonly List<Unit> _units = new List<Unit>();

        public static readonly Unit None = Known(new Unit("", UnitKind.None, 1.0));

        public static readonly Unit Millimeter = Known(new Unit("mm", UnitKind.Length, 0.001));
        public static readonly Unit Centimeter = Known(new Unit("cm", UnitKind.Length, 0.01));
        public static readonly Unit Meter = Known(new Unit("m", UnitKind.Length, 1.0));
        public static readonly Unit Inch = Known(new Unit("inch", UnitKind.Length, 0.0254));
        public static readonly Unit Foot = Known(new Unit("foot", UnitKind.Length, 0.3048));
        public static readonly Unit Yard = Known(new Unit("yard", UnitKind.Length, 0.9144));

        public static readonly Unit Degree = Known(new Unit("°", UnitKind.Angle, 1.0));

        public static readonly Unit SquareCentimeter = Known(new Unit("cm²", UnitKind.Area, 0.0001));
        public static readonly Unit SquareMeter = Known(new Unit("m²", UnitKind.Area, 1.0));
        public static readonly Unit SquareCentimeterPerMeter = Known(new Unit("cm²/m", UnitKind.AreaPerLength, 0.0001));

        public static readonly Unit CubicCentimeter = Known(new Unit("cm³", UnitKind.Volume, 0.000001));
        public static readonly Unit CubicMeter = Known(new Unit("m³", UnitKind.Volume, 1.0));

        public static readonly Unit Kilogramm = Known(new Unit("kg", UnitKind.Weight, 1.0));
        public static readonly Unit Tonne = Known(new Unit("t", UnitKind.Weight, 1000.0));
        public static readonly Unit KilogrammPerSquareMeter = Known(new Unit("kg/m²", UnitKind.WeightPerArea, 1.0));
        public static readonly Unit KilogrammPerCubicMeter = Known(new Unit("kg/m³", UnitKind.WeightPerVolume, 1.0));

        public static readonly Unit EuroPerKilogramm = Known(new Unit("€/kg", UnitKind.Euro, 1.0));
        public static readonly Unit EuroPerItem = Known(new Unit("€/Stk", UnitKind.Euro, 1.0));
        public static readonly Unit EuroPerBending = Known(new Unit("€/Biegung", UnitKind.Euro, 1.0));

        public static readonly Unit PixelPerCentimeter = Known(new Unit("px/cm", UnitKind.Resolution, 100.0));
        public static readonly Unit PixelPerInch = Known(new Unit("dpi", UnitKind.Resolution, 1.0 / 0.0254));

        /// <summary>
        /// The date that stands for "no date".
        /// </summary>
        public static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1);

        private readonly string _abbreviation;
        private readonly UnitKind _kind;
        private readonly double _factor;

        public Unit(string abbreviation, UnitKind kind, double factor)
        {
            _abbreviation = abbreviation;
            _kind = kind;
            _factor = factor;
        }

        private static Unit Known(Unit unit)
        {
            _units.Add(unit);
            return unit;
        }

        public string Abbreviation { get { return _abbreviation; } }

        /// <summary>
        /// The predefined unit with this abbreviation, or null.
        /// </summary>
        public static Unit ByAbbreviation(string abbreviation)
        {
            foreach (Unit unit in _units)
            {
                if (unit._abbreviation == abbreviation)
                    return unit;
            }
            return null;
        }

        /// <summary>
        /// Appends the abbreviation in brackets to a label, e.g. "Length [cm]".
        /// </summary>
        public static string AddAbbreviation(string label, string abbreviation)
        {
            if (string.IsNullOrEmpty(abbreviation))
                return label;
            return label + (label.EndsWith(" ") ? "[" : " [") + abbreviation + "]";
        }

        public string AddAbbreviation(string label)
        {
            return AddAbbreviation(label, _abbreviation);
        }

        /// <summary>
        /// Converts a value given in this unit into the target unit.
        /// </summary>
        public double ConvertTo(Unit target, double value)
        {
            return value * _factor / target._factor;
        }

        /// <summary>
        /// Converts a value given in this unit into the target unit and rounds it there to the
        /// precision of the precision unit.
        /// </summary>
        public double ConvertToAndRound(double value, Unit target, Unit precision)
        {
            return Math.Round(ConvertTo(target, value), target.GetDecimalPlacesForPrecisionOf(precision));
        }

        /// <summary>
        /// Rounds a value given in this unit to the precision of the precision unit, then converts
        /// it into the target unit.
        /// </summary>
        public double RoundAndConvertTo(double value, Unit target, Unit precision)
        {
            return ConvertTo(target, Math.Round(value, GetDecimalPlacesForPrecisionOf(precision)));
        }

        /// <summary>
        /// How many decimal places a value in this unit needs to show one step of the precision
        /// unit, e.g. 1 for cm with mm precision, 3 for m.
        /// </summary>
        public int GetDecimalPlacesForPrecisionOf(Unit precision)
        {
            double step = precision.ConvertTo(this, 1.0);
            return Math.Max(0, (int)Math.Ceiling(-Math.Log10(step) - 1e-9));
        }
    }
}
