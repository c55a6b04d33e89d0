/*
 * Wraps FolderBrowserDialog. Title becomes the description, and InputPath preselects a folder only
 * when that directory exists. On OK the chosen path is kept in ResultPath and true is returned.
 * Any other result returns false and leaves ResultPath as it was.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Fensarex.DialogsBase
{
    /// <summary>
    /// Picks a folder, starting at InputPath. ShowDialog returns true with ResultPath set when a
    /// folder was chosen, false when cancelled.
    /// </summary>
    public class FolderSelectionDialog
    {
        public string InputPath { get; set; }

        public string Title { get; set; }

        public string ResultPath { get; private set; }

        public bool? ShowDialog(IntPtr ownerHwnd)
        {
            return ShowDialog(ownerHwnd, false);
        }

        public bool? ShowDialog(IntPtr ownerHwnd, bool showNewFolderButton)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.Description = Title ?? string.Empty;
                dialog.ShowNewFolderButton = showNewFolderButton;
                if (!string.IsNullOrEmpty(InputPath) && Directory.Exists(InputPath))
                    dialog.SelectedPath = InputPath;

                // A zero handle shows the dialog unowned. A handle of a WinForms control uses that
                // control, and any other handle is wrapped in NativeOwner.
                IWin32Window owner = ownerHwnd != IntPtr.Zero ? (IWin32Window)Control.FromHandle(ownerHwnd) ?? new NativeOwner(ownerHwnd) : null;
                DialogResult result = owner != null ? dialog.ShowDialog(owner) : dialog.ShowDialog();
                // The locale is reset once the dialog closes, whatever its result.
                Dialog.ResetLocale();
                if (result != DialogResult.OK)
                    return false;
                ResultPath = dialog.SelectedPath;
                return true;
            }
        }

        /// <summary>
        /// Lets a raw window handle from outside WinForms serve as the dialog owner.
        /// </summary>
        private class NativeOwner : IWin32Window
        {
            public NativeOwner(IntPtr handle)
            {
                Handle = handle;
            }

            public IntPtr Handle { get; private set; }
        }
    }
}
