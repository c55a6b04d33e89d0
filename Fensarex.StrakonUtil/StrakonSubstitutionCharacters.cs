namespace Fensarex.StrakonUtil
{
    /// <summary>
    /// The characters that mark formatting in a Strakon text, inserted by Ctrl+Alt+O, U, D, N and B
    /// in the text fields (the same characters the text manager fields map those keys to).
    /// </summary>
    public static class StrakonSubstitutionCharacters
    {
        public const string SuperScript = "●";
        public const string SubScript = "▫";
        public const string Diameter = "ø";
        public const string PlainText = "□";
        public const string LineBreak = "◊";
    }
}
