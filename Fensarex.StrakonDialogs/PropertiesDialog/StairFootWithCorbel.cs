/*
 * Builds the property panel for a stair foot whose lowest step is a corbel, and keeps its
 * dimensions consistent. Fill creates the fields, and the constructor loads them from the shared
 * StairFootCorbelData. UpdateModel copies a user change into the data, checks the corbel depth,
 * and gets the minimum entrance length from StairFoot.calcCfoot plus that depth. It then splits
 * the total height between the corbel and its notch, and resolves the entrance length against the
 * underside landing length. FieldValuesFromData pushes the result back. FieldValuesToData ties
 * EnterWidth to the opposite of EnterUndersideLandingLength, so exactly one of the two lengths
 * drives the other after an edit.
 */
using System;

using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces.DialogConfiguration;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Model displaying the data for a foot with a corbel. Ie the lowest step in a stair is a corbel.
    /// </summary>
    class StairFootWithCorbel : StairInputModel
    {
        #region Members

        private StairFootCorbelData _data;
        /// <summary>
        /// Read only by UpdateModel, through calcCfoot; SetAdditionalData replaces them without
        /// recalculating.
        /// </summary>
        private StairLandingLevelData _landingLevelData;
        private StairFinishingData _finishingData;
        private StairStandardGeometryData _standardGeometryData;
        private string _nameOfOwningStair;

        /// <summary>
        /// Shows and writes the data's Width, not a separate entrance value.
        /// </summary>
        public NumberField EntranceLength;

        public BoolField EnterHeight;

        /// <summary>
        /// Created directly on the root category as a measurement field instead of through the
        /// builder; it starts disabled, and FieldValuesFromData later enables it when EnterHeight
        /// is set.
        /// </summary>
        public MeasurementField Height;
        public BoolField EnterCorbelHeight;

        public NumberField CorbelHeight;
        public NumberField CorbelNotchHeight;

        public NumberField CorbelWidth;

        public BoolField EnterUndersideLandingLength;
        public NumberField UndersideLandingLength;

        #endregion
        private NumberField Gap1_VerticalUpper;
        private NumberField Gap2_Horizontal;
        private NumberField Gap3_VerticalLower;
        private NumberField Gap_Left;
        private NumberField Gap_Right;

        #region Construction
        /// <summary>
        /// Fill must come before FieldValuesFromData, since the latter writes into the fields Fill
        /// assigns; no calculation runs during construction.
        /// </summary>
        public StairFootWithCorbel(StairFootCorbelData data, StairLandingLevelData landingLevelData, StairFinishingData stairFinishingData, StairStandardGeometryData standardGeometryData, string nameOfOwningStair)
        {
            _data = data;
            _landingLevelData = landingLevelData;
            _finishingData = stairFinishingData;
            _standardGeometryData = standardGeometryData;
            _nameOfOwningStair = nameOfOwningStair;

            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
            Fill(builder);

            FieldValuesFromData(_data);
        }

        /// <summary>
        /// Returns whichever category holds EntranceLength, so it is only usable after Fill. In
        /// Fill, that field is added after the attached-landing SubCategory call.
        /// </summary>
        public override PropertiesCategory Node
        {
            get { return EntranceLength.ParentCategory; }
        }

        public override void Fill(PropertiesModelBuilder builder)
        {

            PropertiesCategory rootCategory = builder.RootCategory(StairSettingsStrings.FootWithCorbel, StairSettingsStrings.FootWithCorbelHelp).WithHelpImage(Imagery.HelpImageId.Index_32);

            builder.BoolField(out EnterHeight, StairSettingsStrings.FootWithCorbelEnterHeight, StairSettingsStrings.FootWithCorbelEnterHeightHelp);

            Height = rootCategory.MeasurementFieldLength(StairSettingsStrings.FootWithCorbelTotalHeight, StairSettingsStrings.FootWithCorbelTotalHeightHelp);
            Height.WithIndentation(true).WithEnabled(false);

            builder.BoolField(out EnterCorbelHeight, StairSettingsStrings.FootWithCorbelEnterCorbelHeight, StairSettingsStrings.FootWithCorbelEnterCorbelHeightHelp);

            builder.NumberField(out CorbelHeight, StairSettingsStrings.FootWithCorbelCorbelHeight, StairSettingsStrings.FootWithCorbelCorbelHeightHelp).WithStandardLengthUnitMeter();
            // Starts disabled; FieldValuesFromData enables the notch height or the corbel height
            // depending on EnterCorbelHeight.
            builder.NumberField(out CorbelNotchHeight, StairSettingsStrings.FootWithCorbelCorbelNotchHeight, StairSettingsStrings.FootWithCorbelCorbelNotchHeightHelp).WithStandardLengthUnitMeter().WithEnabled(false);
            builder.NumberField(out CorbelWidth, StairSettingsStrings.FootWithCorbelCorbelDepth, StairSettingsStrings.FootWithCorbelCorbelDepthHelp).WithStandardLengthUnitMeter();

            builder.SubCategory(StairSettingsStrings.AttatchedLanding, "");
            builder.NumberField(out EntranceLength, StairSettingsStrings.FootWithCorbelEntryLength, StairSettingsStrings.FootWithCorbelEntryLengthHelp).WithStandardLengthUnitMeter();

            builder.BoolField(out EnterUndersideLandingLength, StairSettingsStrings.EnterUndersideLandingLength, StairSettingsStrings.EnterUndersideLandingLengthHelp);
            builder.NumberField(out UndersideLandingLength, StairSettingsStrings.FootWithCorbelUndersideLandingLength, StairSettingsStrings.FootWithCorbelUndersideLandingLengthHelp).WithStandardLengthUnitMeter();

            builder.SubCategory(StairSettingsStrings.FootGaps, "").WithHelpImage(Imagery.HelpImageId.Index_40);

            // Every gap here is enabled only with the stairwell license, and each has 0.001 as its
            // lower bound.
            builder.NumberField(out Gap1_VerticalUpper, StairSettingsStrings.FootWithCorbelGap1_VerticalUpper, StairSettingsStrings.FootWithCorbelGap1_VerticalUpperHelp).WithStandardLengthUnitMeter().WithRange(0.001, Double.MaxValue).WithEnabled(StairInputModel.HasStairwellLicense());
            builder.NumberField(out Gap2_Horizontal, StairSettingsStrings.FootWithCorbelGap2_Horizontal, StairSettingsStrings.FootWithCorbelGap2_HorizontalHelp).WithStandardLengthUnitMeter().WithRange(0.001, Double.MaxValue).WithEnabled(StairInputModel.HasStairwellLicense());
            builder.NumberField(out Gap3_VerticalLower, StairSettingsStrings.FootWithCorbelGap3_VerticalLower, StairSettingsStrings.FootWithCorbelGap3_VerticalLowerHelp).WithStandardLengthUnitMeter().WithRange(0.001, Double.MaxValue).WithEnabled(StairInputModel.HasStairwellLicense());
            builder.NumberField(out Gap_Left, StairSettingsStrings.FootWithCorbelGap_Left, StairSettingsStrings.FootWithCorbelGap_LeftHelp).WithStandardLengthUnitMeter().WithRange(0.001, Double.MaxValue).WithEnabled(StairInputModel.HasStairwellLicense()).WithHelpImage(Imagery.HelpImageId.Index_41);
            builder.NumberField(out Gap_Right, StairSettingsStrings.FootWithCorbelGap_Right, StairSettingsStrings.FootWithCorbelGap_RightHelp).WithStandardLengthUnitMeter().WithRange(0.001, Double.MaxValue).WithEnabled(StairInputModel.HasStairwellLicense()).WithHelpImage(Imagery.HelpImageId.Index_41);
        }

        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {

            // Field values are copied into _data only on a user edit (Change). For any other reason
            // the calculation below works from whatever _data already holds.
            if (updateReason == PropertiesUpdateReason.Change)
            {
                FieldValuesToData(ref _data);
            }



            // Local copies are taken because height is passed by ref to calcCfoot, which may
            // replace it. The result only reaches the data when EnterHeight is false.
            bool enterHeight = _data.EnterHeight;
            double height = _data.Height;

            bool rangeVerified;
            // When the check returns true, a message is raised with 0 as the limit, and the data
            // takes the field's current value.
            CorbelWidth.WithRangeVerify(0, Double.MaxValue, out rangeVerified);
            if (rangeVerified)
            {
                StairInputModel.MessageValueNotRight(CorbelWidth, 0, _nameOfOwningStair);
                _data.CorbelWidth = CorbelWidth.Value;
            }

            // The minimum entrance length is calcCfoot's result plus the corbel depth as currently
            // shown in the field, not necessarily _data.CorbelWidth.
            double Cfoot = StairFoot.calcCfoot(enterHeight, ref height, _landingLevelData, _finishingData, _standardGeometryData) + CorbelWidth.Value;

            // When the check against Cfoot returns true, Width is set to Cfoot and the stair is
            // named in the message.
            EntranceLength.WithRangeVerify(Cfoot, Double.MaxValue, out rangeVerified);
            if (rangeVerified)
            {
                _data.Width = Cfoot;
                StairInputModel.MessageValueNotRight(EntranceLength, Cfoot, _nameOfOwningStair);
            }

            if (!_data.EnterHeight)
            {
                _data.Height = height;
            }

            // Height is split as CorbelHeight + CorbelNotchHeight, and the part that was entered
            // fixes the other. Example: Height 0.40 with CorbelHeight 0.25 gives a notch of 0.15.
            if (_data.EnterCorbelHeight)
            {
                _data.CorbelNotchHeight = _data.Height - _data.CorbelHeight;
            }
            else
            {
                _data.CorbelHeight = _data.Height - _data.CorbelNotchHeight;
            }

            // After a Change, EnterWidth is the opposite of EnterUndersideLandingLength. So
            // without EnterWidth, width = Cfoot + underside length, for example 0.30 + 0.20 =
            // 0.50. With EnterWidth, the underside length is derived instead. The other inner
            // branches are reached only with flags not set by FieldValuesToData.
            if (!_data.EnterWidth)
            {
                _data.Width = Cfoot;
                if (_data.EnterUndersideLandingLength)
                {
                    _data.Width = Cfoot + _data.UndersideLandingLength;
                }
                else
                {
                    // Width was just set to Cfoot, so this always stores 0.
                    _data.UndersideLandingLength = Math.Max(_data.Width - Cfoot, 0);
                }
            }
            else
            {
                if (!_data.EnterUndersideLandingLength)
                {
                    // Example: Width 0.50 and Cfoot 0.30 give 0.20; a Width of 0.25 gives 0 rather
                    // than a negative length.
                    _data.UndersideLandingLength = Math.Max(_data.Width - Cfoot, 0);
                }
            }

            FieldValuesFromData(_data);
        }

        /// <summary>
        /// Height.Enabled follows EnterHeight here and overrides the disabled state set in Fill.
        /// </summary>
        internal void FieldValuesFromData(StairFootCorbelData data)
        {
            EntranceLength.Value = data.Width;
            EntranceLength.Enabled = data.EnterWidth;

            EnterHeight.Value = data.EnterHeight;
            Height.Value = data.Height;
            Height.Enabled = data.EnterHeight;

            EnterCorbelHeight.Value = data.EnterCorbelHeight;
            CorbelHeight.Enabled = EnterCorbelHeight.Value;

            CorbelNotchHeight.Enabled = !EnterCorbelHeight.Value;

            // The dependent corbel value is recomputed from Height, so the two displayed parts
            // always add up to the displayed Height, even if the stored pair does not.
            if (data.EnterCorbelHeight)
            {
                CorbelHeight.Value = data.CorbelHeight;
                CorbelNotchHeight.Value = data.Height - data.CorbelHeight;
            }
            else
            {
                CorbelNotchHeight.Value = data.CorbelNotchHeight;
                CorbelHeight.Value = data.Height - data.CorbelNotchHeight;
            }

            CorbelWidth.Value = data.CorbelWidth;

            EnterUndersideLandingLength.Value = data.EnterUndersideLandingLength;
            UndersideLandingLength.Value = data.UndersideLandingLength;
            UndersideLandingLength.Enabled = data.EnterUndersideLandingLength;

            // Gaps below 0.001, the fields' range minimum, are shown as 0.01.
            Gap1_VerticalUpper.Value = data.Gap1_VerticalUpper < 1E-3 ? 0.01 : data.Gap1_VerticalUpper;
            Gap2_Horizontal.Value = data.Gap2_Horizontal < 1E-3 ? 0.01 : data.Gap2_Horizontal;
            Gap3_VerticalLower.Value = data.Gap3_VerticalLower < 1E-3 ? 0.01 : data.Gap3_VerticalLower;
            Gap_Left.Value = data.Gap_Left < 1E-3 ? 0.01 : data.Gap_Left;
            Gap_Right.Value = data.Gap_Right < 1E-3 ? 0.01 : data.Gap_Right;
        }

        internal void FieldValuesToData(ref StairFootCorbelData data)
        {
            // EntranceLength feeds Width, and EnterWidth is taken as the opposite of the
            // underside-length checkbox rather than from its own field.
            data.Width = EntranceLength.Value;
            data.EnterHeight = EnterHeight.Value;
            // Height comes from the field even when it is disabled; UpdateModel overwrites it
            // unless EnterHeight is set.
            data.Height = Height.Value;
            data.CorbelWidth = CorbelWidth.Value;
            data.EnterCorbelHeight = EnterCorbelHeight.Value;
            data.CorbelHeight = CorbelHeight.Value;
            data.CorbelNotchHeight = CorbelNotchHeight.Value;
            data.EnterWidth = !EnterUndersideLandingLength.Value;
            data.EnterUndersideLandingLength = EnterUndersideLandingLength.Value;
            data.UndersideLandingLength = UndersideLandingLength.Value;
            data.Gap1_VerticalUpper = Gap1_VerticalUpper.Value;
            data.Gap2_Horizontal = Gap2_Horizontal.Value;
            data.Gap3_VerticalLower = Gap3_VerticalLower.Value;
            data.Gap_Left = Gap_Left.Value;
            data.Gap_Right = Gap_Right.Value;
        }

        /// <summary>
        /// Only replaces the references; UpdateModel must run again for calcCfoot to see the new
        /// inputs.
        /// </summary>
        internal void SetAdditionalData(StairLandingLevelData lowerLandingLevel, StairFinishingData finishing, StairStandardGeometryData standardGeometry)
        {
            _landingLevelData = lowerLandingLevel;
            _finishingData = finishing;
            _standardGeometryData = standardGeometry;
        }
        #endregion
    }
}
