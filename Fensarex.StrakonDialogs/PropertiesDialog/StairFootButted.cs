/*
 * Edits the settings of a stair foot butted against an attached landing: height, landing length,
 * underside landing length and three gaps. The constructor builds the fields with Fill and loads
 * them from the StairFootButtedData value. UpdateModel copies edits back on a Change, derives the
 * foot height and lengths through StairFoot.calcCfoot from the landing level, finishing and
 * standard geometry data, and refreshes the fields. SetAdditionalData swaps those three inputs for
 * the next UpdateModel.
 */
using System;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using PropertiesField = Fensarex.DialogsBase.PropertiesDialog.PropertiesField;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
  internal class StairFootButted : StairInputModel
  {
    #region Variables

    /// <summary>
    /// Working copy of the foot settings; field edits land here and derived values are filled in
    /// before the fields are refreshed from it.
    /// </summary>
    private StairFootButtedData _data;
    private StairLandingLevelData _landingLevelData;
    private StairFinishingData _finishingData;
    private StairStandardGeometryData _standardGeometryData;

    public NumberField Length;
    public BoolField EnterHeight;
    public NumberField Height;
    public BoolField EnterUndersideLandingLength;
    public NumberField UndersideLandingLength;

    NumberField Gap1_VerticalUpper;
    NumberField Gap_Left;
    NumberField Gap_Right;

    #endregion

    public StairFootButted(StairFootButtedData data, StairLandingLevelData landingLevelData, StairFinishingData stairFinishingData,
      StairStandardGeometryData standardGeometryData)
    {
      _data = data;
      _landingLevelData = landingLevelData;
      _finishingData = stairFinishingData;
      _standardGeometryData = standardGeometryData;
      // Fill must run before FieldValuesFromData, because the field members are only assigned
      // through the out parameters in Fill.
      var builder = new StrakonPropertiesModelBuilder(this);
      Fill(builder);

      FieldValuesFromData(_data);
    }

    public override PropertiesCategory Node => Length.ParentCategory;

    public override void Fill(PropertiesModelBuilder builder)
    {
      builder.RootCategory(StairSettingsStrings.FootButted, StairSettingsStrings.FootButtedHelp)
        .WithHelpImage(HelpImageId.Stairdim_Landing_FootNotched);

      builder.BoolField(out EnterHeight, StairSettingsStrings.FootButtedEnterHeight, StairSettingsStrings.FootButtedEnterHeightHelp);
      builder.NumberField(out Height, StairSettingsStrings.FootButtedHeight, StairSettingsStrings.FootButtedHeightHelp)
        .WithStandardLengthUnitMeter()
        .WithIndentation();

      builder.SubCategory(StairSettingsStrings.AttatchedLanding, string.Empty);

      builder.NumberField(out Length, StairSettingsStrings.FootButtedEntryLength, StairSettingsStrings.FootButtedEntryLengthHelp)
        .WithStandardLengthUnitMeter();
      builder.BoolField(out EnterUndersideLandingLength, StairSettingsStrings.EnterUndersideLandingLength, StairSettingsStrings.EnterUndersideLandingLengthHelp);
      builder.NumberField(out UndersideLandingLength, StairSettingsStrings.FootButtedUndersideLandingLength, StairSettingsStrings.FootButtedUndersideLandingLengthHelp)
        .WithStandardLengthUnitMeter();

      // Each gap field accepts values from 0.001 up and is enabled according to
      // HasStairwellLicense() as evaluated when Fill runs.
      builder.SubCategory(StairSettingsStrings.FootGaps, string.Empty).WithHelpImage(HelpImageId.StairDim_Notch_FootButted_Gaps);
      builder.NumberField(out Gap1_VerticalUpper, StairSettingsStrings.FootButtedGap1_VerticalUpper, StairSettingsStrings.FootButtedGap1_VerticalUpperHelp)
        .WithStandardLengthUnitMeter()
        .WithRange(0.001, double.MaxValue)
        .WithEnabled(HasStairwellLicense());
      builder.NumberField(out Gap_Left, StairSettingsStrings.FootButtedGap_Left, StairSettingsStrings.FootButtedGap_LeftHelp)
        .WithStandardLengthUnitMeter()
        .WithRange(0.001, double.MaxValue)
        .WithEnabled(HasStairwellLicense())
        .WithHelpImage(HelpImageId.StairDim_Notch_FootButted_GapLeft);
      builder.NumberField(out Gap_Right, StairSettingsStrings.FootButtedGap_Right, StairSettingsStrings.FootButtedGap_RightHelp)
        .WithStandardLengthUnitMeter()
        .WithRange(0.001, double.MaxValue)
        .WithEnabled(HasStairwellLicense())
        .WithHelpImage(HelpImageId.StairDim_Notch_FootButted_GapRight);
    }

    public override void UpdateModel(PropertiesUpdateReason updateReason)
    {
      // Only a Change copies the fields into _data; for other reasons the stored data is
      // recomputed as it is.
      if (updateReason == PropertiesUpdateReason.Change)
        FieldValuesToData(ref _data);

      var heightFixed = _data.EnterHeight;
      var foothight = _data.Height;
      // calcCfoot returns the foot length and may rewrite foothight through ref; the rewritten
      // height is kept only when the height is not entered by hand.
      var Lfoot = StairFoot.calcCfoot(heightFixed, ref foothight, _landingLevelData, _finishingData, _standardGeometryData);
      if (!_data.EnterHeight)
      {
        _data.Height = foothight;
      }
      // After a Change, EnterWidth is the inverse of EnterUndersideLandingLength, so this branch
      // runs when the underside length is entered and the width follows from it, e.g. Lfoot 0.9
      // plus underside 0.3 gives width 1.2.
      if (!_data.EnterWidth)
      {
        _data.Width = Lfoot;
        if (_data.EnterUndersideLandingLength)
        {
          _data.Width = Lfoot + _data.UndersideLandingLength;
        }
        else
        {
          // Reached only when both flags are false in the stored data; the width was just set to
          // Lfoot, so the underside length becomes 0.
          _data.UndersideLandingLength = Math.Max(_data.Width - Lfoot, 0);
        }
      }
      else if (!_data.EnterUndersideLandingLength)
      {
        // With an entered width, the underside length is the excess over the foot length, clamped
        // at 0: width 1.2 and Lfoot 0.9 give 0.3, width 0.8 gives 0.
        _data.UndersideLandingLength = Math.Max(_data.Width - Lfoot, 0);
      }


      FieldValuesFromData(_data);
    }

    #region internalValuesFromUI
    internal void FieldValuesFromData(StairFootButtedData data)
    {
      Length.Value = data.Width;
      // Length and UndersideLandingLength are enabled oppositely, so only one of the two can be
      // edited at a time.
      Length.Enabled = !data.EnterUndersideLandingLength;

      EnterHeight.Value = data.EnterHeight;
      Height.Value = data.Height;
      Height.Enabled = EnterHeight.Value;

      EnterUndersideLandingLength.Value = data.EnterUndersideLandingLength;
      UndersideLandingLength.Value = data.UndersideLandingLength;
      UndersideLandingLength.Enabled = data.EnterUndersideLandingLength;
      // Gaps below 0.001 are shown as 0.01 so the field holds a value inside its 0.001 minimum; a
      // stored 0 appears as 0.01.
      Gap1_VerticalUpper.Value = data.Gap1_VerticalUpper < 0.001 ? 0.01 : data.Gap1_VerticalUpper;
      Gap_Left.Value = data.Gap_Left < 0.001 ? 0.01 : data.Gap_Left;
      Gap_Right.Value = data.Gap_Right < 0.001 ? 0.01 : data.Gap_Right;
    }

    internal void FieldValuesToData(ref StairFootButtedData data)
    {
      // Width counts as entered exactly when the underside landing length does not.
      data.EnterWidth = !EnterUndersideLandingLength.Value;
      data.Width = Length.Value;
      data.EnterHeight = EnterHeight.Value;
      data.Height = Height.Value;
      data.EnterUndersideLandingLength = EnterUndersideLandingLength.Value;
      data.UndersideLandingLength = UndersideLandingLength.Value;
      data.Gap1_VerticalUpper = Gap1_VerticalUpper.Value;
      data.Gap_Left = Gap_Left.Value;
      data.Gap_Right = Gap_Right.Value;
    }
    #endregion
    internal void SetAdditionalData(StairLandingLevelData lowerLandingLevel, StairFinishingData finishing, StairStandardGeometryData standardGeometry)
    {
      _landingLevelData = lowerLandingLevel;
      _finishingData = finishing;
      _standardGeometryData = standardGeometry;
    }
  }
}
