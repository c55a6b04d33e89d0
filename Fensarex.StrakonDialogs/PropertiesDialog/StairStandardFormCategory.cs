/*
 * Holds the count and measurement fields for a standard-form stair (straight and winder steps, leg
 * lengths, maximum widths and going-line radius) along with its data and unit settings. The
 * private constructor only stores the data, the units and the decimal places; it creates none of
 * the fields.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using Fensarex.Util;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonInterfaces;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class StairStandardFormCategory
    {
        public NumberField StraightStepsFromFoot;
        public NumberField WinderSteps;
        public MeasurementField InsideLengthLeg1;
        public MeasurementField InsideLengthLeg2;
        public MeasurementField OutsideLengthLeg1;
        public MeasurementField OutsideLengthLeg2;
        public MeasurementField MaxStairWidthLeg1;
        public MeasurementField MaxStairWidthLeg2;
        public MeasurementField RadiusGoingLine;
        StairWMStdFormData _data;
        Unit _unit;
        Unit _displayedUnit;
        int _decimalPlaces;

        private StairStandardFormCategory(
          StairWMStdFormData data,
          Unit unit,
          Unit displayedUnit,
          int decimalPlaces)
        {
            _unit = unit;
            _displayedUnit = displayedUnit;
            _decimalPlaces = decimalPlaces;
            _data = data;
        }
    }
}
