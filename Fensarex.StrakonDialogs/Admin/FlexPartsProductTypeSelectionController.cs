/*
 * Lets the user pick product types from a list for download. The static ShowDialog builds the
 * controller from the given list, opens a UniversalDataSelectDialog on it and hooks the
 * controller's FormClosing. That handler captures the selected rows before the dialog closes, and
 * only an OK result passes the selection back. The list is sorted by category, then by name,
 * through a custom comparer, and a left double-click on a data cell closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Fensarex.Util;
using Controls = Fensarex.DialogsBase.Controls;
using WinForms = System.Windows.Forms;

namespace Fensarex.StrakonDialogs.Admin
{
	public class FlexBuiltInPartsProductTypeSelectionController: UniversalDataSelectController
	{		
		private DialogsBase.SortableBindingList<WebApi.ProductType> _items = new DialogsBase.SortableBindingList<WebApi.ProductType>();				
		
		public FlexBuiltInPartsProductTypeSelectionController(IList<WebApi.ProductType> catalogs)
		{			
			// Only two special comparers are registered: "name" uses a digit-aware comparer with
			// German culture, and "category" uses the two-key comparer below.
			_items.SpecialComparers.Clear();			
			_items.SpecialComparers.Add("name", new DialogsBase.StringDigitsComparer(CultureInfo.GetCultureInfo("de", "de-DE")));
			_items.SpecialComparers.Add("category", new ProductTypeCategoryComparer());
			_items.AddRange(catalogs);	
			Title.Text = AdminModelStrings.SelectionCategoryAndProtuctType;
		}

		public override void InitializeDataGridView()
		{
			DataGridView.AutoGenerateColumns = false;
			DataGridView.Columns.Clear();
			DataGridView.ColumnHeadersVisible = true;
			WinForms.DataGridViewTextBoxColumn column0 = new WinForms.DataGridViewTextBoxColumn();
			column0.Name = "ColCategory";
			column0.HeaderText = Strings.Category;
			column0.DataPropertyName = "category";
			column0.ReadOnly = true;
			column0.AutoSizeMode = WinForms.DataGridViewAutoSizeColumnMode.Fill;			
			WinForms.DataGridViewTextBoxColumn column1 = new WinForms.DataGridViewTextBoxColumn();
			column1.Name = "ColProductType";
			column1.HeaderText = AdminModelStrings.ProductType;
			column1.DataPropertyName = "name";
			column1.ReadOnly = true;
			column1.AutoSizeMode = WinForms.DataGridViewAutoSizeColumnMode.Fill;				
			DataGridView.Columns.Add(column0);
			DataGridView.Columns.Add(column1);
			DataGridView.AllowUserToAddRows = false;
			DataGridView.AllowUserToDeleteRows = false;
			DataGridView.SelectionMode = WinForms.DataGridViewSelectionMode.FullRowSelect;			
			DataGridView.MultiSelect = true;
            // The binding list is attached before sorting so the grid shows the category order,
            // which through the registered comparer also orders rows by name within a category.
            DataGridView.DataSource = _items;
            _items.SortBy("category", ListSortDirection.Ascending);
			DataGridView.BehaviorOnEnter = DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
			DataGridView.CellMouseDoubleClick += DataGridView_CellMouseDoubleClick;
		}


		private void DataGridView_CellMouseDoubleClick(object sender, WinForms.DataGridViewCellMouseEventArgs e)
		{
			// An index of -1 means a header was clicked, so double-clicking a header never closes
			// the dialog.
			if(e.RowIndex == -1 || e.ColumnIndex == -1)
				return;
			if (e.Button == WinForms.MouseButtons.Left)
			{
				CloseDialog(WinForms.DialogResult.OK);
			}
		}

		public override void SetFilters()
		{
			DataGridViewFilter.SetDataGridViewAndRows(DataGridView, null);
			var gridFilters = new List<DialogsBase.Controls.GridFilter>();
			// Filter indices 0 and 1 match the column order set in InitializeDataGridView.
			gridFilters.Add(new DialogsBase.Controls.GridFilter(Strings.Category, Strings.Category, 0));
			gridFilters.Add(new DialogsBase.Controls.GridFilter(AdminModelStrings.ProductType, AdminModelStrings.ProductType, 1));			
			DataGridViewFilter.SetFilters(gridFilters);
			DataGridViewFilter.UpdateMenuItemsCheckedState();
		}

		protected override void SetOptionButtons()
		{
			OptionButtonsPanel.Visible = false;
		}
		
		public WebApi.ProductType[] SelectedForDownload { get; private set; }

		/// <summary>
		/// With nothing selected, SelectedForDownload is left as it was, which is null unless set
		/// earlier, so an OK result can still hand back null.
		/// </summary>
		public void FormClosing(object sender, WinForms.FormClosingEventArgs e)
		{
			if (DataGridView.SelectedRows.Count == 0)
			{
				return;
			}
			var selectedForDownload = new List<WebApi.ProductType>();
			foreach (WinForms.DataGridViewRow row in DataGridView.SelectedRows)
			{
				// The grid row index is used directly as the index into _items, relying on the
				// grid showing the list in its own order.
				selectedForDownload.Add(_items[row.Index]);
			}
			SelectedForDownload = selectedForDownload.ToArray();
		}		
	}

	public class FlexBuiltInPartsProductTypeSelectionDialog
	{		
		public static WinForms.DialogResult ShowDialog(IList<WebApi.ProductType> catalogs, out WebApi.ProductType[] selectedForDownload)
		{
			FlexBuiltInPartsProductTypeSelectionController controller = new FlexBuiltInPartsProductTypeSelectionController(catalogs);
			controller.DialogId = "FlexBuiltInPartsProductTypeSelectionDialog";
			UniversalDataSelectDialog dialog = UniversalDataSelectDialog.ActivateDialog(controller);
			WinForms.FormClosingEventHandler handler = controller.FormClosing;
			dialog.FormClosing += handler;			
			WinForms.DialogResult result = dialog.ShowDialog();
			if (result == WinForms.DialogResult.OK)
			{
				selectedForDownload = controller.SelectedForDownload;
				return result;
			}
			else
			{
				selectedForDownload = null;
				return result;
			}
		}
	}

	/// <summary>
	/// Orders product types by category and, for equal categories, by name, comparing both with
	/// StringTool.StringCompareLogical.
	/// </summary>
	internal class ProductTypeCategoryComparer : DialogsBase.MultipropComparer
	{
		private ListSortDirection _sortDirection;

		public ProductTypeCategoryComparer()
		: base(TypeDescriptor.GetProperties(typeof(WebApi.ProductType)).Find("category",false),
				TypeDescriptor.GetProperties(typeof(WebApi.ProductType)).Find("name",false))
		{
			// The descriptors are taken in the order they were given to the base constructor:
			// category first, then name.
			_pdC = _properties[0];
			_pdN = _properties[1];
		}
				
		public override ListSortDirection SortDirection
		{
			get
			{
				return _sortDirection;
			}
			set
			{
				_sortDirection = value;
			}
		}
		private PropertyDescriptor _pdC; 
		private PropertyDescriptor _pdN; 
		public override int Compare(object x, object y)
		{
			int rtn = 0;
			string xC = (string)_pdC.GetValue(x);
			string yC = (string)_pdC.GetValue(y);			
			
			// Any raw comparison result is reduced to -1, 0 or 1, and name is consulted only when
			// the categories compare equal.
			int firstCompar = StringTool.StringCompareLogical(xC, yC);			
			if (firstCompar == 0)
			{
				string xN = (string)_pdN.GetValue(x);
				string yN = (string)_pdN.GetValue(y);
				int secondCompar = StringTool.StringCompareLogical(xN, yN);
				if (secondCompar > 0)
				{
					rtn = 1;
				}
				else if (secondCompar < 0)
				{
					rtn = -1;
				}
				else
				{
					rtn = 0;
				}
			}
			else if (firstCompar > 0)
			{
				rtn = 1;
			}
			else if (firstCompar < 0)
			{
				rtn = -1;
			}
			else
			{
				rtn = 0;
			}
			// Any direction other than Ascending flips the sign. So when x's category compares
			// lower than y's, the result is -1 ascending and 1 descending.
			if (SortDirection != ListSortDirection.Ascending)
			{
				return rtn * -1;
			}
			return rtn;
		}
	}
}
