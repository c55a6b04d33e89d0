/*
 * Lets the user choose which segments are used in the cube view and passes the chosen segment
 * numbers back. Only segments whose level id is 1 or more are offered.
 * ShowSegmentsForCubeViewDialog copies the incoming numbers, wraps each offered segment in a
 * CubeViewSegment whose tick box starts from that copy, and shows the form. Load binds the grid.
 * The OK click rebuilds the copy from the ticked rows before it is handed back. On cancel, the
 * caller's list is left as it was.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;

namespace Fensarex.StrakonDialogs
{
    using StrakonInterfacesDrawingDataSegmentList = SegmentList;

    public partial class SegmentsForCubeViewDialog : Dialog
    {
        /// <summary>
        /// Rows shown in the grid; segments with LevelId below 1 are never added.
        /// </summary>
        private BindingList<CubeViewSegment> _segmentDataViewList;
        /// <summary>
        /// Working copy of the used numbers: read while the rows are built, then rebuilt from the
        /// tick boxes on OK.
        /// </summary>
        private List<int> _usedSegmentNumberList;

        public SegmentsForCubeViewDialog()
        {
            InitializeComponent();
            _okButton.Click += HandleOkButtonClick;
            LayoutMainControl(_mainPanel);
        }

        private void SegmentsForCubeViewDialog_Load(object sender, EventArgs e)
        {
            InitDataGridView();
        }

        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            GetUsedSegments();
            DialogResult = DialogResult.OK;
        }

        private void InitDataGridView()
        {
            _dataGridView.AutoGenerateColumns = false;
            // Columns are bound by property name because AutoGenerateColumns is off. The level
            // column shows LevelNameHeight with two decimal places, so 2.5 appears with two digits
            // after the separator.
            _dataGridView.Columns[_numberColumn.Index].DataPropertyName = nameof(CubeViewSegment.Number);
            _dataGridView.Columns[_nameColumn.Index].DataPropertyName = nameof(CubeViewSegment.Name);
            _dataGridView.Columns[_levelHeightColumn.Index].DataPropertyName = nameof(CubeViewSegment.LevelNameHeight);
            _dataGridView.Columns[_levelHeightColumn.Index].DefaultCellStyle.Format = "F2";
            // Adds the standard length unit's abbreviation to the header text set by the designer.
            _dataGridView.Columns[_levelHeightColumn.Index].HeaderText = StrakonUnit.GetStandardLengthUnit().AddAbbreviation(_dataGridView.Columns[_levelHeightColumn.Index].HeaderText);

            (_dataGridView.Columns[_cubeViewerColumn.Index] as ImageBooleanColumn).ImageCheckOn = Images.GetIcon(IconId12X12.layer12x12);
            _dataGridView.Columns[_cubeViewerColumn.Index].DataPropertyName = nameof(CubeViewSegment.DefinesModel);
            _dataGridView.Columns[_cubeViewColumn.Index].DataPropertyName = nameof(CubeViewSegment.ForUseInCubeView);
            _dataGridView.DataSource = _segmentDataViewList;
        }

        private bool IsInCubeView(int number)
        {
            // When no numbers were passed in, no segment starts ticked.
            if (_usedSegmentNumberList == null || _usedSegmentNumberList.Count == 0)
            {
                return false;
            }
            return _usedSegmentNumberList.Contains(number);
        }

        private void GetUsedSegments()
        {
            // Rebuilds the list only from rows in the grid, so a used number whose segment has
            // LevelId below 1 is dropped. Example: used {3, 5, 7}, segment 5 on level 0, user
            // leaves 3 and 7 ticked; the result is {3, 7}.
            _usedSegmentNumberList.Clear();

            foreach (var segment in _segmentDataViewList)
            {
                if (segment.ForUseInCubeView)
                {
                    _usedSegmentNumberList.Add(segment.Number);
                }
            }
        }

        public bool ShowSegmentsForCubeViewDialog(StrakonInterfacesDrawingDataSegmentList segmentList, ref List<int> usedSegmentNumberList)
        {
            // Returns false without showing the dialog when there is nothing to list; the ref
            // argument is then unchanged.
            if (segmentList == null || segmentList.Items.Count == 0)
            {
                return false;
            }
            _segmentDataViewList = new BindingList<CubeViewSegment>();
            if (usedSegmentNumberList == null)
            {
                _usedSegmentNumberList = new List<int>();
            }
            else
            {
                // A copy, so the caller's list stays unchanged if the dialog is cancelled.
                _usedSegmentNumberList = new List<int>(usedSegmentNumberList);
            }

            foreach (var seg in segmentList.Items)
            {
                var cubeViewSegment = new CubeViewSegment(seg);
                if (seg.LevelId >= 1)
                {
                    cubeViewSegment.IsInCubeView = IsInCubeView;
                    cubeViewSegment.FromModelToView();
                    _segmentDataViewList.Add(cubeViewSegment);
                }
            }

            var dlgResult = ShowDialog();
            if (dlgResult == DialogResult.OK)
            {
                // The caller receives the working list itself, rebuilt by GetUsedSegments on OK.
                usedSegmentNumberList = _usedSegmentNumberList;
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Grid row for one segment. LevelId and DefinesModel are read from the wrapped segment.
    /// FromModelToView fills the level name and height. ForUseInCubeView holds the tick box value
    /// that the grid edits.
    /// </summary>
    class CubeViewSegment : MySegment
    {
        private bool _forUseInCubeView;
        /// <summary>
        /// Maps a segment number to its initial tick state and is supplied by the dialog;
        /// FromModelToView calls it, so it must be set first.
        /// </summary>
        public Func<int, bool> IsInCubeView;

        public bool ForUseInCubeView {
            get { return _forUseInCubeView; }
            set { _forUseInCubeView = value; } }

        public int LevelId { get { return GetSegment().LevelId; } }

        public bool DefinesModel { get { return GetSegment().DefinesModel; } }

        public string LevelName { get; set; }

        public double LevelHeight { get; set; }

        /// <summary>
        /// The height of the segment's level, shown in the level column.
        /// </summary>
        public double LevelNameHeight { get { return LevelHeight; } }

        public CubeViewSegment(Segment seg) :base(seg)
        {}

        /// <summary>
        /// Reads the segment's level through Strakon.GetLevel. If no level comes back, LevelName
        /// and LevelHeight keep their previous values, but the tick state is still set from
        /// IsInCubeView.
        /// </summary>
        public void FromModelToView()
        {
            if(GetSegment() != null)
            {
                Level pLevel;
                Fensarex.StrakonInterfaces.Services.Strakon.GetLevel(LevelId, out pLevel);
                if (pLevel != null){
                    LevelName = pLevel.Name;
                    LevelHeight = pLevel.Height;
                }
                _forUseInCubeView = IsInCubeView(Number);
            }
        }
    }
}
