namespace Fensarex.StrakonDialogs 
{
	partial class DiameterGroupsDialog 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiameterGroupsDialog));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._fromColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._toColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this._buttonSetDefault = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this._dataGridView);
            this._mainPanel.Controls.Add(this._buttonSetDefault);
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Name = "_mainPanel";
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
            this._fromColumn,
            this._toColumn});
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellEndEdit);
            this._dataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this._dataGridView_DataError);
            this._dataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this._dataGridView_EditingControlShowing);
            // 
            // _fromColumn
            // 
            this._fromColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._fromColumn.DataPropertyName = "From";
            resources.ApplyResources(this._fromColumn, "_fromColumn");
            this._fromColumn.Name = "_fromColumn";
            this._fromColumn.ReadOnly = true;
            this._fromColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this._fromColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _toColumn
            // 
            this._toColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._toColumn.DataPropertyName = "To";
            this._toColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            resources.ApplyResources(this._toColumn, "_toColumn");
            this._toColumn.Name = "_toColumn";
            this._toColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // _buttonSetDefault
            // 
            this._buttonSetDefault.Icon = Fensarex.Imagery.IconId20X20.StandardDiameter;
            resources.ApplyResources(this._buttonSetDefault, "_buttonSetDefault");
            this._buttonSetDefault.Marked = false;
            this._buttonSetDefault.Name = "_buttonSetDefault";
            this._buttonSetDefault.UseVisualStyleBackColor = true;
            this._buttonSetDefault.Click += new System.EventHandler(this._buttonSetDefault_Click);
            // 
            // DiameterGroupsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.Standard;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "DiameterGroupsDialog";
            this.Load += new System.EventHandler(this.DiameterGroupsDialog_Load);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private System.Windows.Forms.Panel _mainPanel;
        private DialogsBase.Controls.DataGridView _dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn _fromColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn _toColumn;
        private DialogsBase.Controls.IconButtonLarge _buttonSetDefault;
    }
}
