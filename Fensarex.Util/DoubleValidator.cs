using System;
using System.Globalization;

namespace Fensarex.Util
{
    /// <summary>
    /// Validator for text boxes containing floating point (Double) values.
    /// </summary>
    public class DoubleValidator : Validator
    {
        /// <summary>
        /// Only the bool constructor sets this; the other constructors leave it false, so for them
        /// an empty string fails parsing.
        /// </summary>
        private bool _emptyAllowed;
        /// <summary>
        /// The defaults cover the whole double range; every constructor passes through the (min,
        /// max) one, which overwrites both.
        /// </summary>
        protected Double _min = Double.MinValue;
        protected Double _max = Double.MaxValue;

        /// <summary>
        /// Creates a new DoubleValidator.
        /// </summary>
        /// <param name="min">The smallest double value allowed.</param>
        /// <param name="max">The biggest double value allowed.</param>
        public DoubleValidator(double min, double max)
        {
            _min = min;
            _max = max;
        }

        /// <summary>
        /// Creates a new DoubleValidator which allows an empty string.
        /// </summary>
        public DoubleValidator(bool emptyAllowed)
            : this(Double.MinValue, Double.MaxValue)
        {
            _emptyAllowed = emptyAllowed;
        }

        /// <summary>
        /// Creates a new DoubleValidator without any limits.
        /// </summary>
        public DoubleValidator()
            : this(Double.MinValue, Double.MaxValue)
        {
        }

        /// <summary>
        /// May be used to limit the set of characters which may be entered in a text box. This implementation allows
        /// digits, '.', and control characters.
        /// </summary>
        /// <param name="key">Key input event.</param>
        /// <param name="input">Current contents of the text box.</param>
        /// <returns>Whether or not processing of the key event should continue.</returns>
        public override bool KeyPressAllowed(char key, string input, int selectionStart, int selectionLength)
        {
            // Accepts only ASCII digits, '.', and control characters below 32 such as backspace;
            // every other key, including '-' and ',', is refused.
            return key >= '0' && key <= '9' || key == '.' || key <= 31;
        }

        /// <summary>
        /// Determines whether an input input is valid; the textbox is only updated if the method returns true.
        /// </summary>
        /// <returns>null if input is ok, else an error message describing the problem.</returns>
        public override string Validate(string input)
        {
            if (_emptyAllowed)
            {
                // Checked before parsing because TryParse rejects an empty string.
                if (input == "")
                    return null;
            }
            double val;
            // check that's it's a number at all
            var msg = IsConvertibleToDouble(input, out val);
            if (msg != null) return msg;
            // The same limits are used for comparing and for the message text.
            return IsBetweenMinMax(val, _min, _max, _min, _max);
        }

        /// <summary>
        /// Both bounds are inclusive: a value equal to min or max returns null. The displayed
        /// values only go into the message, so a caller can compare against one limit and show
        /// another.
        /// </summary>
        public static string IsBetweenMinMax(double value, double min, double max, double displayedMin, double displayedMax)
        {
            if (value < min)
                return String.Format(Strings.ValueHasToBeGreaterOrEqualTo, displayedMin);
            if (value > max)
                return string.Format(Strings.ValueHasToBeLessOrEqualTo, displayedMax);
            return null;
        }

        public static string IsConvertibleToDouble(string input, out double value)
        {
            // On every failure path the out value stays 0.
            value = 0;
            // With NumberStyles.Float there is no AllowThousands, so TryParse would also reject a
            // comma; this check only returns the same message sooner.
            if (input.IndexOfAny(new char[] { ',' }) != -1)
                return Strings.EnterOnlyDigitsAndOneDecimalPoint; // short cut for the very special case ","
            // The invariant culture fixes '.' as the decimal separator whatever the user's locale.
            // Float allows surrounding whitespace, a sign and an exponent, so "-2e3" parses as
            // -2000.
            if (!Double.TryParse(input, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return Strings.EnterOnlyDigitsAndOneDecimalPoint;
            return null;
        }

        /// <summary>
        /// Describes which input type this validator accepts. May be used as a tool tip.
        /// </summary>
        public override string Describe { get { return String.Format(Strings.ValidatorDescribe_Double, _min, _max); } }

        /// <summary>
        /// Determines whether a (faulty) input could be corrected.
        /// </summary>
        /// <returns>True whether input was modified.</returns>
        protected override bool VerifyIntern(ref string input, string defaultValue)
        {
            double val;
            // Text that cannot be parsed cannot be corrected; false leaves the input unchanged.
            if (!Double.TryParse(input, out val))
                return false;
            // A value below the minimum becomes the minimum's text. Every other parsed value
            // becomes the maximum's text.
            if (val < _min)
                input = _min.ToString();
            else
                input = _max.ToString();
            return true;
        }
    }
}
