/*
 * Sets up an admin panel for mesh weld point sets. The constructor builds three grid columns, gets
 * the admin file for MeshWeldPoints, builds the data-directory provider from that file, selects
 * its active index, then creates the panel settings.
 */
using Fensarex.DialogsBase.Controls;
using Fensarex.Imagery;
using Fensarex.StrakonDialogs.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace Fensarex.StrakonDialogs.Admin
{
    /// <summary>
    /// Admin panel for mesh weld point sets. It has only name, description and date columns and no
    /// own option buttons.
    /// </summary>
    internal class MeshWeldPointsAdminControl : StandardAdminControl
    {
        public MeshWeldPointsAdminControl() : base()
        {
            InitializeComponent();
            // Same order as the macro panel. The handler attached by InitializeComponent can run
            // when SelectedIndex is set below.
            InitDataGridView();

            // _adminFileName must be set before the provider on the next line is built from it.
            _adminFileName = AdminModelUtils.GetAdminFileName(AdministrationTypes.MeshWeldPoints);
            _dataDirectoryComboBox.DataProvider = new DataDirectoryComboBoxDataProvider(_adminFileName);
            _dataDirectoryComboBox.SelectedIndex = (_dataDirectoryComboBox.DataProvider as DataDirectoryComboBoxDataProvider).ActiveIndex;
            AdminModelSettings = new StandardAdminModelSettings("MeshWeldPointsAdminModelSettings", AdminModelStrings.MeshWeldPointsAdmin);
        }
        private void InitDataGridView()
        {
            // The array size must equal the three columns filled below, and their order here is
            // the display order.
            DataGridViewColumn[] columns = new DataGridViewColumn[3];
            columns[0] = CreateDataGridViewColumn("Name", "Name", Strings.Name);
            columns[1] = CreateDataGridViewColumn("Description", "Description", Strings.Description);
            columns[2] = CreateDataGridViewColumn("Date", "Date", Strings.Date);
            InitDataGridViewColumns(columns);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeshWeldPointsAdminControl));
            this.SuspendLayout();
            // 
            // _dataDirectoryComboBox
            // 
            this._dataDirectoryComboBox.SelectedIndexChanged += new System.EventHandler(this._dataDirectoryComboBox_SelectedIndexChanged);
            // 
            // MeshWeldPointsAdminControl
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "MeshWeldPointsAdminControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Only forwards to the base handler. InitializeComponent subscribes through this override.
        /// </summary>
        protected override void _dataDirectoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            base._dataDirectoryComboBox_SelectedIndexChanged(sender, e);
        }
    }
}
