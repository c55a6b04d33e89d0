/*
 * Builds the model behind the CAD/CAM settings properties dialog. InitFields creates every field
 * through a StrakonPropertiesModelBuilder and stores each one, via an out parameter, into the Data
 * or linePorperties holders, grouping the fields under root categories. ShowDialog ties the parts
 * together: it creates the model, has a CadCamSettingsValueMapper load values into the fields,
 * shows the dialog, and writes the values back only when the user confirms. UpdateModel re-derives
 * whether CopyDocs can be edited from the current Pdf and HpglFiles values.
 */
using System.Drawing;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Geometry;
using Fensarex.StrakonUtil;
namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class CadCamSettings : StrakonPropertiesModel
    {
        /// <summary>
        /// Each member is null until InitFields assigns it. What the builder receives is the order
        /// of the calls in InitFields, not the order in which these members are declared.
        /// </summary>
        public class GeneralFields
        {
            public TextWithFavoritesAndActionsField Version;

            public SynonymField LinkName;

            public TextField FileName;

            public SynonymField FlexLinkName;

            public TextField FlexFileName;

            public BoolField HpglFiles;

            public BoolField CheckExistingFile;

            public BoolField CheckHostFile;

            public StrakonOutputDeviceField Elementplan;

            public BoolField Pdf;

            public BoolField Color;

            public BoolField CopyDocs;

            public BoolField MounpartLType3;

            public BoolField NoCircle;

            public BoolField CheckMounpart;

            public BoolField CheckReforcem;

            public BoolField FlexBbox;

            public BoolField FlexMounpart;

            public BoolField FlexClassify;

            public BoolField FlexSlabdateGt999;

            public ListField<int> Rotation;

            public ListField<int> FillIn;
        }

        /// <summary>
        /// The six slots are filled by index in InitFields. CadCamSettingsValueMapper uses the same
        /// indexes, so slot 0 in one place must mean slot 0 in the other.
        /// </summary>
        public class LinePropertyFields
        {
            public StrakonPenField[] Pens = new StrakonPenField[6];
        }

        public GeneralFields Data = new GeneralFields();

        public LinePropertyFields linePorperties = new LinePropertyFields();

        /// <summary>
        /// Fields are built right away because the mapper and UpdateModel dereference them without
        /// null checks, so an instance that skipped InitFields would throw NullReferenceException.
        /// </summary>
        public CadCamSettings()
        {
            InitFields();
        }

        private void InitFields()
        {
            // The builder gets this model, so the fields it creates belong to this instance. Each
            // RootCategory call is followed by the field calls listed after it, until the next
            // RootCategory call.
            StrakonPropertiesModelBuilder strakonPropertiesModelBuilder = new StrakonPropertiesModelBuilder(this);
            strakonPropertiesModelBuilder.RootCategory(CadCamSettingsStrings.General, CadCamSettingsStrings.GeneralHelp);
            strakonPropertiesModelBuilder.TextWithFavoritesAndActionsField(out Data.Version, CadCamSettingsStrings.Version, CadCamSettingsStrings.VersionHelp, new ActionDescriptor[1], GetUnitechnikVersions());
            strakonPropertiesModelBuilder.BoolField(out Data.CheckExistingFile, CadCamSettingsStrings.CheckExistingFile, CadCamSettingsStrings.CheckExistingFileHelp);
            strakonPropertiesModelBuilder.BoolField(out Data.CheckHostFile, CadCamSettingsStrings.CheckHostFile, CadCamSettingsStrings.CheckHostFileHelp);
            strakonPropertiesModelBuilder.BoolField(out Data.HpglFiles, CadCamSettingsStrings.HpglFiles, CadCamSettingsStrings.HpglFilesHelp);
            // Elementplan starts out with StrakonOutputDevice.Pdf passed to the builder and is
            // indented. Color gets the same indentation below.
            strakonPropertiesModelBuilder.StrakonOutputDeviceField(out Data.Elementplan, CadCamSettingsStrings.Elementplan, CadCamSettingsStrings.ElementplanHelp, StrakonOutputDevice.Pdf).WithIndentation(true);
            strakonPropertiesModelBuilder.BoolField(out Data.Pdf, CadCamSettingsStrings.Pdf, CadCamSettingsStrings.PdfHelp);
            strakonPropertiesModelBuilder.BoolField(out Data.Color, CadCamSettingsStrings.Color, CadCamSettingsStrings.ColorHelp).WithIndentation(true);
            strakonPropertiesModelBuilder.BoolField(out Data.CopyDocs, CadCamSettingsStrings.CopyDocs, CadCamSettingsStrings.CopyDocsHelp);
            strakonPropertiesModelBuilder.RootCategory(CadCamSettingsStrings.UniMan, CadCamSettingsStrings.UniMan);
            // LinkName and FlexLinkName use the same label and help strings and differ only in the
            // last argument. The same pattern applies to FileName and FlexFileName, which share a
            // label but have different help text.
            strakonPropertiesModelBuilder.SynonymField(out Data.LinkName, CadCamSettingsStrings.LinkName, CadCamSettingsStrings.LinkNameHelp, "unitech_man");
            strakonPropertiesModelBuilder.TextField(out Data.FileName, CadCamSettingsStrings.FileName, CadCamSettingsStrings.FileNameHelp);
            strakonPropertiesModelBuilder.BoolField(out Data.NoCircle, CadCamSettingsStrings.NoCircle, CadCamSettingsStrings.NoCircleHelp);
            strakonPropertiesModelBuilder.BoolField(out Data.MounpartLType3, CadCamSettingsStrings.MounpartLType3, CadCamSettingsStrings.MounpartLType3Help);
            strakonPropertiesModelBuilder.BoolField(out Data.CheckMounpart, CadCamSettingsStrings.CheckMounpart, CadCamSettingsStrings.CheckMounpartHelp);
            strakonPropertiesModelBuilder.BoolField(out Data.CheckReforcem, CadCamSettingsStrings.CheckReforcem, CadCamSettingsStrings.CheckReforcemHelp);
            strakonPropertiesModelBuilder.RootCategory(CadCamSettingsStrings.UniFlex, CadCamSettingsStrings.UniFlex);
            strakonPropertiesModelBuilder.SynonymField(out Data.FlexLinkName, CadCamSettingsStrings.LinkName, CadCamSettingsStrings.LinkNameHelp, "unitech_element3d");
            strakonPropertiesModelBuilder.TextField(out Data.FlexFileName, CadCamSettingsStrings.FileName, CadCamSettingsStrings.FlexFileNameHelp);
            strakonPropertiesModelBuilder.BoolField(out Data.FlexBbox, CadCamSettingsStrings.FlexBbox, CadCamSettingsStrings.FlexBboxHelp);
            strakonPropertiesModelBuilder.BoolField(out Data.FlexSlabdateGt999, CadCamSettingsStrings.FlexSlabdateGt999, CadCamSettingsStrings.FlexSlabdateGt999Help);
            strakonPropertiesModelBuilder.BoolField(out Data.FlexMounpart, CadCamSettingsStrings.FlexMounpart, CadCamSettingsStrings.FlexMounpartHelp);
            strakonPropertiesModelBuilder.BoolField(out Data.FlexClassify, CadCamSettingsStrings.FlexClassify, CadCamSettingsStrings.FlexClassifyHelp);
            // The int values of these options are what IntNumber converts in the mapper, so
            // changing an option value changes what gets stored.
            strakonPropertiesModelBuilder.ListField(out Data.FillIn, CadCamSettingsStrings.FillIn, CadCamSettingsStrings.FillInHelp, GetFillIn());
            strakonPropertiesModelBuilder.ListField(out Data.Rotation, CadCamSettingsStrings.Rotation, CadCamSettingsStrings.RotationHelp, GetRotation());
            strakonPropertiesModelBuilder.RootCategory(CadCamSettingsStrings.LineAttribs, CadCamSettingsStrings.LineAttribsHelp);
            // The pen labels String1 to String6 match the array positions 0 to 5.
            strakonPropertiesModelBuilder.StrakonPenField(out linePorperties.Pens[0], CadCamSettingsStrings.String1, CadCamSettingsStrings.String1Help);
            strakonPropertiesModelBuilder.StrakonPenField(out linePorperties.Pens[1], CadCamSettingsStrings.String2, CadCamSettingsStrings.String2Help);
            strakonPropertiesModelBuilder.StrakonPenField(out linePorperties.Pens[2], CadCamSettingsStrings.String3, CadCamSettingsStrings.String3Help);
            strakonPropertiesModelBuilder.StrakonPenField(out linePorperties.Pens[3], CadCamSettingsStrings.String4, CadCamSettingsStrings.String4Help);
            strakonPropertiesModelBuilder.StrakonPenField(out linePorperties.Pens[4], CadCamSettingsStrings.String5, CadCamSettingsStrings.String5Help);
            strakonPropertiesModelBuilder.StrakonPenField(out linePorperties.Pens[5], CadCamSettingsStrings.String6, CadCamSettingsStrings.String6Help);
        }

        /// <summary>
        /// Each option uses the same string for its text and its value, so the value that gets
        /// stored is exactly the text the user sees.
        /// </summary>
        public static ListFieldOptions<string> GetUnitechnikVersions()
        {
            ListFieldOptions<string> obj = new ListFieldOptions<string>
            {
                new ListFieldOption<string>("3.2", null, "3.2"),
                new ListFieldOption<string>("3.3", null, "3.3"),
                new ListFieldOption<string>("4", null, "4"),
                new ListFieldOption<string>("5", null, "5"),
                new ListFieldOption<string>("5.1", null, "5.1"),
                new ListFieldOption<string>("5.2", null, "5.2"),
                new ListFieldOption<string>("6", null, "6")
            };
            return obj;
        }

        /// <summary>
        /// Options are numbered in sequence, with 0 for Request. The mapper's default of "0"
        /// therefore starts the field at Request when nothing is stored.
        /// </summary>
        private static ListFieldOptions<int> GetFillIn()
        {
            return new ListFieldOptions<int>
            {
                { CadCamSettingsStrings.Request, null, 0 },
                { CadCamSettingsStrings.Top, null, 1 },
                { CadCamSettingsStrings.Bottom, null, 2 },
                { CadCamSettingsStrings.Front, null, 3 },
                { CadCamSettingsStrings.Back, null, 4 },
                { CadCamSettingsStrings.Left, null, 5 },
                { CadCamSettingsStrings.Right, null, 6 },
                { CadCamSettingsStrings.Cube, null, 7 }
            };
        }

        /// <summary>
        /// The stored values are positions, not degrees: choosing "90°" stores 1 and "-90°" stores
        /// 2. Request is -1, which matches the mapper's default of "-1".
        /// </summary>
        private static ListFieldOptions<int> GetRotation()
        {
            return new ListFieldOptions<int>
            {
                { CadCamSettingsStrings.Request, null, -1 },
                { "0°", null, 0 },
                { "90°", null, 1 },
                { "-90°", null, 2 }
            };
        }

        /// <summary>
        /// The base update runs first, and then the rule for CopyDocs is re-evaluated on every
        /// update. For example, with Pdf false and HpglFiles true, CopyDocs is enabled, and when
        /// both are false it is disabled. Only Enabled changes here; the CopyDocs Value is left as
        /// it is.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            base.UpdateModel(updateReason);
            Data.CopyDocs.Enabled = Data.Pdf.Value || Data.HpglFiles.Value;
        }

        /// <summary>
        /// Returns true only when the dialog result is OK. On any other result PutValues is not
        /// called, so nothing is written.
        /// </summary>
        public static bool ShowDialog()
        {
            CadCamSettings cadCamSettings = new CadCamSettings();
            // The mapper and the dialog share the same model instance. That is why the edits made
            // in the dialog are the values PutValues later reads.
            CadCamSettingsValueMapper cadCamSettingsValueMapper = new CadCamSettingsValueMapper(cadCamSettings);
            // GetValues runs before the dialog opens, so the fields show the loaded values and not
            // empty ones.
            cadCamSettingsValueMapper.GetValues();
            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, cadCamSettings, Strings.CadCamSettingsDialog, "CadCamSettingsDialog") == System.Windows.Forms.DialogResult.OK)
            {
                cadCamSettingsValueMapper.PutValues();
                return true;
            }
            return false;
        }
    }
}
