/*
 * Edits the settings of a notched stair foot: notch depth, notch height and five gaps. The
 * constructor builds the fields with Fill and loads them from StairFootNotchedData. UpdateModel
 * copies edits back on a Change, then derives the nose height and, unless entered by hand, the
 * notch height from the stair slope, slab thickness, slanted riser, screed thickness and
 * horizontal gap, and refreshes the fields. The nose height has no field and rides through a
 * private double.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces.DialogConfiguration;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
  internal class StairFootNotched : StairInputModel
  {
    #region Variables

    private StairFootNotchedData _data;
    private StairLandingLevelData _landingLevelData;
    private StairFinishingData _finishingData;
    private StairStandardGeometryData _standardGeometryData;

    public NumberField NotchDepth;
    public BoolField EnterHeight;
    public NumberField NotchHeight;

    /// <summary>
    /// Holds the nose height between FieldValuesFromData and FieldValuesToData, since no dialog
    /// field shows it.
    /// </summary>
    double NoseHeight;

    NumberField Gap1_VerticalUpper;
    NumberField Gap2_Horizontal;
    NumberField Gap3_VerticalLower;
    NumberField Gap_Left;
    NumberField Gap_Right;

    #endregion

    public StairFootNotched(StairFootNotchedData data, StairLandingLevelData landingLevelData, StairFinishingData stairFinishingData,
      StairStandardGeometryData standardGeometryData)
    {
      _data = data;
      _landingLevelData = landingLevelData;
      _finishingData = stairFinishingData;
      _standardGeometryData = standardGeometryData;
      // Fill must run first so the out-assigned fields exist before values are loaded.
      var builder = new StrakonPropertiesModelBuilder(this);
      Fill(builder);

      FieldValuesFromData(_data);
    }

    public override PropertiesCategory Node => NotchDepth.ParentCategory;

    public override void Fill(PropertiesModelBuilder builder)
    {
      builder.RootCategory(StairSettingsStrings.FootNotched, StairSettingsStrings.FootNotchedHelp)
                            .WithHelpImage(HelpImageId.StairDim_Notch_FootNotched);
      builder.BoolField(out EnterHeight, StairSettingsStrings.EnterHeight, StairSettingsStrings.EnterHeightHelp);
      builder.NumberField(out NotchHeight, StairSettingsStrings.FootNotchHeight, StairSettingsStrings.FootNotchHeightHelp)
        .WithStandardLengthUnitMeter()
        .WithIndentation();
      // Notch depth must be at least 0.02; each gap below allows values from 0.001 and is enabled
      // according to HasStairwellLicense() when Fill runs.
      builder.NumberField(out NotchDepth, StairSettingsStrings.FootNotchDepth, StairSettingsStrings.FootNotchDepthHelp)
        .WithStandardLengthUnitMeter()
        .WithRange(0.02, double.MaxValue);
      builder.SubCategory(StairSettingsStrings.FootGaps, "").WithHelpImage(HelpImageId.StairDim_Notch_FootNotched_Gaps);
      builder.NumberField(out Gap1_VerticalUpper, StairSettingsStrings.FootNotchedGap1_VerticalUpper, StairSettingsStrings.FootNotchedGap1_VerticalUpperHelp)
        .WithStandardLengthUnitMeter()
        .WithRange(0.001, double.MaxValue)
        .WithEnabled(HasStairwellLicense());
      builder.NumberField(out Gap2_Horizontal, StairSettingsStrings.FootNotchedGap2_Horizontal, StairSettingsStrings.FootNotchedGap2_HorizontalHelp)
        .WithStandardLengthUnitMeter()
        .WithRange(0.001, double.MaxValue)
        .WithEnabled(HasStairwellLicense());
      builder.NumberField(out Gap3_VerticalLower, StairSettingsStrings.FootNotchedGap3_VerticalLower, StairSettingsStrings.FootNotchedGap3_VerticalLowerHelp)
        .WithStandardLengthUnitMeter()
        .WithRange(0.001, double.MaxValue)
        .WithEnabled(HasStairwellLicense());
      builder.NumberField(out Gap_Left, StairSettingsStrings.FootNotchedGap_Left, StairSettingsStrings.FootNotchedGap_LeftHelp)
        .WithStandardLengthUnitMeter()
        .WithRange(0.001, double.MaxValue)
        .WithEnabled(HasStairwellLicense())
        .WithHelpImage(HelpImageId.StairDim_Notch_FootButted_GapLeft);
      builder.NumberField(out Gap_Right, StairSettingsStrings.FootNotchedGap_Right, StairSettingsStrings.FootNotchedGap_RightHelp)
        .WithStandardLengthUnitMeter()
        .WithRange(0.001, double.MaxValue)
        .WithEnabled(HasStairwellLicense())
        .WithHelpImage(HelpImageId.StairDim_Notch_FootNotched_GapRight);

    }

    public override void UpdateModel(PropertiesUpdateReason updateReason)
    {
      // Copying first means a new notch depth and horizontal gap feed the calculation below.
      if (updateReason == PropertiesUpdateReason.Change)
        FieldValuesToData(ref _data);

      
      var arise = _standardGeometryData.Rise;
      var Lnose = _standardGeometryData.TreadLength;
      var hplatform = _finishingData.TreadThicknessAtFoot;
      var Hscreed = _landingLevelData.ScreedThickness;
      var Hslab = _landingLevelData.SlabThickness;
      var tread = _finishingData.TreadThickness;
      var T = _standardGeometryData.Thickness;

      // Stair slope from rise over tread length; e.g. rise 0.18 and tread 0.27 give about 33.7°,
      // cos 0.832, tan 0.667.
      var angleStair = System.Math.Atan2(arise, Lnose);
      // Vertical extent of the thickness T taken along the slope: T 0.2 gives 0.2 / 0.832 ≈ 0.240.
      var deltaH_Nose = T / System.Math.Cos(angleStair);
      // Tread length minus notch depth plus riser slant: 0.27 − 0.1 + 0 = 0.17, so tm = 0.17 ×
      // 0.667 ≈ 0.113 and deltaHeight ≈ 0.354.
      var A = Lnose - _data.NotchDepth + _finishingData.RiserSlanted;
      var tm = System.Math.Tan(angleStair) * A;
      var deltaHeight = deltaH_Nose + tm;
      var Gap2H = _data.Gap2_Horizontal;
      // Screed 0.05, horizontal gap 0.01 and rise 0.18 give a nose height of 0.22; it is stored
      // whether or not the height is entered.
      var hNose = Hscreed - Gap2H + arise;
      _data.NoseHeight = hNose;

      
      if (!_data.EnterHeight)
      {
        // Continuing the example, the notch height becomes 0.354 − 0.22 ≈ 0.134; an entered height
        // is left unchanged.
        _data.NotchHeight = deltaHeight - hNose;
      }

      FieldValuesFromData(_data);
    }



    #region internalValuesFromUI

    internal void FieldValuesFromData(StairFootNotchedData data)
    {
      NotchDepth.Value = data.NotchDepth;
      EnterHeight.Value = data.EnterHeight;
      NotchHeight.Value = data.NotchHeight;
      NotchHeight.Enabled = EnterHeight.Value;
      NoseHeight = data.NoseHeight;
      // Gaps below 0.001 are shown as 0.01 to stay within the fields' 0.001 minimum.
      Gap1_VerticalUpper.Value = data.Gap1_VerticalUpper < 0.001 ? 0.01 : data.Gap1_VerticalUpper;
      Gap2_Horizontal.Value = data.Gap2_Horizontal < 0.001 ? 0.01 : data.Gap2_Horizontal;
      Gap3_VerticalLower.Value = data.Gap3_VerticalLower < 0.001 ? 0.01 : data.Gap3_VerticalLower;
      Gap_Left.Value = data.Gap_Left < 0.001 ? 0.01 : data.Gap_Left;
      Gap_Right.Value = data.Gap_Right < 0.001 ? 0.01 : data.Gap_Right;


    }

    internal void FieldValuesToData(ref StairFootNotchedData data)
    {
      data.NotchDepth = NotchDepth.Value;
      data.EnterHeight = EnterHeight.Value;
      data.NotchHeight = NotchHeight.Value;
      // Writes back the carried nose height so a Change does not reset it before UpdateModel
      // recomputes it.
      data.NoseHeight = NoseHeight;
      data.Gap1_VerticalUpper = Gap1_VerticalUpper.Value;
      data.Gap2_Horizontal = Gap2_Horizontal.Value;
      data.Gap3_VerticalLower = Gap3_VerticalLower.Value;
      data.Gap_Left = Gap_Left.Value;
      data.Gap_Right = Gap_Right.Value;
    }

    internal void SetAdditionalData(StairLandingLevelData lowerLandingLevel, StairFinishingData finishing, StairStandardGeometryData standardGeometry)
    {
      _landingLevelData = lowerLandingLevel;
      _finishingData = finishing;
      _standardGeometryData = standardGeometry;
    }
    #endregion internalValuesFromUI
  }
}
