/*
 * Builds and runs a properties dialog for location plan item marking settings, in either Input or
 * Correction mode. The constructor builds every field through a StrakonPropertiesModelBuilder. In
 * Correction mode the layer, angle, tensioning symbol, mark line, diagonal and general fields are
 * never created, so every access to them is wrapped in a mode check. The static ShowDialog loads
 * values from two sources: a nested value mapper for the general and additional text fields, and
 * an ItemMarking object for the drawing fields. It then shows the dialog and, on OK, writes both
 * back, while UpdateModel enables or disables dependent fields and keeps the arrow and circle mark
 * line ends exclusive.
 */
using System;
using System.Collections.Generic;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonUtil;
using Fensarex.Util;
using Fensarex.Geometry;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// The field group members below are assigned by the builder through out parameters during
    /// InitFields, so until then every field member is null, and in Correction mode some stay null
    /// for good.
    /// </summary>
    public class LocationPlanSettingsModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Mode decides which fields exist: Input builds all of them, while Correction builds only
        /// the symbol, pen, line type, text pen set and additional text fields.
        /// </summary>
        public enum Mode
        {
            Input = 0,
            Correction = 1
        }

        /// <summary>
        /// Fields of the Representation root category; Layer, LayerNumber, AngleLikeDiagonal and
        /// Angle are created only in Input mode.
        /// </summary>
        public class RepresentationFields
        {
            public ListField<int> ItemSymbol;
            public StrakonPenField SymbolPen;
            public StrakonPenField DiagonalPen;
            public StrakonLineTypeField DiagonalLineType;
            public StrakonPenField TensioningDirectionSymbolPen;
            public StrakonLineTypeField TensioningDirectionSymbolLineType;
            public StrakonPenField MarkLinePen;
            /// <summary>
            /// Holds one of the private Layer enum values, and only InputNumber (0) makes
            /// LayerNumber editable and meaningful.
            /// </summary>
            public ListField<int> Layer;
            public StrakonLayerField LayerNumber;
            public BoolField AngleLikeDiagonal;
            /// <summary>
            /// UpdateModel disables Angle while AngleLikeDiagonal is set, and both travel to and
            /// from itemMarking only in Input mode.
            /// </summary>
            public NumberField Angle;
        }

        public RepresentationFields Representation = new RepresentationFields();

        /// <summary>
        /// Font, pen and height triples for item numbers and additional texts, built in both modes,
        /// with heights entered in centimetres.
        /// </summary>
        public class TextsFields
        {
            public StrakonTextPenSet ItemNumberPenSet;
            public StrakonTextPenSet AdditionalTextPenSet;
        }

        public TextsFields Texts = new TextsFields();

        /// <summary>
        /// Created only in Input mode; the two lengths use the standard length unit, while hook
        /// angle and grid are entered in degrees.
        /// </summary>
        public class TensioningDirectionSymbolFields
        {
            public NumberField SymbolLength;
            public NumberField EndHookLength;
            public NumberField EndHookAngle;
            public NumberField SymbolGrid;
        }

        public TensioningDirectionSymbolFields TensioningDirectionSymbol = new TensioningDirectionSymbolFields();

        /// <summary>
        /// Created only in Input mode; HasArrow and HasCircle combine into
        /// itemMarking.MarkLineEndType (0 none, 1 arrow, 2 circle), and both size lists hold the
        /// values 1 to 4.
        /// </summary>
        public class MarkLineFields
        {
            public BoolField HasArrow;
            public ListField<int> ArrowLength;
            public BoolField HasCircle;
            public ListField<int> CircleDiameter;
        }

        public MarkLineFields MarkLine = new MarkLineFields();

        /// <summary>
        /// Created only in Input mode, with a single unitless direction value.
        /// </summary>
        public class PositionWithDiagonalFields
        {
            public NumberField ItemSymbolDirectionToDiagonal;
        }

        public PositionWithDiagonalFields PositionWithDiagonal = new PositionWithDiagonalFields();

        public class PositionWithoutDiagonalFields
        {
            public ListField<int> AdditionalTextPlacement;
            public ListField<int> AdditionalTextDirectionAcrossItemSymbol;
            public ListField<int> EndPointWithMultiMarkerLines;
        }

        public PositionWithoutDiagonalFields PositionWithoutDiagonal = new PositionWithoutDiagonalFields();

        /// <summary>
        /// Created only in Input mode and stored through LocationPlanSettingsValueMapper rather
        /// than through ItemMarking.
        /// </summary>
        public class GeneralFields
        {
            public BoolField NewPosWithDataDialog;
            public BoolField PosWithDiagonal;
            public BoolField AllowItemNumberWith0AtEnd;
            public BoolField ReplaceDots;
            public BoolField TakeDataFromItem;
            public StrakonInputUnitField InputUnit;
            public NumberField ItemNumberFrom;
            public TextField ItemNumberFormat;
            /// <summary>
            /// Both template fields hold a file path and run a settings dialog through the action
            /// handlers ScheduleExportToExcelSettings and ListTemplateSettings.
            /// </summary>
            public TypedActionField<string> ExcelListTemplate;
            public TypedActionField<string> DrawingListTemplate;
            public BoolField WithTension;
            public BoolField WithAdditionalText;
        }

        /// <summary>
        /// Private, yet reachable from the nested mapper and from the static ShowDialog because
        /// both live inside this class.
        /// </summary>
        private GeneralFields General = new GeneralFields();

        /// <summary>
        /// Built in both modes and stored only through the mapper; Texts receives exactly
        /// _additionalTexts entries, in row order, from InitAdditionalTextFields.
        /// </summary>
        public class AdditionalTextFields
        {
            public BoolField PlaceManually;
            public BoolField PlaceInBlock;
            public NumberField Angle;

            public List<ShowAdditionalTextFields> Texts = new List<ShowAdditionalTextFields>();
        }

        private AdditionalTextFields AdditionalText = new AdditionalTextFields();

        public class ShowAdditionalTextFields
        {
            public BoolField ShowAdditionalText;
            public TextWithFavoritesAndActionsField AdditionalText;
        }

        /// <summary>
        /// Number of additional text rows; the builder loop and the mapper loop both run this many
        /// times, so the mapper can index Texts only after InitFields has filled it.
        /// </summary>
        private const int _additionalTexts = 5;

        /// <summary>
        /// The standard length unit and the decimal places it needs for millimetre precision are
        /// read once in the constructor and used by the tensioning symbol length fields.
        /// </summary>
        private readonly Unit _lengthUnit;
        private readonly int _decimalPlacesForLength;
        /// <summary>
        /// List values for the layer choice. Negative values are special choices stored as they are
        /// in itemMarking.Layer, while InputNumber stands for any non-negative layer number, which
        /// is held in LayerNumber (see SetFieldValues and GetFieldValues).
        /// </summary>
        private enum Layer {
            ActiveLayer     = -2,
            Automatic       = -1,
            InputNumber     = 0,
        }
        private LocationPlanSettingsModel.Mode _mode;

        /// <summary>
        /// The mode and the length unit must be set before InitFields, because every Init method
        /// branches on the mode and InitTensioningDirectionSymbolFields reads the unit and decimal
        /// places.
        /// </summary>
        public LocationPlanSettingsModel(Mode mode)
        {
            _mode = mode;

            _lengthUnit = StrakonUnit.GetStandardLengthUnit();
            _decimalPlacesForLength = _lengthUnit.GetDecimalPlacesForPrecisionOf(Fensarex.Util.Unit.Millimeter);

            this.InitFields();
        }

        /// <summary>
        /// Action handler of the Excel template field. If the export settings dialog is confirmed,
        /// the field gets the file path Services.Strakon reports for the given keys; on cancel the
        /// field keeps its value.
        /// </summary>
        public void ScheduleExportToExcelSettings(object sender, EventArgs e)
        {
            if (!ScheduleExportToExcelSettingsModel.ShowDialog())
                return;
            General.ExcelListTemplate.Value = Services.Strakon.GetScheduleExportFile("POSITIONSPLAN", "FENSAREX_Positionsplan.xlsx");
        }

        /// <summary>
        /// Action handler of the drawing list template field; it works like the Excel handler but
        /// asks Services.Strakon for the list template file after the list template settings dialog
        /// is confirmed.
        /// </summary>
        public void ListTemplateSettings(object sender, EventArgs e)
        {
            if (!ListTemplateSettingsModel.ShowDialog())
                return;
            General.DrawingListTemplate.Value = Services.Strakon.GetListTemplateFile("PPL_XMLLayout", "FENSAREX_Positionsplan.xml");
        }

        /// <summary>
        /// Action handler for additional text rows. The field value is split into lines at '\n',
        /// edited in the text manager, and on success joined back with '\n' between lines and none
        /// after the last, so lines A and B give "A\nB". On a false return the field is left
        /// untouched.
        /// </summary>
        private void ShowTextManagerDialog(object sender, EventArgs e)
        {
            var textField = sender as TextWithFavoritesAndActionsField;

            string[] oldList = textField.Value.Split('\n');

            // The array is passed by ref, so the edited lines come back in oldList, and the loop
            // below rebuilds the field from them.
            if (Exports.ShowTextManagerDialog(0, ref oldList, 10000))
            {
                textField.Value = "";
                for (int i = 0; i < oldList.Length; i++)
                {
                    textField.Value += oldList[i];
                    if (i < oldList.Length - 1)
                        textField.Value += "\n";
                }

            }
        }

        /// <summary>
        /// Second action handler: it passes the field text by ref to the Strakon additional element
        /// text editor for item blocks and writes the returned text back, whether or not it
        /// changed.
        /// </summary>
        private void ShowAdditionalElementTextDialog(object sender, EventArgs e)
        {
            var textField = sender as TextWithFavoritesAndActionsField;
            string text = textField.Value;

            Services.Strakon.ShowAdditionalElementText((int)StrakonInterfaces.View.Strakon.BlockType.Item, ref text);
            textField.Value = text;

        }

        /// <summary>
        /// Builds the categories in dialog order. General comes before AdditionalText, whose
        /// sub-category has no root category of its own, and both the mapper and SetFieldValues
        /// need every field built before they run.
        /// </summary>
        public void InitFields()
        {
            var builder     = new StrakonPropertiesModelBuilder(this);

            InitGeneralFields           (builder);
            InitAdditionalTextFields    (builder);

            InitRepresentationFields    (builder);
            InitTextsFields             (builder);
            InitTensioningDirectionSymbolFields (builder);
            InitMarkLineFields          (builder);
            InitPositionWithDiagonalFields  (builder);
        }

        /// <summary>
        /// In Input mode this adds the layer list with an indented layer number field, plus the
        /// angle controls after the symbol pen; the symbol, diagonal, tensioning symbol and mark
        /// line pens are built in both modes.
        /// </summary>
        public void InitRepresentationFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(LocationPlanSettingsStrings.Representation);

            if (_mode == Mode.Input)
            {
                builder.SubCategory(LocationPlanSettingsStrings.Layer);
                builder.ListField(out this.Representation.Layer, LocationPlanSettingsStrings.Layer, LocationPlanSettingsStrings.LayerHelp, GetLayerOptions());
                builder.StrakonLayerField(out this.Representation.LayerNumber, LocationPlanSettingsStrings.LayerNumber, LocationPlanSettingsStrings.LayerNumberHelp)
                    .WithIndentation();
            }

            builder.SubCategory(LocationPlanSettingsStrings.ItemSymbol);
            builder.ListField(out this.Representation.ItemSymbol, LocationPlanSettingsStrings.Symbol, LocationPlanSettingsStrings.SymbolHelp, GetItemSymbolOptions());
            builder.StrakonPenField(out this.Representation.SymbolPen, LocationPlanSettingsStrings.SymbolPen, LocationPlanSettingsStrings.SymbolPenHelp);

            if (_mode == Mode.Input)
            {
                builder.BoolField(out this.Representation.AngleLikeDiagonal, LocationPlanSettingsStrings.AngleLikeDiagonal, LocationPlanSettingsStrings.AngleLikeDiagonalHelp);
                builder.NumberField(out this.Representation.Angle, LocationPlanSettingsStrings.Angle, LocationPlanSettingsStrings.AngleItemSymbolHelp)
                    .WithUnit(Unit.Degree)
                    .WithDisplayedUnit(Unit.Degree)
                    .WithDecimalPlaces(2)
                    .WithIndentation();
            }

            builder.SubCategory(LocationPlanSettingsStrings.Diagonal);
            builder.StrakonPenField(out this.Representation.DiagonalPen, LocationPlanSettingsStrings.Pen, LocationPlanSettingsStrings.DiagonalPenHelp);
            builder.StrakonLineTypeField(out this.Representation.DiagonalLineType, LocationPlanSettingsStrings.LineType, LocationPlanSettingsStrings.DiagonalLineTypeHelp);

            builder.SubCategory(LocationPlanSettingsStrings.TensioningDirectionSymbol);
            builder.StrakonPenField(out this.Representation.TensioningDirectionSymbolPen, LocationPlanSettingsStrings.Pen, LocationPlanSettingsStrings.TensioningDirectionSymbolPenHelp);
            builder.StrakonLineTypeField(out this.Representation.TensioningDirectionSymbolLineType, LocationPlanSettingsStrings.LineType, LocationPlanSettingsStrings.TensioningDirectionSymbolLineTypeHelp);

            builder.SubCategory(LocationPlanSettingsStrings.MarkLine);
            builder.StrakonPenField(out this.Representation.MarkLinePen, LocationPlanSettingsStrings.Pen, LocationPlanSettingsStrings.MarkLinePenHelp);

            // Closes the mark line sub-category before the texts root category is opened.
            builder.CloseSubCategory();
        }

        /// <summary>
        /// Built in both modes; each of the two sub-categories receives one font, pen and height
        /// set.
        /// </summary>
        public void InitTextsFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(LocationPlanSettingsStrings.Texts);

            builder.SubCategory(LocationPlanSettingsStrings.ItemNumber);
            // The height of each text pen set is entered in centimetres.
            builder.StrakonTextPenSet(out this.Texts.ItemNumberPenSet, LocationPlanSettingsStrings.Font, LocationPlanSettingsStrings.ItemNumberFontHelp,
                LocationPlanSettingsStrings.Pen, LocationPlanSettingsStrings.ItemNumberPenHelp,
                LocationPlanSettingsStrings.Height, LocationPlanSettingsStrings.ItemNumberHeightHelp, Unit.Centimeter);

            builder.SubCategory(LocationPlanSettingsStrings.AdditionalText);
            builder.StrakonTextPenSet(out this.Texts.AdditionalTextPenSet, LocationPlanSettingsStrings.Font, LocationPlanSettingsStrings.AdditionalTextFontHelp,
                LocationPlanSettingsStrings.Pen, LocationPlanSettingsStrings.AdditionalTextPenHelp,
                LocationPlanSettingsStrings.Height, LocationPlanSettingsStrings.AdditionalTextHeightHelp, Unit.Centimeter);

            builder.CloseSubCategory();
        }

        /// <summary>
        /// Only in Input mode; in Correction mode no category is opened and all four fields stay
        /// null.
        /// </summary>
        public void InitTensioningDirectionSymbolFields(StrakonPropertiesModelBuilder builder)
        {
            if (_mode == Mode.Input)
            {
                builder.RootCategory(LocationPlanSettingsStrings.TensioningDirectionSymbol);

                // Lengths use the standard length unit, with the decimal places worked out in the
                // constructor.
                builder.NumberField(out this.TensioningDirectionSymbol.SymbolLength, LocationPlanSettingsStrings.SymbolLength, LocationPlanSettingsStrings.SymbolLengthHelp)
                    .WithUnit(_lengthUnit)
                    .WithDecimalPlaces(_decimalPlacesForLength);
                builder.NumberField(out this.TensioningDirectionSymbol.EndHookLength, LocationPlanSettingsStrings.EndHookLength, LocationPlanSettingsStrings.EndHookLengthHelp)
                    .WithUnit(_lengthUnit)
                    .WithDecimalPlaces(_decimalPlacesForLength);
                // Hook angle and grid are both entered and displayed in degrees with one decimal
                // place.
                builder.NumberField(out this.TensioningDirectionSymbol.EndHookAngle, LocationPlanSettingsStrings.EndHookAngle, LocationPlanSettingsStrings.EndHookAngleHelp)
                    .WithUnit(Unit.Degree)
                    .WithDisplayedUnit(Unit.Degree)
                    .WithDecimalPlaces(1);
                builder.NumberField(out this.TensioningDirectionSymbol.SymbolGrid, LocationPlanSettingsStrings.SymbolPattern, LocationPlanSettingsStrings.SymbolPatternHelp)
                    .WithUnit(Unit.Degree)
                    .WithDisplayedUnit(Unit.Degree)
                    .WithDecimalPlaces(1);
            }
        }

        /// <summary>
        /// Only in Input mode; each size list is indented under its checkbox, and both share the
        /// options from GetSizeOptions.
        /// </summary>
        public void InitMarkLineFields(StrakonPropertiesModelBuilder builder)
        {
            if (_mode == Mode.Input)
            {
                builder.RootCategory(LocationPlanSettingsStrings.MarkLine);
                builder.BoolField(out this.MarkLine.HasArrow, LocationPlanSettingsStrings.Arrow, LocationPlanSettingsStrings.MarkLineHasEndpointHelp);
                builder.ListField(out this.MarkLine.ArrowLength, LocationPlanSettingsStrings.Length, LocationPlanSettingsStrings.MarkLineArrowLengthHelp, GetSizeOptions())
                    .WithIndentation();
                builder.BoolField(out this.MarkLine.HasCircle, LocationPlanSettingsStrings.Circle, LocationPlanSettingsStrings.MarkLineHasEndpointHelp);
                builder.ListField(out this.MarkLine.CircleDiameter, LocationPlanSettingsStrings.Diameter, LocationPlanSettingsStrings.MarkLineCircleDiameterHelp, GetSizeOptions())
                    .WithIndentation();
            }
        }

        /// <summary>
        /// Only in Input mode; the direction value has no unit, only one decimal place.
        /// </summary>
        public void InitPositionWithDiagonalFields(StrakonPropertiesModelBuilder builder)
        {
            if (_mode == Mode.Input)
            {
                builder.RootCategory(LocationPlanSettingsStrings.PositionWithDiagonal);
                builder.NumberField(out this.PositionWithDiagonal.ItemSymbolDirectionToDiagonal, LocationPlanSettingsStrings.ItemSymbolDirectionToDiagonal, LocationPlanSettingsStrings.ItemSymbolDirectionToDiagonalHelp)
                    .WithDecimalPlaces(1);
            }
        }

        /// <summary>
        /// The GeneralSettings root category is opened in both modes, but its sub-category and
        /// fields are created only in Input mode.
        /// </summary>
        private void InitGeneralFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(LocationPlanSettingsStrings.GeneralSettings);

            if (_mode == Mode.Input)
            {
                PropertiesCategory cat;
                builder.SubCategory(out cat, LocationPlanSettingsStrings.General);
                builder.BoolField(out this.General.NewPosWithDataDialog, LocationPlanSettingsStrings.NewPosWithDataDialog, LocationPlanSettingsStrings.NewPosWithDataDialogHelp);
                builder.BoolField(out this.General.PosWithDiagonal, LocationPlanSettingsStrings.PositionWithDiagonal, LocationPlanSettingsStrings.PositionWithDiagonalHelp);
                builder.BoolField(out this.General.WithTension, LocationPlanSettingsStrings.WithTension, LocationPlanSettingsStrings.WithTensionHelp);
                builder.BoolField(out this.General.WithAdditionalText, LocationPlanSettingsStrings.WithAdditionalText, LocationPlanSettingsStrings.WithAdditionalTextHelp);
                builder.StrakonInputUnitField(out this.General.InputUnit, LocationPlanSettingsStrings.InputUnit, LocationPlanSettingsStrings.InputUnitHelp);
                // AllowItemNumberWith0AtEnd and TakeDataFromItem are built without help text.
                builder.BoolField(out this.General.AllowItemNumberWith0AtEnd, LocationPlanSettingsStrings.AllowItemNumberWith0AtEnd);
                builder.BoolField(out this.General.ReplaceDots, LocationPlanSettingsStrings.ReplaceDots, LocationPlanSettingsStrings.ReplaceDotsHelp);
                builder.BoolField(out this.General.TakeDataFromItem, LocationPlanSettingsStrings.TakeDataFromItem);
                builder.TextField(out this.General.ItemNumberFormat, LocationPlanSettingsStrings.ItemNumberFormat, LocationPlanSettingsStrings.ItemNumberFormatHelp);
                // Zero decimal places keeps the starting item number a whole number.
                builder.NumberField(out this.General.ItemNumberFrom, LocationPlanSettingsStrings.ItemNumberFrom, LocationPlanSettingsStrings.ItemNumberFromHelp)
                    .WithDecimalPlaces(0);
                // Each action field gets one of the template handlers above as its action.
                builder.TypedActionField(out this.General.ExcelListTemplate, LocationPlanSettingsStrings.ExcelListTemplate, LocationPlanSettingsStrings.ExcelListTemplateHelp, this.ScheduleExportToExcelSettings);
                builder.TypedActionField(out this.General.DrawingListTemplate, LocationPlanSettingsStrings.DrawingListTemplate, LocationPlanSettingsStrings.DrawingListTemplateHelp, this.ListTemplateSettings);

                // Default template paths are filled in at build time. The mapper has no mapping
                // for these two fields, so only these defaults or a confirmed handler dialog set
                // them.
                General.ExcelListTemplate.Value = Services.Strakon.GetScheduleExportFile("POSITIONSPLAN", "FENSAREX_Item-Drawing.xlsx");
                General.DrawingListTemplate.Value = Services.Strakon.GetListTemplateFile("PPL_XMLLayout", "FENSAREX_Item-Drawing.xml");
            }
        }

        /// <summary>
        /// Built in both modes; it adds the placement and angle fields and then one checkbox and
        /// text row per additional text.
        /// </summary>
        private void InitAdditionalTextFields(StrakonPropertiesModelBuilder builder)
        {
            builder.SubCategory(LocationPlanSettingsStrings.AdditionalText);

            builder.BoolField(out this.AdditionalText.PlaceManually, LocationPlanSettingsStrings.PlaceManually, LocationPlanSettingsStrings.PlaceManuallyHelp);
            // PlaceInBlock is indented under PlaceManually, and UpdateModel enables it only while
            // PlaceManually is set.
            builder.BoolField(out this.AdditionalText.PlaceInBlock, LocationPlanSettingsStrings.PlaceInBlock, LocationPlanSettingsStrings.PlaceInBlockHelp)
                .WithIndentation();
            builder.NumberField(out this.AdditionalText.Angle, LocationPlanSettingsStrings.Angle, LocationPlanSettingsStrings.AngleAdditionalTextHelp)
                .WithUnit(Unit.Degree)
                .WithDecimalPlaces(0);

            // Creates one checkbox and one text row per additional text, with labels numbered from
            // 1, so i = 0 gives row 1.
            for (int i = 0; i < _additionalTexts; i++)
            {
                ShowAdditionalTextFields showAdditionalTextFields = new ShowAdditionalTextFields();

                builder.BoolField(out showAdditionalTextFields.ShowAdditionalText, string.Format(LocationPlanSettingsStrings.ShowAdditionalText, i + 1), string.Format(LocationPlanSettingsStrings.ShowAdditionalTextHelp, i + 1));
                // Both actions share one icon: the first opens the text manager, and the second
                // opens the element text editor.
                var actions = new ActionDescriptor[]
                {
                    new ActionDescriptor(IconId12X12.Text, new EventHandler(this.ShowTextManagerDialog)),
                    new ActionDescriptor(IconId12X12.Text, new EventHandler(this.ShowAdditionalElementTextDialog))
                };
                // The text field exists only after this call, because the builder assigns it
                // through the out parameter.
                builder.TextWithFavoritesAndActionsField(out showAdditionalTextFields.AdditionalText, string.Format(LocationPlanSettingsStrings.AdditionalTextNumber, i + 1), null, actions, null)
                    .WithIndentation();
                // The Tag of each action is set after the field is built, so it points at the text
                // field of this row.
                foreach (var action in actions)
                    action.Tag = showAdditionalTextFields.AdditionalText;
                // Appending in loop order makes Texts[i] the row numbered i + 1, which the mapper
                // relies on.
                this.AdditionalText.Texts.Add(showAdditionalTextFields);
            }
        }

        /// <summary>
        /// Maps kg to 0 and t to 1.
        /// </summary>
        public static ListFieldOptions<int> GetWeightUnits()
        {
            return new ListFieldOptions<int>
            {
                { "kg", null, 0 },
                { "t",  null, 1 },
            };

        }
        
        /// <summary>
        /// Stores the ItemMarking.UmkettMode value of the chosen shape as an int, which
        /// SetFieldValues and GetFieldValues pass straight to and from itemMarking.ItemSymbol.
        /// </summary>
        private static ListFieldOptions<int> GetItemSymbolOptions()
        {
            return new ListFieldOptions<int>
            {
                {LocationPlanSettingsStrings.WithoutSymbol,     null,   (int)ItemMarking.UmkettMode.OhneSymbol},
                {LocationPlanSettingsStrings.Rectangle,         null,   (int)ItemMarking.UmkettMode.Rechteck},
                {LocationPlanSettingsStrings.Hexagon,           null,   (int)ItemMarking.UmkettMode.Sechseck},
                {LocationPlanSettingsStrings.Circle,            null,   (int)ItemMarking.UmkettMode.Kreis},
                {LocationPlanSettingsStrings.ArcsAndLines,      null,   (int)ItemMarking.UmkettMode.SegelSymbol},
                {LocationPlanSettingsStrings.CircleWithBisectors, null, (int)ItemMarking.UmkettMode.KreisMitSchlitz}
            };
        }

        /// <summary>
        /// The three choices map to the Layer enum values -2, -1 and 0.
        /// </summary>
        private static ListFieldOptions<int> GetLayerOptions()
        {
            return new ListFieldOptions<int>
            {
                { LocationPlanSettingsStrings.ActiveLayer, null, (int)LocationPlanSettingsModel.Layer.ActiveLayer },
                { LocationPlanSettingsStrings.Automatic,   null, (int)LocationPlanSettingsModel.Layer.Automatic },
                { LocationPlanSettingsStrings.InputNumber, null, (int)LocationPlanSettingsModel.Layer.InputNumber},
            };
        }

        /// <summary>
        /// Size labels map to 1 through 4, serve both arrow length and circle diameter, and are
        /// stored as they are in the ItemMarking size properties.
        /// </summary>
        private static ListFieldOptions<int> GetSizeOptions()
        {
            return new ListFieldOptions<int>
            {
                { "S", null, 1 },
                { "M", null, 2},
                { "L", null, 3},
                { "XL", null, 4}
            };
        }

        /// <summary>
        /// Reapplies field dependencies on each update. PlaceInBlock follows PlaceManually in both
        /// modes, and the rest runs only in Input mode because those fields exist only there.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            AdditionalText.PlaceInBlock.Enabled = AdditionalText.PlaceManually.Value;
            if (_mode == Mode.Input)
            {
                // The layer number is editable only for the InputNumber choice (0); ActiveLayer
                // (-2) and Automatic (-1) disable it.
                if (Representation.Layer.Value == 0)
                    Representation.LayerNumber.Enabled = true;
                else
                    Representation.LayerNumber.Enabled = false;

                Representation.Angle.Enabled = !Representation.AngleLikeDiagonal.Value;

                // Arrow and circle exclude each other: turning one on turns the other off and
                // disables its size list. For example, with the circle set, ticking the arrow
                // clears HasCircle and disables CircleDiameter.
                if (MarkLine.HasArrow.Changed)
                {
                    MarkLine.ArrowLength.Enabled = MarkLine.HasArrow.Value;
                    if (MarkLine.HasArrow.Value && MarkLine.HasCircle.Value)
                    {
                        MarkLine.HasCircle.Value = false;
                        MarkLine.CircleDiameter.Enabled = false;
                    }
                }
                if (MarkLine.HasCircle.Changed)
                {
                    MarkLine.CircleDiameter.Enabled = MarkLine.HasCircle.Value;

                    if (MarkLine.HasCircle.Value && MarkLine.HasArrow.Value)
                    {
                        MarkLine.HasArrow.Value = false;
                        MarkLine.ArrowLength.Enabled = false;
                    }
                }
            }

        }

        /// <summary>
        /// Copies drawing settings from itemMarking into the fields; the layer, angle, tensioning
        /// symbol, mark line and diagonal values are read only in Input mode.
        /// </summary>
        private void SetFieldValues(ItemMarking itemMarking)
        {
            Representation.ItemSymbol.Value = itemMarking.ItemSymbol;
            Representation.SymbolPen.Value = itemMarking.SymbolPen;
            Representation.DiagonalPen.Value = itemMarking.DiagonalPen;
            Representation.DiagonalLineType.Value = itemMarking.DiagonalLineType;
            Representation.TensioningDirectionSymbolPen.Value = itemMarking.TensionDirSymbolPen;
            Representation.TensioningDirectionSymbolLineType.Value = itemMarking.TensionDirSymbolLineType;
            Representation.MarkLinePen.Value = itemMarking.MarkLinePen;
            if (_mode == Mode.Input)
            {
                // A non-negative layer is a real layer number, so the list switches to InputNumber
                // and LayerNumber gets the number; for example, layer 7 gives list 0 and
                // LayerNumber 7. A negative layer stays the list value and LayerNumber is reset to
                // 0, so -1 shows Automatic.
                Representation.Layer.Value = itemMarking.Layer;
                if (itemMarking.Layer >= 0)
                {
                    Representation.Layer.Value = (int)Layer.InputNumber;
                    Representation.LayerNumber.Value = itemMarking.Layer;
                }
                else
                    Representation.LayerNumber.Value = (int)Layer.InputNumber;
            }

            Texts.ItemNumberPenSet.Font.Value = itemMarking.ItemNumberFont;
            Texts.ItemNumberPenSet.Pen.Value = itemMarking.ItemNumberPen;
            Texts.ItemNumberPenSet.Height.Value = itemMarking.ItemNumberHeight;

            Texts.AdditionalTextPenSet.Font.Value = itemMarking.AddTextFont;
            Texts.AdditionalTextPenSet.Pen.Value = itemMarking.AddTextPen;
            Texts.AdditionalTextPenSet.Height.Value = itemMarking.AddTextHeight;

            if (_mode == Mode.Input)
            {
                Representation.AngleLikeDiagonal.Value = itemMarking.TextAngleIdentical;
                Representation.Angle.Value = itemMarking.TextAngle;

                TensioningDirectionSymbol.SymbolLength.Value = itemMarking.TensionDirSymLength;
                TensioningDirectionSymbol.EndHookLength.Value = itemMarking.TensionDirSymEndHookLength;
                TensioningDirectionSymbol.EndHookAngle.Value = itemMarking.TensionDirSymEndHookAngle;
                TensioningDirectionSymbol.SymbolGrid.Value = itemMarking.TensionDirSymGrid;

                // MarkLineEndType 1 ticks the arrow, 2 ticks the circle, and any other value ticks
                // neither; both sizes are loaded regardless.
                MarkLine.HasArrow.Value = itemMarking.MarkLineEndType == 1;
                MarkLine.ArrowLength.Value = itemMarking.MarkLineArrowSize;

                MarkLine.HasCircle.Value = itemMarking.MarkLineEndType == 2;
                MarkLine.CircleDiameter.Value = itemMarking.MarkLineCircleSize;

                PositionWithDiagonal.ItemSymbolDirectionToDiagonal.Value = itemMarking.SymbolItemDirToDiag;
            }
        }

        /// <summary>
        /// Reverse of SetFieldValues, writing into the same itemMarking; fields not built in
        /// Correction mode leave the matching itemMarking values as they were.
        /// </summary>
        private void GetFieldValues(ItemMarking itemMarking)
        {
            itemMarking.ItemSymbol = Representation.ItemSymbol.Value;
            itemMarking.SymbolPen = Representation.SymbolPen.Value;
            itemMarking.DiagonalPen = Representation.DiagonalPen.Value;
            itemMarking.DiagonalLineType = Representation.DiagonalLineType.Value;
            itemMarking.TensionDirSymbolPen = Representation.TensioningDirectionSymbolPen.Value;
            itemMarking.TensionDirSymbolLineType = Representation.TensioningDirectionSymbolLineType.Value;
            itemMarking.MarkLinePen = Representation.MarkLinePen.Value;
            if (_mode == Mode.Input)
            {
                // For InputNumber the list value 0 is replaced by LayerNumber, so LayerNumber 7
                // stores 7, while ActiveLayer and Automatic store -2 and -1.
                itemMarking.Layer = Representation.Layer.Value;
                if (itemMarking.Layer == (int)Layer.InputNumber)
                    itemMarking.Layer = Representation.LayerNumber.Value;
            }

            itemMarking.ItemNumberFont = Texts.ItemNumberPenSet.Font.Value;
            itemMarking.ItemNumberPen = Texts.ItemNumberPenSet.Pen.Value;
            itemMarking.ItemNumberHeight = Texts.ItemNumberPenSet.Height.Value;
            itemMarking.AddTextFont = Texts.AdditionalTextPenSet.Font.Value;
            itemMarking.AddTextPen = Texts.AdditionalTextPenSet.Pen.Value;
            itemMarking.AddTextHeight = Texts.AdditionalTextPenSet.Height.Value;

            if (_mode == Mode.Input)
            {
                itemMarking.TextAngleIdentical = Representation.AngleLikeDiagonal.Value;
                itemMarking.TextAngle = Representation.Angle.Value;

                itemMarking.TensionDirSymLength = TensioningDirectionSymbol.SymbolLength.Value;
                itemMarking.TensionDirSymEndHookLength = TensioningDirectionSymbol.EndHookLength.Value;
                itemMarking.TensionDirSymEndHookAngle = TensioningDirectionSymbol.EndHookAngle.Value;
                itemMarking.TensionDirSymGrid = TensioningDirectionSymbol.SymbolGrid.Value;

                // Starts at 0, meaning no end mark; if both boxes are set, the circle check runs
                // last and 2 is stored.
                itemMarking.MarkLineEndType = 0;
                if (MarkLine.HasArrow.Value)
                    itemMarking.MarkLineEndType = 1;
                if (MarkLine.HasCircle.Value)
                    itemMarking.MarkLineEndType = 2;
                // Both sizes are written even when their end type is not selected, so an unused
                // size is kept in itemMarking.
                itemMarking.MarkLineArrowSize = MarkLine.ArrowLength.Value;
                itemMarking.MarkLineCircleSize = MarkLine.CircleDiameter.Value;

                itemMarking.SymbolItemDirToDiag = PositionWithDiagonal.ItemSymbolDirectionToDiagonal.Value;
            }
        }


        /// <summary>
        /// Fills a new model from the mapper and from itemMarking and shows it. On OK it writes the
        /// mapper values, changes itemMarking in place and returns true; on any other result
        /// nothing is written and it returns false.
        /// </summary>
        public static bool ShowDialog(Fensarex.StrakonInterfaces.DrawingData.ItemMarking itemMarking, Mode mode)
        {
            LocationPlanSettingsModel model = new LocationPlanSettingsModel(mode);

            LocationPlanSettingsValueMapper mapper = new LocationPlanSettingsValueMapper(model);
            // GetValues runs after the constructor has built the fields, which the mappings
            // reference.
            mapper.GetValues();

            model.SetFieldValues(itemMarking);

            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Minimal, model, LocationPlanSettingsStrings.DialogName, "LocationPlanSettingsDialog", false) == System.Windows.Forms.DialogResult.OK)
            {
                mapper.PutValues();

                // itemMarking is updated only after the dialog returns OK, so a cancelled dialog
                // leaves the caller's object unchanged.
                model.GetFieldValues(itemMarking);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Links model fields to stored settings by key. GetMappings is an iterator, so the field
        /// references are read each time it is enumerated and must be non-null by then.
        /// </summary>
        public class LocationPlanSettingsValueMapper : StrakonValueMapper
        {
            private readonly LocationPlanSettingsModel _model;
            public LocationPlanSettingsValueMapper(LocationPlanSettingsModel model)
            {
                _model = model;
            }

            protected override IEnumerable<IValueMapping> GetMappings()
            {
                // General fields exist only in Input mode, so their mappings are yielded only
                // then.
                if (_model._mode == Mode.Input)
                {
                    yield return Mapping(_model.General.NewPosWithDataDialog, StrasysVor("L____VAL", "PPL_DatenDialog", "0"), BoolTo10);
                    yield return Mapping(_model.General.WithTension, StrasysVor("L____VAL", "PPL_MitSpannrichtung", "1"), BoolTo10);
                    yield return Mapping(_model.General.WithAdditionalText, StrasysVor("L____VAL", "PPL_MitZusatztext", "0"), BoolTo10);
                    yield return Mapping(_model.General.TakeDataFromItem, StrasysVor("L____VAL", "PPL_TeileartAusPositionsnummer", "0"), BoolTo10);
                    yield return Mapping(_model.General.PosWithDiagonal, StrasysVor("L____VAL", "PPL_Diagonale", "0"), BoolTo10);
                    yield return Mapping(_model.General.AllowItemNumberWith0AtEnd, SdbpodDat("POSITIONSPLAN", "POSMITNULL"), BoolTo10);
                    yield return Mapping(_model.General.ReplaceDots, SdbpodDat("POSITIONSPLAN", "PKTZUMINUS"), BoolTo10);
                    yield return Mapping(_model.General.InputUnit, SdbpodDat("POSITIONSPLAN", "EINHEIT"), IntNumber);
                    yield return Mapping(_model.General.ItemNumberFrom, SdbpodDat("POSITIONSPLAN", "IABPOS"), Number);
                    yield return Mapping(_model.General.ItemNumberFormat, StrasysVor("CHR__VAL", "PPL_PositionsnummerFormat", "##"));
                }

                // Row keys use numbers starting at 1: the checkbox keys run from ZUSEIN1 to
                // ZUSEIN5, the first text key has no suffix, and the later ones run from
                // ZUSATZTEXT2 to ZUSATZTEXT5.
                for (int i = 0; i < _additionalTexts; i++)
                {
                    yield return Mapping(_model.AdditionalText.Texts[i].ShowAdditionalText, SdbpodDat("POSITIONSPLAN", "ZUSEIN" + (i + 1).ToString()), BoolTo10); ;
                    if (i == 0)
                        yield return Mapping(_model.AdditionalText.Texts[i].AdditionalText, SdbpodDat("POSITIONSPLAN", "ZUSATZTEXT"));
                    else
                        yield return Mapping(_model.AdditionalText.Texts[i].AdditionalText, SdbpodDat("POSITIONSPLAN", "ZUSATZTEXT" + (i + 1).ToString()));
                }
                // These three placement settings are mapped in both modes, like the text rows.
                yield return Mapping(_model.AdditionalText.PlaceManually, SdbpodDat("POSITIONSPLAN", "ZUSATZTEXT_SEPERAT"), BoolTo10);
                yield return Mapping(_model.AdditionalText.PlaceInBlock, SdbpodDat("POSITIONSPLAN", "ZUSATZTEXT_BLOCK"), BoolTo10);
                yield return Mapping(_model.AdditionalText.Angle, SdbpodDat("POSITIONSPLAN", "ZTWINK"), Number);
            }
        }

    }
}
