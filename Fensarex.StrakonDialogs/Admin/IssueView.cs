/*
 * Holds a bindable copy of one Issue for display in the admin grid. FromModelToView copies the
 * issue's fields into properties that each raise PropertyChanged, and it parses the two date
 * fields into DateTime values. FromViewToModel writes the values back and turns the dates into
 * dd.MM.yyyy strings, or into empty strings when they are unset. Edits made to a view do not reach
 * its Issue until FromViewToModel is called.
 */
using Fensarex.StrakonInterfaces.BcfData;
using System;
using System.ComponentModel;

namespace Fensarex.StrakonDialogs.Admin
{
    public class IssueView : INotifyPropertyChanged
    {
        /// <summary>
        /// Mirrors Issue.Index; IssueAdminModel matches views to issues by this value.
        /// </summary>
        private int _id;
        private string _title;
        private string _author;
        private string _assignedTo;
        private DateTime _creationDateTime;
        private DateTime _dueDateTime;
        private string _issueType;
        private string _priority;
        private string _status;
        private string _label;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Must be set before either copy method is called, because both dereference it.
        /// </summary>
        public Issue DataSource { get; set;}

        public void FromModelToView()
        {
            this.Id = DataSource.Index;
            this.Title = DataSource.Title;
            this.Author = DataSource.Author;
            this.AssignedTo = DataSource.AssignedTo;
            // A conversion failure is swallowed and leaves CreationDateTime at its previous value.
            // On a fresh view that value is DateTime.MinValue, which CreationDate renders as
            // empty. Convert.ToDateTime parses with the current culture.
            try { this.CreationDateTime = Convert.ToDateTime(DataSource.Date); } catch { }
            try { this.DueDateTime = Convert.ToDateTime(DataSource.DueDate); } catch { }
            this.IssueType = DataSource.Type;
            this.Priority = DataSource.Priority;
            this.Status = DataSource.State;
            this.Label = DataSource.Label;
        }
        public void FromViewToModel()
        {
            this.DataSource.Index = this.Id;
            this.DataSource.Title = this.Title;
            this.DataSource.Author = this.Author;
            this.DataSource.AssignedTo = this.AssignedTo;
            // The date goes back as the formatted CreationDate string, so any time of day parsed
            // from the source is dropped and the text takes the dd.MM.yyyy form.
            this.DataSource.Date = this.CreationDate;
            this.DataSource.DueDate = this.DueDate;
            this.DataSource.Type = this.IssueType;
            this.DataSource.Priority = this.Priority;
            this.DataSource.State = this.Status;
            this.DataSource.Label = this.Label;
        }


        /// <summary>
        /// Raised on every set, even when the new value equals the old one.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public int Id 
        { 
            get => _id;
            set
            {
                _id = value;
                OnPropertyChanged(nameof(Id));
            }
        }
        public string Title 
        { 
            get => _title;
            set
            {
                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }
        public string Author 
        { 
            get => _author;
            set
            {
                _author = value;
                OnPropertyChanged(nameof(Author));
            }
        }
        public string AssignedTo 
        { 
            get => _assignedTo;
            set
            {
                _assignedTo = value;
                OnPropertyChanged(nameof(AssignedTo));
            }
        }
        /// <summary>
        /// Read-only and without its own notification; setting CreationDateTime raises a change
        /// only for CreationDateTime.
        /// </summary>
        public string CreationDate
        {
            get
            {
                // DateTime.MinValue serves as the no-date marker, both as the field default and
                // after a failed parse.
                if(CreationDateTime == DateTime.MinValue)
                {
                    return string.Empty;
                }
                // Day and month are always two digits and the dots are literal, so the ninth day
                // of the first month gives 09.01 followed by the four-digit year.
                return CreationDateTime.ToString("dd.MM.yyyy");
            }
        }
        public DateTime CreationDateTime 
        { 
            get => _creationDateTime;
            set
            {
                _creationDateTime = value;
                OnPropertyChanged(nameof(CreationDateTime));
            }
        }
        /// <summary>
        /// Follows the same empty-or-dd.MM.yyyy rule as CreationDate and feeds Issue.DueDate in
        /// FromViewToModel.
        /// </summary>
        public string DueDate 
        { 
            get
            {
                if (DueDateTime == DateTime.MinValue)
                {
                    return string.Empty;
                }
                return DueDateTime.ToString("dd.MM.yyyy");
            }
        }
        public DateTime DueDateTime 
        { 
            get => _dueDateTime;
            set
            {
                _dueDateTime = value;
                OnPropertyChanged(nameof(DueDateTime));
            }
        }
        public string IssueType 
        { 
            get => _issueType;
            set
            {
                _issueType = value;
                OnPropertyChanged(nameof(IssueType));
            }
        }
        public string Priority 
        { 
            get => _priority;
            set
            {
                _priority = value;
                OnPropertyChanged(nameof(Priority));
            }
        }
        public string Status 
        { 
            get => _status;
            set
            {
                _status = value;
                OnPropertyChanged(nameof(Status));
            }
        }
        public string Label 
        { 
            get => _label;
            set
            {
                _label = value;
                OnPropertyChanged(nameof(Label));
            }
        }

    }
}
