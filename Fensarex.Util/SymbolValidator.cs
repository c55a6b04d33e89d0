using System;
using System.Text;

namespace Fensarex.Util
{
    /// <summary>
    /// A symbol is either all digits or a run of ASCII letters, digits, '_', '-' and '+' that does
    /// not start with a digit.
    /// </summary>
    public class SymbolValidator : Validator
    {
        private readonly int _maxLength;
        /// <summary>
        /// False with the one-argument constructor, so empty input is rejected by default.
        /// </summary>
        private readonly bool _emptyAllowed;

        public SymbolValidator(int maxLength)
        {
            _maxLength = maxLength;
        }

        public SymbolValidator(int maxLength, bool emptyAllowed)
        {
            _maxLength = maxLength;
            _emptyAllowed = emptyAllowed;
        }

        /// <summary>
        /// ASCII ranges only; accented letters and control characters are never allowed.
        /// </summary>
        bool allowedKey(char key)
        {
            return (key >= 'a' && key <= 'z') || (key >= 'A' && key <= 'Z') || (key >= '0' && key <= '9') 
                || (key == '_') || (key == '-') || (key == '+'); // '+' added since we have a big number of connectors now
        }

        bool KeyPressAllowed(char key, string input)
        {
            if (input.Length >= _maxLength)
                return false;
            return allowedKey(key);
        }

        public override bool KeyPressAllowed(char key, string input, int selectionStart, int selectionLength)
        {
            if (KeyPressAllowed(key, input))
            {
                if (key >= '0' && key <= '9')
                {
                    // if there is any char before the insert index, we can insert it
                    for (int i = 0; i < selectionStart; i++)
                    {
                        if (input[i]>='0' || input[i]<='9') return true;
                    }
                    // if all chars before the insert index are digits, then all the chars after it need to be digits too
                    for (int i = selectionStart; i < input.Length; i++ )
                    {
                        // A digit in front of text with any non-digit would make the symbol start
                        // with a digit, so it is refused.
                        if (!(input[i] >= '0' && input[i] <= '9')) return false;
                    }
                    return true;
                }
                else
                {
                    // When the text starts with a digit it must stay all digits, so a non-digit
                    // typed after position 0 is refused. At position 0 it becomes the new first
                    // character and is accepted.
                    if (selectionStart > 0 && input.Length>0)
                    {
                        if (input[0] >= '0' && input[0] <= '9')
                            return false;  // numbers as the first char are not allowed, so we allow it only if we are inserting before
                    }
                    return true;
                }
            }
            return false;
        }

        public override string Validate(string input)
        {
            if (input.Length > _maxLength)
                return string.Format(Strings.TooManyCharacters, _maxLength);
            if (!_emptyAllowed && input.Length==0)
                return Strings.AtLeastOneCharacterExpected;
            // check leading digits
            var i = 0;
            // Counts leading digits: "123" gives 3, "12ab" gives 2, "ab1" gives 0.
            foreach (var c in input)
            {
                if (c < '0' || c > '9') break;
                i++;
            }
            // Digit-only input passes, and so does empty input, since i is 0 and the length is 0.
            if (i == input.Length)
                return null;
            if (i > 0)
                return Strings.CharactersAfterLeadingNumberNotAllowed;
            // No leading digits here, so every character must be an allowed key.
            for (; i < input.Length; i++)
            {
                if (!allowedKey(input[i]))
                    return String.Format(Strings.IllegalCharacter, input[i]);
            }
            return null;
        }

        public override string Describe { get { return string.Format(Strings.ValidatorDescribe_Symbol, _maxLength, "A-Z, a-z, 0-9, '+', '-', '_'"); } }

        protected override bool VerifyIntern(ref string input, string defaultValue)
        {
            // truncate string
            var str = input.Length > _maxLength ? input.Substring(0, _maxLength) : input;
            StringBuilder sb = new StringBuilder("");
            // The first character decides the form that is kept: "12a3" becomes "123" and "a b!"
            // becomes "ab".
            if (str.Length > 0 && str[0] >= '0' && str[0] <= '9')
            {
                // first char was a digit, we are therefore allowing digits only
                foreach (var c in str)
                {
                    if (c >= '0' && c <= '9')
                        sb.Append(c);
                }
            }
            else
            {
                foreach (var c in str)
                {
                    if (allowedKey(c))
                        sb.Append(c);
                }
            }
            // If nothing survives filtering, false leaves the input unchanged.
            if (sb.Length > 0)
            {
                input = sb.ToString();
                return true;
            }
            return false;
        }

    }
}
