/*
 * Builds and runs a properties dialog that edits one prefab item's numbering record: item data,
 * additional label texts and the prefab part's drawing representation. The static ShowDialog
 * creates the model, whose constructor has a builder create every field under its category. It
 * then copies the record into the fields, shows the dialog and, only on OK, copies the fields back
 * into the same record. While the dialog is open, UpdateModel enables or disables value fields
 * according to their checkboxes. A profile flag decides whether additional text 1 is a free text
 * field or a pick list from a norm text file, and every place that touches that field reads the
 * flag again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonUtil;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.Util;
using Fensarex.Imagery;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class PrefabItemNumberingCorrectionModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Field handles for the item data category, each assigned by the builder through an out
        /// parameter in InitGeneralFields. Most values come as a checkbox and value pair, where the
        /// checkbox enables the value in UpdateModel.
        /// </summary>
        public class GeneralFields
        {
            public TextField ItemNumber;
            public NumberField Length;
            public NumberField Thickness;
            public NumberField Width;
            public PrefabSettingsModel.PartTypeAdministrationField ItemType;
            public TextField TypeAdd;
            public NumberField CountingFactor;
            public BoolField StatPositionChoice;
            public TextField StatPosition;
            public BoolField NumberChoice;
            public TextField Number;
            public BoolField WeightChoice;
            public NumberField Weight;
            public BoolField ItemAdditional1Choice;
            public TextField ItemAdditional1;
            /// <summary>
            /// Created instead of ItemAdditional1 when the norm text flag is set, so only one of
            /// the two is non-null for a given model.
            /// </summary>
            public PrefabNormtextSelectionField ItemAdditional1Selection;
            public BoolField ItemAdditional2Choice;
            public TextField ItemAdditional2;
            public BoolField ItemAdditional3Choice;
            public TextField ItemAdditional3;
            public BoolField ItemAdditional4Choice;
            public TextField ItemAdditional4;
            public BoolField ItemAdditional5Choice;
            public TextField ItemAdditional5;
        }

        public class ItemNumberFields
        {
            public StrakonTextPenSet TextPenSet;
            public NumberField Angle;
            public ListField<int> ItemSymbol;
            public StrakonPenField ItemSymbolPen;
        }

        public class ItemNumberIfCountingFactor0Fields
        {
            public StrakonFontField Font;
            public StrakonPenField Pen;
            public StrakonLineTypeField LineType;
        }

        /// <summary>
        /// Settings shared by all additional texts, plus one entry in Texts per text row, created
        /// in InitAdditionalTextFields.
        /// </summary>
        public class AdditionalTextFields
        {
            public BoolField PlaceManually;
            public BoolField PlaceInBlock;
            public BoolField EqualAttributesForAllTexts;
            public NumberField Angle;
            /// <summary>
            /// Filled with exactly _additionalTexts entries, which the copy methods index as 0 to
            /// 4.
            /// </summary>
            public List<ShowAdditionalTextFields> Texts = new List<ShowAdditionalTextFields>();
        }

        public class ShowAdditionalTextFields
        {
            public BoolField ShowAdditionalText;
            public TextWithFavoritesAndActionsField AdditionalText;
            public StrakonTextPenSet TextPenSet;
        }

        public class PrefabPartRepresentationFields
        {
            public StrakonPenField Pen;
            public StrakonLineTypeField LineType;
            public NumberField Angle;
            public NumberField Level;
            public BoolField StorePlacementPointAlternativeView;
            public ListField<int> RepresentationInDrawing;
            public ListField<int> RepresentationInCubeViewer;
            public ReferencePointField ReferencePoint;
        }

        /// <summary>
        /// String field whose edit action opens a pick list of phrases read line by line from a
        /// norm text file, instead of accepting free text.
        /// </summary>
        public class PrefabNormtextSelectionField : DialogField<string>
        {
            public PrefabNormtextSelectionField(PropertiesCategory category, string label, string help)
                : base(category, label, help)
            {
            }

            /// <summary>
            /// Works on a copy, so Value changes only when the selection dialog is confirmed; a
            /// cancel or a missing file leaves it as it was.
            /// </summary>
            public override void ShowDialog()
            {
                string selectedPhrase = Value;
                if (ShowPrefabNormtextSelection(ref selectedPhrase))
                    Value = selectedPhrase;
            }

            /// <summary>
            /// Returns true and sets selectedPhrase to the chosen line only when the user confirms
            /// the selection. The file path comes from a profile entry and is asked for with a file
            /// dialog when the stored path does not point to an existing file.
            /// </summary>
            bool ShowPrefabNormtextSelection(ref string selectedPhrase)
            {
                ProfileValueAccessor normFileAccess = new ProfileValueAccessor("CHR__VAL", "AEL_NormenVorlage", "");
                QuotedStringConverter converter = new QuotedStringConverter();
                // The profile stores the path as a quoted string, so it is unquoted before use and
                // quoted again before it is written back.
                string normFilePath = converter.Parse(normFileAccess.Value);
                // When the stored path is missing or stale, the user may pick a file; if that also
                // yields no existing file, nothing is shown and false is returned.
                if (!System.IO.File.Exists(normFilePath))
                {
                    FileDialogUtils.ShowOpenFileDialog("", ref normFilePath, PrefabItemNumberingCorrectionStrings.NormFileFilter, 1);
                    if (!System.IO.File.Exists(normFilePath))
                        return false;
                    // Remembers the newly picked file in the profile so the next call finds it
                    // without asking again.
                    normFileAccess.Value = converter.ToString(normFilePath);
                }
                string[] lines = System.IO.File.ReadAllLines(normFilePath);
                List<string> phrases = new List<string>(lines);
                // Preselects the current value when it matches a whole line exactly; otherwise the
                // first line is preselected. For example, lines ["A","B","C"] with value "B" give
                // index 1, and value "X" gives index 0.
                int index = phrases.IndexOf(selectedPhrase);
                if (index < 0)
                    index = 0;
                int[] selectedIndices = new int[]{index};
                // The selection dialog takes the array of indices by reference and returns the
                // confirmed choice in it; only its first entry is used.
                bool result = Exports.ShowStringSelectDialog(PrefabItemNumberingCorrectionStrings.SelectionCaption, "PrefabNorm", lines, 4, ref selectedIndices);
                if (result)
                    selectedPhrase = phrases[selectedIndices[0]];
                return result;
            }
        }

        /// <summary>
        /// Number of additional text rows built and copied. It is also passed as the first argument
        /// of the custom text lookup in CaptionByVariable.
        /// </summary>
        const int _additionalTexts = 5;

        /// <summary>
        /// Field groups that the Init methods fill in through the builder; the model keeps them to
        /// read and write values later.
        /// </summary>
        GeneralFields General = new GeneralFields();
        ItemNumberFields ItemNumber = new ItemNumberFields();
        ItemNumberIfCountingFactor0Fields ItemNumberIfCountingFactor0 = new ItemNumberIfCountingFactor0Fields();
        AdditionalTextFields AdditionalText = new AdditionalTextFields();
        PrefabPartRepresentationFields PrefabPartRepresentation = new PrefabPartRepresentationFields();

        /// <summary>
        /// Builds all fields at construction, so the field handles are set before
        /// FieldValuesFromData or UpdateModel use them.
        /// </summary>
        public PrefabItemNumberingCorrectionModel()
            : base()
        {
            InitFields();
        }

        /// <summary>
        /// Opens each root category right before building the fields meant for it, so the order of
        /// these calls decides the dialog's layout.
        /// </summary>
        void InitFields()
        {
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
            builder.RootCategory(PrefabItemNumberingCorrectionStrings.ItemDataCaption, null);
            InitGeneralFields(builder);
            builder.RootCategory(PrefabItemNumberingSettingsStrings.ItemLabelRepresentation, null);
            InitAdditionalTextFields(builder);
            builder.RootCategory(PrefabItemNumberingSettingsStrings.PrefabPartRepresentation, null);
            InitPrefabPartRepresentationFields(builder);
        }

        /// <summary>
        /// Length fields store centimetres but show the unit from the program settings, with its
        /// number of decimal places. Weight stores kilograms and shows the configured weight unit.
        /// Captions may be replaced by custom texts keyed by variable name.
        /// </summary>
        void InitGeneralFields(StrakonPropertiesModelBuilder builder)
        {
            Unit lenUnit = LengthUnit(builder);
            int lbd = LengthUnitDecimalPlaces(lenUnit);
            Unit wgtUnit = WeightUnit();
            // The item number is shown but cannot be edited.
            builder.TextField(out General.ItemNumber, CaptionByVariable("position", PrefabItemNumberingCorrectionStrings.Position), CommentByVariable("position"))
                .WithReadOnly(true);
            builder.NumberField(out General.Length, CaptionByVariable("length", PrefabItemNumberingCorrectionStrings.Length), CommentByVariable("length"))
                .WithUnit(Unit.Centimeter).WithDisplayedUnit(lenUnit).WithDecimalPlaces(lbd);
            builder.NumberField(out General.Thickness, CaptionByVariable("thickness", PrefabItemNumberingCorrectionStrings.Thickness), CommentByVariable("thickness"))
                .WithUnit(Unit.Centimeter).WithDisplayedUnit(lenUnit).WithDecimalPlaces(lbd);
            builder.NumberField(out General.Width, CaptionByVariable("width", PrefabItemNumberingCorrectionStrings.Width), CommentByVariable("width"))
                .WithUnit(Unit.Centimeter).WithDisplayedUnit(lenUnit).WithDecimalPlaces(lbd);
            builder.PartTypeField(out General.ItemType, CaptionByVariable("type", PrefabItemNumberingCorrectionStrings.Type), CommentByVariable("type"));
            builder.TextField(out General.TypeAdd, CaptionByVariable("typeadd", PrefabItemNumberingCorrectionStrings.TypeAdd), CommentByVariable("typeadd"));
            builder.NumberField(out General.CountingFactor, PrefabItemNumberingCorrectionStrings.CountingFactor, PrefabItemNumberingCorrectionStrings.CountingFactorHelp);
            // Must run after the counting factor field has been built, because it sets the range
            // on that field.
            SetCountingFactorLimits();
            builder.BoolField(out General.StatPositionChoice, CaptionByVariable("statposition", PrefabItemNumberingCorrectionStrings.StatPosition), CommentByVariable("statposition"));
            builder.TextField(out General.StatPosition, PrefabItemNumberingCorrectionStrings.Value, CommentByVariable("statposition")).WithIndentation(true);
            builder.BoolField(out General.NumberChoice, CaptionByVariable("number", PrefabItemNumberingCorrectionStrings.Number), CommentByVariable("number"));
            builder.TextField(out General.Number, PrefabItemNumberingCorrectionStrings.Value, CommentByVariable("number")).WithIndentation(true);
            builder.BoolField(out General.WeightChoice, CaptionByVariable("weight", PrefabItemNumberingCorrectionStrings.Weight), CommentByVariable("weight"));
            builder.NumberField(out General.Weight, PrefabItemNumberingCorrectionStrings.Value, CommentByVariable("weight")).WithIndentation(true).WithUnit(Unit.Kilogramm).WithDisplayedUnit(wgtUnit);
            builder.BoolField(out General.ItemAdditional1Choice, CaptionByVariable("additional1", PrefabItemNumberingCorrectionStrings.Additional1), CommentByVariable("additional1"));
            // The profile flag picks the kind of field for additional text 1; the same flag is
            // read again in UpdateModel and in both copy methods to address the field that was
            // built.
            if (SelectionListInItemAddition1())
                builder.PrefabNormtextField(out General.ItemAdditional1Selection, PrefabItemNumberingCorrectionStrings.Selection, CommentByVariable("additional1")).WithIndentation(true);
            else
                builder.TextField(out General.ItemAdditional1, PrefabItemNumberingCorrectionStrings.Value, CommentByVariable("additional1")).WithIndentation(true);
            builder.BoolField(out General.ItemAdditional2Choice, CaptionByVariable("additional2", PrefabItemNumberingCorrectionStrings.Additional2), CommentByVariable("additional2"));
            builder.TextField(out General.ItemAdditional2, PrefabItemNumberingCorrectionStrings.Value, CommentByVariable("additional2")).WithIndentation(true);
            builder.BoolField(out General.ItemAdditional3Choice, CaptionByVariable("additional3", PrefabItemNumberingCorrectionStrings.Additional3), CommentByVariable("additional3"));
            builder.TextField(out General.ItemAdditional3, PrefabItemNumberingCorrectionStrings.Value, CommentByVariable("additional3")).WithIndentation(true);
            builder.BoolField(out General.ItemAdditional4Choice, CaptionByVariable("additional4", PrefabItemNumberingCorrectionStrings.Additional4), CommentByVariable("additional4"));
            builder.TextField(out General.ItemAdditional4, PrefabItemNumberingCorrectionStrings.Value, CommentByVariable("additional4")).WithIndentation(true);
            builder.BoolField(out General.ItemAdditional5Choice, CaptionByVariable("additional5", PrefabItemNumberingCorrectionStrings.Additional5), CommentByVariable("additional5"));
            builder.TextField(out General.ItemAdditional5, PrefabItemNumberingCorrectionStrings.Value, CommentByVariable("additional5")).WithIndentation(true);
        }

        /// <summary>
        /// When the profile entry reads "1" the counting factor is limited to 0 to 1, otherwise to
        /// 0 to 9999999.
        /// </summary>
        void SetCountingFactorLimits()
        {
            ProfileValueAccessor multiSheetAccess = new ProfileValueAccessor("L____VAL", "AEL_Zaehlfaktor_01", "0");
            BoolConverter bc = new BoolConverter("1", "0");
            // The converter maps "1" to true and "0" to false; the profile default is "0", so a
            // missing entry gives the wide range.
            if (bc.Parse(multiSheetAccess.Value))
                General.CountingFactor.WithRange(0, 1);
            else
                General.CountingFactor.WithRange(0, 9999999);
        }

        /// <summary>
        /// Reads the profile switch that decides whether additional text 1 is chosen from the norm
        /// text file; "1" means yes, and a missing entry defaults to "0".
        /// </summary>
        static bool SelectionListInItemAddition1()
        {
            ProfileValueAccessor normFileAccess = new ProfileValueAccessor("L____VAL", "AEL_NormenVorlageVerwenden", "0");
            BoolConverter converter = new BoolConverter("1", "0");
            return converter.Parse(normFileAccess.Value);
        }

        /// <summary>
        /// Millimetres show 0 decimals, centimetres 1, and every other unit 3. For example, metres
        /// show 1.250 for 125 cm.
        /// </summary>
        static int LengthUnitDecimalPlaces(Unit lengthUnit)
        {
            int res = 3;
            if (lengthUnit == Unit.Millimeter)
                res = 0;
            if (lengthUnit == Unit.Centimeter)
                res = 1;
            return res;
        }

        /// <summary>
        /// Turns the integer unit code from the general settings into a length unit; int.Parse
        /// throws if the setting is not an integer.
        /// </summary>
        static Unit LengthUnit(StrakonPropertiesModelBuilder builder)
        {
            SettingsValueAccessor settingsValueAccessor = new SettingsValueAccessor("ALLGELE", "EINHEIT");
            return StrakonUnit.GetLengthUnit(int.Parse(settingsValueAccessor.Value));
        }

        /// <summary>
        /// Finds the configured weight unit code in the weight unit options, then resolves the unit
        /// from that option's display abbreviation. A setting that is not an integer makes
        /// int.Parse throw.
        /// </summary>
        static Unit WeightUnit()
        {
            SettingsValueAccessor settingsValueAccessor = new SettingsValueAccessor("ALLGELE", "EINHEIT_GEW");
            ListFieldOptions<int> weightOptions = PrefabItemNumberingSettingsModel.GetWeightUnits();
            int index = weightOptions.GetOptionIndexForValue(int.Parse(settingsValueAccessor.Value));
            return Unit.ByAbbreviation(weightOptions.GetValueToDisplay(index));
        }

        /// <summary>
        /// Uses the custom text defined for the variable when the lookup returns one; a null result
        /// falls back to the built-in caption.
        /// </summary>
        string CaptionByVariable(string variable, string defaultCaption)
        {
            string s = Strakon.GetCustomText(_additionalTexts, variable);
            if (s != null)
                return s;
            return defaultCaption;
        }

        /// <summary>
        /// Help text is the common help string with the variable name inserted at its placeholder.
        /// </summary>
        string CommentByVariable(string variable)
        {
            return string.Format(PrefabItemNumberingCorrectionStrings.PlstaebtHelp, variable);
        }

        void InitItemNumberFields(StrakonPropertiesModelBuilder builder)
        {
            builder.SubCategory(PrefabItemNumberingSettingsStrings.ItemNumber);
            builder.StrakonTextPenSet(out ItemNumber.TextPenSet, PrefabItemNumberingSettingsStrings.ItemNumberFont, null, PrefabItemNumberingSettingsStrings.ItemNumberPen, null,
                                                                 PrefabItemNumberingSettingsStrings.ItemNumberHeight, null, Unit.Centimeter);
            builder.NumberField(out ItemNumber.Angle, PrefabItemNumberingSettingsStrings.ItemNumberAngle, null).WithDecimalPlaces(0).WithUnit(Unit.Degree);
            builder.ListField<int>(out ItemNumber.ItemSymbol, PrefabItemNumberingSettingsStrings.ItemSymbol, null, BuiltInPartsSettingsModel.GetItemSymbols());
            builder.StrakonPenField(out ItemNumber.ItemSymbolPen, PrefabItemNumberingSettingsStrings.ItemSymbolPen);
        }

        void InitItemNumberIfCountingFactor0Fields(StrakonPropertiesModelBuilder builder)
        {
            builder.SubCategory(PrefabItemNumberingSettingsStrings.ItemNumberIfCountingFactor0);
            builder.StrakonFontField(out ItemNumberIfCountingFactor0.Font, PrefabItemNumberingSettingsStrings.ItemNumberFont, null, false, false);
            builder.StrakonPenField(out ItemNumberIfCountingFactor0.Pen, PrefabItemNumberingSettingsStrings.ItemSymbolPen);
            builder.StrakonLineTypeField(out ItemNumberIfCountingFactor0.LineType, PrefabItemNumberingSettingsStrings.ItemSymbolLineType);
        }

        /// <summary>
        /// Builds the shared options and then _additionalTexts rows, each with a show checkbox, an
        /// indented text with two action buttons and an indented font, pen and height set.
        /// </summary>
        void InitAdditionalTextFields(StrakonPropertiesModelBuilder builder)
        {
            builder.SubCategory(PrefabItemNumberingSettingsStrings.AdditionalText);
            builder.BoolField(out AdditionalText.PlaceManually, PrefabItemNumberingSettingsStrings.PlaceManually);
            builder.BoolField(out AdditionalText.PlaceInBlock, PrefabItemNumberingSettingsStrings.PlaceInBlock);
            builder.BoolField(out AdditionalText.EqualAttributesForAllTexts, PrefabItemNumberingSettingsStrings.EqualAttributesForAllTexts);
            builder.NumberField(out AdditionalText.Angle, PrefabItemNumberingSettingsStrings.Angle).WithUnit(Unit.Degree).WithDecimalPlaces(0);
            // Row numbers in captions start at 1, so i = 0 gives text 1.
            for (int i = 0; i < _additionalTexts; ++i)
            {
                ShowAdditionalTextFields t = new ShowAdditionalTextFields();
                builder.BoolField(out t.ShowAdditionalText, string.Format(PrefabItemNumberingSettingsStrings.ShowAdditionalText, i + 1));              
                // Each row gets its own action pair: one opens the text manager, the other the
                // additional element text dialog.
                ActionDescriptor[] actions = new ActionDescriptor[2]
                    {
                        new ActionDescriptor(IconId12X12.Text, new EventHandler(ShowTextManagerDialog)),
                        new ActionDescriptor(IconId12X12.Text, new EventHandler(ShowAdditionalElementTextDialog))
                    };
                builder.TextWithFavoritesAndActionsField(out t.AdditionalText, string.Format(PrefabItemNumberingSettingsStrings.AdditionalTextNumber, i + 1), 
                    null, actions, null).WithIndentation(true);
                // The tag can only be set after the builder has created the field, which is why it
                // follows the field creation; it links each action to the text field of its own
                // row.
                foreach (ActionDescriptor a in actions)
                    a.Tag = t.AdditionalText;
                builder.StrakonTextPenSet(out t.TextPenSet, PrefabItemNumberingSettingsStrings.Font, null, PrefabItemNumberingSettingsStrings.Pen, null,
                                                           PrefabItemNumberingSettingsStrings.Height, null, Unit.Centimeter);
                // Indents the parts of the pen set so they appear under the row's checkbox.
                t.TextPenSet.Font.WithIndentation(true);
                t.TextPenSet.Pen.WithIndentation(true);
                t.TextPenSet.Height.WithIndentation(true);
                AdditionalText.Texts.Add(t);
            }
        }

        /// <summary>
        /// Level uses the configured length unit and its decimal places, while the angle is always
        /// shown in degrees with two decimals.
        /// </summary>
        void InitPrefabPartRepresentationFields(StrakonPropertiesModelBuilder builder)
        {
            Unit lenUnit = LengthUnit(builder);
            int lbd = LengthUnitDecimalPlaces(lenUnit);
            builder.StrakonPenField(out PrefabPartRepresentation.Pen, PrefabItemNumberingSettingsStrings.Pen);
            builder.StrakonLineTypeField(out PrefabPartRepresentation.LineType, PrefabItemNumberingSettingsStrings.LineType);
            builder.NumberField(out PrefabPartRepresentation.Angle, PrefabItemNumberingSettingsStrings.Angle)
                .WithDecimalPlaces(2).WithUnit(Unit.Degree);
            builder.NumberField(out PrefabPartRepresentation.Level, PrefabItemNumberingSettingsStrings.Level)
                .WithUnit(lenUnit).WithDecimalPlaces(lbd);
            builder.BoolField(out PrefabPartRepresentation.StorePlacementPointAlternativeView, PrefabItemNumberingSettingsStrings.StorePlacementPointAlternativeView);
            builder.ListField<int>(out PrefabPartRepresentation.RepresentationInDrawing, PrefabItemNumberingSettingsStrings.RepresentationInDrawing, null, GetRepresentationsInDrawing());
            builder.ListField<int>(out PrefabPartRepresentation.RepresentationInCubeViewer, PrefabItemNumberingSettingsStrings.RepresentationInCubeViewer, null, GetRepresentationsInCubeViewer());
            builder.ReferencePointField(out PrefabPartRepresentation.ReferencePoint, PrefabItemNumberingSettingsStrings.ReferencePoint);
        }

        /// <summary>
        /// Values 0 to 3 are what is stored in RepresentationInDrawing; the option order matches
        /// the value order.
        /// </summary>
        ListFieldOptions<int> GetRepresentationsInDrawing()
        {
            return new ListFieldOptions<int>()
            {
                { PrefabItemNumberingSettingsStrings.Cross, null, 0 },
                { PrefabItemNumberingSettingsStrings.PlacementIsWidthHeight, null, 1 },
                { PrefabItemNumberingSettingsStrings.PlacementIsLengthWidth, null, 2 },
                { PrefabItemNumberingSettingsStrings.FlexComponent, null, 3 }
            };
        }

        /// <summary>
        /// Values 0 to 2 are stored in RepresentationInCubeViewer; the flex component option has
        /// value 2 here but 3 in the drawing list.
        /// </summary>
        ListFieldOptions<int> GetRepresentationsInCubeViewer()
        {
            return new ListFieldOptions<int>()
            {
                { PrefabItemNumberingSettingsStrings.None, null, 0 },
                { PrefabItemNumberingSettingsStrings.Replacement, null, 1 },
                { PrefabItemNumberingSettingsStrings.FlexComponent, null, 2 }
            };
        }

        /// <summary>
        /// Edits a text field's value as lines in the text manager dialog and writes them back only
        /// when that dialog returns true.
        /// </summary>
        void ShowTextManagerDialog(object sender, EventArgs e)
        {
            TextWithFavoritesAndActionsField f = sender as TextWithFavoritesAndActionsField;
            // Splits on '\n' only, so a value "a\nb" becomes ["a","b"] and an empty value becomes
            // one empty line.
            string[] lines = f.Value.Split('\n');
            if (Exports.ShowTextManagerDialog(0, ref lines, 10000))
            {
                f.Value = "";
                // Joins the lines with '\n' and adds no separator after the last one, so ["a","b"]
                // gives "a\nb" again.
                for (int i = 0; i < lines.Length; ++i)
                {
                    f.Value += lines[i];
                    if (i < lines.Length - 1)
                        f.Value += "\n";
                }
            }
        }

        /// <summary>
        /// The dialog edits a copy by reference, and the result is always written back to the
        /// field, whatever the dialog returned.
        /// </summary>
        void ShowAdditionalElementTextDialog(object sender, EventArgs e)
        {
            TextWithFavoritesAndActionsField f = sender as TextWithFavoritesAndActionsField;
            string txt = f.Value;
            Strakon.ShowAdditionalElementText(0, ref txt);
            f.Value = txt;
        }

        /// <summary>
        /// After the base update, adjusts only the enabled states whose checkbox changed, so fields
        /// keep their state when unrelated values change.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            base.UpdateModel(updateReason);
            for (int i = 0; i < AdditionalText.Texts.Count; ++i)
            {
                // A change to the shared attributes checkbox re-evaluates every row, since it
                // affects the pen sets of rows 2 to 5.
                if (AdditionalText.Texts[i].ShowAdditionalText.Changed || AdditionalText.EqualAttributesForAllTexts.Changed)
                {
                    bool show = AdditionalText.Texts[i].ShowAdditionalText.Value;
                    bool equalAttrs = AdditionalText.EqualAttributesForAllTexts.Value;
                    // The text is enabled whenever its row is shown. The pen set is enabled only
                    // for row 1 or when attributes are not shared. For example, with sharing on
                    // and row 3 shown, its text is enabled and its font, pen and height are not.
                    bool showText = show && (i == 0 || i > 0 && !equalAttrs);
                    AdditionalText.Texts[i].AdditionalText.Enabled = show;
                    AdditionalText.Texts[i].TextPenSet.SetEnabled(showText, showText, showText);
                }
            }
            if (General.StatPositionChoice.Changed)
            {
                General.StatPosition.Enabled = General.StatPositionChoice.Value;
            }
            if (General.NumberChoice.Changed)
            {
                General.Number.Enabled = General.NumberChoice.Value;
            }
            if (General.WeightChoice.Changed)
            {
                General.Weight.Enabled = General.WeightChoice.Value;
            }
            // The same profile flag as in InitGeneralFields picks which of the two additional text
            // 1 fields to enable.
            if (General.ItemAdditional1Choice.Changed)
            {
                if (SelectionListInItemAddition1())
                    General.ItemAdditional1Selection.Enabled = General.ItemAdditional1Choice.Value;
                else
                    General.ItemAdditional1.Enabled = General.ItemAdditional1Choice.Value;
            }
            if (General.ItemAdditional2Choice.Changed)
            {
                General.ItemAdditional2.Enabled = General.ItemAdditional2Choice.Value;
            }
            if (General.ItemAdditional3Choice.Changed)
            {
                General.ItemAdditional3.Enabled = General.ItemAdditional3Choice.Value;
            }
            if (General.ItemAdditional4Choice.Changed)
            {
                General.ItemAdditional4.Enabled = General.ItemAdditional4Choice.Value;
            }
            if (General.ItemAdditional5Choice.Changed)
            {
                General.ItemAdditional5.Enabled = General.ItemAdditional5Choice.Value;
            }
        }

        /// <summary>
        /// Copies every edited field into the record; called by ShowDialog only after OK.
        /// </summary>
        void FieldValuesToData(PrefabItemNumberingData data)
        {
            data.General.ItemNumber = General.ItemNumber.Value;
            data.General.Length = General.Length.Value;
            data.General.Thickness = General.Thickness.Value;
            data.General.Width = General.Width.Value;
            data.General.ItemType = General.ItemType.Value;
            data.General.TypeAdd = General.TypeAdd.Value;
            // The counting factor is stored as an integer, so a fractional entry is truncated: 2.7
            // becomes 2.
            data.General.CountingFactor = (int)General.CountingFactor.Value;
            data.General.StatPositionChoice = General.StatPositionChoice.Value;
            data.General.StatPosition = General.StatPosition.Value;
            data.General.NumberChoice = General.NumberChoice.Value;
            data.General.Number = General.Number.Value;
            data.General.WeightChoice = General.WeightChoice.Value;
            data.General.Weight = General.Weight.Value;
            data.General.ItemAdditional1Choice = General.ItemAdditional1Choice.Value;
            // Reads additional text 1 from whichever field the profile flag caused to be built.
            if (SelectionListInItemAddition1())
                data.General.ItemAdditional1 = General.ItemAdditional1Selection.Value;
            else
                data.General.ItemAdditional1 = General.ItemAdditional1.Value;
            data.General.ItemAdditional2Choice = General.ItemAdditional2Choice.Value;
            data.General.ItemAdditional2 = General.ItemAdditional2.Value;
            data.General.ItemAdditional3Choice = General.ItemAdditional3Choice.Value;
            data.General.ItemAdditional3 = General.ItemAdditional3.Value;
            data.General.ItemAdditional4Choice = General.ItemAdditional4Choice.Value;
            data.General.ItemAdditional4 = General.ItemAdditional4.Value;
            data.General.ItemAdditional5Choice = General.ItemAdditional5Choice.Value;
            data.General.ItemAdditional5 = General.ItemAdditional5.Value;
            data.AdditionalText.PlaceManually = AdditionalText.PlaceManually.Value;
            data.AdditionalText.PlaceInBlock = AdditionalText.PlaceInBlock.Value;
            data.AdditionalText.EqualAttributesForAllTexts = AdditionalText.EqualAttributesForAllTexts.Value;
            data.AdditionalText.Angle = AdditionalText.Angle.Value;
            // Relies on Texts holding five rows in creation order, matching Text1 to Text5.
            AdditionalTextFieldValuesToData(AdditionalText.Texts[0], data.AdditionalText.Text1);
            AdditionalTextFieldValuesToData(AdditionalText.Texts[1], data.AdditionalText.Text2);
            AdditionalTextFieldValuesToData(AdditionalText.Texts[2], data.AdditionalText.Text3);
            AdditionalTextFieldValuesToData(AdditionalText.Texts[3], data.AdditionalText.Text4);
            AdditionalTextFieldValuesToData(AdditionalText.Texts[4], data.AdditionalText.Text5);
            data.Representation.Pen = PrefabPartRepresentation.Pen.Value;
            data.Representation.Linetype = PrefabPartRepresentation.LineType.Value;
            data.Representation.Angle = PrefabPartRepresentation.Angle.Value;
            data.Representation.Level = PrefabPartRepresentation.Level.Value;
            data.Representation.RepresentationInDrawing = PrefabPartRepresentation.RepresentationInDrawing.Value;
            data.Representation.RepresentationInCubeViewer = PrefabPartRepresentation.RepresentationInCubeViewer.Value;
            data.Representation.ReferencePoint = PrefabPartRepresentation.ReferencePoint.Value;
        }

        /// <summary>
        /// Loads the record into the fields before the dialog opens; null strings become empty
        /// text.
        /// </summary>
        void FieldValuesFromData(PrefabItemNumberingData data)
        {
            General.ItemNumber.Value = data.General.ItemNumber ?? "";
            General.Length.Value = data.General.Length;
            General.Thickness.Value = data.General.Thickness;
            General.Width.Value = data.General.Width;
            General.ItemType.Value = data.General.ItemType;
            General.TypeAdd.Value = data.General.TypeAdd ?? "";
            General.CountingFactor.Value = data.General.CountingFactor;
            General.StatPositionChoice.Value = data.General.StatPositionChoice;
            General.StatPosition.Value = data.General.StatPosition ?? "";
            General.NumberChoice.Value = data.General.NumberChoice;
            General.Number.Value = data.General.Number ?? "";
            General.WeightChoice.Value = data.General.WeightChoice;
            General.Weight.Value = data.General.Weight;
            General.ItemAdditional1Choice.Value = data.General.ItemAdditional1Choice;
            // Writes additional text 1 into whichever field the profile flag caused to be built;
            // the flag is read again here.
            if (SelectionListInItemAddition1())
                General.ItemAdditional1Selection.Value = data.General.ItemAdditional1 ?? "";
            else
                General.ItemAdditional1.Value = data.General.ItemAdditional1 ?? "";
            General.ItemAdditional2Choice.Value = data.General.ItemAdditional2Choice;
            General.ItemAdditional2.Value = data.General.ItemAdditional2 ?? "";
            General.ItemAdditional3Choice.Value = data.General.ItemAdditional3Choice;
            General.ItemAdditional3.Value = data.General.ItemAdditional3 ?? "";
            General.ItemAdditional4Choice.Value = data.General.ItemAdditional4Choice;
            General.ItemAdditional4.Value = data.General.ItemAdditional4 ?? "";
            General.ItemAdditional5Choice.Value = data.General.ItemAdditional5Choice;
            General.ItemAdditional5.Value = data.General.ItemAdditional5 ?? "";
            AdditionalText.PlaceManually.Value = data.AdditionalText.PlaceManually;
            AdditionalText.PlaceInBlock.Value = data.AdditionalText.PlaceInBlock;
            AdditionalText.EqualAttributesForAllTexts.Value = data.AdditionalText.EqualAttributesForAllTexts;
            AdditionalText.Angle.Value = data.AdditionalText.Angle;
            AdditionalTextFieldValuesFromData(AdditionalText.Texts[0], data.AdditionalText.Text1);
            AdditionalTextFieldValuesFromData(AdditionalText.Texts[1], data.AdditionalText.Text2);
            AdditionalTextFieldValuesFromData(AdditionalText.Texts[2], data.AdditionalText.Text3);
            AdditionalTextFieldValuesFromData(AdditionalText.Texts[3], data.AdditionalText.Text4);
            AdditionalTextFieldValuesFromData(AdditionalText.Texts[4], data.AdditionalText.Text5);
            PrefabPartRepresentation.Pen.Value = data.Representation.Pen;
            PrefabPartRepresentation.LineType.Value = data.Representation.Linetype;
            PrefabPartRepresentation.Angle.Value = data.Representation.Angle;
            PrefabPartRepresentation.Level.Value = data.Representation.Level;
            PrefabPartRepresentation.RepresentationInDrawing.Value = data.Representation.RepresentationInDrawing;
            PrefabPartRepresentation.RepresentationInCubeViewer.Value = data.Representation.RepresentationInCubeViewer;
            PrefabPartRepresentation.ReferencePoint.Value = data.Representation.ReferencePoint;
        }

        /// <summary>
        /// Copies one row's text, show flag, pen, height and font index into its data entry.
        /// </summary>
        static void AdditionalTextFieldValuesToData(ShowAdditionalTextFields mytext, AdditionalTextPrefabNumberingData data)
        {
            data.Text = mytext.AdditionalText.Value;
            data.ShowText = mytext.ShowAdditionalText.Value;
            data.Pen = mytext.TextPenSet.Pen.Value;
            data.Height = mytext.TextPenSet.Height.Value;
            data.FontIndex = mytext.TextPenSet.Font.Value;
        }

        /// <summary>
        /// Loads one row from its data entry; a null text becomes an empty string.
        /// </summary>
        static void AdditionalTextFieldValuesFromData(ShowAdditionalTextFields mytext, AdditionalTextPrefabNumberingData data)
        {
            mytext.AdditionalText.Value = data.Text ?? "";
            mytext.ShowAdditionalText.Value = data.ShowText;
            mytext.TextPenSet.Pen.Value = data.Pen;
            mytext.TextPenSet.Height.Value = data.Height;
            mytext.TextPenSet.Font.Value = data.FontIndex;
        }

        /// <summary>
        /// Returns true and updates data in place only when the dialog ends with OK; on any other
        /// result the record is left as it was passed in.
        /// </summary>
        public static bool ShowDialog(PrefabItemNumberingData data)
        {
            PrefabItemNumberingCorrectionModel model = new PrefabItemNumberingCorrectionModel();
            // Values must be loaded before the dialog is shown so it opens with the record's
            // current state.
            model.FieldValuesFromData(data);
            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, PrefabItemNumberingCorrectionStrings.Title, "PrefabItemNumberingInstance", false) == DialogResult.OK)
            {
                model.FieldValuesToData(data);
                return true;
            }
            return false;
        }
    }
}
