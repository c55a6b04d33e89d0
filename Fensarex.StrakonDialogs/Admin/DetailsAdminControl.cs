/*
 * Builds the admin page for detail entries, which adds layer-file and pen-file columns to the
 * usual name, description, date and catalog columns. The model's row view model copies these
 * fields between its data source and its editable properties. FromModelToView fills the view from
 * the data source, and FromViewToModel writes the view back. A change to either file property also
 * calls FileChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fensarex.StrakonDialogs.Controls;
using Controls = Fensarex.DialogsBase.Controls;
using Imagery = Fensarex.Imagery;
using Interfaces = Fensarex.StrakonInterfaces;

namespace Fensarex.StrakonDialogs.Admin
{
	public class DetailsAdminControl : StandardAdminControl
	{
		public DetailsAdminControl()
		{
			InitializeComponent();
			InitDataGridView();
			_adminFileName = AdminModelUtils.GetAdminFileName(AdministrationTypes.Details);
			_dataDirectoryComboBox.DataProvider = new DataDirectoryComboBoxDataProvider(_adminFileName);
			_dataDirectoryComboBox.SelectedIndex = (_dataDirectoryComboBox.DataProvider as DataDirectoryComboBoxDataProvider).ActiveIndex;
			this.AdminModelSettings = new StandardAdminModelSettings("DetailsAdminModelSettings", AdminModelStrings.DetailsAdmin);
		}

		private void InitDataGridView()
		{
			DataGridViewColumn[] gridViewColumns = new DataGridViewColumn[6];
			gridViewColumns[0] = CreateDataGridViewColumn("Name", "Name", Strings.Name, -1);
			gridViewColumns[1] = CreateDataGridViewColumn("Description", "Description", Strings.Description, -1);
			gridViewColumns[2] = CreateDataGridViewColumn("Date", "Date", Strings.Date, -1);
			gridViewColumns[3] = CreateDataGridViewColumn("Catalogs", "Catalogs", Strings.Catalog, -1);
			
			//LayerFile
			DialogsBase.Controls.DataGridViewTextBoxWithOptionsAndActionsCellT1 dataGridViewTextBoxWithOptionsAndActionsCellT1 = new DialogsBase.Controls.DataGridViewTextBoxWithOptionsAndActionsCellT1();
			// Both file cells show AdminModelStrings.NoFile when empty and use the options icon
			// and the same action. They differ only in the options callback: layer files for one,
			// pen files for the other.
			dataGridViewTextBoxWithOptionsAndActionsCellT1.FormattedEmptyValue = AdminModelStrings.NoFile;
			dataGridViewTextBoxWithOptionsAndActionsCellT1.WithOptions = true;
			dataGridViewTextBoxWithOptionsAndActionsCellT1.Icon = Imagery.IconId12X12.Options;
			dataGridViewTextBoxWithOptionsAndActionsCellT1.Action = ActionAdditionalFieldsT1;
			dataGridViewTextBoxWithOptionsAndActionsCellT1.GetOptions = GetOptionsLayerFile;
			
			DialogsBase.Controls.DataGridViewTextBoxWithOptionsAndActionsCellT1 dataGridViewTextBoxWithOptionsAndActionsCellT2 = new DialogsBase.Controls.DataGridViewTextBoxWithOptionsAndActionsCellT1();
			dataGridViewTextBoxWithOptionsAndActionsCellT2.FormattedEmptyValue = AdminModelStrings.NoFile;
			dataGridViewTextBoxWithOptionsAndActionsCellT2.WithOptions = true;
			dataGridViewTextBoxWithOptionsAndActionsCellT2.Icon = Imagery.IconId12X12.Options;
			dataGridViewTextBoxWithOptionsAndActionsCellT2.Action = ActionAdditionalFieldsT1;
			dataGridViewTextBoxWithOptionsAndActionsCellT2.GetOptions = GetOptionsPenFile;
			
			gridViewColumns[4] = CreateDataGridViewColumn("LayerFile", "LayerFile", AdminModelStrings.LayerFile, dataGridViewTextBoxWithOptionsAndActionsCellT1, -1);
			// The file columns are read-only, so their text is not typed in directly; each cell is
			// configured with options and an action instead.
			gridViewColumns[4].ReadOnly = true;
			gridViewColumns[5] = CreateDataGridViewColumn("PenFile", "PenFile", AdminModelStrings.PenFile, dataGridViewTextBoxWithOptionsAndActionsCellT2, -1);
			gridViewColumns[5].ReadOnly = true;
			
			InitDataGridViewColumns(gridViewColumns);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailsAdminControl));
			this.SuspendLayout();
			// 
			// _dataDirectoryComboBox
			// 				
			this._dataDirectoryComboBox.SelectedIndexChanged += new System.EventHandler(this._dataDirectoryComboBox_SelectedIndexChanged);
			// 
			// DetailsAdminControl
			// 							
			resources.ApplyResources(this, "$this");			
			this.Name = "DetailsAdminControl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		protected override void _dataDirectoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			base._dataDirectoryComboBox_SelectedIndexChanged(sender, e);
		}
	}

	public class DetailsAdminModel : StandardAdminModel
	{
		public override AdministrationTypes AdministrationType
		{
			get
			{
				return AdministrationTypes.Details;
			}
		}
		protected override Type ElementViewModelType
		{
			get
			{
				return typeof(DetailsViewModel);
			}
		}
		public DetailsAdminModel()
		{
			ActivateItems();
			AllowRaisePropertyChanged = true;
			PropertyChanged += HandlePropertyChanged;
			DisplayGroups.PropertyChanged += HandleDisplayGroupsPropertyChanged;
		}

		public class DetailsViewModel : StandardElementViewModel
		{
			public override AdministrationTypes AdminType
			{
				get
				{
					return AdministrationTypes.Details;
				}
			}

			private string _layerFile;			
			public string LayerFile
			{
				get
				{
					return _layerFile;
				}
				set
				{
					// The setter raises the notification on every assignment, even when the value
					// is unchanged.
					_layerFile = value;
					OnPropertyChanged("LayerFile");
				}
			}

			private string _penFile;
			public string PenFile
			{
				get
				{
					return _penFile;
				}
				set
				{
					_penFile = value;
					OnPropertyChanged("PenFile");
				}
			}

			/// <summary>
			/// Base handling runs first. A change to either file property then also triggers
			/// FileChanged, and other property names pass through untouched.
			/// </summary>
			protected override void HandlePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
			{
				base.HandlePropertyChanged(sender, e);
				switch (e.PropertyName)
				{
				case "LayerFile":
				case "PenFile":
					FileChanged();
					break;
				}
			}

			public override void FromModelToView()
			{
				// Notifications are switched off for the bulk copy, and the previous setting is
				// restored at the end rather than forced back to true.
				bool allowRaisePropertyChanged = AllowRaisePropertyChanged;
				AllowRaisePropertyChanged = false;
				Name = DataSource.Name;
				Description = DataSource.Description;
				// Only the text before the first space is kept, so a part after a space is
				// dropped; a value with no space is kept whole.
				Date = DataSource.Date.Split(" ".ToCharArray())[0];
				Catalogs = string.Empty;
				foreach (Interfaces.TextManagement.StringStruct stringStruct in DataSource.Groups)
				{
					// Each group is prefixed with a comma and the leading comma is stripped below,
					// so groups A and B give ",A,B" and then "A,B". With no groups, Catalogs stays
					// empty.
					Catalogs += "," + stringStruct.Text;
				}
				if (Catalogs.Length > 0)
				{
					Catalogs = Catalogs.Remove(0, 1);
				}
				// The file fields are read by the keys "layerFile" and "penFile" and converted to
				// display form; FromViewToModel converts them back under the same keys.
				LayerFile = AdminModelUtils.FileNameToDisplayFileName(GetFieldValue("layerFile"));
				PenFile = AdminModelUtils.FileNameToDisplayFileName(GetFieldValue("penFile"));
				AllowRaisePropertyChanged = allowRaisePropertyChanged;
			}

			public override void FromViewToModel()
			{
				DataSource.Name = Name;
				DataSource.Description = Description;
				// The date written back is the shortened view value produced by FromModelToView.
				DataSource.Date = Date;
				// Splitting on commas rebuilds one group per entry and replaces the whole group
				// list. An empty Catalogs string yields a single group with empty text.
				string[] catalogs = Catalogs.Split(",".ToCharArray());
				List<Interfaces.TextManagement.StringStruct> catalogL = new List<Interfaces.TextManagement.StringStruct>();
				foreach (string catalog in catalogs)
				{
					catalogL.Add(new Interfaces.TextManagement.StringStruct { Text = catalog });
				}
				DataSource.Groups = catalogL;
				SetFieldValue("layerFile", AdminModelUtils.DisplayFileNameToFileName(LayerFile));
				SetFieldValue("penFile", AdminModelUtils.DisplayFileNameToFileName(PenFile));
			}
		}
	}
}
