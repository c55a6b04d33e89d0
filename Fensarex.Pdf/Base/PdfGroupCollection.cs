/*
 * Keeps PdfGroup objects in insertion order behind index-based calls that return the new count or
 * a 1/0 status code.
 */
using System.Collections.Generic;

namespace Fensarex.Pdf.Base
{
    public class PdfGroupCollection
    {
        private List<PdfGroup> _groups;

        public PdfGroupCollection()
        {
            _groups = new List<PdfGroup>();
        }

        /// <summary>
        /// Null and duplicate groups are stored as given.
        /// </summary>
        public int AddGroup(PdfGroup group)
        {
            _groups.Add(group);
            return _groups.Count;
        }

        public int InsertGroup(int index, PdfGroup group)
        {
            _groups.Insert(index, group);
            return _groups.Count;
        }

        public PdfGroup GroupAt(int index)
        {
            return _groups[index];
        }

        /// <summary>
        /// Returns 0 without change when index is at or past the end; a negative index passes this
        /// check and List.RemoveAt throws ArgumentOutOfRangeException.
        /// </summary>
        public int RemoveAt(int index)
        {
            int count = _groups.Count;
            if (count <= index)
                return 0;

            _groups.RemoveAt(index);
            if (count > _groups.Count)
                return 1;
            return 0;
        }

        public int Clear()
        {
            _groups.Clear();
            if (_groups.Count == 0)
                return 1;
            return 0;
        }

        public int GetCount()
        {
            return _groups.Count;
        }
    }
}
