/*
 * Shows BCF comments in a grid with OK and Cancel buttons. The grid is bound to Items, so callers
 * fill that list before showing the dialog and read it back afterwards, and edits in the grid go
 * to the bound comment objects.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.StrakonInterfaces.BcfData;

namespace Fensarex.StrakonDialogs
{
    public class BcfCommentListDialog : Dialog
    {
        private IContainer components;
        private Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private DataGridViewTextBoxColumn _columnText;
        private DataGridViewTextBoxColumn _columnAuthor;
        private DataGridViewTextBoxColumn _columnDate;

        /// <summary>
        /// Created once in the constructor and bound as the grid's data source, so the grid shows
        /// and edits these same objects.
        /// </summary>
        public SortableBindingList<BcfCommentView> Items { get; private set; }

        public BcfCommentListDialog()
        {
            InitializeComponent();
            ButtonSet = StandardButtonSets.OkCancel;
            // Lets OK close the dialog with an OK result.
            _okButton.DialogResult = DialogResult.OK;
            LayoutMainControl(_mainPanel);
            Items = new SortableBindingList<BcfCommentView>();
            // Only the designer columns are shown. Index 2 below is the date column, so the
            // designer column order must stay text, author, date.
            _dataGridView.AutoGenerateColumns = false;
            _dataGridView.DataSource = Items;
            // Day and month are padded to two digits and the year is written with four.
            _dataGridView.Columns[2].DefaultCellStyle.Format = "dd.MM.yyyy";

        }

        #region Windows Form Designer generated code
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BcfCommentListDialog));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._columnText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._columnAuthor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._columnDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.BackgroundColor = global::System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._columnText,
            this._columnAuthor,
            this._columnDate});
            this._dataGridView.GetIndexesForPasteClipboard = null;
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            // 
            // _columnText
            // 
            this._columnText.DataPropertyName = "Text";
            resources.ApplyResources(this._columnText, "_columnText");
            this._columnText.Name = "_columnText";
            this._columnText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _columnAuthor
            // 
            this._columnAuthor.DataPropertyName = "Author";
            resources.ApplyResources(this._columnAuthor, "_columnAuthor");
            this._columnAuthor.Name = "_columnAuthor";
            this._columnAuthor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _columnDate
            // 
            this._columnDate.DataPropertyName = "DateTime";
            resources.ApplyResources(this._columnDate, "_columnDate");
            this._columnDate.Name = "_columnDate";
            this._columnDate.ReadOnly = true;
            // 
            // BcfCommentListDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "BcfCommentListDialog";
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
