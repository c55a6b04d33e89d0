/*
 * Builds and runs a properties dialog for dimension settings in two variants, Normal and
 * Reinforcement, which differ in which fields exist. The constructor records the variant, builds
 * the field tree through a StrakonPropertiesModelBuilder, and sets up a selection action that
 * copies values from a dimension picked in Strakon through GetOtherDimensionData and
 * SetFieldValues. The static ShowDialog pairs the model with DimensionsSettingsValueMapper. The
 * mapper loads values from one chapter of keys before the dialog opens and writes them back only
 * on OK, translating packed flags between the stored form and the displayed form. While the dialog
 * is open, UpdateModel toggles dependent fields, and DimensionSettingsPreview renders a picture
 * built by GetFieldValues for the kind tagged on the selected field. Fields that exist only for
 * Normal stay null for Reinforcement, and the mapper and UpdateModel check the same variant before
 * touching them.
 */
using System;
using System.Collections.Generic;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Util;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using System.Windows.Forms;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonDialogs.TableSelect;
using System.Drawing;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
  /// <summary>
  /// The three field groups below are filled through the builder's out parameters, so a field is
  /// null until its Init method runs and stays null if its variant skips it.
  /// </summary>
  public class DimensionsSettingsModel : StrakonPropertiesModel
  {
    /// <summary>
    /// Stored value for HelpLineDistanceToComponent that means the help line length option is on.
    /// GetValues turns it back into 0 with the field disabled, and PutValues writes -999 in its
    /// place when UseHelpLineLength is set.
    /// </summary>
    private const int ExternalNone = -999;
    /// <summary>
    /// Normal is 1 and Reinforcement is 2, so 0 is not a member; InitializeRootActionGroups tests
    /// for that case.
    /// </summary>
    public enum DimensionSettingsType { Normal = 1, Reinforcement }
    /// <summary>
    /// Set once in the constructor and read by every Init method, by the update and transfer code,
    /// and by the mapper when it chooses its chapter.
    /// </summary>
    private DimensionSettingsType _type;


    /// <summary>
    /// _type must be set before InitFields, because every Init method branches on it. The action
    /// groups come last, so GetOtherDimensionData is bound to a model whose fields already exist.
    /// </summary>
    public DimensionsSettingsModel(DimensionSettingsType dimensionSettingsType)
    {
      _type = dimensionSettingsType;
      InitFields();
      InitializeRootActionGroups();
    }

    /// <summary>
    /// Both named variants get the same layout: no first group, and a right-hand selection group
    /// whose action is GetOtherDimensionData. An unset type of 0 leaves the groups as they are, and
    /// any other value falls back to the base layout.
    /// </summary>
    protected override void InitializeRootActionGroups()
    {
      if (_type == 0)
      {
        return;
      }
      if (_type == DimensionSettingsType.Normal)
      {
        RootActionsGroup1 = null;
        RootActionsGroup2 = StandardRightGroup(RightGroupType.Selection, GetOtherDimensionData);
        return;
      }
      if (_type == DimensionSettingsType.Reinforcement)
      {
        RootActionsGroup1 = null;
        RootActionsGroup2 = StandardRightGroup(RightGroupType.Selection, GetOtherDimensionData);
        return;
      }
      base.InitializeRootActionGroups();
    }

    #region modelbuilding

    /// <summary>
    /// Holds the representation fields; InitDimensionRepresentationFields assigns them through out
    /// arguments.
    /// </summary>
    public class DimensionRepresentationFields
    {
      public ListField<int> TerminatorType;
      public StrakonPenField TerminatorPen;
      public NumberField TerminatorLineLength;
      public NumberField TerminatorArrowLength;
      public NumberField TerminatorCircleDiameter;
      public StrakonPenField LinesPen;
      public NumberField DistanceOfLines;
      public NumberField LinesOverhang;
      public NumberField FacingHelpLineOverhang;
      public NumberField TurnedAwayHelpLineOverhang;
      public NumberField RadialArrowLength;
      public NumberField SlopeArrowLength;
      public NumberField RadialArrowHeadLength;
      public BoolField UseHelpLineLength;
      public NumberField HelpLineDistanceToComponent;
    }
    /// <summary>
    /// Holds the unit fields. DecimalPlacesAngle is constructed directly, and the others come from
    /// the builder.
    /// </summary>
    public class DimensionUnitFields
    {
      public DimensionUnitField Unit;
      public BoolField WriteUnitOnDimensionText;
      public DecimalPlacesField DecimalPlaces;
      public ListField<int> DecimalPlacesAngloAmerican;
      public ListField<int> DimensionUnitAngle;
      public DecimalPlacesAngleField DecimalPlacesAngle;
      public ListField<int> DimensionTypeAngle;
      public ListField<int> DimensionUnitSlope;
      public ListField<int> DecimalPlacesSlope;
    }
    /// <summary>
    /// Holds the text fields. RadiusTextPosition and DiameterTextPosition are constructed directly,
    /// and the others come from the builder.
    /// </summary>
    public class DimensionTextsFields
    {
      public ListField<int> DecimalSeparator;
      public ListField<int> AutoTextPosition;
      public StrakonTextPenSet Text1PenSet;
      public NumberField Text1DistanceToDimensionLine;
      public DimensionTextPositionField SlopeTextPosition;
      public DimensionRadiusTextPositionField RadiusTextPosition;
      public DimensionCircleTextPositionField DiameterTextPosition;
      public BoolField DiametersymbolBeforeText;
      public BoolField Overlain;
      public BoolField Text2Enter;
      public BoolField SettingsAsText1;
      public StrakonTextPenSet Text2PenSet;
      public DimensionAdditionalTextPositionField TextPosition;
      public NumberField Text2DistanceToDimensionLine;
      public BoolField TotalDimEnter;
      public ListField<int> TotalDimPosition;
      public BoolField TotalDimSettingsAsText1;
      public StrakonTextPenSet TotalPenSet;
      public NumberField TotalDimDistanceToDimensionLine;
    }

    /// <summary>
    /// Each group object is created when the model is constructed, so the Init methods can write
    /// its members through out arguments.
    /// </summary>
    private DimensionRepresentationFields DimensionRepresentation = new DimensionRepresentationFields();
    private DimensionUnitFields DimensionUnit = new DimensionUnitFields();
    private DimensionTextsFields DimensionTexts = new DimensionTextsFields();

    /// <summary>
    /// Called once from the constructor. The three Init calls share one builder, and each one moves
    /// it to its own root category before adding fields.
    /// </summary>
    private void InitFields()
    {
      StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);

      InitDimensionRepresentationFields(builder);
      InitDimensionUnitFields(builder);
      InitDimensionTextsFields(builder);
    }

    /// <summary>
    /// Adds the terminator and line subcategories. The length fields exist only for Normal, so
    /// Reinforcement keeps only the type, the two pens and the help line pair.
    /// </summary>
    private void InitDimensionRepresentationFields(StrakonPropertiesModelBuilder builder)
    {
      builder.RootCategory(DimensionsSettingsStrings.DimensionRepresentation);

      builder.SubCategory(DimensionsSettingsStrings.DimensionTerminator);
      // The choices are the odd codes 1, 3 and 5 from GetDimensionTerminatorTypes, which leaves
      // the next even code free to carry the diameter symbol flag.
      builder.ListField(out DimensionRepresentation.TerminatorType, DimensionsSettingsStrings.Type, DimensionsSettingsStrings.TerminatorType_Help, GetDimensionTerminatorTypes());
      builder.StrakonPenField(out DimensionRepresentation.TerminatorPen, DimensionsSettingsStrings.Pen, DimensionsSettingsStrings.TerminatorPen_Help);
      if (_type == DimensionSettingsType.Normal)
      {
        // The field unit is centimetres and the displayed unit is millimetres with one decimal, so
        // a value of 0.25 cm shows as 2.5.
        builder.NumberField(out DimensionRepresentation.TerminatorLineLength, DimensionsSettingsStrings.TerminatorLineLength, DimensionsSettingsStrings.TerminatorLineLength_Help).WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithDecimalPlaces(1).WithHelpImage(DimensionSettingsImages.DimensioningBar);
        builder.NumberField(out DimensionRepresentation.TerminatorArrowLength, DimensionsSettingsStrings.TerminatorArrowLength, DimensionsSettingsStrings.TerminatorArrowLength_Help).WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithDecimalPlaces(1).WithHelpImage(DimensionSettingsImages.DimensioningArrow);
        builder.NumberField(out DimensionRepresentation.TerminatorCircleDiameter, DimensionsSettingsStrings.TerminatorCircleDiameter, DimensionsSettingsStrings.TerminatorCircleDiameter_Help).WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithDecimalPlaces(1).WithHelpImage(DimensionSettingsImages.DimensioningCircle);
      }
      builder.SubCategory(DimensionsSettingsStrings.DimensionLines);
      builder.StrakonPenField(out DimensionRepresentation.LinesPen, DimensionsSettingsStrings.Pen, DimensionsSettingsStrings.LinesPen_Help);
      if (_type == DimensionSettingsType.Normal)
      {
        builder.NumberField(out DimensionRepresentation.DistanceOfLines, DimensionsSettingsStrings.DistanceOfLines, DimensionsSettingsStrings.DistanceOfLines_Help).WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithDecimalPlaces(1).WithHelpImage(DimensionSettingsImages.DimensioningRaster);
        builder.NumberField(out DimensionRepresentation.LinesOverhang, DimensionsSettingsStrings.LinesOverhang, DimensionsSettingsStrings.LinesOverhang_Help).WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithDecimalPlaces(1).WithHelpImage(DimensionSettingsImages.DimensioningOverlap);
        builder.NumberField(out DimensionRepresentation.FacingHelpLineOverhang, DimensionsSettingsStrings.FacingHelpLineOverhang, DimensionsSettingsStrings.FacingHelpLineOverhang_Help).WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithDecimalPlaces(1).WithHelpImage(DimensionSettingsImages.DimensioningFacing);
        builder.NumberField(out DimensionRepresentation.TurnedAwayHelpLineOverhang, DimensionsSettingsStrings.TurnedAwayHelpLineOverhang, DimensionsSettingsStrings.TurnedAwayHelpLineOverhang_Help).WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithDecimalPlaces(1).WithHelpImage(DimensionSettingsImages.DimensioningAverted);
        // The Radius and Slope tags tell DimensionSettingsPreview which kind of dimension to draw
        // while the field is selected.
        builder.NumberField(out DimensionRepresentation.RadialArrowLength, DimensionsSettingsStrings.RadialArrowLength, DimensionsSettingsStrings.RadialArrowLength_Help).WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithDecimalPlaces(1).WithHelpImage(DimensionSettingsImages.DimensioningArrowLengthArc).WithTag(DimensionPreviewType.Radius);
        builder.NumberField(out DimensionRepresentation.SlopeArrowLength, DimensionsSettingsStrings.SlopeArrowLength, DimensionsSettingsStrings.SlopeArrowLength_Help).WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithDecimalPlaces(1).WithHelpImage(DimensionSettingsImages.DimensioningArrowLengthSlope).WithTag(DimensionPreviewType.Slope);
        builder.NumberField(out DimensionRepresentation.RadialArrowHeadLength, DimensionsSettingsStrings.RadialArrowHeadLength, DimensionsSettingsStrings.RadialArrowHeadLength_Help).WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithDecimalPlaces(1).WithHelpImage(DimensionSettingsImages.DimensioningArrowHead).WithTag(DimensionPreviewType.Radius);
      }

      // UseHelpLineLength controls the indented distance below it: UpdateModel disables the
      // distance while the switch is set, and the mapper stores -999 in its place.
      builder.BoolField(out DimensionRepresentation.UseHelpLineLength, DimensionsSettingsStrings.UseHelpLineLength, DimensionsSettingsStrings.UseHelpLineLength_Help);
      // This distance is in millimetres and has no separate displayed unit.
      builder.NumberField(out DimensionRepresentation.HelpLineDistanceToComponent, DimensionsSettingsStrings.HelpLineDistanceToComponent, DimensionsSettingsStrings.HelpLineDistanceToComponent_Help).WithUnit(Unit.Millimeter).WithIndentation(true);
    }

    private void InitDimensionUnitFields(StrakonPropertiesModelBuilder builder)
    {
      // The category is kept because DecimalPlacesAngle is constructed without the builder and
      // needs it.
      builder.RootCategory(out PropertiesCategory category, DimensionsSettingsStrings.DimensionUnit);

      builder.DimensionUnitField(out DimensionUnit.Unit, DimensionsSettingsStrings.Unit, DimensionsSettingsStrings.Unit_Help);
      builder.BoolField(out DimensionUnit.WriteUnitOnDimensionText, DimensionsSettingsStrings.WriteUnitOnDimensionText, DimensionsSettingsStrings.WriteUnitOnDimensionText_Help);
      builder.DecimalPlacesField(out DimensionUnit.DecimalPlaces, DimensionsSettingsStrings.DecimalPlaces, DimensionsSettingsStrings.DecimalPlaces_Help, false);
      builder.ListField(out DimensionUnit.DecimalPlacesAngloAmerican, DimensionsSettingsStrings.DecimalPlacesAngloAmerican, DimensionsSettingsStrings.DecimalPlacesAngloAmerican_Help, GetAngloAmericanDecimalPlaces());

      builder.ListField(out DimensionUnit.DimensionUnitAngle, DimensionsSettingsStrings.AngleDimensionUnit, DimensionsSettingsStrings.DimensionUnitAngle_Help, GetAngleDimensionUnits()).WithTag(DimensionPreviewType.Angle);
      // Constructed directly in the unit root category. Its Angle tag makes the preview draw an
      // angle dimension while the field is selected.
      DimensionUnit.DecimalPlacesAngle = new DecimalPlacesAngleField(category, DimensionsSettingsStrings.DecimalPlacesAngle, DimensionsSettingsStrings.DecimalPlacesAngle_Help);
      DimensionUnit.DecimalPlacesAngle.WithTag(DimensionPreviewType.Angle);
      // Only Reinforcement gets DimensionTypeAngle, and it reuses the terminator type codes.
      if (_type == DimensionSettingsType.Reinforcement)
      {
        builder.ListField(out DimensionUnit.DimensionTypeAngle, DimensionsSettingsStrings.DimensionTypeAngle, null, GetDimensionTerminatorTypes());
      }

      // The slope unit and slope decimal places exist only for Normal and carry the Slope preview
      // tag.
      if (_type == DimensionSettingsType.Normal)
      {
        if (_type == DimensionSettingsType.Normal)
        {
          builder.ListField(out DimensionUnit.DimensionUnitSlope, DimensionsSettingsStrings.SlopeDimensionUnit, DimensionsSettingsStrings.DimensionUnitSlope_Help, GetSlopeDimensionUnits()).WithTag(DimensionPreviewType.Slope);
        }
        builder.ListField(out DimensionUnit.DecimalPlacesSlope, DimensionsSettingsStrings.DecimalPlacesSlope, DimensionsSettingsStrings.DecimalPlacesSlope_Help, GetSlopeDecimalPlaces()).WithTag(DimensionPreviewType.Slope);
      }
    }

    /// <summary>
    /// Builds the texts root category with the Text1, Text2 and total dimension subcategories. The
    /// Text2 and total parts, the decimal separator, the automatic text position and the slope text
    /// position exist only for Normal.
    /// </summary>
    private void InitDimensionTextsFields(StrakonPropertiesModelBuilder builder)
    {
      builder.RootCategory(DimensionsSettingsStrings.DimensionTexts);

      if (_type == DimensionSettingsType.Normal)
      {
        builder.ListField(out DimensionTexts.DecimalSeparator, DimensionsSettingsStrings.DecimalSeparator, DimensionsSettingsStrings.DecimalSeparator_Help, GetDecimalSeparators());
        builder.ListField(out DimensionTexts.AutoTextPosition, DimensionsSettingsStrings.AutoTextPosition, DimensionsSettingsStrings.AutoTextPosition_Help, GetAutoTextPosition()).WithHelpImage(DimensionSettingsImages.DimensioningAutoTextPosition);
      }

      builder.BoolField(out DimensionTexts.Overlain, DimensionsSettingsStrings.Overlain, DimensionsSettingsStrings.OverlainHelp);

      // category now points at the Text1 subcategory. The radius and diameter position fields
      // below are constructed with it, so they must be created before the later SubCategory calls
      // reassign it.
      builder.SubCategory(out PropertiesCategory category, DimensionsSettingsStrings.Text1);
      builder.StrakonTextPenSet(out DimensionTexts.Text1PenSet, DimensionsSettingsStrings.Font, DimensionsSettingsStrings.Text1Font_Help, DimensionsSettingsStrings.Pen, DimensionsSettingsStrings.Text1Pen_Help, DimensionsSettingsStrings.Height, DimensionsSettingsStrings.Text1Height_Help, Unit.Centimeter);
      builder.NumberField(out DimensionTexts.Text1DistanceToDimensionLine, DimensionsSettingsStrings.DistanceToDimensionLine, DimensionsSettingsStrings.Text1DistanceToDimensionLine_Help).WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithHelpImage(DimensionSettingsImages.DimensioningText1);
      if (_type == DimensionSettingsType.Normal)
      {
        builder.DimensionTextPositionField(out DimensionTexts.SlopeTextPosition, DimensionsSettingsStrings.SlopeTextPosition, DimensionsSettingsStrings.SlopeTextPosition_Help, DimensionType.Slope).WithTag(DimensionPreviewType.Slope);
      }
      // Both position fields open their own dialogs and carry Radius or Diameter tags. Diameter is
      // a preview-only code that GetFieldValues rewrites to Radius.
      DimensionTexts.RadiusTextPosition = new DimensionRadiusTextPositionField(category, DimensionsSettingsStrings.RadiusTextPosition, DimensionsSettingsStrings.RadiusTextPosition_Help);
      DimensionTexts.RadiusTextPosition.WithTag(DimensionPreviewType.Radius);
      DimensionTexts.DiameterTextPosition = new DimensionCircleTextPositionField(category, DimensionsSettingsStrings.DiameterTextPosition, DimensionsSettingsStrings.DiameterTextPosition_Help);
      DimensionTexts.DiameterTextPosition.WithTag(DimensionPreviewType.Diameter);
      builder.BoolField(out DimensionTexts.DiametersymbolBeforeText, DimensionsSettingsStrings.DiametersymbolBeforeText, DimensionsSettingsStrings.DiametersymbolBeforeText_Help);
      if (_type == DimensionSettingsType.Normal)
      {
        builder.SubCategory(out category, DimensionsSettingsStrings.Text2);
        builder.BoolField(out DimensionTexts.Text2Enter, DimensionsSettingsStrings.EnterText2, DimensionsSettingsStrings.EnterText2_Help);
        builder.BoolField(out DimensionTexts.SettingsAsText1, DimensionsSettingsStrings.SettingsAsText1, DimensionsSettingsStrings.SettingsAsText1_Help);
        builder.StrakonTextPenSet(out DimensionTexts.Text2PenSet, DimensionsSettingsStrings.Font, DimensionsSettingsStrings.Text2Font_Help, DimensionsSettingsStrings.Pen, DimensionsSettingsStrings.Text2Pen_Help, DimensionsSettingsStrings.Height, DimensionsSettingsStrings.Text2Height_Help, Unit.Centimeter);
        // The Text2 font, pen and height are indented under the SettingsAsText1 switch, which
        // UpdateModel uses to lock them.
        DimensionTexts.Text2PenSet.Font.WithIndentation(true);
        DimensionTexts.Text2PenSet.Pen.WithIndentation(true);
        DimensionTexts.Text2PenSet.Height.WithIndentation(true);
        builder.DimensionAdditionalTextPositionField(out DimensionTexts.TextPosition, DimensionsSettingsStrings.TextPosition, DimensionsSettingsStrings.TextPosition_Help, true);
        builder.NumberField(out DimensionTexts.Text2DistanceToDimensionLine, DimensionsSettingsStrings.DistanceToDimensionLine, DimensionsSettingsStrings.Text2DistanceToDimensionLine_Help).WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithHelpImage(DimensionSettingsImages.DimensioningText2);
      }

      if (_type == DimensionSettingsType.Normal && _type == DimensionSettingsType.Normal)
      {
        builder.SubCategory(out category, DimensionsSettingsStrings.TotalDim);
        builder.BoolField(out DimensionTexts.TotalDimEnter, DimensionsSettingsStrings.TotalDimEnter, DimensionsSettingsStrings.TotalDimEnter_Help);
        // TotalDimPosition is indented under TotalDimEnter, and UpdateModel enables it from that
        // switch.
        builder.ListField(out DimensionTexts.TotalDimPosition, DimensionsSettingsStrings.TotalDimPosition, DimensionsSettingsStrings.TotalDimPosition_Help, GetTotalDim()).WithIndentation(true);
        builder.BoolField(out DimensionTexts.TotalDimSettingsAsText1, DimensionsSettingsStrings.SettingsAsText1, DimensionsSettingsStrings.TotalDimSettingsAsText1_Help);
        builder.StrakonTextPenSet(out DimensionTexts.TotalPenSet, DimensionsSettingsStrings.Font, DimensionsSettingsStrings.TotalDimFont_Help, DimensionsSettingsStrings.Pen, DimensionsSettingsStrings.TotalDimPen_Help, DimensionsSettingsStrings.Height, DimensionsSettingsStrings.TotalDimHeight_Help, Unit.Centimeter);
        // These indented fields, together with the distance below, are locked by
        // TotalDimSettingsAsText1 in UpdateModel.
        DimensionTexts.TotalPenSet.Font.WithIndentation(true);
        DimensionTexts.TotalPenSet.Pen.WithIndentation(true);
        DimensionTexts.TotalPenSet.Height.WithIndentation(true);
        builder.NumberField(out DimensionTexts.TotalDimDistanceToDimensionLine, DimensionsSettingsStrings.DistanceToDimensionLine, DimensionsSettingsStrings.TotalDimDistanceToDimensionLine_Help).WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithHelpImage(DimensionSettingsImages.DimensioningText1).WithIndentation(true);
      }
    }

    /// <summary>
    /// The codes are odd so that adding one for the diameter symbol gives an even code that
    /// GetValues and SetFieldValues can split again. For example, Arrow 3 with the symbol is stored
    /// as 4.
    /// </summary>
    public static ListFieldOptions<int> GetDimensionTerminatorTypes()
    {
      return new ListFieldOptions<int>{
        {DimensionsSettingsStrings.Dash, null, 1},
        {DimensionsSettingsStrings.Arrow, null, 3},
        {DimensionsSettingsStrings.Circle, null, 5}
      };
    }

    public static ListFieldOptions<int> GetAngleDimensionUnits()
    {
      return new ListFieldOptions<int>{
        {DimensionsSettingsStrings.Degree, null, 1},
        {DimensionsSettingsStrings.Gon, null, 2},
        {DimensionsSettingsStrings.DegMinSec, null, 3}
      };
    }

    /// <summary>
    /// The slope unit codes are 1, 2, 3 and 5 and are stored exactly as listed.
    /// </summary>
    public static ListFieldOptions<int> GetSlopeDimensionUnits()
    {
      return new ListFieldOptions<int>{
        {DimensionsSettingsStrings.Degree, null, 1},
        {DimensionsSettingsStrings.Percent, null, 2},
        {DimensionsSettingsStrings.Relation, null, 3},
        {DimensionsSettingsStrings.Gon, null, 5}
      };
    }

    /// <summary>
    /// Offers 0 through 4 inclusive, five options, each labelled with its own digit.
    /// </summary>
    public static ListFieldOptions<int> GetSlopeDecimalPlaces()
    {
      ListFieldOptions<int> options = new ListFieldOptions<int>();
      for (int i = 0; i <= 4; i++)
      {
        options.Add(i.ToString(), null, i);
      }
      return options;
    }

    /// <summary>
    /// Offers 0, 1 and 2, because the loop bound is exclusive here, unlike in
    /// GetSlopeDecimalPlaces.
    /// </summary>
    public static ListFieldOptions<int> GetAngloAmericanDecimalPlaces()
    {
      ListFieldOptions<int> options = new ListFieldOptions<int>();
      for (int i = 0; i < 3; i++)
      {
        options.Add(i.ToString(), null, i);
      }
      return options;
    }

    /// <summary>
    /// Comma maps to 0 and Dot to 1.
    /// </summary>
    private ListFieldOptions<int> GetDecimalSeparators()
    {
      return new ListFieldOptions<int> {
        {DimensionsSettingsStrings.Comma, null, 0},
        {DimensionsSettingsStrings.Dot, null, 1}
      };
    }

    public static ListFieldOptions<int> GetAutoTextPosition()
    {
      return new ListFieldOptions<int> {
        {DimensionsSettingsStrings.AutoTextPositionTypeNone, null, 0},
        {DimensionsSettingsStrings.TypeA, null, 1},
        {DimensionsSettingsStrings.TypeB, null, 2}
      };
    }

    /// <summary>
    /// Auto is listed first although its code is 1, and Manual is 0.
    /// </summary>
    public static ListFieldOptions<int> GetTotalDim()
    {
      return new ListFieldOptions<int> {
        {DimensionsSettingsStrings.TotalDimPositionAuto, null, 1},
        {DimensionsSettingsStrings.TotalDimPositionManual, null, 0}
      };
    }
    #endregion modelbuilding

    #region modelupdate
    /// <summary>
    /// Runs after the base update and keeps dependent fields in step. Enable states change only on
    /// the update in which the controlling switch reports Changed.
    /// </summary>
    public override void UpdateModel(PropertiesUpdateReason updateReason)
    {
      base.UpdateModel(updateReason);
      // The Text2 and total fields exist only for Normal, so this block is skipped for
      // Reinforcement, where they are null.
      if (_type == DimensionSettingsType.Normal)
      {
        if (DimensionTexts.SettingsAsText1.Changed)
        {
          DimensionTexts.Text2PenSet.Font.Enabled = !DimensionTexts.SettingsAsText1.Value;
          DimensionTexts.Text2PenSet.Pen.Enabled = !DimensionTexts.SettingsAsText1.Value;
          DimensionTexts.Text2PenSet.Height.Enabled = !DimensionTexts.SettingsAsText1.Value;
        }
        // This copy runs on every update while the switch is on, not only when it changes, so
        // later edits to Text1 keep flowing into Text2.
        if (DimensionTexts.SettingsAsText1.Value)
        {
          DimensionTexts.Text2PenSet.Font.Value = DimensionTexts.Text1PenSet.Font.Value;
          DimensionTexts.Text2PenSet.Pen.Value = DimensionTexts.Text1PenSet.Pen.Value;
          DimensionTexts.Text2PenSet.Height.Value = DimensionTexts.Text1PenSet.Height.Value;
        }
        // For the total dimension the switch locks the pen set and the distance but copies no
        // values.
        if (DimensionTexts.TotalDimSettingsAsText1.Changed)
        {
          DimensionTexts.TotalPenSet.Font.Enabled = !DimensionTexts.TotalDimSettingsAsText1.Value;
          DimensionTexts.TotalPenSet.Pen.Enabled = !DimensionTexts.TotalDimSettingsAsText1.Value;
          DimensionTexts.TotalPenSet.Height.Enabled = !DimensionTexts.TotalDimSettingsAsText1.Value;
          DimensionTexts.TotalDimDistanceToDimensionLine.Enabled = !DimensionTexts.TotalDimSettingsAsText1.Value;
        }
        if (DimensionTexts.TotalDimEnter.Changed)
        {
          DimensionTexts.TotalDimPosition.Enabled = DimensionTexts.TotalDimEnter.Value;
        }
      }

      // The help line pair exists in both variants, so it is handled outside the Normal check.
      if (DimensionRepresentation.UseHelpLineLength.Changed)
      {
        DimensionRepresentation.HelpLineDistanceToComponent.Enabled = !DimensionRepresentation.UseHelpLineLength.Value;
      }
    }
    #endregion modelupdate

    #region transformation
    /// <summary>
    /// Copies a dimension fetched from Strakon into the fields, with parameter.DimensionType
    /// compared against DimensionType codes. Radius and diameter fill their own text position.
    /// Slope fills the slope unit, decimal places and position, for Normal only. Angle fills the
    /// angle unit and decimal places. Every other type, such as Straight 5, fills the general unit
    /// and decimal places.
    /// </summary>
    void SetFieldValues(DimensionParameter parameter, DimensionTextParameter textParameter)
    {
      // An even code is lowered by one, as in the mapper's GetValues. The diameter flag is taken
      // from the same code further down.
      DimensionRepresentation.TerminatorType.Value = (parameter.TerminatorType % 2) == 0 ? parameter.TerminatorType - 1 : parameter.TerminatorType;
      DimensionRepresentation.TerminatorPen.Value = parameter.TerminatorPen;
      DimensionRepresentation.LinesPen.Value = parameter.LinePen;

      switch (parameter.DimensionType)
      {
        case (int)DimensionType.Radius:
          DimensionTexts.RadiusTextPosition.Value = textParameter.Text1Position;
          break;
        case (int)DimensionType.Diameter:
          DimensionTexts.DiameterTextPosition.Value = textParameter.Text1Position;
          break;
        case (int)DimensionType.Slope:
          if (_type != DimensionSettingsType.Reinforcement)
          {
            DimensionUnit.DimensionUnitSlope.Value = parameter.Unit;
            DimensionUnit.DecimalPlacesSlope.Value = parameter.DecimalPlaces;
            DimensionTexts.SlopeTextPosition.Value = textParameter.Text1Position;
          }
          break;
        case (int)DimensionType.Angle:
          DimensionUnit.DimensionUnitAngle.Value = parameter.Unit;
          DimensionUnit.DecimalPlacesAngle.Value = parameter.DecimalPlaces;
          break;
        default:
          DimensionUnit.Unit.Value = parameter.Unit;
          DimensionUnit.DecimalPlaces.Value = parameter.DecimalPlaces;
          break;
      }
      // This flag comes from its own parameter here, while GetValues derives it from the sign of
      // the stored unit.
      DimensionUnit.WriteUnitOnDimensionText.Value = parameter.WriteUnitOnDimensionText;

      DimensionTexts.Text1PenSet.Font.Value = textParameter.Text1Font;
      DimensionTexts.Text1PenSet.Pen.Value = textParameter.Text1Pen;
      DimensionTexts.Text1PenSet.Height.Value = textParameter.Text1Height;
      // The Text2 fields exist only for Normal.
      if (_type == DimensionSettingsType.Normal)
      {
        DimensionTexts.Text2PenSet.Font.Value = textParameter.Text2Font;
        DimensionTexts.Text2PenSet.Pen.Value = textParameter.Text2Pen;
        DimensionTexts.Text2PenSet.Height.Value = textParameter.Text2Height;
        DimensionTexts.TextPosition.Value = textParameter.Text2Position;
      }
      DimensionTexts.Overlain.Value = textParameter.Overlain;
      // An even terminator code sets the flag, so 6 yields Circle 5 with the diameter symbol.
      DimensionTexts.DiametersymbolBeforeText.Value = (parameter.TerminatorType % 2) == 0;
    }
    /// <summary>
    /// Fills a preview request from the fields, the reverse of SetFieldValues; the caller has
    /// already set parameter.DimensionType to a DimensionPreviewType code. The general unit,
    /// decimal places and text position 1 are written first, and the matching case then overrides
    /// them.
    /// </summary>
    void GetFieldValues(DimensionParameter parameter, DimensionTextParameter textParameter)
    {
      // The diameter symbol flag is added to the odd terminator code, as PutValues does, so Circle
      // 5 with the flag gives 6.
      int t = DimensionTexts.DiametersymbolBeforeText.Value ? 1 : 0;
      parameter.TerminatorType = DimensionRepresentation.TerminatorType.Value + t;
      parameter.TerminatorPen = DimensionRepresentation.TerminatorPen.Value;
      parameter.LinePen = DimensionRepresentation.LinesPen.Value;
      parameter.Unit = DimensionUnit.Unit.Value;
      parameter.DecimalPlaces = DimensionUnit.DecimalPlaces.Value;
      textParameter.Text1Position = 1;

      // The cases mix both enums. Angle 4 and Slope 7 have the same value in each, Radius uses the
      // preview code 5, and Diameter uses the preview-only 999.
      switch (parameter.DimensionType)
      {
        case (int)DimensionPreviewType.Radius:
          textParameter.Text1Position = DimensionTexts.RadiusTextPosition.Value;
          break;
        case (int)DimensionType.Angle:
          parameter.Unit = DimensionUnit.DimensionUnitAngle.Value;
          parameter.DecimalPlaces = DimensionUnit.DecimalPlacesAngle.Value;
          break;
        case (int)DimensionType.Slope:
          parameter.Unit = DimensionUnit.DimensionUnitSlope.Value;
          parameter.DecimalPlaces = DimensionUnit.DecimalPlacesSlope.Value;
          textParameter.Text1Position = DimensionTexts.SlopeTextPosition.Value;
          break;
        case (int)DimensionPreviewType.Diameter:
          textParameter.Text1Position = DimensionTexts.DiameterTextPosition.Value;
          // Strakon is asked for a radius dimension, code 5, that carries the diameter text
          // position, because 999 is only a preview code.
          parameter.DimensionType = (int)DimensionPreviewType.Radius;
          break;
      }
      parameter.WriteUnitOnDimensionText = DimensionUnit.WriteUnitOnDimensionText.Value;

      textParameter.Text1Font = DimensionTexts.Text1PenSet.Font.Value;
      textParameter.Text1Pen = DimensionTexts.Text1PenSet.Pen.Value;
      textParameter.Text1Height = DimensionTexts.Text1PenSet.Height.Value;
      // The Text2 fields exist only for Normal.
      if (_type == DimensionSettingsType.Normal)
      {
        textParameter.Text2Font = DimensionTexts.Text2PenSet.Font.Value;
        textParameter.Text2Pen = DimensionTexts.Text2PenSet.Pen.Value;
        textParameter.Text2Height = DimensionTexts.Text2PenSet.Height.Value;
        textParameter.Text2Position = DimensionTexts.TextPosition.Value;
      }
      textParameter.Overlain = DimensionTexts.Overlain.Value;
    }

    /// <summary>
    /// Action of the right-hand selection group. The parameter objects are created before the call
    /// because Strakon fills them through the ref argument. The fields change only when the call
    /// returns true, so a pick that returns false leaves them unchanged.
    /// </summary>
    public void GetOtherDimensionData()
    {
      GeneralDimensionData dimensionData = new GeneralDimensionData();
      dimensionData.Parameter = new DimensionParameter();
      dimensionData.TextParameter = new DimensionTextParameter();
      // The SwitchToStrakonInput scope is disposed when the block ends, including when
      // SetFieldValues throws.
      using (new SwitchToStrakonInput())
      {
        if (Strakon.GetDimensionDataWithIdent(ref dimensionData))
        {
          SetFieldValues(dimensionData.Parameter, dimensionData.TextParameter);
        }
      }
    }
    #endregion transformation

    #region valuemapper

    /// <summary>
    /// Translates between the model and the keys of one chapter. GetValues loads values and then
    /// unpacks combined codes into separate fields; PutValues packs them back into the fields
    /// before the base writes. Because PutValues changes field values in place, the model holds
    /// stored codes afterwards.
    /// </summary>
    public class DimensionsSettingsValueMapper : StrakonValueMapper
    {
      /// <summary>
      /// Chapter names for the Normal and Reinforcement variants, passed to SdbpodDat with each
      /// key.
      /// </summary>
      const string _normalChapter = "MASSE";
      const string _reinforcementChapter = "BEWMASSE";

      DimensionsSettingsModel _model;
      string _chapter;

      /// <summary>
      /// Only the two named variants choose a chapter; for any other value, _chapter stays null.
      /// </summary>
      public DimensionsSettingsValueMapper(DimensionsSettingsModel model)
      {
        _model = model;
        if (_model._type == DimensionSettingsType.Normal)
        {
          _chapter = _normalChapter;
        }
        else if (_model._type == DimensionSettingsType.Reinforcement)
        {
          _chapter = _reinforcementChapter;
        }
      }

      /// <summary>
      /// Packs flags into stored codes. Unit 3 with WriteUnitOnDimensionText becomes -3, Arrow 3
      /// with the diameter symbol becomes 4, and a set UseHelpLineLength replaces the distance with
      /// -999. All three steps must run before base.PutValues, which writes the mapped field
      /// values.
      /// </summary>
      public override void PutValues()
      {
        if (_model.DimensionUnit.WriteUnitOnDimensionText.Value)
        {
          _model.DimensionUnit.Unit.Value *= -1;
        }
        if (_model.DimensionTexts.DiametersymbolBeforeText.Value)
        {
          _model.DimensionRepresentation.TerminatorType.Value++;
        }
        if (_model.DimensionRepresentation.UseHelpLineLength.Value)
        {
          _model.DimensionRepresentation.HelpLineDistanceToComponent.Value = -999;
        }
        base.PutValues();
      }

      /// <summary>
      /// Reads the stored codes through base.GetValues first, then unpacks them. A negative unit
      /// sets the write flag and turns positive, so -3 gives unit 3 with the flag. An even
      /// terminator code sets the diameter symbol and drops by one.
      /// </summary>
      public override void GetValues()
      {
        base.GetValues();
        if (_model.DimensionUnit.Unit.Value < 0)
        {
          _model.DimensionUnit.WriteUnitOnDimensionText.Value = true;
          _model.DimensionUnit.Unit.Value *= -1;
        }
        if (_model.DimensionRepresentation.TerminatorType.Value % 2 == 0)
        {
          _model.DimensionTexts.DiametersymbolBeforeText.Value = true;
          _model.DimensionRepresentation.TerminatorType.Value--;
        }
        // The Reinforcement angle type only drops to the odd code below it; no flag is kept for
        // it.
        if (_model._type == DimensionSettingsType.Reinforcement && _model.DimensionUnit.DimensionTypeAngle.Value % 2 == 0)
        {
          _model.DimensionUnit.DimensionTypeAngle.Value--;
        }
        // The stored value -999 switches UseHelpLineLength on and leaves the distance at 0 and
        // disabled, matching what UpdateModel does when the switch changes.
        if (_model.DimensionRepresentation.HelpLineDistanceToComponent.Value == ExternalNone)
        {
          _model.DimensionRepresentation.HelpLineDistanceToComponent.Value = 0;
          _model.DimensionRepresentation.HelpLineDistanceToComponent.Enabled = false;
          _model.DimensionRepresentation.UseHelpLineLength.Value = true;
        }
      }

      /// <summary>
      /// Yields one mapping per field, each with its chapter key and converter: IntNumber for
      /// codes, Number for lengths and heights, BoolTo10 for switches. Each variant check mirrors
      /// the one in the Init methods, so fields left null for a variant are never mapped.
      /// </summary>
      protected override IEnumerable<IValueMapping> GetMappings()
      {
        //Create one Row for every Field
        #region Dimensions
        yield return Mapping(_model.DimensionRepresentation.TerminatorType, SdbpodDat(_chapter, "TYP"), IntNumber);
        yield return Mapping(_model.DimensionRepresentation.TerminatorPen, SdbpodDat(_chapter, "QUER_STI"), IntNumber);
        yield return Mapping(_model.DimensionRepresentation.LinesPen, SdbpodDat(_chapter, "STI"), IntNumber);
        yield return Mapping(_model.DimensionRepresentation.HelpLineDistanceToComponent, SdbpodDat(_chapter, "IPUA"), Number);
        if (_model._type == DimensionSettingsType.Normal)
        {
          yield return Mapping(_model.DimensionRepresentation.TerminatorLineLength, SdbpodDat(_chapter, "MSHOE"), Number);
          yield return Mapping(_model.DimensionRepresentation.TerminatorArrowLength, SdbpodDat(_chapter, "PFEIL_L"), Number);
          yield return Mapping(_model.DimensionRepresentation.TerminatorCircleDiameter, SdbpodDat(_chapter, "KREIS"), Number);
          yield return Mapping(_model.DimensionRepresentation.DistanceOfLines, SdbpodDat(_chapter, "RASTER"), Number);
          yield return Mapping(_model.DimensionRepresentation.LinesOverhang, SdbpodDat(_chapter, "LUE"), Number);
          yield return Mapping(_model.DimensionRepresentation.FacingHelpLineOverhang, SdbpodDat(_chapter, "QSHOE_OB"), Number);
          yield return Mapping(_model.DimensionRepresentation.TurnedAwayHelpLineOverhang, SdbpodDat(_chapter, "QSHOE_UN"), Number);
          yield return Mapping(_model.DimensionRepresentation.RadialArrowLength, SdbpodDat(_chapter, "RAD_PFLEN"), Number);
          yield return Mapping(_model.DimensionRepresentation.SlopeArrowLength, SdbpodDat(_chapter, "GEF_PFLEN"), Number);
          yield return Mapping(_model.DimensionRepresentation.RadialArrowHeadLength, SdbpodDat(_chapter, "PFEIL_L_D"), Number);
        }
        yield return Mapping(_model.DimensionUnit.Unit, SdbpodDat(_chapter, "DIM"), IntNumber);
        yield return Mapping(_model.DimensionUnit.DecimalPlaces, SdbpodDat(_chapter, "NAKO"), IntNumber);
        yield return Mapping(_model.DimensionUnit.DecimalPlacesAngloAmerican, SdbpodDat(_chapter, "AMINAKO"), IntNumber);
        yield return Mapping(_model.DimensionUnit.DimensionUnitAngle, SdbpodDat(_chapter, "WINK_EINH"), IntNumber);
        yield return Mapping(_model.DimensionUnit.DecimalPlacesAngle, SdbpodDat(_chapter, "WINK_NAKO"), IntNumber);
        if (_model._type == DimensionSettingsType.Reinforcement)
        {
          // This key is always read from the Reinforcement chapter, which is also _chapter inside
          // this branch.
          yield return Mapping(_model.DimensionUnit.DimensionTypeAngle, SdbpodDat(_reinforcementChapter, "WINK_MTYP"), IntNumber);
        }
        if (_model._type == DimensionSettingsType.Normal)
        {
          yield return Mapping(_model.DimensionUnit.DimensionUnitSlope, SdbpodDat(_chapter, "GEF_DIM"), IntNumber);
          yield return Mapping(_model.DimensionUnit.DecimalPlacesSlope, SdbpodDat(_chapter, "GEF_NAKO"), IntNumber);
        }
        yield return Mapping(_model.DimensionTexts.Text1PenSet.Font, SdbpodDat(_chapter, "TTYP"), IntNumber);
        yield return Mapping(_model.DimensionTexts.Text1PenSet.Pen, SdbpodDat(_chapter, "TSTI"), IntNumber);
        yield return Mapping(_model.DimensionTexts.Text1PenSet.Height, SdbpodDat(_chapter, "THOE"), Number);
        yield return Mapping(_model.DimensionTexts.Text1DistanceToDimensionLine, SdbpodDat(_chapter, "TABST"), Number);
        yield return Mapping(_model.DimensionTexts.Overlain, SdbpodDat(_chapter, "DECKEND"), BoolTo10);
        if (_model._type == DimensionSettingsType.Normal)
        {
          yield return Mapping(_model.DimensionTexts.SlopeTextPosition, SdbpodDat(_chapter, "GEF_TLAGE1"), IntNumber);
        }
        yield return Mapping(_model.DimensionTexts.RadiusTextPosition, SdbpodDat(_chapter, "RAD_LAG"), IntNumber);
        yield return Mapping(_model.DimensionTexts.DiameterTextPosition, SdbpodDat(_chapter, "DURCH_LAG"), IntNumber);
        if (_model._type == DimensionSettingsType.Normal)
        {
          yield return Mapping(_model.DimensionTexts.DecimalSeparator, SdbpodDat(_chapter, "KOMMA"), IntNumber);
          yield return Mapping(_model.DimensionTexts.AutoTextPosition, SdbpodDat(_chapter, "AUTO_LAG"), IntNumber);
          yield return Mapping(_model.DimensionTexts.SettingsAsText1, SdbpodDat(_chapter, "T1T2"), BoolTo10);
          yield return Mapping(_model.DimensionTexts.Text2Enter, SdbpodDat(_chapter, "MASS2"), BoolTo10);
          yield return Mapping(_model.DimensionTexts.Text2PenSet.Font, SdbpodDat(_chapter, "MASS2_TTYP"), IntNumber);
          yield return Mapping(_model.DimensionTexts.Text2PenSet.Pen, SdbpodDat(_chapter, "MASS2_TSTI"), IntNumber);
          yield return Mapping(_model.DimensionTexts.Text2PenSet.Height, SdbpodDat(_chapter, "MASS2_THOE"), Number);
          yield return Mapping(_model.DimensionTexts.TextPosition, SdbpodDat(_chapter, "MASS2_LAG"), IntNumber);
          yield return Mapping(_model.DimensionTexts.Text2DistanceToDimensionLine, SdbpodDat(_chapter, "T2ABST"), Number);
        }
        if (_model._type == DimensionSettingsType.Normal)
        {
          yield return Mapping(_model.DimensionTexts.TotalDimEnter, SdbpodDat(_chapter, "GEMASS"), BoolTo10);
          yield return Mapping(_model.DimensionTexts.TotalDimPosition, SdbpodDat(_chapter, "GEMASS_AUTOLAG"), IntNumber);
          yield return Mapping(_model.DimensionTexts.TotalDimSettingsAsText1, SdbpodDat(_chapter, "T1GEMASS"), BoolTo10);
          yield return Mapping(_model.DimensionTexts.TotalPenSet.Font, SdbpodDat(_chapter, "GEMASS_TTYP"), IntNumber);
          yield return Mapping(_model.DimensionTexts.TotalPenSet.Pen, SdbpodDat(_chapter, "GEMASS_TSTI"), IntNumber);
          yield return Mapping(_model.DimensionTexts.TotalPenSet.Height, SdbpodDat(_chapter, "GEMASS_THOE"), Number);
          yield return Mapping(_model.DimensionTexts.TotalDimDistanceToDimensionLine, SdbpodDat(_chapter, "GEMASS_ABST"), Number);
        }
        #endregion Dimensions
      }
    }
    #endregion valuemapper

    #region fieldmodels

    /// <summary>
    /// Renders the dimension picture for the dialog and refreshes it when the selected field
    /// changes.
    /// </summary>
    public class DimensionSettingsPreview : Preview
    {
      /// <summary>
      /// Blocks re-entry while a picture is being made; it is cleared after the Strakon call
      /// returns.
      /// </summary>
      private bool _creatingPreview;

      public DimensionSettingsPreview()
        : base()
      {
        UpdateOnSelectionChanged = true;
      }

      /// <summary>
      /// The model is cast without a check, so it must be a DimensionsSettingsModel.
      /// </summary>
      public override void Update(PropertiesModel model, PropertiesField field)
      {
        if (_creatingPreview) return;
        DimensionsSettingsModel modelStrakon = model as DimensionsSettingsModel;
        _creatingPreview = true;
        // Cleared first, so a failed render shows no picture rather than the previous one.
        Location = null;
        string path;
        DimensionParameter parameter = new DimensionParameter();
        DimensionTextParameter textParameter = new DimensionTextParameter();
        DimensionPreviewType dimensionType = DimensionPreviewType.Straight;
        // The selected field's tag chooses the dimension kind, and untagged fields or no selection
        // give Straight.
        if (field != null && field.Tag != null)
        {
          dimensionType = (DimensionPreviewType)field.Tag;
        }
        parameter.DimensionType = (int)dimensionType;
        modelStrakon.GetFieldValues(parameter, textParameter);
        GeneralDimensionData generalDimensionData = new GeneralDimensionData();
        generalDimensionData.Parameter = parameter;
        generalDimensionData.TextParameter = textParameter;
        // Location is set only when Strakon reports success and returns a path.
        if (Strakon.GetDimensionWmf(ref generalDimensionData, out path))
        {
          Location = path;
        }
        _creatingPreview = false;
      }
    }

    /// <summary>
    /// Codes for the preview request. Diameter 999 is rewritten by GetFieldValues before the
    /// request reaches Strakon.
    /// </summary>
    public enum DimensionPreviewType
    {
      Straight = 1,
      Arc = 3,
      Angle = 4,
      Radius = 5,
      Curve = 6,
      Slope = 7,
      NormalSettings = 106,
      ReinforcementSettings = 107,
      Diameter = 999
    }

    /// <summary>
    /// Codes compared in SetFieldValues against a fetched dimension. Arc, Angle, Curve and Slope
    /// share values with DimensionPreviewType, but Radius is 1 here and 5 there, and Straight is 5
    /// here and 1 there.
    /// </summary>
    public enum DimensionType
    {
      Radius = 1,
      Diameter = 2,
      Arc = 3,
      Angle = 4,
      Straight = 5,
      Curve = 6,
      Slope = 7
    }

    /// <summary>
    /// Dialog-backed field for angle decimal places; it displays the number as text.
    /// </summary>
    public class DecimalPlacesAngleField : DialogField<int>
    {
      public DecimalPlacesAngleField(PropertiesCategory category, string label, string help)
        : base(category, label, help)
      { }

      public override object GetValueToDisplay()
      {
        return Value.ToString();
      }

      public override void ShowDialog()
      {
        // The value goes through a local because a property cannot be passed by ref, and it is
        // written back after the export returns.
        int value = Value;
        Exports.ShowDecimalPlacesAngleDialog(ref value);
        Value = value;
      }
    }

    public class DimensionRadiusTextPositionField : DialogField<int>
    {
      public DimensionRadiusTextPositionField(PropertiesCategory category, string label, string help)
        : base(category, label, help)
      { }

      /// <summary>
      /// Displays the stored code through DimensionRadiusTextPositionDialog.GetTextPosition.
      /// </summary>
      public override object GetValueToDisplay()
      {
        return DimensionRadiusTextPositionDialog.GetTextPosition(Value);
      }

      public override void ShowDialog()
      {
        // Uses the same local copy through the ref argument as DecimalPlacesAngleField.
        int value = Value;
        Exports.ShowDimensionRadiusTextPositionDialog(ref value);
        Value = value;
      }
    }

    public class DimensionCircleTextPositionField : DialogField<int>
    {
      public DimensionCircleTextPositionField(PropertiesCategory category, string label, string help)
        : base(category, label, help)
      { }

      public override object GetValueToDisplay()
      {
        // Displays the stored code through DimensionCircleTextPositionDialog.GetTextPosition.
        return DimensionCircleTextPositionDialog.GetTextPosition(Value);
      }

      public override void ShowDialog()
      {
        // Uses the same local copy through the ref argument as DecimalPlacesAngleField.
        int value = Value;
        Exports.ShowDimensionCircleTextPositionDialog(ref value);
        Value = value;
      }
    }
    #endregion fieldmodels

    #region dialogentry
    /// <summary>
    /// Builds the model for the given variant, loads stored values through the mapper, and shows
    /// the dialog with a preview. The mapper must load before the dialog opens so the fields show
    /// unpacked values. Only OK writes the values back and returns true; any other result returns
    /// false and writes nothing.
    /// </summary>
    public static bool ShowDialog(DimensionSettingsType dimensionType)
    {
      DimensionsSettingsModel model = new DimensionsSettingsModel(dimensionType);
      DimensionsSettingsValueMapper valueMapper = new DimensionsSettingsValueMapper(model);
      valueMapper.GetValues();
      if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, new DimensionSettingsPreview(), null, DimensionsSettingsStrings.DimensionsSettings, "DimensionsSettings") == DialogResult.OK)
      {
        valueMapper.PutValues();
        return true;
      }
      return false;
    }
    #endregion dialogentry
  }
}
