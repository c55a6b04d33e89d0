/*
 * Presents a list of roadway elements (straight lines, arcs and clothoids) in an editable grid,
 * with buttons to add, delete, load and save elements, and checks the geometry as the user types.
 * The model list `_roadwayElements` and the `BindingList` of `RoadwayViewElement` wrappers are
 * kept index-aligned, so row i of the grid, `Items[i]` and `_roadwayElements[i]` always describe
 * the same element. An edit travels from a cell into a view element, then into its model element,
 * then through the static `RoadwayElement` helpers that recompute and check the list, and finally
 * back into every view element. `_dataSourceUpdateRun` and `_listUpdateAllowed` are shared flags
 * that stop these write-backs from re-triggering each other. Callers go through
 * `ShowRoadwayDataDialog`, which copies the caller's list on the way in and writes it back on OK.
 */
namespace Fensarex.StrakonDialogs
{
	using Fensarex.DialogsBase;
	using Fensarex.DialogsBase.Controls;
	using Fensarex.Editor.Roadway;
	using Fensarex.Imagery;
	using Fensarex.Util;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;

	public class RoadwayDataDialog : Dialog
	{
		/// <summary>
		/// Read only once, in `InitDataGridView` during construction, so changing it affects
		/// dialogs created afterwards. A value of 3 gives the format "F3", which shows 12.3456 as
		/// 12.346.
		/// </summary>
		public static ushort DecimalPlaces = 3;
		/// <summary>
		/// Passed to `RoadwayElement.UpdateList` whenever a change is spread down the list.
		/// </summary>
		public static bool ForceSmoothTransistions;

		/// <summary>
		/// Shared by all dialogs and passed to `RoadwayElement.ReadFromFile`. After a successful
		/// load it is overwritten with the first loaded element's input coordinate format, so later
		/// loads start from that system.
		/// </summary>
		public static RoadwayElement.CoordinateReferenceSystem CRS = RoadwayElement.CoordinateReferenceSystem.DE2003_GK3;

		/// <summary>
		/// Folder used as the start location for the open and save file dialogs. It is persisted
		/// under the settings key "LastRoadwayPath".
		/// </summary>
		private string _lastRoadwayPath;
		/// <summary>
		/// Set only after a file has been loaded successfully. `ShowRoadwayDataDialog` hands it to
		/// the caller on OK, so it is still null if no file was opened in this dialog.
		/// </summary>
		private string _roadwaySourceFilePath;
		private Color _readOnlyColor = Color.FromArgb(241, 245, 249);
		/// <summary>
		/// Row of the current cell as last seen by `_dataGridView_CurrentCellChanged`. It is -1
		/// until the first cell change.
		/// </summary>
		private int _currentRowIndex = -1;
		/// <summary>
		/// Indices of rows whose error info reports errors. OK, save and the add buttons are
		/// enabled only while this is empty, and the indices must be shifted whenever rows are
		/// removed ahead of them.
		/// </summary>
		private List<int> _badRowIndexes = new List<int>();
		/// <summary>
		/// Model list edited in place. It must stay index-aligned with `Items`.
		/// </summary>
		private List<RoadwayElement> _roadwayElements;
		private BindingList<RoadwayViewElement> _items;
		private PropertyDescriptorCollection _vePds = TypeDescriptor.GetProperties(typeof(RoadwayViewElement));
		private DialogOptions _options;
		/// <summary>
		/// Set by `AnalyzeErrorInfo` to whether no bad rows remain. It is consumed by
		/// `_dataGridView_CurrentCellChanged` and `_dataGridView_CellClick`, each of which resets
		/// it to false after spreading a change, so one validation permits at most one spread.
		/// </summary>
		private bool _listUpdateAllowed;
		/// <summary>
		/// True while the dialog itself rewrites view elements in bulk. While it is set,
		/// `ListChanged`, `RowsAdded`, `CurrentCellChanged` and `CellClick` skip validation and
		/// spreading, which would otherwise recurse into the rebuild in progress.
		/// </summary>
		private bool _dataSourceUpdateRun = false;
		private System.ComponentModel.IContainer components;

		public RoadwayDataDialog()
		{
			InitializeComponent();

			ButtonSet = StandardButtonSets.OKCancel;
			_okButton.DialogResult = DialogResult.OK;
			// With auto-generation off, the grid shows only the designer columns, each bound to a
			// `RoadwayViewElement` property through its `DataPropertyName`.
			_dataGridView.AutoGenerateColumns = false;

			LayoutMainControl(_mainPanel);
			InitDataGridView();
			Items = new BindingList<RoadwayViewElement>();
			// The handler is attached before the list is bound, so every later item change reaches
			// `ValidateItem`.
			Items.ListChanged += Items_ListChanged;
			_dataGridView.DataSource = Items;
			_dataGridView.RowsAdded += _dataGridView_RowsAdded;
			_dataGridView.CurrentCellChanged += _dataGridView_CurrentCellChanged;
			// Stays disabled until data is present. `ShowRoadwayDataDialog`, loading a file or
			// `AnalyzeErrorInfo` enable it later.
			_saveFileButton.Enabled = false;
		}

		public DialogOptions Options
		{
			get => _options;
			// Private, so only `ShowRoadwayDataDialog` sets it. Each assignment reapplies the
			// Input and LoadFromFile button rules through `SwitchButtons`.
			private set
			{
				_options = value;
				SwitchButtons();
			}
		}

		public List<RoadwayElement> DataSource
		{
			get => _roadwayElements;
			// The setter keeps the assigned list itself as the model and rebuilds one view element
			// per model element. A null list leaves an empty grid with OK enabled. Error info is
			// copied into the views, but error texts and button states are not computed here;
			// callers run `AnalyzeErrorInfo` afterwards.
			set
			{
				_roadwayElements = value;
				Items.Clear();
				_badRowIndexes.Clear();
				_okButton.Enabled = true;
				if (_roadwayElements == null)
					return;

				bool firstItemIsArc = true;
				// Suppresses per-row validation in `_dataGridView_RowsAdded` while rows are added
				// one by one. The read-only cell styling in that handler still runs.
				_dataSourceUpdateRun = true;
				foreach (RoadwayElement rwe in _roadwayElements)
				{
					RoadwayViewElement rve = new RoadwayViewElement()
					{
						DataSource = rwe
					};
					rve.FromModelToView();
					rve.FromModelToViewErrorInfo();
					if (firstItemIsArc)
						firstItemIsArc = false;

					Items.Add(rve);
				}
				_dataSourceUpdateRun = false;
			}
		}

		private BindingList<RoadwayViewElement> Items
		{
			get => _items;
			set => _items = value;
		}

		/// <summary>
		/// Applies the "F{DecimalPlaces}" format to every numeric column and sets arrow icons on
		/// the two boolean columns, replacing the images the designer assigned.
		/// </summary>
		private void InitDataGridView()
		{
			string format = $"F{DecimalPlaces}";
			_dataGridView.Columns[_colStation.Name].CellTemplate.Style.Format = format;
			_dataGridView.Columns[_colLength.Name].CellTemplate.Style.Format = format;
			_dataGridView.Columns[_colCurvatureRadius.Name].CellTemplate.Style.Format = format;
			_dataGridView.Columns[_colCurvatureParameter.Name].CellTemplate.Style.Format = format;
			_dataGridView.Columns[_colSourceAngle.Name].CellTemplate.Style.Format = format;
			_dataGridView.Columns[_colRightValue.Name].CellTemplate.Style.Format = format;
			_dataGridView.Columns[_colHighValue.Name].CellTemplate.Style.Format = format;

			(_dataGridView.Columns[_colCurvatureDirection.Index] as ImageBooleanColumn).ImageCheckOff = Images.GetIcon(IconId12X12.ArrowDown);
			(_dataGridView.Columns[_colCurvatureDirection.Index] as ImageBooleanColumn).ImageCheckOn = Images.GetIcon(IconId12X12.ArrowUp);
			(_dataGridView.Columns[_colCurvatureTrend.Index] as ImageBooleanColumn).ImageCheckOff = Images.GetIcon(IconId12X12.ArrowDown);
			(_dataGridView.Columns[_colCurvatureTrend.Index] as ImageBooleanColumn).ImageCheckOn = Images.GetIcon(IconId12X12.ArrowUp);
		}

