/*
 * Adapts the editor's grid-dialog calls to a UniversalDataSelectDialog driven by a
 * DataGridDialogController. ShowDialog and ShowModeless each build a controller from the holder's
 * model, activate a dialog, hook the holder's closing callback, apply the selection mode and
 * option buttons, then show the form. ShowDialog also applies the holder's edit permissions,
 * per-id extras and a button set, and blocks until the form closes. Both overwrite the single
 * _dialog field that CloseDialog acts on, so CloseDialog always targets the dialog opened last.
 * ShowModeless takes its owner from OwnerHwndTranslator, which the "CommandSelectionDialog" branch
 * of ShowDialog sets.
 */
using System;
using System.Windows.Forms;

using Fensarex.Editor;
using Fensarex.DialogsBase;
using StandardButtonSets = Fensarex.DialogsBase.Dialog.StandardButtonSets;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Bridges the editor's dialog interface to UniversalDataSelectDialog, keeping the most
    /// recently opened dialog in _dialog.
    /// </summary>
    public class DataGridDialog : IDataGridDialog
    {

        public static void Initialize()
        {
            // The constructed object is not kept here; the editor side is expected to register
            // this instance.
            new Fensarex.Editor.DataGridDialog(new DataGridDialog());
        }

        /// <summary>
        /// Does nothing if no dialog has been opened yet.
        /// </summary>
        public void CloseDialog(bool dialogResult)
        {
            if (_dialog == null)
                return;


            // Setting the result before Close lets a blocked ShowDialog return it, so
            // CloseDialog(true) makes ShowDialog return true and false makes it return false.
            _dialog.DialogResult = dialogResult ? DialogResult.OK : DialogResult.Cancel;
            _dialog.Close();
        }


        public bool ShowDialog(string dialogId, string title, DataGridViewModelHolder dataGridViewModelHolder, bool withFilter, DataGridDialogOptionButtonsHolder optionButtonsHolder, int buttonSet, string infoText)
        {
            var controller = new DataGridDialogController(dataGridViewModelHolder.DataGridViewModel as DataGridViewModel);
            controller.DialogId = dialogId;
            controller.Title.Text = title;
            controller.InfoText = infoText;


            _dialog = UniversalDataSelectDialog.ActivateDialog(controller);
            // Making the last column fill the spare width needs at least one column; with none the
            // index is -1 and the lookup throws.
            controller.DataGridView.Columns[controller.DataGridView.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // The handler is attached to each new form and runs on every close, whether from
            // CloseDialog, a button or the window's close box.
            _dialog.FormClosing += (object o, FormClosingEventArgs e) =>
            {
                optionButtonsHolder.InvokeClosingDialogCallback();
            };


            // Unknown selection-mode values fall through to free cell selection.
            switch (dataGridViewModelHolder.SelectionMode())
            {
                case (int)DataGridDialogSelectionModes.FullRow:
                    controller.DataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    break;

                case (int)DataGridDialogSelectionModes.Free:
                default:
                    controller.DataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
                    break;
            }
            // The holder is asked for each permission on every call; ShowModeless reads only
            // MultiSelect and always turns off the new-row line.
            controller.DataGridView.MultiSelect = dataGridViewModelHolder.MultiselectAllowed();
            controller.DataGridView.AllowUserToAddRows = dataGridViewModelHolder.AllowUserToAddRows();
            controller.DataGridView.AllowUserToDeleteRows = dataGridViewModelHolder.AllowUserToDeleteRows();
            controller.DataGridView.AllowPaste = dataGridViewModelHolder.AllowPaste();


            // Out-of-range button-set values are treated as no buttons.
            if (!Enum.IsDefined(typeof(StandardButtonSets), buttonSet))
                buttonSet = (int)StandardButtonSets.None;

            // Option buttons are numbered in the holder's list order, and these indices are what
            // the holder's button callback later receives.
            controller.SetAdditionally(optionButtonsHolder, withFilter);


            // Only the two ids below get extra behaviour; any other id shows the plain grid.
            switch(controller.DialogId)
            {
                case "SketchEntityLayers":
                    // The add-on is not kept here; it stays reachable through the grid event
                    // handlers it attaches.
                    new SketchEntityLayersAddOn().Attach(controller);
                    break;

                case "CommandSelectionDialog":
                    // This dialog starts with focus in the filter box and filters on each
                    // keystroke.
                    _dialog.AutoFocusControl = _dialog.DataGridViewFilter.TextBox;
                    _dialog.DataGridViewFilter.SetSelectedFilterNumbers(new int[] { 0, 1, 2 } );
                    _dialog.DataGridViewFilter.FilterImmediately = true;
                    // The first modeless quick-box form becomes the owner that ShowModeless later
                    // uses.
                    foreach (var form in Application.OpenForms)
                    {
                        if (!(form as Form).Modal)
                        {
                            if (form is CubeQuickBoxDialog) {
                                OwnerHwndTranslator.SetHwnd(form as Form);
                                break;
                            }
                        }
                    }
                    break;
            }


            // OkButton must exist on the form for these sets; it is looked up from AcceptButton
            // and throws if there is none.
            switch (buttonSet)
            {
                case (int)StandardButtonSets.OkCancel:
                    _dialog.ButtonSet = StandardButtonSets.OkCancel;
                    controller.ButtonSet = StandardButtonSets.OkCancel;
                    // Giving the accept button the OK result lets a click close the modal form
                    // with OK without any extra handler.
                    controller.OkButton.DialogResult = DialogResult.OK;
                    break;

                case (int)StandardButtonSets.YesNo:
                    _dialog.ButtonSet = StandardButtonSets.YesNo;
                    controller.ButtonSet = StandardButtonSets.YesNo;
                    controller.OkButton.DialogResult = DialogResult.OK;
                    break;

                default:
                    _dialog.ButtonSet = StandardButtonSets.None;
                    controller.ButtonSet = StandardButtonSets.None;
                    break;
            }


            // Blocks until closed; only an OK result counts as true, so Yes maps through the OK
            // button result.
            return (_dialog.ShowDialog() == DialogResult.OK);
        }

        public void ShowModeless(string dialogId, string title, DataGridViewModelHolder dataGridViewModelHolder, bool withFilter, DataGridDialogOptionButtonsHolder optionButtonsHolder, int buttonSet, string infoText)
        {
            var controller = new DataGridDialogController(dataGridViewModelHolder.DataGridViewModel as DataGridViewModel);
            controller.DialogId = dialogId;
            controller.Title.Text = title;
            controller.InfoText = infoText;



            _dialog = UniversalDataSelectDialog.ActivateDialog(controller);
            // Unlike ShowDialog, delete and paste permissions are not taken from the holder here
            // and keep the grid's defaults.
            controller.DataGridView.AllowUserToAddRows = false;
            controller.DataGridView.Columns[controller.DataGridView.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            _dialog.FormClosing += (object o, FormClosingEventArgs e) =>
            {
                optionButtonsHolder.InvokeClosingDialogCallback();
            };


            switch (dataGridViewModelHolder.SelectionMode())
            {
                case (int)DataGridDialogSelectionModes.FullRow:
                    controller.DataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    break;

                case (int)DataGridDialogSelectionModes.Free:
                default:
                    controller.DataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
                    break;
            }
            controller.DataGridView.MultiSelect = dataGridViewModelHolder.MultiselectAllowed();

            controller.SetAdditionally(optionButtonsHolder, withFilter);



            // With no buttons, the modeless form closes only through CloseDialog or the form
            // itself, and no result reaches the caller.
            _dialog.ButtonSet = StandardButtonSets.None;
            controller.ButtonSet = StandardButtonSets.None;



            // Owner falls back to the first modeless ribbon or multi-view form; with neither, the
            // dialog shows without an owner.
            var owner = OwnerHwndTranslator.GetHwnd();
            if (owner == null)
                owner = FindActiveEditorWindow();

            // Show returns at once; the form stays reachable through _dialog until another call
            // replaces it.
            _dialog.Show(owner);
        }

        /// <summary>
        /// Forms are scanned in OpenForms order, so when several ribbon or multi-view forms are
        /// open the first one in that order wins.
        /// </summary>
        static IWin32Window FindActiveEditorWindow()
        {
            foreach (var form in Application.OpenForms)
            {
                if (form is CubeRibbonDialog || form is CubeMultiViewDialog)
                {
                    if (!(form as Form).Modal)
                    {
                        return form as Form;
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// Replaced by each ShowDialog or ShowModeless call and never cleared on close, so after a
        /// close it still refers to the closed form.
        /// </summary>
        private UniversalDataSelectDialog _dialog;
    }
}
