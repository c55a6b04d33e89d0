/*
 * Edits the bars of one mesh direction in a WinForms DataGridView and keeps an internal list of
 * DesignMeshData in step with the grid rows, each row carrying its bar in Tag. The list is built
 * either from existing Bar records (values scaled by 10) or as evenly spaced bars from
 * construction settings; then the grid's columns and rows are created and the event handlers
 * attached. Edits flow from grid events into the tagged bars and the list: a changed position
 * re-sorts the rows and recomputes the gaps, a changed gap recomputes the positions, and combo box
 * changes set diameter or kind. Registered DesignMeshViewAndEditor listeners are told to clear,
 * draw, update a bar or select a bar after these changes, and GetDesignMeshDataFromList writes the
 * list back as Bar records.
 */
using Fensarex.DialogsBase;
using Fensarex.Geometry;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.Mesh;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.Util;
using System.Linq;
using System.Drawing.Drawing2D;

namespace Fensarex.StrakonDialogs
{
    #region DesignMeshGridEditor
    /// <summary>
    /// Owns one DataGridView per instance. The main direction gets ten columns, including the two
    /// short-bar columns, and the auxiliary direction gets eight. Code that touches short-bar cells
    /// checks for those columns or for the direction first.
    /// </summary>
    internal class DesignMeshGridEditor
    {
        /// <summary>What the listening views do when the grid changes.</summary>
        public enum Action { Draw, Clear, Update }

        /// <summary>
        /// Bars in grid display order. It is the source for drawing, overlap checks and export.
        /// FireGridChanged rebuilds it from the row tags, so rows and list share the same
        /// DesignMeshData objects.
        /// </summary>
        private List<DesignMeshData> _designMeshDirectionDataList = null;
        private DataGridView _dataGridView = null;
        private DesignMeshConstructionData _constructionData;
        /// <summary>
        /// Clamped to zero or more; only used as the list's Capacity.
        /// </summary>
        private int _maxBarCount;
        private DesignMeshCreateDialog.BarDirectionName _barDirectionName;
        private DesignMeshData.KindOfBarEnum _constructionBarKind;
        /// <summary>
        /// Views notified after grid changes; SetCorrespondentView keeps it free of duplicates.
        /// </summary>
        private List<DesignMeshViewAndEditor> _listener = null;

        #region Get/Set Properties

        public DataGridView DesignMeshDataGridView
        {
            get { return _dataGridView; }
        }

        public int MaxBarCount
        {
            get { return _maxBarCount; }
        }

        /// <summary>
        /// Number of bars in the list; the trailing new row of the grid has no entry and is not
        /// counted.
        /// </summary>
        public int ListCount()
        {
            return _designMeshDirectionDataList.Count;
        }

        #endregion Get/Set Properties

        /// <summary>
        /// Rounded to whole millimetres in the constructor. It serves as the default bar length and
        /// as the upper bound for length checks.
        /// </summary>
        private double _maxBarLength;
        public double MaxBarLength
        {
            get { return _maxBarLength; }
        }
        /// <summary>
        /// _startBarLocation and _constructionDistance are the first position and the spacing
        /// MakeList uses; _constructionDiameter is the default diameter for generated and new bars.
        /// </summary>
        private double _startBarLocation;
        private double _constructionDiameter;
        private double _constructionDistance;
        /// <summary>
        /// The extent available for bar positions: position entries beyond it are refused, and
        /// MakeList stops before it.
        /// </summary>
        private double _dispositionDimension;

        #region Constructor & initialize methods
        public DesignMeshGridEditor(int maxBarCount, DesignMeshCreateDialog.BarDirectionName barDirection,
                                        double maxBarLength, double maxDispositoryLength, double startBarLocation,
                                        double constructionDiameter, double constructionDistance,
                                        DesignMeshData.KindOfBarEnum constructionBarKind,
                                        DesignMeshConstructionData constructionData,
                                        Point location, Size gridSize,
                                        DesignMeshBars meshBars)
        {
            // A negative count becomes 0.
            _maxBarCount = Math.Max(0, maxBarCount);
            _barDirectionName = barDirection;

            // Math.Round with no mode rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
            // Only the diameter is kept unrounded.
            _maxBarLength = Math.Round(maxBarLength, 0);
            _dispositionDimension = Math.Round(maxDispositoryLength, 0);
            _startBarLocation = Math.Round(startBarLocation, 0);
            _constructionDiameter = constructionDiameter;
            _constructionDistance = Math.Round(constructionDistance, 0);
            _constructionBarKind = constructionBarKind;
            _constructionData = constructionData;

            // The grid is created here but sized, filled and wired in InitializeGridEditor, which
            // needs the fields set above.
            _listener = new List<DesignMeshViewAndEditor>();

            _dataGridView = new DataGridView();
            InitializeGridEditor(location, gridSize, barDirection, meshBars);
        }

        /// <summary>
        /// Generates evenly spaced bars with z 0. It starts at startDistance and steps by
        /// barDistance while the position stays at or below maxMeshDirection minus
        /// MinDistanceLastBar. Example: start 50, step 150, limit 1000 and MinDistanceLastBar 100
        /// give 50, 200, 350, 500, 650 and 800, because 950 exceeds 900. barDistance must be
        /// positive or the loop never ends.
        /// </summary>
        private List<DesignMeshData> MakeList(double startDistance,
                                              double maxMeshDirection,
                                              double barDistance, 
                                              double diameter, 
                                              DesignMeshData.KindOfBarEnum kindOfBar,
                                              double barLength)
        {
            List<DesignMeshData> barDataList = new List<DesignMeshData>();
            for (double gap = startDistance; gap <= maxMeshDirection - _constructionData.MinDistanceLastBar; gap += barDistance)
            {
                barDataList.Add(new DesignMeshData(gap, diameter, kindOfBar, barLength, 0, _barDirectionName));
            }
            return barDataList;
        }

