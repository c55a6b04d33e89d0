namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Kinds of text content, as TextData.Type holds them.
    /// </summary>
    public static class RichTextLexer
    {
        /// <summary>Rtf is the type the rich text editor writes (RtfEditor's RtfTextType).</summary>
        public enum StreamType
        {
            Rtf = 1
        }
    }
}
