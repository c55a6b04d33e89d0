using System.ComponentModel;
using Fensarex.DialogsBase;
using Fensarex.Imagery;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs
{
	partial class EditDrawingIndexDialog
	{
		private IContainer components = null;
		private Panel _mainPanel;
		private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
		private DataGridViewTextBoxColumn _numberColumn;
		private RadioButtonColumn _activeColumn;
		private DataGridViewTextBoxColumn _indexColumn;
		private DataGridViewTextBoxColumn _descriptionColumn;
		private DataGridViewTextBoxColumn _authorColumn;
		private DataGridViewTextBoxColumn _dateColumn;
		private IconButtonColumn _dateSelectionColumn;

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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditDrawingIndexDialog));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._numberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._activeColumn = new Fensarex.DialogsBase.RadioButtonColumn();
            this._indexColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._descriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._authorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._dateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._dateSelectionColumn = new Fensarex.DialogsBase.IconButtonColumn();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this._dataGridView);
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
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.RightArrowAndLastToFirstInRow;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._numberColumn,
            this._activeColumn,
            this._indexColumn,
            this._descriptionColumn,
            this._authorColumn,
            this._dateColumn,
            this._dateSelectionColumn});
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellClick);
            this._dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this._dataGridView_CellValidating);
            this._dataGridView.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this._dataGridView_UserAddedRow);
            // 
            // _numberColumn
            // 
            this._numberColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this._numberColumn.DataPropertyName = "Number";
            resources.ApplyResources(this._numberColumn, "_numberColumn");
            this._numberColumn.Name = "_numberColumn";
            this._numberColumn.ReadOnly = true;
            // 
            // _activeColumn
            // 
            this._activeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this._activeColumn.DataPropertyName = "Active";
            resources.ApplyResources(this._activeColumn, "_activeColumn");
            this._activeColumn.Name = "_activeColumn";
            this._activeColumn.OnlyCheckedVisible = true;
            this._activeColumn.UserCheckedImage = Fensarex.DialogsBase.RadioButtonColumn.UserImage.Check;
            // 
            // _indexColumn
            // 
            this._indexColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._indexColumn.DataPropertyName = "Index";
            this._indexColumn.FillWeight = 25F;
            resources.ApplyResources(this._indexColumn, "_indexColumn");
            this._indexColumn.Name = "_indexColumn";
            // 
            // _descriptionColumn
            // 
            this._descriptionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._descriptionColumn.DataPropertyName = "Description";
            resources.ApplyResources(this._descriptionColumn, "_descriptionColumn");
            this._descriptionColumn.Name = "_descriptionColumn";
            // 
            // _authorColumn
            // 
            this._authorColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._authorColumn.DataPropertyName = "Author";
            this._authorColumn.FillWeight = 25F;
            resources.ApplyResources(this._authorColumn, "_authorColumn");
            this._authorColumn.Name = "_authorColumn";
            // 
            // _dateColumn
            // 
            this._dateColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this._dateColumn.DataPropertyName = "Date";
            resources.ApplyResources(this._dateColumn, "_dateColumn");
            this._dateColumn.Name = "_dateColumn";
            this._dateColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // _dateSelectionColumn
            // 
            this._dateSelectionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this._dateSelectionColumn.Enabled = true;
            resources.ApplyResources(this._dateSelectionColumn, "_dateSelectionColumn");
            this._dateSelectionColumn.Image = Fensarex.Imagery.IconId12X12.action_up;
            this._dateSelectionColumn.Name = "_dateSelectionColumn";
            // 
            // EditDrawingIndexDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OKCancel;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "EditDrawingIndexDialog";
            this.Load += new System.EventHandler(this.EditDrawingIndexDialog_Load);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}

		#endregion

	}
}
