/*
 * Edits the levels of a stair landing: finished-floor datum, screed thickness, raw-floor datum,
 * slab thickness and a derived underside datum. The constructor builds the fields through Fill,
 * loads them from a StairLandingLevelData and derives the underside. ShowDialog reloads the data,
 * shows the dialog and writes the four stored values back on OK. UpdateModel keeps finished floor
 * = raw floor + screed and underside = raw floor − slab. The externally-fixed setters choose which
 * level stays put when another value changes, and SetMinimumDatumValues bounds the finished floor
 * from below.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.Util;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class StairLandingLevelModel : StairInputModel
    {
        private MeasurementField DatumRawFloor;
        private MeasurementField ScreedThickness;
        private MeasurementField DatumFinishedFloor;
        private MeasurementField SlabThickness;
        private MeasurementField DatumUnderside;

        /// <summary>
        /// The raw-floor and underside flags decide in UpdateModel which level is held when another
        /// value changes; all three start false.
        /// </summary>
        private bool _datumUndersideExternallyFixed;
        private bool _datumRawFloorExternallyFixed;
        private bool _datumFinishedFloorExternallyFixed;
        /// <summary>
        /// double.MinValue means no lower bound until SetMinimumDatumValues is called.
        /// </summary>
        private double _minimumDatumFinishedFloor = double.MinValue;

        /// <summary>
        /// Set by the constructor before Fill runs, because Fill reads them to title the category
        /// and to override units and decimal places.
        /// </summary>
        private string _title;
        private string _titlehelp;
        private HelpImageId _imageId;
        private Unit _unit;
        private Unit _displayedUnit;
        private int _decimalPlaces;

        /// <summary>
        /// Reloads the four stored values from data but not the underside, which keeps the value
        /// computed in the constructor; data is written only when the result is OK.
        /// </summary>
        public bool ShowDialog(StairLandingLevelData data, string title)
        {
            StrakonInterfaces.Services.Strakon.LogGet("Strakon.Stairs", out var logId);
            StrakonInterfaces.Services.Strakon.LogDebug(logId, "Showing Dialog: StairLandingLevel");
            FieldValuesFromData(data);
            bool result = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.WithImageBox, this, title, "FlexStairLandingLevelDialog", false) == DialogResult.OK;
            if (result)
                FieldValuesToData(ref data);
            return result;
        }


        /// <summary>
        /// The settings must be stored before Fill, which reads them, and FieldValuesFromData must
        /// follow Fill because the fields do not exist before it. The underside is not part of the
        /// data, so it is derived here, e.g. raw floor 2.92 and slab 0.20 give 2.72.
        /// </summary>
        public StairLandingLevelModel(StairLandingLevelData data, string title, string titlehelp, HelpImageId imageId, Unit unit, Unit displayedUnit, int decimalPlaces)
        {
            this._title = title;
            this._titlehelp = titlehelp;
            this._imageId = imageId;
            this._unit = unit;
            this._displayedUnit = displayedUnit;
            this._decimalPlaces = decimalPlaces;
            _datumUndersideExternallyFixed = false;
            _datumRawFloorExternallyFixed = false;
            _datumFinishedFloorExternallyFixed = false;
            var fileBuilder = new StrakonPropertiesModelBuilder(this);
            Fill(fileBuilder);
            FieldValuesFromData(data);
            DatumUnderside.Value = data.DatumRawFloor - data.SlabThickness;
        }

        /// <summary>
        /// Copies only the four stored values; the underside is derived instead.
        /// </summary>
        internal void FieldValuesFromData(StairLandingLevelData data)
        {
            DatumRawFloor.Value = data.DatumRawFloor;
            DatumFinishedFloor.Value = data.DatumFinishedFloor;
            ScreedThickness.Value = data.ScreedThickness;
            SlabThickness.Value = data.SlabThickness;
        }

        internal void FieldValuesToData(ref StairLandingLevelData data)
        {
            data.DatumRawFloor = DatumRawFloor.Value;
            data.DatumFinishedFloor = DatumFinishedFloor.Value;
            data.ScreedThickness = ScreedThickness.Value;
            data.SlabThickness = SlabThickness.Value;
        }

        /// <summary>
        /// The category holding all five fields, which is the root category created in Fill.
        /// </summary>
        public override PropertiesCategory Node => DatumFinishedFloor.ParentCategory;

        public override void Fill(PropertiesModelBuilder builder)
        {
            var rootCategory = builder.RootCategory(_title, _titlehelp).WithHelpImage(_imageId);
            DatumFinishedFloor = rootCategory.MeasurementFieldLength(StairLandingLevelInputStrings.DatumFinishedFloor, StairLandingLevelInputStrings.DatumFinishedFloorHelp);
            ScreedThickness = rootCategory.MeasurementFieldLength(StairLandingLevelInputStrings.ScreedThickness, StairLandingLevelInputStrings.ScreedThicknessHelp);
            // Screed may be zero but not negative; the slab must be at least 0.1 in the field's
            // unit.
            ScreedThickness.WithRange(0, double.MaxValue);
            DatumRawFloor = rootCategory.MeasurementFieldLength(StairLandingLevelInputStrings.DatumRawFloor, StairLandingLevelInputStrings.DatumRawFloorHelp);
            // Raw floor and underside are read-only because UpdateModel derives them from the
            // editable values.
            DatumRawFloor.WithReadOnly(true);
            SlabThickness = rootCategory.MeasurementFieldLength(StairLandingLevelInputStrings.SlabThickness, StairLandingLevelInputStrings.SlabThicknessHelp);
            SlabThickness.WithRange(0.1, double.MaxValue);
            DatumUnderside = rootCategory.MeasurementFieldLength(StairLandingLevelInputStrings.DatumUnderside, StairLandingLevelInputStrings.DatumUndersideHelp);
            DatumUnderside.WithReadOnly(true);
            // Overrides apply only when given: a null unit, a null displayed unit or negative
            // decimal places keep the field defaults. All five fields receive the same setting, so
            // the sums in UpdateModel combine like units.
            if (_unit != null && _unit != DatumFinishedFloor.Unit)
            {
                DatumFinishedFloor.WithUnit(_unit);
                ScreedThickness.WithUnit(_unit);
                DatumRawFloor.WithUnit(_unit);
                SlabThickness.WithUnit(_unit);
                DatumUnderside.WithUnit(_unit);
            }
            if (_displayedUnit != null && _displayedUnit != DatumFinishedFloor.DisplayedUnit)
            {
                DatumFinishedFloor.WithDisplayedUnit(_displayedUnit);
                ScreedThickness.WithDisplayedUnit(_displayedUnit);
                DatumRawFloor.WithDisplayedUnit(_displayedUnit);
                SlabThickness.WithDisplayedUnit(_displayedUnit);
                DatumUnderside.WithDisplayedUnit(_displayedUnit);
            }
            if (_decimalPlaces >= 0 && _decimalPlaces != DatumFinishedFloor.DecimalPlaces)
            {
                DatumFinishedFloor.WithDecimalPlaces(_decimalPlaces);
                ScreedThickness.WithDecimalPlaces(_decimalPlaces);
                DatumRawFloor.WithDecimalPlaces(_decimalPlaces);
                SlabThickness.WithDecimalPlaces(_decimalPlaces);
                DatumUnderside.WithDecimalPlaces(_decimalPlaces);
            }
        }

        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {

            // when a dialog is closed, the UpdateModels are fired so we need to exit quickly on first call
            if (DatumFinishedFloor == null)
                return;

            // handle DatumFinishedFloor|SlabThickness <=> DatumUnderside|SlabThickness <=> DatumRawFloor

            // if either the datum finished floor or the top screed thickness changes ...
            if (DatumFinishedFloor.Changed || ScreedThickness.Changed)
            {
                // Example with finished floor 3.00 and screed 0.08: normally the raw floor moves
                // to 2.92. With the raw floor fixed at 2.92, a finished floor of 3.05 turns the
                // screed into 0.13, and a screed of 0.10 moves the finished floor to 3.02.
                if (_datumRawFloorExternallyFixed)
                {
                    if (DatumFinishedFloor.Changed)
                        ScreedThickness.Value = DatumFinishedFloor.Value - DatumRawFloor.Value;
                    else
                        DatumFinishedFloor.Value = DatumRawFloor.Value + ScreedThickness.Value;
                }
                else
                    // update the raw floor
                    DatumRawFloor.Value = DatumFinishedFloor.Value - ScreedThickness.Value;

                // but also update the slab level
                SlabThickness.Changed = true;
            }

            // if the slab thickness changes, we have to update the raw floor or underside
            if (SlabThickness.Changed)
            {
                // Runs after a slab edit and also after any finished-floor or screed edit, because
                // the block above flags the slab as changed. With the underside fixed at 2.72, a
                // slab of 0.25 lifts the raw floor to 2.97 and the finished floor to 3.05. A
                // finished-floor edit is then likewise recomputed from the underside rather than
                // kept as entered. Without the flag the underside follows the raw floor, e.g. 2.92
                // − 0.20 = 2.72.
                if (_datumUndersideExternallyFixed)
                {
                    DatumRawFloor.Value = DatumUnderside.Value + SlabThickness.Value;
                    DatumFinishedFloor.Value = DatumRawFloor.Value + ScreedThickness.Value;
                }
                else
                    DatumUnderside.Value = DatumRawFloor.Value - SlabThickness.Value;
            }
        }

        /// <summary>
        /// Records the minimum and limits the finished floor to values from it upward. When
        /// WithRangeVerify reports true, a message built from the field, the minimum and the title
        /// is shown and the levels are recomputed through UpdateModel; that flag is also the return
        /// value.
        /// </summary>
        internal bool SetMinimumDatumValues(double minimumDatumFinishedFloor)
        {
            _minimumDatumFinishedFloor = minimumDatumFinishedFloor;
            DatumFinishedFloor.WithRangeVerify(minimumDatumFinishedFloor, double.MaxValue, out var returned);
            if (returned)
            {
                MessageValueNotRight(DatumFinishedFloor, minimumDatumFinishedFloor, _title);
                UpdateModel(PropertiesUpdateReason.Initialize);
            }
            return returned;
        }

        /// <summary>
        /// Besides storing the flag, disables the finished-floor field so it cannot be edited while
        /// fixed.
        /// </summary>
        public void SetDatumFinishedFloorExternallyFixed(bool externallyFixed)
        {
            _datumFinishedFloorExternallyFixed = externallyFixed;
            DatumFinishedFloor.Enabled = !externallyFixed;
        }

        /// <summary>
        /// With the raw floor fixed, finished-floor and screed edits adjust each other in
        /// UpdateModel instead of moving the raw floor.
        /// </summary>
        public void SetDatumRawFloorExternallyFixed(bool externallyFixed)
        {
            _datumRawFloorExternallyFixed = externallyFixed;
        }

        /// <summary>
        /// With the underside fixed, slab edits in UpdateModel move the raw floor and finished
        /// floor instead of the underside.
        /// </summary>
        public void SetDatumUndersideExternallyFixed(bool externallyFixed)
        {
            _datumUndersideExternallyFixed = externallyFixed;
        }
    }
}
