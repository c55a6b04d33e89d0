/*
 * Builds the admin page for derivation entries and the model behind it. The control sets up four
 * text columns and resolves the admin file for the Derivation type. It fills the data-directory
 * combo box from that file and selects the provider's active entry. The model marks itself and its
 * element rows as Derivation and wires its change handlers once its items are active.
 */
using System;
using System.Windows.Forms;
using Fensarex.StrakonDialogs.Controls;
using Controls = Fensarex.DialogsBase.Controls;
using Imagery = Fensarex.Imagery;
using Interfaces = Fensarex.StrakonInterfaces;

namespace Fensarex.StrakonDialogs.Admin
{
	public class DerivationAdminControl : StandardAdminControl
	{
		public DerivationAdminControl()
		{
			InitializeComponent();
			InitDataGridView();
			// The file name has to be set before the combo box provider is built from it.
			_adminFileName = AdminModelUtils.GetAdminFileName(AdministrationTypes.Derivation);			
			_dataDirectoryComboBox.DataProvider = new DataDirectoryComboBoxDataProvider(_adminFileName);
			// InitializeComponent has already attached the SelectedIndexChanged handler, so
			// choosing the active index here can run it.
			_dataDirectoryComboBox.SelectedIndex = (_dataDirectoryComboBox.DataProvider as DataDirectoryComboBoxDataProvider).ActiveIndex;
			this.AdminModelSettings = new StandardAdminModelSettings("DerivationAdminModelSettings", AdminModelStrings.DerivationAdmin);
		}

		private void InitDataGridView()
		{
			DataGridViewColumn[] gridViewColumns = new DataGridViewColumn[4];
			gridViewColumns[0] = CreateDataGridViewColumn("Name", "Name", Strings.Name, -1);
			gridViewColumns[1] = CreateDataGridViewColumn("Description", "Description", Strings.Description, -1);
			gridViewColumns[2] = CreateDataGridViewColumn("Date", "Date", Strings.Date, -1);
			gridViewColumns[3] = CreateDataGridViewColumn("Catalogs", "Catalogs", Strings.Catalog, -1);
			InitDataGridViewColumns(gridViewColumns);
		}
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DerivationAdminControl));
			this.SuspendLayout();
			// 
			// _dataDirectoryComboBox
			// 				
			this._dataDirectoryComboBox.SelectedIndexChanged += new System.EventHandler(this._dataDirectoryComboBox_SelectedIndexChanged);
			// 
			// DerivationAdminControl
			// 							
			resources.ApplyResources(this, "$this");			
			this.Name = "DerivationAdminControl";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		protected override void _dataDirectoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			base._dataDirectoryComboBox_SelectedIndexChanged(sender, e);
		}
	}

	public class DerivationAdminModel : StandardAdminModel
	{
		public override AdministrationTypes AdministrationType
		{
			get
			{
				return AdministrationTypes.Derivation;
			}
		}
		protected override Type ElementViewModelType
		{
			get
			{
				return typeof(DerivationViewModel);
			}
		}
		public DerivationAdminModel()
		{
			ActivateItems();
			// Change notifications are enabled only after ActivateItems has run, and the handlers
			// are attached last.
			AllowRaisePropertyChanged = true;
			PropertyChanged += HandlePropertyChanged;
			DisplayGroups.PropertyChanged += HandleDisplayGroupsPropertyChanged;
		}

		public class DerivationViewModel : StandardElementViewModel
		{
			public override AdministrationTypes AdminType
			{
				get
				{
					return AdministrationTypes.Derivation;
				}
			}			
		}
	}
}