        /// <summary>
        /// Rebuilds rows from existing bars of the chosen direction. Coordinates are multiplied by
        /// 10 and rounded, so the bar data is taken to be in a unit ten times the grid's
        /// millimetres. Example: YStartBar 2, XStartBar 1.5 and XEndBar 31.5 give position 20,
        /// z 15 and length 300.
        /// </summary>
        private List<DesignMeshData> MakePredefiniedList(DesignMeshCreateDialog.BarDirectionName barDirection, DesignMeshBars meshBars)
        {
            List<DesignMeshData> barDataList = new List<DesignMeshData>();

            // The count comes from the list matching the direction; only AuxiliaryDirection
            // switches to AuxBars.
            int barCount = meshBars.MainBars.Count;
            if (barDirection == DesignMeshCreateDialog.BarDirectionName.AuxiliaryDirection)
            {
                barCount = meshBars.AuxBars.Count;
            }

            for (int i = 0; i < barCount; i++)
            {
                Bar bar;
                if (barDirection == DesignMeshCreateDialog.BarDirectionName.MainDirection)
                {
                    bar = meshBars.MainBars[i];
                }
                else
                {
                    bar = meshBars.AuxBars[i];
                }

                double barMeasurement = Math.Round((bar.XEndBar - bar.XStartBar) * 10, 0);
                double xPos = Math.Round(bar.YStartBar * 10, 0);
                double yPos = Math.Round(bar.XStartBar * 10, 0);
                // Bar kinds are one lower than KindOfBarEnum values, so kind 0 becomes enum value
                // 1; GetDesignMeshDataFromList subtracts the 1 again.
                DesignMeshData.KindOfBarEnum kobe = (DesignMeshData.KindOfBarEnum)(bar.KindOfBar + 1);

                barDataList.Add(new DesignMeshData(xPos, bar.Diameter, kobe, barMeasurement, yPos, barDirection));
            }
            return barDataList;
        }

        /// <summary>
        /// Fills the list, then builds the columns and rows, and only then attaches the row and
        /// cell handlers. This way the rows added by the first fill reach neither
        /// DesignMeshGridEditor_RowsAdded nor the validation handlers.
        /// </summary>
        private void InitializeGridEditor(Point location, Size gridSize, 
                                            DesignMeshCreateDialog.BarDirectionName barDirection,
                                            DesignMeshBars meshBars)
        {
            // Die Datenliste muß vor initialisieren des Anzeigegrids gefüllt sein.
            if (meshBars.MainBars != null && meshBars.AuxBars != null)
            {
                // aus vorgegebenen Bewehrungsdaten eine Liste füllen
                _designMeshDirectionDataList = MakePredefiniedList(barDirection, meshBars);
               }
            else
            {
                // eine Liste mit leeren Stäben füllen
                _designMeshDirectionDataList = MakeList(_startBarLocation, _dispositionDimension, _constructionDistance,
                                            _constructionDiameter, _constructionBarKind, _maxBarLength);
            }
            // Setting List.Capacity below Count throws ArgumentOutOfRangeException, so the filled
            // list must not hold more bars than MaxBarCount.
            _designMeshDirectionDataList.Capacity = MaxBarCount;

            // Initialize the DataGridView.
            this._dataGridView.Size = gridSize;
            this._dataGridView.Location = location;

            // Anchoring left and right makes the grid widen with its container.
            this._dataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._dataGridView.BackgroundColor = Color.LightGray;
            this._dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            // With AllowUserToAddRows the grid keeps a trailing new row without a tag, which the
            // handlers skip through Tag null or IsNewRow checks.
            this._dataGridView.AllowUserToAddRows = true;
            this._dataGridView.AllowUserToDeleteRows = true;

            this._dataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this._dataGridView.DataError += new DataGridViewDataErrorEventHandler(directionDataGrid_DataError);

            // Columns must exist before FillDataGridView, which addresses cells by column name.
            CreateDataGridView();   // creates the columns for the float-measurements and left-right coats
            FillDataGridView(_designMeshDirectionDataList);

            this._dataGridView.DefaultValuesNeeded += new DataGridViewRowEventHandler(DataGridView_DefaultValuesNeeded);
            this._dataGridView.RowValidated += new DataGridViewCellEventHandler(DataGridView_RowValidated);
            this._dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(directionDataGrid_CellValidating);
            this._dataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;

            this._dataGridView.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(DataGridViewComboBoxEditingShowing);
            this._dataGridView.CurrentCellChanged += new EventHandler(DesignMeshGridEditor_CurrentCellChanged);
            this._dataGridView.CellEndEdit += new DataGridViewCellEventHandler(DesignMeshGridEditor_CellEndEdit);
            this._dataGridView.RowsRemoved += new DataGridViewRowsRemovedEventHandler(DesignMeshGridEditor_RowsRemoved);
            this._dataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(DesignMeshGridEditor_RowsAdded);
            this._dataGridView.Sorted += new EventHandler(_dataGridView_Sorted);
        }

        /// <summary>
        /// Sorting by clicking the Distance header reorders rows only, so the list is rebuilt from
        /// the row tags to match the new order.
        /// </summary>
        void _dataGridView_Sorted(object sender, EventArgs e)
        {
            FireGridChanged();
        }
        #endregion Constructor & initialize methods

        #region Grid event handler
        /// <summary>
        /// Handles single-row deletes. Removing several rows at once, or a row at or past the
        /// remaining row count, leaves views and list untouched. Otherwise the views are cleared,
        /// the list is rebuilt from the remaining tags and renumbered, and the views redraw.
        /// </summary>
        private void DesignMeshGridEditor_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            int removedCount = e.RowCount;
            int removedRowIdx = e.RowIndex;
            int rowsLeft = _dataGridView.Rows.Count;



            if (removedCount > 1 || e.RowIndex >= _dataGridView.Rows.Count)
            {
                return;
            }

            FireCorrespondentView(this, Action.Clear);
            DesignMeshData removedBar = (DesignMeshData)_dataGridView.Rows[e.RowIndex].Tag;
            int idx = _dataGridView.Rows.Count;
            DesignMeshData lastBar = (DesignMeshData)_dataGridView.Rows[idx - 1].Tag;
            
            FireGridChanged();
            FireCorrespondentView(this, Action.Draw);
        }

        /// <summary>
        /// Writes 1-based numbers in display order into every row, the trailing new row included,
        /// so numbers stay consecutive after sorting, copying or deleting.
        /// </summary>
        private void ActualizeBarNumbers()
        {
            for (int i = 0; i < _dataGridView.Rows.Count; i++)
            {
                _dataGridView.Rows[i].Cells["Number"].Value = i + 1;
            }
        }

        /// <summary>
        /// Kopieren der Tag-Daten in die Liste.
        /// Die Liste wird nur für die interne Verwaltung verwendet.
        /// </summary>
        private void FireGridChanged()
        {
            // Rows without a tag are skipped, so the list holds exactly the tagged rows in their
            // display order.
            _designMeshDirectionDataList.Clear();
            foreach (DataGridViewRow row in _dataGridView.Rows)
            {
                DesignMeshData barData = (DesignMeshData)row.Tag;
                if (barData != null)
                {
                    _designMeshDirectionDataList.Add(barData);
                }
            }
            int t = _designMeshDirectionDataList.Count;
            ActualizeBarNumbers();
        }

