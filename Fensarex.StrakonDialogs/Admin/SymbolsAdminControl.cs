/*
 * Sets up the admin grid for symbol entries. Each entry gets six columns, and the layer file and
 * pen file columns use a cell that shows "no file" when empty, has an open-file icon and offers a
 * list of options. The data directory combo box is bound to a provider built from the symbols
 * admin file name and starts on that provider's active index. The file name has to be assigned
 * before the provider is created, because the provider is built from it.
 */
namespace Fensarex.StrakonDialogs.Admin
{
    using Fensarex.DialogsBase.Controls;
    using Fensarex.Imagery;
    using Fensarex.StrakonDialogs.Controls;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class SymbolsAdminControl : StandardAdminControl
    {
        public SymbolsAdminControl()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, so the base grid exists before columns are handed to
            // InitDataGridViewColumns.
            this.InitDataGridView();
            base._adminFileName = AdminModelUtils.GetAdminFileName(AdministrationTypes.Symbols);
            // The provider receives _adminFileName, so the assignment on the line above must come
            // first.
            DataDirectoryComboBoxDataProvider dataProvider = new DataDirectoryComboBoxDataProvider(base._adminFileName);
            base._dataDirectoryComboBox.DataProvider = dataProvider;
            base._dataDirectoryComboBox.SelectedIndex = dataProvider.ActiveIndex;
            base.AdminModelSettings = new StandardAdminModelSettings("SymbolsAdminModelSettings", AdminModelStrings.SymbolsAdmin);
        }

        private void InitDataGridView()
        {
            // Both file cells share one action callback and differ only in the callback that
            // supplies their option list.
            DataGridViewTextBoxWithOptionsAndActionsCellT1 layerFileCell = new DataGridViewTextBoxWithOptionsAndActionsCellT1 {
                FormattedEmptyValue = AdminModelStrings.NoFile,
                WithOptions = true,
                Icon = IconId12X12.OpenFile,
                Action = new Action<DataGridViewTextBoxWithOptionsAndActionsCellT1>(this.ActionAdditionalFieldsT1),
                GetOptions = new Func<string[]>(this.GetOptionsLayerFile)
            };
            DataGridViewTextBoxWithOptionsAndActionsCellT1 penFileCell = new DataGridViewTextBoxWithOptionsAndActionsCellT1 {
                FormattedEmptyValue = AdminModelStrings.NoFile,
                WithOptions = true,
                Icon = IconId12X12.OpenFile,
                Action = new Action<DataGridViewTextBoxWithOptionsAndActionsCellT1>(this.ActionAdditionalFieldsT1),
                GetOptions = new Func<string[]>(this.GetOptionsPenFile)
            };
            // Column order matters: index 4 is LayerFile and index 5 is PenFile, which the two
            // ReadOnly lines below rely on.
            DataGridViewColumn[] columns = new DataGridViewColumn[] { AdminControl.CreateDataGridViewColumn("Name", "Name", Strings.Name, -1), AdminControl.CreateDataGridViewColumn("Description", "Description", Strings.Description, -1), AdminControl.CreateDataGridViewColumn("Date", "Date", Strings.Date, -1), AdminControl.CreateDataGridViewColumn("Catalogs", "Catalogs", Strings.Catalog, -1), AdminControl.CreateDataGridViewColumn("LayerFile", "LayerFile", AdminModelStrings.LayerFile, layerFileCell, -1), AdminControl.CreateDataGridViewColumn("PenFile", "PenFile", AdminModelStrings.PenFile, penFileCell, -1) };
            // Direct typing is blocked in both file columns, so values arrive only through the
            // cell's options and action.
            columns[4].ReadOnly = true;
            columns[5].ReadOnly = true;
            base.InitDataGridViewColumns(columns);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SymbolsAdminControl));
            base.SuspendLayout();
            base._dataDirectoryComboBox.SelectedIndexChanged += new EventHandler(this._dataDirectoryComboBox_SelectedIndexChanged);
            resources.ApplyResources(this, "$this");
            this.Name = "SymbolsAdminControl";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Adds nothing to the base behaviour; it forwards sender and arguments unchanged.
        /// </summary>
        protected override void _dataDirectoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            base._dataDirectoryComboBox_SelectedIndexChanged(sender, e);
        }
    }
}
