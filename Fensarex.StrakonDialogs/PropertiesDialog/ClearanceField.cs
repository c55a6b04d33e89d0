/*
 * Derives a clearance height from two landing level fields. Assigning either level calls
 * UpdateModel, which reads both levels' data and sets the inherited Value. The value is the
 * distance from the lower level up to the underside of the upper level's slab. The constructor
 * flag decides whether that distance is measured from the lower raw floor or from the lower
 * finished floor. Nothing is computed until both levels are set.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class ClearanceField : MeasurementField
    {
        private StairLandingLevelDialogTextField _lowerLevel;
        public StairLandingLevelDialogTextField LowerLevel
        {
            set { _lowerLevel = value; UpdateModel(PropertiesUpdateReason.Change);  }
            get { return _lowerLevel; }
        }

        private StairLandingLevelDialogTextField _upperLevel;
        public StairLandingLevelDialogTextField UpperLevel
        {
            set { _upperLevel = value; UpdateModel(PropertiesUpdateReason.Change); }
            get { return _upperLevel; }
        }

        private bool _useRawClearance;

        public ClearanceField(PropertiesCategory category, string label, string help, bool useRawClearance) : base(category, label, help)
        {
            _useRawClearance = useRawClearance;
        }

        public void UpdateModel(PropertiesUpdateReason updateReason)
        {
            // If either level is still null, Value keeps whatever it held before.
            if (_lowerLevel != null && _upperLevel != null)
            {
                StairLandingLevelData upperLevelData = new StairLandingLevelData();
                _upperLevel.FieldValuesToData(ref upperLevelData);
                StairLandingLevelData lowerLevelData = new StairLandingLevelData();
                _lowerLevel.FieldValuesToData(ref lowerLevelData);
                // Underside of the upper slab is its raw floor minus its slab thickness. Example:
                // upper raw 3.00 and slab 0.20 give 2.80. A lower finished floor of 0.05 then
                // gives an FFL clearance of 2.75, and a lower raw floor of 0.00 gives a raw
                // clearance of 2.80.
                double distanceToUpperLevelSetPoint = upperLevelData.DatumRawFloor - upperLevelData.SlabThickness;
                double FFLClearance = distanceToUpperLevelSetPoint - lowerLevelData.DatumFinishedFloor;
                double rawClearance = distanceToUpperLevelSetPoint - lowerLevelData.DatumRawFloor;
                if (_useRawClearance)
                    Value = rawClearance;
                else
                    Value = FFLClearance;
            }
        }
    }
}
