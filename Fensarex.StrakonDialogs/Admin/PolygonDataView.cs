/*
 * Holds one polygon row for the admin grid. FromModelToView copies a PolygonData into notifying
 * properties in metre units, and FromViewToModel writes them back in centimetre units. Length and
 * area each carry a sign mode of 1, -1 or 0, kept in step with a pair of Plus/Minus flags of which
 * at most one is true. Setting Thickness recomputes Volume, and setting MaterialNumber looks up
 * the material name through the Strakon service.
 */
using System.ComponentModel;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.Util;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.Admin
{
	public class PolygonDataView : INotifyPropertyChanged
	{
		public PolygonData DataSource { get; set; }
		/// <summary>
		/// View units (PU) and units stored in PolygonData (DU); FromViewToModel and
		/// FromModelToView convert between each pair.
		/// </summary>
		public static readonly Unit LengthPU = Unit.Meter;
		public static readonly Unit AreaPU = Unit.SquareMeter;
		public static readonly Unit VolumePU = Unit.CubicMeter;
		public static readonly Unit LengthDU = Unit.Centimeter;
		public static readonly Unit AreaDU = Unit.SquareCentimeter;
		public static readonly Unit VolumeDU = Unit.CubicCentimeter;

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged == null)
				return;
			PropertyChangedEventArgs args = new PropertyChangedEventArgs(propertyName);
			PropertyChanged(this, args);
		}

		#endregion

		#region Field PolygonDataView.Number

		int _number;
		public int Number
		{
			get { return _number; }
			set
			{
				_number = value;
				this.OnPropertyChanged("Number");
			}
		}
        #endregion

        #region Field PolygonDataView.Name

        string _name;
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                this.OnPropertyChanged("Name");
            }
        }
        #endregion

        #region Field PolygonDataView.Group

        string _group;
        public string Group
        {
            get { return _group; }
            set
            {
                _group = value;
                this.OnPropertyChanged("Group");
            }
        }
        #endregion

        #region Field PolygonDataView.Thickness

        double _thickness;
        public double Thickness
        {
            get { return _thickness; }
            set
            {
                _thickness = value;
                this.OnPropertyChanged("Thickness");
                // Volume follows thickness times the current area. Area's setter does not
                // recompute it, so changing only Area leaves Volume as it was.
                Volume = _area * _thickness;
            }
        }
        #endregion

        #region Field PolygonDataView.Length

        double _length;
        public double Length
        {
            get { return _length; }
            set
            {
                _length = value;
                this.OnPropertyChanged("Length");
            }
        }
        #endregion

        #region Field PolygonDataView.Area

        double _area;
        public double Area
        {
            get { return _area; }
            set
            {
                _area = value;
                this.OnPropertyChanged("Area");
            }
        }
        #endregion

        #region Field PolygonDataView.Volume

        double _volume;
        public double Volume
        {
            get { return _volume; }
            set
            {
                _volume = value;
                this.OnPropertyChanged("Volume");
            }
        }
        #endregion

        #region Field PolygonDataView.MaterialNumber

        int _materialNumber;
        public int MaterialNumber
        {
            get { return _materialNumber; }
            set
            {
                _materialNumber = value;
                // Raises no MaterialNumber notification itself; the MaterialName setter raises the
                // only one.
                MaterialName = Strakon.GetMaterialName(_materialNumber);
            }
        }
        #endregion

        #region Field PolygonDataView.MaterialName

        string _materialName;
        public string MaterialName
        {
            get { return _materialName; }
            set
            {
                _materialName = value;
                this.OnPropertyChanged("MaterialName");
            }
        }

        #endregion Field PolygonDataView.MaterialName

        #region Field PolygonDataView.LengthMode

        private int _lengthMode;
        public int LengthMode
        {
            get { return _lengthMode; }
            set
            {
                _lengthMode = value;
                // Values other than 1 and -1 clear both flags, and the flag setters then reset
                // _lengthMode to 0, so setting 2 reads back as 0. No LengthMode notification is
                // raised, only the flag notifications.
                switch (_lengthMode)
                {
                    case 1:
                        {
                            LengthModePlus = true;
                        }
                        break;
                    case -1:
                        {
                            LengthModeMinus = true;
                        }
                        break;
                    default:
                        {
                            LengthModePlus = false;
                            LengthModeMinus = false;
                        }
                        break;
                }
            }
        }
        #endregion

        #region Field PolygonDataView.LengthModePlus

        private bool _lengthModePlus;

        public bool LengthModePlus
        {
            get { return _lengthModePlus; }
            set
            {
                _lengthModePlus = value;
                OnPropertyChanged("LengthModePlus");
                // Turning Plus on while Minus is on clears Minus through its setter, which raises
                // its own notification. The checks below then set _lengthMode from the flags: 1
                // for Plus, -1 for Minus, 0 for neither.
                if (_lengthModePlus && _lengthModeMinus)
                {
                    LengthModeMinus = false;
                }
                if (!_lengthModePlus && !_lengthModeMinus)
                {
                    _lengthMode = 0;
                }
                if (_lengthModePlus && !_lengthModeMinus)
                {
                    _lengthMode = 1;
                }
                if (!_lengthModePlus && _lengthModeMinus)
                {
                    _lengthMode = -1;
                }
            }
        }
        #endregion

        #region Field PolygonDataView.LengthModeMinus

        private bool _lengthModeMinus;

        public bool LengthModeMinus
        {
            get {  return _lengthModeMinus; }
            set
            {
                _lengthModeMinus = value;
                OnPropertyChanged("LengthModeMinus");
                // Mirrors LengthModePlus: turning Minus on clears Plus, then _lengthMode becomes
                // -1, 1 or 0 from the flags.
                if (_lengthModePlus && _lengthModeMinus)
                {
                    LengthModePlus = false;
                }
                if (!_lengthModePlus && !_lengthModeMinus)
                {
                    _lengthMode = 0;
                }
                if (_lengthModePlus && !_lengthModeMinus)
                {
                    _lengthMode = 1;
                }
                if (!_lengthModePlus && _lengthModeMinus)
                {
                    _lengthMode = -1;
                }
            }
        }
        #endregion

        #region Field PolygonDataView.AreaMode

        private int _areaMode;
        public int AreaMode
        {
            get { return _areaMode; }
            set
            {
                _areaMode = value;
                // Same rules as LengthMode: 1 sets AreaModePlus, -1 sets AreaModeMinus, and any
                // other value ends as 0.
                switch (_areaMode)
                {
                    case 1:
                        {
                            AreaModePlus = true;
                        }
                        break;
                    case -1:
                        {
                            AreaModeMinus = true;
                        }
                        break;
                    default:
                        {
                            AreaModePlus = false;
                            AreaModeMinus = false;
                        }
                        break;
                }
            }
        }
        #endregion

        #region Field PolygonDataView.AreaModePlus

        private bool _areaModePlus;

        public bool AreaModePlus
        {
            get {  return _areaModePlus; }
            set
            {
                _areaModePlus = value;
                OnPropertyChanged("AreaModePlus");
                // Keeps at most one area flag set and _areaMode at 1, -1 or 0 to match.
                if (_areaModePlus && _areaModeMinus)
                {
                    AreaModeMinus = false;
                }
                if (!_areaModePlus && !_areaModeMinus)
                {
                    _areaMode = 0;
                }
                if (_areaModePlus && !_areaModeMinus)
                {
                    _areaMode = 1;
                }
                if (!_areaModePlus && _areaModeMinus)
                {
                    _areaMode = -1;
                }
            }
        }
        #endregion
        #region Field PolygonDataView.AreaModeMinus

        private bool _areaModeMinus;

        public bool AreaModeMinus
        {
            get { return _areaModeMinus; }
            set
            {
                _areaModeMinus = value;
                OnPropertyChanged("AreaModeMinus");
                // Mirrors AreaModePlus for the minus flag.
                if (_areaModePlus && _areaModeMinus)
                {
                    AreaModePlus = false;
                }
                if (!_areaModePlus && !_areaModeMinus)
                {
                    _areaMode = 0;
                }
                if (_areaModePlus && !_areaModeMinus)
                {
                    _areaMode = 1;
                }
                if (!_areaModePlus && _areaModeMinus)
                {
                    _areaMode = -1;
                }
            }
        }
        #endregion

        /// <summary>
        /// True when either mode is non-zero, since a flag is set exactly when its mode is 1 or -1.
        /// </summary>
        public bool HasPlusOrMinus
        {
            get
            {
                return (_lengthModePlus || _lengthModeMinus || _areaModePlus || _areaModeMinus);
            }
        }

        #region Field PolygonDataView.EnableVolume

        private bool _enableVolume;

        public bool EnableVolume
        {
            get { return _enableVolume; }
            set
            {
                _enableVolume = value;
                OnPropertyChanged("EnableVolume");
            }
        }
        #endregion
        /// <summary>
        /// Converts view units back to stored units, so a Length of 2.5 metres is stored as 250
        /// centimetres. Does nothing when DataSource is null.
        /// </summary>
        public void FromViewToModel()
		{
			if (DataSource == null)
				return;
			DataSource.Number = this.Number;
			DataSource.Name = this.Name;
			DataSource.Group = this.Group;
			DataSource.Thickness = LengthPU.ConvertTo(LengthDU, this.Thickness);
			DataSource.Length = LengthPU.ConvertTo(LengthDU, this.Length);
            DataSource.LengthMode = this.LengthMode;
            DataSource.Area = AreaPU.ConvertTo(AreaDU, this.Area);
            DataSource.AreaMode = this.AreaMode;
            DataSource.Volume = VolumePU.ConvertTo(VolumeDU, this.Volume);
            DataSource.Material = this.MaterialNumber;
        }
		/// <summary>
		/// Mode assignments go through LengthMode and AreaMode, which also set the matching
		/// Plus/Minus flags. Does nothing when DataSource is null.
		/// </summary>
		public void FromModelToView()
		{
			if (DataSource == null)
				return;
			Number = DataSource.Number;
			Name = DataSource.Name;
			Group = DataSource.Group;
			Thickness = LengthDU.ConvertTo(LengthPU, DataSource.Thickness);
			Length = LengthDU.ConvertTo(LengthPU,DataSource.Length);
            LengthMode= DataSource.LengthMode;
            Area = AreaDU.ConvertTo(AreaPU,DataSource.Area);
            AreaMode = DataSource.AreaMode;
            // Assigned after Thickness, whose setter already recomputed Volume from the previous
            // Area, so the stored volume is what the view finally holds.
            Volume = VolumeDU.ConvertTo(VolumePU,DataSource.Volume);
			// Setting MaterialNumber also fills MaterialName through the Strakon service.
			MaterialNumber = DataSource.Material;
		}
		public PolygonDataView()
		{
		}
	}
}
