namespace Fensarex.Util
{
    /// <summary>
    /// Common interface for text box validators. Can be derived from System.Windows.Controls.ValidationRule as well.
    /// </summary>
    public abstract class Validator
    {
        /// <summary>
        /// May be used to limit the set of characters which may be entered in a text box.
        /// </summary>
        /// <param name="key">Key input event.</param>
        /// <param name="input">Current contents of the text box.</param>
        /// <returns>Whether or not processing of the key event should continue.</returns>
        public abstract bool KeyPressAllowed(char key, string input, int selectionStart, int selectionLength);

        /// <summary>
        /// Determines whether an input input is valid; the textbox is only updated if this returns true.
        /// </summary>
        /// <returns>null if ok, else an error message describing the problem.</returns>
        public abstract string Validate(string input);

        /// <summary>
        /// Describes which input type this validator accepts. May be used as a tool tip.
        /// </summary>
        public abstract string Describe { get; }

        /// <summary>
        /// Determines whether a (faulty) input could be corrected.
        /// </summary>
        /// <returns>True whether input was modified.</returns>
        protected abstract bool VerifyIntern(ref string input, string defaultValue);

        /// <summary>
        /// Determines whether an input input is valid; the textbox is only updated if this returns true.
        /// </summary>
        /// <returns>true if ok, else false.</returns>
        public bool IsValid(string input)
        {
            // Valid exactly when Validate produces no message.
            return Validate(input) == null;
        }

        /// <summary>
        /// Determines whether a (faulty) input could be corrected.
        /// </summary>
        /// <param name="wasOuterLimit">Whether verification had to correct the input, e. g. because the value was out of range.</param>
        /// <returns>True, if corrected input is valid.</returns>
        public bool Verify(ref string input, string defaultValue, out bool wasOuterLimit)
        {
            // Valid input is returned unchanged, and wasOuterLimit is false.
            if (IsValid(input))
            {
                wasOuterLimit = false;
                return true;
            }
            // Set for any invalid input, even when the correction below fails.
            wasOuterLimit = true;
            // correction possible, use default value
            if (defaultValue != null)
            {
                // A non-null default takes priority over subclass correction and is not itself
                // validated.
                input = defaultValue;
                return true;
            }

            // Returns the subclass answer; the corrected text is not run through Validate again.
            return VerifyIntern(ref input, defaultValue);

        }

    }
}
