/*
 * Administration control for file entries. It uses the same four-column grid as the FEM control
 * and binds the combo box to the Files admin file. The event is wired before the active index is
 * set, and _adminFileName is filled before the provider that takes it is built. The settings
 * object is attached last, under the FilesAdminModelSettings key.
 */
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonDialogs.Controls;
using System;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.Admin
{
[System.ComponentModel.Designer(typeof(DesignerAppearance))]
public class FilesAdminControl : StandardAdminControl
{
	public FilesAdminControl()
	{
		InitializeComponent();
		InitDataGridView();
		_adminFileName = AdminModelUtils.GetAdminFileName(AdministrationTypes.Files);
		_dataDirectoryComboBox.DataProvider = new DataDirectoryComboBoxDataProvider(_adminFileName);
		_dataDirectoryComboBox.SelectedIndex = (_dataDirectoryComboBox.DataProvider as DataDirectoryComboBoxDataProvider).ActiveIndex;
		base.AdminModelSettings = new StandardAdminModelSettings("FilesAdminModelSettings", AdminModelStrings.FilesAdmin);
	}

	private void InitDataGridView()
	{
		DataGridViewColumn[] dataGridViewColumns = new DataGridViewColumn[4];
		dataGridViewColumns[0] = AdminControl.CreateDataGridViewColumn("Name", "Name", Strings.Name, -1);
		dataGridViewColumns[1] = AdminControl.CreateDataGridViewColumn("Description", "Description", Strings.Description, -1);
		dataGridViewColumns[2] = AdminControl.CreateDataGridViewColumn("Date", "Date", Strings.Date, -1);
		dataGridViewColumns[3] = AdminControl.CreateDataGridViewColumn("Catalogs", "Catalogs", Strings.Catalog, -1);
		InitDataGridViewColumns(dataGridViewColumns);
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Fensarex.StrakonDialogs.Admin.FilesAdminControl));
		base.SuspendLayout();
		this._dataDirectoryComboBox.SelectedIndexChanged += new System.EventHandler(_dataDirectoryComboBox_SelectedIndexChanged);
		componentResourceManager.ApplyResources(this, "$this");
		base.Name = "FilesAdminControl";
		base.ResumeLayout(false);
		base.PerformLayout();
	}

	/// <summary>
	/// The override only forwards to the base handler.
	/// </summary>
	protected override void _dataDirectoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		base._dataDirectoryComboBox_SelectedIndexChanged(sender, e);
	}
}
}
