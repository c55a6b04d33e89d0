/*
 * Shows report text in a dialog with an optional progress bar, either modally (the caller's text
 * is loaded on Load and, after OK, handed back through a ref parameter) or as a modeless progress
 * window driven by static helpers. A caller opens the modeless window with ShowReportUpdateDialog,
 * feeds it through AddTextToReportDialog, UpdateReportDialog and UpdateProgressReportDialog, then
 * ends with FinishReportDialog. _myText is the shared buffer: text changes are written there first
 * and the RichTextBox is then refreshed from it. FinishReportDialog carries that buffer into a
 * fresh modal dialog. The modeless window starts read-only, with OK disabled and no control box.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using Fensarex.DialogsBase;

namespace Fensarex.StrakonDialogs
{
    public partial class ReportDialog : Fensarex.DialogsBase.Dialog
    {
        /// <summary>
        /// Backing copy of the report text, read by GetText and FinishReportDialog; the OK handler
        /// copies the box's edited contents back into it.
        /// </summary>
        private String _myText = string.Empty;
        private bool _showWithoutActivation;

        /// <summary>
        /// Lets the modeless report window appear without taking focus from the active window when
        /// the constructor flag asks for it.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return _showWithoutActivation; }
        }

        public ReportDialog(string title, bool progressBar, bool showWithoutActivation = false)
        {
            InitializeComponent();

            this.Text = title;
            // Overrides the designer's value of 50 so progress starts empty.
            _progressBar.Value = 0;
            if (!progressBar)
            {
                _progressBar.Visible = false;
                // Without the bar, the text box takes the panel's full height.
                _textBox.Height = _mainPanel.Size.Height;
            }

            _showWithoutActivation = showWithoutActivation;
            
            LayoutMainControl(_mainPanel); 
            _textBox.LinkClicked += new LinkClickedEventHandler(_textBox_LinkClicked);

          }
        void _textBox_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Process.Start(e.LinkText);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (_okButton != null)
            {
                // Wired on Shown; the handler saves the box's text into _myText before closing,
                // which ShowReportDialog then returns.
                _okButton.Click += new EventHandler(this.HandleOkButtonClick);
            }
        }

        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;

            _myText = _textBox.Text;

            Close();
        }

        public void ShowReportDialog(ref String text)
        {
            _myText = text;

            // Blocks until closed, so text gets the edited contents only if OK was clicked;
            // otherwise _myText still holds the input and text comes back unchanged.
            base.ShowDialog();

            text = _myText;
        }
        public void ShowReportDialog(String[] texts)
        {
            _myText = string.Join("\n", texts);

            base.ShowDialog();      
        }
        private void ReportDialog_Load(object sender, EventArgs e)
        {
            _textBox.Text = _myText;
        }

        void UpdateText(string text)
        {
            _myText = text;
            _textBox.Text = _myText;
        }
        void AddText(string text, bool newLine)
        {
            if (newLine)
            {
                _myText = _myText + "\n" + text;
            }
            else
            {
                _myText = _myText + text;
            }
            
            _textBox.Text = _myText;
        }
        string GetText()
        {
            return _myText;
        }
        private void EnableButtons(bool enable)
        {
            _okButton.Enabled = enable;
        }
        private void ShowButtons(bool show)
        {
            _okButton.Visible = show;
        }
        public static void UpdateProgressReportDialog(ReportDialog dlgActive, int percent)
        {
            int val = percent;

            // Clamps percent into the bar's range, e.g. 130 with Maximum 100 sets 100 and -5 with
            // Minimum 0 sets 0; Update then repaints the bar at once.
            if (percent < dlgActive._progressBar.Minimum)
                val = dlgActive._progressBar.Minimum;
            
            if (percent > dlgActive._progressBar.Maximum)
                val = dlgActive._progressBar.Maximum;

            dlgActive._progressBar.Value = val;
            dlgActive._progressBar.Update();
        }
        public static ReportDialog ShowReportUpdateDialog(ref string text, bool progressBar, bool showButtons, bool showWithoutActivation = false)
        {
            // The owner handle is used once and reset to null after the window is shown against
            // it.
            IWin32Window hwnd = OwnerHwndTranslator.GetHwnd();
                               
            ReportDialog dlgActive = new ReportDialog("Report", progressBar, showWithoutActivation);
            
            dlgActive.EnableButtons(false);
            dlgActive.ShowButtons(showButtons);
            dlgActive.UpdateText(text);
            // With ControlBox false, ReportDialog_KeyPress ignores Escape, and the OK button stays
            // disabled.
            dlgActive.ControlBox = false;
            dlgActive._textBox.ReadOnly = true;

            if (hwnd != null)
            {
                dlgActive.Show(hwnd);
                OwnerHwndTranslator.SetHwnd(null);
            }
            else
                dlgActive.Show();

            return dlgActive;
        }
        public static void AddTextToReportDialog(ReportDialog dlgActive, String text)
        {               
            dlgActive.AddText(text, true);
            // scroll to end
            dlgActive._textBox.Select(dlgActive._textBox.Text.Length, 1);
            dlgActive._textBox.ScrollToCaret();
            dlgActive.Update();
        }
        public static void UpdateReportDialog(ReportDialog dlgActive, String text)
        {                       
            dlgActive.UpdateText(text);            
            // scroll to end
            dlgActive._textBox.Select(text.Length, 1);
            dlgActive._textBox.ScrollToCaret();
            dlgActive.Update();
        }
        public void SaveReportDialogSettings()
        {
            SaveSettings(_settings);
            WriteSettings();
        }
        public static void FinishReportDialog(ref ReportDialog dlgActive, bool close = false)
        {
            String text = dlgActive._myText;
            bool progressBar = dlgActive._progressBar.Visible;
            
            // Unless close is true, the text and bar visibility are carried into a new modal
            // dialog at 100 percent; the caller's reference then points to that new dialog,
            // already closed when this returns.
            dlgActive.Close();

            if (close == false)
            {
                dlgActive = new ReportDialog("Report", progressBar, false);
                dlgActive._textBox.ReadOnly = true;
                dlgActive._progressBar.Value = 100;

                dlgActive.ShowReportDialog(ref text);
            }
        }
        private void ReportDialog_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape (character 27) cancels only when there is no cancel button and the control
            // box is shown.
            if ((int)e.KeyChar == 27 && _cancelButton == null && ControlBox == true)
            {
                this.DialogResult = DialogResult.Cancel;
                e.Handled = true;
            }
            
        }
    }
}
