using System;

namespace Fensarex.Pdf.Base
{
    /// <summary>
    /// Hundreds digit: paper size. Last digit: 1 portrait, 2 landscape. Sizes are given in
    /// PDFPageSize.PageFormatsToSize.
    /// </summary>
    public enum PageFormats
    {
        LETTER_PORTRAIT = 101,
        LETTER_LANDSCAPE = 102,
        LEGAL_PORTRAIT = 201,
        LEGAL_LANDSCAPE = 202,
        A3_PORTRAIT = 301,
        A3_LANDSCAPE = 302,
        A4_PORTRAIT = 401,
        A4_LANDSCAPE = 402,
        A5_PORTRAIT = 501,
        A5_LANDSCAPE = 502,
        B4_PORTRAIT = 601,
        B4_LANDSCAPE = 602,
        B5_PORTRAIT = 701,
        B5_LANDSCAPE = 702,
        EXECUTIVE_PORTRAIT = 801,
        EXECUTIVE_LANDSCAPE = 802,
        US4x6 = 901,
        US6x4 = 902,
        US4x8 = 1001,
        US8x4 = 1002,
        US5x7 = 1101,
        US7x5 = 1102,
        COMM10_PORTRAIT = 1201,
        COMM10_LANDSCAPE = 1202,
        USER_DEFINED = 1300,
    }

    /// <summary>
    /// Library-independent PDF document model. Subclasses wrap a concrete library document in
    /// _pXDoc and keep _pages and _layers matched to it.
    /// </summary>
    public abstract class PdfDocument : IDisposable
    {
        /// ==================================DATA=========================================

        /// Object of all pages
        protected PdfPageCollection _pages;

        /// Object of all layers
        protected PdfGroupCollection _layers;

        /// External document in format of external library (PDFSharp as example)
        protected object _pXDoc;
        /// <summary>
        /// Scale factor applied by SetMag; it is only stored here.
        /// </summary>
        protected double _mag;

        /// ==================================METHODS=========================================

        /// <summary>
        /// Standard method for object destructor interface IDisposable
        /// </summary>
        public abstract void Dispose();

        /// <summary>
        /// Save pdf document to local file. All metadata from current documet will saved.
        /// </summary>
        /// <param name="fullFileName">full file name of output file</param>
        public abstract int Save(string fullFileName);

        /// <summary>
        /// Open a pdf document from the local file
        /// </summary>
        /// <param name="fullFileName">full file name of output file</param>
        public abstract int LoadFromFile(string fullFileName);

        /// <summary>
        /// Add a new page at the end all pages
        /// </summary>
        /// <param name="width">width of page in points (1 point = 0.3528 mm)</param>
        /// <param name="height">height of page in points (1 point = 0.3528 mm)</param>
        /// <param name="userUnit">multiplication factor (1 UserUnit = 1/72 inch)</param>
        public abstract int AddNewPage(double width, double height, int userUnit = 1);

        /// <summary>
        /// Add a new page as the page by index
        /// </summary>
        /// <param name="index">index where page will be added</param>
        /// <param name="width">width of page in points (1 point = 0.3528 mm)</param>
        /// <param name="height">height of page in points (1 point = 0.3528 mm)</param>
        /// <param name="userUnit">multiplication factor (1 UserUnit = 1/72 inch)</param>
        public abstract int InsertNewPage(int index, double width, double height, int userUnit = 1);

        /// <summary>
        /// Remove a page by index
        /// </summary>
        /// <param name="index">index of page for deleting</param>
        public abstract int RemovePage(int index);

        /// <summary>
        /// Clear all from pdf document.
        /// </summary>
        public abstract int Clear();
        /// <summary>
        /// Integration 3D modeling environment Strakon 3D into PDF document
        /// </summary>
        /// <param name="m3dFullFileName">path of *.m3d file</param>
        /// <param name="pageIndex">the index page where 3D model will be shown</param>
        /// <param name="viewName">Given name of view description in 3d-file (file of 3D model)</param>
        /// <param name="viewSchema">Given schema of view description in 3d-file (file of 3D model)</param>
        /// <param name="projType">Projection type of model viewing (perspective or parallel projection)</param>
        /// <param name="frameBackground">RGB-compound of color frame background of 3D model area</param>
        /// <param name="frame">rectangle frame where 3D model will be shown</param>
        /// <param name="coo">coordinate of target point of view (look at...)</param>
        /// <param name="c2c">Vector "camera to corner" Strakon view parameters</param>
        /// <param name="roo">rotation of object around eye-coordinates axis z (depth axis)</param>
        /// <param name="roll">rotation of object around eye-coordinates axis у (angle of view in the vertical plane)</param>
        public abstract int Put3dViewToPage(string m3dFullFileName, int pageIndex, string viewName, string viewSchema, int projType, float[] frameBackground, object frame, object coo, object c2c, double roo, double roll);

        /// <summary>
        /// Returns a new PdfDocument of the same abstraction.
        /// </summary>
        public abstract PdfDocument Clone();

        public abstract void SetInfoAttributes(string title, string creator, string author, string subject, string keywords, string producer);
        public abstract void GetInfoAttributes(out string title, out string creator, out string author, out string subject, out string keywords, out string producer);

        public abstract int TestMethod1(object p1, object p2, object p3, object p4, object p5);

        public abstract void SetMag(double value);

        /// <summary>
        /// Realization of Abstract factory pattern.
        /// </summary>
        protected abstract int CreateXPdfDocument();

        /// <summary>
        /// Whether Save also writes metadata; it is up to the subclass to honour it.
        /// </summary>
        public virtual bool WithMetadata { get; set; }
        public int GetPagesCount()
        {
            // _pages is never set in this class; a subclass must create it before these calls are
            // made.
            return _pages.GetCount();
        }
        public PdfPage PageAt(int pageIndex)
        {
            return _pages.PageAt(pageIndex);
        }
    }
}
