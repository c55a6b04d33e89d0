/*
 * Presents a SupporterData object as bindable properties for a grid. Assigning DataSource casts
 * the object to SupporterData and copies its values into the properties through FromModelToView,
 * with notifications held off during the copy. The setters raise PropertyChanged only while
 * AllowRaisePropertyChanged is true, and they never write back to the SupporterData.
 */
using System;
using System.Windows.Forms;
using Fensarex.StrakonInterfaces.MeshAdmin;
using System.ComponentModel;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.Util;


namespace Fensarex.StrakonDialogs.Controls
{
    /// <summary>
    /// MeshAdminControlDataViewModel creates this wrapper for the Supporters MeshType.
    /// </summary>
    public class SupporterDataPresentationWrapper : ICoreObjectWrapper, INotifyPropertyChanged
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                RaisePropertyChanged("Name");
            }
        }

        private string _date;
        public string Date
        {
            get { return _date; }
            set
            {
                _date = value;
                RaisePropertyChanged("Date");
            }
        }

        private string _descriptionText;
        public string DescriptionText
        {
            get { return _descriptionText; }
            set
            {
                _descriptionText = value;
                RaisePropertyChanged("DescriptionText");
            }
        }

        private string _groupName;
        public string GroupName
        {
            get { return _groupName; }
            set
            {
                _groupName = value;
                RaisePropertyChanged("GroupName");
            }
        }

        private double _length;
        public double Length
        {
            get { return _length; }
            set
            {
                _length = value;
                RaisePropertyChanged("Length");
            }
        }

        private double _height;
        public double Height
        {
            get { return _height; }
            set
            {
                _height = value;
                RaisePropertyChanged("Height");
            }
        }

        private double _weight;
        public double Weight
        {
            get { return _weight; }
            set
            {
                _weight = value;
                RaisePropertyChanged("Weight");
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;
        private SupporterData _supporter;
        public StrakonInterfaces.Core.Object DataSource
        {
            get { return _supporter; }
            set
            {
                // Any object that is not SupporterData makes this cast throw InvalidCastException.
                _supporter = (SupporterData)value;
                FromModelToView();
            }
        }
        /// <summary>
        /// Stored for the wrapper contract, but not read here; supporter lengths are not converted.
        /// </summary>
        public Unit AdminDataUnit { get; set; }
        /// <summary>
        /// Starts as false, so no events are raised until a caller enables them.
        /// </summary>
        public bool AllowRaisePropertyChanged { get; set; }

        protected void RaisePropertyChanged(string propertyName)
        {
            if (!AllowRaisePropertyChanged || PropertyChanged == null)
                return;
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }


        public void FromModelToView()
        {
            //adapt from model to view
            //use ctorunit and conversion factor if needed
            bool tmp = AllowRaisePropertyChanged;
            // Notifications are off while the seven values are copied; the caller's setting is
            // restored afterwards.
            AllowRaisePropertyChanged = false;
            Name = _supporter.Name;
            Date = _supporter.Date;
            GroupName = _supporter.GroupName;
            DescriptionText = _supporter.DescriptionText;
            // Length, Height and Weight are copied as stored, without any unit conversion.
            Length = _supporter.Length;
            Height = _supporter.Height;
            Weight = _supporter.Weight;
            AllowRaisePropertyChanged = tmp;
        }
    }
}
