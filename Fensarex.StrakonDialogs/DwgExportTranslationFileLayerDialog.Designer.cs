#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;


using Fensarex.StrakonInterfaces;
using Fensarex.DialogsBase.Controls;
#endregion

namespace Fensarex.StrakonDialogs
{
    partial class DwgExportTranslationFileLayerDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private DataGridViewTextBoxColumn _numberColumn;
        private DataGridViewTextBoxColumn _layerTextColumn;
        private DataGridViewCheckBoxColumn _exportColumn;
        private DataGridViewTextBoxColumn _autoCadLayerColumn;
        private DataGridViewCheckBoxColumn _setLayerPropertiesColumn;
        private DataGridViewTextBoxColumn _colorColumn;
        private DataGridViewTextBoxColumn _autoCadLineTypeColumn;
        private DataGridViewTextBoxColumn _autoCadLineStrengthColumn;

        
        #region Initialize

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Definition of GUI Elements
        /// </summary>
        private void InitializeComponent()
        {
            //Determines the resource dependent elements (translation)
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(DwgExportTranslationFileLayerDialog));

            //Set the instances 
            this._mainPanel = new System.Windows.Forms.Panel();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            _numberColumn = new DataGridViewTextBoxColumn();
            _layerTextColumn = new DataGridViewTextBoxColumn();
            _exportColumn = new DataGridViewCheckBoxColumn();
            _autoCadLayerColumn = new DataGridViewTextBoxColumn();
            _setLayerPropertiesColumn = new DataGridViewCheckBoxColumn();
            _colorColumn = new DataGridViewTextBoxColumn();
            _autoCadLineTypeColumn = new DataGridViewTextBoxColumn();
            _autoCadLineStrengthColumn = new DataGridViewTextBoxColumn();
            
            _mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this.SuspendLayout();

            // _mainPanel
            this._mainPanel.Controls.Add(this._dataGridView);
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Name = "_mainPanel";

            // _dataGridView
            this._dataGridView.AllowAddRow = true;
            this._dataGridView.AllowPaste = true;
            this._dataGridView.AllowPrint = true;
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.EnterAsRightArrow;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(
                new System.Windows.Forms.DataGridViewColumn[]
                    {
                        _numberColumn,
                        _layerTextColumn,
                        _exportColumn,
                        _autoCadLayerColumn,
                        _setLayerPropertiesColumn,
                        _colorColumn,
                        _autoCadLineTypeColumn,
                        _autoCadLineStrengthColumn
                    });
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.CellClick += new DataGridViewCellEventHandler(_dataGridView_CellClick);
            this._dataGridView.CellMouseUp += new DataGridViewCellMouseEventHandler(_dataGridView_CellMouseUp);
            this._dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(_dataGridView_CellValidating);
            this._dataGridView.CellValueChanged += new DataGridViewCellEventHandler(_dataGridView_CellValueChanged);

            // _numberColumn
            this._numberColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this._numberColumn.DataPropertyName = "Number";
            resources.ApplyResources(this._numberColumn, "_numberColumn");
            this._numberColumn.Name = "_numberColumn";
            this._numberColumn.ReadOnly = true;

            // _layerTextColumn
            this._layerTextColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this._layerTextColumn.DataPropertyName = "LayerText";
            resources.ApplyResources(this._layerTextColumn, "_layerTextColumn");
            this._layerTextColumn.Name = "_layerTextColumn";
            this._layerTextColumn.ReadOnly = true;

            // _exportColumn
            this._exportColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this._exportColumn.DataPropertyName = "Export";
            resources.ApplyResources(this._exportColumn, "_exportColumn");
            this._exportColumn.Name = "_exportColumn";

            // _autoCadLayerColumn
            this._autoCadLayerColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this._autoCadLayerColumn.DataPropertyName = "AutoCadLayer";
            resources.ApplyResources(this._autoCadLayerColumn, "_autoCadLayerColumn");
            this._autoCadLayerColumn.Name = "_autoCadLayerColumn";

            // _setLayerPropertiesColumn
            this._setLayerPropertiesColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this._setLayerPropertiesColumn.DataPropertyName = "SetLayerProperties";
            resources.ApplyResources(this._setLayerPropertiesColumn, "_setLayerPropertiesColumn");
            this._setLayerPropertiesColumn.Name = "_setLayerPropertiesColumn";

            // _colorColumn
            this._colorColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this._colorColumn.DataPropertyName = "Color";
            resources.ApplyResources(this._colorColumn, "_colorColumn");
            this._colorColumn.Name = "_colorColumn";
            this._colorColumn.ReadOnly = true;
            this._colorColumn.Resizable = DataGridViewTriState.True;
            this._colorColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            // _autoCadLineTypeColumn
            this._autoCadLineTypeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this._autoCadLineTypeColumn.DataPropertyName = "AutoCadLineType";
            resources.ApplyResources(this._autoCadLineTypeColumn, "_autoCadLineTypeColumn");
            this._autoCadLineTypeColumn.Name = "_autoCadLineTypeColumn";
            this._autoCadLineTypeColumn.ReadOnly = true;
            this._autoCadLineTypeColumn.Resizable = DataGridViewTriState.True;
            this._autoCadLineTypeColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            // _autoCadLineStrengthColumn
            this._autoCadLineStrengthColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this._autoCadLineStrengthColumn.DataPropertyName = "AutoCadLineStrength";
            this._autoCadLineStrengthColumn.FillWeight = 50F;
            resources.ApplyResources(this._autoCadLineStrengthColumn, "_autoCadLineStrengthColumn");
            this._autoCadLineStrengthColumn.Name = "_autoCadLineStrengthColumn";
            this._autoCadLineStrengthColumn.ReadOnly = true;
            
            // DwgExportTranslationFileLayerDialog
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "DwgExportTranslationFileLayerDialog";
            this.Load += new System.EventHandler(this.DwgExportTranslationFileLayerDialog_Load);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        #endregion Initialize
    }
}
