/*
 * Shows a table with one row per bar, holding its bar length and the lap length to the next bar,
 * and lets the user edit it while a host recomputes the values. Rows keep lengths in centimeters
 * and convert to display units through static settings, which Bar.Init fills on Load before the
 * list is built and bound to the grid. Each committed cell edit and each of the three buttons
 * sends lengths to the host through OverlapLengthCorrectionDialogInterface, and the arrays that
 * come back refill the same bound list. The static ShowDialog runs the form and, on OK, writes the
 * final lengths and checkbox state back into the caller's ref arguments. The Strakon interface
 * class at the end forwards both host calls to a service.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Fensarex.Util;
using System.Collections.Generic;
using System.Linq;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Editor;
using Fensarex.StrakonUtil;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// The row list _bindingList is created in Load and afterwards only cleared and refilled, never
    /// replaced, so the grid binding made there holds for the rest of the dialog's life.
    /// </summary>
    public class LapLengthCorrectionDialog : Dialog
    {
        /// <summary>
        /// One grid row. The designer's DataPropertyName values "Number", "BarLength" and
        /// "LapLength" tie the columns to these properties by name, so renaming a property unbinds
        /// its column.
        /// </summary>
        public class Bar
        {
            /// <summary>
            /// These are shared by every Bar. Init must run before any row is displayed or parsed,
            /// because the string properties convert with them.
            /// </summary>
            public static Unit BarLengthUnit;
            public static int BarLengthDecPlaces;
            public static Unit LapLengthUnit;
            public static int LapLengthDecPlaces;

            /// <summary>
            /// Both length fields hold centimeters. Only the string properties convert to and from
            /// the display units.
            /// </summary>
            int _number;
            double _barLength;
            double _lapLength;

            public int Number
            {
                get { return _number; }
                set { _number = value; }
            }

            /// <summary>
            /// The value is stored in centimeters and shown in BarLengthUnit, rounded to
            /// BarLengthDecPlaces. With 2 places, 250 is shown as "250.00".
            /// </summary>
            public string BarLength
            {
                // The format string is built on each call, for example "{0:F3}" for 3 places, so
                // new decimal places set through Init apply the next time this getter runs.
                get { double lengthD = Fensarex.StrakonUtil.StrakonUnit.ConvertFromToAndRound(_barLength, Unit.Centimeter, BarLengthUnit);
                    return string.Format("{0:F" + BarLengthDecPlaces.ToString() + "}", lengthD); }
                // Text that does not parse stores 0. CellValidating rejects such text before it is
                // committed.
                set { double length;
                    // No culture is passed here or in CellValidating, so both parse with the
                    // current culture and accept the same decimal separator.
                    double.TryParse(value, out length);
                    _barLength = Fensarex.StrakonUtil.StrakonUnit.ConvertFromToAndRound(length, BarLengthUnit, Unit.Centimeter); }
            }

            /// <summary>
            /// Same scheme as BarLength, using the lap unit and lap decimal places.
            /// </summary>
            public string LapLength
            {
                get
                {
                    double lengthD = Fensarex.StrakonUtil.StrakonUnit.ConvertFromToAndRound(_lapLength, Unit.Centimeter, LapLengthUnit);
                    return string.Format("{0:F" + LapLengthDecPlaces.ToString() + "}", lengthD);
                }
                set
                {
                    double length;
                    double.TryParse(value, out length);
                    _lapLength = Fensarex.StrakonUtil.StrakonUnit.ConvertFromToAndRound(length, LapLengthUnit, Unit.Centimeter);
                }
            }

            /// <summary>
            /// This constructor gives a zero row. MakeBindingList uses the three-argument one
            /// instead.
            /// </summary>
            public Bar()
            {
                _number = 0;
                _barLength = 0;
                _lapLength = 0;
            }

            /// <summary>
            /// These values are taken as centimeters and stored unconverted, unlike the string
            /// setters.
            /// </summary>
            public Bar(int number, double length, double lapLength)
            {
                _number = number;
                _barLength = length;
                _lapLength = lapLength;
            }

            /// <summary>
            /// These getters skip unit conversion, so GetLengths hands the host the stored
            /// centimeter values rather than display-rounded text.
            /// </summary>
            public double GetBarLengthInCentimeter()
            {
                return _barLength;
            }

            public double GetLapLengthInCentimeter()
            {
                return _lapLength;
            }

            /// <summary>
            /// The fields are static, so every open instance of the dialog formats with the units
            /// from the most recent Init.
            /// </summary>
            public static void Init(Unit barLengthUnit, int barLengthDecPlaces, Unit lapLengthUnit, int lapLengthDecPlaces)
            {
                BarLengthUnit = barLengthUnit;
                BarLengthDecPlaces = barLengthDecPlaces;
                LapLengthUnit = lapLengthUnit;
                LapLengthDecPlaces = lapLengthDecPlaces;
            }

            /// <summary>
            /// Rebuilds the rows from lengths in centimeters. An existing list is cleared and
            /// refilled rather than replaced, so a grid already bound to it stays bound. If there
            /// are fewer lap lengths than bars minus one, the list is left empty.
            /// </summary>
            public static void MakeBindingList(ref SortableBindingList<Bar> bindingList, List<double> barLengths, List<double> lapLengths)
            {
                if(bindingList == null)
                    bindingList = new SortableBindingList<Bar>();
                else
                    bindingList.Clear();
                // Example: bars [b0, b1, b2] with laps [l0, l1] give rows (1, b0, l0), (2, b1,
                // l1), (3, b2, 0). With laps [l0] the test 1 >= 2 fails, so no rows are made. Lap
                // entries past count minus one are ignored, so the trailing 0 from GetLengths does
                // no harm when it comes back.
                if(lapLengths.Count >= barLengths.Count - 1)
                    for(int i = 0; i < barLengths.Count; i++)
                        bindingList.Add(new Bar(i + 1, barLengths[i], i < barLengths.Count - 1 ? lapLengths[i] : 0));
            }
        }

        /// <summary>
        /// These values are passed to the host as ints, so they must match what the host expects.
        /// </summary>
        private enum Button { SameLength = 1, MaxLength = 2, FormerValues = 3};

        /// <summary>
        /// These indexes must match the column order passed to Columns.AddRange in
        /// InitializeComponent.
        /// </summary>
        const int _numberColumnIndex = 0;
        const int _barLengthColumnIndex = 1;
        const int _lapLengthColumnIndex = 2;
        /// <summary>
        /// This is in centimeters. CellValidating converts it to the bar display unit before
        /// comparing.
        /// </summary>
        private double _maxBarLength;
        /// <summary>
        /// These are the caller's own list objects. Load reads them to build the first rows, and on
        /// OK the static ShowDialog passes the same objects to GetLengths, which clears and refills
        /// them.
        /// </summary>
        private List<double> _initialBarLengths;
        private List<double> _initialLapLengths;
        /// <summary>
        /// The static ShowDialog returns this to the caller. The OK handler sets it to 0.
        /// </summary>
        private int _buttonNumber;
        private SortableBindingList<Bar> _bindingList;
        private OverlapLengthCorrectionDialogInterface _dialogInterface;

        /// <summary>
        /// No rows are built here. The display units are fetched in Load, and the rows need them
        /// before they can be shown.
        /// </summary>
        public LapLengthCorrectionDialog(OverlapLengthCorrectionDialogInterface dialogInterface, double maxBarLength, int joggleOverlap, List<double> barLengths, List<double> lapLengths)
        {
            InitializeComponent();
            LayoutMainControl(_mainPanel);
            _dialogInterface = dialogInterface;
            _maxBarLength = maxBarLength;
            _initialBarLengths = barLengths;
            _initialLapLengths = lapLengths;

            // The overlap flag is 1 for checked and 0 for unchecked.
            _checkBoxJoggleOverlap.Visible = joggleOverlap >= 0;
            _checkBoxJoggleOverlap.Checked = joggleOverlap > 0;

            SetToolTip(_sameLengthButton, LapLengthCorrectionStrings.SameLength);
            SetToolTip(_maxLengthButton, LapLengthCorrectionStrings.MaxLength);
            SetToolTip(_formerValuesButton, LapLengthCorrectionStrings.FormerValues);

            AutoFocusControl = _dataGridView;
        }

        private void PolygonLapLengthCorrectionDialog_Load(object sender, EventArgs e)
        {
            int barLengthDecPlaces;
            // The two calls differ only in the index passed. Each returns a unit and, through the
            // out argument, the matching decimal places that Init needs.
            Fensarex.Util.Unit barLengthUnit = StrakonUnit.GetReinforcementUnit(0, out barLengthDecPlaces);

            int lapLengthDecPlaces;
            Fensarex.Util.Unit lapLengthUnit = StrakonUnit.GetReinforcementUnit(4, out lapLengthDecPlaces);

            // Init must come before MakeBindingList and DataSource, because the bound getters
            // format with these units.
            Bar.Init(barLengthUnit, barLengthDecPlaces, lapLengthUnit, lapLengthDecPlaces);
            Bar.MakeBindingList(ref _bindingList, _initialBarLengths, _initialLapLengths);
            // The list refuses added and removed rows, so the grid can change only values, never
            // the row count.
            _bindingList.AllowNew = false;
            _bindingList.AllowRemove = false;
            _bindingList.AllowEdit = true;

            // Sorting is disabled so the rows stay in bar order, which is the order GetLengths
            // hands to the host.
            for(int i = 0; i < _dataGridView.Columns.Count; i++)
                _dataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;

            _dataGridView.Columns[_numberColumnIndex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            _dataGridView.Columns[_barLengthColumnIndex].HeaderText += barLengthUnit.AddAbbreviation("");
            _dataGridView.Columns[_barLengthColumnIndex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            _dataGridView.Columns[_lapLengthColumnIndex].HeaderText += lapLengthUnit.AddAbbreviation("");
            _dataGridView.Columns[_lapLengthColumnIndex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            _dataGridView.DataSource = _bindingList;
            // The last bar has no following lap, so its lap cell is greyed and its text hidden.
            _dataGridView.SetReadOnlyCellStyle(Fensarex.DialogsBase.Controls.DataGridView.ReadOnlyCellType.Empty, _dataGridView.Rows[_dataGridView.Rows.Count - 1].Cells[_lapLengthColumnIndex]);
            // Editing starts in the first row's bar length cell, so at least one row must exist at
            // this point.
            _dataGridView.CurrentCell = _dataGridView[_barLengthColumnIndex, 0];
            // This is attached only after binding, so filling the grid does not notify the host.
            _dataGridView.CellValueChanged += _dataGridView_CellValueChanged;
            _okButton.Click += _okButton_Click;
        }

        /// <summary>
        /// This also fires for Number cells, whose integer text parses and passes. Example: with
        /// _maxBarLength 1200 and meters as the bar unit, the limit becomes 12, so "12.5" is
        /// rejected and "12" is accepted.
        /// </summary>
        private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            double number;
            // Empty text fails TryParse, and so does a FormattedValue that is not a string,
            // because it becomes null. A cell can therefore not be left blank.
            if(!double.TryParse(e.FormattedValue as string, out number))
            {
                NotifyDialog.ShowMessage(LapLengthCorrectionStrings.WrongCharacter, LapLengthCorrectionStrings.EnterNumber, NotifyButtonSet.Ok);
                // Cancelling keeps the user in the cell until the text is corrected or the edit is
                // abandoned.
                e.Cancel = true;
                return;
            }

            // The centimeter maximum is converted to the display unit, so the entry is compared in
            // the unit the user typed.
            double maxBarLength = StrakonUnit.ConvertFromToAndRound(_maxBarLength, Unit.Centimeter, Bar.BarLengthUnit);
            if(e.ColumnIndex == _barLengthColumnIndex && (number < 0 || number > maxBarLength))
            {
                NotifyDialog.ShowMessage(LapLengthCorrectionStrings.WrongNumber, string.Format(LapLengthCorrectionStrings.NumberBetween, maxBarLength), NotifyButtonSet.Ok);
                e.Cancel = true;
                return;
            }

            // Lap lengths have no upper bound here, only zero or more.
            if(e.ColumnIndex == _lapLengthColumnIndex && number < 0)
            {
                NotifyDialog.ShowMessage(LapLengthCorrectionStrings.WrongNumber, LapLengthCorrectionStrings.NumberBiggerEqual0, NotifyButtonSet.Ok);
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// After each committed edit, all lengths are sent to the host in centimeters. The host may
        /// rewrite the arrays, and the table is rebuilt from what comes back once the edit is done.
        /// </summary>
        private void _dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The empty arrays are placeholders. GetLengths replaces both with fresh arrays of one
            // entry per row.
            double[] barLengths = { }, lapLengths = { };
            GetLengths(ref barLengths, ref lapLengths);
            // Because the arrays are passed by ref, the host may change them or swap in arrays of
            // another length. The lambda below reads whatever they hold after this call.
            _dialogInterface.OverlapLengthCorrectionValueEdited(ref barLengths, ref lapLengths);

            // Rebuilt once the grid has finished committing the edit: rebuilding its bound list inside the commit
            // crashes Mono's grid.
            BeginInvoke(new MethodInvoker(() => ChangeDataGridViewValues(barLengths.ToList(), lapLengths.ToList())));
        }

        /// <summary>
        /// Unlike the other two buttons, this sends no current lengths to the host.
        /// </summary>
        private void _formerValuesButton_Click(object sender, EventArgs e)
        {
            double[] barLengths = { }, lapLengths = { };
            // No lengths are read from the grid here. The arrays start empty and only the host
            // fills them.
            _dialogInterface.OverlapLengthCorrectionButtonClicked((int)Button.FormerValues, ref barLengths, ref lapLengths);
            // The host returns empty arrays when there are no former values, and then the table is
            // left as it is.
            if (barLengths.Length == 0 || lapLengths.Length == 0)
                return;
            ChangeDataGridViewValues(barLengths.ToList(), lapLengths.ToList());
        }

        private void _sameLengthButton_Click(object sender, EventArgs e)
        {
            double[] barLengths = { }, lapLengths = { };
            GetLengths(ref barLengths, ref lapLengths);
            // This follows the same path as the max length button and differs only in the Button
            // value sent.
            _dialogInterface.OverlapLengthCorrectionButtonClicked((int)Button.SameLength, ref barLengths, ref lapLengths);

            // The host's arrays replace every row, and MakeBindingList rebuilds the table from
            // them.
            ChangeDataGridViewValues(barLengths.ToList(), lapLengths.ToList());
        }

        private void _maxLengthButton_Click(object sender, EventArgs e)
        {
            double[] barLengths = { }, lapLengths = { };
            GetLengths(ref barLengths, ref lapLengths);
            _dialogInterface.OverlapLengthCorrectionButtonClicked((int)Button.MaxLength, ref barLengths, ref lapLengths);

            ChangeDataGridViewValues(barLengths.ToList(), lapLengths.ToList());
        }

        private void _helpGroupBox_Resize(object sender, EventArgs e)
        {
            // The label is kept 12 pixels narrower than the group box so its text wraps inside the
            // frame.
            _helpLabel.MaximumSize = new Size(_helpGroupBox.Width - 12, _helpLabel.MaximumSize.Height);
        }

        void _okButton_Click(object sender, System.EventArgs e)
        {
            // 0 lies outside the Button values, so it stands for leaving the dialog with OK.
            _buttonNumber = 0;
            // Setting DialogResult closes the modal form, so dialog.ShowDialog() in the static
            // ShowDialog returns OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// This relies on MakeBindingList refilling the same list the grid is bound to. The last
        /// row changes with each rebuild, so the read-only style is applied again.
        /// </summary>
        private void ChangeDataGridViewValues(List<double> barLengths, List<double> lapLengths)
        {
            Bar.MakeBindingList(ref _bindingList, barLengths, lapLengths);
            _dataGridView.SetReadOnlyCellStyle(Fensarex.DialogsBase.Controls.DataGridView.ReadOnlyCellType.Empty, _dataGridView.Rows[_dataGridView.Rows.Count - 1].Cells[_lapLengthColumnIndex]);
        }

        /// <summary>
        /// The caller's lists are reused when given. Both get one centimeter entry per row, so the
        /// lap list also holds the trailing 0 of the last bar.
        /// </summary>
        public void GetLengths(ref List<double> barLengths, ref List<double> lapLengths)
        {
            // Null lists are created, and existing ones are emptied first, so earlier contents
            // never mix with the current rows.
            if(barLengths == null)
                barLengths = new List<double>();
            else
                barLengths.Clear();
            if(lapLengths == null)
                lapLengths = new List<double>();
            else
                lapLengths.Clear();
            // The rows are read in list order, which is bar order because sorting is disabled in
            // Load.
            foreach(Bar bar in _bindingList)
            {
                barLengths.Add(bar.GetBarLengthInCentimeter());
                lapLengths.Add(bar.GetLapLengthInCentimeter());
            }
        }

        /// <summary>
        /// The array overload gives the host fresh arrays on each call. Whatever arrays are passed
        /// in are ignored and replaced.
        /// </summary>
        public void GetLengths(ref double[] barLengths, ref double[] lapLengths)
        {
            List<double> barLengthsList = new List<double>();
            List<double> lapLengthsList = new List<double>();
            GetLengths(ref barLengthsList, ref lapLengthsList);
            barLengths = barLengthsList.ToArray();
            lapLengths = lapLengthsList.ToArray();
        }

        /// <summary>
        /// A negative joggleOverlap hides the checkbox and is returned unchanged. Otherwise it
        /// comes back as 1 if checked and 0 if not. On cancel, no ref argument is touched and false
        /// is returned.
        /// </summary>
        public static bool ShowDialog(OverlapLengthCorrectionDialogInterface dialogInterface, double maxBarLength, ref int joggleOverlap, ref List<double> barLengths, ref List<double> lapLengths, ref int buttonNumber)
        {
            // The caller's lists go into the constructor and come back through GetLengths, so on
            // OK those same list objects hold the edited centimeter values.
            LapLengthCorrectionDialog dialog = new LapLengthCorrectionDialog(dialogInterface, maxBarLength, joggleOverlap, barLengths, lapLengths);
            // Any result other than OK, such as Cancel or closing the window, takes the default
            // branch.
            switch (dialog.ShowDialog())
            {
                case DialogResult.OK:
                    dialog.GetLengths(ref barLengths, ref lapLengths);
                    // This tests the value passed in, which is still unchanged here, so a negative
                    // input stays untouched.
                    if (joggleOverlap >= 0)
                    {
                        if (dialog._checkBoxJoggleOverlap.Checked)
                            joggleOverlap = 1;
                        else
                            joggleOverlap = 0;
                    }
                    // On OK this is the 0 that the OK handler set.
                    buttonNumber = dialog._buttonNumber;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The designer's component container is disposed along with the form when the call comes
        /// from Dispose().
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region " Windows-Formularbereich-Generierungscode "

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. Der Inhalt der Methode darf nicht
        /// mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LapLengthCorrectionDialog));
            Fensarex.DialogsBase.Controls.Border border1 = new Fensarex.DialogsBase.Controls.Border();
            this._mainPanel = new System.Windows.Forms.Panel();
            this._helpPictureBox = new Fensarex.DialogsBase.Controls.PictureBox();
            this._helpGroupBox = new System.Windows.Forms.GroupBox();
            this._helpLabel = new System.Windows.Forms.Label();
            this._checkBoxJoggleOverlap = new System.Windows.Forms.CheckBox();
            this._maxLengthButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._sameLengthButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._formerValuesButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._numberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._barLengthColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._lapLengthColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._helpPictureBox)).BeginInit();
            this._helpGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this._helpPictureBox);
            this._mainPanel.Controls.Add(this._helpGroupBox);
            this._mainPanel.Controls.Add(this._checkBoxJoggleOverlap);
            this._mainPanel.Controls.Add(this._maxLengthButton);
            this._mainPanel.Controls.Add(this._sameLengthButton);
            this._mainPanel.Controls.Add(this._formerValuesButton);
            this._mainPanel.Controls.Add(this._dataGridView);
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Name = "_mainPanel";
            // 
            // _helpPictureBox
            // 
            resources.ApplyResources(this._helpPictureBox, "_helpPictureBox");
            border1.Bottom = 0;
            border1.Left = 0;
            border1.Right = 0;
            border1.Top = 0;
            this._helpPictureBox.Border = border1;
            this._helpPictureBox.FitImageToControl = false;
            this._helpPictureBox.Image = global::Fensarex.StrakonDialogs.LapLengthCorrectionImages.Help;
            this._helpPictureBox.ImageAlignment = Fensarex.DialogsBase.Controls.ControlAlignment.MiddleLeft;
            this._helpPictureBox.Marked = false;
            this._helpPictureBox.MinimumSize = new System.Drawing.Size(222, 157);
            this._helpPictureBox.Name = "_helpPictureBox";
            this._helpPictureBox.ToolTip = Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.rotv;
            // 
            // _helpGroupBox
            // 
            resources.ApplyResources(this._helpGroupBox, "_helpGroupBox");
            this._helpGroupBox.Controls.Add(this._helpLabel);
            this._helpGroupBox.Name = "_helpGroupBox";
            this._helpGroupBox.TabStop = false;
            this._helpGroupBox.Resize += new System.EventHandler(this._helpGroupBox_Resize);
            // 
            // _helpLabel
            // 
            resources.ApplyResources(this._helpLabel, "_helpLabel");
            this._helpLabel.MaximumSize = new System.Drawing.Size(436, 132);
            this._helpLabel.Name = "_helpLabel";
            // 
            // _checkBoxJoggleOverlap
            // 
            resources.ApplyResources(this._checkBoxJoggleOverlap, "_checkBoxJoggleOverlap");
            this._checkBoxJoggleOverlap.Name = "_checkBoxJoggleOverlap";
            this._checkBoxJoggleOverlap.UseVisualStyleBackColor = true;
            // 
            // _maxLengthButton
            // 
            this._maxLengthButton.Icon = Fensarex.Imagery.IconId20X20.SeshaVerlegungMaxLaenge;
            resources.ApplyResources(this._maxLengthButton, "_maxLengthButton");
            this._maxLengthButton.Marked = false;
            this._maxLengthButton.MaximumSize = new System.Drawing.Size(30, 30);
            this._maxLengthButton.MinimumSize = new System.Drawing.Size(30, 30);
            this._maxLengthButton.Name = "_maxLengthButton";
            this._maxLengthButton.UseVisualStyleBackColor = true;
            this._maxLengthButton.Click += new System.EventHandler(this._maxLengthButton_Click);
            // 
            // _sameLengthButton
            // 
            this._sameLengthButton.Icon = Fensarex.Imagery.IconId20X20.SeshaVerlegungGleichVerteilt;
            resources.ApplyResources(this._sameLengthButton, "_sameLengthButton");
            this._sameLengthButton.Marked = false;
            this._sameLengthButton.MaximumSize = new System.Drawing.Size(30, 30);
            this._sameLengthButton.MinimumSize = new System.Drawing.Size(30, 30);
            this._sameLengthButton.Name = "_sameLengthButton";
            this._sameLengthButton.UseVisualStyleBackColor = true;
            this._sameLengthButton.Click += new System.EventHandler(this._sameLengthButton_Click);
            // 
            // _formerValuesButton
            // 
            this._formerValuesButton.Icon = Fensarex.Imagery.IconId20X20.SeshaVerlegungLetzteWerte;
            resources.ApplyResources(this._formerValuesButton, "_formerValuesButton");
            this._formerValuesButton.Marked = false;
            this._formerValuesButton.MaximumSize = new System.Drawing.Size(30, 30);
            this._formerValuesButton.MinimumSize = new System.Drawing.Size(30, 30);
            this._formerValuesButton.Name = "_formerValuesButton";
            this._formerValuesButton.UseVisualStyleBackColor = true;
            this._formerValuesButton.Click += new System.EventHandler(this._formerValuesButton_Click);
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowAddRow = true;
            this._dataGridView.AllowPaste = true;
            this._dataGridView.AllowPrint = true;
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.EnterAsRightArrow;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._numberColumn,
            this._barLengthColumn,
            this._lapLengthColumn});
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this._dataGridView_CellValidating);
            // 
            // _numberColumn
            // 
            this._numberColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._numberColumn.DataPropertyName = "Number";
            this._numberColumn.FillWeight = 50F;
            resources.ApplyResources(this._numberColumn, "_numberColumn");
            this._numberColumn.Name = "_numberColumn";
            this._numberColumn.ReadOnly = true;
            // 
            // _barLengthColumn
            // 
            this._barLengthColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._barLengthColumn.DataPropertyName = "BarLength";
            resources.ApplyResources(this._barLengthColumn, "_barLengthColumn");
            this._barLengthColumn.Name = "_barLengthColumn";
            // 
            // _lapLengthColumn
            // 
            this._lapLengthColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._lapLengthColumn.DataPropertyName = "LapLength";
            resources.ApplyResources(this._lapLengthColumn, "_lapLengthColumn");
            this._lapLengthColumn.Name = "_lapLengthColumn";
            // 
            // LapLengthCorrectionDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OK_Cancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "LapLengthCorrectionDialog";
            this.Load += new System.EventHandler(this.PolygonLapLengthCorrectionDialog_Load);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            this._mainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._helpPictureBox)).EndInit();
            this._helpGroupBox.ResumeLayout(false);
            this._helpGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _maxLengthButton;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _sameLengthButton;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _formerValuesButton;
        private System.Windows.Forms.CheckBox _checkBoxJoggleOverlap;
        private System.Windows.Forms.DataGridViewTextBoxColumn _numberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _barLengthColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _lapLengthColumn;
        private Fensarex.DialogsBase.Controls.PictureBox _helpPictureBox;
        private System.Windows.Forms.GroupBox _helpGroupBox;
        private System.Windows.Forms.Label _helpLabel;
    }

    /// <summary>
    /// Forwards edits and button presses to the host service, which returns the recomputed lengths
    /// through the same arrays.
    /// </summary>
    public class OverLapLengthCorrectionDialogStrakonInterface : Fensarex.Editor.OverlapLengthCorrectionDialogInterface
    {
        public override void OverlapLengthCorrectionValueEdited(ref double[] barLengths, ref double[] lapLengths)
        {
            // Both arrays pass through by ref, so the service's changes, or replacement arrays,
            // reach the dialog.
            StrakonInterfaces.Services.Strakon.LapLengthCorrectionValueEdited(ref barLengths, ref lapLengths);
        }

        public override void OverlapLengthCorrectionButtonClicked(int button, ref double[] barLengths, ref double[] lapLengths)
        {
            // The button value is the int from the dialog's Button enum and is passed through
            // unchanged.
            StrakonInterfaces.Services.Strakon.LapLengthCorrectionButtonClicked(button, ref barLengths, ref lapLengths);
        }
    }
}
