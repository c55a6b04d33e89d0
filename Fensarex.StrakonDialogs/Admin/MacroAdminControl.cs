/*
 * Admin control for macro entries: it builds a nine-column grid whose property names match those
 * of MacroViewModel, points the data directory combo box at the macro admin file, and registers
 * the option buttons. The four file columns use a cell with options and an action instead of plain
 * text. ReadOnly also switches the info button, which it finds through the name given in
 * SetOptionButtons. Settings are kept under the key MacroAdminModelSettings, with confirmation
 * before rename turned on.
 */
using Fensarex.DialogsBase.Controls;
using Fensarex.Imagery;
using Fensarex.StrakonDialogs.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace Fensarex.StrakonDialogs.Admin
{
    public class MacroAdminControl : StandardAdminControl
    {
        public MacroAdminControl()
        {
            InitializeComponent();
            // InitializeComponent subscribes the SelectedIndexChanged handler, so the handler is
            // already attached when SelectedIndex is set below.
            InitDataGridView();

            _adminFileName = AdminModelUtils.GetAdminFileName(AdministrationTypes.Macro);
            _dataDirectoryComboBox.DataProvider = new DataDirectoryComboBoxDataProvider(_adminFileName);
            // Starts on the directory the provider marks as active for this admin file rather than
            // on the first entry.
            _dataDirectoryComboBox.SelectedIndex = (_dataDirectoryComboBox.DataProvider as DataDirectoryComboBoxDataProvider).ActiveIndex;
            AdminModelSettings = new StandardAdminModelSettings("MacroAdminModelSettings", AdminModelStrings.MacroAdmin);
            AdminModelSettings.RequestBeforeRename.Value = true;
        }
        protected override void SetOptionButtons()
        {
            // The first argument is the button's name; SetEnabledButtonByName finds buttons by
            // these strings, so the ReadOnly setter depends on "displayAdditionalInfoButton"
            // staying as written.
            _optionButtonsPanel.AddButton( "graphSelectionButton", Fensarex.Imagery.IconId20X20.icon_selectsettings_20, AdminControlStrings.GraphicalSelection, graphSelectionButton_Click, true);
            _optionButtonsPanel.AddButton( "deleteButton", Fensarex.Imagery.IconId20X20.icon_delcat_20, AdminControlStrings.Delete, deleteButton_Click, true);
            _optionButtonsPanel.AddButton( "copyButton", Fensarex.Imagery.IconId20X20.icon_copy_20, AdminControlStrings.Copy, copyButton_Click, true);
            _optionButtonsPanel.AddButton( "assignReplaceButton", Fensarex.Imagery.IconId20X20.icon_attachableadd_20, AdminControlStrings.AssignReplace, assignReplaceButton_Click, true);
            _optionButtonsPanel.AddButton( "assignAddButton", Fensarex.Imagery.IconId20X20.icon_attachableremove_20, AdminControlStrings.AssignAdd, assignAddButton_Click, true);
            _optionButtonsPanel.AddButton( "makeImageFileButton", Fensarex.Imagery.IconId20X20.icon_renamevariables_20, AdminControlStrings.MakeImageFile, makeImageFileButton_Click, true);
            _optionButtonsPanel.AddButton( "displayAdditionalInfoButton", Fensarex.Imagery.IconId20X20.icon_jdentryinfo_20, AdminControlStrings.Info, displayAdditionalInfoButton_Click, true);
            _optionButtonsPanel.AddButton( "settingsButton", Fensarex.Imagery.IconId20X20.icon_settingappsus_20, AdminControlStrings.Settings, settingsButton_Click, true);
            _optionButtonsPanel.AddButton( "updateCashButton", Fensarex.Imagery.IconId20X20.icon_refresh_20, AdminControlStrings.UpdateCash, updateCashButton_Click, true);
        }
        public override bool ReadOnly
        {
            get
            {
                return base.ReadOnly;
            }
            set
            {
                base.ReadOnly = value;
                // Reads the value back through the getter after the base setter has run, so the
                // info button is enabled exactly when the control is not read-only.
                _optionButtonsPanel.SetEnabledButtonByName("displayAdditionalInfoButton", !ReadOnly);
            }
        }
        private void InitDataGridView()
        {
            // Indexes 0 to 4 are plain columns; indexes 5 to 8 each get their own custom cell
            // template.
            DataGridViewColumn[] columns = new DataGridViewColumn[9];
            columns[0] = CreateDataGridViewColumn("Name", "Name", Strings.Name);
            columns[1] = CreateDataGridViewColumn("Description", "Description", Strings.Description);
            columns[2] = CreateDataGridViewColumn("Date", "Date", Strings.Date);
            columns[3] = CreateDataGridViewColumn("Catalogs", "Catalogs", Strings.Catalog);
            columns[4] = CreateDataGridViewColumn("F", "F", AdminControlStrings.Formula);
            // The formula column F is shown but cannot be edited in the grid.
            columns[4].ReadOnly = true;
            // The four file-column templates are set up the same way and differ only in the
            // GetOptions delegate, so each column offers options for its own file kind while all
            // share ActionAdditionalFieldsT1.
            DataGridViewTextBoxWithOptionsAndActionsCellT1 tmp_layer = new DataGridViewTextBoxWithOptionsAndActionsCellT1();
            (tmp_layer).FormattedEmptyValue = AdminModelStrings.NoFile;
            (tmp_layer).WithOptions = true;
            (tmp_layer).Icon = Fensarex.Imagery.IconId12X12.icon_3darrow_20;
            (tmp_layer).Action = ActionAdditionalFieldsT1;
            (tmp_layer).GetOptions = GetOptionsLayerFile;

            columns[5] = CreateDataGridViewColumn("LayerFile", "LayerFile", AdminModelStrings.LayerFile, tmp_layer);
            columns[5].ReadOnly = true;
            DataGridViewTextBoxWithOptionsAndActionsCellT1 tmp_pen = new DataGridViewTextBoxWithOptionsAndActionsCellT1();
            (tmp_pen).FormattedEmptyValue = AdminModelStrings.NoFile;
            (tmp_pen).WithOptions = true;
            (tmp_pen).Icon = Fensarex.Imagery.IconId12X12.icon_3darrow_20;
            (tmp_pen).Action = ActionAdditionalFieldsT1;
            (tmp_pen).GetOptions = GetOptionsPenFile;
            columns[6] = CreateDataGridViewColumn("PenFile", "PenFile", AdminModelStrings.PenFile, tmp_pen);
            columns[6].ReadOnly = true;
            DataGridViewTextBoxWithOptionsAndActionsCellT1 tmp_dimension = new DataGridViewTextBoxWithOptionsAndActionsCellT1();
            (tmp_dimension).FormattedEmptyValue = AdminModelStrings.NoFile;
            (tmp_dimension).WithOptions = true;
            (tmp_dimension).Icon = Fensarex.Imagery.IconId12X12.icon_3darrow_20;
            (tmp_dimension).Action = ActionAdditionalFieldsT1;
            (tmp_dimension).GetOptions = GetOptionsDimensionFile;

            columns[7] = CreateDataGridViewColumn("DimensionFile", "DimensionFile", AdminModelStrings.DimensionFile, tmp_dimension);
            columns[7].ReadOnly = true;
            DataGridViewTextBoxWithOptionsAndActionsCellT1 tmp_text = new DataGridViewTextBoxWithOptionsAndActionsCellT1();
            // An empty value displays as the NoFile text instead of a blank cell.
            tmp_text.FormattedEmptyValue = AdminModelStrings.NoFile;
            tmp_text.WithOptions = true;
            tmp_text.Icon = Fensarex.Imagery.IconId12X12.icon_3darrow_20;
            tmp_text.Action = ActionAdditionalFieldsT1;
            tmp_text.GetOptions = GetOptionsTextFile;
            columns[8] = CreateDataGridViewColumn("TextFile", "TextFile", AdminModelStrings.TextFile, tmp_text);
            columns[8].ReadOnly = true;
            // Hands the finished array of nine columns to the base class, which sets the grid up
            // with them.
            InitDataGridViewColumns(columns);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MacroAdminControl));
            this.SuspendLayout();
            // 
            // _dataDirectoryComboBox
            // 
            this._dataDirectoryComboBox.SelectedIndexChanged += new System.EventHandler(this._dataDirectoryComboBox_SelectedIndexChanged);
            // 
            // MacroAdminControl
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "MacroAdminControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Forwards to the base handler with no extra work; this is the method that
        /// InitializeComponent subscribes to the combo box.
        /// </summary>
        protected override void _dataDirectoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            base._dataDirectoryComboBox_SelectedIndexChanged(sender, e);
        }
    }
}
