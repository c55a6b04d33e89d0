/*
 * Constant English messages for the validators and the Excel tools, usable within this assembly
 * only.
 */
namespace Fensarex.Util
{
    /// <summary>
    /// Texts of the validators and the Excel tools.
    /// </summary>
    internal static class Strings
    {
        internal const string AtLeastOneCharacterExpected = "At least one character expected.";
        internal const string CharactersAfterLeadingNumberNotAllowed = "No characters are allowed after a leading number.";
        internal const string DirectoryNotExists = "Directory does not exist";
        internal const string EnterOnlyDigits = "Please enter digits only.";
        internal const string EnterOnlyDigitsAndOneDecimalPoint = "Please enter digits and at most one decimal point only.";
        /// <summary>
        /// Texts with {0} or {1} are format strings: formatting them with fewer arguments than
        /// placeholders throws a FormatException, while texts without placeholders need no
        /// arguments.
        /// </summary>
        internal const string ExcelColumnNumberInvalid = "Invalid Excel column number {0}.";
        internal const string ExcelColumnNumberTooLarge = "Excel column number {0} is too large.";
        internal const string ExcelNoTargetDocument = "No target document.";
        internal const string IllegalCharacter = "Illegal character: {0}";
        internal const string TooManyCharacters = "Too many characters (at most {0}).";
        /// <summary>
        /// The ValidatorDescribe texts take a validator's limits; for example, {0} = 0 and {1} =
        /// 100 give "Number between 0 and 100".
        /// </summary>
        internal const string ValidatorDescribe_Double = "Number between {0} and {1}";
        internal const string ValidatorDescribe_FileName = "File name of at most {0} characters, without {1}";
        internal const string ValidatorDescribe_String = "Text of at most {0} characters";
        internal const string ValidatorDescribe_Symbol = "Symbol of at most {0} characters ({1})";
        /// <summary>
        /// The lower-bound, upper-bound and range messages take the bound, or both bounds, as {0}
        /// and {1}.
        /// </summary>
        internal const string ValueHasToBeGreaterOrEqualTo = "The value has to be greater than or equal to {0}.";
        internal const string ValueHasToBeLessOrEqualTo = "The value has to be less than or equal to {0}.";
        internal const string ValueMustBeBetweenMinMax = "The value must be between {0} and {1}.";
    }
}
