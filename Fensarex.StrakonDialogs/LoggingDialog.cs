/*
 * Shows log text in a single read-only window owned by the host window. AppendToLogWindow opens
 * that window on first use, but only when the host window exists and the call comes from the host
 * window's thread; otherwise the text is stored in a static buffer. Buffered text is written into
 * the box on the window's thread before the next message is appended. When the window closes its
 * text goes back into the buffer, so a reopened window shows the earlier log again.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Resources;

using Fensarex.DialogsBase;
#endregion

namespace Fensarex.StrakonDialogs
{
    public partial class LoggingDialog : Dialog
    {
        private static LoggingDialog instance;
        private uint _maxBuffer = uint.MaxValue;
        /// <summary>
        /// Holds text logged while no window could be shown, and the window's text after it is
        /// closed.
        /// </summary>
        private static string preSavedLogContent = string.Empty;

        public static LoggingDialog GetInstance()
        {
            if (instance == null)
                instance = new LoggingDialog();
            return instance;
        }

        public LoggingDialog()
            : base()
        {
            InitializeComponent();
            base.LayoutMainControl(this._mainPanel);
            _richTextBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this._richTextBox_MouseUp);
            _richTextBox.WordWrap = false;
            _richTextBox.HideSelection = false;
        }


        private void _richTextBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                ShowContextMenu();
        }

        #region win32
        [DllImport("Kernel32", EntryPoint = "GetCurrentThreadId", ExactSpelling = true)]
        public static extern int GetCurrentWin32ThreadId();

        [DllImport("user32.dll")]
        static extern uint GetWindowThreadProcessId(IntPtr hWnd, IntPtr ProcessId);
        #endregion

        #region logging
        public static void AppendToLogWindow(string logMsg)
        {
            if (instance == null)
            {
                IWin32Window strakonWindow = StrakonHwndWrapper.GetStrakonHwnd();
                if (strakonWindow == null)
                {
                    preSavedLogContent += logMsg;
                    return;
                }
                // The id of the thread that created the host window, compared with the caller's
                // thread so the dialog is only created on the host window's thread.
                uint strakonWin32ThreadId = GetWindowThreadProcessId(strakonWindow.Handle, System.IntPtr.Zero);
                int currentWin32ThreadId = GetCurrentWin32ThreadId();
                if (strakonWin32ThreadId != currentWin32ThreadId)
                {
                    // cannot open this dialog from another thread
                    preSavedLogContent += logMsg;
                    return;
                }

                instance = GetInstance();
                instance.Show(strakonWindow);
            }

            // The update is queued to the window's thread; buffered text replaces the box content
            // once, then the new message is appended.
            instance.BeginInvoke(new MethodInvoker(
                delegate
                {
                    if (preSavedLogContent != string.Empty)
                    {
                        instance._richTextBox.Text = preSavedLogContent;
                        preSavedLogContent = string.Empty;
                    }

                    instance._richTextBox.AppendText(logMsg);
                }
            ));
        }

        public uint MaxBuffer
        {
            get
            {
                return _maxBuffer;
            }
            set
            {
                _maxBuffer = value;
            }
        }

        private void AppendOnUiThread(string text)
        {
            Action<string> action = new Action<string>(AppendOnUiThread);
            if (_richTextBox.InvokeRequired)
            {
                _richTextBox.Invoke(action, new object[] { text });
            }
            else
            {
                _richTextBox.AppendText(text);
            }
        }
        #endregion

        private void ShowContextMenu()
        {
            // Copy is enabled only with a selection and Delete only when the box holds text.
            _contextMenuItemCopy.Enabled = _richTextBox.SelectedText.Length != 0;
            _contextMenuItemDelete.Enabled = _richTextBox.Text.Length != 0;
            _contextMenu.Show();
        }

        protected override bool ShowWithoutActivation
        {
            // The window appears without taking focus from the host window.
            get { return true; }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            
            // The text is kept in the buffer and the instance cleared, so the next
            // AppendToLogWindow reopens the window with the old log.
            preSavedLogContent = instance._richTextBox.Text;
            instance = null;
        }

        #region context menu
        private void _contextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == _contextMenuItemCopy)
            {
                string selectedText = _richTextBox.SelectedText;
                // The clipboard is cleared first. Clear and SetText can throw when another process
                // holds the clipboard, and the user is then asked to retry.
                try
                {
                    System.Windows.Forms.Clipboard.Clear();
                    System.Windows.Forms.Clipboard.SetText(selectedText);
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show("Beim kopieren in Zwischenablage ist eine Fehler passiert.\nVersuchen Sie es erneut.");
                }
            }
            else if (e.ClickedItem == _contextMenuItemDelete)
            {
                // Only the visible box is emptied.
                _richTextBox.Clear();
            }
        }
        #endregion
    }
}
