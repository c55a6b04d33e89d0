/*
 * Edits the article list kept in a sys file under the ARTIKEL chapter, where each entry key is an
 * article name and its value is the number. On load the entries are read into a sortable binding
 * list bound to a two-column filtered grid, and the user can add, edit and remove rows. The OK
 * button writes the whole list back to the same path. Cell events keep names free of spaces and
 * unique, and the filter state is kept in the dialog settings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonUtil.Settings;
using Fensarex.Util;
using DataGridView = Fensarex.DialogsBase.Controls.DataGridView;

namespace Fensarex.StrakonDialogs
{
	public class ArticleDialog : Dialog
    {
		const string _chapter = "ARTIKEL";
		const int _articleNameIndex = 0;
		const int _articleNumberIndex = 1;

		private string _sysFilePath;
	    private SortableBindingList<Article> _articleList;
		private IContainer components;
		private Panel _mainPanel;
		private DataGridViewTextBoxColumn _articleName;
		private DataGridViewTextBoxColumn _articleNumber;
		private DataGridViewFilter _dataGridViewFilter;
		private DataGridView _dataGridView;

        public ArticleDialog(string sysFilePath, string title)
        {
            InitializeComponent();
            LayoutMainControl(_mainPanel);
            AutoFocusControl = _dataGridViewFilter.TextBox;
            Text = title;			
			_sysFilePath = sysFilePath;
			_articleList = new SortableBindingList<Article>();
			_okButton.Click += HandleOkButtonClick;
        }

	    /// <summary>
		/// Sets some column filters for the dialog, so the filter text box has some context sensitivity.
		/// </summary>
		private void DefineFilters()
		{
			// Each filter targets one column by index and is labelled with that column's header
			// text: 0 for names, 1 for numbers.
			List<GridFilter> filters = new List<GridFilter>();

			const int nameIndex = 0;
			string name = _dataGridView.Columns[nameIndex].HeaderText;
			filters.Add(new GridFilter(name, name, new[] { nameIndex }));

			const int numberIndex = 1;
			name = _dataGridView.Columns[numberIndex].HeaderText;
			filters.Add(new GridFilter(name, name, new[] { numberIndex }));		    

			_dataGridViewFilter.SetFilters(filters);

			// update state: checked/ nonchecked
			_dataGridViewFilter.UpdateMenuItemsCheckedState();
			
			_dataGridViewFilter.ToolTip = ArticleDialogStrings.FontFilter + " ";
		}

	    protected override void LoadSettings(Settings settings)
	    {
			base.LoadSettings(settings);
			ControlSettings.LoadGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
		}

	    protected override void SaveSettings(Settings settings)
	    {
			// Filter state is stored under the GridFilter key, the same key LoadSettings reads.
			ControlSettings.SaveGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
			base.SaveSettings(settings);
		}

	    private void ArticleDialog_Load(object sender, EventArgs e)
	    {
			SysFile sysFile = new SysFile();
			// A missing file leaves sysFile empty, so the chapter check fails and the grid starts
			// with no rows.
			if (File.Exists(_sysFilePath))
			{
				sysFile.Read(_sysFilePath);
			}
			if (sysFile.Chapters.Contains(_chapter))
			{
				foreach (string articleName in sysFile.GetChapter(_chapter).Entries.ToList())
				{
					_articleList.Add(new Article(articleName, sysFile.GetValue(_chapter, articleName)));
				}
			}
			_dataGridView.DataSource = _articleList;
			_dataGridViewFilter.SetDataGridViewAndRows(_dataGridView, null);
			DefineFilters();
			_articleList.AllowNew = true;
			_articleList.AllowRemove = true;
			_articleList.AllowEdit = true;
		}

        private void HandleOkButtonClick(object sender, EventArgs e)
        {
			// A fresh SysFile holding only the ARTIKEL chapter is written, not the one read at
			// load.
			SysFile sysFile = new SysFile();		
			// When UnfilteredList is set it is written instead of the bound list itself.
			ICollection ienum = _articleList.UnfilteredList == null ? _articleList : _articleList.UnfilteredList;
            if (ienum.Count > 0)   
            {
			    foreach (Article a in ienum)
                {
                    if (a.ArticleName != null)
                    {
                        sysFile.SetValue(_chapter, a.ArticleName, a.ArticleNumber);
                    }
                }
            }
            else       // empty list
            {
                // With no articles, a single empty key and value are written so the chapter is
                // still present.
                sysFile.SetValue(_chapter, "", "");
            }
			sysFile.Write(_sysFilePath);

			// Setting DialogResult ends the modal dialog once the file has been written.
			DialogResult = DialogResult.OK;
        }

		private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Rejects names containing a space and keeps the cell in edit mode by cancelling
			// validation.
			if (e.ColumnIndex == _articleNameIndex && e.FormattedValue.ToString().Contains(' '))
			{
				NotifyDialog.ShowMessage(ArticleDialogStrings.Error, ArticleDialogStrings.SpaceInArticleNameError, NotifyButtonSet.Ok);
				e.Cancel = true;
			}
		}

		private void _dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == _articleNameIndex)
			{
				// Names are the chapter's keys, so each edited name is passed to
				// CreateUniqueString with ordinal, case-sensitive comparison.
				_dataGridView.CreateUniqueString(e.RowIndex, _articleNameIndex, StringComparison.Ordinal);
			}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArticleDialog));
			this._mainPanel = new System.Windows.Forms.Panel();
			this._dataGridViewFilter = new Fensarex.DialogsBase.Controls.DataGridViewFilter();
			this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
			this._articleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._articleNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._mainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// _mainPanel
			// 
			this._mainPanel.Controls.Add(this._dataGridViewFilter);
			this._mainPanel.Controls.Add(this._dataGridView);
			resources.ApplyResources(this._mainPanel, "_mainPanel");
			this._mainPanel.Name = "_mainPanel";
			// 
			// _dataGridViewFilter
			// 
			resources.ApplyResources(this._dataGridViewFilter, "_dataGridViewFilter");
			this._dataGridViewFilter.FilterImmediately = false;
			this._dataGridViewFilter.Name = "_dataGridViewFilter";
			this._dataGridViewFilter.ToolTip = global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.rotv;
			// 
			// _dataGridView
			// 
			this._dataGridView.AllowPaste = true;
			resources.ApplyResources(this._dataGridView, "_dataGridView");
			this._dataGridView.BackgroundColor = global::System.Drawing.SystemColors.Window;
			this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
			this._dataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._articleName,
            this._articleNumber});
			this._dataGridView.Name = "_dataGridView";
			this._dataGridView.QuestionOnDeleteRows = false;
			this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this._dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this._dataGridView_CellValidating);
			this._dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellValueChanged);
			// 
			// _articleName
			// 
			this._articleName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this._articleName.DataPropertyName = "ArticleName";
			this._articleName.FillWeight = 70F;
			resources.ApplyResources(this._articleName, "_articleName");
			this._articleName.Name = "_articleName";
			// 
			// _articleNumber
			// 
			this._articleNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this._articleNumber.DataPropertyName = "ArticleNumber";
			this._articleNumber.FillWeight = 30F;
			resources.ApplyResources(this._articleNumber, "_articleNumber");
			this._articleNumber.Name = "_articleNumber";
			// 
			// ArticleDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel;
			this.Controls.Add(this._mainPanel);
			this.DoActivation = false;
			this.Name = "ArticleDialog";
			this.Load += new System.EventHandler(this.ArticleDialog_Load);
			this.Controls.SetChildIndex(this._mainPanel, 0);
			this._mainPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
