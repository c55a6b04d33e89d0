/*
 * Edits a list of texts in a one-column grid. On OK it rewrites one chapter of a SysFile from the
 * list and writes the file to disk. The constructor wraps each string in a TextEntry held in a
 * BindingList. Load binds that list to the grid, whose column shows each entry's Text property.
 * Only the OK handler touches the file, so Cancel leaves it as it was.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonUtil.Settings;

namespace Fensarex.StrakonDialogs
{
    public class TextAdministration : Dialog
    {
        /// <summary>
        /// The grid column binds by the property name "Text", so plain strings are wrapped in
        /// TextEntry objects.
        /// </summary>
        private BindingList<TextEntry> _texts;
        private string _chapter;
        private SysFile _file;
        private string _fileName;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn _textsColumn;

        public TextAdministration(List<string> texts,string chapter,SysFile file,string fileName)
        {
            InitializeComponent();
            _okButton.Click += _okButton_Click;
            _texts = new BindingList<TextEntry>();
            foreach (string s in texts)
            {
                _texts.Add(new TextEntry(s));
            }
            _chapter = chapter;
            _file = file;
            _fileName = fileName;
            LayoutMainControl(_mainPanel);
        }

        void _okButton_Click(object sender, EventArgs e)
        {
            // The chapter is cleared first so that its keys come only from the current list.
            _file.RemoveChapter(_chapter);
            // Keys are numbered from 1 in row order; three rows give Text_1, Text_2 and Text_3.
            for (int i=0; i< _texts.Count; i++)
            {
                _file.SetValue(_chapter, "Text_" + (i+1).ToString(), _texts[i].Text);
            }
            if (_texts.Count == 0)
            {
                _file.SetValue(_chapter,"","");
            }
            // If writing throws, DialogResult is never set and the dialog stays open.
            _file.Write(_fileName);
            DialogResult = DialogResult.OK;
        }
        private void TextAdministration_Load(object sender, EventArgs e)
        {
            _dataGridView.DataSource = _texts;
            // Rows added in the grid are created through TextEntry's parameterless constructor.
            _texts.AllowNew = true;
            _texts.AllowEdit = true;
            _texts.AllowRemove = true;
        }
        public static DialogResult ShowDialog(List<string> texts, string chapter, SysFile file, string fileName)
        {
            TextAdministration ta = new TextAdministration(texts,chapter,file,fileName);
            // When this returns OK, the file has already been written.
            return ta.ShowDialog();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextAdministration));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._textsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._textsColumn});
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            // 
            // _textsColumn
            // 
            this._textsColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._textsColumn.DataPropertyName = "Text";
            resources.ApplyResources(this._textsColumn, "_textsColumn");
            this._textsColumn.Name = "_textsColumn";
            // 
            // TextAdministration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "TextAdministration";
            this.Load += new System.EventHandler(this.TextAdministration_Load);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
    /// <summary>
    /// One row of the grid; its Text property is the value saved to the chapter.
    /// </summary>
    public class TextEntry
    {
        private string _text;

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
        public TextEntry()
        {
            // New rows start empty rather than null.
            _text = "";
        }
        public TextEntry(string text)
        {
            _text = text;
        }
    }
}
