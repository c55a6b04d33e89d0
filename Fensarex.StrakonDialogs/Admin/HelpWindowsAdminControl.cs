/*
 * Provides an admin control for help windows that lists entries in a grid with name, description,
 * date and catalog columns. The constructor wires the combo box handler, builds the columns, then
 * attaches a data-directory provider built from the help-windows admin file and selects that
 * provider's active index.
 */
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonDialogs.Controls;
using System;
using System.Windows.Forms;
using Strings = Fensarex.StrakonDialogs.Strings;

namespace Fensarex.StrakonDialogs.Admin
{
	[System.ComponentModel.Designer(typeof(DesignerAppearance))]
	public class HelpWindowsAdminControl : StandardAdminControl
	{
		#region constructors

		public HelpWindowsAdminControl()
		{
			this.InitializeComponent();
			InitDataGridView();

			// The admin file name must be set before the provider is created, because the provider
			// is built from it.
			_adminFileName = AdminModelUtils.GetAdminFileName(AdministrationTypes.HelpWindows);
			_dataDirectoryComboBox.DataProvider = new DataDirectoryComboBoxDataProvider(_adminFileName);
			// This runs after InitializeComponent has attached the SelectedIndexChanged handler,
			// so any change it causes goes through the override.
			_dataDirectoryComboBox.SelectedIndex = (_dataDirectoryComboBox.DataProvider as DataDirectoryComboBoxDataProvider).ActiveIndex;

			AdminModelSettings = new StandardAdminModelSettings("HelpWindowsAdminModelSettings", AdminModelStrings.HelpWindowsAdmin);
		}

		#endregion // constructors

		#region Event handling

		/// <summary>
		/// Only forwards to the base handler.
		/// </summary>
		protected override void _dataDirectoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			base._dataDirectoryComboBox_SelectedIndexChanged(sender, e);
		}

		#endregion // Event handling

		#region Data grid view stuff

		private void InitDataGridView()
		{
			// Each column passes -1 as its last argument.
			var columns = new DataGridViewColumn[]
			{
				CreateDataGridViewColumn("Name", "Name", Strings.Name, -1),
				CreateDataGridViewColumn("Description", "Description", Strings.Description, -1),
				CreateDataGridViewColumn("Date", "Date", Strings.Date, -1),
				CreateDataGridViewColumn("Catalogs", "Catalogs", Strings.Catalog, -1),
			};

			InitDataGridViewColumns(columns);
		}

		#endregion // DataGridView stuff

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpWindowsAdminControl));
			this.SuspendLayout();

			this._dataDirectoryComboBox.SelectedIndexChanged += new System.EventHandler(this._dataDirectoryComboBox_SelectedIndexChanged);

			resources.ApplyResources(this, "$this");
			this.Name = "HelpWindowsAdminControl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}



	}
}
