/*
 * Builds a properties dialog for toolbar settings: a general category with a large-icon switch and
 * a column count from 1 to 5, and a favourites category with five .tlb file fields. ShowDialog is
 * the entry point. It creates the model, whose constructor resolves the folder searched for .tlb
 * files and builds the fields. It then copies the caller's two general values in and lets the
 * nested value mapper load the five file fields. Only if the dialog closes with OK are the general
 * values copied back to the caller and the file fields written out by the mapper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.CodeDom.Compiler;
using System.Windows.Forms;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class ToolbarConfigSettingsModel : StrakonPropertiesModel
    {

        /// <summary>
        /// Folder searched for .tlb favourites and used by the mapper to root relative file names;
        /// empty until the constructor fills it.
        /// </summary>
        string path = string.Empty;
        public ToolbarConfigSettingsModel()
        {
            // The path must be resolved before InitFields, because building the favourite fields
            // scans this folder through GetTlbFavoritsFiles.
            Strakon.GetSystemPath(true, "uilei.dat", "", out path);
            InitFields();
        }
        // categories
        public class GeneralSettingsFields
        {
            /// <summary>
            /// Both fields are created by InitFields through out parameters, so they stay null
            /// until the constructor has run.
            /// </summary>
            public BoolField UseLargeIcons;
            public ListField<int> NumColumns;
        }
        /// <summary>
        /// One instance per toolbar button; the five instances differ only in the label, help text,
        /// open-file callback and mapping key they are given.
        /// </summary>
        public class FavouriteField
        {
            public TextWithFavoritesAndActionsField FileName;
        }
        private GeneralSettingsFields GeneralSettings = new GeneralSettingsFields();
        private FavouriteField Favourite1 = new FavouriteField();
        private FavouriteField Favourite2 = new FavouriteField();
        private FavouriteField Favourite3 = new FavouriteField();
        private FavouriteField Favourite4 = new FavouriteField();
        private FavouriteField Favourite5 = new FavouriteField();


        private void InitFields()
        {
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);

            builder.RootCategory(ToolbarConfigSettingsStrings.GeneralSettings);
            builder.BoolField(out GeneralSettings.UseLargeIcons, 
                ToolbarConfigSettingsStrings.UseLargeIcons,
                ToolbarConfigSettingsStrings.UseLargeIconsHelp);
            builder.ListField<int>(out GeneralSettings.NumColumns,
                ToolbarConfigSettingsStrings.NumColumns,
                ToolbarConfigSettingsStrings.NumColumnsHelp, 
                GetNumColumns());


            builder.RootCategory(ToolbarConfigSettingsStrings.Favourites);
            // Each favourite field gets its own open-file action and its own call to
            // GetTlbFavoritsFiles, so the folder is scanned once per field while the model is
            // built.
            builder.TextWithFavoritesAndActionsField(out Favourite1.FileName, 
                ToolbarConfigSettingsStrings.ToolbarForButton1,
                ToolbarConfigSettingsStrings.ToolbarForButton1Help,
                new ActionDescriptor(Fensarex.Imagery.IconId12X12.openfile, new Action(RunOpenFileDialog1)),
                GetTlbFavoritsFiles());
            builder.TextWithFavoritesAndActionsField(out Favourite2.FileName,
                ToolbarConfigSettingsStrings.ToolbarForButton2,
                ToolbarConfigSettingsStrings.ToolbarForButton2Help,
                new ActionDescriptor(Fensarex.Imagery.IconId12X12.openfile, new Action(RunOpenFileDialog2)),
                GetTlbFavoritsFiles());
            builder.TextWithFavoritesAndActionsField(out Favourite3.FileName,
                ToolbarConfigSettingsStrings.ToolbarForButton3,
                ToolbarConfigSettingsStrings.ToolbarForButton3Help,
                new ActionDescriptor(Fensarex.Imagery.IconId12X12.openfile, new Action(RunOpenFileDialog3)),
                GetTlbFavoritsFiles());
            builder.TextWithFavoritesAndActionsField(out Favourite4.FileName,
                ToolbarConfigSettingsStrings.ToolbarForButton4,
                ToolbarConfigSettingsStrings.ToolbarForButton4Help,
                new ActionDescriptor(Fensarex.Imagery.IconId12X12.openfile, new Action(RunOpenFileDialog4)),
                GetTlbFavoritsFiles());
            builder.TextWithFavoritesAndActionsField(out Favourite5.FileName,
                ToolbarConfigSettingsStrings.ToolbarForButton5,
                ToolbarConfigSettingsStrings.ToolbarForButton5Help,
                new ActionDescriptor(Fensarex.Imagery.IconId12X12.openfile, new Action(RunOpenFileDialog5)),
                GetTlbFavoritsFiles());

        }

        /// <summary>
        /// Offers column counts 1 to 5; each option's label is the number as text and its value the
        /// number itself, e.g. label "3" carries the value 3.
        /// </summary>
        private ListFieldOptions<int> GetNumColumns()
        {
            ListFieldOptions<int> options = new ListFieldOptions<int>();
            for (int i = 1; i <= 5; i++)
            {
                options.Add(i.ToString(), null, i);
            }
            return options;
        }

        /// <summary>
        /// Loads the caller's values into the general fields, so it needs InitFields to have
        /// created them first.
        /// </summary>
        private void SetFieldValues(
                bool useLargeIcons,
                int numColumns
            )
        {
            GeneralSettings.UseLargeIcons.Value = useLargeIcons;
            GeneralSettings.NumColumns.Value = numColumns;
        }

        /// <summary>
        /// Reads the general fields back; ShowDialog calls this only after the dialog returned OK.
        /// </summary>
        private void GetFieldValues(
                out bool useLargeIcons,
                out int numColumns
            )
        {
            useLargeIcons = GeneralSettings.UseLargeIcons.Value;
            numColumns = GeneralSettings.NumColumns.Value;
        }
        /// <summary>
        /// Parameterless wrappers so that each button's open-file action can be passed as an Action
        /// bound to its own favourite field.
        /// </summary>
        public void RunOpenFileDialog1()
        {
            RunOpenfileDialogAbstract(Favourite1);
        }
        public void RunOpenFileDialog2()
        {
            RunOpenfileDialogAbstract(Favourite2);
        }
        public void RunOpenFileDialog3()
        {
            RunOpenfileDialogAbstract(Favourite3);
        }
        public void RunOpenFileDialog4()
        {
            RunOpenfileDialogAbstract(Favourite4);
        }
        public void RunOpenFileDialog5()
        {
            RunOpenfileDialogAbstract(Favourite5);
        }
        /// <summary>
        /// Opens a file dialog filtered to *.tlb, starting from the field's current value, and
        /// stores the chosen name only when the dialog reports success, so cancelling leaves the
        /// field unchanged.
        /// </summary>
        private void RunOpenfileDialogAbstract(FavouriteField favourite)
        {
            // Show the Dialog.
            string filter =string.Format("{0} (*.tlb)|*.tlb",ToolbarConfigSettingsStrings.Filter);
            string fn = favourite.FileName.Value;
            if (FileDialogUtils.ShowOpenFileDialog(
                ToolbarConfigSettingsStrings.AssignTlbFile, ref fn, filter))
            {
                favourite.FileName.Value = fn;
            }        
        }
        /// <summary>
        /// Returns true when the dialog ends with OK; the two ref arguments are then overwritten
        /// with the edited values.
        /// </summary>
        public static bool ShowDialog(
                ref bool useLargeIcons,
                ref int numColumns
            )
        {
            ToolbarConfigSettingsModel model = new ToolbarConfigSettingsModel();

            model.SetFieldValues(               
                useLargeIcons,
                numColumns
            );

            // GetValues runs before the dialog is shown, so the favourite fields hold their stored
            // values when the user first sees them.
            ToolbarConfigSettingsValueMapper mapper = new ToolbarConfigSettingsValueMapper(model);
            mapper.GetValues();

            if (StrakonPropertiesDialog.ShowDialog(
                    PropertiesDialogStyle.Pure,
                    model,
                    ToolbarConfigSettingsStrings.ToolbarSettings,
                    "ToolbarConfigSettings",
                    false) == DialogResult.OK)
            {
                model.GetFieldValues(
                    out useLargeIcons,
                    out numColumns
                );
                // Writing through the mapper happens only on OK, after the general values have
                // been read back.
                mapper.PutValues();

                return true;
            }
            // On any other result the ref arguments keep the values the caller passed in, and
            // nothing is written through the mapper.
            return false;
        }
        /// <summary>
        /// Lists the .tlb files directly inside path, without subfolders, as options whose label
        /// and value are both the bare file name, e.g. a file &lt;path&gt;\tools.tlb gives
        /// "tools.tlb". Directory.GetFiles throws if path is empty or the folder does not exist.
        /// </summary>
        public ListFieldOptions<string> GetTlbFavoritsFiles()
        {
            string[] fileList = Directory.GetFiles(path, "*.tlb", SearchOption.TopDirectoryOnly);
            ListFieldOptions<string> files = new ListFieldOptions<string>();

            foreach (string f in fileList)
            {
                string fileName = Path.GetFileName(f);
                files.Add(fileName, null,fileName);
            }
            return files;
        }
        /// <summary>
        /// Nested inside the model so it can reach the model's private favourite fields and path.
        /// </summary>
        public class ToolbarConfigSettingsValueMapper : StrakonValueMapper
        {
            private readonly ToolbarConfigSettingsModel _model;
            public ToolbarConfigSettingsValueMapper(ToolbarConfigSettingsModel model)
            {
                _model = model;
            }
            /// <summary>
            /// An iterator, so the body runs only as the mappings are enumerated, and relative
            /// names are rooted at that point, once per enumeration. Each mapping links a favourite
            /// field to the CHR__VAL entry Tlb_File_1 to Tlb_File_5. Each defaults to
            /// leisten\standard.tlb under Config.StrakonDirectory and is formatted as a quoted
            /// string.
            /// </summary>
            protected override IEnumerable<IValueMapping> GetMappings()
            {
                // A bare name picked from the favourites list, such as tools.tlb, becomes the full
                // form of path joined with that name; null values and already rooted paths are
                // left as they are.
                if(_model.Favourite1.FileName.Value != null)
                { 
                if (!Path.IsPathRooted(_model.Favourite1.FileName.Value))
                {
                    _model.Favourite1.FileName.Value = Path.Combine(Path.GetFullPath(_model.path), _model.Favourite1.FileName.Value);
                }
                }

                yield return Mapping(_model.Favourite1.FileName, 
                    StrasysVor("CHR__VAL", "Tlb_File_1",
                    Path.Combine(Config.StrakonDirectory, "leisten\\standard.tlb")), QuotedString);
                // Same rooting as for button 1, repeated before each of the remaining mappings.
                if (_model.Favourite2.FileName.Value != null)
                {
                    if (!Path.IsPathRooted(_model.Favourite2.FileName.Value))
                    {
                        _model.Favourite2.FileName.Value = Path.Combine(Path.GetFullPath(_model.path), _model.Favourite2.FileName.Value);
                    }
                }
                yield return Mapping(_model.Favourite2.FileName, 
                    StrasysVor("CHR__VAL", "Tlb_File_2",
                    Path.Combine(Config.StrakonDirectory, "leisten\\standard.tlb")), QuotedString);
                if (_model.Favourite3.FileName.Value != null)
                {
                    if (!Path.IsPathRooted(_model.Favourite3.FileName.Value))
                    {
                        _model.Favourite3.FileName.Value = Path.Combine(Path.GetFullPath(_model.path), _model.Favourite3.FileName.Value);
                    }
                }
                yield return Mapping(_model.Favourite3.FileName, 
                    StrasysVor("CHR__VAL", "Tlb_File_3",
                    Path.Combine(Config.StrakonDirectory, "leisten\\standard.tlb")), QuotedString);
                if (_model.Favourite4.FileName.Value != null)
                {
                    if (!Path.IsPathRooted(_model.Favourite4.FileName.Value))
                    {
                        _model.Favourite4.FileName.Value = Path.Combine(Path.GetFullPath(_model.path), _model.Favourite4.FileName.Value);
                    }
                }
                yield return Mapping(_model.Favourite4.FileName, 
                    StrasysVor("CHR__VAL", "Tlb_File_4",
                    Path.Combine(Config.StrakonDirectory, "leisten\\standard.tlb")), QuotedString);
                if (_model.Favourite5.FileName.Value != null)
                {
                    if (!Path.IsPathRooted(_model.Favourite5.FileName.Value))
                    {
                        _model.Favourite5.FileName.Value = Path.Combine(Path.GetFullPath(_model.path), _model.Favourite5.FileName.Value);
                    }
                }
                yield return Mapping(_model.Favourite5.FileName, 
                    StrasysVor("CHR__VAL", "Tlb_File_5",
                    Path.Combine(Config.StrakonDirectory, "leisten\\standard.tlb")), QuotedString);
            }
        }
    }
}
