/*
 * Wraps one FontEntryType as a grid row. FromModelToView copies its PDF font name and Strakon font
 * number into fields, and FromViewToModel writes back only the number, which assumes StrakonFont
 * is already set. The Strakon font name that is shown is derived from the number and never stored.
 */
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using System.ComponentModel;

namespace Fensarex.StrakonDialogs
{
    public class PdfTranslationFileFontView : INotifyPropertyChanged
    {
        public FontEntryType DataSource { set; get; }

        private int _id;
        private string _pdfFontName;
        private int _assignedStrakonFontNumber;

        public int Id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
                OnPropertyChanged("Id");
            }
        }

        

        public string PdfFontName
        {
            get
            {
                return _pdfFontName;
            }

            set
            {
                _pdfFontName = value;
                OnPropertyChanged("PdfFontName");
            }
        }

        /// <summary>
        /// Strakon.GetFont recomputes this on each read, which is why the number setter raises the
        /// change for this name rather than for itself.
        /// </summary>
        public string AssignedStrakonFontName
        {
            get { return Strakon.GetFont(_assignedStrakonFontNumber); }
        }

        /// <summary>
        /// Hidden from data binding, so only code such as the font picker handler changes it.
        /// </summary>
        [Browsable(false)]
        public int AssignedStrakonFontNumber
        {
            get
            {
                return _assignedStrakonFontNumber;
            }

            set
            {
                _assignedStrakonFontNumber = value;
                OnPropertyChanged("AssignedStrakonFontName");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChangedEventArgs args = new PropertyChangedEventArgs(propertyName);
                PropertyChanged(this, args);
            }
        }

        public void FromViewToModel()
        {
            if (DataSource == null) return;

            DataSource.StrakonFont.Number = _assignedStrakonFontNumber;
        }

        /// <summary>
        /// Assigns fields rather than properties, so no PropertyChanged fires; PdfFont and
        /// StrakonFont must be non-null.
        /// </summary>
        public void FromModelToView()
        {
            if (DataSource == null) return;

            _pdfFontName = DataSource.PdfFont.Name;
            _assignedStrakonFontNumber = DataSource.StrakonFont.Number;
        }
    }
}
