/*
 * Sets up the admin grid for built-in parts with eight columns: four plain text columns and four
 * read-only file columns. Each file column's cell shows an icon and a "no file" text when empty,
 * lists options through its own getter, and runs a shared action. The constructor order matters:
 * InitializeComponent first subscribes the combo box handler, then the columns are built. Only
 * after that is the admin file name handed to a data directory provider, whose active index
 * becomes the combo box selection. Last, a settings object is created with RequestBeforeRename
 * switched on.
 */
using System;
using System.Windows.Forms;
using Fensarex.DialogsBase.Controls;

namespace Fensarex.StrakonDialogs.Admin
{
    public class BuiltInPartsAdminControl : StandardAdminControl
    {
        public BuiltInPartsAdminControl()
        {
            InitializeComponent();

            InitDataGridView();

            // The admin file name is computed once and passed to the provider, which decides the
            // initially selected data directory through ActiveIndex.
            _adminFileName = AdminModelUtils.GetAdminFileName(AdministrationTypes.BuiltInParts);
            _dataDirectoryComboBox.DataProvider = new StrakonDialogs.Controls.DataDirectoryComboBoxDataProvider(_adminFileName);
            _dataDirectoryComboBox.SelectedIndex = (_dataDirectoryComboBox.DataProvider as StrakonDialogs.Controls.DataDirectoryComboBoxDataProvider).ActiveIndex;

            AdminModelSettings = new StandardAdminModelSettings("BuiltInPartsAdminModelSettings", AdminModelStrings.BuiltInPartsAdmin);
            AdminModelSettings.RequestBeforeRename.Value = true;
        }

        void InitDataGridView()
        {
            // The array size must match the indices 0 to 7 filled below; a ninth column needs a
            // larger array and a new index.
            DataGridViewColumn[] gridColumns = new DataGridViewColumn[8];
            gridColumns[0] = CreateDataGridViewColumn("Name", "Name", Strings.Name, -1);
            gridColumns[1] = CreateDataGridViewColumn("Description", "Description", Strings.Description, -1);
            gridColumns[2] = CreateDataGridViewColumn("Date", "Date", Strings.Date, -1);
            gridColumns[3] = CreateDataGridViewColumn("Catalogs", "Catalogs", Strings.Catalog, -1);

            // Each file column gets its own prototype cell. The four prototypes differ only in
            // GetOptions and in the column they are passed to; all share the icon, the empty text
            // and ActionAdditionalFieldsT1.
            DataGridViewTextBoxWithOptionsAndActionsCellT1 prototype0 = new DataGridViewTextBoxWithOptionsAndActionsCellT1();
            prototype0.FormattedEmptyValue = AdminModelStrings.NoFile;
            prototype0.WithOptions = true;
            prototype0.Icon = Fensarex.Imagery.IconId12X12.LayerPresent12x12;
            prototype0.Action = new Action<DataGridViewTextBoxWithOptionsAndActionsCellT1>(ActionAdditionalFieldsT1);
            prototype0.GetOptions = new Func<string[]>(GetOptionsLayerFile);
            gridColumns[4] = CreateDataGridViewColumn("LayerFile", "LayerFile", AdminModelStrings.LayerFile, prototype0, -1);
            // Read-only for direct typing, like the other three file columns; the prototype's
            // options and action stay attached to the cell.
            gridColumns[4].ReadOnly = true;

            DataGridViewTextBoxWithOptionsAndActionsCellT1 prototype1 = new DataGridViewTextBoxWithOptionsAndActionsCellT1();
            prototype1.FormattedEmptyValue = AdminModelStrings.NoFile;
            prototype1.WithOptions = true;
            prototype1.Icon = Fensarex.Imagery.IconId12X12.LayerPresent12x12;
            prototype1.Action = new Action<DataGridViewTextBoxWithOptionsAndActionsCellT1>(ActionAdditionalFieldsT1);
            prototype1.GetOptions = new Func<string[]>(GetOptionsPenFile);
            gridColumns[5] = CreateDataGridViewColumn("PenFile", "PenFile", AdminModelStrings.PenFile, prototype1, -1);
            gridColumns[5].ReadOnly = true;

            DataGridViewTextBoxWithOptionsAndActionsCellT1 prototype2 = new DataGridViewTextBoxWithOptionsAndActionsCellT1();
            prototype2.FormattedEmptyValue = AdminModelStrings.NoFile;
            prototype2.WithOptions = true;
            prototype2.Icon = Fensarex.Imagery.IconId12X12.LayerPresent12x12;
            prototype2.Action = new Action<DataGridViewTextBoxWithOptionsAndActionsCellT1>(ActionAdditionalFieldsT1);
            prototype2.GetOptions = new Func<string[]>(GetOptionsDimensionFile);
            gridColumns[6] = CreateDataGridViewColumn("DimensionFile", "DimensionFile", AdminModelStrings.DimensionFile, prototype2, -1);



            gridColumns[6].ReadOnly = true;
            DataGridViewTextBoxWithOptionsAndActionsCellT1 prototype3 = new DataGridViewTextBoxWithOptionsAndActionsCellT1();
            prototype3.FormattedEmptyValue = AdminModelStrings.NoFile;
            prototype3.WithOptions = true;
            prototype3.Icon = Fensarex.Imagery.IconId12X12.LayerPresent12x12;
            prototype3.Action = new Action<DataGridViewTextBoxWithOptionsAndActionsCellT1>(ActionAdditionalFieldsT1);
            prototype3.GetOptions = new Func<string[]>(GetOptionsTextFile);
            gridColumns[7] = CreateDataGridViewColumn("TextFile", "TextFile", AdminModelStrings.TextFile, prototype3, -1);

            gridColumns[7].ReadOnly = true;

            // The columns are handed over in array order, so the index order above is the order
            // the columns are passed on.
            InitDataGridViewColumns(gridColumns);
        }

        /// <summary>
        /// Adds nothing to the base behaviour; it is the member that InitializeComponent subscribes
        /// to the combo box event.
        /// </summary>
        protected override void _dataDirectoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            base._dataDirectoryComboBox_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Wires the combo box SelectedIndexChanged handler and applies this control's resources.
        /// It must run before the constructor touches the combo box.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuiltInPartsAdminControl));
            this.SuspendLayout();
            // 
            // _dataDirectoryComboBox
            // 
            this._dataDirectoryComboBox.SelectedIndexChanged += new System.EventHandler(this._dataDirectoryComboBox_SelectedIndexChanged);
            // 
            // BuiltInPartsAdminControl
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "BuiltInPartsAdminControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
