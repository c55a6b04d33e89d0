/*
 * Shows editor messages in a read-only grid with sorting and filtering, and reports the selected
 * rows back to the editor. SetMessages wraps each MessageInfo in a MessageInfoView and binds the
 * list to the grid. It drops Debug messages unless a profile setting read at construction allows
 * them. When the current row changes, the handler collects the GlobalId of each selected row and
 * passes them with the editor's raw pointer to MessageInfo.OnMessagesSelected, so SetEditor must
 * be called before that. LoadSettings and SaveSettings persist the grid layout and the filter
 * state under fixed keys.
 */
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Editor;
using Fensarex.Editor.ErrorFeedback;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces;
using Fensarex.Util;
using Fensarex.StrakonDialogs;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;
using UserControl = Fensarex.DialogsBase.Controls.UserControl;

namespace Fensarex.StrakonDialogs.Controls {
    public class ErrorFeedbackControl : UserControl {
        private Editor.Editor _editor;
        /// <summary>
        /// Read once from the profile at construction. The default of 0 hides Debug-severity
        /// messages in SetMessages; any other value shows them.
        /// </summary>
        private int _internalFilter;
        private IContainer components;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private DataGridViewFilter _dataGridViewFilter;
        /// <summary>
        /// Index of the row last reported to the editor, so further current-cell changes within the
        /// same row report nothing; it is -1 before the first report.
        /// </summary>
        private int _prevRowIndex = -1;
        /// <summary>
        /// Bound as the grid's DataSource; a grid row index i is read as _items[i] when the
        /// selected ids are collected.
        /// </summary>
        private SortableBindingList<MessageInfoView> _items = new SortableBindingList<MessageInfoView>();
        public ErrorFeedbackControl() {
            InitializeComponent();
            
            InitDataGridView();

            _dataGridView.MultiSelect = false;
            
            // int.Parse throws a FormatException if the stored profile value is not an integer.
            _internalFilter = int.Parse(Services.Profile.GetValue("L____VAL", "PTS_SHOW_ALL", "0"));
        }
        private void _dataGridView_CurrentCellChanged(object sender, EventArgs e) {
            // Reports only when a row is current, it differs from the last reported row, and
            // SetMessages is not rebinding.
            if(_dataGridView.CurrentRow != null && _prevRowIndex != _dataGridView.CurrentRow.Index && AllowRaiseOnMessageSelected ) {

                List<int> selectedRowIndexes = new List<int>();
                List<string> messageInfoIDs = new List<string>();
                // If a cell is current but no cells are selected, the current row is selected so
                // the loop below finds at least that row.
                if(_dataGridView.CurrentCell != null && _dataGridView.SelectedCells.Count == 0) {
                    _dataGridView.CurrentRow.Selected = true;
                }

                // Several selected cells can share a row; the index list keeps each row's GlobalId
                // only once, in the order the cells are enumerated.
                foreach(var cell in _dataGridView.SelectedCells) {
                    //for rows only
                    if(!selectedRowIndexes.Contains(((DataGridViewCell)cell).RowIndex)) {
                        selectedRowIndexes.Add(((DataGridViewCell)cell).RowIndex);
                        messageInfoIDs.Add(_items[((DataGridViewCell)cell).RowIndex].GlobalId);
                    }
                }
                // _editor comes from SetEditor, and its raw pointer is sent along with the
                // collected ids.
                MessageInfo.OnMessagesSelected(_editor.GetRawPointer(), messageInfoIDs);
                _prevRowIndex = _dataGridView.CurrentRow.Index;
            }
        }

        public bool AllowRaiseOnMessageSelected { get; set; }
        public void SetMessages(IEnumerable<MessageInfo> messages) {
            // The handler is detached and the flag cleared while the list is rebuilt and rebound,
            // so current-cell changes caused by binding report no selection to the editor.
            _dataGridView.CurrentCellChanged -= _dataGridView_CurrentCellChanged;
            AllowRaiseOnMessageSelected = false;
            _items.Clear();
            var enumerator = messages.GetEnumerator();
            while(enumerator.MoveNext()) {
                // A message is kept unless it has Debug severity and the profile filter is 0.
                if(_internalFilter != 0 || enumerator.Current.Severity != SeverityTypes.Debug) {
                    _items.Add(new MessageInfoView(enumerator.Current));
                }
            }
            
            this._dataGridView.DataSource = _items;
            
            AllowRaiseOnMessageSelected = true;
            _dataGridView.CurrentCellChanged += _dataGridView_CurrentCellChanged;

            // The comparers are keyed by bound property name and rebuilt on every call, replacing
            // any that were registered before.
            _items.SpecialComparers.Clear();
            _items.SpecialComparers.Add("SeverityText", new StringSeverityComparer());
            _items.SpecialComparers.Add("GlobalId", new StringDigitsComparer(CultureInfo.GetCultureInfo("de", "de-DE")));
        }

