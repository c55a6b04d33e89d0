/*
 * A record picker dialog whose grid, filters, info text and option buttons are set up by a
 * UniversalDataSelectController subclass. ActivateDialog builds the dialog and hands its controls,
 * a close callback and a title callback to the controller. It then runs the controller's
 * InitializeComponent, which fills the grid, sizes the option buttons and sizes the info label. It
 * also hooks the controller's LoadDialog to Load, where the filters are attached. The caption is
 * bound to a TextController, so setting its Text updates the title. DynamicDataSelectController
 * fills the grid from given columns and a binding list, and builds one filter per text box column.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Util;
using Fensarex.StrakonDialogs.Admin;
using Fensarex.StrakonUtil;
using DataGridView = Fensarex.DialogsBase.Controls.DataGridView;
using Label = Fensarex.DialogsBase.Controls.Label;

namespace Fensarex.StrakonDialogs {
    /// <summary>
    /// Generic record picker. The grid's columns, data, filters and option buttons come from a
    /// UniversalDataSelectController.
    /// </summary>
    public class UniversalDataSelectDialog : Dialog {
        private IContainer components = null;
        private DataGridView _dataGridView;
        private Label _infoTextLabel;
        private DataGridViewFilter _dataGridViewFilter;
        private OptionButtonsPanel _optionButtonsPanel;
        private TableLayoutPanel _mainPanel;

        /// <summary>
        /// Private, so instances come only from ActivateDialog. It gives the OK and Cancel buttons
        /// the results OK and Cancel once the designer layout exists.
        /// </summary>
        private UniversalDataSelectDialog() {
            InitializeComponent();
            LayoutMainControl(_mainPanel);
            _okButton.DialogResult = DialogResult.OK;
            _cancelButton.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Passed to the controller as an Action, so controller code can end the dialog with a
        /// result it chooses.
        /// </summary>
        private void CloseDialog(DialogResult dialogResult) {
            DialogResult = dialogResult;
            Close();
        }

        /// <summary>
        /// Read by LoadDialog, because ActivateDialog does not hand the filter to the controller;
        /// the controller's DataGridViewFilter stays null until Load.
        /// </summary>
        internal DataGridViewFilter DataGridViewFilter {
            get { return _dataGridViewFilter; }
        }

        /// <summary>
        /// Factory that wires the controller to this dialog's controls before
        /// controller.InitializeComponent runs, because the controller's setup uses those controls.
        /// Filters are set later, on Load, once the dialog has been built.
        /// </summary>
        public static UniversalDataSelectDialog ActivateDialog(UniversalDataSelectController controller) {
            UniversalDataSelectDialog dg = new UniversalDataSelectDialog();
            dg.Name = controller.DialogId;
            // The title is bound to the controller's TextController, so later changes to
            // Title.Text update the caption.
            dg.DataBindings.Add(new Binding("Text", controller.Title, "Text", false, DataSourceUpdateMode.OnPropertyChanged));
            // controller.InitializeComponent later sets ButtonSet to OkCancel, replacing the value
            // copied here.
            controller.ButtonSet = dg.ButtonSet;
            controller.DataGridView = dg._dataGridView;
            controller.OptionButtonsPanel = dg._optionButtonsPanel;
            controller.InfoTextLabel = dg._infoTextLabel;
            // The text must be on the label before controller.InitializeComponent, because
            // SetInfoTextLabel measures it. A null or empty InfoText collapses the label's row.
            controller.InfoTextLabel.Text = controller.InfoText;
            controller.CloseDialog = dg.CloseDialog;
            controller.UpdateTitleByPathAlias = dg.UpdateTitleByPathAlias;
            controller.InitializeComponent();
            // SetFilters runs from here, so filters are built only after the grid was filled in
            // InitializeComponent.
            dg.Load += controller.LoadDialog;
            return dg;
        }

        protected override void OnFormClosed(FormClosedEventArgs e) {
            base.OnFormClosed(e);
            // The dialog disposes itself once closed, so callers must read their results before it
            // closes and must not reuse it.
            Dispose();
        }

        /// <summary>
        /// Grid and filter state are read under the keys "Grid" and "GridFilter", which must match
        /// the keys used in SaveSettings.
        /// </summary>
        protected override void LoadSettings(Settings settings) {
            base.LoadSettings(settings);
            ControlSettings.LoadGridSettings(settings, "Grid", _dataGridView);
            ControlSettings.LoadGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
        }

        /// <summary>
        /// Grid state is saved before the base settings, the reverse of the load order.
        /// </summary>
        protected override void SaveSettings(Settings settings) {
            ControlSettings.SaveGridSettings(settings, "Grid", _dataGridView);
            ControlSettings.SaveGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
            base.SaveSettings(settings);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(UniversalDataSelectDialog));
            _dataGridViewFilter = new DataGridViewFilter();
            _dataGridView = new DataGridView();
            _mainPanel = new System.Windows.Forms.TableLayoutPanel();
            _infoTextLabel = new DialogsBase.Controls.Label();
            _optionButtonsPanel = new OptionButtonsPanel();
            ((System.ComponentModel.ISupportInitialize)(_dataGridView)).BeginInit();
            _mainPanel.SuspendLayout();
            SuspendLayout();
            // 
            // _dataGridViewFilter
            // 
            resources.ApplyResources(_dataGridViewFilter, "_dataGridViewFilter");
            _dataGridViewFilter.FilterImmediately = false;
            _dataGridViewFilter.Name = "_dataGridViewFilter";
            _dataGridViewFilter.ToolTip = "";
            // 
            // _dataGridView
            // 
            _dataGridView.AllowAddRow = true;
            _dataGridView.AllowPaste = true;
            _dataGridView.AllowPrint = true;
            resources.ApplyResources(_dataGridView, "_dataGridView");
            _dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            _dataGridView.BehaviorOnEnter = DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            _dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            _dataGridView.GetIndexesForPasteClipboard = null;
            _dataGridView.Name = "_dataGridView";
            _dataGridView.QuestionOnDeleteRows = false;
            // 
            // _mainPanel
            // 
            resources.ApplyResources(_mainPanel, "_mainPanel");
            _mainPanel.Controls.Add(_infoTextLabel, 0, 3);
            _mainPanel.Controls.Add(_optionButtonsPanel, 0, 0);
            _mainPanel.Controls.Add(_dataGridViewFilter, 0, 1);
            _mainPanel.Controls.Add(_dataGridView, 0, 2);
            _mainPanel.Name = "_mainPanel";
            // 
            // _infoTextLabel
            // 
            resources.ApplyResources(_infoTextLabel, "_infoTextLabel");
            _infoTextLabel.FixedSize = false;
            _infoTextLabel.Name = "_infoTextLabel";
            _infoTextLabel.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            // 
            // _optionButtonsPanel
            // 
            resources.ApplyResources(_optionButtonsPanel, "_optionButtonsPanel");
            _optionButtonsPanel.Name = "_optionButtonsPanel";
            // 
            // UniversalDataSelectDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ButtonSet = StandardButtonSets.OkCancel;
            Controls.Add(_mainPanel);
            DoActivation = false;
            MaximizeBox = true;
            MinimizeBox = true;
            Name = "UniversalDataSelectDialog";
            Controls.SetChildIndex(_mainPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(_dataGridView)).EndInit();
            _mainPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }

    /// <summary>
    /// Raises PropertyChanged on every set, even when the value is unchanged, so a bound caption is
    /// refreshed each time.
    /// </summary>
    public class TextController : INotifyPropertyChanged {
        private string _text;

        public string Text {
            get { return _text;  }
            set {
                _text = value;
                OnPropertyChanged("Text");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName) {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Base class for the data behind UniversalDataSelectDialog. ActivateDialog fills its internal
    /// control properties, and the abstract members fill the grid and filters.
    /// </summary>
    public abstract class UniversalDataSelectController {

        /// <summary>
        /// Title exists from construction, so subclass constructors can set Title.Text before
        /// ActivateDialog binds it.
        /// </summary>
        public UniversalDataSelectController() {
            Title = new TextController();
        }

        internal string DialogId { get; set; }

        /// <summary>
        /// Filled by ActivateDialog and null until then, like the control properties below.
        /// </summary>
        internal Action<string, string, string> UpdateTitleByPathAlias { get; set; }

        internal TextController Title { get; set; }

        internal string InfoText { get; set; }
        internal Label InfoTextLabel { get; set; }
        internal Dialog.StandardButtonSets ButtonSet { get; set; }
        internal virtual DataGridView DataGridView { get; set; }
        internal OptionButtonsPanel OptionButtonsPanel { get; set; }
        internal DataGridViewFilter DataGridViewFilter { get; set; }
        internal Action<DialogResult> CloseDialog { get; set; }

        /// <summary>
        /// Order matters: the grid is filled first, then the option buttons and info label are
        /// sized.
        /// </summary>
        internal void InitializeComponent() {
            InitializeDataGridView();
            SetOptionButtons();
            SetInfoTextLabel();
            ButtonSet = Dialog.StandardButtonSets.OkCancel;
        }

        public abstract void InitializeDataGridView();

        /// <summary>
        /// The default hides the option button panel and shrinks it to zero size; subclasses
        /// override this to show buttons.
        /// </summary>
        protected virtual void SetOptionButtons() {
            OptionButtonsPanel.Size = System.Drawing.Size.Empty;
            OptionButtonsPanel.Visible = false;
        }

        /// <summary>
        /// Assumes the label sits in row 3 of a TableLayoutPanel, as in the dialog's layout. When
        /// the text is empty, that row collapses to zero height.
        /// </summary>
        protected void SetInfoTextLabel() {
            // Assumes InfoTextLabel was already set and its handle can be created, since the
            // non-empty branch measures through that handle.
            if (string.IsNullOrEmpty(InfoTextLabel.Text)) {
                InfoTextLabel.Size = System.Drawing.Size.Empty;
                InfoTextLabel.Visible = false;
                (InfoTextLabel.Parent as TableLayoutPanel).RowStyles[3].Height = 0;
            }
            else {
                // The row height is the text height plus vertical padding. For example, text
                // measuring 15 pixels with the designer padding of 20 on top and 0 below gives a
                // row of 35 pixels.
                var labelSizeInPixel = System.Drawing.Graphics.FromHwnd(InfoTextLabel.Handle).MeasureString(InfoTextLabel.Text, InfoTextLabel.Font);
                (InfoTextLabel.Parent as TableLayoutPanel).RowStyles[3].SizeType = SizeType.Absolute;
                (InfoTextLabel.Parent as TableLayoutPanel).RowStyles[3].Height = labelSizeInPixel.Height + InfoTextLabel.Padding.Top + InfoTextLabel.Padding.Bottom;
            }
        }

        /// <summary>
        /// Assumes sender is a UniversalDataSelectDialog, since the cast result is used without a
        /// null check.
        /// </summary>
        public void LoadDialog(object sender, EventArgs e) {
            // Modal dialogs lose their minimize and maximize boxes.
            if ((sender as Dialog).Modal) {
                (sender as Dialog).MinimizeBox = false;
                (sender as Dialog).MaximizeBox = false;
            }
            DataGridViewFilter = (sender as UniversalDataSelectDialog).DataGridViewFilter;
            SetFilters();
        }

        public abstract void SetFilters();
    }

    public class DynamicDataSelectController : UniversalDataSelectController {
        protected IBindingList _dataSource;
        protected DataGridViewColumn[] _columns;
        protected bool _allowUserToAddRow;
        protected Editor.Dynabar.Button[] _optionButtons;

        /// <summary>
        /// The title goes through Title.Text, so the caption binding picks it up when
        /// ActivateDialog binds it.
        /// </summary>
        public DynamicDataSelectController(string dialogId, string title, IBindingList dataSource, DataGridViewColumn[] columns, bool allowUserToAddRow, Editor.Dynabar.Button[] optionButtons) : base() {
            DialogId = dialogId;
            Title.Text = title;
            _dataSource = dataSource;
            _columns = columns;
            _allowUserToAddRow = allowUserToAddRow;
            _optionButtons = optionButtons;
        }

        /// <summary>
        /// The grid shows only the columns supplied here; no columns are generated from the data
        /// source.
        /// </summary>
        public override void InitializeDataGridView() {
            DataGridView.AutoGenerateColumns = false;
            DataGridView.AllowUserToAddRows = _allowUserToAddRow;
            // Clearing first makes the supplied array the complete column set, even if the grid
            // already had columns.
            DataGridView.Columns.Clear();
            foreach (var c in _columns) {
                DataGridView.Columns.Add(c);
            }
            // The data source is set after the columns are in place, so rows show through those
            // columns only.
            DataGridView.DataSource = _dataSource;
        }

        public override void SetFilters() {
            // Points the filter at the grid before any filters are defined.
            DataGridViewFilter.SetDataGridViewAndRows(DataGridView, null);
            var gridFilterList = new System.Collections.Generic.List<GridFilter>();

            // Only text box columns get a filter, keyed by header text and matched on that
            // column's index.
            foreach (DataGridViewColumn c in DataGridView.Columns) {
                // For example, a text box column with header "Name" at index 2 yields a filter
                // named "Name" matching column index 2. Other column types get no filter.
                if (c is DataGridViewTextBoxColumn) {
                    gridFilterList.Add(new GridFilter(c.HeaderText, c.HeaderText, new int[] { c.Index }));
                }
            }
            DataGridViewFilter.SetFilters(gridFilterList);
            // Run after SetFilters, so the menu's check marks reflect the new filter list.
            DataGridViewFilter.UpdateMenuItemsCheckedState();
        }
    }

}
