using System;

namespace Fensarex.Util
{

    /// <summary>
    /// Validator for text boxes containing signed integer (Int32) values.
    /// </summary>
    public class IntegerValidator : Validator
    {
        #region Properties
        /// <summary>
        /// Only the bool constructor sets this; otherwise an empty string reaches Int32.Parse and
        /// gets a FormatException message.
        /// </summary>
        private bool _emptyAllowed;
        protected Int32 _min = Int32.MinValue;
        protected Int32 _max = Int32.MaxValue;

        #endregion

        /// <summary>
        /// Creates a new IntegerValidator with allowed min and max limits.
        /// </summary>
        /// <param name="min">The smallest integer value allowed.</param>
        /// <param name="max">The biggest integer value allowed.</param>
        public IntegerValidator(int min, int max)
        {
            _min = min;
            _max = max;
        }

        /// <summary>
        /// Creates a new IntegerValidator which allows an empty string.
        /// </summary>
        public IntegerValidator(bool emptyAllowed)
            : this(Int32.MinValue, Int32.MaxValue)
        {
            _emptyAllowed = emptyAllowed;
        }

        /// <summary>
        /// Creates a new IntegerValidator without limits.
        /// </summary>
        public IntegerValidator()
            : this(Int32.MinValue, Int32.MaxValue)
        {
        }

        /// <summary>
        /// May be used to limit the set of characters which may be entered in a text box. This implementation allows
        /// digits, control keys and a minus sign if negative values are allowed.
        /// </summary>
        public override bool KeyPressAllowed(char key, string input, int selectionStart, int selectionLength)
        {
            // Minus is accepted only when negative values are in range. Its position is not
            // checked here, and Int32.Parse rejects a misplaced sign. char.IsControl covers 0-31
            // and 127-159.
            return char.IsControl(key) || (key >= '0' && key <= '9') || (key == '-' && _min < 0);
        }

        /// <summary>
        /// Determines whether an input input is valid; the textbox is only updated if this returns true.
        /// </summary>
        /// <returns>null if ok, else an error message describing the problem.</returns>
        public override string Validate(string input)
        {
            if (_emptyAllowed)
            {
                // Checked before parsing because Int32.Parse throws on an empty string.
                if (input == "")
                    return null;
            }
            int val;
            // check that's it's an integer at all
            var msg = IsConvertibleToInteger(input, out val);
            if (msg != null) return msg;
            return IsBetweenMinMax(val, _min, _max, _min, _max);
        }

        /// <summary>
        /// Both bounds are inclusive. The displayed values only feed the message text.
        /// </summary>
        public static string IsBetweenMinMax(int value, int min, int max, int displayedMin, int displayedMax)
        {
            if (value < min)
                return String.Format(Strings.ValueHasToBeGreaterOrEqualTo, displayedMin);
            if (value > max)
                return string.Format(Strings.ValueHasToBeLessOrEqualTo, displayedMax);
            return null;
        }

        public static string IsConvertibleToInteger(string input, out int value)
        {
            // On every failure path the out value stays 0.
            value = 0;
            try
            {
                // Uses the current culture and NumberStyles.Integer: surrounding whitespace and a
                // leading sign are allowed, decimals are not, so "12.0" gives a FormatException.
                value = Int32.Parse(input);
            }
            catch (ArgumentException e)
            {
                // Null input throws ArgumentNullException, which this catch covers, and its
                // message is returned unchanged.
                return e.Message; // pass argument exception message
            }
            catch (FormatException)
            {
                return Strings.EnterOnlyDigits;
            }
            catch (OverflowException)
            {
                // Overflow means the text is outside Int32 entirely, such as "3000000000", so the
                // message quotes the type's limits, not _min and _max.
                return String.Format(Strings.ValueMustBeBetweenMinMax, Int32.MinValue, Int32.MaxValue);
            }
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
            // Parsing as double lets text beyond Int32, such as "9999999999", still be clamped to
            // _max.
            if (!double.TryParse(input, out val))
                return false;
            if (val < _min)
                input = _min.ToString();
            else if (val > _max)
                input = _max.ToString();
            else
                return false;
            return true;
        }

    }
}
