/*
 * Administration control for element breakdown entries: it lays out an eight-column grid, ties the
 * data directory combo box to the breakdown admin file, and attaches standard admin settings. The
 * constructor must run in its given order, because the combo box event is wired in
 * InitializeComponent before the active index is set, and the file name must exist before the
 * directory provider is built from it. The four file columns use cells that show a fallback text
 * when empty, and those cells offer options and an action.
 */
using Fensarex.DialogsBase.Controls;
using Fensarex.Imagery;
using Fensarex.StrakonDialogs.Controls;
using System;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.Admin
{
[System.ComponentModel.Designer(typeof(DesignerAppearance))]
public class ElementBreakDownAdminControl : StandardAdminControl
{
	/// <summary>
	/// Setting SelectedIndex here happens after the change handler is attached, so any resulting
	/// index change already goes through _dataDirectoryComboBox_SelectedIndexChanged.
	/// </summary>
	public ElementBreakDownAdminControl()
	{
		InitializeComponent();
		InitDataGridView();
		_adminFileName = AdminModelUtils.GetAdminFileName(AdministrationTypes.ElementBreakDown);
		_dataDirectoryComboBox.DataProvider = new DataDirectoryComboBoxDataProvider(_adminFileName);
		// The provider was assigned on the previous line, so this cast yields the
		// DataDirectoryComboBoxDataProvider and its ActiveIndex.
		_dataDirectoryComboBox.SelectedIndex = (_dataDirectoryComboBox.DataProvider as DataDirectoryComboBoxDataProvider).ActiveIndex;
		base.AdminModelSettings = new StandardAdminModelSettings("ElementBreakDownAdminModelSettings", AdminModelStrings.ElementBreakDownAdmin);
	}

	/// <summary>
	/// Column keys match the ElementBreakDownViewModel property names, such as LayerFile and
	/// PenFile, and the four file columns are placed at indexes 4 to 7.
	/// </summary>
	private void InitDataGridView()
	{
		DataGridViewColumn[] dataGridViewColumns = new DataGridViewColumn[8];
		dataGridViewColumns[0] = AdminControl.CreateDataGridViewColumn("Name", "Name", Strings.Name, -1);
		dataGridViewColumns[1] = AdminControl.CreateDataGridViewColumn("Description", "Description", Strings.Description, -1);
		dataGridViewColumns[2] = AdminControl.CreateDataGridViewColumn("Date", "Date", Strings.Date, -1);
		dataGridViewColumns[3] = AdminControl.CreateDataGridViewColumn("Catalogs", "Catalogs", Strings.Catalog, -1);
		// Each of the four file cells gets the same settings. It shows NoFile when empty, offers a
		// filter icon with ActionAdditionalFieldsT1 as its action, and uses its own GetOptions
		// delegate.
		DataGridViewTextBoxWithOptionsAndActionsCellT1 layerFileCell = new DataGridViewTextBoxWithOptionsAndActionsCellT1();
		layerFileCell.FormattedEmptyValue = AdminModelStrings.NoFile;
		layerFileCell.WithOptions = true;
		layerFileCell.Icon = IconId12X12.View_Filter;
		layerFileCell.Action = ActionAdditionalFieldsT1;
		layerFileCell.GetOptions = GetOptionsLayerFile;
		DataGridViewTextBoxWithOptionsAndActionsCellT1 penFileCell = new DataGridViewTextBoxWithOptionsAndActionsCellT1();
		penFileCell.FormattedEmptyValue = AdminModelStrings.NoFile;
		penFileCell.WithOptions = true;
		penFileCell.Icon = IconId12X12.View_Filter;
		penFileCell.Action = ActionAdditionalFieldsT1;
		penFileCell.GetOptions = GetOptionsPenFile;
		DataGridViewTextBoxWithOptionsAndActionsCellT1 dimensionFileCell = new DataGridViewTextBoxWithOptionsAndActionsCellT1();
		dimensionFileCell.FormattedEmptyValue = AdminModelStrings.NoFile;
		dimensionFileCell.WithOptions = true;
		dimensionFileCell.Icon = IconId12X12.View_Filter;
		dimensionFileCell.Action = ActionAdditionalFieldsT1;
		dimensionFileCell.GetOptions = GetOptionsDimensionFile;
		DataGridViewTextBoxWithOptionsAndActionsCellT1 textFileCell = new DataGridViewTextBoxWithOptionsAndActionsCellT1();
		textFileCell.FormattedEmptyValue = AdminModelStrings.NoFile;
		textFileCell.WithOptions = true;
		textFileCell.Icon = IconId12X12.View_Filter;
		textFileCell.Action = ActionAdditionalFieldsT1;
		textFileCell.GetOptions = GetOptionsTextFile;
		dataGridViewColumns[4] = AdminControl.CreateDataGridViewColumn("LayerFile", "LayerFile", AdminModelStrings.LayerFile, layerFileCell, -1);
		// Read-only blocks typing in the grid, so this column is changed only through the cell's
		// options and action.
		dataGridViewColumns[4].ReadOnly = true;
		dataGridViewColumns[5] = AdminControl.CreateDataGridViewColumn("PenFile", "PenFile", AdminModelStrings.PenFile, penFileCell, -1);
		dataGridViewColumns[5].ReadOnly = true;
		dataGridViewColumns[6] = AdminControl.CreateDataGridViewColumn("DimensionFile", "DimensionFile", AdminModelStrings.DimensionFile, dimensionFileCell, -1);
		dataGridViewColumns[6].ReadOnly = true;
		dataGridViewColumns[7] = AdminControl.CreateDataGridViewColumn("TextFile", "TextFile", AdminModelStrings.TextFile, textFileCell, -1);
		dataGridViewColumns[7].ReadOnly = true;
		InitDataGridViewColumns(dataGridViewColumns);
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Fensarex.StrakonDialogs.Admin.ElementBreakDownAdminControl));
		base.SuspendLayout();
		this._dataDirectoryComboBox.SelectedIndexChanged += new System.EventHandler(_dataDirectoryComboBox_SelectedIndexChanged);
		componentResourceManager.ApplyResources(this, "$this");
		base.Name = "ElementBreakDownAdminControl";
		base.ResumeLayout(false);
		base.PerformLayout();
	}

	/// <summary>
	/// The override only forwards to the base handler, and the InitializeComponent wiring points at
	/// this member.
	/// </summary>
	protected override void _dataDirectoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		base._dataDirectoryComboBox_SelectedIndexChanged(sender, e);
	}
}
}
