/*
 * Builds the property grid for one of two slab correction dialogs and moves its values to and from
 * a PrefabCorrectionData record. The constructor stores the mode and runs the Init* methods, which
 * give one builder the root category and then five sub-categories in turn, filling each public
 * field group through out parameters; some fields are created only for one mode. SetFieldValues
 * copies the record into the fields, GetFieldValues copies them back, and both skip exactly the
 * fields that the Init* methods did not create for the current mode. ShowDialog ties these
 * together around the modal dialog, and UpdateModel enables or disables dependent fields from
 * their controlling checkboxes.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Util;

// ReSharper disable InconsistentNaming

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
  public class PrefabCorrectionModel : StrakonPropertiesModel
  {
    /// <summary>
    /// Both members have explicit values, and every mode-dependent branch in this class compares
    /// against one of them directly. Any other Mode value therefore gets only the fields created in
    /// both modes, gets none of the PreFabSlab-only enable states, and gets the fallback title from
    /// GetTitle.
    /// </summary>
    public enum Mode
    {
      PreFabSlab = 1,
      SolidSlab = 5
    }

    /// <summary>
    /// Assigned once in the constructor and read by every Init*, Set* and Get* method, so for one
    /// instance the set of created fields and the set of copied fields are decided by the same
    /// value.
    /// </summary>
    private readonly Mode _mode;
    /// <summary>
    /// The group objects exist from construction, but their members are assigned only through the
    /// builder's out parameters inside InitFields. A member skipped for the current mode stays
    /// unassigned and must not be read or written.
    /// </summary>
    public ElementFields Element = new ElementFields();
    public RepresentationFields Representation = new RepresentationFields();
    public ReinforcementFields Reinforcement = new ReinforcementFields();
    public ReinforcementLapFields ReinforcementLap = new ReinforcementLapFields();
    public OtherFields Other = new OtherFields();
 
    public PrefabCorrectionModel(Mode mode)
    {
      _mode = mode;
      InitFields();
    }

    #region Model Data

    /// <summary>
    /// Holds slab geometry and material settings. ThicknessHalfFinishedPart and TopSide are created
    /// only in PreFabSlab mode, the two stucco thicknesses only in SolidSlab mode, and the
    /// remaining members in both.
    /// </summary>
    public class ElementFields
    {
      public NumberField ThicknessHalfFinishedPart;
      public NumberField ThicknessFinishedSlab;
      public NumberField TopEdgeFinishedSlab;
      public NumberField StuccoThicknessTop;
      public NumberField StuccoThicknessBottom;
      public NumberField JointThicknessParallelToLongitudinalDirection;
      public NumberField JointThicknessParallelToCrossingDirection;
      public StrakonMaterialField ConcreteGrade;
      public PrefabSettingsModel.PartTypeAdministrationField PartTypeAdministration;
      public ListField<int> TopSide;
    }

    public class RepresentationFields
    {
      public StrakonPenField SlabPen;
      public StrakonLineTypeField SlabLineType;
      public StrakonTextPenSet ItemNumberTextPenSet;
      public BoolField AngleItemTextAutomatic;
      public NumberField AngleItemText;
      public DimensionUnitField DimensionUnit;
      public BoolField ShowDimensionUnit;
      public NumberField ArrowLengthBearingDirection;
      public ListField<int> SlabDescriptions;
      public ListField<int> TextSize;
      public TextField HeaderText;
    }

    /// <summary>
    /// LongitudinalDirTop and CrossingDirTop exist only in SolidSlab mode. The lap and
    /// bending-shape members exist in both modes but are enabled only for PreFabSlab.
    /// </summary>
    public class ReinforcementFields
    {
      public StrakonRebarSteelGradeField RebarSteelGrade;
      public NumberField LongitudinalDir;
      public NumberField CrossingDir;
      public NumberField LongitudinalDirTop;
      public NumberField CrossingDirTop;
      public NumberField ConcreteCover;
      public BoolField PlaceReinforcementLap;
      public NumberField ReinforcementLap;
      public ListField<int> BendingShape;
    }

    /// <summary>
    /// Every member is created in both modes and shown indented under the lap-text sub-category.
    /// </summary>
    public class ReinforcementLapFields
    {
      public BoolField LabelReinforcementLap;
      public StrakonTextPenSet TextPenSet;
      public NumberField TextSpacing;
      public DimensionUnitField DimensionUnit;
      public BoolField ShowDimensionUnit;
      public DecimalPlacesField DecimalPlaces;
      public ListField<int> DecimalSeparator;
    }

    /// <summary>
    /// ShowLatticeGirderInPlanView is created only in PreFabSlab mode. The pen set and the element
    /// text are enabled or disabled from EnableAdditionalText in UpdateModel.
    /// </summary>
    public class OtherFields
    {
      public BoolField EnableAdditionalText;
      public StrakonPenSet AdditionalTextPenSet;
      public StrakonAdditionalElementTextField AdditionalElementText;
      public BoolField ShowLatticeGirderInPlanView;
    }
  
    #endregion

    /// <summary>
    /// Initialize the properties model fields.
    /// </summary>
    private void InitFields()
    {
      // One builder bound to this model is passed to every Init* method. Each method opens its own
      // sub-category before adding fields, so the order of the calls below is the order of the
      // groups under the root category.
      StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
      
      // get standard components
      Unit lengthUnit = StrakonUtil.StrakonUnit.GetStandardLengthUnit();
      // The decimal count is derived from the standard length unit so that lengths show to
      // millimetre precision in whatever unit is displayed. It is reused by every field created
      // with WithDisplayedUnit(lengthUnit) in the element and reinforcement groups.
      int decimalPlaces = lengthUnit.GetDecimalPlacesForPrecisionOf(Unit.Millimeter);

      // All five sub-categories added below are nested under this one root category.
      builder.RootCategory(PrefabSettingsStrings.Laying);

      // Element
      InitElementFields(builder, lengthUnit, decimalPlaces);

      // Representation
      InitRepresentationFields(builder);

      // Reinforcement
      InitReinforcementFields(builder, lengthUnit, decimalPlaces);

      // ReinforcementLap
      InitReinforcementLapFields(builder);

      // Other
      InitOtherFields(builder);
    }

    /// <summary>
    /// Every length here is stored in centimetres and shown in the standard length unit. Whether a
    /// field is created depends on _mode, and SetElementFieldValues and GetElementFieldValues
    /// repeat the same three mode checks. Adding or moving a mode condition here therefore needs
    /// the same change in both of those methods.
    /// </summary>
    private void InitElementFields(
      StrakonPropertiesModelBuilder builder, Unit lengthUnit, int decimalPlaces)
    {
      builder.SubCategory(PrefabSettingsStrings.Element);

      // ThicknessHalfFinishedPart
      if (_mode == Mode.PreFabSlab)
      {
        // Only prefab slabs get this field; in SolidSlab mode it stays unassigned.
        builder.NumberField(
          out Element.ThicknessHalfFinishedPart, PrefabSettingsStrings.ThicknessHalfFinishedPart)
          .WithUnit(Unit.Centimeter)
          .WithDisplayedUnit(lengthUnit)
          .WithDecimalPlaces(decimalPlaces);
      }

      // ThicknessFinishedSlab
      builder.NumberField(out Element.ThicknessFinishedSlab, PrefabSettingsStrings.ThicknessFinishedSlab)
        .WithUnit(Unit.Centimeter)
        .WithDisplayedUnit(lengthUnit)
        .WithDecimalPlaces(decimalPlaces);

      // TopEdgeFinishedSlab
      builder.NumberField(out Element.TopEdgeFinishedSlab, PrefabSettingsStrings.TopEdgeFinishedSlab)
        .WithUnit(Unit.Centimeter)
        .WithDisplayedUnit(lengthUnit)
        .WithDecimalPlaces(decimalPlaces);

      // StuccoThickness
      if (_mode == Mode.SolidSlab)
      {
        // Both stucco fields are created only for SolidSlab and share the same 0 to 10 range.
        builder.NumberField(out Element.StuccoThicknessTop, PrefabSettingsStrings.StuccoThicknessTop)
          .WithUnit(Unit.Centimeter)
          .WithDisplayedUnit(lengthUnit)
          .WithDecimalPlaces(decimalPlaces)
          .WithRange(0, 10); // hard coded range also in Strakon
        builder.NumberField(out Element.StuccoThicknessBottom, PrefabSettingsStrings.StuccoThicknessBottom)
          .WithUnit(Unit.Centimeter)
          .WithDisplayedUnit(lengthUnit)
          .WithDecimalPlaces(decimalPlaces)
          .WithRange(0, 10); // hard coded range also in Strakon
      }

      // JointThicknessParallelToLongDir
      builder.NumberField(
        out Element.JointThicknessParallelToLongitudinalDirection, PrefabSettingsStrings.JointThicknessParallelToLongitudinalDirection)
        .WithUnit(Unit.Centimeter)
        .WithDisplayedUnit(lengthUnit)
        .WithDecimalPlaces(decimalPlaces);

      // JointThicknessParallelToCrossDir
      builder.NumberField(
        out Element.JointThicknessParallelToCrossingDirection, PrefabSettingsStrings.JointThicknessParallelToCrossingDirection)
        .WithUnit(Unit.Centimeter)
        .WithDisplayedUnit(lengthUnit)
        .WithDecimalPlaces(decimalPlaces);

      // ConcreteGrade
      builder.StrakonMaterialField(out Element.ConcreteGrade, PrefabSettingsStrings.ConcreteGrade);

      // PartTypeAdministration
      builder.PartTypeField(
        out Element.PartTypeAdministration, PrefabSettingsStrings.PartTypeAdministration, PrefabSettingsStrings.PartTypeAdministrationHelp);

      // TopSide
      if (_mode == Mode.PreFabSlab)
      {
        // Choices come from PrefabSettingsModel.GetTopSides, so the stored value is whichever int
        // that list supplies. The field is created only for PreFabSlab.
        builder.ListField(out Element.TopSide, PrefabSettingsStrings.TopSide, null,
          PrefabSettingsModel.GetTopSides());
      }
    }

    /// <summary>
    /// AngleItemText is indented under AngleItemTextAutomatic, limited to 0 to 360 degrees with one
    /// decimal, and disabled by UpdateModel whenever the automatic flag is set.
    /// ArrowLengthBearingDirection is stored in centimetres but always shown in millimetres with
    /// one decimal, regardless of the standard length unit.
    /// </summary>
    private void InitRepresentationFields(StrakonPropertiesModelBuilder builder)
    {
      // Every field here is created in both modes, so SetRepresentationFieldValues and
      // GetRepresentationFieldValues copy all members without mode checks.
      builder.SubCategory(PrefabSettingsStrings.Representation);

      // SlabPen
      builder.StrakonPenField(out Representation.SlabPen, PrefabSettingsStrings.SlabPen);

      // SlabLineType
      builder.StrakonLineTypeField(out Representation.SlabLineType, PrefabSettingsStrings.SlabLineType);

      // ItemNumberTextPenSet
      builder.StrakonTextPenSet(
        out Representation.ItemNumberTextPenSet,
        PrefabSettingsStrings.ItemNumberFont, null,
        PrefabSettingsStrings.ItemNumberPen, null,
        PrefabSettingsStrings.ItemNumberHeight, null,
        unit: Unit.Centimeter);

      // AngleItemTextAutomatic
      builder.BoolField(out Representation.AngleItemTextAutomatic, PrefabSettingsStrings.AngleItemTextAutomatic);

      // AngleItemText
      builder.NumberField(out Representation.AngleItemText, PrefabSettingsStrings.AngleItemText)
        .WithUnit(Unit.Degree)
        .WithRange(0, 360)
        .WithDecimalPlaces(1)
        .WithIndentation(true);

      // DimensionUnit
      builder.DimensionUnitField(out Representation.DimensionUnit, PrefabSettingsStrings.DimensionUnit);

      // ShowDimensionUnit
      builder.BoolField(out Representation.ShowDimensionUnit, PrefabSettingsStrings.ShowDimensionUnit);

      // ArrowLengthBearingDirection
      builder.NumberField(
        out Representation.ArrowLengthBearingDirection, PrefabSettingsStrings.ArrowLengthBearingDirection)
        .WithUnit(Unit.Centimeter)
        .WithDisplayedUnit(Unit.Millimeter)
        .WithDecimalPlaces(1);

      // SlabDescriptions
      builder.ListField(out Representation.SlabDescriptions, PrefabSettingsStrings.SlabDescriptions, null,
        PrefabSettingsModel.GetSlabDescriptions());

      // TextSize
      builder.ListField(out Representation.TextSize, PrefabSettingsStrings.TextSize, null,
        PrefabSettingsModel.GetTextSizes());

      // HeaderText
      builder.TextField(out Representation.HeaderText, PrefabSettingsStrings.HeaderText);
    }

    /// <summary>
    /// ConcreteCover is limited to 0 to 99.99. The lap checkbox and the lap length share the label
    /// string PrefabSettingsStrings.ReinforcementLap. Both are created in both modes but enabled
    /// only for PreFabSlab, so in SolidSlab mode they still carry the record's values through Set
    /// and Get while staying disabled.
    /// </summary>
    private void InitReinforcementFields(StrakonPropertiesModelBuilder builder, Unit lengthUnit, int decimalPlaces)
    {
      builder.SubCategory(PrefabSettingsStrings.Reinforcement);

      // RebarSteelGrade
      builder.StrakonRebarSteelGradeField(
        out Reinforcement.RebarSteelGrade, PrefabSettingsStrings.RebarSteelGrade);

      // ConcreteCover
      builder.NumberField(
        out Reinforcement.ConcreteCover, PrefabSettingsStrings.ConcreteCover)
        .WithUnit(Unit.Centimeter)
        .WithDisplayedUnit(lengthUnit)
        .WithDecimalPlaces(decimalPlaces)
        .WithRange(0, 99.99);

      // PlaceReinforcementLap
      builder.BoolField(out Reinforcement.PlaceReinforcementLap, PrefabSettingsStrings.ReinforcementLap)
        .WithEnabled(_mode == Mode.PreFabSlab);

      // ReinforcementLap
      builder.NumberField(
        out Reinforcement.ReinforcementLap, PrefabSettingsStrings.ReinforcementLap)
        .WithUnit(Unit.Centimeter)
        .WithDisplayedUnit(lengthUnit)
        .WithDecimalPlaces(decimalPlaces)
        .WithIndentation(true)
        .WithEnabled(_mode == Mode.PreFabSlab);

      // BendingShape
      builder.ListField(out Reinforcement.BendingShape, PrefabSettingsStrings.BendingShape,
        null,
        PrefabSettingsModel.GetBendingShapes())
        .WithIndentation(true)
        .WithEnabled(_mode == Mode.PreFabSlab);

      // In SolidSlab mode the bottom area values get their own heading. In PreFabSlab mode no
      // sub-sub-category is opened, so LongitudinalDir and CrossingDir sit directly in the
      // reinforcement group.
      if (_mode == Mode.SolidSlab)
      { // lower position is always the tension area => make it clear
        builder.SubSubCategory(PrefabSettingsStrings.LowerPosition);
      }
      // LongitudinalDir
      builder.NumberField(
        out Reinforcement.LongitudinalDir, PrefabSettingsStrings.LongitudinalDir)
        .WithUnit(Unit.SquareCentimeterPerMeter)
        .WithRange(0, 50)
        .WithDecimalPlaces(2);

      // CrossingDir
      builder.NumberField(
        out Reinforcement.CrossingDir, PrefabSettingsStrings.CrossingDir)
        .WithUnit(Unit.SquareCentimeterPerMeter)
        .WithRange(0, 50)
        .WithDecimalPlaces(2);

      // Area values are in square centimetres per metre, limited to 0 to 50 with two decimals. The
      // top fields reuse the LongitudinalDir and CrossingDir labels, so only the UpperPosition
      // heading tells them apart from the bottom ones.
      if (_mode == Mode.SolidSlab)
      {
        builder.SubSubCategory(PrefabSettingsStrings.UpperPosition);
        
        // LongitudinalDirTop
        builder.NumberField(
          out Reinforcement.LongitudinalDirTop, PrefabSettingsStrings.LongitudinalDir)
          .WithUnit(Unit.SquareCentimeterPerMeter)
          .WithRange(0, 50)
          .WithDecimalPlaces(2);

        // CrossingDirTop
        builder.NumberField(
          out Reinforcement.CrossingDirTop, PrefabSettingsStrings.CrossingDir)
          .WithUnit(Unit.SquareCentimeterPerMeter)
          .WithRange(0, 50)
          .WithDecimalPlaces(2);
      }
    }

    /// <summary>
    /// Every field here is indented and none depends on _mode. TextSpacing is stored and shown in
    /// centimetres, limited to 0 to 99.9 with no decimals. GetReinforcementLapFieldValues later
    /// rounds it to an int.
    /// </summary>
    private void InitReinforcementLapFields(StrakonPropertiesModelBuilder builder)
    {
      builder.SubCategory(PrefabSettingsStrings.ReinforcementLapText);

      // LabelReinforcementLap
      builder.BoolField(out ReinforcementLap.LabelReinforcementLap,
        PrefabSettingsStrings.LabelReinforcementLap);

      // TextPenSet
      builder.StrakonTextPenSet(out ReinforcementLap.TextPenSet,
        PrefabSettingsStrings.Font, null,
        PrefabSettingsStrings.Pen, null,
        PrefabSettingsStrings.Height, null,
        unit: Unit.Centimeter);
      // The pen set is created as one unit, so its Font, Pen and Height components are indented
      // one by one. These lines must follow the builder call, because that call is what assigns
      // TextPenSet.
      ReinforcementLap.TextPenSet.Font.WithIndentation(true);
      ReinforcementLap.TextPenSet.Pen.WithIndentation(true);
      ReinforcementLap.TextPenSet.Height.WithIndentation(true);

      // TextSpacing
      builder.NumberField(out ReinforcementLap.TextSpacing,
        PrefabSettingsStrings.TextSpacing).WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Centimeter).
        WithRange(0, 99.9).WithDecimalPlaces(0).WithIndentation(true);

      // DimensionUnit
      builder.DimensionUnitField(out ReinforcementLap.DimensionUnit,
        PrefabSettingsStrings.DimensionUnit).WithIndentation(true);

      // ShowDimensionUnit
      builder.BoolField(out ReinforcementLap.ShowDimensionUnit,
        PrefabSettingsStrings.ShowDimensionUnit).WithIndentation(true);

      // DecimalPlaces
      builder.DecimalPlacesField(
        out ReinforcementLap.DecimalPlaces, PrefabSettingsStrings.DecimalPlaces).WithIndentation(true);

      // DecimalSeparator
      builder.ListField(out ReinforcementLap.DecimalSeparator,
        PrefabSettingsStrings.DecimalSeparator, null, PrefabSettingsModel.GetDecimalSeparators()).WithIndentation(true);
    }

    private void InitOtherFields(StrakonPropertiesModelBuilder builder)
    {
      builder.SubCategory(PrefabSettingsStrings.Other);

      // EnableAdditionalText
      builder.BoolField(
        out Other.EnableAdditionalText, PrefabSettingsStrings.EnableAdditionalText);

      // AdditionalTextPenSet
      builder.StrakonPenSet(
        out Other.AdditionalTextPenSet,
        PrefabSettingsStrings.AdditionalTextPen, null,
        PrefabSettingsStrings.AdditionalTextHeight, null,
        unit: Unit.Centimeter);
      // Uses the same pattern as the lap text pen set: indentation is applied to Pen and Height
      // only after the builder has assigned AdditionalTextPenSet.
      Other.AdditionalTextPenSet.Pen.WithIndentation(true);
      Other.AdditionalTextPenSet.Height.WithIndentation(true);

      // AdditionalElementText
      builder.StrakonAdditionalElementTextField(
        out Other.AdditionalElementText, PrefabSettingsStrings.AdditionalElementText)
        .WithIndentation(true);

      // ShowLatticeGirderInPlanView
      if (_mode == Mode.PreFabSlab)
      {
        // Created only for PreFabSlab. SetOtherFieldValues and GetOtherFieldValues use the same
        // guard.
        builder.BoolField(
          out Other.ShowLatticeGirderInPlanView, PrefabSettingsStrings.ShowLatticeGirderInPlanView);
      }
    }

    /// <summary>
    /// Updates all dependent fields.
    /// </summary>
    /// <param name="updateReason">The update reason.</param>
    public override void UpdateModel(PropertiesUpdateReason updateReason)
    {
      // The base update runs first. The enable states are then recomputed from the current
      // checkbox values each time this method runs.
      base.UpdateModel(updateReason);

      // Example: with AngleItemTextAutomatic true the manual angle is disabled, and with false it
      // is enabled. GetRepresentationFieldValues still copies AngleItemText either way.
      Representation.AngleItemText.Enabled = !Representation.AngleItemTextAutomatic.Value;

      bool enableAdditionalText = Other.EnableAdditionalText.Value;
      // The same flag is passed for both arguments, so the pen-set components switch together with
      // the element text. When EnableAdditionalText is false all of them are disabled, but
      // GetOtherFieldValues still copies their values out.
      Other.AdditionalTextPenSet.SetEnabled(enableAdditionalText, enableAdditionalText);
      Other.AdditionalElementText.Enabled = enableAdditionalText;
    }

    #region Static Interface

    /// <summary>
    /// Fills the fields from the record group by group, reading only the record members whose
    /// fields exist in the current mode. It needs the fields built by the constructor, and it
    /// refreshes no enable state; that is done in UpdateModel.
    /// </summary>
    public void SetFieldValues(StrakonInterfaces.DialogConfiguration.PrefabCorrectionData data)
    {
      SetElementFieldValues(data);
      SetRepresentationFieldValues(data);
      SetReinforcementFieldValues(data);
      SetReinforcementLapFieldValues(data);
      SetOtherFieldValues(data);
    }

    /// <summary>
    /// The three mode checks mirror InitElementFields; dropping one would reach a field that was
    /// never assigned. The joint thicknesses are fed from JointParallelToBearingDirection and
    /// JointParallelToCrossingDirection, so "longitudinal" in this model matches "bearing" in the
    /// record.
    /// </summary>
    private void SetElementFieldValues(StrakonInterfaces.DialogConfiguration.PrefabCorrectionData data)
    {
      // ThicknessHalfFinishedPart
      if (_mode == Mode.PreFabSlab)
      {
        Element.ThicknessHalfFinishedPart.Value = data.ThicknessHalfFinishedPart;
      }

      // ThicknessFinishedSlab
      Element.ThicknessFinishedSlab.Value = data.ThicknessFinishedSlab;

      // TopEdgeFinishedSlab
      Element.TopEdgeFinishedSlab.Value = data.TopEdgeFinishedSlab;

      // StuccoThickness
      if (_mode == Mode.SolidSlab)
      {
        Element.StuccoThicknessTop.Value = data.StuccoThicknessTop;
        Element.StuccoThicknessBottom.Value = data.StuccoThicknessBottom;
      }

      // JointThicknessParallelToLongitudinalDirection
      Element.JointThicknessParallelToLongitudinalDirection.Value = data.JointParallelToBearingDirection;

      // JointThicknessParallelToCrossingDirection
      Element.JointThicknessParallelToCrossingDirection.Value = data.JointParallelToCrossingDirection;

      // ConcreteGrade
      Element.ConcreteGrade.Value = data.ConcreteGrade;

      // PartTypeAdministration
      Element.PartTypeAdministration.Value = data.PartTypeAdministration;

      // TopSide
      if (_mode == Mode.PreFabSlab)
      {
        Element.TopSide.Value = data.TopSide;
      }
    }

    /// <summary>
    /// Every member exists in both modes. The record keeps separate members for this group's
    /// dimension unit and show flag (RepresentationDimensionUnit, RepresentationShowDimensionUnit),
    /// distinct from the lap-text ones.
    /// </summary>
    private void SetRepresentationFieldValues(StrakonInterfaces.DialogConfiguration.PrefabCorrectionData data)
    {
      // SlabPen
      Representation.SlabPen.Value = data.SlabPen;

      // SlabLineType
      Representation.SlabLineType.Value = data.SlabLineType;

      // ItemNumberTextPenSet
      Representation.ItemNumberTextPenSet.Font.Value = data.ItemNumberFont;
      // The pen set's three components are copied one by one from three separate record members.
      Representation.ItemNumberTextPenSet.Pen.Value = data.ItemNumberPen;
      Representation.ItemNumberTextPenSet.Height.Value = data.ItemNumberHeight;

      // AngleItemTextAutomatic
      Representation.AngleItemTextAutomatic.Value = data.AngleItemTextAutomatic;

      // AngleItemText
      Representation.AngleItemText.Value = data.AngleItemText;

      // DimensionUnit
      Representation.DimensionUnit.Value = data.RepresentationDimensionUnit;

      // ShowDimensionUnit
      Representation.ShowDimensionUnit.Value = data.RepresentationShowDimensionUnit;

      // ArrowLengthBearingDirection
      Representation.ArrowLengthBearingDirection.Value = data.ArrowLengthBearingDirection;

      // SlabDescriptions
      Representation.SlabDescriptions.Value = data.SlabDescriptions;

      // TextSize
      Representation.TextSize.Value = data.TextSize;

      // HeaderText
      Representation.HeaderText.Value = data.HeaderText;
    }

    /// <summary>
    /// LongitudinalDir maps to the record's BearingDir. The lap and bending-shape values are copied
    /// in both modes, even though those fields are enabled only for PreFabSlab.
    /// </summary>
    private void SetReinforcementFieldValues(StrakonInterfaces.DialogConfiguration.PrefabCorrectionData data)
    {
      // RebarSteelGrade
      Reinforcement.RebarSteelGrade.Value = data.RebarSteelGrade;

      // ConcreteCover
      Reinforcement.ConcreteCover.Value = data.ConcreteCover;

      // PlaceReinforcementLap
      Reinforcement.PlaceReinforcementLap.Value = data.PlaceReinforcementLap;

      // ReinforcementLap
      Reinforcement.ReinforcementLap.Value = data.ReinforcementLap;

      // BendingShape
      Reinforcement.BendingShape.Value = data.BendingShape;

      // LongitudinalDir
      Reinforcement.LongitudinalDir.Value = data.BearingDir;

      // CrossingDir
      Reinforcement.CrossingDir.Value = data.CrossingDir;

      // The top area values exist only for SolidSlab, so in PreFabSlab mode BearingDirTop and
      // CrossingDirTop are not read.
      if (_mode == Mode.SolidSlab)
      {
        // LongitudinalDirTop
        Reinforcement.LongitudinalDirTop.Value = data.BearingDirTop;

        // CrossingDirTop
        Reinforcement.CrossingDirTop.Value = data.CrossingDirTop;
      }
    }

    /// <summary>
    /// Has no mode checks, so every member of the lap-text group is copied in both modes.
    /// </summary>
    private void SetReinforcementLapFieldValues(StrakonInterfaces.DialogConfiguration.PrefabCorrectionData data)
    {
      // LabelReinforcementLap
      ReinforcementLap.LabelReinforcementLap.Value = data.LabelReinforcementLap;

      // TextPenSet
      ReinforcementLap.TextPenSet.Font.Value = data.ReinforcementLapFont;
      ReinforcementLap.TextPenSet.Pen.Value = data.ReinforcementLapPen;
      ReinforcementLap.TextPenSet.Height.Value = data.ReinforcementLapHeight;

      // TextSpacing
      ReinforcementLap.TextSpacing.Value = data.TextSpacing;

      // DimensionUnit
      ReinforcementLap.DimensionUnit.Value = data.ReinforcementLapDimensionUnit;

      // ShowDimensionUnit
      ReinforcementLap.ShowDimensionUnit.Value = data.ReinforcementLapShowDimensionUnit;

      // DecimalPlaces
      ReinforcementLap.DecimalPlaces.Value = data.DecimalPlaces;

      // DecimalSeparator
      ReinforcementLap.DecimalSeparator.Value = data.DecimalSeparator;
    }

    /// <summary>
    /// EnableAdditionalText is loaded together with the fields it controls. Their enabled state
    /// changes only when UpdateModel next runs.
    /// </summary>
    private void SetOtherFieldValues(StrakonInterfaces.DialogConfiguration.PrefabCorrectionData data)
    {
      // EnableAdditionalText
      Other.EnableAdditionalText.Value = data.EnableAdditionalText;

      // AdditionalTextPenSet
      Other.AdditionalTextPenSet.Pen.Value = data.AdditionalTextPen;
      Other.AdditionalTextPenSet.Height.Value = data.AdditionalTextHeight;

      // AdditionalElementText
      Other.AdditionalElementText.Value = data.AdditionalText;

      // ShowLatticeGirderInPlanView
      if (_mode == Mode.PreFabSlab)
      {
        // Skipped for SolidSlab because InitOtherFields created no such field.
        Other.ShowLatticeGirderInPlanView.Value = data.ShowLatticeGirderInPlanView;
      }
    }

    /// <summary>
    /// Writes the field values back into the record group by group, overwriting each member it
    /// handles. Members belonging to the other mode are left as they were. For example, a record
    /// handled in SolidSlab mode keeps its earlier ThicknessHalfFinishedPart, TopSide and
    /// ShowLatticeGirderInPlanView.
    /// </summary>
    public void GetFieldValues(StrakonInterfaces.DialogConfiguration.PrefabCorrectionData data)
    {
      GetElementFieldValues(data);
      GetRepresentationFieldValues(data);
      GetReinforcementFieldValues(data);
      GetReinforcementLapFieldValues(data);
      GetOtherFieldValues(data);
    }

    /// <summary>
    /// Mirrors SetElementFieldValues, with the same three mode checks and the same
    /// longitudinal-to-bearing naming for the joint thicknesses.
    /// </summary>
    private void GetElementFieldValues(StrakonInterfaces.DialogConfiguration.PrefabCorrectionData data)
    {
      // ThicknessHalfFinishedPart
      if (_mode == Mode.PreFabSlab)
      {
        data.ThicknessHalfFinishedPart = Element.ThicknessHalfFinishedPart.Value;
      }

      // ThicknessFinishedSlab
      data.ThicknessFinishedSlab = Element.ThicknessFinishedSlab.Value;

      // TopEdgeFinishedSlab
      data.TopEdgeFinishedSlab = Element.TopEdgeFinishedSlab.Value;

      // StuccoThickness
      if (_mode == Mode.SolidSlab)
      {
        data.StuccoThicknessTop = Element.StuccoThicknessTop.Value;
        data.StuccoThicknessBottom = Element.StuccoThicknessBottom.Value;
      }

      // JointThicknessParallelToLongDir
      data.JointParallelToBearingDirection = Element.JointThicknessParallelToLongitudinalDirection.Value;

      // JointThicknessParallelToCrossDir
      data.JointParallelToCrossingDirection = Element.JointThicknessParallelToCrossingDirection.Value;

      // ConcreteGrade
      data.ConcreteGrade = Element.ConcreteGrade.Value;

      // PartTypeAdministration
      data.PartTypeAdministration = Element.PartTypeAdministration.Value;

      // TopSide
      if (_mode == Mode.PreFabSlab)
      {
        data.TopSide = Element.TopSide.Value;
      }
    }

    private void GetRepresentationFieldValues(StrakonInterfaces.DialogConfiguration.PrefabCorrectionData data)
    {
      // SlabPen
      data.SlabPen = Representation.SlabPen.Value;

      // SlabLineType
      data.SlabLineType = Representation.SlabLineType.Value;

      // ItemNumberTextPenSet
      data.ItemNumberFont = Representation.ItemNumberTextPenSet.Font.Value;
      data.ItemNumberPen = Representation.ItemNumberTextPenSet.Pen.Value;
      data.ItemNumberHeight = Representation.ItemNumberTextPenSet.Height.Value;

      // AngleItemTextAutomatic
      data.AngleItemTextAutomatic = Representation.AngleItemTextAutomatic.Value;

      // AngleItemText
      data.AngleItemText = Representation.AngleItemText.Value;

      // DimensionUnit
      data.RepresentationDimensionUnit = Representation.DimensionUnit.Value;

      // ShowDimensionUnit
      data.RepresentationShowDimensionUnit = Representation.ShowDimensionUnit.Value;

      // ArrowLengthBearingDirection
      data.ArrowLengthBearingDirection = Representation.ArrowLengthBearingDirection.Value;

      // SlabDescriptions
      data.SlabDescriptions = Representation.SlabDescriptions.Value;

      // TextSize
      data.TextSize = Representation.TextSize.Value;

      // HeaderText
      data.HeaderText = Representation.HeaderText.Value;
    }

    private void GetReinforcementFieldValues(StrakonInterfaces.DialogConfiguration.PrefabCorrectionData data)
    {
      // RebarSteelGrade
      data.RebarSteelGrade = Reinforcement.RebarSteelGrade.Value;

      // ConcreteCover
      data.ConcreteCover = Reinforcement.ConcreteCover.Value;

      // PlaceReinforcementLap
      data.PlaceReinforcementLap = Reinforcement.PlaceReinforcementLap.Value;

      // ReinforcementLap
      data.ReinforcementLap = Reinforcement.ReinforcementLap.Value;

      // BendingShape
      data.BendingShape = Reinforcement.BendingShape.Value;

      // LongitudinalDir
      data.BearingDir = Reinforcement.LongitudinalDir.Value;

      // CrossingDir
      data.CrossingDir = Reinforcement.CrossingDir.Value;

      // Only SolidSlab writes BearingDirTop and CrossingDirTop; a PreFabSlab run leaves them
      // untouched.
      if (_mode == Mode.SolidSlab)
      {
        // LongitudinalDirTop
        data.BearingDirTop = Reinforcement.LongitudinalDirTop.Value;

        // CrossingDirTop
        data.CrossingDirTop = Reinforcement.CrossingDirTop.Value;
      }
    }

    /// <summary>
    /// TextSpacing is the one value converted on the way out: it is rounded with Math.Round, which
    /// sends halves to the even neighbour, and then cast to int. Example: 12.5 becomes 12, 13.5
    /// becomes 14, and 7.4 becomes 7.
    /// </summary>
    private void GetReinforcementLapFieldValues(StrakonInterfaces.DialogConfiguration.PrefabCorrectionData data)
    {
      // LabelReinforcementLap
      data.LabelReinforcementLap = ReinforcementLap.LabelReinforcementLap.Value;

      // TextPenSet
      data.ReinforcementLapFont = ReinforcementLap.TextPenSet.Font.Value;
      data.ReinforcementLapPen = ReinforcementLap.TextPenSet.Pen.Value;
      data.ReinforcementLapHeight = ReinforcementLap.TextPenSet.Height.Value;

      // TextSpacing
      data.TextSpacing = (int)System.Math.Round(ReinforcementLap.TextSpacing.Value);

      // DimensionUnit
      data.ReinforcementLapDimensionUnit = ReinforcementLap.DimensionUnit.Value;

      // ShowDimensionUnit
      data.ReinforcementLapShowDimensionUnit = ReinforcementLap.ShowDimensionUnit.Value;

      // DecimalPlaces
      data.DecimalPlaces = ReinforcementLap.DecimalPlaces.Value;

      // DecimalSeparator
      data.DecimalSeparator = ReinforcementLap.DecimalSeparator.Value;
    }

    /// <summary>
    /// Mirrors SetOtherFieldValues; the lattice-girder flag is written only in PreFabSlab mode.
    /// </summary>
    private void GetOtherFieldValues(StrakonInterfaces.DialogConfiguration.PrefabCorrectionData data)
    {
      // EnableAdditionalText
      data.EnableAdditionalText = Other.EnableAdditionalText.Value;

      // AdditionalTextPenSet
      data.AdditionalTextPen = Other.AdditionalTextPenSet.Pen.Value;
      data.AdditionalTextHeight = Other.AdditionalTextPenSet.Height.Value;

      // AdditionalElementText
      data.AdditionalText = Other.AdditionalElementText.Value;

      // ShowLatticeGirderInPlanView
      if (_mode == Mode.PreFabSlab)
      {
        data.ShowLatticeGirderInPlanView = Other.ShowLatticeGirderInPlanView.Value;
      }
    }

    /// <summary>
    /// The same record serves as input and output. It is overwritten from the model only when the
    /// dialog ends with DialogResult.OK, and then true is returned. On any other result
    /// SetFieldValues has only read from it, so it keeps the values it came in with and false is
    /// returned.
    /// </summary>
    public static bool ShowDialog(Mode mode, StrakonInterfaces.DialogConfiguration.PrefabCorrectionData data)
    {
      // A new model is built on every call, so its mode-specific set of fields matches the mode
      // passed in.
      PrefabCorrectionModel model = new PrefabCorrectionModel(mode);
      model.SetFieldValues(data);

      bool result = false;
      // The dialog is shown in the Pure style with the title for the mode. The same string key is
      // passed for both modes.
      if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, GetTitle(mode), "PrefabCorrection") == System.Windows.Forms.DialogResult.OK)
      {
        // Copying back happens after the dialog has closed, so it reads whatever the fields hold
        // at that moment.
        model.GetFieldValues(data);
        result = true;
      }
      return result;
    }

    /// <summary>
    /// Gets the title.
    /// </summary>
    /// <param name="mode">The mode.</param>
    /// <returns>The title (empty if unknown mode).</returns>
    public static string GetTitle(Mode mode)
    {
      // Any Mode value other than the two declared members, for example (Mode)2, falls through
      // both checks, so this initial value is what gets returned.
      string result = "";
      if (mode == Mode.PreFabSlab)
      {
        result = PrefabSettingsStrings.TitlePrefabCorrection;
      }
      else if (mode == Mode.SolidSlab)
      {
        result = PrefabSettingsStrings.TitleSolidSlabCorrection;
      }
      return result;
    }
    #endregion
  }
}