		/// <summary>
		/// A `BindingList` reports `ItemChanged` when one of its `INotifyPropertyChanged` items
		/// raises `PropertyChanged`, so a cell edit leads here and then to `ValidateItem`. Loads
		/// through `FromModelToView` do not arrive here because that method mutes the
		/// notifications.
		/// </summary>
		void Items_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.ItemChanged && !_dataSourceUpdateRun)
				ValidateItem(e.NewIndex);
		}

		/// <summary>
		/// Maps an error code to the text a grid cell shows. 0 gives an empty string, which clears
		/// the cell's error glyph. Codes 1 to 6 are errors and 101 is a warning. Any other code is
		/// shown raw, so 7 becomes "Error#7".
		/// </summary>
		private string ErrorCodeToText(int errorCode)
		{
			if (errorCode == 0)
				return string.Empty;

			switch (errorCode)
			{
				case 1: return RoadwayDataStrings.RoadwayError1;
				case 2: return RoadwayDataStrings.RoadwayError2;
				case 3: return RoadwayDataStrings.RoadwayError3;
				case 4: return RoadwayDataStrings.RoadwayError4;
				case 5: return RoadwayDataStrings.RoadwayError5;
				case 6: return RoadwayDataStrings.RoadwayError6;
				case 101: return RoadwayDataStrings.RoadwayWarning1;
				default : return $"Error#{errorCode}";
			}
		}

		/// <summary>
		/// An index inside the model list analyses that one row; any other index, such as -1,
		/// analyses every row. For each analysed row it sets the cell and row error texts, updates
		/// `_badRowIndexes`, and leaves `_listUpdateAllowed` equal to whether `_badRowIndexes` is
		/// empty. The radius cell is written only for arcs and clothoids, and the parameter cell
		/// only for clothoids.
		/// </summary>
		private void AnalyzeErrorInfo(int index)
		{
			Action<int> action = (int i) =>
			{
				RoadwayElementErrorInfo errorInfo = _items[i].ErrorInfo;
				// A row counts as bad when its view copy of the error info reports errors. That
				// copy must already have been refreshed from the model.
				bool isBad = (errorInfo != null && errorInfo.HasErrors());
				_dataGridView.Rows[i].Cells[_colStation.Index].ErrorText = ErrorCodeToText(errorInfo.Station);
				_dataGridView.Rows[i].Cells[_colLength.Index].ErrorText = ErrorCodeToText(errorInfo.Length);
				if (Items[i].ElementType == RoadwayViewElement.ElementTypes.Arc || Items[i].ElementType == RoadwayViewElement.ElementTypes.Clothoid)
					_dataGridView.Rows[i].Cells[_colCurvatureRadius.Index].ErrorText = ErrorCodeToText(errorInfo.CurvatureRadius);
				if (Items[i].ElementType == RoadwayViewElement.ElementTypes.Clothoid)
					_dataGridView.Rows[i].Cells[_colCurvatureParameter.Index].ErrorText = ErrorCodeToText(errorInfo.CurvatureParameter);
				_dataGridView.Rows[i].Cells[_colSourceAngle.Index].ErrorText = ErrorCodeToText(errorInfo.SourceAngle);
				_dataGridView.Rows[i].Cells[_colRightValue.Index].ErrorText = ErrorCodeToText(errorInfo.RightValueInGk);
				_dataGridView.Rows[i].Cells[_colHighValue.Index].ErrorText = ErrorCodeToText(errorInfo.HighValueInGk);
				if (!isBad)
					_dataGridView.Rows[i].ErrorText = string.Empty;
				else
				{
					_dataGridView.Rows[i].ErrorText = RoadwayDataStrings.RowHasErrors;
				}

				// For a good row this value is replaced just below, so after each row
				// `_listUpdateAllowed` equals `_badRowIndexes.Count == 0`.
				if (!isBad && Items.Count > 0 && index <= Items.Count - 1)
					_listUpdateAllowed = true;
				else
					_listUpdateAllowed = false;

				if (isBad)
				{
					if (!_badRowIndexes.Contains(i))
						_badRowIndexes.Add(i);
				}
				else
				{
					if (_badRowIndexes.Contains(i))
						_badRowIndexes.Remove(i);
					_listUpdateAllowed = _badRowIndexes.Count == 0;
				}
			};

			// The bounds are checked against the model list, which has the same count as `Items`.
			if (index >= 0 && index < _roadwayElements.Count)
				action(index);
			else if (index < 0 || index >= _roadwayElements.Count)
			{
				for (int i = 0; i < _roadwayElements.Count; i++)
					action(i);
			}
			// OK, the add buttons and save stay disabled while any row is marked bad, and the add
			// buttons also without the Input option.
			_okButton.Enabled = _badRowIndexes.Count == 0;
			_addStraightLineButton.Enabled = _badRowIndexes.Count == 0 && Options.HasFlag(DialogOptions.Input);
			_addArcButton.Enabled = _badRowIndexes.Count == 0 && Options.HasFlag(DialogOptions.Input);
			_addClothoidButton.Enabled = _badRowIndexes.Count == 0 && Options.HasFlag(DialogOptions.Input);
			_saveFileButton.Enabled = _badRowIndexes.Count == 0;
		}

		/// <summary>
		/// The order of steps matters. First the edited view values are pushed into their model
		/// element. Then helper data is recalculated and the list is checked from that index. Next,
		/// a clone of that element's error info goes into the view. Finally every view element is
		/// reloaded from the model, because the recalculation can change other rows. The reload
		/// does not recurse into `Items_ListChanged`, because `FromModelToView` mutes
		/// `PropertyChanged`. The method returns true only if no element in the whole list has
		/// errors.
		/// </summary>
		private bool ValidateItem(int index)
		{
			_items[index].FromViewToModel();
			RoadwayElement.CalculateHelperData(ref _roadwayElements, index, -1);
			RoadwayElement.CheckList(ref _roadwayElements, index);
			_items[index].ErrorInfo = RoadwayViewElement.CloneErrorInfo(_roadwayElements[index].ErrorInfo);
			int count = _items.Count;
			for (int i = 0; i < count; i++)
			{
				// Reassigning the data source also refreshes the view's element type. Values are
				// then copied in with muted notifications.
				_items[i].DataSource = _roadwayElements[i];
				_items[i].FromModelToView();
				_items[i].FromModelToViewErrorInfo();
			}
			_dataGridView.Refresh();
			bool hasErrors = _roadwayElements.FirstOrDefault(v => v.ErrorInfo.HasErrors()) != null;
			// Runs after the reload so that the error texts reflect the freshly copied error info.
			AnalyzeErrorInfo(index);
			return !hasErrors;
		}

		#region Storage and loading

		protected override void SaveSettings(Settings settings)
		{
			base.SaveSettings(settings);
			settings.SetString("LastRoadwayPath", _lastRoadwayPath);
		}

		protected override void LoadSettings(Settings settings)
		{
			base.LoadSettings(settings);
			// The default is the user's Personal folder when no folder has been saved yet.
			_lastRoadwayPath = settings.GetString("LastRoadwayPath", System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));
		}

		#endregion

		#region Event handling
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			SetToolTip(_addStraightLineButton, RoadwayDataStrings.StraightLineAdd);
			SetToolTip(_addArcButton, RoadwayDataStrings.ArcAdd);
			SetToolTip(_addClothoidButton, RoadwayDataStrings.ClothoidAdd);
			SetToolTip(_deleteFirstRowButton, RoadwayDataStrings.DeleteFirstRow);
			SetToolTip(_deleteLastRowButton, RoadwayDataStrings.DeleteLastRow);
			SetToolTip(_openFileButton, RoadwayDataStrings.LoadDataFromFile);
			SetToolTip(_saveFileButton, RoadwayDataStrings.SaveDataToFile);
		}

		/// <summary>
		/// For each added row, locks and greys the cells that do not apply to that element type.
		/// Straight lines lock all four curvature cells. Arcs lock the parameter and trend cells.
		/// Clothoids keep radius and parameter editable. Station, right value and high value can be
		/// edited only on row 0. `Cells[1]` is the Station cell, and its colour is read before the
		/// Station cell is greyed below, so editable cells take the row's unchanged colour.
		/// </summary>
		private void _dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			// Guards against events that arrive while the bound list is empty.
			if (Items.Count == 0)
				return;

			for (int i = 0; i < e.RowCount; i++)
			{
				int rowIndex = e.RowIndex + i;
				bool isFirstRow = rowIndex == 0;
				
				if (Items[rowIndex].ElementType == RoadwayViewElement.ElementTypes.StraightLine)
				{
					_dataGridView.Rows[rowIndex].Cells[_colCurvatureRadius.Index].ReadOnly = true;
					_dataGridView.Rows[rowIndex].Cells[_colCurvatureRadius.Index].Style.BackColor = _readOnlyColor;
					_dataGridView.Rows[rowIndex].Cells[_colCurvatureParameter.Index].ReadOnly = true;
					_dataGridView.Rows[rowIndex].Cells[_colCurvatureParameter.Index].Style.BackColor = _readOnlyColor;
					_dataGridView.Rows[rowIndex].Cells[_colCurvatureDirection.Index].ReadOnly = true;
					_dataGridView.Rows[rowIndex].Cells[_colCurvatureDirection.Index].Style.BackColor = _readOnlyColor;
					_dataGridView.Rows[rowIndex].Cells[_colCurvatureTrend.Index].ReadOnly = true;
					_dataGridView.Rows[rowIndex].Cells[_colCurvatureTrend.Index].Style.BackColor = _readOnlyColor;
				}
				else if (Items[rowIndex].ElementType == RoadwayViewElement.ElementTypes.Arc)
				{
					_dataGridView.Rows[rowIndex].Cells[_colCurvatureRadius.Index].ReadOnly = false;
					_dataGridView.Rows[rowIndex].Cells[_colCurvatureRadius.Index].Style.BackColor = _dataGridView.Rows[rowIndex].Cells[1].Style.BackColor;
					_dataGridView.Rows[rowIndex].Cells[_colCurvatureParameter.Index].ReadOnly = true;
					_dataGridView.Rows[rowIndex].Cells[_colCurvatureParameter.Index].Style.BackColor = _readOnlyColor;
					_dataGridView.Rows[rowIndex].Cells[_colCurvatureTrend.Index].ReadOnly = true;
					_dataGridView.Rows[rowIndex].Cells[_colCurvatureTrend.Index].Style.BackColor = _readOnlyColor;
				}
				else if (Items[rowIndex].ElementType == RoadwayViewElement.ElementTypes.Clothoid)
				{
					_dataGridView.Rows[rowIndex].Cells[_colCurvatureRadius.Index].ReadOnly = false;
					_dataGridView.Rows[rowIndex].Cells[_colCurvatureRadius.Index].Style.BackColor = _dataGridView.Rows[rowIndex].Cells[1].Style.BackColor;
					_dataGridView.Rows[rowIndex].Cells[_colCurvatureParameter.Index].ReadOnly = false;
					_dataGridView.Rows[rowIndex].Cells[_colCurvatureParameter.Index].Style.BackColor = _dataGridView.Rows[rowIndex].Cells[1].Style.BackColor;
				}
				_dataGridView.Rows[rowIndex].Cells[_colStation.Index].ReadOnly = !isFirstRow;
				_dataGridView.Rows[rowIndex].Cells[_colStation.Index].Style.BackColor = isFirstRow ? _dataGridView.Rows[rowIndex].Cells[1].Style.BackColor : _readOnlyColor;
				_dataGridView.Rows[rowIndex].Cells[_colRightValue.Index].ReadOnly = !isFirstRow;
				_dataGridView.Rows[rowIndex].Cells[_colRightValue.Index].Style.BackColor = isFirstRow ? _dataGridView.Rows[rowIndex].Cells[1].Style.BackColor : _readOnlyColor;
				_dataGridView.Rows[rowIndex].Cells[_colHighValue.Index].ReadOnly = !isFirstRow;
				_dataGridView.Rows[rowIndex].Cells[_colHighValue.Index].Style.BackColor = isFirstRow ? _dataGridView.Rows[rowIndex].Cells[1].Style.BackColor : _readOnlyColor;

				// Rows added one at a time by the add buttons are validated immediately. Rows
				// added by the `DataSource` setter are not.
				if (!_dataSourceUpdateRun)
					ValidateItem(rowIndex);
			}
		}

		/// <summary>
		/// When the current cell moves, and the last validation left no bad rows, the values of the
		/// row being left are pushed into the model. `UpdateList` then recomputes the list from
		/// that row, and the rows from that row onward are reloaded into the view.
		/// </summary>
		private void _dataGridView_CurrentCellChanged(object sender, EventArgs e)
		{
			bool flowUpdateAllowed = false;
			int oldIndex = _currentRowIndex;
			if (_dataGridView.CurrentCell != null && _currentRowIndex != _dataGridView.CurrentCell.RowIndex)
				_currentRowIndex = _dataGridView.CurrentCell.RowIndex;

			// The three branches together reduce to `oldIndex <= Items.Count - 1`. For example,
			// after the last of five rows is deleted, `oldIndex` 4 against a count of 4 gives
			// false, so `Items[4]` is never read.
			if (oldIndex == _currentRowIndex && oldIndex == Items.Count - 1)
				flowUpdateAllowed = true;
			else if (oldIndex == _currentRowIndex && oldIndex < Items.Count - 1)
				flowUpdateAllowed = true;
			else if (oldIndex != _currentRowIndex && oldIndex <= Items.Count - 1)
				flowUpdateAllowed = true;

			if (_listUpdateAllowed & flowUpdateAllowed && (!_dataSourceUpdateRun))
			{
				Items[oldIndex].FromViewToModel();
				Items[oldIndex].FromViewToModelErrorInfo();
				RoadwayElement.UpdateList(ref _roadwayElements, oldIndex, ForceSmoothTransistions);
				_dataSourceUpdateRun = true;
				// Rows before `oldIndex` were not recomputed, so their model slots are refilled
				// from the views' own elements. Rows from `oldIndex` onward take the recomputed
				// model elements.
				for (int i = 0; i < Items.Count; i++)
				{
					if (i < oldIndex)
						_roadwayElements[i] = Items[i].DataSource;
					else
					{
						Items[i].DataSource = _roadwayElements[i];
						Items[i].FromModelToView();
						Items[i].FromModelToViewErrorInfo();
					}
				}
				_dataSourceUpdateRun = false;
				_listUpdateAllowed = false;
				// Refreshes only when the grid has caught up with the bound list, for example not
				// while rows are still being added.
				if (Items.Count == _dataGridView.Rows.Count)
					_dataGridView.Refresh();
			}
		}

		/// <summary>
		/// Flushes pending painting and focuses the grid. It then makes the first editable cell of
		/// the last row current, skipping column 0, which is the read-only type column. For a new
		/// straight line in row 3 that is Length, because Station is locked. For row 0 it is
		/// Station. If every cell is read-only, the current cell stays where it was.
		/// </summary>
		private void SetNewlyAddedRowAsCurrent()
		{
			_dataGridView.Update();
			_dataGridView.Focus();

			if (Items.Count > 0 && _dataGridView.Rows.Count == Items.Count)
			{
				for (int j = 1; j < _dataGridView.ColumnCount; j++)
				{
					DataGridViewCell cell = _dataGridView.Rows[Items.Count - 1].Cells[j];
					if (!cell.ReadOnly)
					{
						_dataGridView.CurrentCell = cell;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Moves editing to the element-type cell of the given row and writes the row's current
		/// type back into it.
		/// </summary>
		private void ValidateElementType(int rowIndex, string formattedValue, System.ComponentModel.CancelEventArgs e)
		{
			RoadwayViewElement.ElementTypes currentType = Items[rowIndex].ElementType;

			CellReadyToInput(rowIndex, 0, currentType);
		}

		/// <summary>
		/// Makes the cell current, selects it and opens it for editing with its text selected. It
		/// then overwrites the cell's value when a value is given.
		/// </summary>
		private void CellReadyToInput(int rowIndex, int cellIndex, object value)
		{
			this._dataGridView.CurrentCell = this._dataGridView.Rows[rowIndex].Cells[cellIndex];
			this._dataGridView.CurrentCell.Selected = true;
			this._dataGridView.BeginEdit(selectAll: true);
			if (value != null)
				this._dataGridView.CurrentCell.Value = value;
		}

		#endregion

		#region Dialog presentation

		/// <summary>
		/// Main entry point for the dialog. The copied list shares its element objects with
		/// `items`, so only the list membership is isolated from the caller; edits made while the
		/// dialog runs land in those shared objects. On OK, every view value is written back, the
		/// caller's list is replaced with the dialog's list, and the source file path is returned.
		/// The default options allow loading from a file but not editing by hand.
		/// </summary>
		public static bool ShowRoadwayDataDialog(List<RoadwayElement> items, ref string roadwaySourceFilePath, 
			DialogOptions options = DialogOptions.LoadFromFile)
		{
			RoadwayDataDialog dialog = new RoadwayDataDialog();
			// Options are set before the data, so `SwitchButtons` runs first and the checks below
			// can then narrow the button states.
			dialog.Options = options;
			dialog.DataSource = new List<RoadwayElement>(items);

			if (dialog.DataSource.FirstOrDefault(v => v.ErrorInfo.HasErrors()) != null)
			{
				dialog.AnalyzeErrorInfo(-1);
			}
			else
			{
				dialog._addStraightLineButton.Enabled = dialog.Options.HasFlag(DialogOptions.Input);
				dialog._addArcButton.Enabled = dialog.Options.HasFlag(DialogOptions.Input);
				dialog._addClothoidButton.Enabled = dialog.Options.HasFlag(DialogOptions.Input);
				// A dialog opened with an empty list cannot be saved until rows exist.
				dialog._saveFileButton.Enabled = dialog.DataSource.Count > 0;
			}

			if (dialog.ShowDialog() == DialogResult.OK)
			{
				dialog.FromViewToModel();
				items.Clear();
				items.AddRange(dialog.DataSource);
				roadwaySourceFilePath = dialog._roadwaySourceFilePath;
				return true;
			}
			else
				return false;
		}

		#endregion

		/// <summary>
		/// Creates a default straight line and appends it to both lists. The model list must grow
		/// before `Items`, because adding to `Items` adds a grid row, and `_dataGridView_RowsAdded`
		/// then calls `ValidateItem`, which indexes `_roadwayElements` at the new row.
		/// </summary>
		private void _addLineButton_Click(object sender, EventArgs e)
		{
			RoadwayElement newRoadwayElement = new StraightLine();
			RoadwayViewElement newRoadwayViewElement = new RoadwayViewElement()
			{
				DataSource = newRoadwayElement
			};
			newRoadwayViewElement.FromModelToView();
			newRoadwayViewElement.FromModelToViewErrorInfo();

			int index = Items.Count;
			_roadwayElements.Add(newRoadwayElement);
			Items.Add(newRoadwayViewElement);
			SetNewlyAddedRowAsCurrent();
		}

		/// <summary>
		/// Appends an arc with radius 0 and right curvature, in the same model-then-view order as
		/// the other add buttons.
		/// </summary>
		private void _addArcButton_Click(object sender, EventArgs e)
		{
			RoadwayElement newRoadwayElement = new Arc();
			(newRoadwayElement as Arc).CurvatureRadius = new CurvatureRadiusElement(0.0);
			(newRoadwayElement as Arc).CurvatureRadius.setHasRightCurvature(true);

			RoadwayViewElement newRoadwayViewElement = new RoadwayViewElement()
			{
				DataSource = newRoadwayElement
			};
			newRoadwayViewElement.FromModelToView();
			newRoadwayViewElement.FromModelToViewErrorInfo();

			int index = Items.Count;
			_roadwayElements.Add(newRoadwayElement);
			Items.Add(newRoadwayViewElement);
			SetNewlyAddedRowAsCurrent();
		}

		/// <summary>
		/// Appends a clothoid with a stored radius of 0.0001 and parameter 0, with right and rising
		/// curvature. The view shows a stored 0.0001 as 0, and `FromViewToModel` turns a radius of
		/// 0 back into 0.0001.
		/// </summary>
		private void _addClothoidButton_Click(object sender, EventArgs e)
		{
			RoadwayElement newRoadwayElement = new Clothoid();
			(newRoadwayElement as Clothoid).CurvatureRadius = new CurvatureRadiusElement(0.0001);
			(newRoadwayElement as Clothoid).CurvatureRadius.setHasRightCurvature(true);
			(newRoadwayElement as Clothoid).CurvatureParameter = new CurvatureParameterElement(0.0);
			(newRoadwayElement as Clothoid).CurvatureParameter.setHasRisingCurvature(true);

			RoadwayViewElement newRoadwayViewElement = new RoadwayViewElement()
			{
				DataSource = newRoadwayElement
			};
			newRoadwayViewElement.FromModelToView();
			newRoadwayViewElement.FromModelToViewErrorInfo();

			int index = Items.Count;
			_roadwayElements.Add(newRoadwayElement);
			Items.Add(newRoadwayViewElement);
			SetNewlyAddedRowAsCurrent();
		}

		/// <summary>
		/// Removes row 0 from both lists. The new first row's station and coordinate cells are
		/// unlocked with the default back colour. Bad-row indices are shifted down by one, so {0,
		/// 3, 5} becomes {2, 4}. The element is removed without running validation.
		/// </summary>
		private void _deleteFirstRowButton_Click(object sender, EventArgs e)
		{
			if (Items.Count == 0)
				return;

			// The tracked row is set to 1 before the removal.
			if (_currentRowIndex == 0 && Items.Count > 1)
				_currentRowIndex = 1;

			Items.RemoveAt(0);
			_roadwayElements.RemoveAt(0);

			if (Items.Count > 0 && _dataGridView.Rows.Count > 0)
			{
				foreach (int col in new[] { _colStation.Index, _colRightValue.Index, _colHighValue.Index })
				{
					_dataGridView.Rows[0].Cells[col].ReadOnly = false;
					_dataGridView.Rows[0].Cells[col].Style.BackColor = Color.Empty;
				}
			}

			if (_badRowIndexes.Contains(0))
				_badRowIndexes.Remove(0);

			for (int i = 0; i < _badRowIndexes.Count; i++)
				_badRowIndexes[i]--;

			// With no rows left, OK and the add buttons are enabled regardless of the Input
			// option, and saving is disabled.
			if (Items.Count == 0)
			{
				_okButton.Enabled = true;
				_addStraightLineButton.Enabled = true;
				_addArcButton.Enabled = true;
				_addClothoidButton.Enabled = true;
				_saveFileButton.Enabled = false;
			}
			else if (Items.Count > 0)
			{
				_okButton.Enabled = _badRowIndexes.Count == 0;
				_addStraightLineButton.Enabled = _badRowIndexes.Count == 0;
				_addArcButton.Enabled = _badRowIndexes.Count == 0;
				_addClothoidButton.Enabled = _badRowIndexes.Count == 0;
				_saveFileButton.Enabled = _badRowIndexes.Count == 0;
			}
		}

		/// <summary>
		/// Removes the last row from both lists. No other bad-row index needs shifting, because no
		/// row followed it.
		/// </summary>
		private void _deleteLastRowButton_Click(object sender, EventArgs e)
		{
			if (Items.Count == 0)
				return;

			int index = Items.Count - 1; 
			Items.RemoveAt(index);
			_roadwayElements.RemoveAt(index);

			if (_badRowIndexes.Contains(index))
				_badRowIndexes.Remove(index);

			if (Items.Count == 0)
			{
				_okButton.Enabled = true;
				_addStraightLineButton.Enabled = true;
				_addArcButton.Enabled = true;
				_addClothoidButton.Enabled = true;
				_saveFileButton.Enabled = false;
			}
			else if (Items.Count > 0)
			{
				_okButton.Enabled = _badRowIndexes.Count == 0;
				_addStraightLineButton.Enabled = _badRowIndexes.Count == 0;
				_addArcButton.Enabled = _badRowIndexes.Count == 0;
				_addClothoidButton.Enabled = _badRowIndexes.Count == 0;
				_saveFileButton.Enabled = _badRowIndexes.Count == 0;
			}
		}

		/// <summary>
		/// Reads the chosen file with the current coordinate system. An empty or null result
		/// changes nothing except the remembered folder. Otherwise the list is checked as a whole,
		/// and it is recomputed from row 0 only when that check finds no errors. The result then
		/// replaces the grid contents, and the coordinate system and source path are taken from the
		/// file.
		/// </summary>
		private void _openFileButton_Click(object sender, EventArgs e)
		{
			string path = _lastRoadwayPath;
			string filter = $"{RoadwayDataStrings.Filter_DA_40_50} (*.040, *.d40, *.ibm, *.reb)|*.040;*.d40;*.ibm;*.reb|{RoadwayDataStrings.Filter_AllFiles} (*.*)|*.*";
			bool succeded = FileDialogUtils.ShowOpenFileDialog(null, ref path, filter, 1);
			if (succeded)
			{
				_lastRoadwayPath = Path.GetDirectoryName(path);
				List<RoadwayElement> newData = RoadwayElement.ReadFromFile(path, CRS);
				if (newData != null && newData.Count > 0)
				{
					RoadwayElement.CheckList(ref newData, -1);
					bool hasErrors = newData.FirstOrDefault(v => v.ErrorInfo.HasErrors()) != null;
					if (!hasErrors)
						RoadwayElement.UpdateList(ref newData, 0, ForceSmoothTransistions);
					DataSource = newData;
					if (hasErrors)
					{
						AnalyzeErrorInfo(-1);
					}
					else
					{
						_addStraightLineButton.Enabled = Options.HasFlag(DialogOptions.Input);
						_addArcButton.Enabled = Options.HasFlag(DialogOptions.Input);
						_addClothoidButton.Enabled = Options.HasFlag(DialogOptions.Input);
						_saveFileButton.Enabled = true;
					}
					// Moves the cursor to the last row.
					SetNewlyAddedRowAsCurrent();
					CRS = newData[0].InputCoordinateFormat;
					_roadwaySourceFilePath = path;
				}
			}
		}

		private void _saveFileButton_Click(object sender, EventArgs e)
		{
			string path = _lastRoadwayPath;
			string filter = $"{RoadwayDataStrings.Filter_DA_40} (*.040)|*.040" +
				$"|{RoadwayDataStrings.Filter_DA_40} (*.d40)|*.d40" +
				$"|{RoadwayDataStrings.Filter_DA_40} (*.ibm)|*.ibm" +
				$"|{RoadwayDataStrings.Filter_DA_50} (*.reb)|*.reb";
			// Writes the model list, which `ValidateItem` and the spreading handlers keep in step
			// with the edits.
			bool succeded = FileDialogUtils.ShowSaveFileDialog(filter, ref path, true);
			if (succeded)
			{
				_lastRoadwayPath = Path.GetDirectoryName(path);
				RoadwayElement.exportRoadwayElements(path, ref _roadwayElements);
			}
		}

		/// <summary>
		/// The Input flag controls the add and delete buttons, and the LoadFromFile flag controls
		/// the open button. The save and OK buttons are not touched here.
		/// </summary>
		private void SwitchButtons()
		{
			bool enableIfInput = _options.HasFlag(DialogOptions.Input);
			_addStraightLineButton.Enabled = enableIfInput;
			_addArcButton.Enabled = enableIfInput;
			_addClothoidButton.Enabled = enableIfInput;
			_deleteFirstRowButton.Enabled = enableIfInput;
			_deleteLastRowButton.Enabled = enableIfInput;

			bool enableIfLoadFromFile = _options.HasFlag(DialogOptions.LoadFromFile);
			_openFileButton.Enabled = enableIfLoadFromFile;
		}

		private void FromModelToView()
		{
			foreach (RoadwayViewElement item in Items)
			{
				item.FromModelToView();
				item.FromModelToViewErrorInfo();
			}
		}

		/// <summary>
		/// Pushes every row's values and error info into its model element. `ShowRoadwayDataDialog`
		/// calls this on OK, before copying the list out.
		/// </summary>
		private void FromViewToModel()
		{
			foreach (RoadwayViewElement item in Items)
			{
				item.FromViewToModel();
				item.FromViewToModelErrorInfo();
			}
		}

		/// <summary>
		/// The header row (-1) is ignored. Only the direction cell of arcs and clothoids and the
		/// trend cell of clothoids are toggled; clicks on other cells, and on straight-line rows,
		/// do nothing. After a toggle, when the list is free of bad rows, the clicked row is pushed
		/// into the model, recomputed onward with `UpdateList`, and reloaded from that row down.
		/// </summary>
		private void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if(e.RowIndex == -1)
				return;

			if ((Items[e.RowIndex].ElementType == RoadwayViewElement.ElementTypes.Clothoid && 
					e.ColumnIndex == _colCurvatureDirection.Index) ||
				(Items[e.RowIndex].ElementType == RoadwayViewElement.ElementTypes.Clothoid &&
					e.ColumnIndex == _colCurvatureTrend.Index) ||
				(Items[e.RowIndex].ElementType == RoadwayViewElement.ElementTypes.Arc &&
					e.ColumnIndex == _colCurvatureDirection.Index))
			{
				(_dataGridView.Columns[e.ColumnIndex] as ImageBooleanColumn).OnCellClick(sender, e);
				if (_listUpdateAllowed && (!_dataSourceUpdateRun))
				{
					Items[e.RowIndex].FromViewToModel();
					Items[e.RowIndex].FromViewToModelErrorInfo();
					RoadwayElement.UpdateList(ref _roadwayElements, e.RowIndex, ForceSmoothTransistions);
					_dataSourceUpdateRun = true;
					for (int i = e.RowIndex; i < Items.Count; i++)
					{
						Items[i].DataSource = _roadwayElements[i];
						Items[i].FromModelToView();
						Items[i].FromModelToViewErrorInfo();
					}
					_dataSourceUpdateRun = false;
					_listUpdateAllowed = false;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoadwayDataDialog));
			this._mainPanel = new System.Windows.Forms.Panel();
			this._addArcButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
			this._openFileButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
			this._addStraightLineButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
			this._addClothoidButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
			this._deleteFirstRowButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
			this._deleteLastRowButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
			this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
			this._colElementType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._colStation = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._colLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._colCurvatureRadius = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._colCurvatureDirection = new Fensarex.DialogsBase.ImageBooleanColumn();
			this._colCurvatureParameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._colCurvatureTrend = new Fensarex.DialogsBase.ImageBooleanColumn();
			this._colSourceAngle = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._colRightValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._colHighValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._saveFileButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
			this._mainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// _mainPanel
			// 
			resources.ApplyResources(this._mainPanel, "_mainPanel");
			this._mainPanel.Controls.Add(this._saveFileButton);
			this._mainPanel.Controls.Add(this._addArcButton);
			this._mainPanel.Controls.Add(this._openFileButton);
			this._mainPanel.Controls.Add(this._addStraightLineButton);
			this._mainPanel.Controls.Add(this._addClothoidButton);
			this._mainPanel.Controls.Add(this._deleteFirstRowButton);
			this._mainPanel.Controls.Add(this._deleteLastRowButton);
			this._mainPanel.Controls.Add(this._dataGridView);
			this._mainPanel.Name = "_mainPanel";
			// 
			// _addArcButton
			// 
			resources.ApplyResources(this._addArcButton, "_addArcButton");
			this._addArcButton.Icon = IconId20X20.RoadwayAddArcElement;
			this._addArcButton.Marked = false;
			this._addArcButton.Name = "_addArcButton";
			this._addArcButton.UseVisualStyleBackColor = true;
			this._addArcButton.Click += new System.EventHandler(this._addArcButton_Click);
			// 
			// _openFileButton
			// 
			this._openFileButton.Icon = IconId20X20.FolderOpen;
			resources.ApplyResources(this._openFileButton, "_openFileButton");
			this._openFileButton.Marked = false;
			this._openFileButton.Name = "_openFileButton";
			this._openFileButton.UseVisualStyleBackColor = true;
			this._openFileButton.Click += new System.EventHandler(this._openFileButton_Click);
			// 
			// _addStraightLineButton
			// 
			resources.ApplyResources(this._addStraightLineButton, "_addStraightLineButton");
			this._addStraightLineButton.Icon = IconId20X20.RoadwayAddStraightLine;
			this._addStraightLineButton.Marked = false;
			this._addStraightLineButton.Name = "_addStraightLineButton";
			this._addStraightLineButton.UseVisualStyleBackColor = true;
			this._addStraightLineButton.Click += new System.EventHandler(this._addLineButton_Click);
			// 
			// _addClothoidButton
			// 
			resources.ApplyResources(this._addClothoidButton, "_addClothoidButton");
			this._addClothoidButton.Icon = IconId20X20.RoadwayAddClothoidElement;
			this._addClothoidButton.Marked = false;
			this._addClothoidButton.Name = "_addClothoidButton";
			this._addClothoidButton.UseVisualStyleBackColor = true;
			this._addClothoidButton.Click += new System.EventHandler(this._addClothoidButton_Click);
			// 
			// _deleteFirstRowButton
			// 
			resources.ApplyResources(this._deleteFirstRowButton, "_deleteFirstRowButton");
			this._deleteFirstRowButton.Icon = IconId20X20.RemoveItem;
			this._deleteFirstRowButton.Marked = false;
			this._deleteFirstRowButton.Name = "_deleteFirstRowButton";
			this._deleteFirstRowButton.UseVisualStyleBackColor = true;
			this._deleteFirstRowButton.Click += new System.EventHandler(this._deleteFirstRowButton_Click);
			// 
			// _deleteLastRowButton
			// 
			resources.ApplyResources(this._deleteLastRowButton, "_deleteLastRowButton");
			this._deleteLastRowButton.Icon = IconId20X20.RemoveLastRow;
			this._deleteLastRowButton.Marked = false;
			this._deleteLastRowButton.Name = "_deleteLastRowButton";
			this._deleteLastRowButton.UseVisualStyleBackColor = true;
			this._deleteLastRowButton.Click += new System.EventHandler(this._deleteLastRowButton_Click);
			// 
			// _dataGridView
			// 
			this._dataGridView.AllowAddRow = true;
			this._dataGridView.AllowPaste = true;
			this._dataGridView.AllowPrint = true;
			this._dataGridView.AllowUserToAddRows = false;
			this._dataGridView.AllowUserToDeleteRows = false;
			resources.ApplyResources(this._dataGridView, "_dataGridView");
			this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.EnterAsRightArrow;
			this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._colElementType,
            this._colStation,
            this._colLength,
            this._colCurvatureRadius,
            this._colCurvatureDirection,
            this._colCurvatureParameter,
            this._colCurvatureTrend,
            this._colSourceAngle,
            this._colRightValue,
            this._colHighValue});
			this._dataGridView.Name = "_dataGridView";
			this._dataGridView.QuestionOnDeleteRows = false;
			this._dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellClick);
			// 
			// _colElementType
			// 
			this._colElementType.DataPropertyName = "ElementTypeName";
			resources.ApplyResources(this._colElementType, "_colElementType");
			this._colElementType.Name = "_colElementType";
			this._colElementType.ReadOnly = true;
			// 
			// _colStation
			// 
			this._colStation.DataPropertyName = "Station";
			resources.ApplyResources(this._colStation, "_colStation");
			this._colStation.Name = "_colStation";
			// 
			// _colLength
			// 
			this._colLength.DataPropertyName = "Length";
			resources.ApplyResources(this._colLength, "_colLength");
			this._colLength.Name = "_colLength";
			// 
			// _colCurvatureRadius
			// 
			this._colCurvatureRadius.DataPropertyName = "CurvatureRadius";
			resources.ApplyResources(this._colCurvatureRadius, "_colCurvatureRadius");
			this._colCurvatureRadius.Name = "_colCurvatureRadius";
			// 
			// _colCurvatureDirection
			// 
			this._colCurvatureDirection.DataPropertyName = "CurvatureDirection";
			resources.ApplyResources(this._colCurvatureDirection, "_colCurvatureDirection");
			this._colCurvatureDirection.ImageCheckOff = ((System.Drawing.Image)(resources.GetObject("_colCurvatureDirection.ImageCheckOff")));
			this._colCurvatureDirection.ImageCheckOn = ((System.Drawing.Image)(resources.GetObject("_colCurvatureDirection.ImageCheckOn")));
			this._colCurvatureDirection.ImageEmpty = ((System.Drawing.Image)(resources.GetObject("_colCurvatureDirection.ImageEmpty")));
			this._colCurvatureDirection.ImageVisibility = Fensarex.DialogsBase.ImageBooleanColumn.ImageVisibilityOptions.Bivalent;
			this._colCurvatureDirection.Name = "_colCurvatureDirection";
			this._colCurvatureDirection.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// _colCurvatureParameter
			// 
			this._colCurvatureParameter.DataPropertyName = "CurvatureParameter";
			resources.ApplyResources(this._colCurvatureParameter, "_colCurvatureParameter");
			this._colCurvatureParameter.Name = "_colCurvatureParameter";
			// 
			// _colCurvatureTrend
			// 
			this._colCurvatureTrend.DataPropertyName = "CurvatureTrend";
			resources.ApplyResources(this._colCurvatureTrend, "_colCurvatureTrend");
			this._colCurvatureTrend.ImageCheckOff = ((System.Drawing.Image)(resources.GetObject("_colCurvatureTrend.ImageCheckOff")));
			this._colCurvatureTrend.ImageCheckOn = ((System.Drawing.Image)(resources.GetObject("_colCurvatureTrend.ImageCheckOn")));
			this._colCurvatureTrend.ImageEmpty = ((System.Drawing.Image)(resources.GetObject("_colCurvatureTrend.ImageEmpty")));
			this._colCurvatureTrend.ImageVisibility = Fensarex.DialogsBase.ImageBooleanColumn.ImageVisibilityOptions.Bivalent;
			this._colCurvatureTrend.Name = "_colCurvatureTrend";
			this._colCurvatureTrend.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this._colCurvatureTrend.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// _colSourceAngle
			// 
			this._colSourceAngle.DataPropertyName = "SourceAngle";
			resources.ApplyResources(this._colSourceAngle, "_colSourceAngle");
			this._colSourceAngle.Name = "_colSourceAngle";
			// 
			// _colRightValue
			// 
			this._colRightValue.DataPropertyName = "RightValue";
			resources.ApplyResources(this._colRightValue, "_colRightValue");
			this._colRightValue.Name = "_colRightValue";
			// 
			// _colHighValue
			// 
			this._colHighValue.DataPropertyName = "HighValue";
			resources.ApplyResources(this._colHighValue, "_colHighValue");
			this._colHighValue.Name = "_colHighValue";
			// 
			// _saveFileButton
			// 
			this._saveFileButton.Icon = IconId20X20.Save;
			resources.ApplyResources(this._saveFileButton, "_saveFileButton");
			this._saveFileButton.Marked = false;
			this._saveFileButton.Name = "_saveFileButton";
			this._saveFileButton.UseVisualStyleBackColor = true;
			this._saveFileButton.Click += new System.EventHandler(this._saveFileButton_Click);
			// 
			// RoadwayDataDialog
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._mainPanel);
			this.DoActivation = false;
			this.Name = "RoadwayDataDialog";
			// 
			// RoadwayDataDialog.Controls
			// 
			this.Controls.SetChildIndex(this._mainPanel, 0);
			this._mainPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Panel _mainPanel;
		private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
		private IconButtonLarge _addStraightLineButton;
		private IconButtonLarge _deleteLastRowButton;
		private IconButtonLarge _deleteFirstRowButton;
		private IconButtonLarge _addClothoidButton;
		private IconButtonLarge _openFileButton;
		private IconButtonLarge _addArcButton;
		private DataGridViewTextBoxColumn _colElementType;
		private DataGridViewTextBoxColumn _colStation;
		private DataGridViewTextBoxColumn _colLength;
		private DataGridViewTextBoxColumn _colCurvatureRadius;
		private ImageBooleanColumn _colCurvatureDirection;
		private DataGridViewTextBoxColumn _colCurvatureParameter;
		private ImageBooleanColumn _colCurvatureTrend;
		private DataGridViewTextBoxColumn _colSourceAngle;
		private DataGridViewTextBoxColumn _colRightValue;
		private DataGridViewTextBoxColumn _colHighValue;
		private IconButtonLarge _saveFileButton;

		/// <summary>
		/// Grid-facing copy of one model element. Curvature fields that do not apply to the element
		/// type are held as null, which leaves those cells empty. Changes reach the grid through
		/// `PropertyChanged`, but they reach the model only through the explicit "From…" methods.
		/// </summary>
		public class RoadwayViewElement : INotifyPropertyChanged
		{
			private double _startPosition;
			private double _sourceAngle;
			private double _length;
			private double _highValue;
			private double _rightValue;
			private double? _curvatureRadius;
			private bool? _curvatureDirection;
			private double? _curvatureParameter;
			private bool? _curvatureTrend;
			private RoadwayElement _dataSource;
			/// <summary>
			/// This error info is a separate object from the model's; the two are synchronised
			/// field by field.
			/// </summary>
			private RoadwayElementErrorInfo _errorInfo = new RoadwayElementErrorInfo();
			/// <summary>
			/// Cleared while `FromModelToView` loads values, so loading does not look like a user
			/// edit.
			/// </summary>
			private bool _allowRaiseOnPropertyChanged = true;

			/// <summary>
			/// Underlying roadway element
			/// </summary>
			public RoadwayElement DataSource
			{
				get => _dataSource;
				// Maps the model's element type onto the view's type, and a null element gives
				// NotDefined. Any other model type leaves `ElementType` unchanged. No values are
				// copied here. `ElementType` must be set before the curvature values, because
				// their setters discard values for unsuitable types.
				set
				{
					_dataSource = value;
					if (_dataSource == null)
						ElementType = ElementTypes.NotDefined;
					else
					{
						if (_dataSource.ElementType == RoadwayElement.ElementTypes.StraightLine)
							ElementType = ElementTypes.StraightLine;
						else if (_dataSource.ElementType == RoadwayElement.ElementTypes.Arc)
							ElementType = ElementTypes.Arc;
						else if (_dataSource.ElementType == RoadwayElement.ElementTypes.Clothoid)
							ElementType = ElementTypes.Clothoid;
					}
				}
			}

			/// <summary>
			/// Element type
			/// </summary>
			public ElementTypes ElementType { get; private set; }

			/// <summary>
			/// Element type name
			/// </summary>
			public string ElementTypeName
			{
				// NotDefined falls back to the straight-line name.
				get
				{
					switch(ElementType)
					{
						case ElementTypes.StraightLine: return Strings.StraightLine;
						case ElementTypes.Arc: return Strings.Arc;
						case ElementTypes.Clothoid: return Strings.Clothoid;
						default: return Strings.StraightLine;
					}
				}
			}

			/// <summary>
			/// Station at the start of the element
			/// </summary>
			public double Station
			{
				get => _startPosition;
				set
				{
					_startPosition = value;
					OnPropertyChanged("Station");
				}
			}

			/// <summary>
			/// Source angle of the element
			/// </summary>
			public double SourceAngle
			{
				get => _sourceAngle;
				set
				{
					_sourceAngle = value;
					OnPropertyChanged("SourceAngle");
				}
			}

			/// <summary>
			/// Element length
			/// </summary>
			public double Length
			{
				get => _length;
				set
				{
					_length = value;
					OnPropertyChanged("Length");
				}
			}

			/// <summary>
			/// High value (northing) at the start of the element
			/// </summary>
			public double HighValue
			{
				get => _highValue;
				set
				{
					_highValue = value;
					OnPropertyChanged("HighValue");
				}
			}

			/// <summary>
			/// Right value (easting) at the start of the element
			/// </summary>
			public double RightValue
			{
				get => _rightValue;
				set
				{
					_rightValue = value;
					OnPropertyChanged("RightValue");
				}
			}

			/// <summary>
			/// Radius of arc or clothoid
			/// </summary>
			public double? CurvatureRadius
			{
				get => _curvatureRadius;
				// For NotDefined and straight lines the value is forced to null without a
				// notification. For a clothoid, a radius of 0 forces the trend to rising.
				set
				{
					if (ElementType == ElementTypes.NotDefined || ElementType == ElementTypes.StraightLine)
						_curvatureRadius = null;
					else
					{
						_curvatureRadius = value;
						OnPropertyChanged("CurvatureRadius");
						if (ElementType == ElementTypes.Clothoid && _curvatureRadius == 0.0)
							CurvatureTrend = true;
					}
				}
			}

			/// <summary>
			/// True if the arc or the clothoid is right curved. False otherwise
			/// </summary>
			public bool? CurvatureDirection
			{
				get => _curvatureDirection;
				set
				{
					_curvatureDirection = value;
					OnPropertyChanged(nameof(CurvatureDirection));
				}
			}

			/// <summary>
			/// Clothoid parameter
			/// </summary>
			public double? CurvatureParameter
			{
				get => _curvatureParameter;
				set
				{
					// Only clothoids keep a parameter; every other type stores null without
					// notifying.
					if (ElementType == ElementTypes.NotDefined || ElementType == ElementTypes.StraightLine || ElementType == ElementTypes.Arc)
						_curvatureParameter = null;
					else
					{
						_curvatureParameter = value;
						OnPropertyChanged("CurvatureParameter");
					}
				}
			}

			/// <summary>
			/// True if the clothoid has rising curvature. False otherwise
			/// </summary>
			public bool? CurvatureTrend
			{
				get => _curvatureTrend;
				// Applies only to clothoids, and a null state first becomes false. With radius 0
				// the trend is forced to rising whatever value is passed. With a non-zero radius,
				// only the changes from true to false and from false to true take effect; passing
				// the same value changes nothing and raises no notification. On the change to
				// false, a zero length is derived as A²/R, so a parameter of 100 with a radius of
				// 500 gives a length of 20.
				set
				{
					if (ElementType != ElementTypes.Clothoid)
						return;

					if (!_curvatureTrend.HasValue)
						_curvatureTrend = false;

					if (CurvatureRadius == 0.0 && _curvatureTrend != true)
					{
						_curvatureTrend = true;
						OnPropertyChanged(nameof(CurvatureTrend));
					}
					else if (CurvatureRadius != 0.0 && _curvatureTrend == true && value == false)
					{
						_curvatureTrend = value;
						OnPropertyChanged(nameof(CurvatureTrend));
						if (Length == 0.0 && CurvatureParameter != 0.0)
							Length = CurvatureParameter.Value * CurvatureParameter.Value / CurvatureRadius.Value;
					}
					else if (CurvatureRadius != 0.0 && _curvatureTrend == false && value == true)
					{
						_curvatureTrend = value;
						OnPropertyChanged(nameof(CurvatureTrend));
					}
				}
			}

			/// <summary>
			/// Storaged object of validation errors
			/// </summary>
			public RoadwayElementErrorInfo ErrorInfo 
			{ 
				get => _errorInfo;
				set => _errorInfo = value;
			}

			/// <summary>
			/// Loads the view from its model element with notifications muted. Only arcs and
			/// clothoids fill the curvature fields.
			/// </summary>
			public void FromModelToView()
			{
				_allowRaiseOnPropertyChanged = false;
				if (_dataSource == null)
				{
					CurvatureRadius = null;
					CurvatureParameter = null;
				}
				else
				{
					if (_dataSource != null && _dataSource.ElementType == RoadwayElement.ElementTypes.Arc)
					{
						CurvatureRadius = (_dataSource as Arc).CurvatureRadius.uValue();
						CurvatureDirection = (_dataSource as Arc).CurvatureRadius.hasRightCurvature();
					}
					else if (_dataSource != null && _dataSource.ElementType == RoadwayElement.ElementTypes.Clothoid)
					{
						double radius = (_dataSource as Clothoid).CurvatureRadius.uValue();
						// An exact stored value of 0.0001 is shown as 0, mirroring the placeholder
						// that `FromViewToModel` stores for a clothoid radius of 0.
						CurvatureRadius = radius == 0.0001 ? 0.0 : radius;
						CurvatureParameter = (_dataSource as Clothoid).CurvatureParameter.uValue();
						CurvatureDirection = (_dataSource as Clothoid).CurvatureRadius.hasRightCurvature();
						CurvatureTrend = (_dataSource as Clothoid).CurvatureParameter.hasRisingCurvature();
					}
				}
				// Length is assigned after the trend, so any length derived by the trend setter
				// during this load is replaced by the model's length.
				Length = _dataSource != null ? _dataSource.Length : 0.0;
				Station = _dataSource != null ? _dataSource.Station : 0.0;
				SourceAngle = _dataSource != null ? _dataSource.SourceAngle : 0.0;
				RightValue = _dataSource != null ? _dataSource.RightValueFromInput : 0.0;
				HighValue = _dataSource != null ? _dataSource.HighValueFromInput : 0.0;
				// Notifications are re-enabled only after every field has been loaded.
				_allowRaiseOnPropertyChanged = true;
			}

			/// <summary>
			/// Does nothing without a model element. A null radius or parameter is written as 0, a
			/// null flag is written as false, and a clothoid radius of 0 is stored as 0.0001.
			/// </summary>
			public void FromViewToModel()
			{
				if (_dataSource == null)
					return;

				_dataSource.Length = Length;
				_dataSource.Station = Station;
				_dataSource.SourceAngle = SourceAngle;
				_dataSource.RightValueFromInput = RightValue;
				_dataSource.HighValueFromInput = HighValue;

				if (_dataSource.ElementType == RoadwayElement.ElementTypes.Arc)
				{
					(_dataSource as Arc).CurvatureRadius.setCurvatureRadius(CurvatureRadius.HasValue ? CurvatureRadius.Value : 0.0);
					(_dataSource as Arc).CurvatureRadius.setHasRightCurvature(CurvatureDirection.HasValue && CurvatureDirection.Value);
				}
				else if (_dataSource.ElementType == RoadwayElement.ElementTypes.Clothoid)
				{
					(_dataSource as Clothoid).CurvatureRadius.setCurvatureRadius(CurvatureRadius.HasValue && CurvatureRadius.Value != 0.0 ? CurvatureRadius.Value : 0.0001);
					(_dataSource as Clothoid).CurvatureParameter.setCurvatureParameter(CurvatureParameter.HasValue ? CurvatureParameter.Value : 0.0);
					(_dataSource as Clothoid).CurvatureRadius.setHasRightCurvature(CurvatureDirection.HasValue && CurvatureDirection.Value);
					(_dataSource as Clothoid).CurvatureParameter.setHasRisingCurvature(CurvatureTrend.HasValue && CurvatureTrend.Value);
				}
			}

			/// <summary>
			/// Builds a new model element from the view values using the same mapping as
			/// `FromViewToModel`, with fresh, empty error info. It is not linked to `DataSource`,
			/// and NotDefined yields null.
			/// </summary>
			public RoadwayElement CloneFromViewToModel()
			{
				RoadwayElement result = null;
				switch (ElementType)
				{
					case ElementTypes.StraightLine:
						result = new StraightLine();
						break;
					case ElementTypes.Arc:
						result = new Arc();
						(result as Arc).CurvatureRadius.setCurvatureRadius(CurvatureRadius.HasValue ? CurvatureRadius.Value : 0.0);
						(result as Arc).CurvatureRadius.setHasRightCurvature(CurvatureDirection.HasValue && CurvatureDirection.Value);
						break;
					case ElementTypes.Clothoid:
						result = new Clothoid();
						(result as Clothoid).CurvatureRadius.setCurvatureRadius(CurvatureRadius.HasValue && CurvatureRadius.Value != 0.0 ? CurvatureRadius.Value : 0.0001);
						(result as Clothoid).CurvatureParameter.setCurvatureParameter(CurvatureParameter.HasValue ? CurvatureParameter.Value : 0.0);
						(result as Clothoid).CurvatureRadius.setHasRightCurvature(CurvatureDirection.HasValue && CurvatureDirection.Value);
						(result as Clothoid).CurvatureParameter.setHasRisingCurvature(CurvatureTrend.HasValue && CurvatureTrend.Value);
						break;
				}

				if (result != null)
				{
					result.Length = Length;
					result.Station = Station;
					result.SourceAngle = SourceAngle;
					result.RightValueFromInput = RightValue;
					result.HighValueFromInput = HighValue;
					result.ErrorInfo = new RoadwayElementErrorInfo();
				}

				return result;
			}

			/// <summary>
			/// Copies each error field from the model into the view's own error info, creating
			/// either object if it is missing. Copying field by field keeps the two objects
			/// separate.
			/// </summary>
			public void FromModelToViewErrorInfo()
			{
				if (_dataSource == null)
					return;

				if (_dataSource.ErrorInfo == null)
					_dataSource.ErrorInfo = new RoadwayElementErrorInfo();

				if (_errorInfo == null)
					_errorInfo = new RoadwayElementErrorInfo();

				_errorInfo.CurvatureParameter = _dataSource.ErrorInfo.CurvatureParameter;
				_errorInfo.HighValueInGk = _dataSource.ErrorInfo.HighValueInGk;
				_errorInfo.Index = _dataSource.ErrorInfo.Index;
				_errorInfo.Length = _dataSource.ErrorInfo.Length;
				_errorInfo.CurvatureRadius = _dataSource.ErrorInfo.CurvatureRadius;
				_errorInfo.RightValueInGk = _dataSource.ErrorInfo.RightValueInGk;
				_errorInfo.SourceAngle = _dataSource.ErrorInfo.SourceAngle;
				_errorInfo.Station = _dataSource.ErrorInfo.Station;
			}

			/// <summary>
			/// Reverse of `FromModelToViewErrorInfo`: writes the view's error fields into the
			/// model's error info.
			/// </summary>
			public void FromViewToModelErrorInfo()
			{
				if (_dataSource == null)
					return;

				if (_dataSource.ErrorInfo == null)
					_dataSource.ErrorInfo = new RoadwayElementErrorInfo();

				if (_errorInfo == null)
					_errorInfo = new RoadwayElementErrorInfo();

				_dataSource.ErrorInfo.CurvatureParameter = _errorInfo.CurvatureParameter;
				_dataSource.ErrorInfo.HighValueInGk = _errorInfo.HighValueInGk;
				_dataSource.ErrorInfo.Index = _errorInfo.Index;
				_dataSource.ErrorInfo.Length = _errorInfo.Length;
				_dataSource.ErrorInfo.CurvatureRadius = _errorInfo.CurvatureRadius;
				_dataSource.ErrorInfo.RightValueInGk = _errorInfo.RightValueInGk;
				_dataSource.ErrorInfo.SourceAngle = _errorInfo.SourceAngle;
				_dataSource.ErrorInfo.Station = _errorInfo.Station;
			}

			/// <summary>
			/// Returns a new error info object with the same field values, so the view never holds
			/// the model's instance.
			/// </summary>
			public static RoadwayElementErrorInfo CloneErrorInfo(RoadwayElementErrorInfo inputErrorInfo)
			{
				return new RoadwayElementErrorInfo()
				{
					CurvatureParameter = inputErrorInfo.CurvatureParameter,
					HighValueInGk = inputErrorInfo.HighValueInGk,
					Index = inputErrorInfo.Index,
					Length = inputErrorInfo.Length,
					CurvatureRadius = inputErrorInfo.CurvatureRadius,
					RightValueInGk = inputErrorInfo.RightValueInGk,
					SourceAngle = inputErrorInfo.SourceAngle,
					Station = inputErrorInfo.Station
				};
			}

			#region INotifyPropertyChanged Members
			public event PropertyChangedEventHandler PropertyChanged;
			#endregion
			/// <summary>
			/// Raises the event only when there are subscribers and loading is not in progress.
			/// </summary>
			private void OnPropertyChanged(string propertyName)
			{
				if (PropertyChanged != null && _allowRaiseOnPropertyChanged)
					PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}

			/// <summary>
			/// Mirrors the model's element types. The `DataSource` setter maps between the two
			/// enums by name.
			/// </summary>
			public enum ElementTypes
			{
				NotDefined = 0,
				StraightLine = 1,
				Arc = 2,
				Clothoid = 3
			}

		}
	}
}
