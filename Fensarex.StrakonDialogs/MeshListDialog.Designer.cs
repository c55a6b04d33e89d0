namespace Fensarex.StrakonDialogs
{
    partial class MeshListDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeshListDialog));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._dataGridViewFilter = new Fensarex.DialogsBase.Controls.DataGridViewFilter();
            this._lkwWeightSettingsButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this._dataGridViewFilter);
            this._mainPanel.Controls.Add(this._lkwWeightSettingsButton);
            this._mainPanel.Controls.Add(this._dataGridView);
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Name = "_mainPanel";
            // 
            // _dataGridViewFilter
            // 
            resources.ApplyResources(this._dataGridViewFilter, "_dataGridViewFilter");
            this._dataGridViewFilter.FilterImmediately = false;
            this._dataGridViewFilter.Name = "_dataGridViewFilter";
            this._dataGridViewFilter.ToolTip = global::Fensarex.StrakonDialogs.MeshListStrings.MeshType;
            this._dataGridViewFilter.DataGridViewUpdated += new System.EventHandler(this._dataGridViewFilter_DataGridViewUpdated);
            // 
            // _lkwWeightSettingsButton
            // 
            this._lkwWeightSettingsButton.Icon = global::Fensarex.Imagery.IconId20X20.Config;
            resources.ApplyResources(this._lkwWeightSettingsButton, "_lkwWeightSettingsButton");
            this._lkwWeightSettingsButton.Marked = false;
            this._lkwWeightSettingsButton.MaximumSize = new System.Drawing.Size(30, 30);
            this._lkwWeightSettingsButton.MinimumSize = new System.Drawing.Size(30, 30);
            this._lkwWeightSettingsButton.Name = "_lkwWeightSettingsButton";
            this._lkwWeightSettingsButton.UseVisualStyleBackColor = true;
            this._lkwWeightSettingsButton.Click += new System.EventHandler(this._lkwWeightSettingsButton_Click);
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
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._dataGridView_ColumnHeaderMouseClick);
            // 
            // MeshListDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.Ok;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "MeshListDialog";
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel _mainPanel;
        private DialogsBase.Controls.DataGridView _dataGridView;
        private DialogsBase.Controls.IconButtonLarge _lkwWeightSettingsButton;
        private DialogsBase.Controls.DataGridViewFilter _dataGridViewFilter;
    }
}