        public IEnumerable<MessageInfo> GetMessages() {
            return null;
        }

        public void SetEditor(IntPtr editorPtr) {
            _editor = Editor.Editor.FromRawPointer(editorPtr);
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
        }

        /// <summary>
        /// creates and adds the columns
        /// </summary>
        private void InitDataGridView() {
            // Columns bind by DataPropertyName to MessageInfoView properties; their order 0, 1, 2
            // matches the filter indexes used in LoadSettings.
            var newColSeverity = this.CreateDataGridViewColumn(
                "Severity",
                "SeverityText",
                ErrorFeedbackControlStrings.Severity,
                new DataGridViewTextBoxCell(),
                -1);
            var newColDesription = this.CreateDataGridViewColumn(
                "Description",
                "Description",
                Strings.Description,
                new DataGridViewTextBoxCell(),
            -1);
            var newColGlobalId = this.CreateDataGridViewColumn(
                "DisplayedGlobalId",
                "DisplayedGlobalId",
                ErrorFeedbackControlStrings.GlobalId,
                new DataGridViewTextBoxCell(),
            -1);

            var columns = new DataGridViewColumn[] {
                newColSeverity, newColDesription, newColGlobalId
            };

            _dataGridView.Columns.Clear();
            // AutoGenerateColumns is turned off so that binding _items adds no extra column for
            // each public MessageInfoView property.
            _dataGridView.AutoGenerateColumns = false;
            _dataGridView.AllowUserToAddRows = false;
            _dataGridView.AllowUserToDeleteRows = false;
            foreach(var col in columns) {
                _dataGridView.Columns.Add(col);
            }
        }
        /// <summary>
        /// create column (without databindings so far)
        /// </summary>
        /// <param name="width">-1 keeps the default size</param>
        internal DataGridViewColumn CreateDataGridViewColumn(
            string name,
            string dataPropertyName,
            string headerText,
            DataGridViewCell cellTemplate,
            int width = -1) {
            DataGridViewColumn column = new DataGridViewColumn(cellTemplate);
            column.Name = name;
            column.DataPropertyName = dataPropertyName;
            column.HeaderText = headerText;
            // A negative width, such as the default -1, keeps the current width and sets
            // AutoSizeMode to NotSet, so the column follows the grid's own auto-size mode.
            if(width >= 0) {
                column.Width = width;
            } else {
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            }
            // Every column is read-only and can be sorted by clicking its header.
            column.SortMode = DataGridViewColumnSortMode.Automatic;
            column.ReadOnly = true;
            return column;
        }

        internal void LoadSettings(Settings settings) {
            ControlSettings.LoadGridSettings(settings, "Grid", _dataGridView);
            // Filtering is applied as the user types once settings are loaded; the designer
            // default is off.
            _dataGridViewFilter.FilterImmediately = true;

            // All three columns are selected for filtering as defaults before the stored filter
            // settings are loaded.
            _dataGridViewFilter.SelectedFilterIndexes.Add(0); //ErrorFeedbackControlStrings.Severity
            _dataGridViewFilter.SelectedFilterIndexes.Add(1); //Strings.Description,
            _dataGridViewFilter.SelectedFilterIndexes.Add(2); //ErrorFeedbackControlStrings.GlobalId);
            ControlSettings.LoadGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);


            // The filter is attached to the grid with null rows and then given one GridFilter per
            // column, whose last argument matches the column position, 0 to 2.
            _dataGridViewFilter.SetDataGridViewAndRows(_dataGridView, null);
            var filters = new List<GridFilter>() 
            {
                new GridFilter(ErrorFeedbackControlStrings.Severity,ErrorFeedbackControlStrings.Severity, 0),
                new GridFilter(Strings.Description,Strings.Description, 1),
                new GridFilter(ErrorFeedbackControlStrings.GlobalId,ErrorFeedbackControlStrings.GlobalId, 2)
            };
            _dataGridViewFilter.SetFilters(filters);
            // Runs last so the menu check marks reflect the filter indexes set above and loaded
            // from settings.
            _dataGridViewFilter.UpdateMenuItemsCheckedState();
        }

