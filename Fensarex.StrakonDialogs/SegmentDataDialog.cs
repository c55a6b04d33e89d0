/*
 * Shows a list of drawing segments in a grid where the user can rename segments, set the scale of
 * empty segments, toggle visibility and pick the current segment, then writes the results back on
 * OK. ShowSegmentDataDialog wraps each Segment in a MySegment, stores the caller's current segment
 * number in the static MySegment.CurrentSegment, and shows the form; the Load handler binds the
 * wrapped list to the grid. MySegment.Visible and the grid handlers keep the current segment
 * visible. On OK the current number and the wrapped segments are copied back into the caller's
 * SegmentList.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DrawingData;
using DataGridView = Fensarex.DialogsBase.Controls.DataGridView;

namespace Fensarex.StrakonDialogs
{
    public partial class SegmentDataDialog : Dialog
    {
        private BindingList<MySegment> _segmentDataList;
        /// <summary>
        /// These indices follow the order columns are added in InitializeComponent: number 0,
        /// current-segment radio 1, name 2, scale 3, visibility 4; changing that order means
        /// changing these constants.
        /// </summary>
        private const int CurrentSegmentColumn = 1;
        private const int ScaleColumn = 3;
        private const int VisibilityColumn = 4;
        private double _mainScale = 50;
        private bool _updateIsRunning;

        public SegmentDataDialog()
        {
            InitializeComponent();
            _okButton.Click += HandleOkButtonClick;
            LayoutMainControl(_mainPanel);
        }

        /// <summary>
        /// Returns false without showing anything for an empty list. Returns true only after OK,
        /// having replaced segmentdata.Items and segmentdata.CurrentSegment; on Cancel neither is
        /// reassigned.
        /// </summary>
        public bool ShowSegmentDataDialog(SegmentList segmentdata)
        {
            if (segmentdata.Items.Count == 0) { return false; }
            _segmentDataList = new BindingList<MySegment>();
            foreach (Segment segment in segmentdata.Items)
            {
                _segmentDataList.Add(new MySegment(segment));
            }
            // Example: a first segment with Scale 100 and ScaleToDrawingFactor 2 gives 50.
            if (segmentdata.Items.Count > 0) { _mainScale = segmentdata.Items[0].Scale / segmentdata.Items[0].ScaleToDrawingFactor; }
            SetToolTip(_show, SegmentDataStrings.Show);
            SetToolTip(_segmentInfo, SegmentDataStrings.SegmentInformation);

            // Must be set before ShowDialog, because IsCurrentSegment in the Load and grid
            // handlers compares every row against this static value.
            MySegment.CurrentSegment = segmentdata.CurrentSegment;

            if (ShowDialog() == DialogResult.OK)
            {
                segmentdata.CurrentSegment = MySegment.CurrentSegment;
                var segmentlist = new System.Collections.Generic.List<Segment>();
                foreach (MySegment segment in _segmentDataList)
                {
                    segmentlist.Add(segment.GetSegment());
                }
                segmentdata.Items = segmentlist;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The list is bound here rather than in the constructor because it is only created in
        /// ShowSegmentDataDialog.
        /// </summary>
        private void SegmentDataDialog_Load(object sender, EventArgs e)
        {
            _dataGridView.DataSource = _segmentDataList;
            _dataGridView.Columns[ScaleColumn].DefaultCellStyle.Format = "F2";

            // Scale stays editable only for empty segments. Rows match list items by index because
            // the grid is bound straight to the list and adding rows is off.
            foreach (DataGridViewRow row in _dataGridView.Rows)
            {
                if (!_segmentDataList[row.Index].Empty)
                {
                    _dataGridView.Rows[row.Index].Cells[ScaleColumn].ReadOnly = true;
                }
            }

            // Puts the radio mark on the row whose number equals the current segment.
            var col = _dataGridView.Columns[CurrentSegmentColumn] as RadioButtonColumn;
            if (col != null)
            {
                col.OnlyCheckedVisible = true;
                for (int i = 0; i < _segmentDataList.Count; i++)
                {
                    if (_segmentDataList[i].IsCurrentSegment())
                    {
                        col.InitRadioButtonOn(_dataGridView.Rows[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Rejects a scale entry that does not parse as a double (for example "abc") or is zero or
        /// less (for example "-2") by cancelling the edit, so the previous value stays.
        /// </summary>
        private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            var cell = _dataGridView.CurrentCell;
            if ((cell.IsInEditMode) && (e.ColumnIndex == ScaleColumn))
            {
                if (!_segmentDataList[e.RowIndex].Empty) { _dataGridView.CancelEdit(); }
                double val;
                if (!double.TryParse(e.FormattedValue.ToString(), out val))
                {
                    _dataGridView.CancelEdit();
                    return;
                }
                if (val <= 0) { _dataGridView.CancelEdit(); }
            }
        }

        private void _dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_updateIsRunning) { return; }
            if (_dataGridView.CurrentCell == null) { return; }
			if (e.RowIndex < 0) { return; }
            var row = _dataGridView.Rows[e.RowIndex];
            if (row.IsNewRow) { return; }
        }

        /// <summary>
        /// Header clicks (index -1) are ignored. A click in the current-segment column goes to the
        /// RadioButtonColumn, and the grid is repainted so the moved mark shows.
        /// </summary>
        private void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0) { return; }

            if (e.ColumnIndex == CurrentSegmentColumn)
            {
                var rbColumn = (RadioButtonColumn)_dataGridView.Columns[e.ColumnIndex];
                if (rbColumn != null)
                {
                    rbColumn.OnCellClick(sender, e);
                    _dataGridView.Refresh();
                    return;
                }

                if (!_dataGridView.Rows[e.RowIndex].IsNewRow)
                {
                    MySegment.CurrentSegment = e.RowIndex + 1;
                    _segmentDataList[e.RowIndex].Visible = true;    //current segment always visible
                    _dataGridView.Refresh();
                }
            }
        }

        /// <summary>
        /// Runs as soon as a cell turns dirty, so unticking the current segment's visibility
        /// checkbox is undone at once.
        /// </summary>
        private void _dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            int colIdx = _dataGridView.CurrentCell.ColumnIndex;
            int rowIdx = _dataGridView.CurrentCell.RowIndex;

            DataGridViewRow row = _dataGridView.Rows[rowIdx];

            if (row.IsNewRow) { return; }

            if (colIdx == VisibilityColumn)
            {
                if (_segmentDataList[rowIdx].IsCurrentSegment())
                {
                    _dataGridView.CancelEdit();
                }
            }
        }

        /// <summary>
        /// Handling this event stops the grid's default error message; cancelling the edit keeps
        /// the old value.
        /// </summary>
        private void _dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            _dataGridView.CancelEdit();
        }

        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Sets every selected row except the current segment to one value: the opposite of the
        /// first such row's visibility. Example: selected rows showing true, false, true all become
        /// false.
        /// </summary>
        private void _show_Click(object sender, EventArgs e)
        {
            bool first = false;
            bool visible=true;

            foreach (DataGridViewRow row in _dataGridView.SelectedRows)
            {
                if (!_segmentDataList[row.Index].IsCurrentSegment()) //note we don't hide the current segment
                {
                    if (!first)
                    {
                        first=true;
                        visible = !(bool)row.Cells[VisibilityColumn].Value;
                    }
                    row.Cells[VisibilityColumn].Value = visible; //set visibility
                }
            }
        }

        /// <summary>
        /// Passes the segment's Number, not the row index, to the segment info view.
        /// </summary>
        private void _segmentInfo_Click(object sender, EventArgs e)
        {
            int row = _dataGridView.CurrentCell.RowIndex;
            if (_dataGridView.Rows[row].IsNewRow) { return; }

            using (new SwitchToOldStrakonDialog()) { Services.Strakon.ShowSegmentInfo(_segmentDataList[row].Number); }
        }
    }

    /// <summary>
    /// Row model for the grid. The columns' DataPropertyName values bind to its properties by name,
    /// and it reads and writes through the Segment it was given.
    /// </summary>
    public class MySegment
    {
        private readonly Segment _segment;
        /// <summary>
        /// Static, so all instances share it. It holds a segment number, not a list position.
        /// </summary>
        public static int CurrentSegment { get; set; }

        public MySegment()
        {
            _segment = new Segment();
        }

        public MySegment(Segment segment)
        {
            _segment = segment;
        }

        public bool IsCurrentSegment()
        {
            return (CurrentSegment == Number);
        }

        public Segment GetSegment() { return _segment; }

        /// <summary>
        /// Bound to the radio column. Setting true makes this segment current and visible. Setting
        /// false is ignored, so the current segment changes only when some row is set to true.
        /// </summary>
        public bool CurrentSegmentBool
        {
            get { return IsCurrentSegment(); }
            set
            {
                if (value)
                {
                    CurrentSegment = Number;
                    Visible = true;
                }
            }
        }

        public int Number
        {
            get { return _segment.Number; }
            set
            {
                _segment.Number = value;
            }
        }

        public string Name
        {
            get { return _segment.Name; }
            set
            {
                _segment.Name = value;
            }
        }

        public double Scale
        {
            get { return _segment.Scale; }
            set
            {
                _segment.Scale = value;
            }
        }

        /// <summary>
        /// Sets true again after writing if this is the current segment, so the current segment
        /// cannot be hidden.
        /// </summary>
        public bool Visible
        {
            get { return _segment.Visible; }
            set
            {
                _segment.Visible = value;
                if (IsCurrentSegment()) { _segment.Visible = true; }
            }
        }

        /// <summary>
        /// The dialog uses this to decide whether the scale may be edited.
        /// </summary>
        public bool Empty
        {
            get { return _segment.Empty; }
        }
    }
}
