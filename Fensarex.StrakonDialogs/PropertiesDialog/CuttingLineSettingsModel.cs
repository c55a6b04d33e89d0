/*
 * Builds a properties-dialog model for cutting-line settings, shows it in one of two modes and
 * copies the edited values back only when the user confirms. The constructor registers every field
 * through one builder, and the four nested field sets give the rest of the class named handles to
 * those fields. UpdateModel enables or disables dependent fields from the current checkbox values
 * and from the mode. ShowDialog fills the fields before display and writes them back after OK: in
 * Input mode through the nested value mapper, whose mappings pair each field with a "CUTTINGLINE"
 * key, and in Correction mode by copying to and from a caller-supplied CuttingLine object.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces.CuttingLineData;
using CuttingLineData = Fensarex.StrakonInterfaces.CuttingLineData;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Properties model whose public field groups are filled by InitFields and then read and
    /// written by UpdateModel, SetFieldValues, GetFieldValues and the value mapper.
    /// </summary>
    public class CuttingLineSettingsModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Chosen once per dialog: it selects the data source and sink in ShowDialog, the title in
        /// GetTitle, and whether UpdateModel locks the CuttingDepth checkbox.
        /// </summary>
        public enum Mode
        {
            Input,
            Correction
        }

        // Fields
        public class CuttingLineFields
        {
            public StrakonPenField Pen;
            public StrakonLineTypeField LineType;

            /// <summary>
            /// Master checkbox: UpdateModel ties the Enabled state of EndLength,
            /// ChangingDirectionLength, ChangingDirectionPen and ChangingDirectionLinetype to its
            /// value.
            /// </summary>
            public BoolField Interrupted;

            public NumberField EndLength;
            public NumberField ChangingDirectionLength;
            public StrakonPenField ChangingDirectionPen;
            public StrakonLineTypeField ChangingDirectionLinetype;
        }

        public class ViewRepresentationFields
        {
            /// <summary>
            /// Holds 1, 2 or 3, the values offered by GetViewRepresentationTypOptions.
            /// </summary>
            public ListField<int> Typ;

            public NumberField TriangleBaseLength;
            public NumberField TriangleCuttingLineDistance;
            /// <summary>
            /// Gates TriangleHatchColor, which UpdateModel enables only while this is checked.
            /// </summary>
            public BoolField TriangleDrawHatch;
            public StrakonColorField TriangleHatchColor;

            public NumberField StrokeLength;
        }

        public class CuttingDepthRepresentationFields
        {
            /// <summary>
            /// Editable in Input mode only, because UpdateModel disables it whenever the mode is
            /// Correction.
            /// </summary>
            public BoolField CuttingDepth;
            public StrakonPenField CuttingDepthPen;
            public StrakonLineTypeField CuttingDepthLinetype;
        }

        public class DescriptionFields
        {
            public TextField Label;

            /// <summary>
            /// Groups font, pen and height; the copy methods and the mapper reach each part
            /// separately as Font, Pen and Height.
            /// </summary>
            public StrakonTextPenSet TextPenSet;

            /// <summary>
            /// Holds 1 or 2, the values offered by GetDescriptionPositionOptions.
            /// </summary>
            public ListField<int> Position;
        }

        /// <summary>
        /// Set once in the constructor and never changed, so the Correction-mode lock in
        /// UpdateModel stays in force for the model's whole life.
        /// </summary>
        private Mode _mode;

        /// <summary>
        /// The group instances are created by field initializers, which run before the constructor
        /// body, so the builder calls in InitFields can assign their members through out
        /// parameters.
        /// </summary>
        public CuttingLineFields CuttingLine = new CuttingLineFields();

        public ViewRepresentationFields ViewRepresentation = new ViewRepresentationFields();

        public CuttingDepthRepresentationFields CuttingDepthRepresentation = new CuttingDepthRepresentationFields();

        public DescriptionFields Description = new DescriptionFields();


        public CuttingLineSettingsModel(Mode mode)
        {
            _mode = mode;

            // Every field member stays null until this call assigns it, so it must come before
            // SetFieldValues, GetFieldValues, UpdateModel or the mapper touch any field.
            InitFields();
        }

        public void InitFields()
        {
            // One builder is shared by all three Init methods, so categories and fields are added
            // in call order: cutting line, then view representation with its cutting-depth
            // subcategory, then description.
            var builder = new StrakonPropertiesModelBuilder(this);

            InitCuttingLineFields(builder);

            InitViewRepresentationFields(builder);

            // The cutting-depth fields have no Init method of their own;
            // InitViewRepresentationFields registers them under a subcategory.
            InitDescriptionFields(builder);
        }

        public void InitCuttingLineFields(StrakonPropertiesModelBuilder builder)
        {
            // Opens the first top-level category; the pen, line type, Interrupted checkbox and the
            // four indented fields follow it.
            builder.RootCategory(CuttingLineSettingsStrings.CuttingLine, CuttingLineSettingsStrings.CuttingLineHelp);
            builder.StrakonPenField(out CuttingLine.Pen, CuttingLineSettingsStrings.Pen, CuttingLineSettingsStrings.PenHelp);
            builder.StrakonLineTypeField(out CuttingLine.LineType, CuttingLineSettingsStrings.LineType, CuttingLineSettingsStrings.LineTypeHelp);

            builder.BoolField(out CuttingLine.Interrupted, CuttingLineSettingsStrings.Interrupted, CuttingLineSettingsStrings.InterruptedHelp);
            // Indentation shows the next four fields as dependents of Interrupted, matching the
            // Enabled rule in UpdateModel; both lengths are entered in millimeters.
            builder.NumberField(out CuttingLine.EndLength, CuttingLineSettingsStrings.StartEndLength, CuttingLineSettingsStrings.StartEndLengthHelp).WithIndentation().WithUnit(Util.Unit.Millimeter);
            builder.NumberField(out CuttingLine.ChangingDirectionLength, CuttingLineSettingsStrings.ChangingDirectionLength, CuttingLineSettingsStrings.ChangingDirectionLengthHelp).WithIndentation().WithUnit(Util.Unit.Millimeter);
            builder.StrakonPenField(out CuttingLine.ChangingDirectionPen, CuttingLineSettingsStrings.ChangingDirectionPen, CuttingLineSettingsStrings.ChangingDirectionPenHelp)
                .WithIndentation();
            builder.StrakonLineTypeField(out CuttingLine.ChangingDirectionLinetype, CuttingLineSettingsStrings.ChangingDirectionLineType, CuttingLineSettingsStrings.ChangingDirectionLineTypeHelp)
                .WithIndentation();
        }

        public void InitViewRepresentationFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(CuttingLineSettingsStrings.ViewRepresentation, CuttingLineSettingsStrings.ViewRepresentationHelp);

            // The list stores the integer of the chosen option, not its label, and that integer
            // goes to ViewingDirectionType.
            builder.ListField(out ViewRepresentation.Typ, CuttingLineSettingsStrings.Typ, CuttingLineSettingsStrings.TypHelp, GetViewRepresentationTypOptions());
            builder.NumberField(out ViewRepresentation.TriangleBaseLength, CuttingLineSettingsStrings.TriangleBase, CuttingLineSettingsStrings.TriangleBaseHelp).WithUnit(Util.Unit.Millimeter);
            builder.NumberField(out ViewRepresentation.TriangleCuttingLineDistance, CuttingLineSettingsStrings.DistanceTriangleToBase, CuttingLineSettingsStrings.DistanceTriangleToBaseHelp).WithUnit(Util.Unit.Millimeter);
            builder.BoolField(out ViewRepresentation.TriangleDrawHatch, CuttingLineSettingsStrings.TriangleHatch, CuttingLineSettingsStrings.TriangleHatchHelp);
            builder.StrakonColorField(out ViewRepresentation.TriangleHatchColor, CuttingLineSettingsStrings.Color, CuttingLineSettingsStrings.ColorHelp).WithIndentation();
            builder.NumberField(out ViewRepresentation.StrokeLength, CuttingLineSettingsStrings.DashLength, CuttingLineSettingsStrings.DashLengthHelp).WithUnit(Util.Unit.Millimeter);

            // A subcategory, not a root, so the cutting-depth fields are nested inside the
            // view-representation group.
            builder.SubCategory(CuttingLineSettingsStrings.CuttingDepthRepresentation, CuttingLineSettingsStrings.CuttingDepthRepresentationHelp);

            builder.BoolField(out CuttingDepthRepresentation.CuttingDepth, CuttingLineSettingsStrings.InputCuttingDepth, CuttingLineSettingsStrings.InputCuttingDepthHelp);
            builder.StrakonPenField(out CuttingDepthRepresentation.CuttingDepthPen, CuttingLineSettingsStrings.CuttingDepthPen, CuttingLineSettingsStrings.CuttingDepthPenHelp);
            builder.StrakonLineTypeField(out CuttingDepthRepresentation.CuttingDepthLinetype, CuttingLineSettingsStrings.CuttingDepthLineType, CuttingLineSettingsStrings.CuttingDepthLineTypeHelp);
        }

        public void InitDescriptionFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(CuttingLineSettingsStrings.Description, CuttingLineSettingsStrings.DescriptionHelp);

            //Label
            builder.TextField(out Description.Label, CuttingLineSettingsStrings.Label, CuttingLineSettingsStrings.LabelHelp);
            //Font
            //Pen
            //LabelHeight
            builder.StrakonTextPenSet(out Description.TextPenSet, CuttingLineSettingsStrings.Font, CuttingLineSettingsStrings.FontHelp, CuttingLineSettingsStrings.Pen, CuttingLineSettingsStrings.TextPenHelp,
                CuttingLineSettingsStrings.Height, CuttingLineSettingsStrings.HeightHelp,
                Util.Unit.Centimeter);
            // Last field registered; its integer options come from GetDescriptionPositionOptions.
            builder.ListField(out Description.Position, CuttingLineSettingsStrings.Position, CuttingLineSettingsStrings.PositionHelp, GetDescriptionPositionOptions());
        }

        /// <summary>
        /// Each entry holds a label, null and the stored value: Triangle is 1, Line is 2 and None
        /// is 3, and these integers are what the data object and the mapper receive.
        /// </summary>
        private static ListFieldOptions<int> GetViewRepresentationTypOptions()
        {
            return new ListFieldOptions<int>() {
                { CuttingLineSettingsStrings.Triangle, null, 1 },
                { CuttingLineSettingsStrings.Line, null, 2 },
                { CuttingLineSettingsStrings.None, null, 3 }
            };
        }

        /// <summary>
        /// Top is stored as 1 and Side as 2.
        /// </summary>
        private static ListFieldOptions<int> GetDescriptionPositionOptions()
        {
            return new ListFieldOptions<int>() {
                { CuttingLineSettingsStrings.Top, null, 1 },
                { CuttingLineSettingsStrings.Side, null, 2 }
            };
        }

        /// <summary>
        /// Runs the base update first, then recomputes the Enabled flags from the current values on
        /// every call, so unchecking Interrupted greys out its four dependents and checking it
        /// again re-enables them.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            base.UpdateModel(updateReason);

            //EndLength, ChangingDirectionLength, ChangingDirectionPen, ChangingDirectionLinetype are only enabled if the Interrupted checkbox is checked
            CuttingLine.EndLength.Enabled = CuttingLine.Interrupted.Value;
            // The same Interrupted value drives all four dependents, so they are always enabled or
            // disabled together.
            CuttingLine.ChangingDirectionLength.Enabled = CuttingLine.Interrupted.Value;
            CuttingLine.ChangingDirectionPen.Enabled = CuttingLine.Interrupted.Value;
            CuttingLine.ChangingDirectionLinetype.Enabled = CuttingLine.Interrupted.Value;

            //TriangleHatchColor is only enabled if the DrawHatch checkbox is checked
            ViewRepresentation.TriangleHatchColor.Enabled = ViewRepresentation.TriangleDrawHatch.Value;

            //CuttingDepth checkbox is disabled in correction mode
            if (_mode == Mode.Correction)
                CuttingDepthRepresentation.CuttingDepth.Enabled = false;
        }

        #region Get / Set FieldValues

        /// <summary>
        /// Used in Correction mode to load an existing cutting line into the fields before the
        /// dialog opens; data must not be null, because every property is read without a check.
        /// </summary>
        public void SetFieldValues(CuttingLineData.CuttingLine data)
        {
            //Cutting Line Field
            CuttingLine.Pen.Value = data.CuttingLinePen;
            CuttingLine.LineType.Value = data.CuttingLineLinetype;
            CuttingLine.Interrupted.Value = data.CuttingLineInterrupted;

            // Copied whatever the Interrupted value is; UpdateModel only greys these fields out
            // and never clears them.
            CuttingLine.EndLength.Value = data.EndLength;
            CuttingLine.ChangingDirectionLength.Value = data.ChangingDirectionLength;
            CuttingLine.ChangingDirectionPen.Value = data.ChangingDirectionPen;
            CuttingLine.ChangingDirectionLinetype.Value = data.ChangingDirectionLinetype;

            //ViewRepresentation
            ViewRepresentation.Typ.Value = data.ViewingDirectionType;

            ViewRepresentation.TriangleBaseLength.Value = data.TriangleBaseLength;
            ViewRepresentation.TriangleCuttingLineDistance.Value = data.TriangleCuttingLineDistance;
            ViewRepresentation.TriangleDrawHatch.Value = data.TriangleDrawHatch;
            ViewRepresentation.TriangleHatchColor.Value = data.TriangleHatchColor;

            ViewRepresentation.StrokeLength.Value = data.StrokeLength;

            // Copied in both directions even though the checkbox is locked in Correction mode, so
            // the existing value is shown and then written back unchanged.
            CuttingDepthRepresentation.CuttingDepth.Value = data.CuttingDepth;
            CuttingDepthRepresentation.CuttingDepthPen.Value = data.CuttingDepthPen;
            CuttingDepthRepresentation.CuttingDepthLinetype.Value = data.CuttingDepthLinetype; 

            //Description
            Description.Label.Value = data.Description;
            // The text pen set is filled part by part; its Font, Pen and Height members must
            // already exist, which InitFields ensures.
            Description.TextPenSet.Pen.Value = data.LabelPen;
            Description.TextPenSet.Font.Value = data.LabelFont;
            Description.TextPenSet.Height.Value = data.LabelHeight;
            Description.Position.Value = data.LabelPosition;
        }

        /// <summary>
        /// Reverse of SetFieldValues: it writes every field into the caller's object in place,
        /// including fields that are disabled.
        /// </summary>
        public void GetFieldValues(CuttingLineData.CuttingLine data)
        {
            //Cutting Line Field
            data.CuttingLinePen = CuttingLine.Pen.Value;
            data.CuttingLineLinetype = CuttingLine.LineType.Value;
            data.CuttingLineInterrupted = CuttingLine.Interrupted.Value;

            data.EndLength = CuttingLine.EndLength.Value;
            data.ChangingDirectionLength = CuttingLine.ChangingDirectionLength.Value;
            data.ChangingDirectionPen = CuttingLine.ChangingDirectionPen.Value;
            data.ChangingDirectionLinetype = CuttingLine.ChangingDirectionLinetype.Value;

            //ViewRepresentation
            data.ViewingDirectionType = ViewRepresentation.Typ.Value;

            data.TriangleBaseLength = ViewRepresentation.TriangleBaseLength.Value;
            data.TriangleCuttingLineDistance = ViewRepresentation.TriangleCuttingLineDistance.Value;
            data.TriangleDrawHatch = ViewRepresentation.TriangleDrawHatch.Value;
            data.TriangleHatchColor = ViewRepresentation.TriangleHatchColor.Value;

            data.StrokeLength = ViewRepresentation.StrokeLength.Value;

            data.CuttingDepth = CuttingDepthRepresentation.CuttingDepth.Value;
            data.CuttingDepthPen = CuttingDepthRepresentation.CuttingDepthPen.Value;
            data.CuttingDepthLinetype = CuttingDepthRepresentation.CuttingDepthLinetype.Value;
            //Description
            data.Description = Description.Label.Value;
            data.LabelPen = Description.TextPenSet.Pen.Value;
            data.LabelFont = Description.TextPenSet.Font.Value;
            data.LabelHeight = Description.TextPenSet.Height.Value;
            data.LabelPosition = Description.Position.Value;
        }

        #endregion

        /// <summary>
        /// Returns true only when the dialog ends with OK; in Input mode data is not read or
        /// written, and on any other result nothing is written back in either mode.
        /// </summary>
        public static bool ShowDialog(Mode mode, CuttingLineData.CuttingLine data)
        {
            var model = new CuttingLineSettingsModel(mode);
            // Created in both modes but used only on the Input paths below.
            var mapper = new CuttingLineSettingsValueMapper(model);

            // Input mode loads the fields through the mapper's GetValues; Correction mode copies
            // them from data.
            if (mode == Mode.Input)
                mapper.GetValues();
            else
                model.SetFieldValues(data);

            // Shows the model modally with the mode-specific title and "CuttingLineSettingsDialog"
            // as its identifier string.
            var result = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, GetTitle(mode), "CuttingLineSettingsDialog", false);

            // Any result other than OK, for example Cancel, skips the write-back and returns
            // false.
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                // Mirrors the loading branch: PutValues in Input mode, GetFieldValues into data in
                // Correction mode.
                if (mode == Mode.Input)
                    mapper.PutValues();
                else
                    model.GetFieldValues(data);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Maps each mode to its title string; a value outside the enum falls through to the
        /// default case and returns the empty string.
        /// </summary>
        public static string GetTitle(Mode mode)
        {
            var title = "";
            switch (mode)
            {
                case Mode.Input:
                    title = CuttingLineSettingsStrings.CuttingLineSetting;
                    break;
                case Mode.Correction:
                    title = CuttingLineSettingsStrings.CuttingLineCorrection;
                    break;
                default:
                    break;
            }
            return title;
        }

        /// <summary>
        /// Binds each model field to a "CUTTINGLINE" key and a conversion; ShowDialog calls its
        /// GetValues and PutValues in Input mode.
        /// </summary>
        public class CuttingLineSettingsValueMapper : StrakonValueMapper
        {
            private readonly CuttingLineSettingsModel _model;

            public CuttingLineSettingsValueMapper(CuttingLineSettingsModel model)
            {
                _model = model;
            }

            /// <summary>
            /// An iterator that yields one mapping per field with the key named like the matching
            /// CuttingLine property: pens, line types, the hatch color and the list integers use
            /// IntNumber, lengths and the label height use Number, checkboxes use BoolTo10, and the
            /// label text is passed with no conversion.
            /// </summary>
            protected override System.Collections.Generic.IEnumerable<IValueMapping> GetMappings()
            {
                // CuttingLine Fields
                yield return Mapping(_model.CuttingLine.Pen, SdbpodDat("CUTTINGLINE", "CuttingLinePen"), IntNumber);
                yield return Mapping(_model.CuttingLine.LineType, SdbpodDat("CUTTINGLINE", "CuttingLineLinetype"), IntNumber);
                // Checkbox fields, here Interrupted and below TriangleDrawHatch and CuttingDepth,
                // share the BoolTo10 conversion.
                yield return Mapping(_model.CuttingLine.Interrupted, SdbpodDat("CUTTINGLINE", "CuttingLineInterrupted"), BoolTo10);
                yield return Mapping(_model.CuttingLine.EndLength, SdbpodDat("CUTTINGLINE", "EndLength"), Number);
                yield return Mapping(_model.CuttingLine.ChangingDirectionLength, SdbpodDat("CUTTINGLINE", "ChangingDirectionLength"), Number);
                yield return Mapping(_model.CuttingLine.ChangingDirectionPen, SdbpodDat("CUTTINGLINE", "ChangingDirectionPen"), IntNumber);
                yield return Mapping(_model.CuttingLine.ChangingDirectionLinetype, SdbpodDat("CUTTINGLINE", "ChangingDirectionLinetype"), IntNumber);

                //ViewRepresentation Fields
                yield return Mapping(_model.ViewRepresentation.Typ, SdbpodDat("CUTTINGLINE", "ViewingDirectionType"), IntNumber);
                yield return Mapping(_model.ViewRepresentation.TriangleBaseLength, SdbpodDat("CUTTINGLINE", "TriangleBaseLength"), Number);
                yield return Mapping(_model.ViewRepresentation.TriangleCuttingLineDistance, SdbpodDat("CUTTINGLINE", "TriangleCuttingLineDistance"), Number);
                yield return Mapping(_model.ViewRepresentation.TriangleDrawHatch, SdbpodDat("CUTTINGLINE", "TriangleDrawHatch"), BoolTo10);
                yield return Mapping(_model.ViewRepresentation.TriangleHatchColor, SdbpodDat("CUTTINGLINE", "TriangleHatchColor"), IntNumber);
                yield return Mapping(_model.ViewRepresentation.StrokeLength, SdbpodDat("CUTTINGLINE", "StrokeLength"), Number);

                //Description
                yield return Mapping(_model.Description.Label, SdbpodDat("CUTTINGLINE", "Description"));
                // The text pen set is mapped as three separate entries, one for each part.
                yield return Mapping(_model.Description.TextPenSet.Font, SdbpodDat("CUTTINGLINE", "LabelFont"), IntNumber);
                yield return Mapping(_model.Description.TextPenSet.Pen, SdbpodDat("CUTTINGLINE", "LabelPen"), IntNumber);
                yield return Mapping(_model.Description.TextPenSet.Height, SdbpodDat("CUTTINGLINE", "LabelHeight"), Number);
                yield return Mapping(_model.Description.Position, SdbpodDat("CUTTINGLINE", "LabelPosition"), IntNumber);

                //CuttingDepthRepresentation
                yield return Mapping(_model.CuttingDepthRepresentation.CuttingDepth, SdbpodDat("CUTTINGLINE", "CuttingDepth"), BoolTo10);
                yield return Mapping(_model.CuttingDepthRepresentation.CuttingDepthPen, SdbpodDat("CUTTINGLINE", "CuttingDepthPen"), IntNumber);
                yield return Mapping(_model.CuttingDepthRepresentation.CuttingDepthLinetype, SdbpodDat("CUTTINGLINE", "CuttingDepthLinetype"), IntNumber);
            }
        }
    }
}
