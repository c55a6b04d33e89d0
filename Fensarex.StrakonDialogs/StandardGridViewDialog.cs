/*
 * Shows a Table in an editable grid inside an OK/Cancel dialog and copies the grid back into that
 * same table only when the user confirms. The static ShowDialog builds the dialog. The constructor
 * fills the grid from the table using the given column widths and clamps the start column. The
 * Load handler then freezes the row count and places the cursor. The OK handler sets the result
 * that makes ShowDialog call FillTable; on Cancel the table is not written back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using NUnit.Framework;

namespace Fensarex.StrakonDialogs
{
    public class StandardGridViewDialog : Dialog
    {
        /// <summary>
        /// Column where the cursor starts on row 0, always within 0..Columns.Count-1 once the
        /// constructor has run.
        /// </summary>
        private int _startColumnIndex;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;

        public StandardGridViewDialog(string title, Table table, double[] widthInPercent,
                                      int startColumnIndex)
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, because _mainPanel is only created there.
            LayoutMainControl(_mainPanel);

            this.Text = title;
            // Setting DialogResult on this click is what lets the static ShowDialog see OK and
            // write the edits back.
            _okButton.Click += new EventHandler(HandleOkButtonClick);

            Fensarex.DialogsBase.Controls.DataGridView.FillDataGridView(_dataGridView, table, widthInPercent);
            _startColumnIndex = startColumnIndex;
            // Checked only after FillDataGridView, since the column count is known only then; e.g.
            // 5 with three columns, or -1, becomes 0.
            if (_startColumnIndex < 0 || _startColumnIndex >= _dataGridView.Columns.Count)
            {
                _startColumnIndex = 0;
            }
            AutoFocusControl = _dataGridView;
        }
        private void StandardGridViewDialog_Load(object sender, EventArgs e)
        {
            // Load runs after the constructor, so the grid already holds the table's rows; the
            // user can edit cells but not change how many rows there are.
            _dataGridView.AllowUserToAddRows = false;
            _dataGridView.AllowUserToDeleteRows = false;
            // The columns are made from the rows, so a table without rows has none: the first
            // column is read-only and the cursor starts on row 0 only when there is a row.
            if (_dataGridView.Rows.Count > 0)
            {
                _dataGridView.Columns[0].ReadOnly = true;
                // The indexer takes the column first, then the row.
                _dataGridView.CurrentCell = _dataGridView[_startColumnIndex, 0];
            }
        }
        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns true only on OK, and in that case the passed table has been updated in place
        /// with the edited cells.
        /// </summary>
        public static bool ShowDialog(string title, Table table, double[] widthInPercent,int startColumnIndex)
        {
            StandardGridViewDialog dialog = new StandardGridViewDialog(title, table, widthInPercent, startColumnIndex);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The dialog is closed but its grid still holds the edits, so they are read from
                // it here.
                Fensarex.DialogsBase.Controls.DataGridView.FillTable(dialog._dataGridView, table);
                return true;
            }
            return false;
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StandardGridViewDialog));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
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
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.EnterAsVisitNextEditable;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            // 
            // StandardGridViewDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "StandardGridViewDialog";
            this.Load += new System.EventHandler(this.StandardGridViewDialog_Load);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
