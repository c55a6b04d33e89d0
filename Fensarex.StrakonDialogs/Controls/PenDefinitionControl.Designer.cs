namespace Fensarex.StrakonDialogs.Controls
{
    partial class PenDefinitionControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PenDefinitionControl));
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._penNrColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._penWidthColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._penScreenColorColumn = new Fensarex.DialogsBase.ImageColumnEmptyDefault();
            this._mainPanel = new System.Windows.Forms.Panel();
            this._settingsButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._colorSchemeSaveButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this._mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowAddRow = true;
            this._dataGridView.AllowPaste = false;
            this._dataGridView.AllowPrint = true;
            this._dataGridView.AllowUserToAddRows = false;
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            this._dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._penNrColumn,
            this._penWidthColumn,
            this._penScreenColorColumn});
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellClick);
            // 
            // _penNrColumn
            // 
            this._penNrColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this._penNrColumn, "_penNrColumn");
            this._penNrColumn.Name = "_penNrColumn";
            this._penNrColumn.ReadOnly = true;
            // 
            // _penWidthColumn
            // 
            this._penWidthColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this._penWidthColumn, "_penWidthColumn");
            this._penWidthColumn.Name = "_penWidthColumn";
            // 
            // _penScreenColorColumn
            // 
            this._penScreenColorColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this._penScreenColorColumn, "_penScreenColorColumn");
            this._penScreenColorColumn.Name = "_penScreenColorColumn";
            this._penScreenColorColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this._settingsButton);
            this._mainPanel.Controls.Add(this._colorSchemeSaveButton);
            this._mainPanel.Controls.Add(this._dataGridView);
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Name = "_mainPanel";
            // 
            // _settingsButton
            // 
            this._settingsButton.Icon = Fensarex.Imagery.IconId20X20.Settings;
            resources.ApplyResources(this._settingsButton, "_settingsButton");
            this._settingsButton.Marked = false;
            this._settingsButton.Name = "_settingsButton";
            this._settingsButton.UseVisualStyleBackColor = true;
            this._settingsButton.Click += new System.EventHandler(this._settingsButton_Click);
            // 
            // _colorSchemeSaveButton
            // 
            this._colorSchemeSaveButton.Icon = Fensarex.Imagery.IconId20X20.Save;
            resources.ApplyResources(this._colorSchemeSaveButton, "_colorSchemeSaveButton");
            this._colorSchemeSaveButton.Marked = false;
            this._colorSchemeSaveButton.Name = "_colorSchemeSaveButton";
            this._colorSchemeSaveButton.UseVisualStyleBackColor = true;
            this._colorSchemeSaveButton.Click += new System.EventHandler(this._colorSchemeSaveButton_Click);
            // 
            // PenDefinitionControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._mainPanel);
            this.Name = "PenDefinitionControl";
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this._mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private System.Windows.Forms.Panel _mainPanel;
        private System.Windows.Forms.DataGridViewTextBoxColumn _penNrColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _penWidthColumn;
        private Fensarex.DialogsBase.ImageColumnEmptyDefault _penScreenColorColumn;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _settingsButton;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _colorSchemeSaveButton;
    }
}
