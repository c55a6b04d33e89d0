/*
 * Presents a MeshData object as flat, bindable properties for a grid. Assigning DataSource casts
 * the object to MeshData and runs FromModelToView, which copies identifier and general values plus
 * main and auxiliary direction values into the properties while change notifications are switched
 * off. Dimensions and overhangs go through a conversion from Unit.Centimeter into AdminDataUnit,
 * so AdminDataUnit has to be set before DataSource. The property setters update only the wrapper
 * and never write back to the MeshData.
 */
using System;
using Fensarex.StrakonInterfaces.MeshAdmin;
using Fensarex.StrakonInterfaces.Core;
using System.Windows.Forms;
using System.ComponentModel;
using Fensarex.Util;
using Fensarex.StrakonDialogs;


namespace Fensarex.StrakonDialogs.Controls
{
    /// <summary>
    /// SpecialMeshPresentationWrapper derives from this class and adds its own flag.
    /// </summary>
    public class MeshDataPresentationWrapper : ICoreObjectWrapper, INotifyPropertyChanged
    {
        /// <summary>
        /// Raised only through RaisePropertyChanged, which checks AllowRaisePropertyChanged first.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The backing fields are protected, so derived wrappers can read them directly without
        /// raising notifications.
        /// </summary>
        protected string _name;
        protected string _date;
        protected double _mainDimension;
        protected double _auxDimension;
        protected string _descriptionText;
        protected double _weightM;
        protected double _weight;
        protected double _mainReinforceValue;
        protected double _auxReinforceValue;
        protected double _mainLapLengthBearing;
        protected double _mainLapLengthSpace;
        protected double _auxLapLength;
        protected double _mainDirectionOverhangFirstBar;
        protected double _mainDirectionOverhangLastBar;
        protected double _auxDirectionOverhangFirstBar;
        protected double _auxDirectionOverhangLastBar;
        protected string _steelGrade;

        /// <summary>
        /// _mesh is the wrapped object; it is replaced only through the DataSource setter.
        /// </summary>
        private MeshData _mesh;
        public StrakonInterfaces.Core.Object DataSource
        {
            get { return _mesh; }
            set 
            { 
                // The cast throws InvalidCastException for any object that is not MeshData, for
                // example a SupporterData.
                _mesh = (MeshData)value; 
                FromModelToView();
            }
        }
        /// <summary>
        /// FromModelToView uses this as the target unit for each centimetre conversion.
        /// </summary>
        public Unit AdminDataUnit { get; set; }
        /// <summary>
        /// An auto-property that starts as false. Until a caller sets it to true, no setter raises
        /// PropertyChanged.
        /// </summary>
        public bool AllowRaisePropertyChanged { get; set; }

        protected void RaisePropertyChanged(string propertyName)
        {
            // Returns silently both when notifications are disabled and when nobody has
            // subscribed.
            if (!AllowRaisePropertyChanged || PropertyChanged == null)
                return;
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }


        /// <summary>
        /// Can run again at any time to refresh every property from the current _mesh.
        /// </summary>
        public void FromModelToView()
        {
            //adapt from model to view
            //use ctorunit and conversion factor if needed
            bool tmp = AllowRaisePropertyChanged;
            // Turning notifications off means the sixteen property assignments below raise no
            // event. The caller's earlier setting is kept in tmp.
            AllowRaisePropertyChanged = false;


            // Name and SteelGrade come from the Identifier part of the mesh; the other plain
            // values come from General.
            Name = _mesh.Identifier.Name;
            Date = _mesh.General.Date;
            // The source unit is fixed as Unit.Centimeter. The converted value depends only on
            // AdminDataUnit, which must already be set.
            MainDimension = Unit.Centimeter.
                ConvertTo(AdminDataUnit, _mesh.General.MainDimension);
            AuxDimension = Unit.Centimeter.
                ConvertTo(AdminDataUnit, _mesh.General.AuxDimension);
            DescriptionText = _mesh.General.DescriptionText;
            // Weights, reinforcement values and lap lengths are copied unchanged, with no unit
            // conversion, unlike the dimensions and overhangs.
            WeightM = _mesh.General.WeightM;
            Weight = _mesh.General.Weight;
            MainReinforceValue = _mesh.General.MainReinforceValue;
            AuxReinforceValue = _mesh.General.AuxReinforceValue;
            MainLapLengthBearing = _mesh.General.MainLapLengthBearing;
            MainLapLengthSpace = _mesh.General.MainLapLengthSpace;
            AuxLapLength = _mesh.General.AuxLapLength;
            // The four overhang values are converted the same way as the dimensions, reading from
            // MainDirection and AuxDirection.
            MainDirectionOverhangFirstBar = Unit.Centimeter.
                ConvertTo(AdminDataUnit, _mesh.MainDirection.OverhangFirstBar);
            MainDirectionOverhangLastBar = Unit.Centimeter.
                ConvertTo(AdminDataUnit, _mesh.MainDirection.OverhangLastBar);
            AuxDirectionOverhangFirstBar = Unit.Centimeter.
                ConvertTo(AdminDataUnit, _mesh.AuxDirection.OverhangFirstBar);
            AuxDirectionOverhangLastBar = Unit.Centimeter.
                ConvertTo(AdminDataUnit, _mesh.AuxDirection.OverhangLastBar);
            SteelGrade = _mesh.Identifier.SteelGrade;

            // Restores the caller's setting, so a wrapper that had notifications on keeps them on,
            // but still gets no event for this refresh.
            AllowRaisePropertyChanged = tmp;
        }



