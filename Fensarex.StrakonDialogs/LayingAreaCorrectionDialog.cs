/*
 * Lets the user correct a sequence of laying areas in a grid. Each area has a length, an iron
 * distance, an iron count and a distance to the next area, and for each area one of the iron pair
 * is computed rather than typed. The static ShowDialog copies the arrays of a
 * LayingAreaCorrectionDialogInterface into rows of the nested Area type, whose binding list backs
 * the grid. On OK it writes the edited arrays, the pressed button code and the current cell back
 * to that interface. Edits, radio clicks and selection changes call into the interface for rest
 * lengths, iron distances, iron counts and cross sections, and each result is stored in its Area
 * row and tinted in the grid. Values travel in centimetres with a sign convention: a length of 0
 * marks a computed length, and a non-positive iron entry carries the negated iron count.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Editor;
using Fensarex.StrakonUtil;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs
{
    public partial class LayingAreaCorrectionDialog : Dialog
    {
        /// <summary>
        /// Codes handed back through ButtonNumber when a toolbar button closes the dialog; pressing
        /// OK itself hands back 0. The caller tells the buttons apart only by these numbers, so
        /// changing one changes what the caller receives.
        /// </summary>
        private enum Button
        {
            DeleteArea = 504,
            ChangeDirection = 115,
            EqualizeLengths = 114,
            TakeOver = 117,
            PointProjection = 112,
            GroupViaLength = 113,
            Zoom = 119,
            MeasureLength = 111,
        }

        /// <summary>
        /// One grid row. Lengths and distances are held in centimetres and exposed to the grid as
        /// strings in the display units set by Init, so all unit conversion happens in the property
        /// getters and setters, while the Get/Set...InCentimeter methods give raw values to the
        /// interface calls.
        /// </summary>
        public class Area
        {
            /// <summary>
            /// Shown in place of a cross-section value the interface did not supply.
            /// </summary>
            private const string NotAvailableValue = "/";
            /// <summary>
            /// Applied only for display: a stored per-distance value of 1.234 is shown as 12.34,
            /// and a stored overall value of 1234 is shown as 12.34.
            /// </summary>
            private const double CrossSectionPerDistanceDisplayFactor = 10.0;
            private const double CrossSectionOverallDisplayFactor = 0.01;

            /// <summary>
            /// Shared by every Area instance, set by Init and read by every formatting getter and
            /// parsing setter, so all rows switch units together.
            /// </summary>
            public static Unit LengthUnit;
            public static int LengthDecPlaces;
            public static Unit DistanceUnit;
            public static int DistanceDecPlaces;
            private int _number;
            private bool _calculateLength;
            private double _length;
            private bool _calculateIronDistance;
            private double _ironDistance;
            private bool _calculateIronCount;
            private int _ironCount;
            private double _distanceToNextArea;
            /// <summary>
            /// Null until RefreshCrossSectionValuesFromInterface fills them; null is displayed as
            /// the not-available marker.
            /// </summary>
            private double? _crossSectionPerDistance;
            private double? _crossSectionOverall;

            public int Number
            {
                get { return _number; }
                set { _number = value; }
            }

            public bool CalculateLength
            {
                get { return _calculateLength; }
                set { _calculateLength = value; }
            }

            /// <summary>
            /// Converts the stored centimetres to LengthUnit with rounding and formats them with
            /// LengthDecPlaces decimals; the setter converts the other way.
            /// </summary>
            public string Length
            {
                get
                {
                    var lengthInUnit = StrakonUnit.ConvertFromToAndRound(_length, Unit.Centimeter, LengthUnit);

                    return string.Format("{0:F" + LengthDecPlaces + "}", lengthInUnit);
                }
                set
                {
                    // Text that does not parse leaves 0 here, so the stored length becomes 0;
                    // CellValidating cancels such grid input before it is committed to this
                    // setter.
                    double.TryParse(value, out double lengthFromUser);
                    _length = StrakonUnit.ConvertFromToAndRound(lengthFromUser, LengthUnit, Unit.Centimeter);
                }
            }

            public bool CalculateIronDistance
            {
                get { return _calculateIronDistance; }
                set { _calculateIronDistance = value; }
            }

            public string IronDistance
            {
                get
                {
                    var ironDistanceInUnit = StrakonUnit.ConvertFromToAndRound(_ironDistance, Unit.Centimeter, DistanceUnit);

                    return string.Format("{0:F" + DistanceDecPlaces + "}", ironDistanceInUnit);
                }
                set
                {
                    double.TryParse(value, out double ironDistanceFromUser);
                    _ironDistance = StrakonUnit.ConvertFromToAndRound(ironDistanceFromUser, DistanceUnit, Unit.Centimeter);
                }
            }

            public bool CalculateIronCount
            {
                get { return _calculateIronCount; }
                set { _calculateIronCount = value; }
            }

            public int IronCount
            {
                get { return _ironCount; }
                set { _ironCount = value; }
            }

            /// <summary>
            /// Negative values bypass unit conversion in both directions and are shown without the
            /// fixed-decimal format, while non-negative values convert between centimetres and
            /// DistanceUnit like IronDistance.
            /// </summary>
            public string DistanceToNextArea
            {
                get
                {
                    var distanceInUnit = _distanceToNextArea < 0
                    ? _distanceToNextArea
                    : StrakonUnit.ConvertFromToAndRound(_distanceToNextArea, Unit.Centimeter, DistanceUnit);

                    return distanceInUnit < 0 ? distanceInUnit.ToString() : string.Format("{0:F" + DistanceDecPlaces + "}", distanceInUnit);
                }
                set
                {
                    double.TryParse(value, out double distanceFromUser);
                    // A negative entry is truncated toward zero to a whole number, so -2.7 is
                    // stored as -2; zero and positive entries are converted to centimetres.
                    _distanceToNextArea = distanceFromUser < 0
                        ? (int)distanceFromUser
                        : StrakonUnit.ConvertFromToAndRound(distanceFromUser, DistanceUnit, Unit.Centimeter);
                }
            }

            public string CrossSectionPerDistance
            {
                get { return FormatCrossSectionValue(_crossSectionPerDistance, CrossSectionPerDistanceDisplayFactor); }
            }

            public string CrossSectionOverall
            {
                get { return FormatCrossSectionValue(_crossSectionOverall, CrossSectionOverallDisplayFactor); }
            }

            public Area()
            {
                _number = 0;
                _calculateLength = false;
                _length = 0;
                _calculateIronDistance = false;
                _ironDistance = 0;
                _calculateIronCount = false;
                _ironCount = 0;
                _distanceToNextArea = 0;
                _crossSectionPerDistance = null;
                _crossSectionOverall = null;
            }

            /// <summary>
            /// Expects length, iron distance and distance to the next area already in centimetres;
            /// the cross sections start unknown.
            /// </summary>
            public Area(int number, bool calculateLength, double length, bool calculateIronDistance,
                double ironDistance, bool calculateIronCount, int ironCount, double distanceToNextArea)
            {
                _number = number;
                _calculateLength = calculateLength;
                _length = length;
                _calculateIronDistance = calculateIronDistance;
                _ironDistance = ironDistance;
                _calculateIronCount = calculateIronCount;
                _ironCount = ironCount;
                _distanceToNextArea = distanceToNextArea;
                _crossSectionPerDistance = null;
                _crossSectionOverall = null;
            }

            public double GetLengthInCentimeter()
            {
                return _length;
            }

            public void SetLengthInCentimeter(double length)
            {
                _length = length;
            }

            public double GetIronDistanceInCentimeter()
            {
                return _ironDistance;
            }

            public void SetIronDistanceInCentimeter(double distance)
            {
                _ironDistance = distance;
            }

            public double GetDistanceToNextAreaInCentimeter()
            {
                return _distanceToNextArea;
            }

            public void SetCrossSectionPerDistance(double? value)
            {
                _crossSectionPerDistance = value;
            }

            public void SetCrossSectionOverall(double? value)
            {
                _crossSectionOverall = value;
            }

            /// <summary>
            /// Must run before the grid binds, because every row's displayed and parsed values
            /// depend on these shared settings.
            /// </summary>
            public static void Init(Unit lengthUnit, int lengthDecPlaces, Unit distanceUnit, int distanceDecPlaces)
            {
                LengthUnit = lengthUnit;
                LengthDecPlaces = lengthDecPlaces;
                DistanceUnit = distanceUnit;
                DistanceDecPlaces = distanceDecPlaces;
            }

            /// <summary>
            /// Refills a given list in place, so a grid already bound to it keeps its DataSource,
            /// or creates one when null. Area i takes lengths[i], the iron entry at i and, for all
            /// but the last area, areaDistances[i]; the last area's distance is always 0.
            /// ironDistances needs at least as many entries as lengths and areaDistances at least
            /// one fewer, or indexing throws.
            /// </summary>
            public static void MakeBindingList(
                ref SortableBindingList<Area> bindingList, List<double> lengths, List<double> ironDistances, List<double> areaDistances)
            {
                if (bindingList == null)
                {
                    bindingList = new SortableBindingList<Area>();
                }
                else
                {
                    bindingList.Clear();
                }

                var toCalculateIronDistance = new List<bool>();
                var toCalculateIronCount = new List<bool>();
                var ironCounts = new List<int>();
                bool toCalculateLength;

                for (var i = 0; i < ironDistances.Count; i++)
                {
                    // A non-positive entry carries a negated iron count and makes the distance the
                    // computed value: -5 gives count 5, distance 0 and CalculateIronDistance. A
                    // positive entry is the distance itself, and the count is computed. The entry
                    // in the caller's list is overwritten with 0.
                    if (ironDistances[i] <= 0)
                    {
                        // The cast binds before the negation, so -5.7 becomes -5 and then count 5.
                        ironCounts.Add((int)ironDistances[i] * -1);
                        ironDistances[i] = 0;
                        toCalculateIronDistance.Add(true);
                        toCalculateIronCount.Add(false);
                    }
                    else
                    {
                        ironCounts.Add(0);
                        toCalculateIronDistance.Add(false);
                        toCalculateIronCount.Add(true);
                    }
                }

                toCalculateLength = false;
                for (var i = 0; i < lengths.Count; i++)
                {
                    // Every area whose length is 0 is flagged for a computed length, so several
                    // rows can start flagged.
                    toCalculateLength = lengths[i] == 0;
                    bindingList.Add(new Area(i + 1, toCalculateLength, lengths[i],
                        toCalculateIronDistance[i], ironDistances[i], toCalculateIronCount[i], ironCounts[i],
                        i < lengths.Count - 1 ? areaDistances[i] : 0));
                }
            }

            /// <summary>
            /// Returns the marker for null; otherwise returns the value times the factor, with two
            /// decimals.
            /// </summary>
            private static string FormatCrossSectionValue(double? value, double displayFactor)
            {
                if (!value.HasValue)
                {
                    return NotAvailableValue;
                }

                return string.Format("{0:F2}", value.Value * displayFactor);
            }

            /// <summary>
            /// Reverses FormatCrossSectionValue. The marker, empty text or unparseable text gives
            /// null; otherwise the number is divided by the same factor, so 12.34 with factor 10
            /// gives 1.234.
            /// </summary>
            private static double? ParseCrossSectionValue(string value, double displayFactor)
            {
                if (string.IsNullOrEmpty(value) || value == NotAvailableValue)
                {
                    return null;
                }

                if (!double.TryParse(value, out var parsedValue))
                {
                    return null;
                }

                return parsedValue / displayFactor;
            }
        }

        /// <summary>
        /// Row order matches the grid because sorting is switched off, so every handler uses grid
        /// row indexes directly as list indexes.
        /// </summary>
        private SortableBindingList<Area> _bindingList;

        /// <summary>
        /// Zero-based grid row and column made current when the dialog loads.
        /// </summary>
        private int _initialRow;

        private int _initialColumn;

        /// <summary>
        /// 0 when OK was pressed, otherwise a Button code; ShowDialog reads it after the dialog
        /// closes.
        /// </summary>
        private int _buttonNumber;

        /// <summary>
        /// When set, the matching button stays disabled whatever cell is current.
        /// </summary>
        private bool _withoutDeleteAreaButton;

        private bool _withoutGroupViaLengthButton;

        /// <summary>
        /// Supplies every computed value, receives selection and edit notifications, and receives
        /// the results in ShowDialog.
        /// </summary>
        private LayingAreaCorrectionDialogInterface _dialogInterface;

        /// <summary>
        /// Tint for a computed value cell and its radio cell; it is reset to the column default
        /// when the value becomes user-entered again.
        /// </summary>
        private Color _calculatedColor = Color.FromArgb(241, 245, 249);

        /// <summary>
        /// Initializes a new instance of the <see cref="LayingAreaCorrectionDialog"/> class.
        /// </summary>
        public LayingAreaCorrectionDialog(LayingAreaCorrectionDialogInterface dialogInterface, List<double> lengths, List<double> ironDistances, List<double> areaDistances,
            bool withoutDeleteAreaButton, bool withoutGroupViaLengthButton, int rowIndex, int columnIndex)
        {
            InitializeComponent();
            LayoutMainControl(_mainPanel);

            _dialogInterface = dialogInterface;

            _initialRow = rowIndex;
            _initialColumn = columnIndex;

            _bindingList = new SortableBindingList<Area>();
            Area.MakeBindingList(ref _bindingList, lengths, ironDistances, areaDistances);

            _withoutDeleteAreaButton = withoutDeleteAreaButton;

            _withoutGroupViaLengthButton = withoutGroupViaLengthButton;

            AutoFocusControl = _dataGridView;

            // Only the designer columns, matched to Area properties through DataPropertyName, are
            // shown; no extra columns are generated.
            _dataGridView.AutoGenerateColumns = false;
        }

        private void LayingAreaCorrectionDialog_Load(object sender, EventArgs e)
        {
            int lengthDecPlaces;
            // Display units and decimal places come from StrakonUnit, one set from selector 0 for
            // lengths and one from selector 3 for distances.
            Unit lengthUnit = StrakonUnit.GetReinforcementUnit(0, out lengthDecPlaces);

            int distanceDecPlace;
            Unit distanceUnit = StrakonUnit.GetReinforcementUnit(3, out distanceDecPlace);

            // Must precede the DataSource assignment below so the first formatting of rows already
            // uses these units.
            Area.Init(lengthUnit, lengthDecPlaces, distanceUnit, distanceDecPlace);

            _bindingList.AllowEdit = true;
            _bindingList.AllowNew = false;
            _bindingList.AllowRemove = false;

            // Sorting would move grid rows away from the binding list indexes that every handler
            // relies on.
            for (var i = 0; i < _dataGridView.Columns.Count; i++)
            {
                _dataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            _dataGridView.Columns[_numberColumn.Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // The unit abbreviation is added to the header so the unit of typed values is visible.
            _dataGridView.Columns[_lengthColumn.Index].HeaderText += lengthUnit.AddAbbreviation("");

            _dataGridView.Columns[_lengthColumn.Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            _dataGridView.Columns[_ironDistanceColumn.Index].HeaderText += distanceUnit.AddAbbreviation("");

            _dataGridView.Columns[_ironDistanceColumn.Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            _dataGridView.Columns[_ironCountColumn.Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            _dataGridView.Columns[_areaDistanceColumn.Index].HeaderText += distanceUnit.AddAbbreviation("");

            _dataGridView.Columns[_areaDistanceColumn.Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            _dataGridView.Columns[_crossSectionPerDistanceColumn.Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            _dataGridView.Columns[_crossSectionOverallColumn.Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            _dataGridView.DataSource = _bindingList;

            // The last area has no following area and MakeBindingList gives it 0, so its distance
            // cell is greyed out.
            DisableLastCell();

            // Subscribed before the initial cell is set, so moving there is reported to the
            // interface and sets the button states like any later selection.
            _dataGridView.CurrentCellChanged += _dataGridView_CurrentCellChanged;

            _dataGridView.CurrentCell = _dataGridView[_initialColumn, _initialRow];

            // Hooked only after binding and positioning, so neither setup step can run the
            // recalculation in this handler.
            _dataGridView.CellValueChanged += _dataGridView_CellValueChanged;

            // The base dialog's OK button records button code 0 through Button_Click.
            _okButton.Click += _okButton_Click;

            SetToolTip(_deleteAreaButton, LayingAreaCorrectionStrings.DeleteArea);
            SetToolTip(_changeDirectionButton, LayingAreaCorrectionStrings.ChangeDirection);
            SetToolTip(_equalizeLengthsButton, LayingAreaCorrectionStrings.EqualizeLengths);
            SetToolTip(_takeOverButton, LayingAreaCorrectionStrings.TakeOver);
            SetToolTip(_pointProjectionButton, LayingAreaCorrectionStrings.PointProjection);
            SetToolTip(_groupViaLengthButton, LayingAreaCorrectionStrings.GroupViaLength);
            SetToolTip(_measureLengthButton, LayingAreaCorrectionStrings.MeasureLength);

            // These states hold only until the first CurrentCellChanged, which recomputes them
            // from the current column.
            _deleteAreaButton.Enabled = !_withoutDeleteAreaButton;
            _groupViaLengthButton.Enabled = !_withoutGroupViaLengthButton;

            // Fills every flagged value from the interface, then loads the cross sections for all
            // rows.
            CalculateMissingValues();
            RefreshCrossSectionValuesFromInterface();
        }

        /// <summary>
        /// Checks typed text before it is committed; setting e.Cancel after the message keeps the
        /// user in the cell.
        /// </summary>
        private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Radio columns and read-only cross-section columns hold no typed numbers.
            if (e.ColumnIndex == _calculateLengthColumn.Index || e.ColumnIndex == _calculateIronDistanceColumn.Index ||
                e.ColumnIndex == _calculateIronCountColumn.Index || e.ColumnIndex == _crossSectionPerDistanceColumn.Index ||
                e.ColumnIndex == _crossSectionOverallColumn.Index)
            {
                return;
            }

            if (!double.TryParse(e.FormattedValue as string, out var number))
            {
                NotifyDialog.ShowMessage(
                    LayingAreaCorrectionStrings.WrongCharacter,
                    LayingAreaCorrectionStrings.EnterNumber,
                    NotifyButtonSet.Ok);

                e.Cancel = true;

                return;
            }
            else
            {
                // Negatives are rejected except in the area distance column, where Area keeps them
                // as whole numbers, and in read-only cells such as a computed length.
                if ((e.ColumnIndex != _areaDistanceColumn.Index && number < 0.0) && !_dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
                {
                    NotifyDialog.ShowMessage(
                        LayingAreaCorrectionStrings.WrongCharacter,
                        LayingAreaCorrectionStrings.EnterPositiveNumber,
                        NotifyButtonSet.Ok);

                    e.Cancel = true;

                    return;
                }
                else
                {
                    // In the iron entry convention a distance of 0 would read back as an iron
                    // count of 0, so it is rejected.
                    if (e.ColumnIndex == _ironDistanceColumn.Index && number == 0.0)
                    {
                        NotifyDialog.ShowMessage(
                            LayingAreaCorrectionStrings.WrongCharacter,
                            LayingAreaCorrectionStrings.EnterNumberNotEqual0,
                            NotifyButtonSet.Ok);

                        e.Cancel = true;

                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Reports the current values and the current cell to the interface, reloads the cross
        /// sections, then enables only the buttons that fit the current column.
        /// </summary>
        private void _dataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            if (_dataGridView.CurrentCell == null)
            {
                return;
            }

            // The interface counts rows and columns from 1.
            var rowIndex = _dataGridView.CurrentCell.RowIndex + 1;
            var columnIndex = _dataGridView.CurrentCell.ColumnIndex + 1;

            double[] lengths = new double[0];
            double[] ironDistances = new double[0];
            double[] areaDistances = new double[0];

            GetValues(
                ref lengths,
                ref ironDistances,
                ref areaDistances);

            _dialogInterface.LayingAreaCorrectionSelectionChanged(lengths, ironDistances, areaDistances, rowIndex, columnIndex);
            RefreshCrossSectionValuesFromInterface();

            // Deleting is off in the area distance column; measuring applies to the length and
            // area distance columns; point projection and grouping apply only to the length
            // column.
            _deleteAreaButton.Enabled = _dataGridView.CurrentCell.ColumnIndex != _areaDistanceColumn.Index && !_withoutDeleteAreaButton;
            _measureLengthButton.Enabled = _dataGridView.CurrentCell.ColumnIndex == _lengthColumn.Index ||
                                           _dataGridView.CurrentCell.ColumnIndex == _areaDistanceColumn.Index;
            _pointProjectionButton.Enabled = _dataGridView.CurrentCell.ColumnIndex == _lengthColumn.Index;
            _groupViaLengthButton.Enabled = _dataGridView.CurrentCell.ColumnIndex == _lengthColumn.Index && !_withoutGroupViaLengthButton;
        }

        /// <summary>
        /// Runs after a committed value change. It reports the change to the interface like a
        /// selection change, then recomputes the values that depend on the edited one.
        /// </summary>
        private void _dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            var rowIndex = e.RowIndex + 1;
            var columnIndex = e.ColumnIndex + 1;

            double[] lengths = new double[0];
            double[] ironDistances = new double[0];
            double[] areaDistances = new double[0];

            GetValues(
                ref lengths,
                ref ironDistances,
                ref areaDistances);

            _dialogInterface.LayingAreaCorrectionSelectionChanged(lengths, ironDistances, areaDistances, rowIndex, columnIndex);
            RefreshCrossSectionValuesFromInterface();

            if (e.ColumnIndex == _lengthColumn.Index)
            {
                // A new length changes what remains for a computed length, so the first row
                // flagged for one is recomputed together with its flagged iron value; the loop
                // stops there.
                for (var i = 0; i < _bindingList.Count; i++)
                {
                    if (_bindingList[i].CalculateLength)
                    {
                        CalculateLength(i);

                        if (_bindingList[i].CalculateIronDistance)
                        {
                            CalculateIronDistance(i);
                        }

                        if (_bindingList[i].CalculateIronCount)
                        {
                            CalculateIronCount(i);
                        }

                        break;
                    }
                }

                // The edited row's own computed iron value follows its new length.
                if (_bindingList[e.RowIndex].CalculateIronDistance)
                {
                    CalculateIronDistance(e.RowIndex);
                }

                if (_bindingList[e.RowIndex].CalculateIronCount)
                {
                    CalculateIronCount(e.RowIndex);
                }
            }
            else if (e.ColumnIndex == _areaDistanceColumn.Index)
            {
                // doCalculations stays true only when no row has a computed length. Here every
                // such row is recomputed, not just the first.
                bool doCalculations = true;
                for (var i = 0; i < _bindingList.Count; i++)
                {
                    doCalculations &= !_bindingList[i].CalculateLength;

                    if (_bindingList[i].CalculateLength)
                    {
                        CalculateLength(i);

                        if (_bindingList[i].CalculateIronDistance)
                        {
                            CalculateIronDistance(i);
                        }

                        if (_bindingList[i].CalculateIronCount)
                        {
                            CalculateIronCount(i);
                        }
                    }
                }

                // The edited row's iron value is recomputed only when no computed length exists;
                // otherwise only the rows recomputed above get new iron values.
                if (doCalculations)
                {
                    if (_bindingList[e.RowIndex].CalculateIronDistance)
                    {
                        CalculateIronDistance(e.RowIndex);
                    }

                    if (_bindingList[e.RowIndex].CalculateIronCount)
                    {
                        CalculateIronCount(e.RowIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Typing one value of the iron pair makes the other one the computed value. A typed
        /// distance recomputes the count through CalculateIronCount, which also moves the flags and
        /// tint to the count, and a typed count does the opposite. A flagged length is recomputed
        /// first.
        /// </summary>
        private void _dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == _ironDistanceColumn.Index)
            {
                if (_bindingList[e.RowIndex].CalculateLength)
                {
                    CalculateLength(e.RowIndex);
                }

                CalculateIronCount(e.RowIndex);
            }
            else if (e.ColumnIndex == _ironCountColumn.Index)
            {
                if (_bindingList[e.RowIndex].CalculateLength)
                {
                    CalculateLength(e.RowIndex);
                }

                CalculateIronDistance(e.RowIndex);
            }
        }

        private void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks carry index -1 and are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            // Clicking the length radio first clears the flagged row, removing its tint and making
            // it editable. The clicked row then goes to CalculateLength with whether it was the
            // flagged row. If it was, the row stays unflagged and editable, so clicking the active
            // radio switches it off; otherwise the clicked row becomes the computed length.
            if (e.ColumnIndex == _calculateLengthColumn.Index)
            {
                var calculateLengthWasSetBefore = _bindingList[e.RowIndex].CalculateLength;

                // Only the first flagged row is cleared, since this handler never leaves more than
                // one row flagged.
                for (var i = 0; i < _bindingList.Count; i++)
                {
                    if (_bindingList[i].CalculateLength)
                    {
                        _bindingList[i].CalculateLength = false;

                        _dataGridView[_lengthColumn.Index, i].Style.BackColor =
                            _dataGridView.Columns[_lengthColumn.Index].DefaultCellStyle.BackColor;
                        _dataGridView[_lengthColumn.Index, i].ReadOnly = false;

                        _dataGridView[_calculateLengthColumn.Index, i].Style.BackColor =
                            _dataGridView.Columns[_calculateLengthColumn.Index].DefaultCellStyle.BackColor;

                        _dataGridView.UpdateCellValue(_calculateLengthColumn.Index, i);
                        _dataGridView.UpdateCellValue(_lengthColumn.Index, i);

                        break;
                    }
                }

                CalculateLength(e.RowIndex, calculateLengthWasSetBefore);

                // Only one iron value is recomputed, since the handlers keep just one iron flag
                // set per row.
                if (_bindingList[e.RowIndex].CalculateIronDistance)
                {
                    CalculateIronDistance(e.RowIndex);
                }
                else if (_bindingList[e.RowIndex].CalculateIronCount)
                {
                    CalculateIronCount(e.RowIndex);
                }
            }

            // The two iron radios of a row are exclusive: choosing one sets both flags before the
            // recomputation.
            if (e.ColumnIndex == _calculateIronDistanceColumn.Index)
            {
                _bindingList[e.RowIndex].CalculateIronDistance = true;
                _bindingList[e.RowIndex].CalculateIronCount = false;

                if (_bindingList[e.RowIndex].CalculateLength)
                {
                    CalculateLength(e.RowIndex);
                }

                CalculateIronDistance(e.RowIndex);
            }

            if (e.ColumnIndex == _calculateIronCountColumn.Index)
            {
                _bindingList[e.RowIndex].CalculateIronDistance = false;
                _bindingList[e.RowIndex].CalculateIronCount = true;

                if (_bindingList[e.RowIndex].CalculateLength)
                {
                    CalculateLength(e.RowIndex);
                }

                CalculateIronCount(e.RowIndex);
            }
        }

        /// <summary>
        /// This and the other toolbar handlers that call Button_Click close the dialog with OK and
        /// leave the action to the caller through ButtonNumber.
        /// </summary>
        private void _deleteAreaButton_Click(object sender, EventArgs e)
        {
            Button_Click((int) Button.DeleteArea);
        }

        /// <summary>
        /// Handled inside the dialog, which stays open. The interface reverses the direction, the
        /// cross sections are reloaded, and the previously current cell is made current again.
        /// </summary>
        private void _changeDirectionButton_Click(object sender, EventArgs e)
        {
            var rowIndex = _dataGridView.CurrentCell.RowIndex;
            var columnIndex = _dataGridView.CurrentCell.ColumnIndex;

            double[] lengths = new double[0];
            double[] ironDistances = new double[0];
            double[] areaDistances = new double[0];

            GetValues(
                ref lengths,
                ref ironDistances,
                ref areaDistances);

            _dialogInterface.LayingAreaCorrectionChangeDirection();
            RefreshCrossSectionValuesFromInterface();

            _dataGridView.CurrentCell = _dataGridView[columnIndex, rowIndex];
        }

        /// <summary>
        /// Handled inside the dialog. The interface rewrites the three arrays, which then refill
        /// the same binding list, so the grid stays bound to it.
        /// </summary>
        private void _equalizeLengthsButton_Click(object sender, EventArgs e)
        {
            var rowIndex = _dataGridView.CurrentCell.RowIndex;
            var columnIndex = _dataGridView.CurrentCell.ColumnIndex;

            double[] lengths = new double[0];
            double[] ironDistances = new double[0];
            double[] areaDistances = new double[0];

            GetValues(
                ref lengths,
                ref ironDistances,
                ref areaDistances);

            _dialogInterface.LayingAreaCorrectionEqualizeLengths(ref lengths, ref ironDistances, ref areaDistances);

            // Rows are rebuilt from the returned arrays, so the flags again follow the length and
            // iron entry convention.
            Area.MakeBindingList(ref _bindingList, lengths.ToList(), ironDistances.ToList(), areaDistances.ToList());

            // Restores the cell by its old indexes; the grid indexer throws if the returned arrays
            // yield fewer rows.
            _dataGridView.CurrentCell = _dataGridView[columnIndex, rowIndex];

            // Greying, computed values and cross sections are applied again to the refilled rows.
            DisableLastCell();
            CalculateMissingValues();
            RefreshCrossSectionValuesFromInterface();
        }

        private void _takeOverButton_Click(object sender, EventArgs e)
        {
            Button_Click((int) Button.TakeOver);
        }

        private void _pointProjectionButton_Click(object sender, EventArgs e)
        {
            Button_Click((int) Button.PointProjection);
        }

        private void _groupViaLength_Click(object sender, EventArgs e)
        {
            Button_Click((int) Button.GroupViaLength);
        }

        private void _measureLengthButton_Click(object sender, EventArgs e)
        {
            Button_Click((int) Button.MeasureLength);
        }

        private void _okButton_Click(object sender, EventArgs e)
        {
            Button_Click(0);
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it, and ShowDialog then reads _buttonNumber.
        /// </summary>
        private void Button_Click(int buttonNumber)
        {
            _buttonNumber = buttonNumber;

            DialogResult = DialogResult.OK;
        }

        private void _helpGroupBox_Resize(object sender, EventArgs e)
        {
            // Keeps the help text wrapping inside the group box with a 12-pixel margin; only the
            // width limit changes.
            _helpLabel.MaximumSize = new Size(_helpGroupBox.Width - 12, _helpLabel.MaximumSize.Height);
        }

        #region HelperFunctions

        /// <summary>
        /// Needs at least one row: with none, Rows.Count - 1 is -1 and indexing throws.
        /// </summary>
        private void DisableLastCell()
        {
            _dataGridView.SetReadOnlyCellStyle(Fensarex.DialogsBase.Controls.DataGridView.ReadOnlyCellType.Grey,
                    _dataGridView.Rows[_dataGridView.Rows.Count - 1].Cells[_areaDistanceColumn.Index]);
        }

        /// <summary>
        /// Gives both cross-section cells of every row the standard read-only style; it runs before
        /// each refresh, so rebuilt rows get it too.
        /// </summary>
        private void ApplyReadOnlyCrossSectionStyles()
        {
            for (var i = 0; i < _bindingList.Count; i++)
            {
                _dataGridView.SetReadOnlyCellStyle(Fensarex.DialogsBase.Controls.DataGridView.ReadOnlyCellType.Standard,
                    _dataGridView.Rows[i].Cells[_crossSectionPerDistanceColumn.Index]);
                _dataGridView.SetReadOnlyCellStyle(Fensarex.DialogsBase.Controls.DataGridView.ReadOnlyCellType.Standard,
                    _dataGridView.Rows[i].Cells[_crossSectionOverallColumn.Index]);
            }
        }

        /// <summary>
        /// A null array or an index past its end yields null, which is shown as the marker, so the
        /// interface may supply fewer values than rows.
        /// </summary>
        private static double? GetCrossSectionValue(double?[] values, int index)
        {
            if (values == null || index < 0 || index >= values.Length)
            {
                return null;
            }

            return values[index];
        }

        /// <summary>
        /// Reads the interface's current cross-section arrays for each row and repaints only those
        /// two cells. It runs after every recomputation because changed lengths or iron values
        /// change them.
        /// </summary>
        private void RefreshCrossSectionValuesFromInterface()
        {
            ApplyReadOnlyCrossSectionStyles();

            for (var i = 0; i < _bindingList.Count; i++)
            {
                _bindingList[i].SetCrossSectionPerDistance(GetCrossSectionValue(_dialogInterface.CrossSectionPerDistanceValues, i));
                _bindingList[i].SetCrossSectionOverall(GetCrossSectionValue(_dialogInterface.CrossSectionOverallValues, i));

                _dataGridView.UpdateCellValue(_crossSectionPerDistanceColumn.Index, i);
                _dataGridView.UpdateCellValue(_crossSectionOverallColumn.Index, i);
            }
        }

        /// <summary>
        /// Recomputes each flagged value row by row, iron distance or count first and length last;
        /// used after loading and after equalizing lengths.
        /// </summary>
        private void CalculateMissingValues()
        {
            for (var i = 0; i < _bindingList.Count; i++)
            {
                if (_bindingList[i].CalculateIronDistance)
                {
                    CalculateIronDistance(i);
                }

                if (_bindingList[i].CalculateIronCount)
                {
                    CalculateIronCount(i);
                }

                if (_bindingList[i].CalculateLength)
                {
                    CalculateLength(i);
                }
            }
        }

        /// <summary>
        /// Asks the interface for the 1-based row's length in centimetres and stores it. With
        /// calculatorWasSetBefore false the row becomes the computed length: flag on, cells tinted,
        /// length read-only. With true, used when the active radio is clicked, the returned value
        /// is still stored, but the flag goes off and the cell becomes editable; CellClick has
        /// already removed the tint.
        /// </summary>
        private void CalculateLength(int rowIndex, bool calculatorWasSetBefore = false)
        {
            double lengthInCentimeter = 0;

            _dialogInterface.CalculateRestLength(rowIndex + 1, ref lengthInCentimeter);

            if (!calculatorWasSetBefore)
            {
                _dataGridView[_lengthColumn.Index, rowIndex].Style.BackColor = _calculatedColor;
                _dataGridView[_calculateLengthColumn.Index, rowIndex].Style.BackColor = _calculatedColor;
            }

            _bindingList[rowIndex].SetLengthInCentimeter(lengthInCentimeter);
            _bindingList[rowIndex].CalculateLength = !calculatorWasSetBefore;

            _dataGridView[_lengthColumn.Index, rowIndex].ReadOnly = !calculatorWasSetBefore;

            _dataGridView.UpdateCellValue(_calculateLengthColumn.Index, rowIndex);
            _dataGridView.UpdateCellValue(_lengthColumn.Index, rowIndex);

            RefreshCrossSectionValuesFromInterface();
        }

        /// <summary>
        /// Sends the row's current iron count, receives the distance in centimetres, and makes the
        /// distance the computed side: distance cells are tinted and count cells return to the
        /// default colour.
        /// </summary>
        private void CalculateIronDistance(int rowIndex)
        {
            var ironCount = _bindingList[rowIndex].IronCount;
            double ironDistanceInCentimeter = 0;

            _dialogInterface.CalculateIronDistance(rowIndex + 1, ironCount, ref ironDistanceInCentimeter);

            _bindingList[rowIndex].SetIronDistanceInCentimeter(ironDistanceInCentimeter);
            _bindingList[rowIndex].CalculateIronDistance = true;
            _bindingList[rowIndex].CalculateIronCount = false;

            _dataGridView[_ironDistanceColumn.Index, rowIndex].Style.BackColor = _calculatedColor;
            _dataGridView[_calculateIronDistanceColumn.Index, rowIndex].Style.BackColor =
                _calculatedColor;
            _dataGridView[_ironCountColumn.Index, rowIndex].Style.BackColor =
                _dataGridView.Columns[_ironDistanceColumn.Index].DefaultCellStyle.BackColor;
            _dataGridView[_calculateIronCountColumn.Index, rowIndex].Style.BackColor =
                _dataGridView.Columns[_calculateIronCountColumn.Index].DefaultCellStyle.BackColor;

            _dataGridView.UpdateCellValue(_ironDistanceColumn.Index, rowIndex);
            _dataGridView.UpdateCellValue(_calculateIronDistanceColumn.Index, rowIndex);
            _dataGridView.UpdateCellValue(_calculateIronCountColumn.Index, rowIndex);

            RefreshCrossSectionValuesFromInterface();
        }

        /// <summary>
        /// Sends the stored distance in centimetres, receives the count, and makes the count the
        /// computed side, the mirror of CalculateIronDistance.
        /// </summary>
        private void CalculateIronCount(int rowIndex)
        {
            var ironDistance = _bindingList[rowIndex].GetIronDistanceInCentimeter();
            var ironCount = 0;

            _dialogInterface.CalculateIronCount(rowIndex + 1, ironDistance, ref ironCount);

            _bindingList[rowIndex].IronCount = ironCount;
            _bindingList[rowIndex].CalculateIronDistance = false;
            _bindingList[rowIndex].CalculateIronCount = true;

            _dataGridView[_ironDistanceColumn.Index, rowIndex].Style.BackColor =
                _dataGridView.Columns[_ironDistanceColumn.Index].DefaultCellStyle.BackColor;
            _dataGridView[_calculateIronDistanceColumn.Index, rowIndex].Style.BackColor =
                _dataGridView.Columns[_calculateIronDistanceColumn.Index].DefaultCellStyle.BackColor;
            _dataGridView[_ironCountColumn.Index, rowIndex].Style.BackColor =
                _calculatedColor;
            _dataGridView[_calculateIronCountColumn.Index, rowIndex].Style.BackColor =
                _calculatedColor;

            _dataGridView.UpdateCellValue(_calculateIronDistanceColumn.Index, rowIndex);
            _dataGridView.UpdateCellValue(_ironCountColumn.Index, rowIndex);
            _dataGridView.UpdateCellValue(_calculateIronCountColumn.Index, rowIndex);

            RefreshCrossSectionValuesFromInterface();
        }

        /// <summary>
        /// Builds the three centimetre lists passed to the interface, reusing given lists or
        /// creating them. A computed length is sent as 0 and a computed iron distance as the
        /// negated count, the inverse of MakeBindingList: a row with count 5 flagged for distance
        /// sends -5, which MakeBindingList turns back into count 5.
        /// </summary>
        private void GetValues(ref List<double> lengths, ref List<double> ironDistances,
            ref List<double> areaDistances)
        {
            if (lengths == null)
            {
                lengths = new List<double>();
            }
            else
            {
                lengths.Clear();
            }

            if (ironDistances == null)
            {
                ironDistances = new List<double>();
            }
            else
            {
                ironDistances.Clear();
            }

            if (areaDistances == null)
            {
                areaDistances = new List<double>();
            }
            else
            {
                areaDistances.Clear();
            }

            foreach (var area in _bindingList)
            {
                if (area.CalculateLength)
                {
                    lengths.Add(0);
                }
                else
                {
                    lengths.Add(area.GetLengthInCentimeter());
                }

                // MakeBindingList and the handlers here set the two iron flags as a pair, one true
                // and one false, so each row normally adds one iron entry.
                if (area.CalculateIronDistance)
                {
                    ironDistances.Add(area.IronCount * -1);
                }
                else if (area.CalculateIronCount)
                {
                    ironDistances.Add(area.GetIronDistanceInCentimeter());
                }

                // The last area's distance is included too, so this list has one entry per row.
                areaDistances.Add(area.GetDistanceToNextAreaInCentimeter());
            }
        }

        /// <summary>
        /// Array wrapper over the list overload. ToList is called on the arrays, so they must not
        /// be null, which is why callers pass empty arrays.
        /// </summary>
        private void GetValues(ref double[] lengths, ref double[] ironDistances,
            ref double[] areaDistances)
        {
            var lengthsList = lengths.ToList();
            var ironDistancesList = ironDistances.ToList();
            var areaDistancesList = areaDistances.ToList();

            GetValues(ref lengthsList, ref ironDistancesList, ref areaDistancesList);

            lengths = lengthsList.ToArray();
            ironDistances = ironDistancesList.ToArray();
            areaDistances = areaDistancesList.ToArray();
        }

        #endregion

        /// <summary>
        /// Builds the dialog from the interface's arrays and its zero-based RowNumber and
        /// ColumnNumber, shows it modally, and returns whether it ended with OK.
        /// </summary>
        public static bool ShowDialog(LayingAreaCorrectionDialogInterface dialogInterface,
            bool withoutDeleteAreaButton, bool withoutGroupViaLengthButton)
        {
            // ToList copies the interface arrays, so MakeBindingList's rewriting of non-positive
            // iron entries does not reach them.
            var dialog = new LayingAreaCorrectionDialog(dialogInterface, dialogInterface.Lengths.ToList(),
                dialogInterface.IronDistances.ToList(), dialogInterface.AreaDistances.ToList(), withoutDeleteAreaButton, withoutGroupViaLengthButton,
                dialogInterface.RowNumber, dialogInterface.ColumnNumber);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                double[] lengths = new double[0];
                double[] ironDistances = new double[0];
                double[] areaDistances = new double[0];

                dialog.GetValues(ref lengths,
                    ref ironDistances,
                    ref areaDistances);

                // Cancel leaves the interface untouched; only OK writes back the values, the
                // button code and the zero-based current cell.
                dialogInterface.Lengths = lengths;
                dialogInterface.IronDistances = ironDistances;
                dialogInterface.AreaDistances = areaDistances;
                dialogInterface.ButtonNumber = dialog._buttonNumber;
                dialogInterface.RowNumber = dialog._dataGridView.CurrentCell.RowIndex;
                dialogInterface.ColumnNumber = dialog._dataGridView.CurrentCell.ColumnIndex;

                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
