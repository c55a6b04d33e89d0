/* BEGIN_BODY */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Fensarex.Util;
using Fensarex.StrakonDialogs.Controls;
using Fensarex.DialogsBase;

namespace Fensarex.StrakonDialogs.Admin
{
    /// <summary>
    /// Admin control for pattern-hatching entries, with the standard grid columns and data
    /// directory selection.
    /// </summary>
    public class PatternHatchingAdminControl : StandardAdminControl
    {
        #region Class PatternHatchingAdminControl

        public PatternHatchingAdminControl()
        {
            // InitializeComponent comes first, so the change handler on _dataDirectoryComboBox is
            // attached before SelectedIndex is set below, and that assignment can raise it.
            InitializeComponent();
            this.InitDataGridView();

            _adminFileName = AdminModelUtils.GetAdminFileName(AdministrationTypes.PatternHatching);
            _dataDirectoryComboBox.DataProvider = new DataDirectoryComboBoxDataProvider(_adminFileName);
            _dataDirectoryComboBox.SelectedIndex = (_dataDirectoryComboBox.DataProvider as DataDirectoryComboBoxDataProvider).ActiveIndex;

            // Settings are stored under the name "PatternHatchingAdminModelSettings".
            AdminModelSettings = new StandardAdminModelSettings("PatternHatchingAdminModelSettings", AdminModelStrings.PatternHatchingAdmin);
        }

        private void InitDataGridView()
        {
            // Four columns bound by property name to the element view model's Name, Description,
            // Date and Catalogs.
            InitDataGridViewColumns(
                    AdminControl.CreateDataGridViewColumn("Name", "Name", Strings.Name, -1),
                    AdminControl.CreateDataGridViewColumn("Description", "Description", Strings.Description, -1),
                    AdminControl.CreateDataGridViewColumn("Date", "Date", Strings.Date, -1),
                    AdminControl.CreateDataGridViewColumn("Catalogs", "Catalogs", Strings.Catalog, -1)
            );
        }
        #endregion

        #region
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatternHatchingAdminControl));
            this.SuspendLayout();
            // 
            // _dataDirectoryComboBox
            // 
            this._dataDirectoryComboBox.SelectedIndexChanged += new System.EventHandler(this._dataDirectoryComboBox_SelectedIndexChanged);
            // 
            // PatternHatchingAdminControl
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "PatternHatchingAdminControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Only forwards to the base handler.
        /// </summary>
        protected override void _dataDirectoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            base._dataDirectoryComboBox_SelectedIndexChanged(sender, e);
        }
    }
}
/* END_BODY */
