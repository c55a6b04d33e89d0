/*
 * Holds one bar of a mesh direction as shown in one grid row: its position, diameter, kind,
 * length, Z offset, short-bar begin and length, and direction, plus an image chosen from the kind.
 * GetRowParams2Grid and SetRowParameterFromGrid move these values to and from a ten-column row.
 * The static helpers convert the kind between its display label, an integer and KindOfBarEnum,
 * with unmatched input falling back to Single. GetBarToSegments turns the bar into a 3D segment
 * for drawing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.StrakonInterfaces.Mesh;
using Fensarex.Geometry;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Contains the data of a row, as it is constructed by DescignMeshCreateDialog window.
    /// </summary>
    internal class DesignMeshData
    {
        #region Attributes
        private Image _image;
        /// <summary>
        /// Absolute position of the bar across its direction; the grid also shows the gap to the
        /// previous bar.
        /// </summary>
        private Distance _distance;
        private double _diameter;
        private KindOfBarEnum _kindOfBar;
        private double _barLength;
        private double _barZCoord;
        private double _beginShortBar;
        private double _lengthShortBar;
        /// <summary>
        /// Chooses the axis that GetBarToSegments lays the bar along.
        /// </summary>
        private DesignMeshCreateDialog.BarDirectionName _barDirectionName;
        
        #endregion

        #region Properties

        public Distance Distance
        {
            get { return _distance; }
            set{ _distance = value; }
        }
        public double Diameter
        {
            get { return _diameter; }
            set { _diameter = value; }
        }
        /// <summary>
        /// Kind of bar single, twin or twin in one
        /// </summary>
        public KindOfBarEnum KindOfBar
        {
            get { return _kindOfBar; }
            set { _kindOfBar = value; }
        }
        public double BarLength
        {
            get { return _barLength; }
            set { _barLength = value; }
        }
        public double  BarZCoord
        {
            get { return _barZCoord; }
            set { _barZCoord = value; }
        }
        /// <summary>
        /// Begin of a short bar 
        /// </summary>
        public double BeginShortBar
        {
            get { return _beginShortBar; }
            set { _beginShortBar = value; }
        }
        public double LengthShortBar
        {
            get { return _lengthShortBar; }
            set { _lengthShortBar = value; }
        }
        /// <summary>
        /// Bar direction, main, auxiliary.
        /// </summary>
        public DesignMeshCreateDialog.BarDirectionName BarDirection
        {
            get { return _barDirectionName; }
            set { _barDirectionName = value; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// The constructor
        /// </summary>
        /// <param name="distance"></param>
        /// <param name="diameter"></param>
        /// <param name="kindOfBar"></param>
        /// <param name="barLength"></param>
        /// <param name="barZCoord"></param>
        /// <param name="barDirection"></param>
        public DesignMeshData(double distance, double diameter, KindOfBarEnum kindOfBar, double barLength,
            double barZCoord, DesignMeshCreateDialog.BarDirectionName barDirection)
        {
            // Short-bar values start at 0 and are set afterwards when needed, as Clone does.
            _distance = new Distance(distance);
            _diameter = diameter;
            _kindOfBar = kindOfBar;
            _barLength = barLength;
            _barZCoord = barZCoord;
            SetImage(kindOfBar);
            
            _beginShortBar = 0;
            _lengthShortBar = 0;
            _barDirectionName = barDirection;
        } // end Constructor
        #endregion

        #region methods
        public static int GetIntKindOfBar(string sKindOfBar)
        { 
            // Compares against the localized labels using culture-sensitive CompareTo. Any text
            // that matches none of them counts as a single bar.
            if (sKindOfBar.CompareTo( Strings.SingleBar ) == 0)
            { return (int)KindOfBarEnum.Single; }
            else if (sKindOfBar.CompareTo( Strings.TwinBar) == 0)
            { return (int)KindOfBarEnum.Twin; }
            else if (sKindOfBar.CompareTo( Strings.LongAndShortBarInSleeve ) == 0)
            { return (int)KindOfBarEnum.TwinInOne; }
    	    else { return (int)KindOfBarEnum.Single; } 		
        }
        
        public static string GetStrKindOfBar(int kindOfBar)
        {
            // Inverse of GetIntKindOfBar. Integers outside the enum fall back to the single-bar
            // label.
            switch (kindOfBar)
            {
                case (int)KindOfBarEnum.Single: return Strings.SingleBar;
                case (int)KindOfBarEnum.Twin: return Strings.TwinBar;
                case (int)KindOfBarEnum.TwinInOne: return Strings.LongAndShortBarInSleeve; 
                default: return Strings.SingleBar;
            }
        }
        public static KindOfBarEnum GetKindOfBarEnum(int kindOfBar)
        {
            // The integers 1 to 3 match the enum values declared below, so this acts as a checked
            // cast with Single as the fallback; for example, 0 or 4 give Single.
            if (kindOfBar == 1) { return KindOfBarEnum.Single; }
            else if (kindOfBar == 2) { return KindOfBarEnum.Twin; }
            else if (kindOfBar == 3) { return KindOfBarEnum.TwinInOne; }
            else { return KindOfBarEnum.Single; }
        }
         
        /// <summary>
        /// Defines a row of a grid with the data of a bar.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="prevBarDistance"></param>
        /// <returns></returns>
        public object[] GetRowParams2Grid(int row, double prevBarDistance)
        {
            // The column layout is shared with SetRowParameterFromGrid: 0 one-based row number, 1
            // gap to the previous bar rounded to 2 decimals, 2 absolute distance, 3 kind label, 4
            // image, 5 diameter, 6 length, 7 Z, 8 short-bar begin, 9 short-bar length. For
            // example, row 2 at distance 450.4 after a bar at 300 gives 3 and 150.4 in the first
            // two cells.
            object [] rowParameter = new object[] { (row+1), Math.Round((_distance.Value - prevBarDistance),2),
                                     null , null , Image, null, null, null, null, null}; // 1
            rowParameter[2] = _distance.Value;    // BarDirectionDistance - DistantaTrasversale
            rowParameter[5] = _diameter;      // Diameter
            rowParameter[3] = DesignMeshData.GetStrKindOfBar((int)_kindOfBar);   // Tipologia: o Singola o Gemella o Gemella Unita
            rowParameter[6] = _barLength;       // Length
            rowParameter[7] = _barZCoord;       // ZCoord

            rowParameter[8] = _beginShortBar; // Inizio Barretta + Bar begin 
            rowParameter[9] = _lengthShortBar; // Lunghezza Barretta + Bar length 

            return rowParameter;
        }

        /// <summary>
        /// Defines a sow of a grid
        /// </summary>
        /// <param name="gridRow"></param>
        public void SetRowParameterFromGrid(DataGridViewRow gridRow)
        {
            DataGridViewCellCollection cells = gridRow.Cells;
            // Cells are unboxed directly, so columns 2 and 5 to 9 must hold doubles and column 3 a
            // string; anything else throws.
            _barLength = (double)cells[6].Value;
            _barZCoord = (double)cells[7].Value;
            _diameter = (double)cells[5].Value;
            _distance = new Distance((double)cells[2].Value);
            _kindOfBar = GetKindOfBarEnum(GetIntKindOfBar((string)cells[3].Value));
            // The short-bar columns are read only when the row has more than nine cells; otherwise
            // the previous values stay.
            if (cells.Count > 9)
            {
                _beginShortBar = (double)cells[8].Value;
                _lengthShortBar = (double)cells[9].Value;
            }
        }
        /// <summary>
        /// Clonation of an instance.
        /// </summary>
        /// <returns></returns>
        public DesignMeshData Clone()
        {
            // Builds a new Distance from the value rather than sharing it, and the constructor
            // picks the image again from the kind.
            return new DesignMeshData(this.Distance.Value,
                                      this.Diameter,
                                      this.KindOfBar, this.BarLength, 
                                      this.BarZCoord, this.BarDirection)
            { BeginShortBar = this.BeginShortBar,
             LengthShortBar = this.LengthShortBar
          };
        }
        #endregion

        #region Bar image
      
        public Image Image
        {
            get { return _image; }
        }

        /// <summary>
        /// Sets th image for the kind of bar
        /// </summary>
        /// <param name="kindOfBar"></param>
        public void SetImage(KindOfBarEnum kindOfBar)
        {
            KindOfBarEnum enumKouOfBar = KindOfBarEnum.Single;
            string s = enumKouOfBar.ToString();
            
            // Any kind outside the three members falls back to the single-bar image.
            if (kindOfBar ==KindOfBarEnum.Single)
            { _image = DesignMeshCreateImages.SingleBar; }
            else if (kindOfBar == KindOfBarEnum.Twin)
            { _image = DesignMeshCreateImages.TwinBar; }
            else if (kindOfBar == KindOfBarEnum.TwinInOne)
            { _image = DesignMeshCreateImages.TwinInOne; }
            else
            {  _image = DesignMeshCreateImages.SingleBar; }
        }
        #endregion

        #region Bars coordinates

        /// <summary>
        /// Bar converter to segment 
        /// </summary>
        /// <returns></returns>
        public List<Segment3D> GetBarToSegments()
        {
            List<Segment3D> barSegments = new List<Segment3D>();
            // Main-direction bars run along x at y = distance and auxiliary bars along y at x =
            // distance, both starting at BarZCoord and always at z 0. A main bar at distance 100
            // with BarZCoord 25 and length 500 spans (25,100,0) to (525,100,0). The list holds
            // exactly one segment.
            if (_barDirectionName == DesignMeshCreateDialog.BarDirectionName.MainDirection)
            {
                barSegments.Add(new Segment3D(new Point3D(BarZCoord, Distance.Value, 0), new Point3D(BarZCoord + BarLength, Distance.Value, 0)));
            }
            else
            {
                barSegments.Add(new Segment3D(new Point3D(Distance.Value, BarZCoord, 0), new Point3D(Distance.Value, BarZCoord + BarLength, 0)));
            }
            return barSegments;
        }
        #endregion

        #region Enums
        /// <summary>
        /// Values start at 1, matching the integers used by GetKindOfBarEnum and GetStrKindOfBar.
        /// </summary>
        public enum KindOfBarEnum { Single =1,Twin, TwinInOne }
        #endregion
    }
}
