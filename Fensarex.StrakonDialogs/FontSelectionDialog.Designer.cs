using Fensarex.DialogsBase.Controls;
using System.ComponentModel;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs
{
	public partial class FontSelectionDialog
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FontSelectionDialog));
			this._dataGrid = new Fensarex.DialogsBase.Controls.DataGridView();
			this._mainPanel = new System.Windows.Forms.Panel();
			this._dataGridViewFilter = new Fensarex.DialogsBase.Controls.DataGridViewFilter();
			this._tooManyEntriesLabel = new Fensarex.DialogsBase.Controls.Label();
			((System.ComponentModel.ISupportInitialize)(this._dataGrid)).BeginInit();
			this._mainPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _dataGrid
			// 
			this._dataGrid.AllowPaste = true;
			this._dataGrid.AllowUserToAddRows = false;
			this._dataGrid.AllowUserToDeleteRows = false;
			this._dataGrid.AllowUserToResizeColumns = false;
			this._dataGrid.AllowUserToResizeRows = false;
			resources.ApplyResources(this._dataGrid, "_dataGrid");
			this._dataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this._dataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this._dataGrid.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
			this._dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._dataGrid.MultiSelect = false;
			this._dataGrid.Name = "_dataGrid";
			this._dataGrid.QuestionOnDeleteRows = false;
			this._dataGrid.ReadOnly = true;
			this._dataGrid.RowHeadersVisible = false;
			this._dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this._dataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGrid_CellDoubleClick);
			this._dataGrid.SelectionChanged += new System.EventHandler(this._dataGrid_SelectionChanged);
			// 
			// _mainPanel
			// 
			this._mainPanel.Controls.Add(this._dataGridViewFilter);
			this._mainPanel.Controls.Add(this._tooManyEntriesLabel);
			this._mainPanel.Controls.Add(this._dataGrid);
			resources.ApplyResources(this._mainPanel, "_mainPanel");
			this._mainPanel.Name = "_mainPanel";
			// 
			// _dataGridViewFilter
			// 
			resources.ApplyResources(this._dataGridViewFilter, "_dataGridViewFilter");
			this._dataGridViewFilter.Name = "_dataGridViewFilter";
			this._dataGridViewFilter.ToolTip = global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.rotv;
			this._dataGridViewFilter.DataGridViewUpdated += new System.EventHandler(this._dataGridViewFilter_DataGridViewUpdated);
			// 
			// _tooManyEntriesLabel
			// 
			resources.ApplyResources(this._tooManyEntriesLabel, "_tooManyEntriesLabel");
			this._tooManyEntriesLabel.FixedSize = false;
			this._tooManyEntriesLabel.MinimumSize = new System.Drawing.Size(141, 14);
			this._tooManyEntriesLabel.Name = "_tooManyEntriesLabel";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._mainPanel);
			this.DoActivation = false;
			this.Name = "FontSelectionDialog";
			this.Load += new System.EventHandler(this.FontSelectionDialog_Load);
			this.Controls.SetChildIndex(this._mainPanel, 0);
			((System.ComponentModel.ISupportInitialize)(this._dataGrid)).EndInit();
			this._mainPanel.ResumeLayout(false);
			this._mainPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
