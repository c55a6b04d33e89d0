/*
 * Builds the admin screen for wall built-in parts: a grid with four text columns and four file
 * columns, and a combo box of data directories. The constructor builds the component and the grid
 * first. It then resolves the admin file name, gives the combo box a provider built from it,
 * selects that provider's active index, and attaches the model settings.
 */
using System;
using Fensarex.DialogsBase.Controls;
using Fensarex.Imagery;
using Fensarex.StrakonDialogs.Controls;

namespace Fensarex.StrakonDialogs.Admin
{
    public class WallBuiltInPartsAdminControl : StandardAdminControl
    {
        public WallBuiltInPartsAdminControl()
        {
            InitializeComponent();
            InitDataGridView();

            // The admin file name must be resolved first, because the data directory provider
            // below is created from it.
            _adminFileName = AdminModelUtils.GetAdminFileName(AdministrationTypes.WallBuiltInParts);
            _dataDirectoryComboBox.DataProvider = new DataDirectoryComboBoxDataProvider(_adminFileName);
            // The selection is set only after the provider exists, so the combo box opens on the
            // provider's active directory. The change handler is already attached by
            // InitializeComponent at this point.
            _dataDirectoryComboBox.SelectedIndex = (_dataDirectoryComboBox.DataProvider as
                DataDirectoryComboBoxDataProvider).ActiveIndex;
            this.AdminModelSettings = new StandardAdminModelSettings("WallBuiltInPartsAdminModelSettings",
                AdminModelStrings.WallBuiltInPartsAdmin);
        }

        void InitDataGridView()
        {
            var columns = new[] {
                CreateDataGridViewColumn("Name", "Name", Strings.Name),
                CreateDataGridViewColumn("Description", "Description", Strings.Description),
                CreateDataGridViewColumn("Date", "Date", Strings.Date),   
                CreateDataGridViewColumn("Catalogs", "Catalogs", Strings.Catalog),
                CreateDataGridViewColumn("LayerFile","LayerFile",AdminModelStrings.LayerFile,
                CreateFileCell(GetOptionsLayerFile)),
                 CreateDataGridViewColumn("PenFile","PenFile",AdminModelStrings.PenFile,
                CreateFileCell(GetOptionsPenFile)),
                CreateDataGridViewColumn("DimensionFile","DimensionFile",AdminModelStrings.DimensionFile,
                CreateFileCell(GetOptionsDimensionFile)),
                CreateDataGridViewColumn("TextFile","TextFile",AdminModelStrings.TextFile,
                CreateFileCell(GetOptionsTextFile)),
                };
            // Indices 4 to 7 are the four file columns, in the array order above, so reordering
            // the array means changing these indices too. Read-only keeps these cells from being
            // typed into.
            columns[4].ReadOnly = true;
            columns[5].ReadOnly = true;
            columns[6].ReadOnly = true;
            columns[7].ReadOnly = true;

            InitDataGridViewColumns(columns);
        }

        DataGridViewTextBoxWithOptionsAndActionsCellT1 CreateFileCell(Func<string[]> getOptions)
        {
            // Each file cell shows NoFile when empty and offers a folder-icon action. Its option
            // list comes from the delegate passed in, which is the only thing that differs between
            // the four file columns.
            var cell = new DataGridViewTextBoxWithOptionsAndActionsCellT1();
            cell.FormattedEmptyValue = AdminModelStrings.NoFile;
            cell.WithOptions = true;
            cell.Icon = IconId12X12.Folder;
            cell.Action = ActionAdditionalFieldsT1;
            cell.GetOptions = getOptions;
            return cell;
        }

        void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(WallBuiltInPartsAdminControl));
            this.SuspendLayout();

            _dataDirectoryComboBox.SelectedIndexChanged+=new EventHandler(_dataDirectoryComboBox_SelectedIndexChanged);
            // 
            // WallBuiltInPartsAdminControl
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "WallBuiltInPartsAdminControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override void _dataDirectoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            base._dataDirectoryComboBox_SelectedIndexChanged(sender, e);             
        }
    }
}
