/*
 * Provides the WinForms administration control for flex built-in parts. It shows the parts in a
 * grid with a preview, a 3D cube view fed by an editor, and a combo box that follows the model's
 * source type. Option buttons and the ActionP action reach the model in two ways: by raising
 * OnPerformAction with a ControlActionKeyExtensions key and a Tag payload, or by calling the model
 * directly. The model and its settings are always reached through "as" casts to the flex-specific
 * or 3D-preview types. The static _isFirstStart flag, shared by all instances, controls whether a
 * stored source type is restored when settings are loaded.
 */
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Editor;
using Fensarex.Imagery;
using Fensarex.Util;
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using static Fensarex.StrakonDialogs.Admin.FlexBuiltInPartsAdminModel;
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;

namespace Fensarex.StrakonDialogs.Admin
{
    public class FlexBuiltInPartsAdminControl : StandardAdminControl
    {
        /// <summary>
        /// Shared by every instance in the process. It is true until a SaveAdminModelSettings call
        /// gets past its null check. While it is true, LoadAdminModelSettings keeps the model's
        /// current source type instead of reading the stored one.
        /// </summary>
        private static bool _isFirstStart = true;

        /// <summary>
        /// Each value is cast to ControlActionKeys and sent as the second key, next to
        /// AdminControlActionKeys.NotDefined. The action handler tells these commands apart only by
        /// that second key.
        /// </summary>
        public enum ControlActionKeyExtensions
        {
            /// <summary>
            /// No special command.
            /// </summary>
            NotDefined = 0,
            /// <summary>
            /// Request to edit the selected part
            /// </summary>
            ModifyPart = 1,
            /// <summary>
            /// Request to edit the data of the selected part
            /// </summary>
            ModifyData = 2,
            /// <summary>
            /// Request to edit the view of the selected part
            /// </summary>
            ModifyView = 3,
            /// <summary>
            /// Load the catalog from the web
            /// </summary>
            LoadFromWeb = 4,
            /// <summary>
            /// Select all parts that are currently not used. These parts can be deleted.
            /// </summary>
            SelectNotBuiltIn = 5
        }

        /// <summary>
        /// Created in SetEditor and disposed in Dispose. Its raw pointer is handed to the model
        /// both to fill the 3D view and for the ModifyView action.
        /// </summary>
        private Editor.Editor _editor;
        /// <summary>
        /// The dialog is attached to the current editor in SetEditor.
        /// </summary>
        private EditorDialog _editorDialog;
        /// <summary>
        /// Its string form is the default used in LoadAdminModelSettings when no "SourceType" entry
        /// is stored.
        /// </summary>
        SourceTypes _srcTypeByFirstStart;

        /// <summary>
        /// user control for flex built in part administration
        /// 
        /// </summary>
        public FlexBuiltInPartsAdminControl()
        {
            // The designer setup must run first, because the steps below configure the combo box,
            // the grid and the preview panels it lays out.
            InitializeComponent();
            InitSourceTypeComboBox();
            InitDataGridView();

            // The settings object is created before any settings can be loaded or saved, since
            // both paths cast AdminModelSettings.
            AdminModelSettings = new FlexBuiltInPartsAdminModelSettings("FlexBuiltInPartsAdminModelSettings", AdminModelStrings.FlexBuiltInPartsAdmin);
            AdminModelSettings.RequestBeforeRename.Value = true;

            // PreviewBox
            _previewBoxBackgroundPanel.Panel2Collapsed = false;
            // The second panel shows a help image and a tooltip. Clicking it opens the 3D preview
            // through Panel2_Click.
            _previewBoxBackgroundPanel.Panel2.BackgroundImage = Images.GetImage(Fensarex.Imagery.HelpImageId._3dPreviewToolTip);
            _previewBoxBackgroundPanel.Panel2.BackgroundImageLayout = ImageLayout.Center;
            _previewBoxToolTip.SetToolTip(_previewBoxBackgroundPanel.Panel2, AdminControlStrings.KlickFor3dPreviewTool);
            _previewBoxBackgroundPanel.Panel2.Click += Panel2_Click;

            // Under the dialog test executable the editor is never created, so _editor stays null.
            // Dispose allows for this.
            if (Application.ExecutablePath.ToUpper().EndsWith(@"\DIALOGTESTER.EXE"))
            {
                return;
            }

            SetEditor();
            return;
        }