        /// <summary>
        /// Runs after a cell edit is committed. The current row's cells are first copied into its
        /// bar, so the bar already carries the new value before sorting or gap recomputation.
        /// Columns other than Distance and BarDifference only get that copy.
        /// </summary>
        private void DesignMeshGridEditor_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int rowIdx = e.RowIndex;
            int colIdx = e.ColumnIndex;
            DataGridViewColumn col = _dataGridView.Columns[colIdx];
            GetCurrentBarDataFromGrid();
            if (col.Name.Equals("Distance"))
            {
                List<DesignMeshData> sortedBarList;
                int lastBarIndex;
                // Rows are re-sorted by position and refilled, and FireGridChanged makes the list
                // follow the new order before the gaps are computed.
                SortDataGridView(col.Name, out sortedBarList, out lastBarIndex);

                FillDataGridView(sortedBarList);
                FireGridChanged();

                double tmpValue = 0;
                // Gaps are measured from 0 for the first bar and from the previous bar otherwise.
                // Example: positions 50, 150 and 300 give 50, 100 and 150.
                List<double> barDiffList = new List<double>();
                foreach (DesignMeshData meshItem in sortedBarList)
                {
                    double val = meshItem.Distance.Value;
                    barDiffList.Add(Math.Round(val - tmpValue, 0));
                    tmpValue = val;
                }
                // ix counts only the non-new rows, matching barDiffList, which has one entry per
                // sorted bar.
                int ix = 0;
                foreach (DataGridViewRow row in _dataGridView.Rows)
                {
                    if (!row.IsNewRow)
                    {
                        DataGridViewCell cell = row.Cells["BarDifference"];
                        double testval = barDiffList[ix++];
                        cell.Value = testval.ToString();
                    }
                }
                foreach (DesignMeshData meshItem in _designMeshDirectionDataList)
                {
                    SetDataInGrid(meshItem);
                }
                // lastBarIndex is the sorted index of the bar that was edited, so only that bar is
                // redrawn in the views.
                DesignMeshData bar = (DesignMeshData)_dataGridView.Rows[lastBarIndex].Tag;
                FireBarUpdateCorrespondentView(bar);
            }
            else if (col.Name.Equals("BarDifference"))
            {
                // Positions are rebuilt as running sums of the gaps from top to bottom. Example:
                // gaps 50, 100 and 150 give positions 50, 150 and 300. A gap that doesn't parse
                // counts as 0.
                double distance = 0;
                int i = 0;
                foreach (DataGridViewRow row in _dataGridView.Rows)
                {
                    if (!row.IsNewRow)
                    {
                        double diffDistance = 0;
                        double.TryParse(row.Cells["BarDifference"].Value.ToString(), out diffDistance);

                        distance += diffDistance;
                        row.Cells["Distance"].Value = distance.ToString();
                        // i walks the list alongside the non-new rows; this holds because the list
                        // mirrors the tagged rows in order.
                        _designMeshDirectionDataList[i++].Distance.Value = distance;
                    }
                }
                // Update clears and redraws every view, since every position below the edited row
                // may have moved.
                FireCorrespondentView(this, Action.Update);
            }
        }

        /// <summary>
        /// Rows inside the list's current range belong to existing bars. Any other added row gets a
        /// default bar appended to the list and set as the current row's Tag.
        /// </summary>
        private void DesignMeshGridEditor_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            int index = e.RowIndex;
            int count = e.RowCount;
            if ((index >= 0) && (index < _designMeshDirectionDataList.Count))
            {
                return;
            }
            DesignMeshData barData = GetBarDefaultValues();
            _designMeshDirectionDataList.Add(barData);
            _dataGridView.CurrentRow.Tag = barData;
        }
        #endregion Grid event handler

        #region Test binden not implemented

        private void bindingSource_AddingNew(Object sender, AddingNewEventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Builds the columns by index: 3 and 5 are combo boxes, 4 is an image column, the rest are
        /// text. The main direction gets indices 0 to 9 and the auxiliary direction 0 to 7, so the
        /// latter lacks BeginShortBar and LengthShortBar. Column names are the keys every other
        /// method uses to reach cells.
        /// </summary>
        private void CreateDataGridView()
        {
            int colMaxIndex = 0;
            if(_barDirectionName == DesignMeshCreateDialog.BarDirectionName.MainDirection)
                colMaxIndex = 10;
            else
                colMaxIndex = 8;


            DataGridViewColumnCollection columns = _dataGridView.Columns;
            for (int i = 0; i < colMaxIndex; i++)
            {
                DataGridViewColumn col;
                if (i == 4)
                    col = new ImageColumnEmptyDefault();
                else if (i == 3 || i == 5)
                    col = new DataGridViewComboBoxColumn();
                else
                    col = new DataGridViewTextBoxColumn();
                col.Visible = true;
                // Display order follows i, not the order of the cases below.
                col.DisplayIndex = i;
                switch (i)
                {
                    case 0:
                        col.Name = "Number";
                        col.HeaderText = Strings.MeshCreate_HeaderNumber;
                        col.ReadOnly = true;
                        col.Width = 50;
                        break;
                    case 1:
                        col.Name = "BarDifference";
                        col.HeaderText = Unit.Millimeter.AddAbbreviation(Strings.MeshCreate_HeaderDistance);
                        col.Width = 80;
                        break;
                    case 4:
                        col.Name = "Image";
                        col.HeaderText = Strings.MeshCreate_HeaderImage;
                        col.ReadOnly = true;
                        col.Width = 50;
                        break;
                    case 2:
                        col.Name = "Distance";
                        col.HeaderText = Unit.Millimeter.AddAbbreviation(Strings.MeshCreate_HeaderPosition);
                        // Only the position column sorts on header click; _dataGridView_Sorted
                        // then brings the list in line.
                        col.SortMode = DataGridViewColumnSortMode.Automatic;
                        DataGridViewCellStyle format = new DataGridViewCellStyle();
                        string fmt = format.Format;
                        // For numeric cell values, the # placeholders show up to two decimals and
                        // drop leading and trailing zeros.
                        fmt = "######.##";
                        format.Format = fmt;
                        col.CellTemplate.Style = format;                        
                        col.Width = 70;
                        break;
                    case 5:
                        col.Name = "Diameter";
                        col.HeaderText = Strings.MeshCreate_HeaderDiameter;
                        col.Width = 50;
                        break;
                    case 3:
                        col.Name = "KindOfBar";
                        col.HeaderText = Strings.MeshCreate_HeaderKindOfBar;
                        col.Width = 92;
                        break;
                    case 6:
                        col.Name = "BarLength";
                        col.HeaderText = Unit.Millimeter.AddAbbreviation(Strings.MeshCreate_HeaderBarLength);
                        col.Width = 90;
                        break;
                    case 7:
                        col.Name = "BarZCoord";
                        col.HeaderText = Unit.Millimeter.AddAbbreviation(Strings.MeshCreate_HeaderBarZCoord);
                        col.Width = 97;
                        break;
                    case 8:
                        col.Name = "BeginShortBar";
                        col.HeaderText = Unit.Millimeter.AddAbbreviation(Strings.MeshCreate_HeaderBeginShortBar);
                        col.Width = 118;
                        break;
                    case 9:
                        col.Name = "LengthShortBar";
                        col.HeaderText = Unit.Millimeter.AddAbbreviation(Strings.MeshCreate_HeaderLengthShortBar);
                        col.Width = 115;
                        break;
                }
                columns.Add(col);
            }
            _dataGridView.ColumnHeadersVisible = true;
            _dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            // combobox for barDiameter
            DataGridViewComboBoxColumn comboBoxCol = (DataGridViewComboBoxColumn)_dataGridView.Columns["Diameter"];
            // Diameter choices come from the construction data; ValueType double makes the cell
            // hold the numbers themselves.
            comboBoxCol.DropDownWidth = comboBoxCol.Width;
            comboBoxCol.MaxDropDownItems = 8;
            comboBoxCol.ValueType = typeof(double);
            
            double[] diameters = _constructionData.GetConstructionDiameters();
            for (int i = 0; i < diameters.Length; i++)
            {
                comboBoxCol.Items.Add(diameters[i]);
            }

            // combobox for kindOfBar
            comboBoxCol = (DataGridViewComboBoxColumn)_dataGridView.Columns["KindOfBar"];
            comboBoxCol.DropDownWidth = comboBoxCol.Width;
            comboBoxCol.MaxDropDownItems = 3;
            // Kinds are shown as text. The auxiliary direction offers only the single bar; the
            // main direction also offers twin and long-and-short bars. ComboBox_IndexChanged maps
            // the selected index plus one to KindOfBarEnum, so the item order must follow the
            // enum.
            comboBoxCol.ValueType = typeof(string);

            comboBoxCol.Items.Add(Strings.SingleBar);
            if (_barDirectionName == DesignMeshCreateDialog.BarDirectionName.MainDirection)
            {
                comboBoxCol.Items.Add(Strings.TwinBar);
                comboBoxCol.Items.Add(Strings.LongAndShortBarInSleeve);
            }
            
            _dataGridView.Visible = true;
        }

        #endregion Test binden not implemented

        /// <summary>
        /// Writes each bar as a row and tags it, in list order, so afterwards row index and list
        /// index agree.
        /// </summary>
        private void FillDataGridView(List<DesignMeshData> barList)
        {
            // clear the current grid; on Mono rows as many as the bars are filled in place: a key
            // that ends an edit (Tab, Enter) has Mono take the cell it moves to before the edit's
            // CellEndEdit fills the rows, and a cell of a row cleared away threw.
            bool inPlace = Type.GetType("Mono.Runtime") != null && _dataGridView.Rows.Count - (_dataGridView.AllowUserToAddRows ? 1 : 0) == barList.Count;
            if (_dataGridView.Rows.Count > 0 && !inPlace)
                _dataGridView.Rows.Clear();

            int rn = 0;                 // rowNumber, 0 based Index in DataGridView
            // gap carries the previous bar's position into GetRowParams2Grid, starting at 0 for
            // the first row.
            double gap = 0;
            foreach (DesignMeshData barData in barList)
            {
                // The auxiliary grid has no short-bar columns: only as many values as columns are
                // given (Mono refuses extra ones, .NET ignores them).
                object[] values = barData.GetRowParams2Grid(rn++, gap).Take(_dataGridView.ColumnCount).ToArray();
                if (inPlace)
                    _dataGridView.Rows[rn - 1].SetValues(values);
                else
                    _dataGridView.Rows.Add(values);
                _dataGridView.Rows[rn - 1].Tag = barData;
                gap = barData.Distance.Value;
                // Short-bar cells are editable only for TwinInOne bars in the main direction;
                // other main-direction rows lock them.
                if (barData.BarDirection == DesignMeshCreateDialog.BarDirectionName.MainDirection)
                {
                    bool isReadOnly = true;
                    if (barData.KindOfBar == DesignMeshData.KindOfBarEnum.TwinInOne)
                        isReadOnly = false;
                    _dataGridView.Rows[rn - 1].Cells["BeginShortBar"].ReadOnly = isReadOnly;
                    _dataGridView.Rows[rn - 1].Cells["LengthShortBar"].ReadOnly = isReadOnly;
                }
            }
        }

        /// <summary>
        /// check,if bars do not overlap
        /// </summary>
        public bool CheckMeshConstruction()
        {
            // Returns true when a problem is found. The first bar that overlaps another shows an
            // error with its position and ends the check; false means no overlap was found.
            foreach (DesignMeshData barData in _designMeshDirectionDataList)
            {
                if (CheckBarOverlap(barData))
                {
                    string errMessage = "Stäbe überschneiden sich in Stablage {0}";
                    errMessage = string.Format(errMessage, barData.Distance.Value);
                    NotifyDialog.ShowMessage(Strings.Error, errMessage, NotifyButtonSet.Ok);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Compares barToCheck with every other bar whose position lies within 0.1 of it; bars are
        /// told apart by reference. Each bar becomes a segment parallel to the z axis, from
        /// BarZCoord to BarZCoord + BarLength. An overlap is a segment intersection, or either
        /// bounding box containing the other. Because each call walks the whole list,
        /// CheckMeshConstruction grows with the square of the bar count.
        /// </summary>
        private bool CheckBarOverlap(DesignMeshData barToCheck)
        {
            bool overlap = false;
            foreach (DesignMeshData barData in _designMeshDirectionDataList)
            {
                if ((barData != barToCheck) &&
                    (Math.Abs(barToCheck.Distance.Value - barData.Distance.Value) <= 0.1))
                {
                    Segment2D seg1 = new Segment2D(new Point2D(barToCheck.Distance.Value, barToCheck.BarZCoord),
                                                    new Point2D(barToCheck.Distance.Value, barToCheck.BarZCoord + barToCheck.BarLength));
                    Segment2D seg2 = new Segment2D(new Point2D(barData.Distance.Value, barData.BarZCoord),
                                                    new Point2D(barData.Distance.Value, barData.BarZCoord + barData.BarLength));
                    overlap = seg1.Intersects(seg2);
                    if (overlap)
                        break;
                    overlap = seg1.GetBoundingBox().Contains(seg2.GetBoundingBox());
                    if (overlap)
                        break;
                    overlap = seg2.GetBoundingBox().Contains(seg1.GetBoundingBox());
                    if (overlap)
                        break;
                }
            }
            return overlap;
        }

        /// <summary>
        /// Setzten der entsprechenden Zeile in DataGrid. 
        /// Erkennung der Bar über Distance.
        /// </summary>
        /// <param name="bar"></param>
        public void SetSelectedBar(DesignMeshData bar)
        {
            // The bar's index in the list is used as its row index, which relies on the list
            // mirroring the rows. An unknown bar leaves the selection unchanged.
            int idx = _designMeshDirectionDataList.IndexOf(bar);
            if ((idx >= 0) && (idx < _designMeshDirectionDataList.Count))
                _dataGridView.CurrentCell = _dataGridView.Rows[idx].Cells["Number"];
        }

        /// <summary>
        /// Setzen des viewUpdaters, der den View des Editors im Dialog aktualisiert.
        /// </summary>
        /// <param name="viewControl"></param>
        public void SetCorrespondentView(DesignMeshViewAndEditor viewControl)
        {
            // Registering a view twice is ignored, so each view gets each notification once.
            if (_listener.Contains(viewControl))
                return;
            _listener.Add(viewControl);
        }

        /// <summary>
        /// Entferen des viewUpdaters, der den View des Editors im Dialog aktualisiert.
        /// </summary>
        /// <param name="viewControl"></param>
        public void RemoveCorrespondentView(DesignMeshViewAndEditor viewControl)
        {
            if (_listener.Contains(viewControl))
                _listener.Remove(viewControl);
        }

        /// <summary>
        /// Draw calls UpdateView, Clear calls ClearView, and Update calls ClearView then
        /// UpdateView, for every listener in registration order. With no listeners nothing happens.
        /// </summary>
        public void FireCorrespondentView(DesignMeshGridEditor directionEditor, DesignMeshGridEditor.Action action)
        {
            foreach (DesignMeshViewAndEditor view in _listener)
            {
                if (action == Action.Draw)
                    view.UpdateView(directionEditor);
                else if (action == Action.Clear)
                    view.ClearView(directionEditor);
                else if (action == Action.Update)
                {
                    view.ClearView(directionEditor);
                    view.UpdateView(directionEditor);
                }
            }
        }

        /// <summary>
        /// Sends one changed bar to every listener, so a view can redraw that bar alone.
        /// </summary>
        public void FireBarUpdateCorrespondentView(DesignMeshData bar)
        {
            foreach (DesignMeshViewAndEditor view in _listener)
            {
                view.UpdateBarView(bar);
            }
        }

        /// <summary>
        /// Tells every listener which bar is selected in the grid.
        /// </summary>
        public void fireCorrespondentSelectedBar(DesignMeshData bar)
        {
            foreach (DesignMeshViewAndEditor view in _listener)
            {
                view.SetSelectedBar(bar);
            }
        }

        /// <summary>
        /// Appends a clone of each selected row's bar to the end of the list, in SelectedRows
        /// order, and refills the grid. The copies keep their originals' positions until edited.
        /// Views are cleared and redrawn only when any are registered.
        /// </summary>
        public void AddRowsToCopy()
        {
            DataGridViewSelectedRowCollection rowCollection = _dataGridView.SelectedRows;

            if (rowCollection.Count == 0)
                return;

            foreach (DataGridViewRow row in rowCollection)
            {
                DesignMeshData barData = (DesignMeshData)row.Tag;
                barData = barData.Clone();
                _designMeshDirectionDataList.Add(barData);
            }
            // Refilling from the list tags the new rows with the clones, so list and row tags
            // share objects again.
            FillDataGridView(_designMeshDirectionDataList);

            if (_listener.Count > 0)
            {
                FireCorrespondentView(this, Action.Clear);
                FireCorrespondentView(this, Action.Draw);
            }
        }

        #region Test user input input data
        /// <summary>
        /// Checks one parsed cell value from CellValidating against the bar rules and returns false
        /// to have the edit cancelled. Rows without a tagged bar pass most checks.
        /// </summary>
        private bool TestCellDataInput(string columnName, int rowIndex, double data)
        {
            DesignMeshData bar = (DesignMeshData)_dataGridView.Rows[rowIndex].Tag;
            if (columnName == "Distance")
            {
                // The first position is checked by the construction data; later ones only need to
                // lie between 0 and the disposition dimension, both ends included.
                if (rowIndex == 0)
                {
                    return _constructionData.TestFirstDistance(data);
                }
                else
                {
                    if (bar == null)
                        return true;
                    double firstDistance;
                    double.TryParse(_dataGridView.Rows[0].Cells["Distance"].Value.ToString(), out firstDistance);
                    if (data < 0 || data > _dispositionDimension)
                        return false;
                    return true;
                }
            }
            else if (columnName == "BarDifference")
            {
                bool isNewRow = _dataGridView.Rows[rowIndex].IsNewRow;
                DesignMeshData preBar = null;
                double distance = 0;
                if (rowIndex > 0)
                {
                    preBar = (DesignMeshData)_dataGridView.Rows[rowIndex - 1].Tag;
                    if (preBar != null)
                        distance = preBar.Distance.Value;
                }
                // A gap must be smaller than the span from the previous bar to the next, counting
                // 0 before the first row and the disposition dimension after the last. Example:
                // previous 200 and next 500 allow gaps below 300.
                double nextDistance = _dispositionDimension;
                if (rowIndex + 1 < _dataGridView.Rows.Count)
                {
                    DesignMeshData nextBar = (DesignMeshData)_dataGridView.Rows[rowIndex + 1].Tag;
                    if (nextBar != null)
                        nextDistance = nextBar.Distance.Value;
                }
                double gap = data;
                if (gap < (nextDistance - distance))
                {
                    // die neue Distance setzten, damit auch die anderen Barlayout-Regeln angewendet werden.
                    double newDistance = 0;
                    foreach (DataGridViewRow row in _dataGridView.Rows)
                    {
                        if (row.Index >= rowIndex)
                            break;
                        DesignMeshData bd = (DesignMeshData)row.Tag;
                        newDistance += bd.Distance.Value;
                    }
                    newDistance += gap;
                    // An accepted gap also rewrites the row's Distance cell before the edit ends.
                    _dataGridView.Rows[rowIndex].Cells["Distance"].Value = newDistance;
                    return true;
                }
                else
                    return false;
            }
            else if (columnName == "BarLength")
            {
                // Lengths are checked against the rounded maximum bar length.
                return _constructionData.TestMeasurement(data, _maxBarLength);
            }
            else if (columnName == "BarZCoord")
            {
                if (bar == null)
                    return true;
                double len = bar.BarLength;
                // TestBeginBarMeasurement may change len through ref; an accepted start writes
                // that length to both the BarLength cell and the bar.
                if (_constructionData.TestBeginBarMeasurement(data, ref len, _maxBarLength))
                {
                    _dataGridView.Rows[rowIndex].Cells["BarLength"].Value = len;
                    bar.BarLength = len;
                    return true;
                }
                return false;
            }
            else if (columnName == "BeginShortBar")
            {
                if (bar == null)
                    return true;
                // Short-bar values are checked against the bar's start, its length and the other
                // short-bar value only for TwinInOne bars. Any other kind accepts only values
                // within 0.001 of zero.
                if (bar.KindOfBar == DesignMeshData.KindOfBarEnum.TwinInOne)
                    return _constructionData.TestShortBarStart(data, bar.BarZCoord, bar.LengthShortBar, bar.BarLength);
                else // wenn es sich nicht um die Mittelverstärkung handelt, muss dieser Wert 0 sein.
                    return (Math.Abs(data) < 0.001);
            }
            else if (columnName == "LengthShortBar")
            {
                if (bar == null)
                    return true;
                if (bar.KindOfBar == DesignMeshData.KindOfBarEnum.TwinInOne)
                    return _constructionData.TestShortBarLength(bar.BeginShortBar, data, bar.BarZCoord, bar.BarLength);
                else // wenn es sich nicht um die Mittelverstärkung handelt, muss dieser Wert 0 sein.
                    return (Math.Abs(data) < 0.001);
            }
            else return false;
        }
        #endregion Test user input input data

        #region Set/Get Data
        /// <summary>
        /// Appends a bar the list doesn't contain. For a bar the list already holds by Contains,
        /// its fields are copied onto the list entry.
        /// </summary>
        private void SetDataInList(DesignMeshData bar)
        {
            if (bar == null)
                return;
            if (!_designMeshDirectionDataList.Contains(bar))
            {
                _designMeshDirectionDataList.Add(bar);
                return;
            }
            int idx = _designMeshDirectionDataList.IndexOf(bar);
            _designMeshDirectionDataList[idx].BarDirection = bar.BarDirection;
            _designMeshDirectionDataList[idx].Distance = bar.Distance;
            _designMeshDirectionDataList[idx].Diameter = bar.Diameter;
            _designMeshDirectionDataList[idx].BarLength = bar.BarLength;
            _designMeshDirectionDataList[idx].BarZCoord = bar.BarZCoord;
            _designMeshDirectionDataList[idx].KindOfBar = bar.KindOfBar;
            _designMeshDirectionDataList[idx].BeginShortBar = bar.BeginShortBar;
            _designMeshDirectionDataList[idx].LengthShortBar = bar.LengthShortBar;
        }

        private void SetDataInGrid(DesignMeshData bar)
        {
            if (bar == null)
                return;
            int idx = _designMeshDirectionDataList.IndexOf(bar);
            if (idx <= _dataGridView.Rows.Count)
                return;
            DataGridViewRow barRow = _dataGridView.Rows[idx];
            barRow.Cells["Number"].Value = idx + 1;
            barRow.Cells["Distance"].Value = bar.Distance.Value;
            barRow.Cells["Diameter"].Value = bar.Diameter;
            barRow.Cells["BarLength"].Value = bar.BarLength;
            barRow.Cells["BarZCoord"].Value = bar.BarZCoord;
            barRow.Cells["KindOfBar"].Value = DesignMeshData.GetStrKindOfBar((int)bar.KindOfBar);
            if (_dataGridView.Columns.Contains("BeginShortBar"))
            {
                barRow.Cells["BeginShortBar"].Value = bar.BeginShortBar;
                barRow.Cells["LengthShortBar"].Value = bar.LengthShortBar;
            }
            barRow.Tag = bar;
        }

        /// <summary>
        /// Builds Bar records from the list in list order. The position goes into both YStartBar
        /// and YEndBar, so each bar runs along X from BarZCoord to BarZCoord + BarLength. Values are
        /// divided by 10 and the kind lowered by one, the reverse of MakePredefiniedList.
        /// </summary>
        public void GetDesignMeshDataFromList(DesignMeshCreateDialog.BarDirectionName dirName, ref DesignMeshBars barDescription)
        {
            // Bars are written in list order, so after a position edit they come out sorted by
            // position.
            List<Bar> bars = new List<Bar>();
            for (int i = 0; i < _designMeshDirectionDataList.Count; i++)
            {
                Bar bar = new Bar();

                // Example: BarZCoord 15 and BarLength 300 give XStartBar 1.5 and XEndBar 31.5;
                // position 20 gives 2 for both Y values.
                bar.XEndBar = (_designMeshDirectionDataList[i].BarZCoord + _designMeshDirectionDataList[i].BarLength) / 10;
                bar.YEndBar = _designMeshDirectionDataList[i].Distance.Value / 10;
                bar.Diameter = _designMeshDirectionDataList[i].Diameter;
                bar.KindOfBar = (int)_designMeshDirectionDataList[i].KindOfBar - 1;
                bar.XStartBar = _designMeshDirectionDataList[i].BarZCoord / 10;
                bar.YStartBar = _designMeshDirectionDataList[i].Distance.Value / 10;
                bar.StartShortBar = _designMeshDirectionDataList[i].BeginShortBar / 10;
                bar.LengthShortBar = _designMeshDirectionDataList[i].LengthShortBar / 10;
                bars.Add(bar);
            }
            // Only the chosen direction's list in barDescription is replaced; the other keeps its
            // bars.
            if (dirName == DesignMeshCreateDialog.BarDirectionName.MainDirection)
                barDescription.MainBars = (ListWrapper<Bar>)bars;
            else
                barDescription.AuxBars = (ListWrapper<Bar>)bars;
        }

        /// <summary>
        /// Position and z are 0 and the rest come from the construction settings, the same values
        /// DataGridView_DefaultValuesNeeded puts into a new row.
        /// </summary>
        public DesignMeshData GetBarDefaultValues()
        {
            return (new DesignMeshData(0, _constructionDiameter, _constructionBarKind,
                                        _maxBarLength, 0, _barDirectionName));
        }

        /// <summary>
        /// Position is the disposition dimension, length the maximum length, z the maximum length
        /// minus 1, and kind TwinInOne.
        /// </summary>
        public DesignMeshData GetBarMaxValues()
        {
            return new DesignMeshData(_dispositionDimension, _constructionDiameter, DesignMeshData.KindOfBarEnum.TwinInOne,
                                        _maxBarLength, _maxBarLength - 1, _barDirectionName);
        }

        /// <summary>
        /// Position is SingleBarGrid and length MinBarMeasurement from the construction data, with
        /// z 0 and kind TwinInOne.
        /// </summary>
        public DesignMeshData GetBarMinValues()
        {
            return new DesignMeshData(_constructionData.SingleBarGrid, _constructionDiameter,
                                        DesignMeshData.KindOfBarEnum.TwinInOne, _constructionData.MinBarMeasurement,
                                        0, _barDirectionName);
        }

        /// <summary>
        /// Reads the list, not the grid, by 0-based index and returns null outside 0 to Count - 1;
        /// GetBarDataFromGrid below does the same.
        /// </summary>
        public DesignMeshData GetBarFromList(int barNumber)
        {
            if ((barNumber >= 0) && (barNumber < _designMeshDirectionDataList.Count))
                return _designMeshDirectionDataList[barNumber];
            return null;
        }

        public DesignMeshData GetBarDataFromGrid(int barNumber)
        {
            if ((barNumber >= 0) && (barNumber < _designMeshDirectionDataList.Count))
            {
                return _designMeshDirectionDataList[barNumber];
            }
            return null;
        }

        /// <summary>
        /// Copies the current row's cells into its tagged bar. A new row whose bar still sits at
        /// position 0 is skipped. Cells that don't parse leave 0 in the bar, since TryParse sets
        /// its out value to 0 on failure.
        /// </summary>
        private void GetCurrentBarDataFromGrid()
        {
            DataGridViewRow curRow = _dataGridView.CurrentRow;
            if (curRow == null)
                return;
            DesignMeshData barData = (DesignMeshData)curRow.Tag;
            if (barData == null)
                return;
            if (curRow.IsNewRow && barData.Distance.Value == 0) // letzte Zeile des unnormalen Grids
            {
                return;
            }
            double distance;
            double.TryParse(curRow.Cells["Distance"].Value.ToString(), out distance);
            // Distance is replaced by a new object rather than changed in place.
            barData.Distance = new Distance(distance); 
                                
            double diameter;
            double.TryParse(curRow.Cells["Diameter"].Value.ToString(), out diameter);
            barData.Diameter = diameter;

            double barLength;
            double.TryParse(curRow.Cells["BarLength"].Value.ToString(), out barLength);
            barData.BarLength = barLength;

            double zCoord;
            double.TryParse(curRow.Cells["BarZCoord"].Value.ToString(), out zCoord);
            barData.BarZCoord = zCoord;

            if (_dataGridView.Columns.Contains("BeginShortBar"))
            {
                double beginShortBar;
                double.TryParse(curRow.Cells["BeginShortBar"].Value.ToString(), out beginShortBar);
                barData.BeginShortBar = beginShortBar;

                double lengthShortBar;
                double.TryParse(curRow.Cells["LengthShortBar"].Value.ToString(), out lengthShortBar);
                barData.LengthShortBar = lengthShortBar;
            }

            // The kind text goes to its number through GetIntKindOfBar and then to the enum.
            string sKindOfBar = curRow.Cells["KindOfBar"].Value.ToString();
            int intKindOfBar = DesignMeshData.GetIntKindOfBar(sKindOfBar);
            DesignMeshData.KindOfBarEnum kindOfBar = DesignMeshData.GetKindOfBarEnum(intKindOfBar);
            barData.KindOfBar = kindOfBar;
        }

        #endregion Set/Get Data

        #region Manage current Row

        /// <summary>
        /// Indices outside the rows are ignored. Moving the current cell raises CurrentCellChanged,
        /// which reports the row's bar to the views.
        /// </summary>
        public void SetCurrentRow(int rowIndex)
        {
            if ((rowIndex < 0) || (rowIndex >= _dataGridView.Rows.Count))
                return;
            _dataGridView.CurrentCell = _dataGridView.Rows[rowIndex].Cells["Number"];
        }

        

        #endregion Manage current Row

        /// <summary>
        /// nimmt nur die Basisdaten aus Row 0.
        /// Wird nicht verwendet!!
        /// </summary>
        public List<Segment3D> GetBaseGridLines()
        {
            double distance = 0;
            double.TryParse(_dataGridView.Rows[0].Cells["Distance"].Value.ToString(), out distance);

            return null;
        }

        #region Process user changes of grid

        /// <summary>
        /// Sortieren der Controll-Liste nach distance
        /// </summary>
        public void SortDataGridView(string gridColumnName, out List<DesignMeshData> newBarList, out int lastBarIndex)
        {
            // Only the Distance column is sorted; any other name returns an empty list and index
            // 0.
            newBarList = new List<DesignMeshData>();
            lastBarIndex = 0;
            double lastAddedBarDistance = 0;
            DesignMeshData editedBar = null;
            if (gridColumnName.CompareTo("Distance") == 0)
            {
                List<double> barDistances = new List<double>();
                List<DesignMeshData> barList = new List<DesignMeshData>();
                // The tagged rows are collected with their positions, and the bar on the current
                // row is remembered as the edited one.
                foreach (DataGridViewRow row in _dataGridView.Rows)
                {
                    DesignMeshData barData = (DesignMeshData)row.Tag;
                    if (barData != null)
                    {
                        barList.Add(barData);
                        double d = barData.Distance.Value;
                        barDistances.Add(d);
                        lastAddedBarDistance = d;
                        if (row == _dataGridView.CurrentRow)
                            editedBar = barData;
                    }
                }
                // Each sorted position then takes the first bar with that position not yet placed,
                // so equal positions keep their grid order. Example: rows at 300, 100 and 300 come
                // out as 100, the first 300, then the second 300. Exact comparison works because
                // each position is taken from the bar itself.
                barDistances.Sort();

                foreach (double dist in barDistances)
                {
                    foreach (DesignMeshData barData in barList)
                    {
                        double d = barData.Distance.Value;
                        if (d == dist && !newBarList.Contains(barData))
                        {
                            newBarList.Add(barData);
                            if (barData == editedBar)
                                lastBarIndex = newBarList.Count - 1;
                            break;
                        }
                    }
                }
            }
        }

        #endregion Process user changes of grid

        #region Grid events

        /// <summary>
        /// Handling DataError keeps the grid from showing its default error dialog. This handler
        /// only reads the event's fields, so failed conversions are dropped quietly.
        /// </summary>
        public void directionDataGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            DataGridView dgView = (DataGridView)sender;
            int columnIndex = e.ColumnIndex;
            Exception ex = e.Exception;
            string ctx = e.Context.ToString();
        }

        private void DesignMeshGridEditor_CurrentCellChanged(object sender, EventArgs e)
        {
            if (_listener.Count == 0)
            {
                // Der Editor ist nicht mit einem View gekoppelt.
                // Nur interner Bereich
                return;
            }
            DataGridView dgView = (DataGridView)sender;
            if (dgView.CurrentRow == null)
                return;
            int index = dgView.CurrentRow.Index;
            if (dgView.CurrentCell != null)
            {
                // Only tagged rows are reported, so selecting the trailing new row notifies no
                // view.
                DesignMeshData barData = (DesignMeshData)dgView.CurrentRow.Tag;
                if (barData != null)
                    fireCorrespondentSelectedBar(barData);
            }
        }

        /// <summary>
        /// Vorgabewerte für den einzufügenden Balken
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DataGridView_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            DataGridViewRow row = e.Row;
            e.Row.GetState(row.Index);
            DataGridView gridView = (DataGridView)sender;


            // The number follows the rows above; the image is the single bar; position and z are
            // 0; diameter and kind are the construction defaults; length is the maximum; short-bar
            // values are zero where those columns exist.
            e.Row.Cells["Number"].Value = row.Index + 1;
            e.Row.Cells["Image"].Value = DesignMeshCreateImages.SingleBar;
            e.Row.Cells["Distance"].Value = 0.0;
            e.Row.Cells["Diameter"].Value = _constructionDiameter;
            e.Row.Cells["KindOfBar"].Value = DesignMeshData.GetStrKindOfBar((int)_constructionBarKind);
            e.Row.Cells["BarLength"].Value = _maxBarLength;
            e.Row.Cells["BarZCoord"].Value = 0.0;
            if (gridView.Columns.Contains("BeginShortBar"))
            {
                e.Row.Cells["BeginShortBar"].Value = 0.0;
                e.Row.Cells["LengthShortBar"].Value = 0.0;
            }
        }


        /// <summary>
        /// wird derzeit nicht verwendet.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DataGridView_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            int columnIndex = e.ColumnIndex;
            int rowIndex = e.RowIndex;
        }

        private void directionDataGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Checks run only while the cell is in edit mode, so leaving an unedited cell passes.
            DataGridView dgView = (DataGridView)sender;
            if (!dgView.CurrentCell.IsInEditMode)
            {
                return;
            }

            // Distance, BarLength and BarDifference must be greater than 0.0001. BarZCoord and the
            // short-bar columns only have to parse before TestCellDataInput, and combo box columns
            // aren't checked here.
            bool testNumericData = ((dgView.Columns[e.ColumnIndex].Name == "Distance")
                                    || (dgView.Columns[e.ColumnIndex].Name == "BarLength")
                                    || (dgView.Columns[e.ColumnIndex].Name == "BarDifference"));
            bool testNegativeData = testNumericData || (dgView.Columns[e.ColumnIndex].Name == "BarZCoord")
                                    || (dgView.Columns[e.ColumnIndex].Name == "BeginShortBar")
                                    || (dgView.Columns[e.ColumnIndex].Name == "LengthShortBar");

            if (testNegativeData)
            {
                double data;
                if (!double.TryParse(e.FormattedValue.ToString(), out data))
                {
                    // CancelEdit discards the typed value and restores the old one; e.Cancel is
                    // left false, so the user can still leave the cell.
                    dgView.CancelEdit();
                    return;
                }
                if (testNumericData && (data <= 0.0001))
                {
                    NotifyDialog.ShowMessage(Strings.Error, "Wert muss größer 0 sein", NotifyButtonSet.Ok);
                    dgView.CancelEdit();
                    return;
                }
                if (!TestCellDataInput(dgView.Columns[e.ColumnIndex].Name, e.RowIndex, data))
                {
                    dgView.CancelEdit();
                }
            }
        }

        /// <summary>
        /// Behandlung der ComboBox im Grid, wird darüber gebunden.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridViewComboBoxEditingShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Every editing control is cast to ComboBox. Text box editors fail the cast and are
            // passed over in the catch, so only the Diameter and KindOfBar combo boxes get the
            // index handler.
            try
            {
                ComboBox comboBox1 = (ComboBox)e.Control;
                comboBox1.SelectedIndexChanged += new EventHandler(ComboBox_IndexChanged);
            }
            catch (InvalidCastException icex)
            {
                icex.ToString();
            }

        }

        private void ComboBox_IndexChanged(object sender, EventArgs e)
        {
            // Applies a combo box choice to the list entry of the current row at once, without
            // waiting for the edit to end.
            ComboBox comboBox1 = (ComboBox)sender;
            int rowIndex = _dataGridView.CurrentCell.RowIndex;
            int colIndex = _dataGridView.CurrentCell.ColumnIndex;
            // The trailing new row has no list entry yet and is ignored.
            if (rowIndex >= _designMeshDirectionDataList.Count)
                return;

            // ComboBox ist fest mit der entsprechenden Spalte verbunden.
            // geändert wurde Diameter oder KindOfBar
            string colName = _dataGridView.Columns[colIndex].Name;
            string selText = comboBox1.SelectedText;
            int selIdx = comboBox1.SelectedIndex;
            string cbText = comboBox1.Text;
            if (colName.Contains("Diameter"))
            {
                double diams;
                // A diameter that doesn't parse leaves bar and cell unchanged.
                if (double.TryParse(comboBox1.Text, out diams))
                {
                    _designMeshDirectionDataList[rowIndex].Diameter = diams;
                    _dataGridView.Rows[rowIndex].Cells["Diameter"].Value = diams;
                    comboBox1.SelectedText = comboBox1.Text;
                    comboBox1.SelectedValue = diams;
                    _dataGridView.UpdateCellValue(colIndex, rowIndex);
                }
            }
            else if (colName.Contains("KindOfBar"))
            {
                // Item index 0 maps to enum value 1, so the order of the kind items in
                // CreateDataGridView must follow KindOfBarEnum. The image column, index 4, is
                // refreshed to show the new kind.
                int style = comboBox1.SelectedIndex;
                _designMeshDirectionDataList[rowIndex].KindOfBar = DesignMeshData.GetKindOfBarEnum(style + 1);
                _designMeshDirectionDataList[rowIndex].SetImage(DesignMeshData.GetKindOfBarEnum(style + 1));
                _dataGridView.Rows[rowIndex].Cells["Image"].Value = _designMeshDirectionDataList[rowIndex].Image;
                _dataGridView.UpdateCellValue(4, rowIndex);
                bool isReadOnly = true;
                if (_designMeshDirectionDataList[rowIndex].KindOfBar == DesignMeshData.KindOfBarEnum.TwinInOne)
                    isReadOnly = false;
                // Short-bar cells exist only in the main direction, hence the check before
                // unlocking them for TwinInOne.
                if (_barDirectionName == DesignMeshCreateDialog.BarDirectionName.MainDirection)
                {
                    _dataGridView.Rows[rowIndex].Cells["BeginShortBar"].ReadOnly = isReadOnly;
                    _dataGridView.Rows[rowIndex].Cells["LengthShortBar"].ReadOnly = isReadOnly;
                }
            }
            _dataGridView.UpdateCellValue(_dataGridView.CurrentCell.ColumnIndex, _dataGridView.CurrentCell.RowIndex);

            // Listeners get the row's tagged bar, which is the list entry changed above when the
            // two share objects.
            if (_listener.Count != 0)
            {
                DesignMeshData barData = (DesignMeshData)(_dataGridView.Rows[rowIndex].Tag);
                FireBarUpdateCorrespondentView(barData);
            }
        }
        #endregion Grid events
    }
    #endregion DesignMeshGridEditor
}
