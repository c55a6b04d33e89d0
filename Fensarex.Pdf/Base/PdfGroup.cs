/*
 * Describes one layer: a fixed name, a caption that falls back to that name, an Enabled switch and
 * an optional owning group set from outside.
 */
namespace Fensarex.Pdf.Base
{
    /// <summary>
    /// Class representig group (layer) objects - arranged documents in page by some condition
    /// </summary>
    public class PdfGroup
    {
        #region FIELDS
        private string _name;
        private string _caption;
        private PdfGroup _owner;
        private PdfGroupCollection _groups;
        #endregion

        #region PROPERTIES
        public bool Enabled { get; set; }
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// A new group starts enabled, with an empty child collection and no caption or owner.
        /// </summary>
        public PdfGroup(string name)
        {
            _name = name;
            _groups = new PdfGroupCollection();
            Enabled = true;
        }
        #endregion

        #region METHODS
        public string GetName()
        {
            return _name;
        }

        /// <summary>
        /// An empty caption counts as unset, so SetCaption("") shows the name again.
        /// </summary>
        public string GetCaption()
        {
            if (!string.IsNullOrEmpty(_caption))
                return _caption;

            return _name;
        }

        public void SetCaption(string caption)
        {
            _caption = caption;
        }

        public PdfGroup GetOwner()
        {
            return _owner;
        }

        public void SetOwner(PdfGroup owner)
        {
            _owner = owner;
        }
        #endregion
    }
}
