using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Fensarex.DialogsBase.Controls;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces.DrawingData;

using DataGridView = Fensarex.DialogsBase.Controls.DataGridView;

namespace Fensarex.StrakonDialogs
{
    partial class ImportTranslationFileLayerDialog
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportTranslationFileLayerDialog));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._translationFileComboBox = new Fensarex.DialogsBase.Controls.ComboBox();
            this._optionButtonsPanel = new Fensarex.StrakonDialogs.Admin.OptionButtonsPanel();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._importLayerNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._importLayerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._importColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this._strakonLayerNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._strakonLayerNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._layerSelectDialogColumn = new Fensarex.DialogsBase.IconButtonColumn();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Controls.Add(this._translationFileComboBox);
            this._mainPanel.Controls.Add(this._optionButtonsPanel);
            this._mainPanel.Controls.Add(this._dataGridView);
            this._mainPanel.Name = "_mainPanel";
            // 
            // _translationFileComboBox
            // 
            resources.ApplyResources(this._translationFileComboBox, "_translationFileComboBox");
            this._translationFileComboBox.FormattingEnabled = true;
            this._translationFileComboBox.Name = "_translationFileComboBox";
            this._translationFileComboBox.TextForNegativeIndex = null;
            this._translationFileComboBox.UseTextForNegativeIndex = false;
            // 
            // _optionButtonsPanel
            // 
            resources.ApplyResources(this._optionButtonsPanel, "_optionButtonsPanel");
            this._optionButtonsPanel.Name = "_optionButtonsPanel";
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
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.EnterAsRightArrow;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._importLayerNumberColumn,
            this._importLayerColumn,
            this._importColumn,
            this._strakonLayerNumberColumn,
            this._strakonLayerNameColumn,
            this._layerSelectDialogColumn});
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellClick);
            this._dataGridView.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._dataGridView_CellMouseUp);
            this._dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellValueChanged);
            // 
            // _importLayerNumberColumn
            // 
            this._importLayerNumberColumn.HeaderText = global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.lotv;
            this._importLayerNumberColumn.Name = "_importLayerNumberColumn";
            resources.ApplyResources(this._importLayerNumberColumn, "_importLayerNumberColumn");
            // 
            // _importLayerColumn
            // 
            resources.ApplyResources(this._importLayerColumn, "_importLayerColumn");
            this._importLayerColumn.Name = "_importLayerColumn";
            this._importLayerColumn.ReadOnly = true;
            // 
            // _importColumn
            // 
            resources.ApplyResources(this._importColumn, "_importColumn");
            this._importColumn.Name = "_importColumn";
            // 
            // _strakonLayerNumberColumn
            // 
            resources.ApplyResources(this._strakonLayerNumberColumn, "_strakonLayerNumberColumn");
            this._strakonLayerNumberColumn.Name = "_strakonLayerNumberColumn";
            // 
            // _strakonLayerNameColumn
            // 
            resources.ApplyResources(this._strakonLayerNameColumn, "_strakonLayerNameColumn");
            this._strakonLayerNameColumn.Name = "_strakonLayerNameColumn";
            // 
            // _layerSelectDialogColumn
            // 
            this._layerSelectDialogColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this._layerSelectDialogColumn.Enabled = true;
            this._layerSelectDialogColumn.HeaderText = global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.lotv;
            this._layerSelectDialogColumn.Image = global::Fensarex.Imagery.IconId12X12.Create;
            this._layerSelectDialogColumn.Name = "_layerSelectDialogColumn";
            resources.ApplyResources(this._layerSelectDialogColumn, "_layerSelectDialogColumn");
            // 
            // ImportTranslationFileLayerDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancelHelp;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "ImportTranslationFileLayerDialog";
            this.Text = global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.lotv;
            this.Load += new System.EventHandler(this.ImportTranslationFileLayerDialog_Load);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected System.Windows.Forms.Panel _mainPanel;
        protected Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        protected Fensarex.StrakonDialogs.Admin.OptionButtonsPanel _optionButtonsPanel;
        protected System.Windows.Forms.DataGridViewTextBoxColumn _importLayerNumberColumn;
        protected System.Windows.Forms.DataGridViewTextBoxColumn _importLayerColumn;
        protected System.Windows.Forms.DataGridViewCheckBoxColumn _importColumn;
        protected System.Windows.Forms.DataGridViewTextBoxColumn _strakonLayerNumberColumn;
        protected System.Windows.Forms.DataGridViewTextBoxColumn _strakonLayerNameColumn;
        private Fensarex.DialogsBase.IconButtonColumn _layerSelectDialogColumn;
        protected Fensarex.DialogsBase.Controls.ComboBox _translationFileComboBox;
    }
}
