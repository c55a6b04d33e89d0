/*
 * Exposes static delegate slots for mapping translation and page-index selection, and each one
 * stays null until a handler is assigned.
 */
namespace Fensarex.StrakonUtil
{
    public static class PdfMappingBroker
    {
        public delegate bool MappingTranslator(PdfStrakonMapType psMap);

        public static MappingTranslator TranslateMapping = null;

        public delegate void PageIndexSelector(int pagesCount, out int pageIndex);

        public static PageIndexSelector SelectPageIndex = null;
    }
}
