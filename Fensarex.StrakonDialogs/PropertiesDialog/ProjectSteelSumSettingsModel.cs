/*
 * Builds the property model for project steel total settings: a root category with two toggles, a
 * diameter group editor, four Excel template fields and a show-settings toggle. UpdateModel keeps
 * exactly one template field enabled for the current pair of toggle values. ShowDialog creates a
 * model, loads stored toggle values through the nested mapper, shows the dialog and writes the
 * values back only when the user confirms with OK. Every template field shares one action, which
 * opens the export settings dialog and, if it is confirmed, reloads all four template paths.
 */
using System;
using System.Collections.Generic;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonUtil;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class ProjectSteelSumSettingsModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Created here, before the constructor body runs, so that InitFields can assign each
        /// handle through out parameters.
        /// </summary>
        private ProjectSteelSumFields ProjectSteelSum = new ProjectSteelSumFields();

        public ProjectSteelSumSettingsModel()
        {
            InitFields();
        }
        /// <summary>
        /// Holds the field handles; each one stays null until its builder call in InitFields
        /// assigns it.
        /// </summary>
        public class ProjectSteelSumFields
        {
            public BoolField SeparatedSteelGrades;
            public BoolField DiameterGroups;
            public DiameterGroupField SetDiameterGroups;
            public TypedActionField<String> Template;
            public TypedActionField<String> TemplateSeparatedSteelGrades;
            public TypedActionField<String> TemplateDiameterGroups;
            public TypedActionField<String> TemplateBoth;
            public BoolField ShowSettings;
        }

        /// <summary>
        /// Sets each template field from Services.Strakon.GetScheduleExportFile, passing a name and
        /// an .xlsx file name for each template; it runs at the end of InitFields and again after
        /// the export settings dialog is confirmed.
        /// </summary>
        public void FillScheduleExportToExcelData()
        {
            ProjectSteelSum.Template.Value = Services.Strakon.GetScheduleExportFile("STAHLMASSEN_Report", "FENSAREX_Project-Reinforcement-Total.xlsx");
            ProjectSteelSum.TemplateSeparatedSteelGrades.Value = Services.Strakon.GetScheduleExportFile("STAHLMASSEN_Report_BST", "FENSAREX_Project-Reinforcement-Total-Steel-Grade.xlsx");
            ProjectSteelSum.TemplateDiameterGroups.Value = Services.Strakon.GetScheduleExportFile("STAHLMASSEN_Report_DU", "FENSAREX_Project-Reinforcement-Total-Diameter.xlsx");
            ProjectSteelSum.TemplateBoth.Value = Services.Strakon.GetScheduleExportFile("STAHLMASSEN_Report_BST_DU", "FENSAREX_Project-Reinforcement-Total-Steel-Grade-Diameter.xlsx");
        }

        /// <summary>
        /// This is the shared action for all four template fields, and sender and e are ignored; if
        /// that dialog is cancelled, the paths already shown stay unchanged.
        /// </summary>
        public void ScheduleExportToExcelSettings (object sender, EventArgs e)
        {
             if (ScheduleExportToExcelSettingsModel.ShowDialog())
            {
                FillScheduleExportToExcelData();
             }
        }
        public void InitFields()
        {
            var b = new StrakonPropertiesModelBuilder(this);
            var excelFilesFilter = $"{ProjectSteelSumSettingsStrings.ExcelFiles} (*.xlsx)|*.xlsx";
            b.RootCategory(out PropertiesCategory _, ProjectSteelSumSettingsStrings.ProjectSteelSums);
            b.BoolField(out ProjectSteelSum.SeparatedSteelGrades, ProjectSteelSumSettingsStrings.SeparatedSteelGrades, ProjectSteelSumSettingsStrings.SeparatedSteelGrades_Help);
            b.BoolField(out ProjectSteelSum.DiameterGroups, ProjectSteelSumSettingsStrings.DiameterGroups, ProjectSteelSumSettingsStrings.DiameterGroups_Help);
            b.DiameterGroupField(out ProjectSteelSum.SetDiameterGroups, ProjectSteelSumSettingsStrings.SetDiameterGroups, ProjectSteelSumSettingsStrings.SetDiameterGroups_Help, DiameterGroupField.DiameterGroupType.PROJECTSTEELTOTALS).WithIndentation(true);
            b.TypedActionField(out ProjectSteelSum.Template, ProjectSteelSumSettingsStrings.Template, ProjectSteelSumSettingsStrings.Template_Help, ScheduleExportToExcelSettings);
            b.TypedActionField(out ProjectSteelSum.TemplateSeparatedSteelGrades, ProjectSteelSumSettingsStrings.TemplateSeparatedSteelGrades, ProjectSteelSumSettingsStrings.TemplateSeparatedSteelGrades_Help, ScheduleExportToExcelSettings);
            b.TypedActionField(out ProjectSteelSum.TemplateDiameterGroups, ProjectSteelSumSettingsStrings.TemplateDiameterGroups, ProjectSteelSumSettingsStrings.TemplateDiameterGroups_Help, ScheduleExportToExcelSettings);
            b.TypedActionField(out ProjectSteelSum.TemplateBoth, ProjectSteelSumSettingsStrings.TemplateBoth, ProjectSteelSumSettingsStrings.TemplateBoth_Help, ScheduleExportToExcelSettings);
            b.BoolField(out ProjectSteelSum.ShowSettings, ProjectSteelSumSettingsStrings.ShowSettings, ProjectSteelSumSettingsStrings.ShowSettings_Help);

            // Must come after the TypedActionField calls, because until then the template handles
            // are null and setting Value would throw.
            FillScheduleExportToExcelData();
        }
        /// <summary>
        /// The base update runs first; the enabled states are then recomputed only when either
        /// toggle changed. For example, steel grades on with diameter groups off enables only
        /// TemplateSeparatedSteelGrades, both on enables only TemplateBoth, and both off enables
        /// only Template, while SetDiameterGroups follows DiameterGroups alone.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            base.UpdateModel(updateReason);            
            if (ProjectSteelSum.SeparatedSteelGrades.Changed || ProjectSteelSum.DiameterGroups.Changed)
            {
                bool separatedSteelGrades = ProjectSteelSum.SeparatedSteelGrades.Value;
                bool diameterGroups = ProjectSteelSum.DiameterGroups.Value;

                ProjectSteelSum.SetDiameterGroups.Enabled = diameterGroups;
                ProjectSteelSum.Template.Enabled = !separatedSteelGrades && !diameterGroups;
                ProjectSteelSum.TemplateSeparatedSteelGrades.Enabled = separatedSteelGrades && !diameterGroups;
                ProjectSteelSum.TemplateDiameterGroups.Enabled = !separatedSteelGrades && diameterGroups ;
                ProjectSteelSum.TemplateBoth.Enabled = separatedSteelGrades && diameterGroups;
            }
        }
        public static bool ShowDialog()
        {
            var model = new ProjectSteelSumSettingsModel();
            ProjectSteelSumSettingsValueMapper mapper = new ProjectSteelSumSettingsValueMapper(model);
            mapper.GetValues();
            // On any result other than OK, the stored values are left untouched and false is
            // returned.
            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, ProjectSteelSumSettingsStrings.ProjectSteelSumSettings, "ProjectSteelSumSettings", false) == System.Windows.Forms.DialogResult.OK)
            {
                mapper.PutValues();
                return true;
            }
            return false;
        }
        public class ProjectSteelSumSettingsValueMapper : StrakonValueMapper
        {
            /// <summary>
            /// This is the model whose private ProjectSteelSum handles the mappings read and write;
            /// the nested class can reach them.
            /// </summary>
            private readonly ProjectSteelSumSettingsModel _model;
            public ProjectSteelSumSettingsValueMapper(ProjectSteelSumSettingsModel model)
            {
		_model = model;
            }
            /// <summary>
            /// Only the three toggles are mapped; the template paths and diameter groups are not
            /// stored here. Each toggle maps to a StrasysVor entry under "L____VAL" through
            /// BoolTo10, and the value passed with the key is "1" for SeparatedSteelGrades and
            /// ShowSettings and "0" for DiameterGroups.
            /// </summary>
            protected override IEnumerable<IValueMapping> GetMappings()
            {
                yield return Mapping(_model.ProjectSteelSum.SeparatedSteelGrades, StrasysVor("L____VAL", "STAHLMASSEN_BST_einzeln", "1"), BoolTo10);
                yield return Mapping(_model.ProjectSteelSum.DiameterGroups, StrasysVor("L____VAL", "STAHLMASSEN_DUGruppen", "0"), BoolTo10);
                yield return Mapping(_model.ProjectSteelSum.ShowSettings, StrasysVor("L____VAL", "STAHLMASSEN_Dialog_anzeigen", "1"), BoolTo10);
            }
        }
    }
}
