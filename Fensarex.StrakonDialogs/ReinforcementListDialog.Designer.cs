namespace Fensarex.StrakonDialogs
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DialogsBase.Controls;
    using DataGridView = DialogsBase.Controls.DataGridView;

    partial class ReinforcementListDialog
    {
        #region Private Members

        private IContainer components = null;
        private Panel _mainPanel;
        private DataGridView _dataGridView;
        private DataGridViewFilter _dataGridViewFilter;
        private IconButtonLarge _lkwWeightSettingsButton;

        #endregion Private Members

        #region Function Members

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(ReinforcementListDialog));
            _mainPanel = new Panel();
            _lkwWeightSettingsButton = new DialogsBase.Controls.IconButtonLarge();
            _dataGridViewFilter = new DialogsBase.Controls.DataGridViewFilter();
            _dataGridView = new DataGridView();
            _mainPanel.SuspendLayout();
            ((ISupportInitialize)_dataGridView).BeginInit();
            SuspendLayout();
            // 
            // _mainPanel
            // 
            _mainPanel.Controls.Add(_lkwWeightSettingsButton);
            _mainPanel.Controls.Add(_dataGridViewFilter);
            _mainPanel.Controls.Add(_dataGridView);
            resources.ApplyResources(_mainPanel, "_mainPanel");
            _mainPanel.Name = "_mainPanel";
            // 
            // _lkwWeightSettingsButton
            // 
            _lkwWeightSettingsButton.Icon = Fensarex.Imagery.IconId20X20.ConfSettings;
            resources.ApplyResources(_lkwWeightSettingsButton, "_lkwWeightSettingsButton");
            _lkwWeightSettingsButton.Marked = false;
            _lkwWeightSettingsButton.MaximumSize = new Size(30, 30);
            _lkwWeightSettingsButton.MinimumSize = new Size(30, 30);
            _lkwWeightSettingsButton.Name = "_lkwWeightSettingsButton";
            _lkwWeightSettingsButton.UseVisualStyleBackColor = true;
            _lkwWeightSettingsButton.Click += _lkwWeightSettingsButton_Click;
            // 
            // _dataGridViewFilter
            // 
            resources.ApplyResources(_dataGridViewFilter, "_dataGridViewFilter");
            _dataGridViewFilter.FilterImmediately = false;
            _dataGridViewFilter.Name = "_dataGridViewFilter";
            _dataGridViewFilter.ToolTip = TableSelect.MeshReferencePointsStrings.lutv;
            _dataGridViewFilter.DataGridViewUpdated += _dataGridViewFilter_DataGridViewUpdated;
            // 
            // _dataGridView
            // 
            _dataGridView.AllowAddRow = true;
            _dataGridView.AllowPaste = true;
            _dataGridView.AllowPrint = true;
            resources.ApplyResources(_dataGridView, "_dataGridView");
            _dataGridView.BackgroundColor = SystemColors.Window;
            _dataGridView.BehaviorOnEnter = DataGridView.BehaviorKindsOnEnter.EnterAsRightArrow;
            _dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            _dataGridView.Name = "_dataGridView";
            _dataGridView.QuestionOnDeleteRows = false;
            _dataGridView.ColumnHeaderMouseClick += _dataGridView_ColumnHeaderMouseClick;
            // 
            // ReinforcementListDialog
            // 
            AutoScaleMode = AutoScaleMode.None;
            ButtonSet = StandardButtonSets.OKCancel;
            resources.ApplyResources(this, "$this");
            Controls.Add(_mainPanel);
            DoActivation = false;
            Name = "ReinforcementListDialog";
            Controls.SetChildIndex(_mainPanel, 0);
            _mainPanel.ResumeLayout(false);
            ((ISupportInitialize)_dataGridView).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion Function Members
    }
}