        public override void OwnerShown()
        {
            base.OwnerShown();
            // showMessage holds the inverse of the setting, so the method returns at once when the
            // setting is false. The dialog updates the flag by ref, and its inverse is stored
            // back, so a true result suppresses the message on later loads.
            bool showMessage = !(AdminModelSettings as FlexBuiltInPartsAdminModelSettings).ShowInfoMessageAfterLoad.Value;
            if (showMessage)
            {
                return;
            }

            string[] message = { AdminModelStrings.ToFindMoreBuiltInParts };
            NotifyDialog.ShowMessage(Strings.Message, message, NotifyButtonSet.Ok, "FlexBuiltInPartsAdminModelAfterLoadMessage", true, Strings.DontShowMessageAnymore, ref showMessage);
            (AdminModelSettings as FlexBuiltInPartsAdminModelSettings).ShowInfoMessageAfterLoad.Value = !showMessage;
        }

        // release custom resources
        protected override void Dispose(bool disposing)
        {
            // The cube view and the editor are released only on explicit disposal. The editor is
            // checked for null because the test-executable path skips SetEditor.
            if (disposing)
            {
                _cubeView.Dispose();
                if (_editor != null)
                {
                    _editor.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Buttons are registered by name. SwitchButtons later enables or disables "modifyPart" and
        /// "modifyView" through these exact strings, so renaming one here breaks that lookup.
        /// </summary>
        protected override void SetOptionButtons()
        {
            _optionButtonsPanel.AddButton("graphSelectionButton", IconId20X20.SelectGraphical, AdminControlStrings.GraphicalSelection, graphSelectionButton_Click);
            _optionButtonsPanel.AddButton("deleteButton", IconId20X20.Key_Delete_Key_Clipart, AdminControlStrings.Delete, deleteButton_Click);
            _optionButtonsPanel.AddButton("selectNotBuiltInButton", IconId20X20.NoImage, AdminControlStrings.MarkUnusedBuiltInParts, selectNotBuiltInButton_Click);
            _optionButtonsPanel.AddButton("copyButton", IconId20X20.Copy, AdminControlStrings.Copy, copyButton_Click);
            _optionButtonsPanel.AddButton("assignReplaceButton", IconId20X20.Assign_02, AdminControlStrings.AssignReplace, assignReplaceButton_Click);
            _optionButtonsPanel.AddButton("assignAddButton", IconId20X20.Assign_01, AdminControlStrings.AssignAdd, assignAddButton_Click);
            _optionButtonsPanel.AddButton("modifyPart", IconId20X20.AddinBuiltinRotational, AdminControlStrings.ModifyPart, modifyPartButton_Click);
            _optionButtonsPanel.AddButton("modifyData", IconId20X20.AddinLibrary, AdminControlStrings.ModifyData, modifyDataButton_Click);
            _optionButtonsPanel.AddButton("modifyView", IconId20X20.AddinLook, AdminControlStrings.ModifyView, modifyViewButton_Click);
            _optionButtonsPanel.AddButton("makeImageFileButton", IconId20X20.Report, AdminControlStrings.MakeImageFile, makeImageFileButton_Click);
            _optionButtonsPanel.AddButton("settingsButton", IconId20X20.Settings, AdminControlStrings.Settings, settingsButton_Click, false);
            _optionButtonsPanel.AddButton("updateCashButton", IconId20X20.Refresh, AdminControlStrings.UpdateCash, updateCashButton_Click);
            _optionButtonsPanel.AddButton("loadFromWebButton", IconId20X20.BuiltIn, AdminControlStrings.LoadFlexBuiltInPartsFromWeb, loadFromWebButton_Click, false);

            return;
        }

        protected override void _dataSource_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base._dataSource_PropertyChanged(sender, e);
            // Keeps the combo box in step whenever the model reports a new SourceType.
            if (e.PropertyName == "SourceType")
            {
                _sourceTypeComboBox.SelectedIndex = GetSourceTypeComboBoxIndex((DataSource as StandardAdminModel).SourceType);
            }
        }

        private void Panel2_Click(object sender, EventArgs e)
        {
            // Skipped in the test application, which has no editor to draw with.
            if (!_testApplication)
            {
                Change3dPreview(true);
            }
        }

        /// <summary>
        /// Assign an actual editor.
        /// </summary>
        public void SetEditor()
        {
            // Detaches the dialog from any previous editor before a new editor replaces the
            // reference.
            if (_editor != null)
            {
                _editor.SetEditorDialog(null);
            }

            _editor = Editor.Editor.Create();

            _editorDialog = new EditorDialog();
            _editor.SetEditorDialog(_editorDialog);
            // The cube view displays the first view the new editor provides.
            _cubeView.View = _editor.GetViews()[0];
        }

        private void InitDataGridView()
        {
            // Add columns
            DataGridViewColumn[] dataGridViewColumns =
            {
                CreateDataGridViewColumn("Name", "Name", Strings.Name, -1),
                CreateDataGridViewColumn("Description", "Description", Strings.Description, -1),
                CreateDataGridViewColumn("Date", "Date", Strings.Date, -1),
                CreateDataGridViewColumn("Catalogs", "Catalogs", Strings.Catalog, -1),
                CreateDataGridViewColumn("BuiltInPartType", "BuiltInPartType", Strings.Type, -1)
            };
            // Each column binds to the model property of the same name, and the header text comes
            // from Strings.
            InitDataGridViewColumns(dataGridViewColumns);
            return;
        }

        public override IAdminModel DataSource
        {
            set
            {
                // The base setter runs first, so the casts below read the new model. The value
                // must be a StandardAdminModel, or the cast yields null and the following calls
                // fail.
                base.DataSource = value;
                (DataSource as StandardAdminModel).UpdateTargetWorkspaceSelector(SelectTargetWorkspaceBySourceSelectDialog);
                _sourceTypeComboBox.SelectedIndex = GetSourceTypeComboBoxIndex((DataSource as StandardAdminModel).SourceType);
            }
            get
            {
                return base.DataSource;
            }
        }

        protected override void _dataDirectoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            base._dataDirectoryComboBox_SelectedIndexChanged(sender, e);
            if (_dataDirectoryComboBox.DataProvider != null)
            {
                // Copies the chosen index into the provider's ActiveIndex, but only when a
                // provider is attached.
                _dataDirectoryComboBox.DataProvider.ActiveIndex = _dataDirectoryComboBox.SelectedIndex;
            }
        }

        protected override void ChangePreview(CurrentItemChangedEventArgs ea)
        {
            base.ChangePreview(ea);

            // After the base preview update, the 3D view is shown or hidden according to the
            // Display3dPreview setting.
            if (!_testApplication)
            {
                Change3dPreview((AdminModelSettings as AdminModelSettingsWith3dPreview).Display3dPreview.Value);
            }
            return;
        }

        private void Change3dPreview(bool isVisible)
        {
            if (isVisible)
            {
                // When the view is shown, the model draws the current entry into the editor
                // through its raw pointer, then the view is zoomed to fit and redrawn. Hiding only
                // changes visibility and leaves the editor content as it is.
                IntPtr editor = _editor.GetRawPointer();
                (DataSource as FlexBuiltInPartsAdminModel).FillAdminEntry3dView(editor);
                _cubeView.ZoomAll();
                _cubeView.Refresh();
            }
            _cubeView.Visible = isVisible;

            return;
        }

        /// <summary>
        /// Designer-style layout that configures the data directory combo box, opens the data
        /// source panel and sets the z-order of the base controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlexBuiltInPartsAdminControl));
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
            this._dataDirectoryComboBox.ComboBoxWidth = 123;
            resources.ApplyResources(this._dataDirectoryComboBox, "_dataDirectoryComboBox");
            this._dataDirectoryComboBox.SelectedIndexChanged += new System.EventHandler(this._dataDirectoryComboBox_SelectedIndexChanged);
            // 
            // _dataSourceBackgroundPanel
            // 
            this._dataSourceBackgroundPanel.Panel1Collapsed = false;
            // 
            // FlexBuiltInPartsAdminControl
            // 
            this.Name = "FlexBuiltInPartsAdminControl";
            this.Controls.SetChildIndex(this._dataDirectoryPath, 0);
            this.Controls.SetChildIndex(this._selectDataDirectory, 0);
            this.Controls.SetChildIndex(this._dataSourceBackgroundPanel, 0);
            this.Controls.SetChildIndex(this._dataGridViewFilter, 0);
            this.Controls.SetChildIndex(this._previewBoxBackgroundPanel, 0);
            this.Controls.SetChildIndex(this._displayGroupsControl, 0);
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

        #region Actions

        /// <summary>
        /// Passes only the row index of the cell to the model, which performs the action itself
        /// without going through OnPerformAction.
        /// </summary>
        protected void ActionP(DataGridViewTextBoxWithOptionsAndActionsCellT1 obj)
        {
            (DataSource as FlexBuiltInPartsAdminModel).PerformActionP(obj.RowIndex);
        }
        #endregion

        protected override void LoadAdminModelSettings(Util.Settings settings)
        {
            base.LoadAdminModelSettings(settings);
            // Each flag defaults to true when no entry is stored, so the 3D preview and both info
            // messages start enabled.
            bool show3dPreview = settings.GetBool("Display3dPreview", true);
            (AdminModelSettings as AdminModelSettingsWith3dPreview).Display3dPreview.SetFromDisplayedValue(show3dPreview);

            bool showMessage = settings.GetBool("ShowInfoMessageAfterLoad", true);
            (AdminModelSettings as FlexBuiltInPartsAdminModelSettings).ShowInfoMessageAfterLoad.SetFromDisplayedValue(showMessage);

            bool loadFromWebshowMessage = settings.GetBool("ShowInfoMessageBeforeLoadFromWeb", true);
            (AdminModelSettings as FlexBuiltInPartsAdminModelSettings).ShowInfoMessageBeforeLoadFromWeb.SetFromDisplayedValue(loadFromWebshowMessage);

            // For example, on the first load in a process nothing is restored and the model keeps
            // its current source type. After a save, the stored "SourceType" is parsed and
            // applied. The default for "TargetSourceType" is the source type that was just set.
            if (!_isFirstStart)
            {
                string src = settings.GetString("SourceType", _srcTypeByFirstStart.ToString());
                SourceTypes srcType = this.ParseSourceType(src);
                (DataSource as FlexBuiltInPartsAdminModel).SourceType = srcType;

                _targetSourceType = this.ParseSourceType(settings.GetString("TargetSourceType", (DataSource as StandardAdminModel).SourceType.ToString()));
            }
        }

        protected override void SaveAdminModelSettings(ref Fensarex.Util.Settings settings)
        {
            base.SaveAdminModelSettings(ref settings);
            // If there are no settings yet, this returns before _isFirstStart is cleared, so the
            // next load still skips restoring the source type.
            if (AdminModelSettings == null)
            {
                return;
            }
            bool show3dPreview = (bool)(AdminModelSettings as AdminModelSettingsWith3dPreview).Display3dPreview.GetValueToDisplay();
            settings.SetBool("Display3dPreview", show3dPreview);

            bool displayMessage= (bool)(AdminModelSettings as FlexBuiltInPartsAdminModelSettings).ShowInfoMessageAfterLoad.GetValueToDisplay();
            settings.SetBool("ShowInfoMessageAfterLoad", displayMessage);

            bool displayLoadFromWEbMessage = (bool)(AdminModelSettings as FlexBuiltInPartsAdminModelSettings).ShowInfoMessageBeforeLoadFromWeb.GetValueToDisplay();
            settings.SetBool("ShowInfoMessageBeforeLoadFromWeb", displayLoadFromWEbMessage);

            // The source type is written here, and LoadAdminModelSettings reads it back once
            // _isFirstStart is false.
            string src = (DataSource as FlexBuiltInPartsAdminModel).SourceType.ToString();
            settings.SetString("SourceType", src);
            _isFirstStart = false;
        }

        protected override void SwitchButtons()
        {
            base.SwitchButtons();
            // When the control is editable and exactly one row is not selected, only "modifyPart"
            // is disabled here, and "modifyView" keeps the state the base gave it. A read-only
            // control gets no changes beyond those made by the base.
            if (_dataGridView.SelectedRows.Count != 1 && !this.ReadOnly)
            {
                _optionButtonsPanel.SetEnabledButtonByName("modifyPart", false);
                return;
            }
            if (_dataGridView.SelectedRows.Count == 1 && !this.ReadOnly)
            {
                // The grid row index is used directly as an index into DataSource.Items, so grid
                // rows must stay in the same order as the items. Face parts cannot have their part
                // or view modified.
                int rowIndex = _dataGridView.SelectedRows[0].Index;
                if ((DataSource.Items[rowIndex] as FlexBuiltInPartsViewModel).InternalBuiltInPartType == BuiltInPartTypes.Face)
                {
                    _optionButtonsPanel.SetEnabledButtonByName("modifyPart", false);
                    _optionButtonsPanel.SetEnabledButtonByName("modifyView", false);
                }
                else
                {
                    _optionButtonsPanel.SetEnabledButtonByName("modifyPart", true);
                    _optionButtonsPanel.SetEnabledButtonByName("modifyView", true);
                }
            }
        }

        /// <summary>
        /// Overrides only the getter and returns the base value unchanged.
        /// </summary>
        public override bool ReadOnly
        {
          get
            {
                return base.ReadOnly;
            }
        }

        #region Actions

        protected virtual void selectNotBuiltInButton_Click(object sender, EventArgs e)
        {
            // The handler is expected to place an int[] of row indexes in Tag. It is read right
            // after OnPerformAction returns, so the action has to finish synchronously. Any other
            // Tag type becomes null through the "as" cast.
            AdminControlActionEventArgs eventArgs = new AdminControlActionEventArgs(AdminControlActionKeys.NotDefined, (ControlActionKeys)ControlActionKeyExtensions.SelectNotBuiltIn);
            OnPerformAction(eventArgs);
            int[] rowIndexes = eventArgs.Tag as int[];
            _dataGridView.SelectRows(rowIndexes);
        }

        protected void modifyPartButton_Click(object sender, EventArgs e)
        {
            AdminControlActionEventArgs eventArgs = new AdminControlActionEventArgs(AdminControlActionKeys.NotDefined, (ControlActionKeys)ControlActionKeyExtensions.ModifyPart);
            // Tag carries the row indexes of the selected cells for the handler to edit.
            eventArgs.Tag = GetRowIndexesOfSelectedCells(true);
            OnPerformAction(eventArgs);
        }

        protected void modifyDataButton_Click(object sender, EventArgs e)
        {
            AdminControlActionEventArgs eventArgs = new AdminControlActionEventArgs(AdminControlActionKeys.NotDefined, (ControlActionKeys)ControlActionKeyExtensions.ModifyData);
            // Tag carries the same selected-row payload as ModifyPart.
            eventArgs.Tag = GetRowIndexesOfSelectedCells(true);
            OnPerformAction(eventArgs);
        }

        protected void modifyViewButton_Click(object sender, EventArgs e)
        {
            AdminControlActionEventArgs eventArgs = new AdminControlActionEventArgs(AdminControlActionKeys.NotDefined, (ControlActionKeys)ControlActionKeyExtensions.ModifyView);
            // Unlike the other modify actions, Tag is a pair of the editor's raw pointer and the
            // selected row indexes. The handler needs the editor to edit the view.
            Tuple<IntPtr, int[]> param = new Tuple<IntPtr, int[]>(_editor.GetRawPointer(), GetRowIndexesOfSelectedCells(true));
            eventArgs.Tag = param;
            OnPerformAction(eventArgs);
        }

        protected void loadFromWebButton_Click(object sender, EventArgs e)
        {
            // Uses the same inverted flag pattern as OwnerShown.
            bool showMessage = !(AdminModelSettings as FlexBuiltInPartsAdminModelSettings).ShowInfoMessageBeforeLoadFromWeb.Value;

            if (!showMessage)
            {
                string[] message = { AdminModelStrings.DownloadOf3DBuiltInParts };
                NotifyDialog.ShowMessage(Strings.Message, message, NotifyButtonSet.Ok, "FlexBuiltInPartsAdminModelBeforeLoadFromWebMessage", true, Strings.DontShowMessageAnymore, ref showMessage);
                (AdminModelSettings as FlexBuiltInPartsAdminModelSettings).ShowInfoMessageBeforeLoadFromWeb.Value = !showMessage;
            }
            // The load action is raised whether or not the message was shown.
            OnPerformAction(new AdminControlActionEventArgs(AdminControlActionKeys.NotDefined, (ControlActionKeys)ControlActionKeyExtensions.LoadFromWeb));
        }
        #endregion
    }
}
