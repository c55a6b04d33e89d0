/*
 * Builds the model behind the PDF export settings dialog, covering three groups of fields: general
 * options, document description and page margins. The constructor creates every field through a
 * builder, which hands each one back into the public field groups. ShowDialog copies a
 * PDFProperties object into those fields, shows the dialog, and on OK copies the edited values
 * back into the same object. While the dialog is open, UpdateModel enables or disables dependent
 * fields whenever their controlling checkbox changes.
 */
using Fensarex.Util;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonInterfaces;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Strakon model for defining PDF properties.
    /// </summary>
   public class PdfPropertiesModel : StrakonPropertiesModel
    {
        // Fields
        public GeneralFields General = new GeneralFields();
        public MarginFields Margin = new MarginFields();
        public DocumentPropertiesFields DocumentProperties = new DocumentPropertiesFields();


        /// <summary>
        /// Fields are created here, so the field groups are usable as soon as construction returns.
        /// </summary>
        public PdfPropertiesModel()
		{
            InitFields();
        }

        private void InitFields()
        {
            // Each builder call creates a field and assigns it through its out parameter. The
            // categories and fields are declared in the order they are called here.
            var modelBuilder = new StrakonPropertiesModelBuilder(this);

            modelBuilder.RootCategory(PdfPropertiesStrings.GeneralSettings, null);

            modelBuilder.BoolField(out General.PdfA1b, PdfPropertiesStrings.PdfA1b, PdfPropertiesStrings.PdfA1bHelp);
            modelBuilder.BoolField(out General.TakeOverLayers, PdfPropertiesStrings.TakeOverLayers, PdfPropertiesStrings.TakeOverLayersHelp);
            modelBuilder.ListField(out General.RotationAngle, PdfPropertiesStrings.RotationAngle, PdfPropertiesStrings.RotationAngleHelp, GetRotationAngles());

            modelBuilder.RootCategory(PdfPropertiesStrings.DocumentProperties, null);

            modelBuilder.SubCategory(PdfPropertiesStrings.Description, null);
            modelBuilder.TextField(out DocumentProperties.Title, PdfPropertiesStrings.Title, PdfPropertiesStrings.TitleHelp);
            modelBuilder.TextField(out DocumentProperties.Author, PdfPropertiesStrings.Author, PdfPropertiesStrings.AuthorHelp);
            modelBuilder.TextField(out DocumentProperties.Topic, PdfPropertiesStrings.Topic, PdfPropertiesStrings.TopicHelp);
            modelBuilder.TextField(out DocumentProperties.Keywords, PdfPropertiesStrings.Keywords, PdfPropertiesStrings.KeywordsHelp);

            modelBuilder.RootCategory(PdfPropertiesStrings.ListMargins, null);

            modelBuilder.BoolField(out Margin.Use, PdfPropertiesStrings.SideMargins, PdfPropertiesStrings.SideMarginsHelp);
            // Margins are in millimetres, with a lower bound of 5 and no practical upper bound.
            modelBuilder.NumberField(out Margin.Top, PdfPropertiesStrings.Top, PdfPropertiesStrings.TopHelp)
                .WithUnit(Unit.Millimeter).WithRange(5, double.MaxValue).WithIndentation();
            modelBuilder.NumberField(out Margin.Bottom, PdfPropertiesStrings.Bottom, PdfPropertiesStrings.BottomHelp)
                .WithUnit(Unit.Millimeter).WithRange(5, double.MaxValue).WithIndentation();
            modelBuilder.NumberField(out Margin.Left, PdfPropertiesStrings.Left, PdfPropertiesStrings.LeftHelp)
                .WithUnit(Unit.Millimeter).WithRange(5, double.MaxValue).WithIndentation();
            modelBuilder.NumberField(out Margin.Right, PdfPropertiesStrings.Right, PdfPropertiesStrings.RightHelp)
                .WithUnit(Unit.Millimeter).WithRange(5, double.MaxValue).WithIndentation();

        }

        /// <summary>
        /// Each entry is label, null, value, so the list offers only 0, 90 and -90 degrees.
        /// </summary>
        private ListFieldOptions<int> GetRotationAngles()
        {
            return new ListFieldOptions<int>
            {
                { "0", null, 0},
                { "90", null, 90},
                { "-90", null, -90},
            };
        }

        /// <summary>
        /// Update the model when any field changes
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            // The base update runs first, before this model adjusts enabled states.
            base.UpdateModel(updateReason);

            // Layer take-over is enabled only while PDF/A-1b is off. For example, ticking PdfA1b
            // sets Value to true, which disables TakeOverLayers.
            if (General.PdfA1b.Changed)
            {
                General.TakeOverLayers.Enabled = !General.PdfA1b.Value;
            }
            // The four margin fields are editable only while the Use checkbox is ticked, and they
            // follow it together.
            if (Margin.Use.Changed)
            {
                Margin.Left.Enabled = Margin.Use.Value;
                Margin.Right.Enabled = Margin.Use.Value;
                Margin.Top.Enabled = Margin.Use.Value;
                Margin.Bottom.Enabled = Margin.Use.Value;
            }
        }


        // Get and set the PDF property field values
        private void SetFieldValues(PDFProperties pdfProperties)
        {
            General.PdfA1b.Value = pdfProperties.PdfA1b;
            General.TakeOverLayers.Value = pdfProperties.TakeOverLayers;
            General.RotationAngle.Value = pdfProperties.RotationAngle;
            Margin.Use.Value = pdfProperties.UseMargins;
            Margin.Top.Value = pdfProperties.MarginTop;
            Margin.Bottom.Value = pdfProperties.MarginBottom;
            Margin.Left.Value = pdfProperties.MarginLeft;
            Margin.Right.Value = pdfProperties.MarginRight;
            DocumentProperties.Title.Value = pdfProperties.Title;
            DocumentProperties.Author.Value = pdfProperties.Author;
            // The dialog's Topic field corresponds to the Subject property.
            DocumentProperties.Topic.Value = pdfProperties.Subject;
            DocumentProperties.Keywords.Value = pdfProperties.Keywords;
        }

        /// <summary>
        /// This is the reverse of SetFieldValues, writing the dialog values into the caller's
        /// object.
        /// </summary>
        private void GetFieldValues(PDFProperties pdfProperties)
        {
            pdfProperties.PdfA1b = General.PdfA1b.Value;
            pdfProperties.TakeOverLayers = General.TakeOverLayers.Value;
            pdfProperties.RotationAngle = General.RotationAngle.Value;
            pdfProperties.UseMargins = Margin.Use.Value;
            // The casts truncate toward zero, so a margin of 12.7 mm is stored as 12.
            pdfProperties.MarginTop = (int)Margin.Top.Value;
            pdfProperties.MarginBottom = (int)Margin.Bottom.Value;
            pdfProperties.MarginLeft = (int)Margin.Left.Value;
            pdfProperties.MarginRight = (int)Margin.Right.Value;
            pdfProperties.Title = DocumentProperties.Title.Value;
            pdfProperties.Author = DocumentProperties.Author.Value;
            pdfProperties.Subject = DocumentProperties.Topic.Value;
            pdfProperties.Keywords = DocumentProperties.Keywords.Value;
        }

        /// <summary>
        /// Returns 1 on OK, 999 on Cancel and 0 for any other dialog result. The passed object is
        /// modified only on OK.
        /// </summary>
        public static int ShowDialog(PDFProperties pdfProperties)
        {
            PdfPropertiesModel pdfPropertiesModel = new PdfPropertiesModel();
            // Values must be loaded after construction, because the fields exist only once
            // InitFields has run.
            pdfPropertiesModel.SetFieldValues(pdfProperties);
            DialogResult result = StrakonPropertiesDialog.ShowDialog(
                    PropertiesDialogStyle.Pure, pdfPropertiesModel,
                    PdfPropertiesStrings.PdfExportSettings, "PdfProperties", false);

            if (result == DialogResult.OK)
            {
                pdfPropertiesModel.GetFieldValues(pdfProperties);
                return 1;
            }
            else if (result == DialogResult.Cancel)
                return 999;
            else
                return 0;
        }

        /// <summary>
        /// These holder classes only carry field references. Their members stay null until
        /// InitFields fills them through the builder.
        /// </summary>
        public class GeneralFields
        {
            public BoolField PdfA1b;
            public BoolField TakeOverLayers;
            public ListField<int> RotationAngle;
        }

        public class MarginFields
        {
            public BoolField Use;
            public NumberField Top;
            public NumberField Bottom;
            public NumberField Left;
            public NumberField Right;
        }

        public class DocumentPropertiesFields
        {
            public TextField Title;
            public TextField Author;
            public TextField Topic;
            public TextField Keywords;
        }
    }
}
