using System.Collections.Generic;

namespace Fensarex.Pdf.Base
{
    /// <summary>
    /// Class for collection of pages (<see cref="PdfPage"/>)
    /// </summary>
    public class PdfPageCollection
    {
        /// <summary>
        /// Основная коллекция всех страниц
        /// </summary>
        private List<PdfPage> _pages;

        /// <summary>
        /// Constructor
        /// </summary>
        public PdfPageCollection()
        {
            _pages = new List<PdfPage>();
        }

        /// <summary>
        /// Add a page at the end of collection
        /// </summary>
        /// <param name="page">pdf document page</param>
        /// <returns>total of pages in collection</returns>
        public int AddPage(PdfPage page)
        {
            _pages.Add(page);
            return _pages.Count;
        }

        /// <summary>
        /// Add a page at a particular position in the collection
        /// </summary>
        /// <param name="index">Position in the collection where the page is to be inserted</param>
        /// <param name="page">pdf document page</param>
        /// <returns>total of pages in collection</returns>
        public int InsertPage(int index, PdfPage page)
        {
            _pages.Insert(index, page);
            return _pages.Count;
        }

        /// <summary>
        /// Page by index
        /// </summary>
        /// <param name="index">index</param>
        public PdfPage PageAt(int index)
        {
            return _pages[index];
        }

        /// <summary>
        /// Remove page from collection by index
        /// </summary>
        /// <param name="index">index</param>
        /// <returns>1-Success, otherwise 0</returns>
        public int RemoveAt(int index)
        {
            int count = _pages.Count;
            // As in PdfGroupCollection, a negative index throws here, while an index that is too
            // large returns 0.
            if (count <= index)
                return 0;

            _pages.RemoveAt(index);
            if (count > _pages.Count)
                return 1;
            return 0;
        }

        public int Clear()
        {
            _pages.Clear();
            if (_pages.Count == 0)
                return 1;
            return 0;
        }

        public int GetCount()
        {
            return _pages.Count;
        }

        /// <summary>
        /// Deep copy: every page is copied by the PdfPage.Clone defined in the other part of this
        /// partial class.
        /// </summary>
        public PdfPageCollection Clone()
        {
            PdfPageCollection pages = new PdfPageCollection();
            foreach (PdfPage page in _pages)
            {
                pages._pages.Add(page.Clone());
            }
            return pages;
        }
    }
}
