using System.Drawing;
using System.Windows.Forms;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces;

namespace Fensarex.DialogsBase.Controls
{
    public partial class DataGridViewFilter : UserControl
    {
		private System.ComponentModel.IContainer components;

		internal TextBox _editFilter;
		internal IconButtonSmall _filterSelection;
		internal IconButtonSmall _resetFilter;
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataGridViewFilter));
			this._editFilter = new TextBox();
			this._filterSelection = new IconButtonSmall();
			this._resetFilter = new IconButtonSmall();
			this.SuspendLayout();
			// 
			// _editFilter
			// 
			resources.ApplyResources(this._editFilter, "_editFilter");
			this._editFilter.Marked = false;
			this._editFilter.MinimumSize = new Size(10, 20);
			this._editFilter.Name = "_editFilter";
			// 
			// _filterSelection
			// 
			resources.ApplyResources(this._filterSelection, "_filterSelection");
			this._filterSelection.Icon = IconId12X12.Expand;
			this._filterSelection.Marked = false;
			this._filterSelection.MinimumSize = new Size(21, 21);
			this._filterSelection.Name = "_filterSelection";
			// 
			// _resetFilter
			// 
			resources.ApplyResources(this._resetFilter, "_resetFilter");
			this._resetFilter.Icon = IconId12X12.Delete;
			this._resetFilter.Marked = false;
			this._resetFilter.MinimumSize = new Size(21, 21);
			this._resetFilter.Name = "_resetFilter";
			this._resetFilter.UseVisualStyleBackColor = true;
			// 
			// DataGridViewFilter
			// 
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.Controls.Add(this._resetFilter);
			this.Controls.Add(this._filterSelection);
			this.Controls.Add(this._editFilter);
			this.Name = "DataGridViewFilter";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
