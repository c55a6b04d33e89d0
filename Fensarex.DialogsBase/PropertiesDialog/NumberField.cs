using System;
using System.Globalization;
using Fensarex.Util;

namespace Fensarex.DialogsBase.PropertiesDialog
{
    /// <summary>
    /// A number kept in Unit and shown in DisplayedUnit with DecimalPlaces places. A range sets a
    /// NumberFieldValidator, which checks the displayed value.
    /// </summary>
    public class NumberField : TypedField<double, NumberField>
    {
        private Unit _unit = Unit.None;
        private Unit _displayedUnit;
        private int _decimalPlaces = 2;
        private double _increment;

        public NumberField(PropertiesCategory category, string label, string help)
            : base(category, label, help)
        {
        }

        public Unit Unit
        {
            get { return _unit; }
            set
            {
                _unit = value;
                Changed = true;
            }
        }

        /// <summary>
        /// Without a displayed unit of its own, the field shows its value in Unit.
        /// </summary>
        public Unit DisplayedUnit
        {
            get { return _displayedUnit ?? _unit; }
            set
            {
                _displayedUnit = value;
                Changed = true;
            }
        }

        public int DecimalPlaces
        {
            get { return _decimalPlaces; }
            set
            {
                _decimalPlaces = value;
                Changed = true;
            }
        }

        public double Increment
        {
            get { return _increment; }
            set { _increment = value; }
        }

        public double MinValue { get; private set; } = double.MinValue;

        public double MaxValue { get; private set; } = double.MaxValue;

        public double ToDisplayedUnit(double value)
        {
            if (Unit != null && DisplayedUnit != null && Unit != DisplayedUnit)
                value = Unit.ConvertTo(DisplayedUnit, value);
            return value;
        }

        public double FromDisplayedUnit(double value)
        {
            if (Unit != null && DisplayedUnit != null && Unit != DisplayedUnit)
                value = DisplayedUnit.ConvertTo(Unit, value);
            return value;
        }

        /// <summary>
        /// The value in the displayed unit, as text with DecimalPlaces places.
        /// </summary>
        public override object GetValueToDisplay()
        {
            return Math.Round(ToDisplayedUnit(Value), DecimalPlaces).ToString("F" + DecimalPlaces, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Takes a number or a text in the displayed unit.
        /// </summary>
        public override void SetFromDisplayedValue(object value)
        {
            double displayed;
            if (value is string)
                displayed = double.Parse((string)value, CultureInfo.CurrentCulture);
            else
                displayed = Convert.ToDouble(value, CultureInfo.CurrentCulture);
            Value = FromDisplayedUnit(displayed);
        }

        /// <summary>
        /// Sets the value when the validator accepts it, or the value the validator corrects it
        /// to. modified tells whether it had to be corrected. Returns false if no valid value
        /// could be set.
        /// </summary>
        public bool SetVerifiedValue(double value, out bool modified)
        {
            modified = false;
            if (Validator == null)
            {
                Value = value;
                return true;
            }
            string input = Math.Round(ToDisplayedUnit(value), DecimalPlaces).ToString("F" + DecimalPlaces, CultureInfo.CurrentCulture);
            if (!Validator.Verify(ref input, null, out modified))
                return false;
            if (modified)
                SetFromDisplayedValue(input);
            else
                Value = value;
            return true;
        }

        public NumberField WithUnit(Unit unit)
        {
            Unit = unit;
            return this;
        }

        public NumberField WithDisplayedUnit(Unit unit)
        {
            DisplayedUnit = unit;
            return this;
        }

        public NumberField WithDecimalPlaces(int decimalPlaces)
        {
            DecimalPlaces = decimalPlaces;
            return this;
        }

        public NumberField WithIncrement(double increment)
        {
            Increment = increment;
            return this;
        }

        /// <summary>
        /// min and max are given in Unit.
        /// </summary>
        public NumberField WithRange(double min, double max)
        {
            MinValue = min;
            MaxValue = max;
            Validator = new NumberFieldValidator(this, min, max);
            return this;
        }
    }
}
