/*
 * Wraps one StackData as an editable row for the admin dialog, keeping its own copy of each value
 * and raising PropertyChanged whenever a property is set. Numbers are held as doubles but exposed
 * as strings, formatted with two decimals and parsed back when set. FromModelToView loads the copy
 * from DataSource, and FromViewToModel writes it back. StackAdminModel calls FromViewToModel only
 * when saving, so edits reach the StackData objects only at that point.
 */
using System;
using System.ComponentModel;

namespace Fensarex.StrakonDialogs.Admin
{
    internal class StackDataView : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Null for rows created with the parameterless constructor; StackAdminModel.SaveDates
        /// assigns one before copying the values back.
        /// </summary>
        public StackData DataSource { get; set; }
        private string _name;
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                _name = value;
                this.OnPropertyChanged("Name");
            }
        }

        private double _stackLength;
        /// <summary>
        /// Shown with format F2 in the current culture, so 12.5 becomes "12.50". On set, text that
        /// double.TryParse rejects, such as "abc", stores 0 and reads back as "0.00". The other
        /// numeric properties follow the same rule.
        /// </summary>
        public string StackLength
        {
            get 
            {
                return _stackLength.ToString("F2");
            }
            set
            {
                // PropertyChanged is raised whether or not the parse succeeded.
                double.TryParse(value, out _stackLength);
                
                this.OnPropertyChanged("StackLength");
            }
        }

        private double _stackWidth;

        public string StackWidth
        {
            get
            {
                return _stackWidth.ToString("F2");
            }
            set
            {
                double.TryParse(value, out _stackWidth);

                this.OnPropertyChanged("StackWidth");
            }
        }

        private double _stackHeight;
        public string StackHeight
        {
            get
            {
                return _stackHeight.ToString("F2");
            }
            set
            {
                double.TryParse(value, out _stackHeight);

                this.OnPropertyChanged("StackHeight");
            }
        }

        private StackTypeEnum _type;
        public string Type
        {
            get
            {
                if ( _type == null ) 
                {
                    _type = StackTypeEnum.STANDARD_STACK;
                }
                return this._type.ToString();
            }
            set
            {
                StackTypeEnum result;
                // Text that does not parse as a StackTypeEnum falls back to STANDARD_STACK.
                _type = StackTypeEnum.TryParse(value, out result) ? result : StackTypeEnum.STANDARD_STACK;
                this.OnPropertyChanged("Type");
            }
        }

        private double _maxWeight;

        public string MaxWeight
        {
            get
            {
                return _maxWeight.ToString("F2");
            }
            set
            {
                double.TryParse(value, out _maxWeight);

                this.OnPropertyChanged("MaxWeight");
            }
        }

        private double _spaceBetweenStackable;

        public string SpaceBetweenStackable
        {
            get
            {
                return _spaceBetweenStackable.ToString("F2");
            }
            set
            {
                double.TryParse(value, out _spaceBetweenStackable);

                this.OnPropertyChanged("SpaceBetweenStackable");
            }
        }

        private double _spaceToOuter;
        public string SpaceToOuter
        {
            get
            {
                return _spaceToOuter.ToString("F2");
            }
            set
            {
                double.TryParse(value, out _spaceToOuter);

                this.OnPropertyChanged("SpaceToOuter");
            }
        }

        /// <summary>
        /// Defaults for a row added in the dialog: the name Strings.New and the standard type. No
        /// DataSource is set yet, which is how SaveDates recognises the row as new.
        /// </summary>
        public StackDataView()
        {
            _name = Strings.New;
            _type = StackTypeEnum.STANDARD_STACK;
        }
        public StackDataView(StackData dataSource)
        {
            this.DataSource = dataSource;
            FromModelToView();
        }

        /// <summary>
        /// Skips raising the event when no handler is subscribed.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Writes the backing fields directly, so no PropertyChanged events are raised. DataSource
        /// must be set before calling.
        /// </summary>
        public void FromModelToView()
        {
            this._name = DataSource.Name;
            this._stackLength = DataSource.StackLength;
            this._stackWidth = DataSource.StackWidth;
            this._stackHeight = DataSource.StackHeight;
            this._type = DataSource.Type;
            this._maxWeight = DataSource.MaxWeight;
            this._spaceBetweenStackable = DataSource.SpaceBetweenStackable;
            this._spaceToOuter = DataSource.SpaceToOuter;
        }

        /// <summary>
        /// Requires a non-null DataSource and overwrites all of its values with this row's copy.
        /// </summary>
        public void FromViewToModel()
        {
            this.DataSource.Name =  this._name;
            this.DataSource.StackLength = _stackLength;
            this.DataSource.StackWidth = _stackWidth;
            this.DataSource.StackHeight = _stackHeight;
            this.DataSource.Type = _type;
            this.DataSource.MaxWeight = _maxWeight;
            this.DataSource.SpaceBetweenStackable = _spaceBetweenStackable;
            this.DataSource.SpaceToOuter = _spaceToOuter;
        }
    }
}
