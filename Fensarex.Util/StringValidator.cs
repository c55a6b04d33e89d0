/*
 * Limits free text to a maximum length and can reject blank text. KeyPressAllowed stops typing at
 * the limit, Validate reports text that is too long or blank, and VerifyIntern repairs text that
 * is too long by cutting it.
 */
namespace Fensarex.Util
{
    public class StringValidator : Validator
    {
        private readonly int _maxLength;
        /// <summary>
        /// Starts as true, so the one-argument constructor accepts empty text.
        /// </summary>
        private readonly bool _emptyAllowed = true;

        public StringValidator(int maxLength)
        {
            _maxLength = maxLength;
        }

        public StringValidator(int maxLength, bool emptyAllowed)
        {
            _maxLength = maxLength;
            _emptyAllowed = emptyAllowed;
        }

        /// <summary>
        /// Shared instance with no practical length limit that rejects only blank text.
        /// </summary>
        public static readonly Validator NonEmpty = new StringValidator(int.MaxValue, false);

        public override bool KeyPressAllowed(char key, string input, int selectionStart, int selectionLength)
        {
            if (key <= 31)
                return true;    // control character
            // Typing over a selection replaces it, so the text does not grow: with a limit of 5,
            // "abcde" with two characters selected ends up 4 long.
            if (selectionLength > 0)
                return true;    // selection -> we are replacing it

            return input.Length < _maxLength;
        }

        public override string Validate(string input)
        {
            if (input.Length > _maxLength)
                return string.Format(Strings.TooManyCharacters, _maxLength);
            // Trim makes whitespace-only text such as "   " count as empty.
            if (!_emptyAllowed && input.Trim().Length==0)
                return string.Format(Strings.AtLeastOneCharacterExpected, _maxLength);
            return null;
        }

        public override string Describe { get { return string.Format(Strings.ValidatorDescribe_String, _maxLength); } }

        protected override bool VerifyIntern(ref string input, string defaultValue)
        {
            // truncate string
            if (input.Length > _maxLength)
            {
                input = input.Substring(0, _maxLength);
                return true;
            }
            return false; // should not happen
        }
    }
}
