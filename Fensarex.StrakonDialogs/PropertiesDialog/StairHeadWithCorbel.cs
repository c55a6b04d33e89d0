/*
 * Edits the settings of a stair head that ends in a corbel, as a property-dialog input model. The
 * constructor builds the field tree through Fill, then loads the fields from a StairHeadCorbelData
 * value. On a change, UpdateModel copies the fields into that data and runs
 * StairHead.CalculateHeadValues with the landing-level, finishing and standard-geometry data held
 * alongside. It then enforces minimum widths and thickness, derives whichever of width, underside
 * landing length, corbel height or notch height was not entered, and writes everything back to the
 * fields. In calculated-thickness mode the underside landing length is forced on, and the plate
 * thickness is computed and shown.
 */
using System;
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.Imagery;

using static Fensarex.DialogsBase.PropertiesDialog.FieldExtensions;
using static Fensarex.StrakonDialogs.PropertiesDialog.StairInputModel;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    internal class StairHeadWithCorbel : StairInputModel
    {

        /// <summary>
        /// Working copy of the head settings; UpdateModel edits it in place and FieldValuesToData
        /// fills it through ref.
        /// </summary>
        StairHeadCorbelData         _data;
        /// <summary>
        /// Inputs to calcHeadVals; SetAdditionalData can replace all three after construction.
        /// </summary>
        StairLandingLevelData       _landingLevelData;
        StairFinishingData          _finishingData;
        StairStandardGeometryData   _standardGeometryData;
        string                      _nameOfOwningStair;
        /// <summary>
        /// Makes the inner-edge thickness fields visible and lets EnsureSlabThicknessOnInnerEdge
        /// stay on; for any other stair UpdateModel resets that option to false.
        /// </summary>
        bool                        _parentIsWinderStair;
        /// <summary>
        /// Calculated-thickness mode: forces EnterUndersideLandingLength on and locks it, shows
        /// CalculatedThickness and makes UpdateModel solve for plate thickness instead of head
        /// length.
        /// </summary>
        bool                        _showCalculatedThickness;

        /// <summary>
        /// Every field member is created in Fill, so none of them exist until the constructor has
        /// called it.
        /// </summary>
        public NumberField ExitLength;
        public BoolField EnterHeight;
        public NumberField Height;
        public BoolField EnterCorbelHeight;
        public NumberField CorbelHeight;
        public NumberField CorbelNotchHeight;
        public NumberField CorbelWidth;
        public BoolField EnterUndersideLandingLength;
        public NumberField UndersideLandingLength;

        /// <summary>
        /// Output that shows the plate thickness from the last UpdateModel; it is visible only in
        /// calculated-thickness mode.
        /// </summary>
        public NumberField CalculatedThickness;

        public BoolField EnsureSlabThicknessOnInnerEdge;
        public NumberField AlternativeInnerTreadLength;

        /// <summary>
        /// Clearance gaps; Fill gives each a lower bound of 0.001 and FieldValuesFromData shows
        /// 0.01 for any stored value below that.
        /// </summary>
        public NumberField Gap1_VerticalUpper;
        public NumberField Gap2_Horizontal;
        public NumberField Gap3_VerticalLower;
        public NumberField Gap_Left;
        public NumberField Gap_Right;

        /// <summary>
        /// Fluent setter for calculated-thickness mode. It takes effect at the next
        /// FieldValuesFromData or UpdateModel call, because the constructor has already loaded the
        /// fields with the mode off.
        /// </summary>
        public StairHeadWithCorbel WithShowCalculatedThickness(bool showCalculatedThickness)
        {
            this._showCalculatedThickness = showCalculatedThickness;
            return this;
        }

        public StairHeadWithCorbel(StairHeadCorbelData data, StairLandingLevelData landingLevelData, StairFinishingData finishingData, StairStandardGeometryData standardGeometryData, string nameOfOwningStair, bool parentIsWinderStair)
        {
            this._data = data;
            this._landingLevelData = landingLevelData;
            this._finishingData = finishingData;
            this._standardGeometryData = standardGeometryData;
            this._nameOfOwningStair = nameOfOwningStair;
            this._parentIsWinderStair = parentIsWinderStair;
            _showCalculatedThickness = false;
            // The fields must exist before FieldValuesFromData writes to them, so Fill runs first.
            var builder = new StrakonPropertiesModelBuilder(this);
            Fill(builder);
            FieldValuesFromData(_data);
        }


        /// <summary>
        /// Loads the fields from data and decides which may be edited. Exactly one of CorbelHeight
        /// and CorbelNotchHeight is editable, and the other is derived from the total height; e.g.
        /// Height 0.30 with an entered corbel height of 0.18 shows a notch height of 0.12.
        /// </summary>
        internal void FieldValuesFromData(StairHeadCorbelData data)
        {
            ExitLength.Value = data.Width;
            // ExitLength is locked while the underside landing length is the entered value, since
            // UpdateModel then derives the width; calculated-thickness mode keeps it editable.
            ExitLength.Enabled = !data.EnterUndersideLandingLength || _showCalculatedThickness;
            EnterHeight.Value = data.EnterHeight;
            Height.Value = data.Height;
            Height.Enabled = EnterHeight.Value;
            EnterCorbelHeight.Value = data.EnterCorbelHeight;
            CorbelHeight.Enabled = EnterCorbelHeight.Value;
            CorbelNotchHeight.Enabled = !EnterCorbelHeight.Value;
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

            // In calculated-thickness mode the underside length is always treated as entered and
            // its switch is disabled, because the thickness is solved from it.
            EnterUndersideLandingLength.Value = data.EnterUndersideLandingLength || _showCalculatedThickness;
            EnterUndersideLandingLength.Enabled = !_showCalculatedThickness;
            UndersideLandingLength.Value = data.UndersideLandingLength;
            UndersideLandingLength.Enabled = data.EnterUndersideLandingLength || _showCalculatedThickness;

            EnsureSlabThicknessOnInnerEdge.Value = data.EnsureSlabThicknessOnInnerEdge;
            AlternativeInnerTreadLength.Value = data.AlternativeInnerTreadLength;

            // A stored gap below 0.001 is shown as 0.01, e.g. 0 becomes 0.01; data itself is not
            // changed here.
            Gap1_VerticalUpper.Value = (data.Gap1_VerticalUpper < 0.001) ? 0.01 : data.Gap1_VerticalUpper;
            Gap2_Horizontal.Value = (data.Gap2_Horizontal < 0.001) ? 0.01 : data.Gap2_Horizontal;
            Gap3_VerticalLower.Value = (data.Gap3_VerticalLower < 0.001) ? 0.01 : data.Gap3_VerticalLower;
            Gap_Left.Value = (data.Gap_Left < 0.001) ? 0.01 : data.Gap_Left;
            Gap_Right.Value = (data.Gap_Right < 0.001) ? 0.01 : data.Gap_Right;
        }


        /// <summary>
        /// Copies the fields into data. EnterWidth is set to the inverse of
        /// EnterUndersideLandingLength, so after this call exactly one of the two is marked as
        /// entered. Both corbel heights are copied as shown, and UpdateModel derives the
        /// non-entered one again. CalculatedThickness is not copied.
        /// </summary>
        internal void FieldValuesToData(ref StairHeadCorbelData data)
        {
            data.EnterWidth = !EnterUndersideLandingLength.Value;
            data.Width = ExitLength.Value;
            data.EnterHeight = EnterHeight.Value;
            data.Height = Height.Value;
            data.CorbelWidth = CorbelWidth.Value;

            data.EnterCorbelHeight = EnterCorbelHeight.Value;
            data.CorbelHeight = CorbelHeight.Value;
            data.CorbelNotchHeight = CorbelNotchHeight.Value;

            data.EnterUndersideLandingLength = EnterUndersideLandingLength.Value;
            data.UndersideLandingLength = UndersideLandingLength.Value;

            data.EnsureSlabThicknessOnInnerEdge = EnsureSlabThicknessOnInnerEdge.Value;
            data.AlternativeInnerTreadLength = AlternativeInnerTreadLength.Value;

            data.Gap1_VerticalUpper = Gap1_VerticalUpper.Value;
            data.Gap2_Horizontal = Gap2_Horizontal.Value;
            data.Gap3_VerticalLower = Gap3_VerticalLower.Value;
            data.Gap_Left = Gap_Left.Value;
            data.Gap_Right = Gap_Right.Value;
        }


        /// <summary>
        /// Returns the category that ExitLength was added to in Fill.
        /// </summary>
        public override PropertiesCategory Node
        {
            get
            {
                return ExitLength.ParentCategory; 
            }
        }

        /// <summary>
        /// Adds the fields in display order: head height and corbel fields first, then SubCategory
        /// calls start the landing group and the gap group. The enabled states set here are only
        /// initial; FieldValuesFromData overwrites most of them.
        /// </summary>
        public override void Fill(PropertiesModelBuilder builder)
        {
            var headCategory = builder
                .RootCategory(StairSettingsStrings.HeadWithCorbel, StairSettingsStrings.HeadWithCorbelHelp)
                .WithHelpImage(HelpImageId.StairSettings_HeadWithCorbel);

            builder.BoolField(
                out EnterHeight,
                StairSettingsStrings.HeadWithCorbelEnterHeight,
                StairSettingsStrings.HeadWithCorbelEnterHeightHelp);
            // The total-height help text gets the head tread-thickness label inserted into its
            // placeholder.
            var HeadHeightHelp = string.Format(StairSettingsStrings.HeadWithCorbelTotalHeightHelp, StairSettingsStrings.TreadThicknessAtHead);
            // Height is the only field created on the category object rather than through the
            // builder; it is indented and starts disabled until EnterHeight is set.
            Height = headCategory
                .MeasurementFieldLength(
                    StairSettingsStrings.HeadWithCorbelTotalHeight,
                    HeadHeightHelp
                ).WithIndentation(true).WithEnabled(false);
            builder.BoolField(
                out EnterCorbelHeight,
                StairSettingsStrings.HeadWithCorbelEnterCorbelHeight,
                StairSettingsStrings.HeadWithCorbelEnterCorbelHeightHelp);


            builder.NumberField(
                out CorbelHeight,
                StairSettingsStrings.HeadWithCorbelCorbelHeight,
                StairSettingsStrings.HeadWithCorbelCorbelHeightHelp
            ).WithStandardLengthUnitMeter();
            // Starts disabled because the corbel height is the default entered value;
            // FieldValuesFromData swaps the two when the notch height is entered.
            builder.NumberField(
                out CorbelNotchHeight,
                StairSettingsStrings.HeadWithCorbelCorbelNotchHeight,
                StairSettingsStrings.HeadWithCorbelCorbelNotchHeightHelp
            ).WithStandardLengthUnitMeter().WithEnabled(false);


            builder.NumberField(
                out CorbelWidth,
                StairSettingsStrings.HeadWithCorbelCorbelDepth,
                StairSettingsStrings.HeadWithCorbelCorbelDepthHelp
            ).WithStandardLengthUnitMeter();


            builder.SubCategory(StairSettingsStrings.AttatchedLanding, "");

            builder.NumberField(
                out ExitLength,
                StairSettingsStrings.HeadWithCorbelExitLength,
                StairSettingsStrings.HeadWithCorbelExitLengthHelp
            ).WithStandardLengthUnitMeter();

            builder.BoolField(
                out EnterUndersideLandingLength,
                StairSettingsStrings.EnterUndersideLandingLength,
                StairSettingsStrings.EnterUndersideLandingLengthHelp);
            builder.NumberField(
                out UndersideLandingLength,
                StairSettingsStrings.HeadWithCorbelUndersideLandingLength,
                StairSettingsStrings.HeadWithCorbelUndersideLandingLengthHelp
            ).WithStandardLengthUnitMeter();

            // Output only and never editable; UpdateModel fills it and sets its visibility.
            builder.NumberField(
                out CalculatedThickness,
                StairSettingsStrings.HeadWithCorbelStairThickness,
                StairSettingsStrings.HeadWithCorbelStairThicknessHelp
            ).WithStandardLengthUnitMeter().WithEnabled(false);

            builder.BoolField(
                out EnsureSlabThicknessOnInnerEdge,
                StairSettingsStrings.EnsureSlabThicknessOnInnerEdge,
                StairSettingsStrings.EnsureSlabThicknessOnInnerEdgeHelp);
            // Not editable; SetNarrowestLastTread supplies its value.
            builder.NumberField(
                out AlternativeInnerTreadLength,
                StairSettingsStrings.AlternativeInnerTreadLength,
                StairSettingsStrings.AlternativeInnerTreadLengthHelp
            ).WithStandardLengthUnitMeter().WithEnabled(false);
            // The inner-edge option and its tread length apply to winder stairs only.
            EnsureSlabThicknessOnInnerEdge.Visible = _parentIsWinderStair;
            AlternativeInnerTreadLength.Visible = _parentIsWinderStair;



            var gapsCategory = builder.SubCategory(StairSettingsStrings.HeadGaps, "")
                .WithHelpImage(HelpImageId.StairSettings_HeadWithCorbel_Gaps);

            // Each gap must be at least 0.001 and can be edited only when HasStairwellLicense
            // returns true at build time.
            builder.NumberField(
                out Gap1_VerticalUpper,
                StairSettingsStrings.HeadWithCorbelGap1_VerticalUpper,
                StairSettingsStrings.HeadWithCorbelGap1_VerticalUpperHelp
            ).WithStandardLengthUnitMeter().WithRange(0.001, double.MaxValue).WithEnabled(HasStairwellLicense());

            builder.NumberField(
                out Gap2_Horizontal,
                StairSettingsStrings.HeadWithCorbelGap2_Horizontal,
                StairSettingsStrings.HeadWithCorbelGap2_HorizontalHelp
            ).WithStandardLengthUnitMeter().WithRange(0.001, double.MaxValue).WithEnabled(HasStairwellLicense());

            builder.NumberField(
                out Gap3_VerticalLower,
                StairSettingsStrings.HeadWithCorbelGap3_VerticalLower,
                StairSettingsStrings.HeadWithCorbelGap3_VerticalLowerHelp
            ).WithStandardLengthUnitMeter().WithRange(0.001, double.MaxValue).WithEnabled(HasStairwellLicense());

            builder.NumberField(
                out Gap_Left,
                StairSettingsStrings.HeadWithCorbelGap_Left,
                StairSettingsStrings.HeadWithCorbelGap_LeftHelp
            ).WithStandardLengthUnitMeter().WithRange(0.001, double.MaxValue).WithEnabled(HasStairwellLicense())
                .WithHelpImage(HelpImageId.StairSettings_HeadWithCorbel_Gaps_L);

            builder.NumberField(
                out Gap_Right,
                StairSettingsStrings.HeadWithCorbelGap_Right,
                StairSettingsStrings.HeadWithCorbelGap_RightHelp
            ).WithStandardLengthUnitMeter().WithRange(0.001, double.MaxValue).WithEnabled(HasStairwellLicense())
                .WithHelpImage(HelpImageId.StairSettings_HeadWithCorbel_Gaps_L);
        }



        /// <summary>
        /// Passes the landing-level, finishing and standard-geometry data to
        /// StairHead.CalculateHeadValues, together with the tread length and the underside landing
        /// length. whatToCalculate picks the unknown. The head length without corbel, the height
        /// and the plate thickness go by ref, so the callee can read and overwrite each.
        /// </summary>
        void calcHeadVals(ref double dKopflaengeOhneKonsole, double dAuftritt, ref double _dataHeightTmp, StairHead.WhatToCalculate whatToCalculate, ref double plateThickness, double dUndersideLandingLength)
        {
            StairHead.CalculateHeadValues(
                _landingLevelData.DatumFinishedFloor,
                _landingLevelData.DatumRawFloor,
                _landingLevelData.SlabThickness,
                _finishingData.TreadThicknessAtHead,
                _finishingData.TreadThickness,
                _standardGeometryData.Rise,
                dAuftritt, _finishingData.RiserSlanted, 
                whatToCalculate,
                ref _dataHeightTmp,
                ref dKopflaengeOhneKonsole,
                ref plateThickness,
                dUndersideLandingLength);
        }

        /// <summary>
        /// Recomputes derived values and limits and refreshes every field. Only a Change reason
        /// pulls the field values into _data first; any other reason recomputes from _data as it
        /// stands.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            if (updateReason == PropertiesUpdateReason.Change)
            {
                FieldValuesToData(ref _data);
            }

            double dInnerLandingLength = 0;

            if (_showCalculatedThickness)
            {
                // In thickness mode the head length is an input: exit length minus corbel width,
                // e.g. 1.20 − 0.15 = 1.05. EnterHeight is forced so the height is not solved for.
                dInnerLandingLength = _data.Width - _data.CorbelWidth;
                _data.EnterHeight = true; // Force updating without wasting code for reentering the length
            }

            // Tread length used in the calculation; a winder stair with
            // EnsureSlabThicknessOnInnerEdge set uses the narrowest inner tread instead.
            double dAuftritt = _standardGeometryData.TreadLength;


            // Cleared before it is read, so a non-winder stair never takes the alternative tread
            // length.
            if (!_parentIsWinderStair)
            {
                EnsureSlabThicknessOnInnerEdge.Value = false;
            }
            if (EnsureSlabThicknessOnInnerEdge.Value)
            {
                dAuftritt = AlternativeInnerTreadLength.Value;
            }

            double dataHeightTmp = _data.Height;

            // In thickness mode the second flag is always false, because EnterHeight was forced
            // true above.
            StairHead.WhatToCalculate whatToCalculate = StairHead.WtcFromFlags(
                !_showCalculatedThickness,
                !_data.EnterHeight,
                _showCalculatedThickness);

            double plateThickness = _standardGeometryData.Thickness;
            double tmpLength = _data.UndersideLandingLength;

            calcHeadVals(ref dInnerLandingLength, dAuftritt, ref dataHeightTmp, whatToCalculate, ref plateThickness, tmpLength);

            // The calculated height replaces the stored one, whether or not it was entered.
            _data.Height = dataHeightTmp;

            // The full head length adds the corbel width back onto the length without corbel.
            var dHeadLength = dInnerLandingLength + _data.CorbelWidth;

            CalculatedThickness.Value = plateThickness;
            CalculatedThickness.Visible = _showCalculatedThickness;
            bool thicknessOverride = false;
            if (_showCalculatedThickness)
            {
                // A computed thickness under 0.1 is reported, fixed at 0.1, and the head length is
                // solved again from it. thicknessOverride then sends the later width logic down
                // the path used outside thickness mode.
                CalculatedThickness.WithRangeVerify(0.1, double.MaxValue, out bool wasOutOfRange);
                if (wasOutOfRange)
                {
                    MessageValueNotRight(CalculatedThickness, 0.1, _nameOfOwningStair);
                    plateThickness = 0.1;

                    calcHeadVals(ref dInnerLandingLength, dAuftritt, ref dataHeightTmp, StairHead.WhatToCalculate.CalcHeadLength, ref plateThickness, tmpLength);

                    dHeadLength = dInnerLandingLength + _data.CorbelWidth;

                    CalculatedThickness.Value = plateThickness;
                    thicknessOverride = true;
                }
                // The final thickness, either computed or fixed at 0.1, is written into the
                // geometry data.
                _standardGeometryData.Thickness = plateThickness;
            }

            double dMinGap;
            double dMinGap1;

            // dMinGap is 0.02, so dMinGap1 = 0.04 + 0.02 + 0.02 = 0.08, the lower bound later set
            // on CorbelHeight.
            dMinGap = Math.Min(0.02, 0.02);
            dMinGap1 = 0.04 + dMinGap + dMinGap;			// Horizontal gap with 40mm creating the head

            // A negative corbel width is reported, and the field value left by the check is copied
            // into _data.
            CorbelWidth.WithRangeVerify(0.0, double.MaxValue, out bool wasCorbelWidthOutOfRange);
            if (wasCorbelWidthOutOfRange)
            {
                MessageValueNotRight(CorbelWidth, 0, _nameOfOwningStair);
                _data.CorbelWidth = CorbelWidth.Value;
            }

            // Minimum exit length that leaves room for the corbel: corbel width plus 0.08, e.g.
            // 0.15 gives 0.23.
            var dBreiteMinForCorbel = CorbelWidth.Value + 0.04 + dMinGap + dMinGap; // Total width with minimum 40mm "head width" + corbel width
            double dLengthWithoutCorbel;

            dLengthWithoutCorbel = dHeadLength;
            // In thickness mode without an override, the head length was derived from the exit
            // length, so it must not raise the minimum.
            if ((_showCalculatedThickness) && (!thicknessOverride))
            {
                dLengthWithoutCorbel = 0;
            }
            // e.g. a corbel minimum of 0.23 and a head length of 0.95 give a minimum exit length
            // of 0.95.
            var dBreiteMin = Math.Max(dBreiteMinForCorbel, dLengthWithoutCorbel);

            // An exit length below the minimum is raised to it in _data and reported; the flag
            // variable from the corbel-width check is reused here.
            ExitLength.WithRangeVerify(dBreiteMin, double.MaxValue, out wasCorbelWidthOutOfRange);
            if (wasCorbelWidthOutOfRange)
            {
                _data.Width = dBreiteMin;
                MessageValueNotRight(ExitLength, _data.Width, _nameOfOwningStair);
            }

            // The non-entered corbel dimension follows the new height, e.g. Height 0.30 with an
            // entered notch height of 0.10 gives a corbel height of 0.20.
            if (_data.EnterCorbelHeight)
            {
                _data.CorbelNotchHeight = _data.Height - _data.CorbelHeight;
            }
            else
            {
                _data.CorbelHeight = _data.Height - _data.CorbelNotchHeight;
            }
            // CorbelHeight is bounded between 0.08 and the head height, and ExitLength from below
            // by the minimum width.
            CorbelHeight.WithRange(dMinGap1, _data.Height);
            ExitLength.WithRange(dBreiteMin, double.MaxValue);

            // Outside thickness mode, or after the thickness was overridden, fills in whichever of
            // width and underside landing length was not entered.
            if ((!_showCalculatedThickness) || thicknessOverride) // From Dialog: UserCk; From Stair: top stair / winder stair
            {
                if (!_data.EnterWidth) // Manipulate
                {
                    // e.g. a head length of 0.95 and an underside length of 0.30 give a width of
                    // 1.25, unless the minimum is larger.
                    if (_data.EnterUndersideLandingLength)
                    {
                        _data.Width = Math.Max(dBreiteMin, dHeadLength + _data.UndersideLandingLength);
                    }
                    else
                    {
                        // With neither value entered, the width is the larger of the head length
                        // and the minimum, and the underside length is the remainder, e.g. minimum
                        // 1.00 and head 0.95 give 0.05.
                        _data.Width = Math.Max(dBreiteMin, dHeadLength);
                        _data.UndersideLandingLength = Math.Max(_data.Width - dHeadLength, 0.0);
                    }
                }
                else
                {
                    if (!_data.EnterUndersideLandingLength) // Manipulate
                    {
                        // An entered width of 1.25 and a head length of 0.95 give an underside
                        // length of 0.30; a width shorter than the head gives 0.
                        _data.UndersideLandingLength = Math.Max(_data.Width - dHeadLength, 0.0);
                    }
                }
            }

            // Pushes all recomputed values and enabled states back into the fields.
            FieldValuesFromData(_data);
        }


        /// <summary>
        /// Replaces the three data objects that the next UpdateModel passes to calcHeadVals;
        /// nothing is recomputed here.
        /// </summary>
        internal void SetAdditionalData(StairLandingLevelData upperLandingLevel, StairFinishingData finishing, StairStandardGeometryData standardGeometry)
        {
            _landingLevelData = upperLandingLevel;
            _finishingData = finishing;
            _standardGeometryData = standardGeometry;
        }


        /// <summary>
        /// Always stores the narrowest last tread in both the field and _data. Returns true only
        /// when either value differed by more than 0.0001 and EnsureSlabThicknessOnInnerEdge is
        /// set, the only case in which UpdateModel uses this tread length.
        /// </summary>
        internal bool SetNarrowestLastTread(double narrowestLastTread)
        {
            bool res = false;
            double eps = 0.0001;
            if ((System.Math.Abs(AlternativeInnerTreadLength.Value - narrowestLastTread) > eps)|| (System.Math.Abs(_data.AlternativeInnerTreadLength - narrowestLastTread) > eps))
            {
                res = true;
            }
            AlternativeInnerTreadLength.Value = narrowestLastTread;
            _data.AlternativeInnerTreadLength = narrowestLastTread;
            return res && EnsureSlabThicknessOnInnerEdge.Value;
        }

    }

}
