/*
 * Admin control for model references that adds a 3D preview to the standard admin view. The
 * constructor sets up the grid, settings with a 3D-preview option, and a clickable preview panel.
 * It then creates an editor whose first view feeds _cubeView, and Change3dPreview asks
 * ModelReferenceAdminModel to fill that view through the editor's raw pointer. The source type
 * combo box follows the model's SourceType whenever the data source is set or reports a change.
 * The source type is saved to settings and read back on load, but only after the first save in the
 * process.
 */
using Fensarex.DialogsBase.Controls;
using Fensarex.Editor;
using Fensarex.Imagery;
using Fensarex.StrakonDialogs.Controls;
using Fensarex.StrakonInterfaces;
using Fensarex.Util;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
namespace Fensarex.StrakonDialogs.Admin
{
    public class ModelReferenceAdminControl : StandardAdminControl
    {
        /// <summary>
        /// Static, so all instances share it; SaveAdminModelSettings sets it to false, and from
        /// then on LoadAdminModelSettings also restores the source types.
        /// </summary>
        private static bool _isFirstStart = true;
        private Editor.Editor _editor;
        private EditorDialog _editorDialog;
        private SourceTypes _srcTypeByFirstStart;
        private MissionModes _missionMode;
        public ModelReferenceAdminControl()
        {
            InitializeComponent();
            InitDataGridView();
            _adminFileName = AdminModelUtils.GetAdminFileName(AdministrationTypes.ModelReference);
            InitSourceTypeComboBox();
            AdminModelSettings = new AdminModelSettingsWith3dPreview("ModelReferenceAdminControl", AdminModelStrings.ModelReferenceAdmin);
            AdminModelSettings.RequestBeforeRename.Value = true;
            // Shows the second preview panel, which carries a help image and a tooltip and opens
            // the 3D preview when clicked.
            _previewBoxBackgroundPanel.Panel2Collapsed = false;
            _previewBoxBackgroundPanel.Panel2.BackgroundImage = Fensarex.Imagery.Images.GetImage(HelpImageId.wizward_symbolassistent_head);
            _previewBoxBackgroundPanel.Panel2.BackgroundImageLayout = ImageLayout.Center;
            _previewBoxToolTip.SetToolTip(_previewBoxBackgroundPanel.Panel2, AdminControlStrings.KlickFor3dPreviewTool);
            _previewBoxBackgroundPanel.Panel2.Click += Panel2_Click;

            // The Devtool "Dialog test model" always crashes, when this function call into CPP code is executed.
            if (!Application.ExecutablePath.ToUpper().EndsWith(@"\DIALOGTESTER.EXE"))
            {
                SetEditor();
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _cubeView.Dispose();
                // _editor stays null when SetEditor was not called, so it is disposed only if it
                // was created.
                if (_editor != null) _editor.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitSourceTypeComboBox()
        {
            // The data-source panel is hidden, but the combo box on it is still kept in step with
            // SourceType.
            _dataSourceBackgroundPanel.Visible = false;
        }
        protected override void _dataSource_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base._dataSource_PropertyChanged(sender, e);
            // Keeps the combo box on the model's source type whenever that property changes.
            if (e.PropertyName == "SourceType")
                _sourceTypeComboBox.SelectedIndex = GetSourceTypeComboBoxIndex((DataSource as StandardAdminModel).SourceType);
        }
        private void Panel2_Click(object sender, EventArgs e)
        {
            // A click shows the preview even when the Display3dPreview setting is off; it does
            // nothing in the test application.
            if (!_testApplication)
                Change3dPreview(true);
        }
        public void SetEditor()
        {
            // Detaches the old editor's dialog before the editor is replaced.
            if (_editor != null)
                _editor.SetEditorDialog(null);
            _editor = Editor.Editor.Create();
            _editorDialog = new EditorDialog();
            _editor.SetEditorDialog(_editorDialog);
            // The cube view shows the first view of the new editor, the same editor that
            // Change3dPreview later fills.
            _cubeView.View = _editor.GetViews()[0];
        }
        private void InitDataGridView()
        {
            DataGridViewColumn[] columns = new DataGridViewColumn[4];
            columns[0] = CreateDataGridViewColumn("Name", "Name", Strings.Name);
            columns[1] = CreateDataGridViewColumn("Description", "Description", Strings.Description);
            columns[2] = CreateDataGridViewColumn("Date", "Date", Strings.Date);
            columns[3] = CreateDataGridViewColumn("Catalogs", "Catalogs", Strings.Catalog);
            InitDataGridViewColumns(columns);
        }
        public override IAdminModel DataSource
        {
            get
            {
                return base.DataSource;
            }
            set
            {
                base.DataSource = value;
                (DataSource as StandardAdminModel).UpdateTargetWorkspaceSelector(SelectTargetWorkspaceBySourceSelectDialog);
                _sourceTypeComboBox.SelectedIndex = GetSourceTypeComboBoxIndex((DataSource as StandardAdminModel).SourceType);
            }
        }
        protected override void _dataDirectoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            base._dataDirectoryComboBox_SelectedIndexChanged(sender, e);
        }
        protected override void ChangePreview(CurrentItemChangedEventArgs ea)
        {
            base.ChangePreview(ea);
            // After the base preview update, the 3D preview is shown or hidden according to the
            // Display3dPreview setting.
            if (!_testApplication)
                Change3dPreview((AdminModelSettings as AdminModelSettingsWith3dPreview).Display3dPreview.Value);
        }
        private void Change3dPreview(bool isVisible)
        {
            if (isVisible)
            {
                // The model fills the editor's view through this raw pointer; the cube view is
                // then zoomed to fit and repainted.
                nint view = _editor.GetRawPointer();
                (DataSource as ModelReferenceAdminModel).FillAdminEntry3dView(view);
                _cubeView.ZoomAll();
                _cubeView.Refresh();
            }
            // When hidden, the view is not refilled, so it keeps whatever was last drawn into it.
            _cubeView.Visible = isVisible;
        }
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this._dataSourceBackgroundPanel)).BeginInit();
            this._dataSourceBackgroundPanel.Panel1.SuspendLayout();
            this._dataSourceBackgroundPanel.Panel2.SuspendLayout();
            this._dataSourceBackgroundPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._previewBoxBackgroundPanel)).BeginInit();
            this._previewBoxBackgroundPanel.Panel1.SuspendLayout();
            this._previewBoxBackgroundPanel.Panel2.SuspendLayout();
            this._previewBoxBackgroundPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _dataDirectoryComboBox
            // 
            this._dataDirectoryComboBox.SelectedIndexChanged += new System.EventHandler(this._dataDirectoryComboBox_SelectedIndexChanged);
            // 
            // ModelReferenceAdminControl
            // 
            this.Name = "ModelReferenceAdminControl";
            this.Controls.SetChildIndex(this._dataGridViewFilter, 0);
            this.Controls.SetChildIndex(this._previewBoxBackgroundPanel, 0);
            this.Controls.SetChildIndex(this._displayGroupsControl, 0);
            this.Controls.SetChildIndex(this._dataSourceBackgroundPanel, 0);
            this.Controls.SetChildIndex(this._dataDirectoryPath, 0);
            this.Controls.SetChildIndex(this._selectDataDirectory, 0);
            this._dataSourceBackgroundPanel.Panel1.ResumeLayout(false);
            this._dataSourceBackgroundPanel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataSourceBackgroundPanel)).EndInit();
            this._dataSourceBackgroundPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).EndInit();
            this._previewBoxBackgroundPanel.Panel1.ResumeLayout(false);
            this._previewBoxBackgroundPanel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._previewBoxBackgroundPanel)).EndInit();
            this._previewBoxBackgroundPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        protected override void LoadAdminModelSettings(Settings settings)
        {
            base.LoadAdminModelSettings(settings);
            // Defaults to true when the key is missing.
            bool display3dPreview = settings.GetBool("Display3dPreview", true);
            (AdminModelSettings as AdminModelSettingsWith3dPreview).Display3dPreview.SetFromDisplayedValue(display3dPreview);
            if (!_isFirstStart)
            {
                // Falls back to _srcTypeByFirstStart when no source type was saved.
                string srcTypeS = settings.GetString("SourceType", _srcTypeByFirstStart.ToString());
                SourceTypes srcType = ParseSourceType(srcTypeS);
                // In insert mode, a saved ExternalWithReference is replaced by ActiveProject.
                if (_missionMode == MissionModes.Insert)
                {
                    if (srcType == SourceTypes.ExternalWithReference)
                        srcType = SourceTypes.ActiveProject;
                }
                (DataSource as ModelReferenceAdminModel).SourceType = srcType;
                // The target source type defaults to the source type just set on the model.
                _targetSourceType = ParseSourceType(settings.GetString("TargetSourceType", (DataSource as StandardAdminModel).SourceType.ToString()));
            }
        }
        protected override void SaveAdminModelSettings(ref Settings settings)
        {
            base.SaveAdminModelSettings(ref settings);
            // When AdminModelSettings is null, nothing is saved beyond the base settings and
            // _isFirstStart stays set.
            if (AdminModelSettings == null)
                return;
            // Reads the displayed value as bool?; .Value throws if that value is not a bool.
            bool display3dPreview = ((AdminModelSettings as AdminModelSettingsWith3dPreview).Display3dPreview.GetValueToDisplay() as bool?).Value;
            settings.SetBool("Display3dPreview", display3dPreview);
            string srcType = (DataSource as ModelReferenceAdminModel).SourceType.ToString();
            // Stored as the enum name, which ParseSourceType turns back into a value on load.
            settings.SetString("SourceType", srcType);
            _isFirstStart = false;
        }
    }
}
