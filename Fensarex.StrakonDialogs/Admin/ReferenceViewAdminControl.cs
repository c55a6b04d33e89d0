/*
 * Sets up the grid control for reference views: the constructor looks up the administration file
 * name, adds the graphic selection, delete and settings buttons, builds four grid columns and
 * attaches settings stored under their own reference-view name.
 */
using System.Windows.Forms;
using Fensarex.DialogsBase.Controls;
using Fensarex.Imagery;
using Fensarex.StrakonDialogs.Controls;

namespace Fensarex.StrakonDialogs.Admin
{
	/// <summary>
	/// Admin control of the reference views; the display groups are the drawings.
	/// </summary>
	[System.ComponentModel.Designer(typeof(DesignerAppearance))]
	public class ReferenceViewAdminControl : AdminControl
	{
		public ReferenceViewAdminControl()
		{
			_adminFileName = AdminModelUtils.GetAdminFileName(AdministrationTypes.ReferenceView);
			// This override is called from the constructor, so it runs before the settings are
			// assigned at the end and cannot rely on them.
			SetOptionButtons();
			InitDataGridView();
			base.AdminModelSettings = new StandardAdminModelSettings("ReferenceViewAdminModelSettings", AdminModelStrings.ReferenceViewAdmin);
		}

		protected override void SetOptionButtons()
		{
			_optionButtonsPanel.AddButton("graphSelectionButton", IconId20X20.GraphSelection, AdminControlStrings.GraphicalSelection, graphSelectionButton_Click, true);
			_optionButtonsPanel.AddButton("deleteButton", IconId20X20.Delete, AdminControlStrings.Delete, deleteButton_Click, true);
			_optionButtonsPanel.AddButton("settingsButton", IconId20X20.ViewProperties, AdminControlStrings.Settings, settingsButton_Click, true);
		}

		private void InitDataGridView()
		{
			DataGridViewColumn[] dataGridViewColumns = new DataGridViewColumn[4];
			dataGridViewColumns[0] = CreateDataGridViewColumn("Name", "Name", Strings.Name, -1);
			dataGridViewColumns[1] = CreateDataGridViewColumn("Description", "Description", Strings.Description, -1);
			dataGridViewColumns[2] = CreateDataGridViewColumn("Date", "Date", Strings.Date, -1);
			// This column is headed as the display plan because a reference view's catalogues are
			// the drawings it belongs to.
			dataGridViewColumns[3] = CreateDataGridViewColumn("Catalogs", "Catalogs", AdminControlStrings.DisplayPlan, -1);
			InitDataGridViewColumns(dataGridViewColumns);
		}
	}
}
