using System;
using System.ComponentModel;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Imagery;

namespace Fensarex.StrakonDialogs
{
    partial class SegmentsForCubeViewDialog
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;
        private Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private DataGridViewTextBoxColumn _numberColumn;
        private DataGridViewTextBoxColumn _nameColumn;
        private DataGridViewTextBoxColumn _levelHeightColumn;
        private ImageBooleanColumn _cubeViewerColumn;
        private DataGridViewCheckBoxColumn _cubeViewColumn;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SegmentsForCubeViewDialog));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._numberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._levelHeightColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._cubeViewerColumn = new Fensarex.DialogsBase.ImageBooleanColumn();
            this._cubeViewColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Controls.Add(this._dataGridView);
            this._mainPanel.Name = "_mainPanel";
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowAddRow = true;
            this._dataGridView.AllowPaste = true;
            this._dataGridView.AllowPrint = true;
            this._dataGridView.AllowUserToAddRows = false;
            this._dataGridView.AllowUserToDeleteRows = false;
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._numberColumn,
            this._nameColumn,
            this._levelHeightColumn,
            this._cubeViewerColumn,
            this._cubeViewColumn});
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            // 
            // _numberColumn
            // 
            resources.ApplyResources(this._numberColumn, "_numberColumn");
            this._numberColumn.Name = "_numberColumn";
            this._numberColumn.ReadOnly = true;
            // 
            // _nameColumn
            // 
            resources.ApplyResources(this._nameColumn, "_nameColumn");
            this._nameColumn.Name = "_nameColumn";
            this._nameColumn.ReadOnly = true;
            // 
            // _levelHeightColumn
            // 
            resources.ApplyResources(this._levelHeightColumn, "_levelHeightColumn");
            this._levelHeightColumn.Name = "_levelHeightColumn";
            // 
            // _cubeViewerColumn
            // 
            this._cubeViewerColumn.ImageCheckOff = ((System.Drawing.Image)(resources.GetObject("_cubeViewerColumn.ImageCheckOff")));
            this._cubeViewerColumn.ImageCheckOn = ((System.Drawing.Image)(resources.GetObject("_cubeViewerColumn.ImageCheckOn")));
            this._cubeViewerColumn.ImageEmpty = ((System.Drawing.Image)(resources.GetObject("_cubeViewerColumn.ImageEmpty")));
            resources.ApplyResources(this._cubeViewerColumn, "_cubeViewerColumn");
            this._cubeViewerColumn.ImageVisibility = Fensarex.DialogsBase.ImageBooleanColumn.ImageVisibilityOptions.OnlyNonEmptyCells;
            this._cubeViewerColumn.Name = "_cubeViewerColumn";
            this._cubeViewerColumn.ReadOnly = true;
            this._cubeViewerColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // _cubeViewColumn
            // 
            resources.ApplyResources(this._cubeViewColumn, "_cubeViewColumn");
            this._cubeViewColumn.Name = "_cubeViewColumn";
            // 
            // SegmentsForCubeViewDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "SegmentsForCubeViewDialog";
            this.Load += new System.EventHandler(this.SegmentsForCubeViewDialog_Load);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
