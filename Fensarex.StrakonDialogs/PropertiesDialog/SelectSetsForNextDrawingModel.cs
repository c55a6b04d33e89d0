/*
 * Shows a properties dialog for choosing the preset, rebar and layer sets for the next new
 * drawing, and the set of drawings to be read. The model builds list fields whose options come
 * from set files in system folders. ShowDialog has the nested value mapper fill the fields before
 * the dialog opens, and writes them back only on OK. An empty stored set name means "from last
 * drawing". The mapper turns it into the 1/0 choice fields on load and back into an empty name on
 * save. UpdateModel disables a set list while its choice is 1.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonUtil;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class SelectSetsForNextDrawingModel : StrakonPropertiesModel
    {
        /// <summary>
        /// The two int fields are 1/0 choices from GetSelection. They are not mapped; their values
        /// are derived from whether the matching string field is empty.
        /// </summary>
        public class NewDrawingsFields
        {
            public ListField<int> PresetsForNewDrawing;
            public ListField<string> SettingsFromSet;
            public ListField<string> RebarAdministrationFromSet;
            public ListField<int> LayerAdministrationForNewDrawing;
            public ListField<string> LayerAdministrationFromSet;
        }

        public class DrawingsToBeReadFields
        {
            public ListField<string> ReferenceSet;
        }

        /// <summary>
        /// Links the model's string fields to the entries from GetMappings and converts between the
        /// empty-name convention and the choice fields.
        /// </summary>
        public class SelectSetsForNextDrawingValueMapper : StrakonValueMapper
        {
            private readonly SelectSetsForNextDrawingModel _model;

            public SelectSetsForNextDrawingValueMapper(SelectSetsForNextDrawingModel model)
            {
                _model = model;
            }

            /// <summary>
            /// When a choice is 1, the matching set name is blanked before base.PutValues runs, so
            /// the next GetValues sees an empty name and restores the choice to 1.
            /// </summary>
            public override void PutValues()
            {
                if (_model.NewDrawings.PresetsForNewDrawing.Value == 1)
                {
                    _model.NewDrawings.SettingsFromSet.Value = "";
                }

                if (_model.NewDrawings.LayerAdministrationForNewDrawing.Value == 1)
                {
                    _model.NewDrawings.LayerAdministrationFromSet.Value = "";
                }

                base.PutValues();
            }

            /// <summary>
            /// base.GetValues runs first so the checks below see the loaded names. An empty name
            /// sets the choice to 1 and replaces the name with the first option, so the disabled
            /// list still shows a real entry; any other name sets the choice to 0. Example: stored
            /// "" with options a, b, standard gives choice 1 and SettingsFromSet "a.set". First()
            /// relies on GetOptions always returning at least one option.
            /// </summary>
            public override void GetValues()
            {
                base.GetValues();

                if (_model.NewDrawings.SettingsFromSet.Value == "")
                {
                    _model.NewDrawings.PresetsForNewDrawing.Value = 1;
                    _model.NewDrawings.SettingsFromSet.Value =
                        _model.NewDrawings.SettingsFromSet.GetOptions().First().Value;
                }
                else
                {
                    _model.NewDrawings.PresetsForNewDrawing.Value = 0;
                }

                if (_model.NewDrawings.LayerAdministrationFromSet.Value == "")
                {
                    _model.NewDrawings.LayerAdministrationForNewDrawing.Value = 1;
                    _model.NewDrawings.LayerAdministrationFromSet.Value =
                        _model.NewDrawings.LayerAdministrationFromSet.GetOptions().First().Value;
                }
                else
                {
                    _model.NewDrawings.LayerAdministrationForNewDrawing.Value = 0;
                }

                // ReferenceSet has no choice field, so an empty name is only replaced by the first
                // option.
                if (_model.DrawingsToBeRead.ReferenceSet.Value == "")
                {
                    _model.DrawingsToBeRead.ReferenceSet.Value =
                        _model.DrawingsToBeRead.ReferenceSet.GetOptions().First().Value;
                }
            }

            /// <summary>
            /// Only the four string fields are mapped, each through StrasysVor with "AKT_USER_SET"
            /// and its own key.
            /// </summary>
            protected override IEnumerable<IValueMapping> GetMappings()
            {
                yield return Mapping(_model.NewDrawings.SettingsFromSet, StrasysVor("AKT_USER_SET", "POD_SET", ""));

                yield return Mapping(_model.NewDrawings.RebarAdministrationFromSet,
                    StrasysVor("AKT_USER_SET", "STB_SET", ""));

                yield return Mapping(_model.NewDrawings.LayerAdministrationFromSet,
                    StrasysVor("AKT_USER_SET", "DIA_SET", ""));

                yield return Mapping(_model.DrawingsToBeRead.ReferenceSet, StrasysVor("AKT_USER_SET", "USER_SET", ""));
            }
        }

        /// <summary>
        /// Created at declaration so they exist before the constructor's InitFields assigns their
        /// members through out parameters.
        /// </summary>
        private NewDrawingsFields NewDrawings = new NewDrawingsFields();
        private DrawingsToBeReadFields DrawingsToBeRead = new DrawingsToBeReadFields();

        public SelectSetsForNextDrawingModel()
        {
            InitFields();
        }

        /// <summary>
        /// Adds the fields in display order under three root categories, with each ListField call
        /// assigning its field through out.
        /// </summary>
        private void InitFields()
        {
            var builder = new StrakonPropertiesModelBuilder(this);

            builder.RootCategory(SelectSetsForNextDrawingStrings.ToolbarsAndPens);
            builder.ListField(out NewDrawings.PresetsForNewDrawing, SelectSetsForNextDrawingStrings.PresetsNewPlan,
            SelectSetsForNextDrawingStrings.PresetsNewPlanHelp, GetSelection());
            builder.ListField(out NewDrawings.SettingsFromSet, SelectSetsForNextDrawingStrings.SettingsFromSet,
                SelectSetsForNextDrawingStrings.SettingsFromSetHelp, GetVoreinOptions())
                .WithIndentation(true);
            builder.ListField(out DrawingsToBeRead.ReferenceSet, SelectSetsForNextDrawingStrings.ReferenceSet,
                SelectSetsForNextDrawingStrings.ReferenceSetHelp, GetVoreinOptions());

            builder.RootCategory(SelectSetsForNextDrawingStrings.RebarAdministration);
            builder.ListField(out NewDrawings.RebarAdministrationFromSet,
                SelectSetsForNextDrawingStrings.RebarAdministrationFromSet,
                SelectSetsForNextDrawingStrings.RebarAdministrationFromSetHelp, GetOptions("stahl.sys", ".stb"))
                .WithIndentation(true);
            builder.RootCategory(SelectSetsForNextDrawingStrings.LayerAdministration);
            builder.ListField(out NewDrawings.LayerAdministrationForNewDrawing,
                SelectSetsForNextDrawingStrings.LayerAdministrationForNewPlan,
                SelectSetsForNextDrawingStrings.LayerAdministrationForNewPlanHelp, GetSelection());
            builder.ListField(out NewDrawings.LayerAdministrationFromSet,
                SelectSetsForNextDrawingStrings.LayerAdministrationFromSet,
                SelectSetsForNextDrawingStrings.LayerAdministrationFromSetHelp, GetOptions("diaset.000", ".dia"))
                .WithIndentation(true);

        }

        /// <summary>
        /// Lists the files in the folder that GetSystemPath returns for entryName; a missing folder
        /// gives no files. Each file whose extension equals extension exactly, case included,
        /// becomes an option shown without the extension and valued with it. Example: a.set, b.set
        /// and x.txt with ".set" give a→a.set and b→b.set.
        /// </summary>
        private ListFieldOptions<string> GetOptions(string entryName, string extension)
        {
            var files = new List<string>();
            var names = new List<string>();
            string path;
            Fensarex.StrakonInterfaces.Services.Strakon.GetSystemPath(false, entryName, "", out path);
            if (Directory.Exists(path))
            {
                files = Directory.GetFiles(path).ToList();
            }
            foreach (string file in files)
            {
                if (Path.GetExtension(file) == extension)
                {
                    names.Add(Path.GetFileNameWithoutExtension(file));
                }
            }

            var result = new ListFieldOptions<string>();
            for (int i = 0; i < names.Count; i++)
            {
                result.Add(names[i], null, names[i] + extension);
            }

            // With no matching file a single empty option is added, so the list is never empty.
            if (names.Count == 0)
            {
                result.Add("", null, "");
            }

            return result;
        }

        /// <summary>
        /// Appends "standard" with value standard.set when no option is displayed as "standard".
        /// With no files, the list is the empty option followed by standard.
        /// </summary>
        private ListFieldOptions<string> GetVoreinOptions()
        {
            var options = GetOptions("vorein.000", ".set");
            if (options.GetOptionIndexForDisplayedValue("standard") < 0)
            {
                options.Add("standard", null, "standard.set");
            }

            return options;
        }

        /// <summary>
        /// 1 means take the set from the last drawing and 0 means select one; PutValues, GetValues
        /// and UpdateModel all test for 1.
        /// </summary>
        private ListFieldOptions<int> GetSelection()
        {
            var result = new ListFieldOptions<int>();
            result.Add(SelectSetsForNextDrawingStrings.FromLastDrawing, null, 1);
            result.Add(SelectSetsForNextDrawingStrings.Selection, null, 0);
            return result;
        }

        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            base.UpdateModel(updateReason);

            // A set list is editable only while its choice is not 1.
            NewDrawings.SettingsFromSet.Enabled = NewDrawings.PresetsForNewDrawing.Value != 1;
            NewDrawings.LayerAdministrationFromSet.Enabled = NewDrawings.LayerAdministrationForNewDrawing.Value != 1;
        }

        /// <summary>
        /// Returns false without showing anything when administration is forbidden. Otherwise
        /// values are loaded first and written back only on OK, which returns true.
        /// </summary>
        public static bool ShowDialog()
        {
            if (StrakonPackages.IsAdministrationForbidden())
            {
                return false;
            }

            var model = new SelectSetsForNextDrawingModel();
            var valueMapper = new SelectSetsForNextDrawingValueMapper(model);
            valueMapper.GetValues();

            if (StrakonPropertiesDialog.ShowDialog
                (PropertiesDialogStyle.Pure, model, SelectSetsForNextDrawingStrings.Title,
                    "SelectSetsForNextDrawing", false) == System.Windows.Forms.DialogResult.OK)
            {
                valueMapper.PutValues();
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
