/*
 * Keeps one modeless error-feedback window that is created on first use and reused until it
 * closes. ShowErrorFeedbackDialog fills the shared instance with an editor pointer, messages and a
 * title, then shows it over the owner window, returning false if any step throws. FormClosed
 * clears the instance, so the next call builds a fresh one. A single ErrorFeedbackControl docked
 * over the dialog does the display, and settings are loaded and saved through it as well. Debug
 * logging uses a log handle that is fetched lazily.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.Editor.ErrorFeedback;
using Fensarex.StrakonDialogs.Controls;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs
{
    public partial class ErrorFeedbackDialog : Dialog
    {
        ErrorFeedbackControl _errorFeedbackControl;
        /// <summary>
        /// Cached log handle; zero means it has not been fetched yet.
        /// </summary>
        static System.IntPtr pLog = System.IntPtr.Zero;

        public ErrorFeedbackDialog()
        {
            InitializeComponent();

            this.InitializeMainControl();
            this.Name = "ErrorFeedbackDialog";
            Strakon.LogDebug(PLog, "ErrorFeedbackDialog.ErrorFeedbackDialog");
        }

        public static System.IntPtr PLog
        {
            get
            {
                // The handle is fetched only on a read that finds it zero, so if LogGet leaves it
                // at zero, the next read tries again.
                if (pLog == System.IntPtr.Zero)
                    Strakon.LogGet("Strakon.PtsService", out pLog);
                return pLog;
            }
        }

        static ErrorFeedbackDialog Instance { get; set; }
        public static bool ShowErrorFeedbackDialog(System.IntPtr editorPtr, string title, List<MessageInfo> messageInfos)
        {
            try
            {
                if (Instance == null)
                {
                    // The close handler is attached only when the instance is created, so repeated
                    // calls while the window is open don't add more handlers.
                    Instance = new ErrorFeedbackDialog();
                    Instance.FormClosed += Instance_FormClosed;
                }

                Instance.SetEditor(editorPtr);
                Instance.SetMessages(messageInfos);
                Instance.Text = title;
                // Show rather than ShowDialog: the call returns at once and the window stays open
                // next to the editor.
                IWin32Window owner = OwnerHwndTranslator.GetHwnd();
                Instance.Show(owner);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Keeps an open dialog usable under the modal editor: Mono's modal loop disables every form that has a window
        /// handle once the modal dialog is shown, so the dialog is enabled again from inside that loop.
        /// </summary>
        public static void SetAccessFromUnderModal(Form modalDialog)
        {
            // Mono.Runtime resolves only under Mono, so on other runtimes no handler is attached.
            if (Type.GetType("Mono.Runtime") != null)
                modalDialog.Shown += (sender, args) => modalDialog.BeginInvoke(new Action(() =>
                {
                    if (Instance != null)
                    {
                        // Setting false first makes the following true a real change of value, so
                        // the enabled state is applied again even if the property already reads
                        // true.
                        Instance.Enabled = false;
                        Instance.Enabled = true;
                    }
                }));
        }

        static void Instance_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unhooks the handler and clears the static reference; the next
            // ShowErrorFeedbackDialog call then creates a new dialog.
            Instance.FormClosed -= Instance_FormClosed;
            Instance = null;
        }

        private void InitializeMainControl()
        {
            this._errorFeedbackControl = new ErrorFeedbackControl();
            this.SuspendLayout();
            // 
            // _errorFeedbackControl
            // 
            this._errorFeedbackControl.Name = "_errorFeedbackControl";
            this.Controls.Add(this._errorFeedbackControl);
            // Child index 0 puts the control at the top of the z-order before it is docked to fill
            // the dialog.
            this.Controls.SetChildIndex(this._errorFeedbackControl, 0);
            this._errorFeedbackControl.Dock = DockStyle.Fill;
            this.ResumeLayout(false);
            this.PerformLayout();
            this.LayoutMainControl(this._errorFeedbackControl);
        }

        public void SetMessages(IEnumerable<Fensarex.Editor.ErrorFeedback.MessageInfo> messages)
        {
            Strakon.LogDebug(PLog, "ErrorFeedbackDialog.SetMessages B");
            if (_errorFeedbackControl != null)
            {
                _errorFeedbackControl.SetMessages(messages);
            }
            Strakon.LogDebug(PLog, "ErrorFeedbackDialog.SetMessages E");
        }

        public void SetEditor(System.IntPtr editorPtr)
        {
            Strakon.LogDebug(PLog, "ErrorFeedbackDialog.SetEditor B");
            this._errorFeedbackControl.SetEditor(editorPtr);
            Strakon.LogDebug(PLog, "ErrorFeedbackDialog.SetEditor E");
        }

        protected override void LoadSettings(Settings settings)
        {
            base.LoadSettings(settings);
            // Base settings are handled first, then the control's own; SaveSettings keeps the same
            // order.
            this._errorFeedbackControl.LoadSettings(settings);
        }

        protected override void SaveSettings(Settings settings)
        {
            base.SaveSettings(settings);
            this._errorFeedbackControl.SaveSettings(settings);
        }
    }
}
