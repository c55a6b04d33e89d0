/*
 * Wraps a BCF Comment for data binding, raising PropertyChanged on edits and copying text, author
 * and date to and from the model on request. The model stores its date as a string, while the view
 * keeps a DateTime and shows it as a dd.MM.yyyy Date.
 */
using System;
using System.ComponentModel;
using Fensarex.StrakonInterfaces.BcfData;

namespace Fensarex.StrakonDialogs
{
    public class BcfCommentView : INotifyPropertyChanged
    {
        private string _text;
        private string _author;
        private DateTime _dateTime;
        public Fensarex.StrakonInterfaces.BcfData.Comment DataSource { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A new comment starts dated now, with the author taken from the UNAME environment
        /// variable, which is null if that variable is not set.
        /// </summary>
        public BcfCommentView()
        {
            _dateTime = DateTime.Now;
            _author = System.Environment.GetEnvironmentVariable("UNAME");
        }

        public BcfCommentView(Comment dataSource)
        {
            DataSource = dataSource;
            FromModelToView();
        }

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                OnPropertyChanged("Text");
            }
        }

        public string Author
        {
            get { return _author; }
            set
            {
                _author = value;
                OnPropertyChanged("Author");
            }
        }

        public DateTime DateTime
        {
            get { return _dateTime; }
            set
            {
                _dateTime = value;
                // Raises Date, the formatted property, rather than DateTime.
                OnPropertyChanged("Date");
            }
        }

        public string Date
        {
            get
            {
                return DateTime.ToString("dd.MM.yyyy");
            }
        }

        void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public void FromViewToModel()
        {
            if (DataSource == null)
            {
                return;
            }
            DataSource.Text = Text;
            DataSource.Author = Author;
            // The "s" format writes a sortable yyyy-MM-ddTHH:mm:ss string without a time zone.
            DataSource.Date = DateTime.ToString("s");
        }

        public void FromModelToView()
        {
            if (DataSource == null)
            {
                return;
            }
            Text = DataSource.Text;
            Author = DataSource.Author;
            // Convert.ToDateTime gives DateTime.MinValue for a null date and throws
            // FormatException for text it cannot parse.
            DateTime = Convert.ToDateTime(DataSource.Date);
        }
    }
}
