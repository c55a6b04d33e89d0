/*
 * Holds one landing level in a private data object: finished floor datum, raw floor datum, screed
 * thickness and slab thickness. The field shows them as a formatted preview in the display unit
 * and opens a StairLandingLevelModel editor on request. Other code reads and writes the values
 * through FieldValuesToData and FieldValuesFromData, and ClearanceField uses them to compute
 * clearances. SetMinimumDatumValues derives a lower bound from another level, and AddDelta shifts
 * both datums. Changed is raised when stored values actually differ. The externally-fixed flags
 * only reach the editor if they are set before ShowDialog is called.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using System;
using Fensarex.Util;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.Imagery;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class StairLandingLevelDialogTextField : DialogField<string>, IComparable
    {
        /// <summary>
        /// The constructor fills this fresh instance from the passed data with SimpleCopy, rather
        /// than storing the caller's reference.
        /// </summary>
        private StairLandingLevelData _data = new StairLandingLevelData();
        private string _label;
        private string _helptext;
        private HelpImageId _imageId;
        private Unit _unit;
        private Unit _displayUnit;
        private int _decimalPlaces;

        /// <summary>
        /// Lower bound for the finished floor datum, handed to the editor. It stays at MinValue
        /// until SetMinimumDatumValues is called.
        /// </summary>
        private double _minimumDatumFinishedFloor = double.MinValue;
        /// <summary>
        /// Added to another level's finished floor datum without any unit conversion.
        /// </summary>
        public const double MinimumStoryHeight = 0.2;

        public StairLandingLevelDialogTextField(
            PropertiesCategory category,
            string label,
            string help,
            StairLandingLevelData data,
			HelpImageId imageId,
			Unit unit,
			Unit displayUnit,
			int decimalPlaces) : base(category, label, help)
        {
            _data.SimpleCopy(data);
            _label = label;
            _helptext = help;
            _imageId = imageId;
            _unit = unit;
            _displayUnit = displayUnit;
            _decimalPlaces = decimalPlaces;
            
        }

        /// <summary>
        /// Each of the three shown values is converted from the storage unit to the display unit
        /// only when both units are set and differ. It is then rounded to _decimalPlaces. For
        /// example, 2.75 m shown in mm with 0 decimals becomes 2750. Screed thickness is not part
        /// of the preview.
        /// </summary>
        public override object GetValueToDisplay()
        {
			double datumFinishedFloorInDisplayUnit = _data.DatumFinishedFloor;
			if (_unit != null && _displayUnit != null && _displayUnit != _unit)
			{
				datumFinishedFloorInDisplayUnit = _unit.ConvertTo(_displayUnit, datumFinishedFloorInDisplayUnit);
			}
			datumFinishedFloorInDisplayUnit = Math.Round(datumFinishedFloorInDisplayUnit, _decimalPlaces);

            double datumRawFloorInDisplayUnit = _data.DatumRawFloor;
            if (_unit != null && _displayUnit != null && _displayUnit != _unit)
            {
                datumRawFloorInDisplayUnit = _unit.ConvertTo(_displayUnit, datumRawFloorInDisplayUnit);
            }
            datumRawFloorInDisplayUnit = Math.Round(datumRawFloorInDisplayUnit, _decimalPlaces);

            double slabThicknessInDisplayUnit = _data.SlabThickness;
            if (_unit != null && _displayUnit != null && _displayUnit != _unit)
            {
                slabThicknessInDisplayUnit = _unit.ConvertTo(_displayUnit, slabThicknessInDisplayUnit);
            }
            slabThicknessInDisplayUnit = Math.Round(slabThicknessInDisplayUnit, _decimalPlaces);

            return string.Format(
                StairLandingLevelInputStrings.PreviewLevelValues,
                datumFinishedFloorInDisplayUnit,
                datumRawFloorInDisplayUnit,
                slabThicknessInDisplayUnit
            );
		}

		public override string GetLabelToDisplay(bool useIndentation)
        {
            string label = base.GetLabelToDisplay(useIndentation);
            // The display unit takes precedence, and the storage unit is used only when no display
            // unit was given.
            Unit effectiveUnit = _displayUnit ?? _unit;
            if (effectiveUnit != Unit.None)
            {
                label = effectiveUnit.AddAbbreviation(label);
                }
			return label;
        }

        /// <summary>
        /// Orders by parent category label, then by field label. A null argument sorts before this
        /// field, and an object of any other type throws ArgumentException.
        /// </summary>
        public int CompareTo(object other)
        {
            if (other == null)
                return 1;

            var otherStairLandingLevelDialogTextField = other as StairLandingLevelDialogTextField;
            if (otherStairLandingLevelDialogTextField != null)
            {
                int comparePropertiesGroupLabel = this.ParentCategory.Label.CompareTo(otherStairLandingLevelDialogTextField.ParentCategory.Label);
                if (comparePropertiesGroupLabel != 0) return comparePropertiesGroupLabel;
                int compareIndividualLabel = this.Label.CompareTo(otherStairLandingLevelDialogTextField.Label);
                if (compareIndividualLabel != 0) return compareIndividualLabel;
                return 0;
            }
            else
                throw new ArgumentException("Object is not a StairLandingLevelDialogTextField");
        }

        public override void ShowDialog()
        {
            // The editor gets _data, a title made of category and field label, and the help and
            // unit settings. Changed is set only when its ShowDialog returns true.
            StairLandingLevelModel stairLandingLevelModel = new StairLandingLevelModel(
                _data,
                ParentCategory.Label + ": " + _label,
                _helptext,
                _imageId,
                _unit,
                _displayUnit,
                _decimalPlaces
            );
            // The bound and the fixed flags are passed to the model before the dialog opens, so
            // the editor can apply them.
            stairLandingLevelModel.SetMinimumDatumValues(_minimumDatumFinishedFloor);
            stairLandingLevelModel.SetDatumFinishedFloorExternallyFixed(_datumFinishedFloorExternallyFixed);
            stairLandingLevelModel.SetDatumRawFloorExternallyFixed(_datumRawFloorExternallyFixed);
            stairLandingLevelModel.SetDatumUndersideExternallyFixed(_datumUndersideExternallyFixed);

            if (stairLandingLevelModel.ShowDialog(_data, Label))
            {
				Changed = true;
            }
		}

		public void UpdateModel(PropertiesUpdateReason updateReason)
		{
        }

        /// <summary>
        /// These flags are only stored here and forwarded to the editor in ShowDialog. The
        /// throwaway model in SetMinimumDatumValues does not receive them.
        /// </summary>
        bool _datumFinishedFloorExternallyFixed;
        public bool DatumFinishedFloorExternallyFixed
        {
            get { return _datumFinishedFloorExternallyFixed; }
            set { _datumFinishedFloorExternallyFixed = value; }
        }

        bool _datumRawFloorExternallyFixed;
        public bool DatumRawFloorExternallyFixed
        {
            get { return _datumRawFloorExternallyFixed; }
            set { _datumRawFloorExternallyFixed = value; }
        }

        bool _datumUndersideExternallyFixed;
        public bool DatumUndersideExternallyFixed
        {
            get { return _datumUndersideExternallyFixed; }
            set { _datumUndersideExternallyFixed = value; }
        }


        /// <summary>
        /// Sets this level's lower bound to the other level's finished floor plus
        /// MinimumStoryHeight, for example 3.00 + 0.2 = 3.20. A temporary model checks the current
        /// data against that bound. When it returns true, the model's adjusted values are copied
        /// back through FieldValuesFromData, which raises Changed on any difference.
        /// </summary>
        internal void SetMinimumDatumValues(StairLandingLevelDialogTextField otherField)
        {
            _minimumDatumFinishedFloor = otherField._data.DatumFinishedFloor + MinimumStoryHeight;
            StairLandingLevelModel stairLandingLevelModel = new StairLandingLevelModel(
                _data,
                ParentCategory.Label + ": " + _label,
                _helptext,
                _imageId,
                _unit,
                _displayUnit,
                _decimalPlaces
            );
            if (stairLandingLevelModel.SetMinimumDatumValues(_minimumDatumFinishedFloor))
            {
                StairLandingLevelData newData = new StairLandingLevelData();
                stairLandingLevelModel.FieldValuesToData(ref newData);
                FieldValuesFromData(newData);
            }
        }

        internal void AddDelta(double delta, Unit unit)
        {
            // Shifts of 0.001 mm or less, after conversion to millimetres, are ignored so they do
            // not mark the field changed. Otherwise the delta is converted to the storage unit and
            // added to both datums, leaving the thicknesses unchanged.
            if (Math.Abs(unit.ConvertTo(Unit.Millimeter, delta)) > 0.001)
            {
                double convertedDelta = unit.ConvertTo(_unit, delta);
                _data.DatumFinishedFloor += convertedDelta;
                _data.DatumRawFloor += convertedDelta;
                Changed = true;
            }
        }

        /// <summary>
        /// Changed is decided by comparing before overwriting, using exact equality. The raw floor
        /// is not taken from the input but recomputed as finished floor minus screed, for example
        /// 3.05 - 0.05 = 3.00. The input's own DatumRawFloor is therefore ignored.
        /// </summary>
        internal void FieldValuesFromData(StairLandingLevelData stairLandingLevelData)
        {
            if (_data.DatumFinishedFloor != stairLandingLevelData.DatumFinishedFloor) Changed = true;
            if (_data.ScreedThickness != stairLandingLevelData.ScreedThickness) Changed = true;
            if (_data.SlabThickness != stairLandingLevelData.SlabThickness) Changed = true;
            if (_data.DatumRawFloor != stairLandingLevelData.DatumFinishedFloor - stairLandingLevelData.ScreedThickness) Changed = true;

            _data.DatumFinishedFloor = stairLandingLevelData.DatumFinishedFloor;
            _data.ScreedThickness    = stairLandingLevelData.ScreedThickness;
            _data.SlabThickness      = stairLandingLevelData.SlabThickness;
            _data.DatumRawFloor      = stairLandingLevelData.DatumFinishedFloor - stairLandingLevelData.ScreedThickness;
        }

        /// <summary>
        /// Copies the four stored values into the caller's object. ClearanceField reads levels this
        /// way.
        /// </summary>
        internal void FieldValuesToData(ref StairLandingLevelData stairLandingLevelData)
        {
            stairLandingLevelData.DatumFinishedFloor = _data.DatumFinishedFloor;
            stairLandingLevelData.DatumRawFloor      = _data.DatumRawFloor;
            stairLandingLevelData.ScreedThickness    = _data.ScreedThickness;
            stairLandingLevelData.SlabThickness      = _data.SlabThickness;
        }

        internal double datumRawFloor()
        {
            return _data.DatumRawFloor;
        }

        internal double datumFinishedFloor()
        {
            return _data.DatumFinishedFloor;
        }

        /// <summary>
        /// Underside of the landing slab: raw floor minus slab thickness. ClearanceField computes
        /// the same quantity for the upper level.
        /// </summary>
        internal double datumUndersideLanding()
        {
            return _data.DatumRawFloor - _data.SlabThickness;
        }

        internal double slabThickness()
        {
            return _data.SlabThickness;
        }
    }
}