        /// <summary>
        /// Each setter stores its value and raises a notification named after its own property,
        /// subject to AllowRaisePropertyChanged.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                RaisePropertyChanged("Name");
            }
        }
        public string Date
        {
            get { return _date; }
            set
            {
                _date = value;
                RaisePropertyChanged("Date");
            }
        }
        /// <summary>
        /// Holds the value already converted into AdminDataUnit, not the stored centimetre value.
        /// </summary>
        public double MainDimension
        {
            get { return _mainDimension; }
            set
            {
                _mainDimension = value;
                RaisePropertyChanged("MainDimension");
            }
        }
        public double AuxDimension
        {
            get { return _auxDimension; }
            set
            {
                _auxDimension = value;
                RaisePropertyChanged("AuxDimension");
            }
        }
        public string DescriptionText
        {
            get { return _descriptionText; }
            set
            {
                _descriptionText = value;
                RaisePropertyChanged("DescriptionText");
            }
        }
        public double WeightM
        {
            get { return _weightM; }
            set
            {
                _weightM = value;
                RaisePropertyChanged("WeightM");
            }
        }
        public double Weight
        {
            get { return _weight; }
            set
            {
                _weight = value;
                RaisePropertyChanged("Weight");
            }
        }
        public double MainReinforceValue
        {
            get { return _mainReinforceValue; }
            set
            {
                _mainReinforceValue = value;
                RaisePropertyChanged("MainReinforceValue");
            }
        }
        public double AuxReinforceValue
        {
            get { return _auxReinforceValue; }
            set
            {
                _auxReinforceValue = value;
                RaisePropertyChanged("AuxReinforceValue");
            }
        }
        public double MainLapLengthBearing
        {
            get { return _mainLapLengthBearing; }
            set
            {
                _mainLapLengthBearing = value;
                RaisePropertyChanged("MainLapLengthBearing");
            }
        }
        public double MainLapLengthSpace
        {
            get { return _mainLapLengthSpace; }
            set
            {
                _mainLapLengthSpace = value;
                RaisePropertyChanged("MainLapLengthSpace");
            }
        }
        public double AuxLapLength
        {
            get { return _auxLapLength; }
            set
            {
                _auxLapLength = value;
                RaisePropertyChanged("AuxLapLength");
            }
        }
        /// <summary>
        /// This overhang and the three after it hold values converted into AdminDataUnit.
        /// </summary>
        public double MainDirectionOverhangFirstBar
        {
            get { return _mainDirectionOverhangFirstBar; }
            set
            {
                _mainDirectionOverhangFirstBar = value;
                RaisePropertyChanged("MainDirectionOverhangFirstBar");
            }
        }
        public double MainDirectionOverhangLastBar
        {
            get { return _mainDirectionOverhangLastBar; }
            set
            {
                _mainDirectionOverhangLastBar = value;
                RaisePropertyChanged("MainDirectionOverhangLastBar");
            }
        }
        public double AuxDirectionOverhangFirstBar
        {
            get { return _auxDirectionOverhangFirstBar; }
            set
            {
                _auxDirectionOverhangFirstBar = value;
                RaisePropertyChanged("AuxDirectionOverhangFirstBar");
            }
        }
        public double AuxDirectionOverhangLastBar
        {
            get { return _auxDirectionOverhangLastBar; }
            set
            {
                _auxDirectionOverhangLastBar = value;
                RaisePropertyChanged("AuxDirectionOverhangLastBar");
            }
        }
        /// <summary>
        /// Copied from Identifier.SteelGrade without conversion.
        /// </summary>
        public string SteelGrade
        {
            get { return _steelGrade; }
            set
            {
                _steelGrade = value;
                RaisePropertyChanged("SteelGrade");
            }
        }
    }
}
