/*
 * Filters grid rows by text in selected columns. Wildcard text is first turned into a regular
 * expression by TextToRE. GridFilter names a set of column indices. BindingListViewCore hands a
 * filter string to an IBindingListView. RowsCore keeps its own copy of the rows and rebuilds the
 * grid from it, keeping each row where a chosen cell's text matches from its start, without regard
 * to case.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Fensarex.DialogsBase.Controls
{
	public class GridFilter
	{
		string _name;
		string _tooltip;
		List<int> _columns;
		public GridFilter(string name, List<int> columns)
		{
			_name = name;
			// The column list is copied, so later changes to the caller's list don't change the
			// filter.
			_columns = new List<int>(columns);
			_tooltip = "";
		}
		public GridFilter(string name, params int[] columns)
		{
			_name = name;
			_columns = new List<int>(columns);
			_tooltip = "";
		}
		public GridFilter(string name, string tooltip, params int[] columns)
		{
			_name = name;
			_columns = new List<int>(columns);
			_tooltip = tooltip;
		}
		public string Name
		{
			get
			{
				return _name;
			}
		}
		public string Tooltip
		{
			get
			{
				return _tooltip;
			}
		}
		public List<int> Columns
		{
			get
			{
				return _columns;
			}
		}
		/// <summary>
		/// Compares only the column indices, as sets: order, name and tooltip are ignored, so [1,
		/// 2] equals [2, 1].
		/// </summary>
		public override bool Equals(object obj)
		{
			if (!(obj is GridFilter))
				return false;
			GridFilter o = (GridFilter)obj;
			if (o._columns.Count != _columns.Count)
				return false;
			foreach (int col in _columns)
			{
				if (!o._columns.Contains(col))
					return false;
			}
			return true;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
	public abstract class DataSourceCore
	{
		DataGridView _dataGridView;
		#region helpers
		/// <summary>
		/// Applies filterText to the given column indices, replacing whatever filter was active.
		/// </summary>
		internal abstract void Update(List<int> columns, string filterText);
		protected DataGridView DataGridView
		{
			get
			{
				return _dataGridView;
			}
		}
		#endregion
		#region public
		public DataSourceCore(DataGridView dataGridView)
		{
			_dataGridView = dataGridView;
		}
		/// <summary>
		/// Turns wildcard text into a regular expression: regex metacharacters such as a dot are escaped, runs of "*" collapse to
		/// one, "*" becomes ".*" and "?" becomes ".". For example "a*.txt" becomes "a.*\.txt".
		/// </summary>
		protected string TextToRE(string filterText)
		{
			filterText = Regex.Replace(filterText, @"[\\^$.|+()\[\]{}]", @"\$0");
			while (filterText.Contains("**"))
				filterText = filterText.Replace("**", "*");
			if (filterText.Contains('*') || filterText.Contains('?'))
			{
				filterText = filterText.Replace("*", ".*");
				filterText = filterText.Replace('?', '.');
				// A trailing "." that came from a "?" gets "$", so "ab?" becomes "ab.$" and
				// matches exactly one more character; an escaped "\." is left open.
				if (filterText.EndsWith(".") && !filterText.EndsWith("\\."))
					filterText += "$";
				return filterText;
			}
			return "*" + filterText;
		}
		#endregion
	}
	public class BindingListViewCore : DataSourceCore
	{
		IBindingListView _dataSource;
		public BindingListViewCore(DataGridView dataGridView, IBindingListView dataSource)
			: base(dataGridView)
		{
			_dataSource = dataSource;
		}
		#region helpers
		/// <summary>
		/// Builds one "Property={0}" term per column joined by "||", e.g. columns with property
		/// names A and C give "A={0}||C={0}"; a null list gives an empty pattern.
		/// </summary>
		string GetPattern(List<int> columns)
		{
			string pattern = string.Empty;
			if (columns == null)
				return pattern;
			for (int i = 0; i < columns.Count; ++i)
			{
				string col = DataGridView.Columns[columns[i]].DataPropertyName;
				pattern += col + "={0}||";
			}
			pattern = pattern.TrimEnd("||".ToCharArray());
			return pattern;
		}
		#endregion
		#region DataSourceCore override
		internal override void Update(List<int> columns, string filterText)
		{
			// The old filter is removed first, so an empty pattern returns with the list
			// unfiltered.
			_dataSource.RemoveFilter();
			filterText = TextToRE(filterText);
			string pattern = GetPattern(columns);
			if (string.IsNullOrEmpty(pattern) || string.IsNullOrWhiteSpace(pattern))
				return;
			// Every term receives the same converted filter text.
			string filter = string.Format(pattern, filterText);
			_dataSource.Filter = filter;
		}
		#endregion
	}
	public class RowsCore : DataSourceCore
	{
		List<DataGridViewRow> _rows;
		public RowsCore(DataGridView dataGridView, System.Collections.IEnumerable rows)
			: base(dataGridView)
		{
			// Each element is cast to DataGridViewRow, so anything else throws
			// InvalidCastException; the rows are kept as a snapshot for later rebuilds.
			System.Collections.IEnumerator rowsEnum = rows.GetEnumerator();
			_rows = new List<DataGridViewRow>();
			while (rowsEnum.MoveNext())
			{
				DataGridViewRow row = (DataGridViewRow)(rowsEnum.Current);
				_rows.Add(row);
			}
		}
		internal override void Update(List<int> columns, string filterText)
		{
			// Empty or null text skips the conversion; UpdateDataGridView then restores every row.
			if (!string.IsNullOrEmpty(filterText))
				filterText = TextToRE(filterText);
			UpdateDataGridView(columns, filterText);
		}
		void UpdateDataGridView(List<int> columns, string filterText)
		{
			if (_rows == null)
				return;
			// The grid is cleared and refilled from the snapshot on each update, so rows hidden
			// earlier can come back.
			DataGridView.Rows.Clear();
			foreach (DataGridViewRow row in _rows)
			{
				string patt = filterText;
				if (string.IsNullOrEmpty(patt))
					DataGridView.Rows.Add(row);
				else
				{
					// Pattern and cell text are both upper-cased, which makes the match
					// case-insensitive.
					patt = patt.ToUpper();
					foreach (int col in columns)
					{
						// A cell whose Value is null is matched as empty text.
						string value = (row.Cells[col].Value ?? string.Empty).ToString().ToUpper();
						// The "^" anchor makes this a prefix match: "a*.txt" becomes "^A.*\.TXT"
						// and also matches "ABC.TXT.BAK". The break adds a row only once, even
						// when several columns match.
						Regex rex = new Regex("^" + patt);
						if (rex.IsMatch(value))
						{
							DataGridView.Rows.Add(row);
							break;
						}
					}
				}
			}
		}
	}
}
