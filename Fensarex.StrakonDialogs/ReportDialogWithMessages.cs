/*
 * Builds a report dialog that combines message lines painted directly onto a panel, a read-only
 * text box holding the report, up to two optional check boxes, an optional icon button at the top
 * and an optional progress bar. Both constructors follow the same order: the designer layout, then
 * measuring and splitting the messages into lines, then the check boxes and buttons, and finally
 * LayoutMainControl. The first constructor builds its buttons from a NotifyButtonSet and answers
 * through DialogResult. The second builds them from free texts and records the pressed button's
 * 1-based position in _result, using 999 for cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Button = Fensarex.DialogsBase.Controls.Button;
using Fensarex.StrakonInterfaces;
using Fensarex.Util;
using Fensarex.Imagery;

namespace Fensarex.StrakonDialogs {
    public class ReportDialogWithMessages : Dialog {
        bool _infoChecked = false;
        bool _infoChecked2 = false;
        bool _withInfoCheckbox = false;
        bool _withInfoCheckbox2 = false;
        bool _withButtonOnTop = false;


        /// <summary>
        /// When set, a cancel by Escape or by the close box also calls HandleCancelCallback; the
        /// NotYetCalled flag is raised by a system close in WndProc and cleared once the callback
        /// has run.
        /// </summary>
        bool _callbackByCancel = false;
        bool _callbackByCancelNotYetCalled;
        int _centerX = 0;
        int _centerY = 0;
        /// <summary>
        /// Holds the 1-based position of the clicked button, or 999 for cancel.
        /// </summary>
        int _result = 0;
        /// <summary>
        /// Extra vertical gap added after each painted line, computed in InitializeMessages from
        /// the font's metrics.
        /// </summary>
        float _messageLineSpacing = 0;
        float _messagesHeight = 0;
        Button _yesButton;
        Button _noButton;

        /// <summary>
        /// Win32 constants that identify a close request from the system menu, the title-bar close
        /// box or Alt+F4.
        /// </summary>
        public const int SC_CLOSE = 0xF060;
        public const int WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// Flattened message lines; each element is one painted line.
        /// </summary>
        string[] _messages;

        private IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel _mainPanel;
        private System.Windows.Forms.RichTextBox _textBox;
        private IconButtonLarge _buttonOnTop;
        private System.Windows.Forms.CheckBox _infoCheckBox;
        private System.Windows.Forms.CheckBox _infoCheckBox2;
        private System.Windows.Forms.ProgressBar _progressBar;
        private System.Windows.Forms.Panel _messagePanel;

        public event EventHandler DialogCanceled;
        public event EventHandler DialogTopButtonPressed;

        /// <summary>
        /// Both check boxes start hidden so that the constructors can turn them on afterwards; with
        /// the top button enabled, the window style is switched to UniversalSingleton, and
        /// otherwise the button is hidden.
        /// </summary>
        private void InitializeComponentEx(string title, bool withButtonOnTop) {
            InitializeComponent();
            SetInfoCheckBox(false, " ", false);
            SetInfoCheckBox2(false, " ", false);
            _withButtonOnTop = withButtonOnTop;
            if (_withButtonOnTop) {
                _windowStyle = WindowStyle.UniversalSingleton;
            }
            else {
                _buttonOnTop.Visible = false;
            }
            Text = title;
            ShowLogo = true;
            _messagePanel.Paint += (sender, e) => { _messagePanel_Paint( _messagePanel, e);  };
        }

        /// <summary>
        /// Draws each line at x = 0, one below another, advancing by the font height plus
        /// _messageLineSpacing; for example, with a height of 15 and a spacing of 0.98, the lines
        /// start at y = 0, 15.98 and 31.96.
        /// </summary>
        private void _messagePanel_Paint( object sender, PaintEventArgs e)
        {
            var y = 0f;
            var dy = _messagePanel.Font.Height;
            var brush = new SolidBrush(_messagePanel.ForeColor);

            foreach (var message in _messages)
            {
                e.Graphics.DrawString(message, _messagePanel.Font, brush, new PointF(0, y));
                y += (dy + _messageLineSpacing);
            }
        }

        public string DialogId
        {
            get => _dialogId;
            // The id can only be set while it is still empty, so only the first non-empty value
            // takes effect.
            set
            {
                if (String.IsNullOrEmpty(_dialogId))
                    _dialogId = value;
            }
        }


        /// <summary>
        /// Computes the line gap from the font family's design metrics scaled to Font.Size,
        /// flattens the messages into lines and sizes the panel to fit them; the messages must give
        /// at least one line, because the first line's measured height is used for every line.
        /// </summary>
        void InitializeMessages(string[] messages) {
            var messageFontFamily = _messagePanel.Font.FontFamily;
            var messageFontStyle = _messagePanel.Font.Style;

            var lineSpacingInFontFromDesign = messageFontFamily.GetLineSpacing(messageFontStyle);
            var cellAscent = messageFontFamily.GetCellAscent(messageFontStyle);
            var cellDescent = messageFontFamily.GetCellDescent(messageFontStyle);
            var designToks = messageFontFamily.GetEmHeight(messageFontStyle);

            // Design units are converted to font-size units. For example, with a size of 10, an em
            // height of 2048 and a line spacing of 2400, the result is 11.72.
            var linespacingInEm = _messagePanel.Font.Size * lineSpacingInFontFromDesign / designToks;

            var adjustedAscentDescentSumInEm = _messagePanel.Font.Size * (cellAscent + cellDescent) / designToks;
            var diffBetweenLineSpacingAndAscentDescentSum = linespacingInEm - adjustedAscentDescentSumInEm;

            // The gap is the font's external leading, which is line spacing minus ascent plus
            // descent. For example, 11.72 − 10.74 = 0.98. When the leading is zero, the full line
            // spacing is used as the gap instead.
            _messageLineSpacing = diffBetweenLineSpacingAndAscentDescentSum == 0
                ? linespacingInEm
                : diffBetweenLineSpacingAndAscentDescentSum;

            var messageList = new List<string>();

            foreach (var message in messages) {
                // Messages that contain '\n' become several lines, so a single message can span
                // several painted rows.
                if (message.Contains('\n')) {
                    var lines = message.Split('\n');
                    foreach (var line in lines) {
                        messageList.Add(line);
                    }
                }
                else {
                    messageList.Add(message);
                }
            }

            // Reading Handle forces the panel's window handle to be created, so that a Graphics
            // object can measure text before the form is shown.
            Graphics panelGraphics = Graphics.FromHwnd(_messagePanel.Handle);

            // Every line is assumed to be as tall as the first one. For example, 3 lines with a
            // height of 15 and a gap of 0.98 give 47.94, which is truncated to a panel height of
            // 47.
            _messagesHeight = (panelGraphics.MeasureString(messageList[0], _messagePanel.Font).Height
                               + _messageLineSpacing) * messageList.Count;

            _messages = messageList.ToArray();
            _messagePanel.Height = (int)_messagesHeight;
        }

        /// <summary>
        /// The Ok, Yes and No buttons set DialogResult, which is how callers read the answer from
        /// this constructor.
        /// </summary>
        public ReportDialogWithMessages(string title, string[] messages, string report, NotifyButtonSet buttonSet, bool withInfoCheckbox, string infoText, bool infoChecked, bool withButtonOnTop)
        {
            InitializeComponentEx(title, withButtonOnTop);
            InitializeMessages(messages);
            _textBox.Text = report;
            SetInfoCheckBox(withInfoCheckbox, infoText, infoChecked);
            SetInfoCheckBox2(false, "", false);
            _buttonStyle = ButtonStyle.Dynabar;
            SetButtons(buttonSet);
            LayoutMainControl(_mainPanel);
            if (_okButton != null)
                _okButton.Click += this._okButton_Click;
            if (_yesButton != null)
                _yesButton.Click += _yesButton_Click;
            if (_noButton != null)
                _noButton.Click += _noButton_Click;
        }

        /// <summary>
        /// acceptButton and cancelButton are 1-based button positions; a cancelButton of -1 removes
        /// the control box and any cancel button.
        /// </summary>
        public ReportDialogWithMessages(string title, string[] messages, string report, string[] buttonTexts, int countButtonInRow,
            int acceptButton, int cancelButton, bool withInfoCheckbox, string infoText, bool infoChecked, bool withInfoCheckbox2, string infoText2, bool infoChecked2, bool withButtonOnTop) {
            InitializeComponentEx(title, withButtonOnTop);
            InitializeMessages(messages);
            _textBox.Text = report;
            SetInfoCheckBox(withInfoCheckbox, infoText, infoChecked);
            SetInfoCheckBox2(withInfoCheckbox2, infoText2, infoChecked2);
            _buttonStyle = ButtonStyle.Dynabar;
            var counter = 0;
            var myButton = 0;

            // myButton is the 1-based position of the button just added, and counter counts the
            // buttons in the current row.
            foreach (var buttonText in buttonTexts) {
                var button = AddButton(buttonText);
                if (button != null)
                    button.Click += HandleButtonsClick;
                myButton++;
                counter++;
                // A new row starts after a full row only while at least two buttons remain. For 4
                // texts at 2 per row, this gives rows of 2 and 2. For 5 texts at 2 per row, it
                // gives 2 and then 3, because after the fourth button neither the row break nor
                // the reset of counter happens.
                if (counter == countButtonInRow && myButton != buttonTexts.Length - 1) {
                    if (myButton != buttonTexts.Length)
                        NewButtonRow();
                    counter = 0;
                }

                if (myButton == acceptButton)
                    SetAcceptButton(button);
                if (myButton == cancelButton) {
                    _cancelButton = button;
                    CancelButton = button;
                }
            }

            // With no cancel button, the dialog cannot be dismissed by the close box or Escape and
            // must be answered with one of the buttons.
            if (cancelButton == -1) {
                ControlBox = false;
                _cancelButton = null;
                CancelButton = null;
            }
            LayoutMainControl(_mainPanel);
        }

        /// <summary>
        /// The result is the sender's index in the button panel's Controls plus one, or 999 when
        /// the sender is the cancel button; a sender that is not found sets 999 and leaves the
        /// dialog open.
        /// </summary>
        private void HandleButtonsClick(object sender, EventArgs e) {
            var n = this.GetButtonPanel().Controls.Count;
            for (var i = 0; i < n; i++) {
                if (this.GetButtonPanel().Controls[i] == sender) {
                    _result = i + 1;
                    if (this.GetButtonPanel().Controls[i] == _cancelButton)
                        _result = 999;
                    Close();
                    return;
                }
            }
            _result = 999;
        }

        private void _yesButton_Click(object sender, EventArgs e) {
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void _okButton_Click(object sender, EventArgs e) {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void _noButton_Click(object sender, EventArgs e) {
            DialogResult = System.Windows.Forms.DialogResult.No;
        }

        private void _infoCheckbox_CheckedChanged(object sender, EventArgs e) {
            _infoChecked = _infoCheckBox.Checked;
        }

        private void _infoCheckbox2_CheckedChanged(object sender, EventArgs e) {
            _infoChecked2 = _infoCheckBox2.Checked;
        }

        private void _buttonOnTop_Click(object sender, EventArgs e) {
            if (DialogTopButtonPressed != null)
                DialogTopButtonPressed(this, e);
        }

        /// <summary>
        /// This notifies Strakon and then closes the form. The flag is cleared before Close so that
        /// the FormClosing handler does not call back a second time.
        /// </summary>
        private void HandleCancelCallback(object sender, EventArgs e) {
            StrakonInterfaces.Services.Strakon.SetNotifyDialogCancelled();
            _callbackByCancelNotYetCalled = false;
            this.Close();
        }

        /// <summary>
        /// Raises DialogCanceled for listeners when the dialog closes without the cancel callback.
        /// </summary>
        private void HandleCancelWithoutCallback(object sender, EventArgs e) {
            if (_progressBar != null)
                if (DialogCanceled != null)
                    DialogCanceled(this, e);
        }

        /// <summary>
        /// Key 27 is Escape. Without a cancel button but with a control box, Escape cancels the
        /// dialog directly; with a cancel button, it does so only when cancel callbacks are
        /// enabled, and then it also notifies Strakon.
        /// </summary>
        private void NotifyDialog_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == 27 && _cancelButton == null && ControlBox) {
                _result = 999;
                DialogResult = DialogResult.Cancel;
                e.Handled = true;
            }
            if (e.KeyChar == 27 && _cancelButton != null && ControlBox && _callbackByCancel) {
                _result = 999;
                DialogResult = DialogResult.Cancel;
                e.Handled = true;
                HandleCancelCallback(sender, e);
            }
        }

        /// <summary>
        /// A system close that has not yet been reported goes through the cancel callback; every
        /// other close only raises DialogCanceled.
        /// </summary>
        private void NotifyDialog_FormClosing(object sender, FormClosingEventArgs e) {
            if (_callbackByCancel && _callbackByCancelNotYetCalled)
                HandleCancelCallback(sender, e);
            else {
                HandleCancelWithoutCallback(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Always reports false for this dialog.
        /// </summary>
        public override Boolean FhsVisible() {
            return false;
        }

        /// <summary>
        /// Marks a close that comes from the system menu or the close box before the base class
        /// handles it, so that FormClosing can tell it apart from a close in code.
        /// </summary>
        protected override void WndProc(ref Message m) {
            if (m.Msg == WM_SYSCOMMAND && (int)m.WParam == SC_CLOSE)
                _callbackByCancelNotYetCalled = true;

            base.WndProc(ref m);
        }

        /// <summary>
        /// The icon is applied, but the button only becomes visible when the dialog was built with
        /// withButtonOnTop.
        /// </summary>
        public void SetButtonOnTop(string toolTip, IconId20X20 icon) {
            _buttonOnTop.Icon = icon;
            _buttonOnTop.Visible = _withButtonOnTop;
        }


        /// <summary>
        /// The stored flag and the control are set together, and the box is shown only when
        /// withInfoCheckbox is true.
        /// </summary>
        private void SetInfoCheckBox(bool withInfoCheckbox, string infoText, bool infoChecked) {
            _infoChecked = infoChecked;
            _withInfoCheckbox = withInfoCheckbox;
            _infoCheckBox.Text = infoText;
            _infoCheckBox.Checked = infoChecked;
            _infoCheckBox.Visible = true;
            if (!withInfoCheckbox)
                _infoCheckBox.Visible = false;
        }

        private void SetInfoCheckBox2(bool withInfoCheckbox, string infoText, bool infoChecked) {
            _infoChecked2 = infoChecked;
            _withInfoCheckbox2 = withInfoCheckbox;
            _infoCheckBox2.Text = infoText;
            _infoCheckBox2.Checked = infoChecked;
            _infoCheckBox2.Visible = true;
            if (!withInfoCheckbox)
                _infoCheckBox2.Visible = false;
        }

        /// <summary>
        /// The order of the AddButton calls sets the order of the buttons. In the enum names, the
        /// part after the underscore becomes the default button: for example, Yes_No makes No the
        /// default, and Ok_Cancel makes Cancel the default.
        /// </summary>
        private void SetButtons(NotifyButtonSet buttonSet) {
            switch (buttonSet) {
                // All button sets also allow the user to click 'X'.
                case NotifyButtonSet.Ok:
                    AddButtons(StandardButtonSets.Ok);
                    break;
                case NotifyButtonSet.Cancel:
                    AddButton(StandardButtons.Cancel);
                    SetAcceptButton(_cancelButton);
                    break;
                case NotifyButtonSet.OkCancel:
                    AddButtons(StandardButtonSets.OkCancel);
                    break;
                case NotifyButtonSet.Ok_Cancel:
                    AddButtons(StandardButtonSets.OkCancel);
                    SetAcceptButton(_cancelButton);
                    break;
                case NotifyButtonSet.YesNo:
                    _noButton = AddButton(Strings.No);
                    _yesButton = AddButton(Strings.Yes);
                    SetAcceptButton(_yesButton);
                    break;
                case NotifyButtonSet.Yes_No:
                    _noButton = AddButton(Strings.No);
                    _yesButton = AddButton(Strings.Yes);
                    SetAcceptButton(_noButton);
                    break;
                case NotifyButtonSet.YesCancel:
                    AddButton(StandardButtons.Cancel);
                    _yesButton = AddButton(Strings.Yes);
                    SetAcceptButton(_yesButton);
                    break;
                case NotifyButtonSet.Yes_Cancel:
                    AddButton(StandardButtons.Cancel);
                    _yesButton = AddButton(Strings.Yes);
                    SetAcceptButton(_cancelButton);
                    break;
                case NotifyButtonSet.YesNoCancel:
                    AddButton(StandardButtons.Cancel);
                    _noButton = AddButton(Strings.No);
                    _yesButton = AddButton(Strings.Yes);
                    SetAcceptButton(_yesButton);
                    break;
                case NotifyButtonSet.Yes_NoCancel:
                    AddButton(StandardButtons.Cancel);
                    _noButton = AddButton(Strings.No);
                    _yesButton = AddButton(Strings.Yes);
                    SetAcceptButton(_noButton);
                    break;
                case NotifyButtonSet.YesNo_Cancel:
                    AddButton(StandardButtons.Cancel);
                    _noButton = AddButton(Strings.No);
                    _yesButton = AddButton(Strings.Yes);
                    SetAcceptButton(_cancelButton);
                    break;
                // The progress bar, hidden by default, is shown only for this set.
                case NotifyButtonSet.ProgressBar_Cancel:
                    AddButton(StandardButtons.Cancel);
                    _progressBar.Visible = true;
                    SetAcceptButton(_cancelButton);
                    break;
            }
        }

        /// <summary>
        /// Disposes the designer components before the base dialog's own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The main panel stacks its rows as follows: row 0 holds the top button, row 1 the
        /// messages, row 2 the report, rows 3 and 4 the check boxes, and row 5 the progress bar.
        /// </summary>
        private void InitializeComponent() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportDialogWithMessages));
            _mainPanel = new System.Windows.Forms.TableLayoutPanel();
            _textBox = new System.Windows.Forms.RichTextBox();
            _buttonOnTop = new IconButtonLarge();
            _infoCheckBox = new System.Windows.Forms.CheckBox();
            _infoCheckBox2 = new System.Windows.Forms.CheckBox();
            _progressBar = new System.Windows.Forms.ProgressBar();
            _messagePanel = new System.Windows.Forms.Panel();
            _mainPanel.SuspendLayout();
            SuspendLayout();
            // 
            // _mainPanel
            // 
            resources.ApplyResources(_mainPanel, "_mainPanel");
            _mainPanel.Controls.Add(_textBox, 0, 2);
            _mainPanel.Controls.Add(_buttonOnTop, 0, 0);
            _mainPanel.Controls.Add(_infoCheckBox, 0, 3);
            _mainPanel.Controls.Add(_infoCheckBox2, 0, 4);
            _mainPanel.Controls.Add(_progressBar, 0, 5);
            _mainPanel.Controls.Add(_messagePanel, 0, 1);
            _mainPanel.Name = "_mainPanel";
            // 
            // _textBox
            // 
            resources.ApplyResources(_textBox, "_textBox");
            _textBox.BackColor = System.Drawing.SystemColors.Window;
            _textBox.Name = "_textBox";
            _textBox.ReadOnly = true;
            // 
            // _buttonOnTop
            // 
            resources.ApplyResources(_buttonOnTop, "_buttonOnTop");
            _buttonOnTop.Icon = (IconId20X20)839;
            _buttonOnTop.Marked = false;
            _buttonOnTop.Name = "_buttonOnTop";
            _buttonOnTop.UseVisualStyleBackColor = true;
            _buttonOnTop.Click += _buttonOnTop_Click;
            // 
            // _infoCheckBox
            // 
            resources.ApplyResources(_infoCheckBox, "_infoCheckBox");
            _infoCheckBox.Name = "_infoCheckBox";
            _infoCheckBox.UseVisualStyleBackColor = true;
            // 
            // _infoCheckBox2
            // 
            resources.ApplyResources(_infoCheckBox2, "_infoCheckBox2");
            _infoCheckBox2.Name = "_infoCheckBox2";
            _infoCheckBox2.UseVisualStyleBackColor = true;
            // 
            // _progressBar
            // 
            resources.ApplyResources(_progressBar, "_progressBar");
            _progressBar.Name = "_progressBar";
            // 
            // _messagePanel
            // 
            resources.ApplyResources(_messagePanel, "_messagePanel");
            _messagePanel.Name = "_messagePanel";
            // 
            // ReportDialogWithMessages
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_mainPanel);
            DoActivation = false;
            Name = "ReportDialogWithMessages";
            KeyPress += NotifyDialog_KeyPress;
            Controls.SetChildIndex(_mainPanel, 0);
            _mainPanel.ResumeLayout(false);
            _mainPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