        /// <summary>
        /// Uses the same keys as LoadSettings, "Grid" and "GridFilter".
        /// </summary>
        internal void SaveSettings(Settings settings) {
            ControlSettings.SaveGridSettings(settings, "Grid", _dataGridView);
            ControlSettings.SaveGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
        }

        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new Container();
            _dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            _dataGridViewFilter = new DataGridViewFilter();
            ((ISupportInitialize)(_dataGridView)).BeginInit();
            SuspendLayout();
            // 
            // _dataGridView
            // 
            _dataGridView.AllowAddRow = true;
            _dataGridView.AllowPaste = true;
            _dataGridView.AllowPrint = true;
            _dataGridView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            _dataGridView.BackgroundColor = SystemColors.Window;
            _dataGridView.BehaviorOnEnter = default(Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter);
            _dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            _dataGridView.GetIndexesForPasteClipboard = null;
            _dataGridView.Location = new Point(0, 31);
            _dataGridView.Margin = new Padding(2, 2, 2, 2);
            _dataGridView.Name = "_dataGridView";
            _dataGridView.QuestionOnDeleteRows = false;
            _dataGridView.RowHeadersWidth = 51;
            _dataGridView.RowTemplate.Height = 24;
            _dataGridView.Size = new Size(638, 368);
            _dataGridView.TabIndex = 0;
            // 
            // _dataGridViewFilter
            // 
            _dataGridViewFilter.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            _dataGridViewFilter.FilterImmediately = false;
            _dataGridViewFilter.Location = new Point(3, 4);
            _dataGridViewFilter.Name = "_dataGridViewFilter";
            _dataGridViewFilter.Size = new Size(635, 22);
            _dataGridViewFilter.TabIndex = 1;
            _dataGridViewFilter.ToolTip = "";
            // 
            // ErrorFeedbackControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_dataGridViewFilter);
            Controls.Add(_dataGridView);
            Name = "ErrorFeedbackControl";
            Size = new Size(642, 402);
            ((ISupportInitialize)(_dataGridView)).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Row wrapper bound to the grid. If DataSource is null, every getter returns null or an
        /// empty string and every setter does nothing.
        /// </summary>
        internal class MessageInfoView {
            MessageInfo DataSource {
                get;
                set;
            }

            public MessageInfoView(MessageInfo messageInfo) {
                this.DataSource = messageInfo;
            }
            public SeverityTypes? Severity {
                get {
                    if(DataSource == null) {
                        return null;
                    }
                    return DataSource.Severity;
                }
            }

            public string SeverityText {
                get {
                    // A null Severity or any value not listed here falls through to Unknown.
                    switch(this.Severity) {
                        case SeverityTypes.Debug:
                            return ErrorFeedbackControlStrings.Debug;
                        case SeverityTypes.Info:
                            return ErrorFeedbackControlStrings.Info;
                        case SeverityTypes.Warning:
                            return ErrorFeedbackControlStrings.Warning;
                        case SeverityTypes.Error:
                            return ErrorFeedbackControlStrings.Error;
                    }
                    return ErrorFeedbackControlStrings.Unknown;
                    
                }
            }
            public string GlobalId {
                get {
                    if(DataSource == null) {
                        return string.Empty;
                    }
                    return DataSource.GlobalId;
                }
                set {
                    if(DataSource != null) {
                        DataSource.GlobalId = value;
                    }
                }
            }

            public string DisplayedGlobalId {
                get {
                    if(DataSource == null) {
                        return string.Empty;
                    }
                    // Example: "{12-A}" is shown as "12-A"; GlobalId keeps the braces and is the
                    // value sent in selection reports.
                    return GlobalId.Replace("{", "").Replace("}", "");
                }
            }

            public string Description {
                get {
                    if(DataSource == null) {
                        return string.Empty;
                    }
                    return DataSource.Description;
                }
                set {
                    if(DataSource != null) {
                        DataSource.Description = value;
                    }
                }
            }
        }

        /// <summary>
        /// Orders MessageInfoView rows by the Severity enum value instead of by the localized text.
        /// </summary>
        public class StringSeverityComparer : MultipropComparer {
            private const int ASCENDING = 1;
            private const int DESCENDING = -1;
            /// <summary>
            /// 1 for ascending and -1 for descending, used directly as the sign of the Compare
            /// result.
            /// </summary>
            private int _sortDirectionKey;

            public StringSeverityComparer()
                        : base(
                            TypeDescriptor.GetProperties(typeof(MeshAdminControlDataViewModel)).Find("Severity", false),
                            TypeDescriptor.GetProperties(typeof(MeshAdminControlDataViewModel)).Find("SeverityText", false)) {
                _sortDirectionKey = ASCENDING;
            }

            public override ListSortDirection SortDirection {
                get {
                    switch(_sortDirectionKey) {
                        case ASCENDING:
                            return ListSortDirection.Ascending;
                        default:
                            return ListSortDirection.Descending;
                    }
                }
                set { _sortDirectionKey = (value == ListSortDirection.Ascending) ? ASCENDING : DESCENDING; }
            }

            #region Implementation of IComparer
            public override int Compare(object x, object y) {
                SeverityTypes? xCompare = (x as MessageInfoView).Severity;
                SeverityTypes? yCompare = (y as MessageInfoView).Severity;
                // Ascending, a greater x severity returns 1 and a smaller one returns -1;
                // descending flips both. If either side is null, the lifted comparisons are false
                // and the result is 0.
                if(xCompare > yCompare) {
                    return _sortDirectionKey;
                } else if(xCompare < yCompare) {
                    return DESCENDING * _sortDirectionKey;
                } else {
                    return 0;
                }
            }

            #endregion
        }
    }
}
