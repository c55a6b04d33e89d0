/*
 * Models the butted stair-head sub-dialog: fields for head height, exit length and underside
 * landing length, winder-only inner-edge options and three gaps, all backed by a
 * StairHeadButtedData copy. The constructor keeps landing, finishing and geometry context from the
 * owning stair, creates the fields in Fill and loads them from the data. On each UpdateModel the
 * field values go into the data, and StairHead.CalculateHeadValues derives the head length (and
 * the height unless it was entered). Exit length and underside landing length are then reconciled
 * against that head length, and the result is loaded back into the fields. SetAdditionalData and
 * SetNarrowestLastTread replace inputs for the next update.
 */
using System;

using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces.DialogConfiguration;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    #region PropertiesData

    /// <summary>
    /// Keeps its own copy of the data, which UpdateModel rewrites; the owner reads it back through
    /// FieldValuesToData.
    /// </summary>
    class StairHeadButted : StairInputModel
    {
        #region Private Data
        private StairHeadButtedData _data;
        /// <summary>
        /// Context from the owning stair. SetAdditionalData replaces it, and UpdateModel reads it
        /// as input to the head calculation.
        /// </summary>
        private StairLandingLevelData _landingLevelData;
        private StairFinishingData _finishingData;
        private StairStandardGeometryData _standardGeometryData;
        /// <summary>
        /// Used only to name the stair in the message shown when the exit length is corrected.
        /// </summary>
        private string _nameOfOwningStair;
        /// <summary>
        /// Controls the visibility of the inner-edge fields; in UpdateModel it also forces
        /// EnsureSlabThicknessOnInnerEdge off for non-winder stairs.
        /// </summary>
        private bool _parentIsWinderStair;

        #endregion

        #region Fields

        public NumberField ExitLength;
        public BoolField EnterHeight;
        public NumberField Height;
        public BoolField EnterUndersideLandingLength;
        public NumberField UndersideLandingLength;
        public BoolField EnsureSlabThicknessOnInnerEdge;
        public NumberField AlternativeInnerTreadLength;

        public NumberField Gap1_VerticalUpper;
        public NumberField Gap_Left;
        public NumberField Gap_Right;
        #endregion

        #region Construction
       
        public StairHeadButted(StairHeadButtedData data, StairLandingLevelData landingLevelData, StairFinishingData finishingData,
            StairStandardGeometryData standardGeometryData, string nameOfOwningStair, bool parentIsWinderStair)
        {
            _data = data;
            _landingLevelData = landingLevelData;
            _finishingData = finishingData;
            _standardGeometryData = standardGeometryData;
            _nameOfOwningStair = nameOfOwningStair;
            _parentIsWinderStair = parentIsWinderStair;


            var builder = new StrakonPropertiesModelBuilder(this);
            Fill(builder);
            FieldValuesFromData(_data);
        }

        /// <summary>
        /// Width and underside landing length are alternative inputs. Entering the underside length
        /// means the width is derived, so EnterWidth is stored as its negation.
        /// </summary>
        internal void FieldValuesToData(ref StairHeadButtedData data)
        {
            
            data.EnterWidth = !EnterUndersideLandingLength.Value;
            data.Width = ExitLength.Value;
            data.EnterHeight = EnterHeight.Value;
            data.Height = Height.Value;
            data.EnterUndersideLandingLength = EnterUndersideLandingLength.Value;
            data.UndersideLandingLength = UndersideLandingLength.Value;
            data.EnsureSlabThicknessOnInnerEdge = EnsureSlabThicknessOnInnerEdge.Value;
            data.AlternativeInnerTreadLength = AlternativeInnerTreadLength.Value;
            data.Gap1_VerticalUpper = Gap1_VerticalUpper.Value;
            data.Gap_Left = Gap_Left.Value;
            data.Gap_Right = Gap_Right.Value;
        }

        /// <summary>
        /// Enabled states follow the entry switches: ExitLength is editable when no underside
        /// length is entered, and Height when EnterHeight is set. Gaps below 0.001, the lower limit
        /// set in Fill, are shown as 0.01; for example, a stored 0 appears as 0.01 and reaches the
        /// data on the next change.
        /// </summary>
        internal void FieldValuesFromData(StairHeadButtedData data)
        {
            ExitLength.Value = data.Width;
            ExitLength.Enabled = !data.EnterUndersideLandingLength;
            EnterHeight.Value = data.EnterHeight;
            Height.Value = data.Height;
            Height.Enabled = EnterHeight.Value;
            EnterUndersideLandingLength.Value = _data.EnterUndersideLandingLength;
            UndersideLandingLength.Value = data.UndersideLandingLength;
            UndersideLandingLength.Enabled = data.EnterUndersideLandingLength;
            EnsureSlabThicknessOnInnerEdge.Value = data.EnsureSlabThicknessOnInnerEdge;
            AlternativeInnerTreadLength.Value = data.AlternativeInnerTreadLength;
            Gap1_VerticalUpper.Value = (data.Gap1_VerticalUpper < 0.001) ? 0.01 : data.Gap1_VerticalUpper;
            Gap_Left.Value = (data.Gap_Left < 0.001) ? 0.01 : data.Gap_Left;
            Gap_Right.Value = (data.Gap_Right < 0.001) ? 0.01 : data.Gap_Right;
        }
        #endregion

        #region PropertiesModel Components
        public override PropertiesCategory Node
        {
            get { return ExitLength.ParentCategory; }
        }
        public override void Fill(PropertiesModelBuilder builder)
        {
            builder.RootCategory(StairSettingsStrings.HeadButted, StairSettingsStrings.HeadButtedHelp)
                .WithHelpImage(HelpImageId.FlexibleStair_HeadButted_Overview);
            builder.BoolField(out EnterHeight, StairSettingsStrings.HeadButtedEnterHeight, StairSettingsStrings.HeadButtedEnterHeightHelp);
            // The height help text has a placeholder that is filled with the label for tread
            // thickness at the head.
            string helpHeight = string.Format(StairSettingsStrings.HeadButtedHeightHelp, StairSettingsStrings.TreadThicknessAtHead);
            builder.NumberField(out Height, StairSettingsStrings.HeadButtedHeight, helpHeight).WithStandardLengthUnitMeter()
                .WithIndentation(true);
            builder.SubCategory(StairSettingsStrings.AttatchedLanding);
            builder.NumberField(out ExitLength, StairSettingsStrings.HeadButtedExitLength,
                StairSettingsStrings.HeadButtedExitLengthHelp).WithStandardLengthUnitMeter();
            builder.BoolField(out EnterUndersideLandingLength, StairSettingsStrings.EnterUndersideLandingLength,
                StairSettingsStrings.EnterUndersideLandingLengthHelp);
            builder.NumberField(out UndersideLandingLength, StairSettingsStrings.HeadButtedUndersideLandingLength,
                StairSettingsStrings.HeadButtedUndersideLandingLengthHelp).WithStandardLengthUnitMeter();
            builder.BoolField(out EnsureSlabThicknessOnInnerEdge, StairSettingsStrings.EnsureSlabThicknessOnInnerEdge,
                StairSettingsStrings.EnsureSlabThicknessOnInnerEdgeHelp);
            // Read-only display; its value comes only from SetNarrowestLastTread.
            builder.NumberField(out AlternativeInnerTreadLength, StairSettingsStrings.AlternativeInnerTreadLength, StairSettingsStrings.AlternativeInnerTreadLengthHelp)
                .WithStandardLengthUnitMeter()
                .WithEnabled(false);
            // Both inner-edge fields apply only to winder stairs.
            EnsureSlabThicknessOnInnerEdge.Visible = _parentIsWinderStair;
            AlternativeInnerTreadLength.Visible = _parentIsWinderStair;


            builder.SubCategory(StairSettingsStrings.HeadGaps).WithHelpImage(HelpImageId.FlexibleStair_Landing_Gaps);
            // The gap fields are editable only with a stairwell license and must be at least
            // 0.001.
            builder.NumberField(out Gap1_VerticalUpper, StairSettingsStrings.HeadButtedGap1_VerticalUpper,
                    StairSettingsStrings.HeadButtedGap1_VerticalUpperHelp).WithStandardLengthUnitMeter()
                .WithRange(0.001, double.MaxValue)
                .WithEnabled(HasStairwellLicense());

            builder.NumberField(out Gap_Left, StairSettingsStrings.HeadButtedGap_Left,
                    StairSettingsStrings.HeadButtedGap_LeftHelp).WithStandardLengthUnitMeter()
                .WithRange(0.001, double.MaxValue)
                .WithEnabled(HasStairwellLicense())
                .WithHelpImage(HelpImageId.FlexibleStair_Landing_OpeningAdditionalGap);
            builder.NumberField(out Gap_Right, StairSettingsStrings.HeadButtedGap_Right,
                    StairSettingsStrings.HeadButtedGap_RightHelp).WithStandardLengthUnitMeter()
                .WithRange(0.001, double.MaxValue)
                .WithEnabled(HasStairwellLicense())
                .WithHelpImage(HelpImageId.FlexibleStair_Landing_OpeningAdditionalGap);

        }

        /// <summary>
        /// On a change, the field values are taken into _data first, so the calculation sees the
        /// latest input; other update reasons reuse the stored data.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            if (updateReason == PropertiesUpdateReason.Change)
                FieldValuesToData(ref _data);

            double lengthOfHead = 0.0;
            // A winder stair that must keep the slab thickness on its inner edge calculates with
            // the narrowest tread instead of the standard tread length.
            double horizontalLengthOfTread = _standardGeometryData.TreadLength;
            if (!_parentIsWinderStair)
                EnsureSlabThicknessOnInnerEdge.Value = false;
            if (EnsureSlabThicknessOnInnerEdge.Value)
                horizontalLengthOfTread = AlternativeInnerTreadLength.Value;
            var heightOfHead = _data.Height;
            double thickness = _standardGeometryData.Thickness;
            double lengthOfUndersideLanding = _data.UndersideLandingLength;
            // With EnterHeight off the mode is CalcHeadLengthAndHeight, so the height is derived
            // and then feeds the length. With EnterHeight on, only the length is derived, from the
            // entered height. thickness is a local, so the standard geometry is not changed here.
            StairHead.CalculateHeadValues(_landingLevelData.DatumFinishedFloor, _landingLevelData.DatumRawFloor, _landingLevelData.SlabThickness,
                _finishingData.TreadThicknessAtHead, _finishingData.TreadThickness,
                _standardGeometryData.Rise, horizontalLengthOfTread, _finishingData.RiserSlanted, StairHead.WtcFromFlags(true, !_data.EnterHeight, false),
                ref heightOfHead, ref lengthOfHead, ref thickness, lengthOfUndersideLanding);

            _data.Height = heightOfHead;

            var slabIncline = Math.Min(0.02, 0.02);
            const double minSectionDistance = 0.04; // Toleranz, weil sonst der Zuschnit nicht gehen könnte.
            // Smallest allowed exit length: 0.04 + 0.02 + 0.02 = 0.08.
            var horizontalExitLength = minSectionDistance + slabIncline + slabIncline;
            bool bChanged;
            // The minimum is the head length, or 0.08 if that is larger. When the check reports a
            // change, _data.Width takes that minimum and a message names the stair; for example,
            // head length 0.24 with exit length 0.20 gives a width of 0.24.
            ExitLength.WithRangeVerify(Math.Max(horizontalExitLength, lengthOfHead), double.MaxValue, out bChanged);
            if (bChanged)
            {
                _data.Width = Math.Max(horizontalExitLength, lengthOfHead);
                MessageValueNotRight(ExitLength, _data.Width, _nameOfOwningStair);
            }
            // The field's range is then reset to the fixed 0.08 minimum rather than the head
            // length.
            ExitLength.WithRange(horizontalExitLength, double.MaxValue);

            // If the width is derived from an entered underside length, width = head length +
            // underside length, at least 0.08; for example 0.24 + 0.30 = 0.54. Otherwise the width
            // takes its minimum and the underside length is whatever remains.
            if(!_data.EnterWidth)
            {
                if (_data.EnterUndersideLandingLength)
                    {
                        _data.Width = lengthOfHead + _data.UndersideLandingLength;
                        _data.Width = Math.Max(horizontalExitLength, _data.Width);
                    }
                else
                {
                    _data.Width = Math.Max(horizontalExitLength, lengthOfHead);
                    // this value might be the minimum value of Width or something entered by the user.
                    _data.UndersideLandingLength = Math.Max(_data.Width - lengthOfHead, 0);
                }
            }
            else
            {
                // With an entered width, the underside length is the remainder and is never
                // negative; for example, width 0.50 and head length 0.24 give 0.26.
                if (!_data.EnterUndersideLandingLength)
                    _data.UndersideLandingLength = Math.Max(_data.Width - lengthOfHead, 0);
            }




            // Reloads the fields so they show the derived values and the updated enabled states.
            FieldValuesFromData(_data);
        }

        #endregion

        #region helper functions
        /// <summary>
        /// Takes effect on the next UpdateModel; the fields are not refreshed here.
        /// </summary>
        internal void SetAdditionalData(StairLandingLevelData upperLandingLevel, StairFinishingData finishing,
            StairStandardGeometryData standardGeometry)
        {
            _landingLevelData = upperLandingLevel;
            _finishingData = finishing;
            _standardGeometryData = standardGeometry;
        }

        /// <summary>
        /// Reports a change if either the field or the stored value differs from the new length by
        /// more than 0.0001, then sets both. It returns true only when the inner-edge option is on,
        /// since only then does this length enter the calculation.
        /// </summary>
        internal bool SetNarrowestLastTread(double narrowestLastTread)
        {
            bool changed = false;
            var epsilon = 0.0001;
            if (Math.Abs(AlternativeInnerTreadLength.Value - narrowestLastTread) > epsilon || Math.Abs(_data.AlternativeInnerTreadLength - narrowestLastTread) > epsilon)
                changed = true;
            AlternativeInnerTreadLength.Value = narrowestLastTread;
            _data.AlternativeInnerTreadLength = narrowestLastTread;
            return changed && EnsureSlabThicknessOnInnerEdge.Value;
        }
        #endregion
    }
    #endregion
}
