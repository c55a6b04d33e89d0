namespace Fensarex.StrakonDialogs {
	partial class AddressDataDialog {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressDataDialog));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this._mainPanel = new System.Windows.Forms.Panel();
			this._save = new Fensarex.DialogsBase.Controls.IconButtonLarge();
			this._takeOver = new Fensarex.DialogsBase.Controls.IconButtonLarge();
			this._open = new Fensarex.DialogsBase.Controls.IconButtonLarge();
			this._saveAs = new Fensarex.DialogsBase.Controls.IconButtonLarge();
			this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
			this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._name2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._street = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._postalcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._city = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._mission = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._AddressDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this._mainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._AddressDataBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// _mainPanel
			// 
			resources.ApplyResources(this._mainPanel, "_mainPanel");
			this._mainPanel.BackColor = System.Drawing.Color.Transparent;
			this._mainPanel.Controls.Add(this._save);
			this._mainPanel.Controls.Add(this._takeOver);
			this._mainPanel.Controls.Add(this._open);
			this._mainPanel.Controls.Add(this._saveAs);
			this._mainPanel.Controls.Add(this._dataGridView);
			this._mainPanel.Name = "_mainPanel";
			// 
			// _save
			// 
			this._save.Icon = Fensarex.Imagery.IconId20X20.Pencil1;
			resources.ApplyResources(this._save, "_save");
			this._save.Marked = false;
			this._save.Name = "_save";
			this._save.Click += new System.EventHandler(this._save_Click);
			// 
			// _takeOver
			// 
			this._takeOver.Icon = Fensarex.Imagery.IconId20X20.Search;
			resources.ApplyResources(this._takeOver, "_takeOver");
			this._takeOver.Marked = false;
			this._takeOver.Name = "_takeOver";
			this._takeOver.Click += new System.EventHandler(this._takeOver_Click);
			// 
			// _open
			// 
			this._open.Icon = Fensarex.Imagery.IconId20X20.Search;
			resources.ApplyResources(this._open, "_open");
			this._open.Marked = false;
			this._open.Name = "_open";
			this._open.Click += new System.EventHandler(this._open_Click);
			// 
			// _saveAs
			// 
			this._saveAs.Icon = Fensarex.Imagery.IconId20X20.Pencil2;
			resources.ApplyResources(this._saveAs, "_saveAs");
			this._saveAs.Marked = false;
			this._saveAs.Name = "_saveAs";
			this._saveAs.Click += new System.EventHandler(this._saveAs_Click);
			// 
			// _dataGridView
			// 
			this._dataGridView.AllowAddRow = true;
			this._dataGridView.AllowPaste = true;
			this._dataGridView.AllowPrint = true;
			resources.ApplyResources(this._dataGridView, "_dataGridView");
			this._dataGridView.AutoGenerateColumns = false;
			this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.AcceptOnEnter;
			this._dataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this._name2,
            this._street,
            this._postalcode,
            this._city,
            this._mission});
			this._dataGridView.DataSource = this._AddressDataBindingSource;
			this._dataGridView.Name = "_dataGridView";
			this._dataGridView.QuestionOnDeleteRows = false;
			this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this._dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this._dataGridView_CellValidating);
			this._dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellValueChanged);
			this._dataGridView.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this._dataGridView_UserDeletedRow);
			// 
			// nameDataGridViewTextBoxColumn
			// 
			this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
			resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
			this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
			// 
			// _name2
			// 
			this._name2.DataPropertyName = "Name2";
			dataGridViewCellStyle1.NullValue = null;
			this._name2.DefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(this._name2, "_name2");
			this._name2.Name = "_name2";
			// 
			// _street
			// 
			this._street.DataPropertyName = "Street";
			resources.ApplyResources(this._street, "_street");
			this._street.Name = "_street";
			// 
			// _postalcode
			// 
			this._postalcode.DataPropertyName = "PostalCode";
			resources.ApplyResources(this._postalcode, "_postalcode");
			this._postalcode.Name = "_postalcode";
			// 
			// _city
			// 
			this._city.DataPropertyName = "City";
			resources.ApplyResources(this._city, "_city");
			this._city.Name = "_city";
			// 
			// _mission
			// 
			this._mission.DataPropertyName = "Mission";
			resources.ApplyResources(this._mission, "_mission");
			this._mission.Name = "_mission";
			// 
			// _AddressDataBindingSource
			// 
			this._AddressDataBindingSource.DataSource = typeof(Fensarex.StrakonDialogs.AddressData);
			// 
			// AddressDataDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._mainPanel);
			this.DoActivation = false;
			this.Name = "AddressDataDialog";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddressDataDialog_FormClosing);
			this.Load += new System.EventHandler(this.AddressDataDialog_Load);
			this.Controls.SetChildIndex(this._mainPanel, 0);
			this._mainPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._AddressDataBindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Panel _mainPanel;
		private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
		private System.Windows.Forms.BindingSource _AddressDataBindingSource;
		private Fensarex.DialogsBase.Controls.IconButtonLarge _open;
		private Fensarex.DialogsBase.Controls.IconButtonLarge _saveAs;
		private Fensarex.DialogsBase.Controls.IconButtonLarge _takeOver;
		private Fensarex.DialogsBase.Controls.IconButtonLarge _save;
		private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn _name2;
		private System.Windows.Forms.DataGridViewTextBoxColumn _street;
		private System.Windows.Forms.DataGridViewTextBoxColumn _postalcode;
		private System.Windows.Forms.DataGridViewTextBoxColumn _city;
		private System.Windows.Forms.DataGridViewTextBoxColumn _mission;
	}
}
