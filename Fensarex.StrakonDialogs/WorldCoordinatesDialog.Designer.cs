namespace Fensarex.StrakonDialogs
{
    partial class WorldCoordinatesDialog
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorldCoordinatesDialog));
                this._mainPanel = new System.Windows.Forms.Panel();
                this._settingsButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
                this._saveAsButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
                this._openButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
                this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
                this._nrColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this._nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this._xColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this._yColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this._zColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this._mainPanel.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
                this.SuspendLayout();
                // 
                // _mainPanel
                // 
                this._mainPanel.Controls.Add(this._settingsButton);
                this._mainPanel.Controls.Add(this._saveAsButton);
                this._mainPanel.Controls.Add(this._openButton);
                this._mainPanel.Controls.Add(this._dataGridView);
                resources.ApplyResources(this._mainPanel, "_mainPanel");
                this._mainPanel.Name = "_mainPanel";
                // 
                // _settingsButton
                // 
                this._settingsButton.Icon = Fensarex.Imagery.IconId20X20.GeneralSettings;
                resources.ApplyResources(this._settingsButton, "_settingsButton");
                this._settingsButton.Marked = false;
                this._settingsButton.Name = "_settingsButton";
                this._settingsButton.UseVisualStyleBackColor = true;
                this._settingsButton.Click += new System.EventHandler(this._settingsButton_Click);
                // 
                // _saveAsButton
                // 
                this._saveAsButton.Icon = Fensarex.Imagery.IconId20X20.FileClosed;
                resources.ApplyResources(this._saveAsButton, "_saveAsButton");
                this._saveAsButton.Marked = false;
                this._saveAsButton.Name = "_saveAsButton";
                this._saveAsButton.UseVisualStyleBackColor = true;
                this._saveAsButton.Click += new System.EventHandler(this._saveAsButton_Click);
                // 
                // _openButton
                // 
                this._openButton.Icon = Fensarex.Imagery.IconId20X20.Open;
                resources.ApplyResources(this._openButton, "_openButton");
                this._openButton.Marked = false;
                this._openButton.Name = "_openButton";
                this._openButton.UseVisualStyleBackColor = true;
                this._openButton.Click += new System.EventHandler(this._openButton_Click);
                // 
                // _dataGridView
                // 
                this._dataGridView.AllowAddRow = true;
                this._dataGridView.AllowPaste = true;
                this._dataGridView.AllowPrint = true;
                resources.ApplyResources(this._dataGridView, "_dataGridView");
                this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
                this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
                this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this._nrColumn,
                this._nameColumn,
                this._xColumn,
                this._yColumn,
                this._zColumn});
                this._dataGridView.Name = "_dataGridView";
                this._dataGridView.QuestionOnDeleteRows = false;
                this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
                // 
                // _nrColumn
                // 
                this._nrColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
                resources.ApplyResources(this._nrColumn, "_nrColumn");
                this._nrColumn.Name = "_nrColumn";
                this._nrColumn.ReadOnly = true;
                // 
                // _nameColumn
                // 
                this._nameColumn.DataPropertyName = "Name";
                resources.ApplyResources(this._nameColumn, "_columnName");
                this._nameColumn.Name = "_nameColumn";
                // 
                // _xColumn
                // 
                this._xColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
                resources.ApplyResources(this._xColumn, "_xColumn");
                this._xColumn.Name = "_xColumn";
                // 
                // _yColumn
                // 
                this._yColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
                resources.ApplyResources(this._yColumn, "_yColumn");
                this._yColumn.Name = "_yColumn";
                // 
                // _zColumn
                // 
                this._zColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
                resources.ApplyResources(this._zColumn, "_zColumn");
                this._zColumn.Name = "_zColumn";
                // 
                // WorldCoordinatesDialog
                // 
                resources.ApplyResources(this, "$this");
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.Cancel_OK;
                this.Controls.Add(this._mainPanel);
                this.DoActivation = false;
                this.Name = "WorldCoordinatesDialog";
                this.Controls.SetChildIndex(this._mainPanel, 0);
                this._mainPanel.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _settingsButton;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _saveAsButton;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _openButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn _nrColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _xColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _yColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _zColumn;
    }
}
