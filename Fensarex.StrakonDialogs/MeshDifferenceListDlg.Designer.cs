using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs {
	partial class MeshDifferenceListDlg {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeshDifferenceListDlg));
			this._dataGrid = new Fensarex.DialogsBase.Controls.DataGridView();
			this._buttonPlanSelect = new Fensarex.DialogsBase.Controls.IconButtonSmall();
			this._planPathAndName = new Fensarex.DialogsBase.Controls.StrakonTextBox();
			this._mainPanel = new System.Windows.Forms.Panel();
			this._labelDrwName = new Fensarex.DialogsBase.Controls.Label();
			((System.ComponentModel.ISupportInitialize)(this._dataGrid)).BeginInit();
			this._mainPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _dataGrid
			// 
			this._dataGrid.AllowPaste = true;
			this._dataGrid.AllowUserToAddRows = false;
			this._dataGrid.AllowUserToDeleteRows = false;
			resources.ApplyResources(this._dataGrid, "_dataGrid");
			this._dataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this._dataGrid.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
			this._dataGrid.MultiSelect = false;
			this._dataGrid.Name = "_dataGrid";
			this._dataGrid.QuestionOnDeleteRows = false;
			this._dataGrid.ReadOnly = true;
			this._dataGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this._dataGrid.RowHeadersVisible = false;
			this._dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			// 
			// _buttonPlanSelect
			// 
			resources.ApplyResources(this._buttonPlanSelect, "_buttonPlanSelect");
			this._buttonPlanSelect.Icon = Fensarex.Imagery.IconId12X12.ExtImportFile;
			this._buttonPlanSelect.Marked = false;
			this._buttonPlanSelect.MinimumSize = new System.Drawing.Size(21, 21);
			this._buttonPlanSelect.Name = "_buttonPlanSelect";
			this._buttonPlanSelect.UseVisualStyleBackColor = true;
			// 
			// _planPathAndName
			// 
			resources.ApplyResources(this._planPathAndName, "_planPathAndName");
			this._planPathAndName.Marked = false;
			this._planPathAndName.MinimumSize = new System.Drawing.Size(10, 20);
			this._planPathAndName.Name = "_planPathAndName";
			// 
			// _mainPanel
			// 
			resources.ApplyResources(this._mainPanel, "_mainPanel");
			this._mainPanel.Controls.Add(this._labelDrwName);
			this._mainPanel.Controls.Add(this._planPathAndName);
			this._mainPanel.Controls.Add(this._dataGrid);
			this._mainPanel.Controls.Add(this._buttonPlanSelect);
			this._mainPanel.Name = "_mainPanel";
			// 
			// _labelDrwName
			// 
			resources.ApplyResources(this._labelDrwName, "_labelDrwName");
			this._labelDrwName.FixedSize = false;
			this._labelDrwName.Name = "_labelDrwName";
			this._labelDrwName.Click += new System.EventHandler(this._labelDrwName_Click);
			// 
			// MeshDifferenceListDlg
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._mainPanel);
			this.DoActivation = false;
			this.Name = "MeshDifferenceListDlg";
			this.Controls.SetChildIndex(this._mainPanel, 0);
			((System.ComponentModel.ISupportInitialize)(this._dataGrid)).EndInit();
			this._mainPanel.ResumeLayout(false);
			this._mainPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
