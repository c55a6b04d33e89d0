/*
 * Loads the limits for placing mesh bars in one direction, main or auxiliary, from the zmatdef.sys
 * file and checks proposed values against them. The constructor reads the file once and keeps the
 * limits for the chosen direction: first and last bar distances, overhangs, grid spacings, bar
 * length limits, diameters and weights. Read-only properties expose these values. The Test methods
 * compare user input only with the stored fields and never reread the file. An entry that fails to
 * parse leaves its field at 0, and the checks then use 0 as that limit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fensarex.StrakonUtil.Settings;
using Fensarex.StrakonInterfaces.Mesh;

namespace Fensarex.StrakonDialogs
{
    class DesignMeshConstructionData
    {
        private DesignMeshCreateDialog.BarDirectionName _directionName;
        private double _constructionBarDiameter;
        private double _constructionBarLength;
        private double _minDistanceFirstBar;
        private double _minDistanceLastBar;
        private double _minStartOverhangOfBars;
        private double _minEndOverhangOfBars;
        private double _maxDistanceFirstBar;
        private double _maxDistanceLastBar;
        private double _maxStartOverhangOfBars;
        private double _maxEndOverhangOfBars;
        private double _maxBarMeasurement;
        private double _minBarMeasurement;
        /// <summary>
        /// Every parsable token of the Durchmesser entry, in file order.
        /// </summary>
        private List<double> _constructionDiameters;
        /// <summary>
        /// Every parsable token of the Gewichte entry, in file order; if tokens fail to parse, its
        /// positions need not match those of the diameter list.
        /// </summary>
        private List<double> _barWeights;
        private double _singleBarGrid;
        /// <summary>
        /// In the main direction the twin grid and the two short-bar values come from the file; in
        /// the auxiliary direction all three are set to -1.
        /// </summary>
        private double _twinBarGrid;
        private double _minLengthShortBar;
        private double _minMeasurementToEnableShortBars;

        public double ConstructionBarDiameter
        {
            get { return _constructionBarDiameter; }            
        }

        public double ConstructionBarLength
        {
            get { return _constructionBarLength; }
        }

        public double MinDistanceFirstBar
        {
            get { return _minDistanceFirstBar; }
        }
        public double MinDistanceLastBar
        {
            get { return _minDistanceLastBar; }
        }
        public double MinStartOverhangOfBars
        {
            get { return _minStartOverhangOfBars; }
        }
        public double MinEndOverhangOfBars
        {
            get { return _minEndOverhangOfBars; }
        }
        public double MaxDistanceFirstBar
        {
            get { return _maxDistanceFirstBar; }
        }
        public double MaxDistanceLastBar
        {
            get { return _maxDistanceLastBar; }
        }

        public double MaxStartOverhangOfBars
        {
            get { return _maxStartOverhangOfBars; }
        }

        public double MaxEndOverhangOfBars
        {
            get { return _maxEndOverhangOfBars; }
        }
        public double MaxBarMeasurement
        {
            get { return _maxBarMeasurement; }
        }
        public double MinBarMeasurement
        {
            get { return _minBarMeasurement; }
        }
        public double SingleBarGrid
        {
            get { return _singleBarGrid; }
        }
        public double TwinBarGrid
        {
            get { return _twinBarGrid; }
        }

        public double MinMeasurementToEnableShortBars
        {
            get { return _minMeasurementToEnableShortBars; }
        }

        public double MinLengthShortBar
        {
            get { return _minLengthShortBar; }
        }

        public DesignMeshConstructionData(DesignMeshCreateDialog.BarDirectionName barDirection, double constructionBarDiameter, double constructionBarLength, string currentDirectoryName)            
        {
            this._directionName = barDirection;
            this._constructionBarLength = constructionBarLength;
            this._constructionBarDiameter = constructionBarDiameter;
            
            //Lies die Informationen einer Armierungsmatte aus den Definitionsdateien 

            SysFile sysFile = new SysFile();
            // The directory name is joined directly with the file name, so it must end with a path
            // separator.
            string mattendefSysFileName = currentDirectoryName + "zmatdef.sys";
            sysFile.Read(mattendefSysFileName);
            // All values are taken from the chapter at index 1 of the file, which is its second
            // chapter.
            SysFileChapter materialChapter = sysFile.GetChapter(sysFile.Chapters[1]);
            string minDistancesToFirstBar = materialChapter.GetValue("Ü1_6_Min:");
            // Min values are split at CR and LF. The index i counts every piece, including the
            // empty piece between a CR and an LF, which fails to parse and is skipped.
            string[] dt = minDistancesToFirstBar.Split(new Char[] { '\r', '\n' });
            double val;
            for (int i = 0; i < dt.Length; i++)
            {
                if (double.TryParse(dt[i], out val))
                {
                    // A negative entry is a multiple of the construction bar diameter: -2 with a
                    // diameter of 8 gives 16.
                    if (val < 0.0)
                        val = Math.Abs(val) * constructionBarDiameter;
                    // Positions 0 and 1 are the last and first bar of the auxiliary direction, 2
                    // and 3 the first and last bar of the main direction, and 4 and 5 the start
                    // and end overhangs. Entries for the other direction are ignored.
                    switch (i)
                    {
                        case 0:
                            if(this._directionName == DesignMeshCreateDialog.BarDirectionName.AuxiliaryDirection)
                                this._minDistanceLastBar = val;
                            break;
                        case 1:
                            if (this._directionName == DesignMeshCreateDialog.BarDirectionName.AuxiliaryDirection)
                                this._minDistanceFirstBar = val;
                            break;
                        case 2:
                            if (this._directionName == DesignMeshCreateDialog.BarDirectionName.MainDirection)
                                this._minDistanceFirstBar = val;                           
                            break;
                        case 3:
                            if (this._directionName == DesignMeshCreateDialog.BarDirectionName.MainDirection)
                                this._minDistanceLastBar = val;
                            break;
                        case 4:
                            this._minStartOverhangOfBars = val;
                            break;
                        case 5:
                            this._minEndOverhangOfBars = val;
                            break;
                        default:                            
                            break;
                    }
                }
            }

            // Max values are split at single spaces, so repeated spaces produce empty pieces that
            // shift the positions; negative values are again scaled by the bar diameter.
            dt = materialChapter.GetValue("Ü1_6_Max:").Split(new Char[] { ' ' });
            for (int i = 0; i < dt.Length; i++)
            {
                if (double.TryParse(dt[i], out val))
                {
                    if (val < 0.0)
                        val = Math.Abs(val) * constructionBarDiameter;
                    // In this list, positions 0 and 1 are the first and last bar of the auxiliary
                    // direction; positions 2 to 5 map as in the Min list.
                    switch (i)
                    {
                        case 0:
                            if (this._directionName == DesignMeshCreateDialog.BarDirectionName.AuxiliaryDirection)
                                this._maxDistanceFirstBar = val;
                            break;
                        case 1:
                            if (this._directionName == DesignMeshCreateDialog.BarDirectionName.AuxiliaryDirection)
                                this._maxDistanceLastBar = val;
                            break;
                        case 2:
                            if (this._directionName == DesignMeshCreateDialog.BarDirectionName.MainDirection)
                                this._maxDistanceFirstBar = val;
                            break;
                        case 3:
                            if (this._directionName == DesignMeshCreateDialog.BarDirectionName.MainDirection)
                                this._maxDistanceLastBar = val;
                            break;
                        case 4:
                            this._maxStartOverhangOfBars = val;
                            break;
                        case 5:
                            this._maxEndOverhangOfBars = val;
                            break;
                        default:
                            break;
                    }
                }
            }

            dt = materialChapter.GetValue("Durchmesser:").Split(new Char[]{' '});
            this._constructionDiameters = new List<double>();            
            for (int i = 0; i < dt.Length; i++)
            {
                if (double.TryParse(dt[i], out val))
                {
                    this._constructionDiameters.Add(val);
                }
            }

            // The twin grid and the short-bar values are read only in the main direction. The
            // short-bar values are multiplied by 1000, while the grids are used as read.
            if (this._directionName == DesignMeshCreateDialog.BarDirectionName.MainDirection)
            {
                // double.TryParse parses with the current culture and sets the out field to 0 when
                // the text does not parse.
                double.TryParse(materialChapter.GetValue("Abstraster_Einzel:"), out _singleBarGrid);
                double.TryParse(materialChapter.GetValue("Abstraster_Doppel:"), out _twinBarGrid);
                double.TryParse(materialChapter.GetValue("Min_KurzStabLaeng:"), out _minLengthShortBar);
                this._minLengthShortBar *= 1000.0;
                double.TryParse(materialChapter.GetValue("Kurzstab_ab_Laeng:"), out _minMeasurementToEnableShortBars);
                this._minMeasurementToEnableShortBars *= 1000.0;
            }
            else
            {
                double.TryParse(materialChapter.GetValue("Abstraster_Quer:"), out _singleBarGrid);
                // In the auxiliary direction, -1 marks these values as not read from the file.
                this._twinBarGrid = -1.0;
                this._minLengthShortBar = -1.0;
                this._minMeasurementToEnableShortBars = -1.0;
            }
            if (this._directionName == DesignMeshCreateDialog.BarDirectionName.MainDirection)
            {
                // Bar length limits are multiplied by 1000, like the short-bar values.
                double.TryParse(materialChapter.GetValue("MaxLaenge"), out _maxBarMeasurement);
                _maxBarMeasurement *= 1000.0;
                double.TryParse(materialChapter.GetValue("MinLaenge"), out _minBarMeasurement);
                _minBarMeasurement *= 1000.0;
            }
            else
            {
                // In the auxiliary direction the maximum and the minimum are the widths of the
                // MaxBreite and MinBreite entries.
                double.TryParse(materialChapter.GetValue("MaxBreite"), out _maxBarMeasurement);
                _maxBarMeasurement *= 1000.0;
                double.TryParse(materialChapter.GetValue("MinBreite"), out _minBarMeasurement);
                _minBarMeasurement *= 1000.0;
            }


            dt = materialChapter.GetValue("Gewichte:").Split(new Char[] { ' ' });
            _barWeights = new List<double>();
            for (int i = 0; i < dt.Length; i++)
            {
                if (double.TryParse(dt[i], out val))
                {
                    _barWeights.Add(val);
                }
            }
        }

        public List<double> GetListConstructionDiameters()
        {
            // Returns the stored list itself, so changes made by the caller alter this object's
            // data.
            return this._constructionDiameters;
        }

        
        public double[] GetConstructionDiameters()
        {
            // Returns a copy of the diameters as an array.
            return this._constructionDiameters.ToArray();
        }

        public List<double> GetListBarWeights()
        {
            // Returns the stored list itself, not a copy.
            return this._barWeights;            
        }

        public bool TestFirstDistance(double firstDistance)
        {                        
            // Accepts a first distance only within the inclusive range read for this direction; a
            // negative value always fails.
            if (firstDistance < 0.0)
                return false;
            if (firstDistance >= this._minDistanceFirstBar && firstDistance <= this._maxDistanceFirstBar)
                return true;
            return false;
        }

        public bool TestLastDistance(double lastDistance)
        { 
            // Same inclusive check as TestFirstDistance, made against the last-bar limits.
            if (lastDistance < 0.0)
                return false;
            if (lastDistance >= this._minDistanceLastBar && lastDistance <= this._maxDistanceLastBar)
                return true;
            return false;
        }

        public bool TestDistanceGrid(double distance, double firstDistance, double diameter, DesignMeshData.KindOfBarEnum kindOfBar)
        {
            double rest;
            // Every kind other than Single, twin kinds included, uses the twin grid.
            if (kindOfBar != DesignMeshData.KindOfBarEnum.Single)
            {
                // Passes when distance - firstDistance is a whole multiple of the grid within
                // 0.01. Example: with grid 100 and first distance 50, distance 350 gives 3 steps
                // and a gap of 0, so true; distance 355 gives 3 steps and a gap of 5, so false.
                rest = (distance - firstDistance) / this._twinBarGrid;
                rest = Math.Truncate(rest);
                if (Math.Abs(this._twinBarGrid * rest - (distance - firstDistance)) < 0.01)
                    return true;
            }
            else
            {
                rest = (distance - firstDistance) / this._singleBarGrid;
                rest = Math.Truncate(rest);
                if (Math.Abs(this._singleBarGrid * rest - (distance - firstDistance)) < 0.01)
                    return true;
            }            
            return false;
        }

        public bool TestMeasurement(double length, double maxBarlength)
        {
            // Valid lengths lie in (0, maxBarlength]; zero is excluded.
            if (length > 0.0 && length <= maxBarlength)
                return true;
            return false;
        }

        public bool TestBeginBarMeasurement(double beginBarMeasurement, ref double barLength, double maxBarLength)
        {
            if (beginBarMeasurement < 0.0)
                return false;
            // If the bar fits, barLength is left as passed.
            if (beginBarMeasurement >= 0.0 && beginBarMeasurement + barLength <= maxBarLength)
                return true;
            else
            {
                // Otherwise barLength is cut to the length left up to the maximum and is accepted
                // if more than 5 remains; the cut value is written back even when false is
                // returned. Example: begin 4000, length 3000 and maximum 6000 give 2000 and true.
                barLength = maxBarLength - beginBarMeasurement;
                if (barLength > 5.0)
                    return true;
            }
            return false;
        }

        public bool TestShortBarStart(double beginShortBar, double beginLongBar, double lengthShortBar, double lengthLongBar)
        {
            // True when the short bar lies wholly inside the long bar, with both ends inclusive.
            if (beginShortBar >= beginLongBar && beginShortBar+lengthShortBar <= beginLongBar + lengthLongBar)
                return true;
            return false;
        }

        public bool TestShortBarLength(double beginShortBar, double lengthShortBar, double beginLongBar, double lengthLongBar)
        {
            // Checks the minimum short-bar length and that the short bar ends no later than the
            // long bar; only the ends are compared. With the auxiliary minimum of -1, any length
            // meets the first condition.
            if (lengthShortBar >= this._minLengthShortBar && beginShortBar + lengthShortBar <= beginLongBar + lengthLongBar)
                return true;
            return false;
        }
    }
}
