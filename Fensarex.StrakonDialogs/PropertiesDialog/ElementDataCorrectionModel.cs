/*
 * Builds and runs a properties dialog for the attributes of drawing elements in six modes, from
 * entering default line settings to correcting, inspecting or bulk-selecting elements. The
 * constructor picks which field groups exist from the mode and element type. Every later method
 * re-checks the same mode and type before touching a group, because fields that were never built
 * stay null. ShowDialog wires the model to the dialog: in Input mode values travel through
 * ElementDataValueMapper to stored settings, otherwise through SetFieldValues and GetFieldValues
 * on the caller's ElementData. While the dialog is open, UpdateModel keeps the two mark options
 * exclusive and refreshes the element preview, and GetOtherElementData pulls another element's
 * values into the fields.
 */
using System.Collections.Generic;
using System.Drawing;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Fensarex.Util;
using ElementData = Fensarex.StrakonInterfaces.DialogConfiguration.ElementData;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Model for the element data dialog. Each field-group object below is filled by the builder
    /// through out parameters during construction, so a group's members are non-null only when
    /// InitFields chose to build that group.
    /// </summary>
    public class ElementDataCorrectionModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Decides which field groups are built, which settings the user can switch off, and which
        /// way values flow in and out. The cast in ShowDialog and the zero check in
        /// InitializeRootActionGroups depend on these integer values.
        /// </summary>
        public enum Mode
        {
            Input = 1,
            Selection = 2,
            Correction = 3,
            Show = 4,
            GlobalCorrection = 5,
            LayerSelection = 6
        }

        /// <summary>
        /// These integer values are what ShowDialog reads from ElementData.Type and what
        /// GetInfoFieldValues writes back. A Type with any other number casts to an unnamed value,
        /// and for that value the Correction and Show title branches yield an empty string.
        /// </summary>
        public enum ElementType
        {
            Line = 1,
            Circle = 3,
            Group = 5
        }

        /// <summary>
        /// Pen, line type and layer fields. Layer is left null in Input mode, since
        /// InitGeneralSettingsFields skips it there.
        /// </summary>
        public class GeneralSettingsFields
        {
            public StrakonPenField Pen;
            public StrakonLineTypeField LineType;
            public StrakonLayerField Layer;
        }

        /// <summary>
        /// Checkboxes for which element kinds a selection covers; built only in Selection mode.
        /// </summary>
        public class ElementTypeFields
        {
            public BoolField Line;
            public BoolField Circle;
            public BoolField Rectangle;
        }

        /// <summary>
        /// Arrow and circle marks for lines, each with a size list taken from GetMarkOptions. Built
        /// in Input mode, and for lines in Correction and Show.
        /// </summary>
        public class MarkFields
        {
            public BoolField Arrow;
            public ListField<int> Length;
            public BoolField Circle;
            public ListField<int> Diameter;
        }

        /// <summary>
        /// Default sizes for the four arrow lengths and the four circle diameters. Built only in
        /// Input mode, and read and written through ElementDataValueMapper.
        /// </summary>
        public class MarkSettingsFields
        {
            public NumberField SmallArrow;
            public NumberField MediumArrow;
            public NumberField LargeArrow;
            public NumberField ExtraLargeArrow;
            public NumberField SmallCircle;
            public NumberField MediumCircle;
            public NumberField LargeCircle;
            public NumberField ExtraLargeCircle;
        }

        /// <summary>
        /// Geometry of a single line or circle, shown but not editable. Built only in Correction
        /// and Show, and only for non-group elements.
        /// </summary>
        public class ElementInfoFields
        {
            public NumberField ElementNumber;
            /// <summary>
            /// Built only for lines; left null for circles.
            /// </summary>
            public TextField ElementGroup;

            /// <summary>
            /// Radius, end angle and midpoint fields exist only for circles.
            /// </summary>
            public NumberField Radius;
            public NumberField AngleCircleEndPoint;
            public NumberField MidPointX;
            public NumberField MidPointY;
            public NumberField MidPointCoordinateNumber;

            public NumberField StartPointX;
            public NumberField StartPointY;
            public NumberField StartPointCoordinateNumber;

            public NumberField EndPointX;
            public NumberField EndPointY;
            public NumberField EndPointCoordinateNumber;

            /// <summary>
            /// Angle holds the line angle for lines and the start angle for circles. In both cases
            /// it is filled from, and read back into, ElementData.StartAngle.
            /// </summary>
            public NumberField Length;
            public NumberField Angle;
        }

        /// <summary>
        /// Both values are fixed by the constructor. For the model's whole life they decide which
        /// groups exist and which branch each method takes.
        /// </summary>
        private Mode _mode;
        private ElementType _elementType;
        private GeneralSettingsFields GeneralSettings = new GeneralSettingsFields();
        private ElementTypeFields ElementTypeField = new ElementTypeFields();
        private MarkFields Mark = new MarkFields();
        private MarkSettingsFields MarkSettings = new MarkSettingsFields();
        private ElementInfoFields ElementInfo = new ElementInfoFields();

        /// <summary>
        /// layerSetName limits the layer list only in LayerSelection mode, and only when it is not
        /// empty.
        /// </summary>
        public ElementDataCorrectionModel(Mode mode, ElementType elementType, string layerSetName)
        {
            _mode = mode;
            _elementType = elementType;
            InitFields(layerSetName);
            InitializeRootActionGroups();
        }

        /// <summary>
        /// If this override runs before the constructor has assigned _mode, the field still holds
        /// 0, which names no Mode member, so the method returns without building groups. The
        /// constructor calls it again once the mode is set.
        /// </summary>
        protected override void InitializeRootActionGroups()
        {
            if (_mode == 0) return;

            // The first root action group is cleared in every mode that gets past the zero check.
            RootActionsGroup1 = null;

            PropertiesModel.RightGroupType mode;
            // The three bulk modes get the Selection variant of the standard right group; Show,
            // Correction and Input all end up with Search. Every variant gets GetOtherElementData
            // as its callback.
            if (_mode == Mode.Selection || _mode == Mode.GlobalCorrection 
                || _mode == Mode.LayerSelection)
            {
                mode = RightGroupType.Selection;
            }
            else if(_mode == Mode.Show)
            {
                mode = RightGroupType.Search;
            }
            else
            {
                mode = RightGroupType.Search;
            }

            RootActionsGroup2 = StandardRightGroup(mode, GetOtherElementData);
        }

        private void InitFields(string layerSetName)
        {
            // The same builder is passed to every Init method in turn, and their call order is the
            // order in which the groups are added.
            var builder = new StrakonPropertiesModelBuilder(this);

            BuildRootCategory(builder);
            if (_mode == Mode.Selection)
            {
                InitElementTypeFields(builder);
            }

            InitGeneralSettingsFields(builder, layerSetName);

            // Traced per case: Input builds marks and mark settings. Correction or Show for a line
            // builds marks and line info; for a circle, only circle info; for a group, nothing
            // beyond general settings. Selection adds only the element-type checkboxes, and
            // GlobalCorrection and LayerSelection only general settings.
            if ((_mode != Mode.Selection && _mode != Mode.GlobalCorrection && _mode != Mode.LayerSelection &&
                 _elementType != ElementType.Group)
                || _mode == Mode.Input)
            {
                // Input builds the mark group even when the element type is not Line.
                if (_elementType == ElementType.Line || _mode == Mode.Input)
                {
                    InitMarkFields(builder);
                }

                // Mark settings and element info never coexist: Input gets the former, Correction
                // and Show the latter.
                if (_mode == Mode.Input)
                {
                    InitMarkSettingsFields(builder);
                }
                else
                {
                    InitElementInfoFields(builder);
                }
            }
        }

        private void BuildRootCategory(StrakonPropertiesModelBuilder builder)
        {
            // Any mode and type pair not matched below keeps the empty title, for example
            // Correction with an element type outside the three enum values.
            string title = "";
            if (_mode == Mode.Input)
            {
                title = ElementDataCorrectionStrings.Line;
            }
            else if (_mode == Mode.Selection || _mode == Mode.GlobalCorrection || _mode == Mode.LayerSelection)
            {
                title = ElementDataCorrectionStrings.Element;
            }
            else if (_mode == Mode.Correction || _mode == Mode.Show)
            {
                if (_elementType == ElementType.Line)
                {
                    title = ElementDataCorrectionStrings.Line;
                }
                else if (_elementType == ElementType.Circle)
                {
                    title = ElementDataCorrectionStrings.Circle;
                }
                else if (_elementType == ElementType.Group)
                {
                    title = ElementDataCorrectionStrings.GroupedElement;
                }
            }

            builder.RootCategory(out _, title);
        }

        private void InitGeneralSettingsFields(StrakonPropertiesModelBuilder builder, string layerSetName)
        {
            builder.SubCategory(ElementDataCorrectionStrings.GeneralSettings);
            // Only the bulk modes let the user switch a setting off by hand. GetFieldValues
            // reports that state through the EnablePen, EnableLineType and EnableLayer flags.
            bool canBeDisabledManually =
                _mode == Mode.Selection || _mode == Mode.GlobalCorrection || _mode == Mode.LayerSelection;
            // The flag feeds WithEnabled, so in Show mode the general fields are still present but
            // disabled.
            bool visible = _mode != Mode.Show;

            builder.StrakonPenField(out GeneralSettings.Pen, ElementDataCorrectionStrings.Pen,
                                    ElementDataCorrectionStrings.PenHelp)
                   .WithCanBeDisabledManually(canBeDisabledManually)
                   .WithEnabled(visible);
            
            builder.StrakonLineTypeField(out GeneralSettings.LineType, ElementDataCorrectionStrings.LineType,
                                         ElementDataCorrectionStrings.LineTypeHelp)
                   .WithCanBeDisabledManually(canBeDisabledManually)
                   .WithEnabled(visible);
            // Input mode has no layer field, so SetFieldValues and GetFieldValues skip Layer there
            // too.
            if (_mode != Mode.Input)
            {
                // In LayerSelection the layer cannot be switched off by hand. SetFieldValues also
                // keeps it enabled there, whatever data.EnableLayer says.
                builder.StrakonLayerField(out GeneralSettings.Layer, ElementDataCorrectionStrings.Layer,
                                          ElementDataCorrectionStrings.LayerHelp)
                       .WithCanBeDisabledManually(canBeDisabledManually && _mode != Mode.LayerSelection)
                       .WithEnabled(visible);

                // ShowDialog's default of "" leaves the full layer list; a named set restricts the
                // choices to that set.
                if (_mode == Mode.LayerSelection && layerSetName != string.Empty)
                {
                    GeneralSettings.Layer.WithLayerListForSet(layerSetName);
                }
            }
        }

        private void InitElementTypeFields(StrakonPropertiesModelBuilder builder)
        {
            // The three checkboxes have no help text. SetFieldValues and GetFieldValues copy them
            // to and from the LineSelected, CircleSelected and RectangleSelected flags.
            builder.SubCategory(ElementDataCorrectionStrings.ElementType);

            builder.BoolField(out ElementTypeField.Line, ElementDataCorrectionStrings.Line, null);
            builder.BoolField(out ElementTypeField.Circle, ElementDataCorrectionStrings.Circle, null);
            builder.BoolField(out ElementTypeField.Rectangle, ElementDataCorrectionStrings.Rectangle, null);
        }

        private void InitMarkFields(StrakonPropertiesModelBuilder builder)
        {
            builder.SubCategory(ElementDataCorrectionStrings.Mark);

            // Each size list is indented under its checkbox. UpdateModel sets the list's enabled
            // state from that checkbox whenever the checkbox changes.
            builder.BoolField(out Mark.Arrow, ElementDataCorrectionStrings.Arrow, ElementDataCorrectionStrings.UseArrowHelp);
            builder.ListField<int>(out Mark.Length, ElementDataCorrectionStrings.Length,
                                   ElementDataCorrectionStrings.LengthHelp, GetMarkOptions())
                   .WithIndentation(true);
            builder.BoolField(out Mark.Circle, ElementDataCorrectionStrings.Circle,
                              ElementDataCorrectionStrings.UseCircleHelp);
            builder.ListField<int>(out Mark.Diameter, ElementDataCorrectionStrings.Diameter,
                                   ElementDataCorrectionStrings.DiameterHelp, GetMarkOptions())
                   .WithIndentation(true);

            // In Show mode all four mark fields are disabled, and because UpdateModel returns
            // early in Show, nothing re-enables them.
            if (_mode == Mode.Show)
            {
                Mark.Arrow.Enabled = false;
                Mark.Length.Enabled = false;
                Mark.Circle.Enabled = false;
                Mark.Diameter.Enabled = false;
            }
        }

        private void InitMarkSettingsFields(StrakonPropertiesModelBuilder builder)
        {
            // All eight numbers share one pattern: stored in centimeters, shown in millimeters
            // with two decimals, and never negative, so a stored 0.35 appears as 3.50. Arrow
            // lengths sit under one sub-sub-category and circle diameters under the next.
            builder.SubCategory(ElementDataCorrectionStrings.MarkSettings);

            builder.SubSubCategory(ElementDataCorrectionStrings.ArrowLength);
            builder.NumberField(out MarkSettings.SmallArrow, ElementDataCorrectionStrings.Small,
                                ElementDataCorrectionStrings.SmallArrowHelp)
                   .WithUnit(Unit.Centimeter)
                   .WithDisplayedUnit(Unit.Millimeter)
                   .WithRange(0, double.MaxValue)
                   .WithDecimalPlaces(2)
                   .WithHelpImage(HelpImageId.CreationLinesMarksExtralargeArrow);
            builder.NumberField(out MarkSettings.MediumArrow, ElementDataCorrectionStrings.Medium,
                                ElementDataCorrectionStrings.MediumArrowHelp)
                   .WithUnit(Unit.Centimeter)
                   .WithDisplayedUnit(Unit.Millimeter)
                   .WithRange(0, double.MaxValue)
                   .WithDecimalPlaces(2)
                   .WithHelpImage(HelpImageId.CreationLinesMarksExtralargeArrow);
            builder.NumberField(out MarkSettings.LargeArrow, ElementDataCorrectionStrings.Large,
                                ElementDataCorrectionStrings.LargeArrowHelp)
                   .WithUnit(Unit.Centimeter)
                   .WithDisplayedUnit(Unit.Millimeter)
                   .WithRange(0, double.MaxValue)
                   .WithDecimalPlaces(2)
                   .WithHelpImage(HelpImageId.CreationLinesMarksExtralargeArrow);
            builder.NumberField(out MarkSettings.ExtraLargeArrow, ElementDataCorrectionStrings.ExtraLarge,
                                ElementDataCorrectionStrings.ExtraLargeArrowHelp)
                   .WithUnit(Unit.Centimeter)
                   .WithDisplayedUnit(Unit.Millimeter)
                   .WithRange(0, double.MaxValue)
                   .WithDecimalPlaces(2)
                   .WithHelpImage(HelpImageId.CreationLinesMarksExtralargeArrow);

            builder.SubSubCategory(ElementDataCorrectionStrings.CircleDiameter);
            builder.NumberField(out MarkSettings.SmallCircle, ElementDataCorrectionStrings.Small,
                                ElementDataCorrectionStrings.SmallCircleHelp)
                   .WithUnit(Unit.Centimeter)
                   .WithDisplayedUnit(Unit.Millimeter)
                   .WithRange(0, double.MaxValue)
                   .WithDecimalPlaces(2)
                   .WithHelpImage(HelpImageId.CreationLinesMarksExtralargeCircle);
            builder.NumberField(out MarkSettings.MediumCircle, ElementDataCorrectionStrings.Medium,
                                ElementDataCorrectionStrings.MediumCircleHelp)
                   .WithUnit(Unit.Centimeter)
                   .WithDisplayedUnit(Unit.Millimeter)
                   .WithRange(0, double.MaxValue)
                   .WithDecimalPlaces(2)
                   .WithHelpImage(HelpImageId.CreationLinesMarksExtralargeCircle);
            builder.NumberField(out MarkSettings.LargeCircle, ElementDataCorrectionStrings.Large,
                                ElementDataCorrectionStrings.LargeCircleHelp)
                   .WithUnit(Unit.Centimeter)
                   .WithDisplayedUnit(Unit.Millimeter)
                   .WithRange(0, double.MaxValue)
                   .WithDecimalPlaces(2)
                   .WithHelpImage(HelpImageId.CreationLinesMarksExtralargeCircle);
            builder.NumberField(out MarkSettings.ExtraLargeCircle, ElementDataCorrectionStrings.ExtraLarge,
                                ElementDataCorrectionStrings.ExtraLargeCircleHelp)
                   .WithUnit(Unit.Centimeter)
                   .WithDisplayedUnit(Unit.Millimeter)
                   .WithRange(0, double.MaxValue)
                   .WithDecimalPlaces(2)
                   .WithHelpImage(HelpImageId.CreationLinesMarksExtralargeCircle);
        }

        private void InitElementInfoFields(StrakonPropertiesModelBuilder builder)
        {
            // Lengths and radii are stored in centimeters and shown in the program's standard
            // length unit. Angles and coordinates carry no unit and show seven decimals.
            var displayUnit = StrakonUnit.GetStandardLengthUnit();

            // Only lines get a group text field. A Group element type never reaches this method,
            // because InitFields excludes it.
            if (_elementType == ElementType.Line)
            {
                builder.SubCategory(ElementDataCorrectionStrings.LineInfo);

                builder.NumberField(out ElementInfo.ElementNumber, ElementDataCorrectionStrings.LineNumber, null).WithEnabled(false);
                builder.TextField(out ElementInfo.ElementGroup, ElementDataCorrectionStrings.Group, null).WithEnabled(false);
            }
            else if (_elementType == ElementType.Circle)
            {
                builder.SubCategory(ElementDataCorrectionStrings.CircleInfo);

                builder.NumberField(out ElementInfo.ElementNumber, ElementDataCorrectionStrings.CircleNumber, null).WithEnabled(false);
            }

            // Length is read-only here, and GetInfoFieldValues reads it back unchanged.
            builder.NumberField(out ElementInfo.Length, ElementDataCorrectionStrings.Length, null)
                   .WithUnit(Unit.Centimeter)
                   .WithDisplayedUnit(displayUnit)
                   .WithDecimalPlaces(7)
                   .WithReadOnly(true);
            if (_elementType == ElementType.Line)
            {
                builder.NumberField(out ElementInfo.Angle, ElementDataCorrectionStrings.Angle, null)
                       .WithDecimalPlaces(7)
                       .WithReadOnly(true);
            }

            // For circles the shared Angle field is labelled as the start angle, and the end
            // angle, radius and midpoint are added.
            if (_elementType == ElementType.Circle)
            {
                builder.NumberField(out ElementInfo.Radius, ElementDataCorrectionStrings.Radius,
                                    ElementDataCorrectionStrings.RadiusHelp)
                       .WithUnit(Unit.Centimeter)
                       .WithDisplayedUnit(displayUnit)
                       .WithDecimalPlaces(7)
                       .WithEnabled(false);
                builder.NumberField(out ElementInfo.Angle, ElementDataCorrectionStrings.StartAngle, null)
                       .WithDecimalPlaces(7)
                       .WithReadOnly(true);
                builder.NumberField(out ElementInfo.AngleCircleEndPoint, ElementDataCorrectionStrings.EndAngle, null)
                       .WithDecimalPlaces(7)
                       .WithReadOnly(true);

                builder.SubSubCategory(ElementDataCorrectionStrings.MidPoint);
                builder.NumberField(out ElementInfo.MidPointX, ElementDataCorrectionStrings.CoordinateX, null)
                       .WithDecimalPlaces(7)
                       .WithEnabled(false);
                builder.NumberField(out ElementInfo.MidPointY, ElementDataCorrectionStrings.CoordinateY, null)
                       .WithDecimalPlaces(7)
                       .WithEnabled(false);
                // Coordinate numbers show no decimals. GetInfoFieldValues casts them to int, which
                // truncates any fraction toward zero, so 12.9 becomes 12.
                builder.NumberField(out ElementInfo.MidPointCoordinateNumber, ElementDataCorrectionStrings.CoordinateNumber, null)
                       .WithDecimalPlaces(0)
                       .WithEnabled(false);
            }

            // Start and end points are built for both lines and circles.
            builder.SubSubCategory(ElementDataCorrectionStrings.StartPoint);
            builder.NumberField(out ElementInfo.StartPointX, ElementDataCorrectionStrings.CoordinateX, null)
                   .WithDecimalPlaces(7)
                   .WithEnabled(false);
            builder.NumberField(out ElementInfo.StartPointY, ElementDataCorrectionStrings.CoordinateY, null)
                   .WithDecimalPlaces(7)
                   .WithEnabled(false);
            builder.NumberField(out ElementInfo.StartPointCoordinateNumber, ElementDataCorrectionStrings.CoordinateNumber, null)
                   .WithDecimalPlaces(0)
                   .WithEnabled(false);

            builder.SubSubCategory(ElementDataCorrectionStrings.EndPoint);
            builder.NumberField(out ElementInfo.EndPointX, ElementDataCorrectionStrings.CoordinateX, null)
                   .WithDecimalPlaces(7)
                   .WithEnabled(false);
            builder.NumberField(out ElementInfo.EndPointY, ElementDataCorrectionStrings.CoordinateY, null)
                   .WithDecimalPlaces(7)
                   .WithEnabled(false);
            builder.NumberField(out ElementInfo.EndPointCoordinateNumber, ElementDataCorrectionStrings.CoordinateNumber, null)
                   .WithDecimalPlaces(0)
                   .WithEnabled(false);
        }

        private ListFieldOptions<int> GetMarkOptions()
        {
            // The labels S, M, L and XL carry the values 1 to 4, with no help text. A new list is
            // made on each call, so the length and diameter lists do not share one instance.
            return new ListFieldOptions<int> {
                { "S", null, 1 },
                { "M", null, 2 },
                { "L", null, 3 },
                { "XL", null, 4 },
            };
        }

        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            base.UpdateModel(updateReason);

            // Only Input and Correction reach the mark coupling and the preview refresh below.
            if (_mode == Mode.Show || _mode == Mode.Selection || _mode == Mode.GlobalCorrection
                || _mode == Mode.LayerSelection) return;

            // Arrow and circle marks exclude each other. Example: the circle is ticked and the
            // user ticks the arrow; Length becomes enabled, Circle is unticked and Diameter
            // disabled. The circle branch mirrors this for the opposite click.
            if (_elementType == ElementType.Line)
            {
                if (Mark.Arrow.Changed)
                {
                    Mark.Length.Enabled = Mark.Arrow.Value;
                    if (Mark.Arrow.Value && Mark.Circle.Value)
                    {
                        Mark.Circle.Value = false;
                        Mark.Diameter.Enabled = false;
                    }
                }

                if (Mark.Circle.Changed)
                {
                    Mark.Diameter.Enabled = Mark.Circle.Value;
                    if (Mark.Circle.Value && Mark.Arrow.Value)
                    {
                        Mark.Arrow.Value = false;
                        Mark.Length.Enabled = false;
                    }
                }
            }

            // The preview is refreshed only for a Change update, and only when the pen or line
            // type changed. It receives a fresh ElementData that GetElementValues builds from the
            // current fields.
            if (updateReason == PropertiesUpdateReason.Change)
            {
                if (GeneralSettings.LineType.Changed || GeneralSettings.Pen.Changed)
                {
                    ElementData data = GetElementValues();
                    Services.Strakon.UpdateElementPreview(ref data);
                }
            }
        }

        /// <summary>
        /// Copies an element's values into the fields, touching only the groups the constructor
        /// built for this mode and type. These guards must stay in step with InitFields, or a null
        /// field is dereferenced.
        /// </summary>
        public void SetFieldValues(ElementData data)
        {
            GeneralSettings.Pen.Value = data.Pen;
            GeneralSettings.LineType.Value = data.LineType;

            if (_mode != Mode.Input)
            {
                GeneralSettings.Layer.Value = data.Layer;
            }

            if (_elementType == ElementType.Line)
            {
                // Mark values are loaded for lines in Input, Correction and Show, the modes in
                // which InitFields builds the mark group for a line.
                if (_mode == Mode.Input || _mode == Mode.Correction || _mode == Mode.Show)
                {
                    Mark.Arrow.Value = data.HasArrow;
                    Mark.Length.Value = data.ArrowLength;
                    Mark.Circle.Value = data.HasCircle;
                    Mark.Diameter.Value = data.CircleDiameter;
                }
            }

            if (_elementType != ElementType.Group)
            {
                if (_mode == Mode.Correction || _mode == Mode.Show)
                {
                    ElementInfo.ElementNumber.Value = data.ElementNumber;

                    if (_elementType == ElementType.Line)
                    {
                        ElementInfo.ElementGroup.Value = data.ElementGroup;
                        // The group row is hidden when the element's group string is empty.
                        ElementInfo.ElementGroup.Visible = data.ElementGroup != "";
                    }

                    ElementInfo.Length.Value = data.Length;
                    // For circles this is the start angle; see ElementInfoFields.Angle.
                    ElementInfo.Angle.Value = data.StartAngle;
                    if (_elementType == ElementType.Circle)
                    {
                        ElementInfo.AngleCircleEndPoint.Value = data.EndAngle;
                        ElementInfo.Radius.Value = data.Radius;
                        ElementInfo.MidPointX.Value = data.MidPointX;
                        ElementInfo.MidPointY.Value = data.MidPointY;
                        ElementInfo.MidPointCoordinateNumber.Value = data.MidPointCoordinateNumber;
                    }

                    ElementInfo.StartPointX.Value = data.StartPointX;
                    ElementInfo.StartPointY.Value = data.StartPointY;
                    ElementInfo.StartPointCoordinateNumber.Value = data.StartPointCoordinateNumber;

                    ElementInfo.EndPointX.Value = data.EndPointX;
                    ElementInfo.EndPointY.Value = data.EndPointY;
                    ElementInfo.EndPointCoordinateNumber.Value = data.EndPointCoordinateNumber;
                }
            }

            // In bulk modes each general field's enabled state comes from data, except the layer
            // in LayerSelection, which stays enabled.
            if (_mode == Mode.Selection || _mode == Mode.GlobalCorrection
                                        || _mode == Mode.LayerSelection)
            {
                GeneralSettings.Pen.Enabled = data.EnablePen;
                GeneralSettings.LineType.Enabled = data.EnableLineType;
                GeneralSettings.Layer.Enabled = data.EnableLayer || _mode == Mode.LayerSelection;
                if (_mode == Mode.Selection)
                {
                    ElementTypeField.Line.Value = data.LineSelected;
                    ElementTypeField.Circle.Value = data.CircleSelected;
                    ElementTypeField.Rectangle.Value = data.RectangleSelected;
                }
            }
        }

        /// <summary>
        /// Counterpart of SetFieldValues for the editable values. It writes the general settings,
        /// the marks and, in bulk modes, the enabled flags and element-type choices into data. Info
        /// fields are copied by GetInfoFieldValues, not here.
        /// </summary>
        public void GetFieldValues(ElementData data)
        {
            data.Pen = GeneralSettings.Pen.Value;
            data.LineType = GeneralSettings.LineType.Value;
            if (_mode != Mode.Input)
            {
                data.Layer = GeneralSettings.Layer.Value;
            }

            if (_elementType == ElementType.Line)
            {
                if (_mode == Mode.Input || _mode == Mode.Correction || _mode == Mode.Show)
                {
                    data.HasArrow = Mark.Arrow.Value;
                    data.ArrowLength = Mark.Length.Value;
                    data.HasCircle = Mark.Circle.Value;
                    data.CircleDiameter = Mark.Diameter.Value;
                }
            }

            if (_mode == Mode.Selection || _mode == Mode.GlobalCorrection
                                        || _mode == Mode.LayerSelection)
            {
                // The Enabled state, which the user can toggle in bulk modes, is handed back as
                // the Enable flags.
                data.EnablePen = GeneralSettings.Pen.Enabled;
                data.EnableLineType = GeneralSettings.LineType.Enabled;
                data.EnableLayer = GeneralSettings.Layer.Enabled;
                if (_mode == Mode.Selection)
                {
                    data.LineSelected = ElementTypeField.Line.Value;
                    data.CircleSelected = ElementTypeField.Circle.Value;
                    data.RectangleSelected = ElementTypeField.Rectangle.Value;
                }
            }
        }

        /// <summary>
        /// Callback of the right action group. It collects the current settings, passes them to
        /// Services.Strakon.GetElementDataWithIdent, and reloads the fields from the returned data
        /// when that call reports success.
        /// </summary>
        public void GetOtherElementData()
        {
            var data = new ElementData();
            GetFieldValues(data);
            // The using block disposes the switch object when the block ends, including when the
            // call throws.
            using (new SwitchToStrakonInput())
            {
                // When the call returns false, the fields stay as they were.
                if (Services.Strakon.GetElementDataWithIdent(ref data))
                {
                    // Before the write-back, the info values in data are replaced with those
                    // already in the dialog. After SetFieldValues, the info rows therefore keep
                    // their earlier values, while general settings and marks take the returned
                    // ones.
                    GetInfoFieldValues(data);
                    SetFieldValues(data);
                }
            }
        }

        /// <summary>
        /// Copies the info fields into data, under the same guards that decide whether those fields
        /// exist: only for a line or circle in Correction or Show. It also sets data.Type to the
        /// model's element type.
        /// </summary>
        private void GetInfoFieldValues(ElementData data)
        {
            if (_elementType != ElementType.Group)
            {
                if (_mode == Mode.Correction || _mode == Mode.Show)
                {
                    data.Type = (int)_elementType;
                    data.ElementNumber = (int)ElementInfo.ElementNumber.Value;

                    if (_elementType == ElementType.Line)
                    {
                        data.ElementGroup = ElementInfo.ElementGroup.Value;
                    }

                    data.Length = ElementInfo.Length.Value;
                    data.StartAngle = ElementInfo.Angle.Value;
                    if (_elementType == ElementType.Circle)
                    {
                        data.EndAngle = ElementInfo.AngleCircleEndPoint.Value;
                        data.Radius = ElementInfo.Radius.Value;
                        data.MidPointX = ElementInfo.MidPointX.Value;
                        data.MidPointY = ElementInfo.MidPointY.Value;
                        data.MidPointCoordinateNumber = (int)ElementInfo.MidPointCoordinateNumber.Value;
                    }

                    data.StartPointX = ElementInfo.StartPointX.Value;
                    data.StartPointY = ElementInfo.StartPointY.Value;
                    data.StartPointCoordinateNumber = (int)ElementInfo.StartPointCoordinateNumber.Value;

                    data.EndPointX = ElementInfo.EndPointX.Value;
                    data.EndPointY = ElementInfo.EndPointY.Value;
                    data.EndPointCoordinateNumber = (int)ElementInfo.EndPointCoordinateNumber.Value;
                }
            }
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK, and only then are values written back.
        /// In Input mode, values come from and return to stored settings through the mapper, and
        /// data supplies only Type and Name. In the other modes, data is both the source and the
        /// target.
        /// </summary>
        public static bool ShowDialog(Mode mode, ElementData data, string layerSetName = "")
        {
            // The model is built first, so its fields already exist when the mapper enumerates its
            // mappings.
            var model = new ElementDataCorrectionModel(mode, (ElementType) data.Type, layerSetName);
            var valueMapper = new ElementDataValueMapper(model);

            if (mode == Mode.Input)
            {
                valueMapper.GetValues();
            }
            else
            {
                model.SetFieldValues(data);
            }

            string title;
            // A null or empty name gives the plain title. A name such as A1 gives the plain title
            // followed by " (A1) ", trailing space included.
            if (data.Name == null || data.Name.Equals(string.Empty))
            {
                title = GetTitle(mode, (ElementType) data.Type);
            }
            else
            {
                title = GetTitle(mode, (ElementType) data.Type) + " (" + data.Name + ") ";
            }

            // A new ElementPreview is made for each dialog shown.
            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.WithImageBoxAndPreview, model,
                                                   new ElementPreview(), null, title,
                                                   "ElementDataCorrection") == System.Windows.Forms.DialogResult.OK)
            {
                if (mode == Mode.Input)
                {
                    valueMapper.PutValues();
                }
                else
                {
                    model.GetFieldValues(data);
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Picks the window title. Combinations with no case, such as Show with a group or a mode
        /// outside the six members, return the empty string.
        /// </summary>
        private static string GetTitle(Mode mode, ElementType elementType)
        {
            string dialogTitle = "";

            switch (mode)
            {
                case Mode.Input:
                    dialogTitle = ElementDataCorrectionStrings.LineSettings;
                    break;
                case Mode.Selection:
                    dialogTitle = ElementDataCorrectionStrings.ElementSelection;
                    break;
                case Mode.Correction:
                    if (elementType == ElementType.Line)
                    {
                        dialogTitle = ElementDataCorrectionStrings.ElementCorrectionLine;
                    }

                    else if (elementType == ElementType.Circle)
                    {
                        dialogTitle = ElementDataCorrectionStrings.ElementCorrectionCircle;
                    }

                    else if (elementType == ElementType.Group)
                    {
                        dialogTitle = ElementDataCorrectionStrings.SpecificElementCorrection;
                    }

                    break;
                case Mode.Show:
                    if (elementType == ElementType.Line)
                    {
                        dialogTitle = ElementDataCorrectionStrings.ElementInfoLine;
                    }

                    else if (elementType == ElementType.Circle)
                    {
                        dialogTitle = ElementDataCorrectionStrings.ElementInfoCircle;
                    }

                    break;
                case Mode.GlobalCorrection:
                    dialogTitle = ElementDataCorrectionStrings.GlobalElementCorrection;
                    break;
                case Mode.LayerSelection:
                    dialogTitle = ElementDataCorrectionStrings.LinesSpecific;
                    break;
            }

            return dialogTitle;
        }

        /// <summary>
        /// Used by UpdateModel to feed the preview. Because it calls GetFieldValues on a fresh
        /// object, it sets only the settings, marks and bulk flags, not the info values.
        /// </summary>
        internal ElementData GetElementValues()
        {
            var data = new ElementData();
            GetFieldValues(data);

            return data;
        }

        /// <summary>
        /// Maps the Input-mode fields to stored settings. In ShowDialog, GetValues fills the fields
        /// before the dialog opens, and PutValues writes them back after OK.
        /// </summary>
        public class ElementDataValueMapper : StrakonValueMapper
        {
            private readonly ElementDataCorrectionModel _model;

            public ElementDataValueMapper(ElementDataCorrectionModel model)
            {
                _model = model;
            }

            /// <summary>
            /// This is an iterator, so the field references are read when the mappings are
            /// enumerated, not when the mapper is built. Only the general pen and line type, the
            /// marks and the mark settings are mapped; the layer and info fields are not.
            /// </summary>
            protected override IEnumerable<IValueMapping> GetMappings()
            {
                yield return Mapping(_model.GeneralSettings.Pen, SdbpodDat("LINIEN", "STI"), IntNumber);
                yield return Mapping(_model.GeneralSettings.LineType, SdbpodDat("LINIEN", "LTY"), IntNumber);
                // The mark flags and size choices map to StrasysVor entries, which take a third
                // string argument. The pen, line type and eight sizes map to SdbpodDat entries.
                yield return Mapping(_model.Mark.Arrow, StrasysVor("L____VAL", "LPFEIL", "0"), BoolTo10);
                yield return Mapping(_model.Mark.Length, StrasysVor("I*2__VAL", "LPFEIL_GROESSE", "2"), IntNumber);
                yield return Mapping(_model.Mark.Circle, StrasysVor("L____VAL", "LKREIS", "0"), BoolTo10);
                yield return Mapping(_model.Mark.Diameter, StrasysVor("I*2__VAL", "LKREIS_GROESSE", "1"), IntNumber);
                
                yield return Mapping(_model.MarkSettings.SmallArrow, SdbpodDat("LINIEN", "PFEIL_S_L_1"), Number);
                yield return Mapping(_model.MarkSettings.MediumArrow, SdbpodDat("LINIEN", "PFEIL_S_L_2"), Number);
                yield return Mapping(_model.MarkSettings.LargeArrow, SdbpodDat("LINIEN", "PFEIL_S_L_3"), Number);
                yield return Mapping(_model.MarkSettings.ExtraLargeArrow, SdbpodDat("LINIEN", "PFEIL_S_L_4"), Number);
                yield return Mapping(_model.MarkSettings.SmallCircle, SdbpodDat("LINIEN", "KREIS_D_1"), Number);
                yield return Mapping(_model.MarkSettings.MediumCircle, SdbpodDat("LINIEN", "KREIS_D_2"), Number);
                yield return Mapping(_model.MarkSettings.LargeCircle, SdbpodDat("LINIEN", "KREIS_D_3"), Number);
                yield return Mapping(_model.MarkSettings.ExtraLargeCircle, SdbpodDat("LINIEN", "KREIS_D_4"),
                                     Number);
            }
        }
    }
}
