/*
 * Admin page for special meshes: a grid of entries, option buttons and a 3D preview drawn by an
 * editor view. Buttons that belong only to this page raise AdminControlActionEventArgs through
 * OnPerformAction, carrying a ControlActionKeyExtensions value as KeyExtension.
 * SpecialMeshesAdminModel.HandlePerformAction interprets that value and may return data in Tag.
 * Grid selection and ReadOnly toggle buttons by name, using each row's IsBuiltIn flag from the
 * model. The preview draws the model's current entry through the editor's raw pointer, and its
 * visibility is stored in settings under "Display3dPreview".
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.Editor;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonDialogs.Controls;
using Fensarex.StrakonInterfaces;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs.Admin
{
    public class SpecialMeshesAdminControl : StandardAdminControl
    {
        /// <summary>
        /// Created by SetEditor. Its first view is shown in _cubeView, and its raw pointer is the
        /// drawing target for the 3D preview.
        /// </summary>
        private Fensarex.Editor.Editor _editor;
        private EditorDialog _editorDialog;
        /// <summary>
        /// Set by selectNotBuiltInButton_Click to whether any rows were selected.
        /// </summary>
        private bool _allowDelete;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// These values travel as the int KeyExtension next to AdminControlActionKeys.NotDefined.
        /// NotDefined (0) means no extension, and the model treats any int outside the defined
        /// values as NotDefined.
        /// </summary>
        public enum ControlActionKeyExtensions
        {
            NotDefined,
            SelectNotBuiltIn,
            ModifySpecialMesh,
            ModifyData
        }

        public override IAdminModel DataSource
        {
            get
            {
                return base.DataSource;
            }
            set
            {
                // The base setter runs first so that the DataSource casts that follow see the new
                // model.
                base.DataSource = value;
                (DataSource as StandardAdminModel).UpdateTargetWorkspaceSelector(SelectTargetWorkspaceBySourceSelectDialog);
                // Keeps the source-type combo box in step with the model's current SourceType.
                _sourceTypeComboBox.SelectedIndex = GetSourceTypeComboBoxIndex((DataSource as StandardAdminModel).SourceType);
            }
        }

        public SpecialMeshesAdminControl()
        {
            InitializeComponent();
            InitSourceTypeComboBox();

            InitDataGridView();

            AdminModelSettings = new AdminModelSettingsWith3dPreview("SpecialMeshesAdminSettings", AdminModelStrings.SpecialMeshes);
            AdminModelSettings.RequestBeforeRename.Value = true;

            _adminFileName = AdminModelUtils.GetAdminFileName(AdministrationTypes.SpecialMeshes);
            // The directory list is given its provider and active index but hidden, since this
            // page does not show it.
            _dataDirectoryComboBox.DataProvider = new DataDirectoryComboBoxDataProvider(_adminFileName);
            _dataDirectoryComboBox.SelectedIndex = (_dataDirectoryComboBox.DataProvider as DataDirectoryComboBoxDataProvider).ActiveIndex;
            _dataDirectoryComboBox.Visible = false;

            // Panel2 shows a help image until the preview is used, and clicking it shows the 3D
            // preview.
            _previewBoxBackgroundPanel.Panel1Collapsed = true;
            _previewBoxBackgroundPanel.Panel2Collapsed = false;
            _previewBoxBackgroundPanel.Panel2.BackgroundImage = Fensarex.Imagery.Images.GetImage(Fensarex.Imagery.HelpImageId.Imagery90x60);
            _previewBoxBackgroundPanel.Panel2.BackgroundImageLayout = ImageLayout.Center;
            _previewBoxToolTip.SetToolTip(_previewBoxBackgroundPanel.Panel2, AdminControlStrings.KlickFor3dPreviewTool);
            _previewBoxBackgroundPanel.Panel2.Click += new EventHandler(Panel2_Click);

            // The editor is not created when running as DIALOGTESTER.EXE; the path comparison
            // ignores case through ToUpper.
            if (!Application.ExecutablePath.ToUpper().EndsWith("\\DIALOGTESTER.EXE"))
                SetEditor();

            _dataGridView.SelectionChanged += new EventHandler(_dataGridView_SelectionChanged);
            _dataGridView.CellClick += new DataGridViewCellEventHandler(_dataGridView_CellClick);
        }

        private void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void _dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (ReadOnly)
                return;

            // Both modify buttons are enabled only when exactly one row is selected.
            _optionButtonsPanel.SetEnabledButtonByName("modifySpecialMesh", _dataGridView.SelectedRows.Count == 1);
            _optionButtonsPanel.SetEnabledButtonByName("modifyData", _dataGridView.SelectedRows.Count == 1);

            // Delete is disabled as soon as one selected row is built in, meaning used in the
            // project. If none is, including when no row is selected, delete is enabled.
            foreach (DataGridViewRow item in _dataGridView.SelectedRows)
            {
                if ((DataSource.Items[item.Index] as SpecialMeshesAdminModel.SpecialMeshViewModel).IsBuiltIn)
                {
                    _optionButtonsPanel.SetEnabledButtonByName("deleteButton", false);
                    return;
                }
            }

            _optionButtonsPanel.SetEnabledButtonByName("deleteButton", true);
        }

        /// <summary>
        /// The names given here are the keys that SetEnabledButtonByName uses elsewhere in this
        /// class, so renaming one needs the same change at those calls.
        /// </summary>
        protected override void SetOptionButtons()
        {
            _optionButtonsPanel.AddButton("graphSelectionButton", Fensarex.Imagery.IconId20X20.GraphSelect, AdminControlStrings.GraphicalSelection, new EventHandler(graphSelectionButton_Click), true);
            _optionButtonsPanel.AddButton("deleteButton", Fensarex.Imagery.IconId20X20.Delete, AdminControlStrings.Delete, new EventHandler(deleteButton_Click), true);
            _optionButtonsPanel.AddButton("selectNotBuiltInButton", Fensarex.Imagery.IconId20X20.MarkSimple, AdminControlStrings.MarkUnusedSpecialMeshes, new EventHandler(selectNotBuiltInButton_Click), true);
            _optionButtonsPanel.AddButton("copyButton", Fensarex.Imagery.IconId20X20.Copy, AdminControlStrings.Copy, new EventHandler(copyButton_Click), true);
            _optionButtonsPanel.AddButton("assignReplaceButton", Fensarex.Imagery.IconId20X20.Assign_Replace, AdminControlStrings.AssignReplace, new EventHandler(assignReplaceButton_Click), true);
            _optionButtonsPanel.AddButton("assignAddButton", Fensarex.Imagery.IconId20X20.Assign_Add, AdminControlStrings.AssignAdd, new EventHandler(assignAddButton_Click), true);
            _optionButtonsPanel.AddButton("modifySpecialMesh", Fensarex.Imagery.IconId20X20.EditSpecialMesh, AdminControlStrings.ModifySpecialMesh, new EventHandler(modifySpecialMeshButton_Click), true);
            _optionButtonsPanel.AddButton("modifyData", Fensarex.Imagery.IconId20X20.EditData, AdminControlStrings.ModifyData, new EventHandler(modifyDataButton_Click), true);
            _optionButtonsPanel.AddButton("settingsButton", Fensarex.Imagery.IconId20X20.Setup, AdminControlStrings.Settings, new EventHandler(settingsButton_Click), true);
            _optionButtonsPanel.AddButton("updateCashButton", Fensarex.Imagery.IconId20X20.Update, AdminControlStrings.UpdateCash, new EventHandler(updateCashButton_Click), true);
        }

        private void Panel2_Click(object sender, EventArgs e)
        {
            // The test application does not create the editor, so the preview cannot be drawn
            // there.
            if (!_testApplication)
            {
                Change3dPreview(true);
            }
        }

        public void SetEditor()
        {
            // The old editor is unhooked from its dialog before a new editor and dialog replace
            // it.
            if (_editor != null)
                _editor.SetEditorDialog(null);

            _editor = Fensarex.Editor.Editor.CreateFromAdminType(false);
            _editorDialog = new EditorDialog();
            _editor.SetEditorDialog(_editorDialog);
            _cubeView.View = _editor.GetViews()[0];
        }

        protected override void ChangePreview(CurrentItemChangedEventArgs ea)
        {
            base.ChangePreview(ea);
            // After the base update, the preview is redrawn for the new current item when
            // Display3dPreview is on, and hidden when it is off.
            if (!_testApplication)
                Change3dPreview((this.AdminModelSettings as AdminModelSettingsWith3dPreview).Display3dPreview.Value);
        }

        private void Change3dPreview(bool isVisible)
        {
            if (isVisible)
            {
                // The model draws its current entry into the editor behind this pointer, so
                // _editor must already exist. ZoomAll then fits the drawing before the view
                // refreshes.
                IntPtr ptr = _editor.GetRawPointer();
                (DataSource as SpecialMeshesAdminModel).FillAdminEntry3dView(ptr);
                _cubeView.ZoomAll();
                _cubeView.Refresh();
            }
            _cubeView.Visible = isVisible;
        }

        private void InitDataGridView()
        {
            // Four columns, Name, Description, Date and Catalogs, matched by property name and
            // shown with localized headers.
            DataGridViewColumn[] columns = {
                                               AdminControl.CreateDataGridViewColumn("Name", "Name", Strings.Name, -1),
                                               AdminControl.CreateDataGridViewColumn("Description", "Description", Strings.Description, -1),
                                               AdminControl.CreateDataGridViewColumn("Date", "Date", Strings.Date, -1),
                                               AdminControl.CreateDataGridViewColumn("Catalogs", "Catalogs", Strings.Catalog, -1)
                                           };
            InitDataGridViewColumns(columns);
        }

        protected void selectNotBuiltInButton_Click(object sender, EventArgs e)
        {
            if (ReadOnly)
                return;

            // OnPerformAction reaches the model, which fills Tag with the indexes of items not
            // built in before the call returns. With IsBuiltIn flags [true, false, false], Tag is
            // {1, 2}.
            AdminControlActionEventArgs ea = new AdminControlActionEventArgs(AdminControlActionKeys.NotDefined, (int)ControlActionKeyExtensions.SelectNotBuiltIn);
            OnPerformAction(ea);
            int[] indexes = ea.Tag as int[];

            // Selecting rows can raise SelectionChanged, which sets the delete button. The line
            // after this one then sets the final state.
            _dataGridView.SelectRows(indexes);

            _allowDelete = indexes.Length > 0;
            _optionButtonsPanel.SetEnabledButtonByName("deleteButton", _allowDelete);
        }

        protected void modifySpecialMeshButton_Click(object sender, EventArgs e)
        {
            AdminControlActionEventArgs ea = new AdminControlActionEventArgs(AdminControlActionKeys.NotDefined, (int)ControlActionKeyExtensions.ModifySpecialMesh);
            // Tag carries the selected rows, but the model edits its current item for this action.
            ea.Tag = GetRowIndexesOfSelectedCells(true);
            OnPerformAction(ea);
        }

        protected void modifyDataButton_Click(object sender, EventArgs e)
        {
            AdminControlActionEventArgs ea = new AdminControlActionEventArgs(AdminControlActionKeys.NotDefined, (int)ControlActionKeyExtensions.ModifyData);
            // The model reloads each row listed in Tag after the data dialog closes.
            ea.Tag = GetRowIndexesOfSelectedCells(true);
            OnPerformAction(ea);
        }

        protected override void LoadAdminModelSettings(Settings settings)
        {
            base.LoadAdminModelSettings(settings);
            // Defaults to showing the preview when the setting is missing.
            bool isVisible = settings.GetBool("Display3dPreview", true);
            (this.AdminModelSettings as AdminModelSettingsWith3dPreview).Display3dPreview.SetFromDisplayedValue(isVisible);
        }

        protected override void SaveAdminModelSettings(ref Settings settings)
        {
            base.SaveAdminModelSettings(ref settings);
            // The base settings are already saved by now, and only the preview flag is skipped
            // when no settings object exists.
            if (this.AdminModelSettings == null)
                return;
            bool isVisible = (bool)(this.AdminModelSettings as AdminModelSettingsWith3dPreview).Display3dPreview.GetValueToDisplay();
            settings.SetBool("Display3dPreview", isVisible);
        }

        public override bool ReadOnly
        {
            get
            {
                return base.ReadOnly;
            }
            set
            {
                // Only these three buttons are switched here. The delete button is handled by
                // SelectionChanged, which returns early while ReadOnly is set.
                base.ReadOnly = value;
                _optionButtonsPanel.SetEnabledButtonByName("selectNotBuiltInButton", !base.ReadOnly);
                _optionButtonsPanel.SetEnabledButtonByName("modifySpecialMesh", !base.ReadOnly);
                _optionButtonsPanel.SetEnabledButtonByName("modifyData", !base.ReadOnly);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
