/*
 * Shows an editor's active view in a panel and acts as that editor's dialog through IEditorDialog.
 * The constructor calls SetEditor, which links the editor and the dialog in both directions.
 * Besides SetEditor, only the tooltip setter, the version query and Close do any work. The
 * dialog-style methods return success without showing anything and leave their ref arguments
 * unchanged, and ShowModalDialog returns 1.
 */
using System;
using System.Collections.Generic;
using Fensarex.DialogsBase;
using Fensarex.Editor;

namespace Fensarex.StrakonDialogs
{
    public partial class Cube2DPreviewDialog : Dialog, IEditorDialog
    {
        /// <summary>
        /// The editor currently registered with this dialog; SetEditor uses it to unregister before
        /// switching to a new one.
        /// </summary>
        private Fensarex.Editor.Editor _editor;

        public Cube2DPreviewDialog(Fensarex.Editor.Editor editor)
        {
            InitializeComponent();
            LayoutMainControl(_mainPanel);
            SetEditor(editor);
            FhsEnabled = false;
        }

        private void Cube2DPreviewDialog_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any previous editor is first detached with SetEditorDialog(null), so it stops reporting
        /// to this dialog. editor must not be null, because it is used right away.
        /// </summary>
        public void SetEditor(Fensarex.Editor.Editor editor)
        {
            if (_editor != null)
            {
                _editor.SetEditorDialog(null);
            }
            _editor = editor;
            _editor.SetEditorDialog(this);
            _cubeView.View = editor.GetActiveView();
        }

        public void EditNumericInputValue()
        {
        }

        public void EnableNumericInput(bool b)
        {
        }

        public void SetNumericInputLabel(string label)
        {
        }

        public void SetNumericInputValue(string value)
        {
        }

        public void SetStatusText(string msg)
        {
        }

        public void SetTitle(string msg)
        {
        }

        /// <summary>
        /// The tooltip is attached to the view control through the base dialog's SetToolTip;
        /// showing and hiding it below have no effect.
        /// </summary>
        public void SetViewToolTip(string toolTip)
        {
            SetToolTip(_cubeView, toolTip);
        }

        public void ShowViewToolTip()
        {
        }

        public void HideViewToolTip()
        {
        }

        /// <summary>
        /// Returns true without showing a dialog, so callers go on with fileName exactly as they
        /// passed it.
        /// </summary>
        public bool ShowOpenFileDialog(string filter, string initialDirectory, ref string fileName)
        {
            return true;
        }

        public bool ShowSaveFileDialog(string filter, string initialDirectory, ref string fileName)
        {
            return true;
        }

        public bool ShowSelectMaterialsDialog(List<int> allMaterials, ref List<int> selectedMaterials)
        {
            return true;
        }

        public bool ShowSelectMaterialDialog(ref int selectedMaterial)
        {
            return true;
        }

        public bool ShowSelectFileDialog(int fileType, ref string path, ref string alias, Fensarex.Editor.Editor editor, bool insert)
        {
            return true;
        }

        public void UpdateCommandState()
        {
        }

        public void UpdateUi(UiUpdateMode mode)
        {
        }

        public void RebuildUi()
        {
        }

        public void SetControlFocus(Fensarex.Editor.Dynabar.Control control)
        {
        }

        public void ExecuteDialogCommand(string commandName)
        {
        }

        public void HideDynabar()
        {
        }

        public void ShowDynabar(List<Fensarex.Editor.Dynabar.Control> bar)
        {
        }

        public void ShowContextMenu(List<Fensarex.Editor.Dynabar.Control> bar)
        {
        }

        /// <summary>
        /// Fills version from the configuration's StrakonVersion.
        /// </summary>
        public void StrakonVersion(ref string version)
        {
            version = Fensarex.StrakonUtil.Config.StrakonVersion();
        }

        public int ShowModalDialog(Fensarex.Editor.Editor editor)
        {
            return 1;
        }

        public void SetCursor(int cursor)
        {
        }

        /// <summary>
        /// An explicit implementation, so that the interface's Close maps onto the form's own
        /// Close.
        /// </summary>
        void IEditorDialog.Close()
        {
            Close();
        }
    }
}
