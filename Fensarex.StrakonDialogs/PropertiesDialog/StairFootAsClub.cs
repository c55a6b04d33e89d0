/*
 * Builds the property panel for a club-shaped stair foot and keeps its values consistent with the
 * stair geometry. Fill creates the fields, and the constructor then loads them from the shared
 * StairFootAsClubData. On each UpdateModel, a user change is first copied back into the data. The
 * foot height and minimum foot length are then derived from the landing, finishing and standard
 * geometry inputs. After that, width and back height are resolved against each other depending on
 * EnterWidth, and the fields are refreshed from the data.
 */
using System;

using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonDialogs;
using Fensarex.StrakonInterfaces.DialogConfiguration;



namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    class StairFootAsClub : StairInputModel
    {
        #region members
        /// <summary>
        /// Where the Data live.
        /// </summary>
        private StairFootAsClubData _data;
        /// <summary>
        /// These three inputs are only read by UpdateModel; replacing them through
        /// SetAdditionalData has no visible effect until UpdateModel runs again.
        /// </summary>
        private StairLandingLevelData _landingLevelData;
        private StairFinishingData _finishingData;
        private StairStandardGeometryData _standardGeometryData;
        /// <summary>
        /// Passed to MessageValueNotRight so the message can name the stair.
        /// </summary>
        private string _nameOfOwningStair;

        public BoolField EnterLength;
        public NumberField Length;

        /// <summary>
        /// Serves both as the lower bound of the Length field's range and as the floor applied to
        /// the computed foot length in UpdateModel.
        /// </summary>
        private const double ABSOLUTE_MINIMUM_CLUB_FOOT_LENGTH = 0.1;

        public NumberField Height;

        public NumberField BackHeight;

        private Fensarex.DialogsBase.PropertiesDialog.NumberField Gap_Horizontal;
        private Fensarex.DialogsBase.PropertiesDialog.NumberField Gap_Left;
        private Fensarex.DialogsBase.PropertiesDialog.NumberField Gap_Right;


        #endregion

        #region Construction
        /// <summary>
        /// Fill must run before FieldValuesFromData, because the latter writes into the fields Fill
        /// creates; no calculation runs here, so Height shows whatever the data already holds.
        /// </summary>
        public StairFootAsClub(StairFootAsClubData data, StairLandingLevelData landingLevelData, StairFinishingData stairFinishingData, StairStandardGeometryData standardGeometryData, string nameOfOwningStair)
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
        /// Returns whichever category holds Length, so it is only usable after Fill has assigned
        /// that field.
        /// </summary>
        public override PropertiesCategory Node
        {
            get { return Length.ParentCategory; }
        }

        public override void Fill(PropertiesModelBuilder builder)
        {
            builder.RootCategory(StairSettingsStrings.FootAsClub, StairSettingsStrings.FootAsClubHelp).WithHelpImage(Imagery.HelpImageId.Index_31);


            // Height is never user input: it is read-only here, disabled again in
            // FieldValuesFromData and overwritten by UpdateModel.
            builder.NumberField(out Height, StairSettingsStrings.FootAsClubHeight, StairSettingsStrings.FootAsClubHeightHelp).WithIndentation(true).WithStandardLengthUnitMeter().WithReadOnly(true);

            builder.BoolField(out EnterLength, StairSettingsStrings.FootAsClubEnterLength, StairSettingsStrings.FootAsClubEnterLengthHelp);
            builder.NumberField(out Length, StairSettingsStrings.FootAsClubLength, StairSettingsStrings.FootAsClubLengthHelp).WithIndentation(true).WithStandardLengthUnitMeter().WithRange(ABSOLUTE_MINIMUM_CLUB_FOOT_LENGTH, Double.MaxValue); ;
            builder.NumberField(out BackHeight, StairSettingsStrings.FootAsClubBackHeight, StairSettingsStrings.FootAsClubBackHeightHelp).WithStandardLengthUnitMeter();


            builder.SubCategory(StairSettingsStrings.FootGaps, "").WithHelpImage(Imagery.HelpImageId.Index_27);

            builder.NumberField(out Gap_Horizontal, StairSettingsStrings.FootAsClubGap_Horizontal, StairSettingsStrings.FootAsClubGap_HorizontalHelp).WithStandardLengthUnitMeter().WithRange(0.001, Double.MaxValue);
            // Only the left and right gaps depend on the stairwell license; the horizontal gap is
            // always editable.
            builder.NumberField(out Gap_Left, StairSettingsStrings.FootAsClubGap_Left, StairSettingsStrings.FootAsClubGap_LeftHelp).WithStandardLengthUnitMeter().WithRange(0.001, Double.MaxValue).WithEnabled(StairInputModel.HasStairwellLicense()).WithHelpImage(Imagery.HelpImageId.Index_30);
            builder.NumberField(out Gap_Right, StairSettingsStrings.FootAsClubGap_Right, StairSettingsStrings.FootAsClubGap_RightHelp).WithStandardLengthUnitMeter().WithRange(0.001, Double.MaxValue).WithEnabled(StairInputModel.HasStairwellLicense()).WithHelpImage(Imagery.HelpImageId.Index_30);
        }

        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {

            if (updateReason == PropertiesUpdateReason.Change)
            {
                FieldValuesToData(ref _data);
            }

            #region Calculations
            // The difference between the finished and raw floor datums is added to one rise to
            // give the club height.
            double bottomLandingDatum = _landingLevelData.DatumFinishedFloor;
            double bottomLandingOutDatum = _landingLevelData.DatumRawFloor;
            double datumDelta = bottomLandingDatum - bottomLandingOutDatum;

            double treadThickness = _finishingData.TreadThickness;

            double rise = _standardGeometryData.Rise;
            double tread = _standardGeometryData.TreadLength;

            double gapHorizontal = _data.Gap_Horizontal;

            // Example: finished 0.10 and raw 0.05 give datumDelta 0.05; with rise 0.18, tread
            // thickness 0.04 and gap 0.01 the height is 0.05 + 0.18 - 0.04 - 0.01 = 0.18.
            double height = datumDelta + rise - treadThickness - gapHorizontal;
            _data.Height = height;

            // This is the standard geometry Thickness, not the finishing TreadThickness used for
            // the height above.
            double threadThickness = _standardGeometryData.Thickness;

            double AngleTreadTop = Math.Atan2(rise, tread);
            double AngleTreadTopRadians = AngleTreadTop;

            double AngleNosingFromAngle = Math.PI / 2 - AngleTreadTopRadians;
            double AngleNosingFromAngleRadians = AngleNosingFromAngle;

            double tanAngleRiser = Math.Tan(AngleTreadTopRadians);

            double sinAngle2 = Math.Sin(AngleNosingFromAngleRadians);

            // sinAngle2 equals the cosine of the tread angle and tanAngleRiser equals rise/tread.
            // Example: rise 0.18, tread 0.27, thickness 0.15 and RiserSlanted 0 give (0.15/0.832 +
            // 0.18 - 0.18) / 0.667 ≈ 0.27.
            double strakonStairManualXHF = (threadThickness / sinAngle2 + rise - height) / tanAngleRiser + _finishingData.RiserSlanted;

            double XT = strakonStairManualXHF;

            double FootLength = XT;

            bool hittingMinButtressLength = false;

            // The flag set here reaches the data only through the range check below, as
            // EnterWidth.
            if (FootLength < ABSOLUTE_MINIMUM_CLUB_FOOT_LENGTH)
            {
                FootLength = ABSOLUTE_MINIMUM_CLUB_FOOT_LENGTH;
                hittingMinButtressLength = true;
            }

            bool rv;
            // When the check returns true, the computed length is written to the data as Width and
            // a message is raised for the stair.
            Length.WithRangeVerify(FootLength, Double.MaxValue, out rv);
            if (rv)
            {
                _data.Width = FootLength;
                _data.EnterWidth = hittingMinButtressLength; // we force the club length to the non-driving length if dev is too small to fit
                StairInputModel.MessageValueNotRight(Length, FootLength, _nameOfOwningStair);
            }

            // Negative back heights are stored as zero before either branch uses them.
            if (_data.BackHeight < 0) _data.BackHeight = 0;

            // The two branches are inverses. Example with tan 0.667: BackHeight 0.06 gives width
            // 0.27 + 0.09 = 0.36, and a width of 0.36 gives back height (0.36 - 0.27) × 0.667 =
            // 0.06.
            if (!_data.EnterWidth)
            {
                var opposite = _data.BackHeight / tanAngleRiser;
                var width = FootLength + opposite;

                _data.Width = width;
            }
            else
            {
                // we take the height over the tan to get the driving/run in distance. (similar
                // triangles and all that). We then substract the driving length from the run in to get the back sloping opposite side length.
                var orthogonalItem = (_data.Width - XT) * tanAngleRiser;

                _data.BackHeight = orthogonalItem;
            }



            #endregion
            // Pushes the recalculated values back to the fields so the panel shows the derived
            // width or back height.
            FieldValuesFromData(_data);
        }
        /// <summary>
        /// Length is editable only with EnterLength, and BackHeight is editable only without it, so
        /// exactly one side of the width/back height pair is user input.
        /// </summary>
        internal void FieldValuesFromData(StairFootAsClubData data)
        {
            EnterLength.Value = data.EnterWidth;
            Length.Value = data.Width;
            Length.Enabled = EnterLength.Value;

            Height.Value = data.Height;
            Height.Enabled = false;

            BackHeight.Value = data.BackHeight;
            BackHeight.Enabled = !data.EnterWidth;

            // Gaps below 0.001, the fields' range minimum, are shown as 0.01 instead.
            Gap_Horizontal.Value = data.Gap_Horizontal < 1E-3 ? 0.01 : data.Gap_Horizontal;
            Gap_Left.Value = data.Gap_Left < 1E-3 ? 0.01 : data.Gap_Left;
            Gap_Right.Value = data.Gap_Right < 1E-3 ? 0.01 : data.Gap_Right;
        }

        internal void FieldValuesToData(ref StairFootAsClubData data)
        {
            data.EnterWidth = EnterLength.Value;
            data.Width = Length.Value;
            // EnterHeight is always cleared; Height is copied but is recalculated by UpdateModel
            // right after.
            data.EnterHeight = false;
            data.Height = Height.Value;

            data.BackHeight = BackHeight.Value;

            data.Gap_Horizontal = Gap_Horizontal.Value;
            data.Gap_Left = Gap_Left.Value;
            data.Gap_Right = Gap_Right.Value;
        }

        /// <summary>
        /// Only swaps the references; the caller must trigger UpdateModel for the new inputs to
        /// take effect.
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
