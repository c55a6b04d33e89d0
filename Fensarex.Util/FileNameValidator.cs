namespace Fensarex.Util
{
    /// <summary>
    /// Validator for text boxes containing file names.
    /// </summary>
    public class FileNameValidator : Validator
    {
        /// <summary>
        /// The key filter and Validate share this cap.
        /// </summary>
        private const int MaxLength = 252; // windows limitation: 252
        /// <summary>
        /// Characters not allowed in a file name. Both path separators are included, so only a bare
        /// name passes, never a path.
        /// </summary>
        private const string BadChars = "\\/:*?\"<>|";

        /// <summary>
        /// May be used to limit the set of characters which may be entered in a text box. Only allows legal file name characters.
        /// </summary>
        public override bool KeyPressAllowed(char key, string input, int selectionStart, int selectionLength)
        {
            // Control characters always pass, so backspace and clipboard shortcuts still work once
            // the length cap is reached.
            if (key <= 31)
                return true; // CTRL-key

            // A printable key is refused once the text holds MaxLength characters, even if a
            // selection would be replaced.
            return input.Length < MaxLength && BadChars.IndexOf(key) == -1;
        }

        /// <summary>
        /// Determines whether an input input is valid; the textbox is only updated if this returns true.
        /// </summary>
        /// <returns>null if ok, else an error message describing the problem.</returns>
        public override string Validate(string input)
        {
            // Characters are checked before length, so text with both problems reports the illegal
            // character.
            if (input.IndexOfAny(BadChars.ToCharArray()) != -1)
                return string.Format(Strings.IllegalCharacter, BadChars);
            if (input.Length > MaxLength)
                return string.Format(Strings.TooManyCharacters, MaxLength);
            return null;
        }

        /// <summary>
        /// Describes which input type this validator accepts. May be used as a tool tip.
        /// </summary>
        public override string Describe { get { return string.Format(Strings.ValidatorDescribe_FileName, MaxLength, BadChars); } }

        protected override bool VerifyIntern(ref string input, string defaultValue)
        {
            // No automatic correction: Verify succeeds only when a default value is given.
            return false;
        }
    }
}
