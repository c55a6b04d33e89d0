namespace IsolatedStorageExceptionWorkaround
{
    /// <summary>
    /// Runs the Excel feed. The feed runs in the calling process.
    /// </summary>
    public static class Program
    {
        public static void ExcelFeed(string templateXlsFilename, string dataXmlFilename, string resultXlsFilename, bool showExcel)
        {
            Fensarex.Util.ExcelFeed.FeedExcel(templateXlsFilename, dataXmlFilename, resultXlsFilename, showExcel);
        }
    }
}
