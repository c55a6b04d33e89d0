/*
 * A filter bar for a DataGridView: a text box for search text, a button that opens a menu of named
 * column filters, and a reset button. The text and the columns of the selected filters go to a
 * RowsCore or BindingListViewCore chosen in SetDataGridViewAndRows, and DataGridViewUpdated
 * follows each update. Until the user enters the box, it shows the active filter names in gray,
 * and Visited keeps that hint out of filtering. SetDataGridViewAndRows must run before SetFilters,
 * because it replaces the context menu that SetFilters fills.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace Fensarex.DialogsBase.Controls
{
	public partial class DataGridViewFilter : UserControl
	{
		private string _toolTip = "";
		private ToolTip _toolTips = new ToolTip();

		/// <summary>
		/// Designer text color, restored whenever the gray hint gives way to real input.
		/// </summary>
		private Color _originalColor;

		private BindingList<GridFilter> _filters = new BindingList<GridFilter>();
		public BindingList<GridFilter> Filters { get { return _filters; } }

		/// <summary>
		/// Indexes into Filters. They match menu item indexes because SetMenuContent adds one item
		/// per filter, in order.
		/// </summary>
		private BindingList<int> _selectedFilterIndexes = new BindingList<int>();
		public BindingList<int> SelectedFilterIndexes { get { return _selectedFilterIndexes; } }

		private GridFilter ComposedFilter { get { return _composedFilter; } }
		private DataGridView _dataGridView;

		private Boolean _filterImmediately;
		/// <summary>
		/// Определяет поведение системы фильтрации:
		/// true - система мгновенно пытается сузить/расширить условие фильтрации после каждого изменения. возможны накладные расходы и проблемы с производительностью (в случаях больших объемов данных)
		/// false - фильтрация осуществляется пользователем после окончания набора условий фильтрации
		/// </summary>
		public Boolean FilterImmediately
		{
			get { return _filterImmediately; }
			set { _filterImmediately = value; }
		}

		/// <summary>
		/// True once the text box holds the user's text rather than the gray hint; GetFilterText
		/// and FilterUpdate depend on it.
		/// </summary>
		private Boolean _visited;
		private Boolean Visited
		{
			get { return _visited; }
			set { _visited = value; }
		}

		public String ToolTip
		{
			get { return _toolTip; }
			set { _toolTip = value; }
		}

		public ToolTip ToolTips
		{
			get { return _toolTips; }
			set { _toolTips = value; }
		}

		/// <summary>
		/// Last dialog key seen. HandleFilterTextChanged resets it to None, so Return filters once
		/// per edit and a repeated Return goes on to the form.
		/// </summary>
		private Keys _previousKey;

		private GridFilter _composedFilter;
		private DataSourceCore _dataSourceCore;

		public TextBox TextBox { get { return _editFilter; } }

		public DataGridViewFilter()
		{
			InitializeComponent();

			_originalColor = _editFilter.ForeColor;

			MouseDown += new MouseEventHandler(_filterSelection_MouseDown);
			_filterSelection.MouseDown += new MouseEventHandler(_filterSelection_MouseDown);
			_resetFilter.Click += new EventHandler(_resetFilter_Click);
			_editFilter.KeyDown += new KeyEventHandler(_editFilter_KeyDown);
			_editFilter.TextChanged += new EventHandler(HandleFilterTextChanged);
		}

		public event EventHandler DataGridViewUpdated;

		public void SetDataGridViewAndRows(DataGridView dataGridView, IEnumerable rows)
		{
			_dataGridView = dataGridView;

			ContextMenu = new ContextMenu();
			// On rebinding, the earlier Enter handler and the first FilterImmediately data binding
			// are removed so they are not doubled.
			if (_dataSourceCore != null)
			{
				Enter -= new EventHandler(HandleDataGridViewFilterEnter);

				for(int i = 0; i < DataBindings.Count; i++)
				{
					if(DataBindings[i].PropertyName == "FilterImmediately")
					{
						DataBindings.RemoveAt(i);
						break;
					}
				}
			}
			// Plain rows are filtered at once, while an IBindingListView source waits for the
			// first update. When neither case applies, _dataSourceCore keeps its earlier value.
			if (dataGridView.DataSource == null && rows != null)
			{
				_dataSourceCore = new RowsCore(_dataGridView, rows);
				UpdateDataGridView();
			}
			else if (dataGridView.DataSource != null && typeof(IBindingListView).IsAssignableFrom(dataGridView.DataSource.GetType()))
			{
				_dataSourceCore = new BindingListViewCore(_dataGridView, dataGridView.DataSource as IBindingListView);
			}
			
			Enter += new EventHandler(HandleDataGridViewFilterEnter);
		}

		private void SetMenuContent()
		{
			ContextMenu.MenuItems.Clear();
			foreach (GridFilter filter in Filters)
			{
				MenuItem item = new MenuItem(filter.Name, new EventHandler(HandleMenuFilterItemClick));
				ContextMenu.MenuItems.Add(item);
				// item.Index is read after Add, when it equals the filter's position.
				item.Checked = SelectedFilterIndexes.Contains(item.Index);
			}
			// The separator and the toggle come after all filters, keeping filter and menu indexes
			// aligned.
			ContextMenu.MenuItems.Add("-");
			ContextMenu.MenuItems.Add(new MenuItem(Strings.FilterImmediately, new EventHandler(FilterImmediatelyOnOff)) { Checked = FilterImmediately, Name = "FilterImmediately" });
		}

		private void FilterImmediatelyOnOff(object sender, EventArgs e)
		{
			MenuItem menuItem = sender as MenuItem;
			FilterImmediately = !FilterImmediately;
			menuItem.Checked = FilterImmediately;
		}

		public void ResetFilter()
		{
			_editFilter.Text = string.Empty;
		}

		private void DefineComposedFilter()
		{
			List<int> columns = new List<int>();
			string name = string.Empty;
			string tooltip = string.Empty;
			foreach (int item in SelectedFilterIndexes)
			{
				// Out-of-range indexes are skipped, and if none remain the first filter is used.
				// Selected {2, 0}, with Filters[2] "City" on [2, 5] and Filters[0] "Name" on [1,
				// 2], gives name "City,Name" and columns [2, 5, 1].
				if (item < Filters.Count)
				{
					name += Filters[item].Name + ",";
					tooltip += Filters[item].Tooltip + ",";
					columns.AddRange(Filters[item].Columns);
				}
			}

			if (string.IsNullOrEmpty(name) && Filters.Count > 0)
			{
				name += Filters[0].Name + ",";
				tooltip += Filters[0].Tooltip + ",";
				columns.AddRange(Filters[0].Columns);
			}
			name = name.TrimEnd(",".ToCharArray());
			tooltip = tooltip.TrimEnd(",".ToCharArray());

			columns = columns.Distinct().ToList();
			_composedFilter = new GridFilter(name, tooltip, columns.ToArray());
			ToolTips.SetToolTip(_filterSelection, ComposedFilter.Tooltip);
			ToolTips.SetToolTip(_resetFilter, Strings.ResetFilter);
		}

		public void UpdateMenuItemsCheckedState()
		{
			bool atLeastOneIsChecked = false;
			for (int i = 0; i < ContextMenu.MenuItems.Count; i++)
			{
				if(ContextMenu.MenuItems[i].Name == "FilterImmediately")
				{
					ContextMenu.MenuItems[i].Checked = FilterImmediately;
				}
				else
				{
					ContextMenu.MenuItems[i].Checked = SelectedFilterIndexes.Contains(i);
					if (!atLeastOneIsChecked && ContextMenu.MenuItems[i].Checked)
					{
						atLeastOneIsChecked = true;
					}
				}
			}

			// When no filter item is checked, the selection falls back to index 0, so the menu
			// must hold at least one filter.
			if (!atLeastOneIsChecked)
			{
				SelectedFilterIndexes.Clear();
				SelectedFilterIndexes.Add(0);
				ContextMenu.MenuItems[0].Checked = true;
			}
		}

		public void SetFilters(List<GridFilter> filters)
		{
			Filters.Clear();
			foreach (GridFilter filter in filters)
			{
				Filters.Add(filter);
			}

			DefineComposedFilter();
			SetInitialTextToVisualizeActiveFilter(ComposedFilter.Name);
			SetMenuContent();
		}

		private void ClearFilters()
		{
			while (Filters.Count > 0)
			{
				Filters.RemoveAt(0);
			}
		}

		public int[] GetSelectedFilterNumbers()
		{
			return SelectedFilterIndexes.ToArray();
		}

		/// <summary>
		/// Only the index list changes. The composed filter is rebuilt by SetFilters or a menu
		/// click, so a selection set before SetFilters is the one it uses.
		/// </summary>
		public void SetSelectedFilterNumbers(int[] selected)
		{
			selected = selected.Distinct().ToArray();
			_selectedFilterIndexes.Clear();
			foreach (int index in selected)
			{
				_selectedFilterIndexes.Add(index);
			}
		}

		public string GetFilterText()
		{
			// While the gray hint shows, an empty filter is returned instead of the hint.
			if (Visited)
			{
				return _editFilter.Text;
			}
			return string.Empty;
		}

		public void SetFilterText(string text)
		{
			Visited = true;
			// Immediate filtering is switched off while the text is set so TextChanged does not
			// filter; FilterUpdate then runs exactly once.
			Boolean filterImmediately = _filterImmediately;
			_filterImmediately = false;
			_editFilter.Text = text;
			_editFilter.ForeColor = _originalColor;
			FilterUpdate();
			_filterImmediately = filterImmediately;
			// Set again because the Select in FilterUpdate can raise Enter, whose handler clears
			// Visited when Visited is already true and focus lands on the text box.
			Visited = true;
		}

		private void SetInitialTextToVisualizeActiveFilter(String text)
		{
			_editFilter.Text = text;
			_editFilter.Show();
			_editFilter.ForeColor = Color.Gray;
		}

		private void UpdateDataGridView()
		{
			// columns stays null until a composed filter exists; the event is raised even without
			// a data source core.
			List<int> columns = null;
			if (ComposedFilter != null)
			{
				columns = ComposedFilter.Columns;
			}
			if (_dataSourceCore != null)
			{
				_dataSourceCore.Update(columns, GetFilterText());
			}

			if(DataGridViewUpdated != null)
			{
				DataGridViewUpdated.Invoke(this, EventArgs.Empty);
			}
		}

		private void FilterUpdate()
		{
			// Nothing is filtered while the hint shows; after filtering, focus returns to the text
			// box.
			if (Visited)
			{
				UpdateDataGridView();
				_editFilter.Select();
			}
		}

		private void FilterImmediatelyUpdate()
		{
			if (FilterImmediately)
			{
				FilterUpdate();
			}
		}
		private void RowDown()
		{
			// Moves to the next visible row below, keeping the column of the first displayed cell.
			// From row 3, with rows 4 and 5 hidden, row 6 becomes current; if every row below is
			// hidden, nothing changes.
			if (_dataGridView.CurrentRow != null && _dataGridView.CurrentRow.Index + 1 < _dataGridView.Rows.Count)
			{
				int i = _dataGridView.CurrentRow.Index + 1;
				for (; i < _dataGridView.Rows.Count && !_dataGridView.Rows[i].Visible; i++) ;

				if (i != _dataGridView.Rows.Count)
				{
					int column = _dataGridView.FirstDisplayedCell.ColumnIndex;
					_dataGridView.CurrentCell = _dataGridView.Rows[i].Cells[column];
				}
			}
		}
		/// <summary>
		/// Same search, going upward.
		/// </summary>
		private void RowUp()
		{
			if (_dataGridView.CurrentRow != null && _dataGridView.CurrentRow.Index > 0)
			{
				int i = _dataGridView.CurrentRow.Index - 1;
				for (; i >= 0 && !_dataGridView.Rows[i].Visible; i--) ;
				if (i >= 0)
				{
					int column = _dataGridView.FirstDisplayedCell.ColumnIndex;
					_dataGridView.CurrentCell = _dataGridView.Rows[i].Cells[column];
				}
			}
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// In manual mode with the text box focused, the first Return after an edit applies the
			// filter and is consumed. A second Return goes to base, so the form can act on it.
			if (keyData == Keys.Return && !FilterImmediately && _editFilter.Focused)
			{
				if (_previousKey == Keys.None || 
					(_previousKey != Keys.None && _previousKey != Keys.Return))
				{
					UpdateDataGridView();
					_previousKey = keyData;
					return true;
				}
			}

			_previousKey = keyData;
			return base.ProcessDialogKey(keyData);
		}

		public void HandleDataGridViewFilterEnter(object sender, EventArgs e)
		{
			// Entering through the reset button, or a first entry into the text box or the
			// selection button, clears the gray hint and marks the control as visited. Any other
			// entry sends focus to the grid and clears Visited. Mono raises Enter before it gives
			// the entered control the focus: there it is the active control already.
			Func<Control, bool> entered = c => c.Focused || (Type.GetType("Mono.Runtime") != null && ActiveControl == c);
			if (entered(_resetFilter) ||
				(!Visited && (entered(_editFilter) || entered(_filterSelection))))
			{
				_editFilter.Text = "";
				_editFilter.ForeColor = _originalColor;
				Visited = true;
			}
			else
			{
				_dataGridView.Focus();
				Visited = false;
			}
		}
		
		#region event handling

		protected void HandleFilterTextChanged(object sender, EventArgs e)
		{
			_previousKey = Keys.None;
			FilterImmediatelyUpdate();
		}


		protected void _resetFilter_Click(object sender, EventArgs e)
		{
			// Clearing the text raises TextChanged, which already filters in immediate mode, so
			// FilterUpdate runs here only in manual mode.
			_editFilter.Text = string.Empty;
			if (!FilterImmediately)
			{
				FilterUpdate();
			}
		}

		private void _filterSelection_MouseDown(object sender, MouseEventArgs e)
		{
			// Also wired to the control's own MouseDown. In immediate mode any button opens the
			// menu; otherwise right opens it and left applies the filter.
			if (FilterImmediately)
			{
				ContextMenu.Show(_filterSelection, new Point(10, 10));
			}
			else
			{
				if (e.Button == MouseButtons.Right)
				{
					ContextMenu.Show(_filterSelection, new Point(10, 10));
				}
				else if (e.Button == MouseButtons.Left)
				{
					FilterUpdate();
				}
			}
		}

		protected void _editFilter_KeyDown(object sender, KeyEventArgs e)
		{
			// Up and Down move the grid's current row while focus stays in the text box. Every
			// other key reads ParentForm, so the control must be on a form.
			if (e.KeyCode == Keys.Up)
			{
				RowUp();
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Down)
			{
				RowDown();
				e.Handled = true;
			}
			else if (!ParentForm.Modal && ParentForm.AcceptButton == null &&
						e.KeyCode == Keys.Return && !FilterImmediately && _editFilter.Focused)
			{
				// On a non-modal form with no AcceptButton, Return filters once per edit as in
				// ProcessDialogKey, but _previousKey is not updated here.
				if (_previousKey == Keys.None ||
					(_previousKey != Keys.None && _previousKey != Keys.Return))
				{
					UpdateDataGridView();
					e.Handled = true;
				}
			}
		}

		protected void HandleMenuFilterItemClick(object sender, EventArgs e)
		{
			MenuItem item = sender as MenuItem;

			// Clicking the only selected filter does nothing, so a click cannot leave the
			// selection empty.
			if (SelectedFilterIndexes.Count == 1 && SelectedFilterIndexes[0] == item.Index)
			{
				return;
			}

			item.Checked = !item.Checked;

			SelectedFilterIndexes.Clear();
			
			// The selection is rebuilt from the check marks, skipping the FilterImmediately
			// toggle, and the recomposed filter is then applied.
			foreach (MenuItem i in ContextMenu.MenuItems)
			{
				if (i.Checked && i.Name != "FilterImmediately")
				{
					SelectedFilterIndexes.Add(i.Index);
				}
			}

			DefineComposedFilter();
			UpdateDataGridView();
			_editFilter.Select();
		}				
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

	}
}
