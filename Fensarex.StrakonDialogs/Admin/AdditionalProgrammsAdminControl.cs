/*
 * Sets up the admin screen for additional programs on top of StandardAdminControl. The constructor
 * first builds the layout and the four grid columns, then fills the data directory combo box from
 * the admin file of this administration type, and finally assigns the model settings. The combo
 * box selection handler is wired before any index is set.
 */
namespace Fensarex.StrakonDialogs.Admin
{
    using Fensarex.StrakonDialogs.Controls;

    public class AdditionalProgrammsAdminControl:StandardAdminControl
    {
        public AdditionalProgrammsAdminControl()
        {
            // InitializeComponent runs first because it attaches the SelectedIndexChanged handler,
            // so that handler is already in place when SelectedIndex is assigned further down.
            InitializeComponent();
            InitDataGridView();

            _adminFileName = AdminModelUtils.GetAdminFileName(AdministrationTypes.AdditionalProgramms);
            _dataDirectoryComboBox.DataProvider = new DataDirectoryComboBoxDataProvider(_adminFileName);
            // The as-cast always matches here because the provider was assigned on the line above;
            // the combo box starts on the provider's ActiveIndex.
            _dataDirectoryComboBox.SelectedIndex = (_dataDirectoryComboBox.DataProvider as DataDirectoryComboBoxDataProvider).ActiveIndex;

            AdminModelSettings = new StandardAdminModelSettings("AdditionalProgrammsAdminModelSettings", AdminModelStrings.AdditionalProgrammsAdmin);
        }

        private void InitDataGridView()
        {
            // Builds four columns, one each for Name, Description, Date and Catalogs, and hands
            // them to InitDataGridViewColumns.
            System.Windows.Forms.DataGridViewColumn[] columns = new System.Windows.Forms.DataGridViewColumn[] 
            {
                AdminControl.CreateDataGridViewColumn(
                    "Name", "Name", Strings.Name, 
                    -1),
                AdminControl.CreateDataGridViewColumn(
                    "Description",  "Description", Strings.Description,
                    -1),
                AdminControl.CreateDataGridViewColumn(
                    "Date",  "Date", Strings.Date,
                    -1),
                AdminControl.CreateDataGridViewColumn(
                    "Catalogs", "Catalogs", Strings.Catalog,
                    -1)
            };

            InitDataGridViewColumns(columns);
        }


        /// <summary>
        /// Adds no behaviour of its own. The delegate wired in InitializeComponent binds to this
        /// override, and this override forwards to the base handler.
        /// </summary>
        protected override void _dataDirectoryComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            base._dataDirectoryComboBox_SelectedIndexChanged(sender, e);
        }

        #region Generated
        /// <summary>
        /// Applies this control's resources for "$this" and attaches the combo box handler inside a
        /// SuspendLayout and ResumeLayout pair.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdditionalProgrammsAdminControl));
            this.SuspendLayout();
            // 
            // _dataDirectoryComboBox
            // 
            _dataDirectoryComboBox.SelectedIndexChanged += this._dataDirectoryComboBox_SelectedIndexChanged;
            // 
            // AdditionalProgrammsAdminControl
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "AdditionalProgrammsAdminControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
