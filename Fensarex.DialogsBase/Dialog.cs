/*
 * Gives every dialog a bottom button bar and remembers its window bounds between runs. The
 * constructor builds a right-to-left flow panel docked at the bottom that holds a hidden logo.
 * Assigning ButtonSet clears that panel through RemoveButtons and refills it through AddButtons,
 * which creates each button with AddButton and records the OK and cancel buttons for Enter, Esc
 * and freehand gestures. LayoutMainControl docks the content above the bar and sizes the window to
 * it. OnLoad registers the dialog, rereads its settings and restores position and size.
 * OnFormClosed unregisters it, saves and writes the settings, and then resets the host locale.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Fensarex.StrakonUtil;
using Fensarex.Util;
using static Fensarex.StrakonInterfaces.Services;
using Button = Fensarex.DialogsBase.Controls.Button;

namespace Fensarex.DialogsBase
{
    /// <summary>
    /// Base form of every dialog: a main control laid out above a bar of standard buttons, with a
    /// logo left of the buttons. Settings are loaded under DialogId when the dialog loads and
    /// saved when it closes; without an id the type name is used.
    /// </summary>
    public class Dialog : Form, IFhsEventTarget
    {
        /// <summary>
        /// Button sets; several names stand for the same set.
        /// </summary>
        public enum StandardButtonSets
        {
            /// <summary>
            /// AddButtons has no case for this value, so it adds no buttons, and the OkCancel style
            /// does not replace it.
            /// </summary>
            None,
            Ok,
            // 2 is the Ok/Cancel set (the designer of PropertiesDefinitionDialog sets it by number).
            OkCancel,
            Cancel,
            OkCancelHelp,
            OkHelp,
            OkAbort,
            OkClose,
            SaveCancel,
            YesNo,
            OkCancelReset,
            /// <summary>
            /// The aliases below have the same numeric value as their target, so AddButtons handles
            /// them exactly like it.
            /// </summary>
            Standard = OkCancel,
            OK = Ok,
            OKOnly = Ok,
            OKCancel = OkCancel,
            OK_Cancel = OkCancel,
            Ok_Cancel = OkCancel,
            OK_CANCEL = OkCancel,
            Cancel_OK = OkCancel,
            CancelOk = OkCancel,
            CancelOkButtonSet = OkCancel,
            OKCancelReset = OkCancelReset,
        }

        /// <summary>
        /// Reset has no case of its own in AddButton and falls to the default branch.
        /// </summary>
        public enum StandardButtons
        {
            Ok,
            Cancel,
            Help,
            Abort,
            Close,
            Save,
            Reset,
            OK = Ok,
            cmdOk = Ok,
            cmdCancel = Cancel,
        }

        /// <summary>
        /// Within this class only Large, which makes buttons bigger, and OkCancel, which forces the
        /// OK/Cancel set in AddButtons, change behaviour.
        /// </summary>
        public enum ButtonStyle
        {
            Small,
            Large,
            Vertical,
            Dynabar,
            Ribbon,
            OkCancel,
            OKCancel = OkCancel,
            OnlyOkAndCancel = OkCancel,
            OKOnly,
        }

        /// <summary>
        /// Shared by every dialog in the process: a dialog is added in OnLoad and removed in
        /// OnFormClosed, so the order is the order of loading.
        /// </summary>
        private static readonly List<Dialog> _activeDialogs = new List<Dialog>();

        /// <summary>
        /// Set by AddButton for Ok/Save and Cancel/Close and by the YesNo set, read by the gesture
        /// handlers, and cleared by RemoveButtons.
        /// </summary>
        protected Button _okButton;
        protected Button _cancelButton;
        protected Control _mainPanel;
        protected string _dialogId;
        /// <summary>
        /// Stays null until ReadSettings runs; OnFormClosed saves only when it is set.
        /// </summary>
        protected Settings _settings;
        protected WindowStyle _windowStyle = WindowStyle.NormalWindow;
        protected ButtonStyle _buttonStyle = ButtonStyle.Small;

        /// <summary>
        /// The logo is added here first and RemoveButtons never removes it, so Controls always
        /// holds at least one child.
        /// </summary>
        private readonly FlowLayoutPanel _buttonPanel;
        private readonly PictureBox _logoPictureBox;
        protected ToolTip _toolTip = new ToolTip();
        private StandardButtonSets _buttonSet = StandardButtonSets.None;
        /// <summary>
        /// Besides the logo's visibility, this keeps the button bar shown even when it holds no
        /// buttons.
        /// </summary>
        private bool _showLogo = true;

        public Dialog()
        {
            StartPosition = FormStartPosition.CenterParent;
            KeyPreview = true;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            DoActivation = true;

            _buttonPanel = new FlowLayoutPanel();
            // With RightToLeft the first child is placed at the right edge, so buttons added
            // earlier sit further right.
            _buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            _buttonPanel.WrapContents = false;
            _buttonPanel.Dock = DockStyle.Bottom;
            _buttonPanel.Height = 40;
            _buttonPanel.Padding = new Padding(StyleGuide.NormalWindow.Padding.Left, 4, StyleGuide.NormalWindow.Padding.Right, 4);

            _logoPictureBox = new PictureBox();
            _logoPictureBox.Size = new Size(32, 32);
            _logoPictureBox.Image = new Bitmap(32, 32);
            _logoPictureBox.Dock = DockStyle.Left;
            _buttonPanel.Controls.Add(_logoPictureBox);
            // OnLoad sets the real visibility from ShowLogo.
            _logoPictureBox.Visible = false;

            Controls.Add(_buttonPanel);
        }

        /// <summary>
        /// The open dialogs, oldest first.
        /// </summary>
        public static IEnumerable<Dialog> ActiveDialogs
        {
            // A copy, so callers can enumerate it while dialogs open or close.
            get { return _activeDialogs.ToArray(); }
        }

        /// <summary>
        /// Puts the C runtime of the host back to the "C" locale after a dialog ran.
        /// </summary>
        public static void ResetLocale()
        {
            // Without the host service the call is skipped.
            if (Strakon != null)
                Strakon.ResetLocale();
        }

        public string DialogId
        {
            get { return _dialogId; }
            set { _dialogId = value; }
        }

        public WindowStyle WindowStyle
        {
            get { return _windowStyle; }
            set { _windowStyle = value; }
        }

        public bool ShowLogo
        {
            get { return _showLogo; }
            set { _showLogo = value; }
        }

        /// <summary>
        /// Whether the dialog takes the focus when it is shown.
        /// </summary>
        public bool DoActivation { get; set; }

        /// <summary>
        /// The control that gets the focus when the dialog is shown.
        /// </summary>
        public Control AutoFocusControl { get; set; }

        /// <summary>
        /// Names of modeless host windows that stay usable while this dialog is open.
        /// </summary>
        public string[] ModelessActives { get; set; }

        /// <summary>
        /// Whether freehand gestures over the dialog confirm or cancel it.
        /// </summary>
        public bool FhsEnabled { get; set; }

        public StandardButtonSets ButtonSet
        {
            get { return _buttonSet; }
            // Every assignment removes and disposes all buttons and adds the set again, even when
            // the value is unchanged; None just clears the bar.
            set
            {
                _buttonSet = value;
                RemoveButtons();
                AddButtons(value);
            }
        }

        protected override bool ShowWithoutActivation
        {
            // WinForms reads this when the window is first shown, so DoActivation must be set
            // before Show.
            get { return !DoActivation; }
        }

        public virtual bool FhsVisible()
        {
            return FhsEnabled;
        }

        /// <summary>
        /// Does nothing when no OK, Save or Yes button was added.
        /// </summary>
        void IFhsEventTarget.PerformOk()
        {
            if (_okButton != null)
                _okButton.PerformClick();
        }

        void IFhsEventTarget.PerformCancel()
        {
            // Falls back to closing the form, so a cancel gesture dismisses the dialog even
            // without a cancel button.
            if (_cancelButton != null)
                _cancelButton.PerformClick();
            else
                Close();
        }

        public FlowLayoutPanel GetButtonPanel()
        {
            return _buttonPanel;
        }

        public PictureBox GetLogoPictureBox()
        {
            return _logoPictureBox;
        }

        public int GetButtonWidth()
        {
            // Matches the widths of GetButtonSize.
            return _buttonStyle == ButtonStyle.Large ? 85 : 75;
        }

        private Size GetButtonSize()
        {
            return _buttonStyle == ButtonStyle.Large ? new Size(85, 30) : new Size(75, 23);
        }

        /// <summary>
        /// Buttons are added from the right to the left.
        /// </summary>
        public Button AddButton(string text)
        {
            var button = new Button();
            button.Text = text;
            button.Size = GetButtonSize();
            // Half the horizontal gap on each side puts the full gap between neighbours: a gap of
            // 10 gives 5 plus 5; for an odd gap the integer division loses one pixel.
            button.Margin = new Padding(StyleGuide.ButtonBar.ButtonGap.Horizontal / 2, 3, StyleGuide.ButtonBar.ButtonGap.Horizontal / 2, 3);
            _buttonPanel.Controls.Add(button);
            // The logo stays the leftmost control.
            _buttonPanel.Controls.SetChildIndex(_logoPictureBox, _buttonPanel.Controls.Count - 1);
            return button;
        }

        public Button AddButton(StandardButtons kind)
        {
            Button button;
            switch (kind)
            {
                // AcceptButton lets Enter click this button; Save below does the same with the OK
                // result.
                case StandardButtons.Ok:
                    button = AddButton(Strings.Ok);
                    button.DialogResult = DialogResult.OK;
                    _okButton = button;
                    AcceptButton = button;
                    break;
                // CancelButton lets Esc click this button; Close below is treated the same way.
                case StandardButtons.Cancel:
                    button = AddButton(Strings.Cancel);
                    button.DialogResult = DialogResult.Cancel;
                    _cancelButton = button;
                    CancelButton = button;
                    break;
                case StandardButtons.Abort:
                    button = AddButton("Abort");
                    button.DialogResult = DialogResult.Abort;
                    break;
                case StandardButtons.Close:
                    button = AddButton("Close");
                    button.DialogResult = DialogResult.Cancel;
                    _cancelButton = button;
                    CancelButton = button;
                    break;
                case StandardButtons.Save:
                    button = AddButton("Save");
                    button.DialogResult = DialogResult.OK;
                    _okButton = button;
                    AcceptButton = button;
                    break;
                case StandardButtons.Help:
                    button = AddButton("?");
                    // The Help button has no DialogResult, so it leaves the dialog open and only
                    // raises HelpRequested.
                    button.Click += (s, e) => OnHelpRequested(new HelpEventArgs(Point.Empty));
                    break;
                // Reset ends up here: it gets its enum name as text and DialogResult.Retry.
                default:
                    button = AddButton(kind.ToString());
                    button.DialogResult = DialogResult.Retry;
                    break;
            }
            return button;
        }

        public void AddButtons(StandardButtonSets buttonSet)
        {
            // This style always shows OK and Cancel, whatever set the dialog names.
            if (_buttonStyle == ButtonStyle.OkCancel && buttonSet != StandardButtonSets.None)
                buttonSet = StandardButtonSets.OkCancel;
            // Each case adds the rightmost button first. OkCancel adds Cancel and then Ok, so Ok
            // appears left of Cancel; OkCancelHelp places Help at the far right.
            switch (buttonSet)
            {
                case StandardButtonSets.Ok:
                    AddButton(StandardButtons.Ok);
                    break;
                case StandardButtonSets.Cancel:
                    AddButton(StandardButtons.Cancel);
                    break;
                case StandardButtonSets.OkCancel:
                    AddButton(StandardButtons.Cancel);
                    AddButton(StandardButtons.Ok);
                    break;
                case StandardButtonSets.OkCancelHelp:
                    AddButton(StandardButtons.Help);
                    AddButton(StandardButtons.Cancel);
                    AddButton(StandardButtons.Ok);
                    break;
                case StandardButtonSets.OkHelp:
                    AddButton(StandardButtons.Help);
                    AddButton(StandardButtons.Ok);
                    break;
                case StandardButtonSets.OkAbort:
                    AddButton(StandardButtons.Abort);
                    AddButton(StandardButtons.Ok);
                    break;
                case StandardButtonSets.OkClose:
                    AddButton(StandardButtons.Close);
                    AddButton(StandardButtons.Ok);
                    break;
                case StandardButtonSets.SaveCancel:
                    AddButton(StandardButtons.Cancel);
                    AddButton(StandardButtons.Save);
                    break;
                case StandardButtonSets.YesNo:
                    // Only AcceptButton is assigned here, so Enter picks Yes, while a cancel
                    // gesture clicks No through _cancelButton.
                    _cancelButton = AddButton(Strings.No);
                    _cancelButton.DialogResult = DialogResult.No;
                    _okButton = AddButton(Strings.Yes);
                    _okButton.DialogResult = DialogResult.Yes;
                    AcceptButton = _okButton;
                    break;
                case StandardButtonSets.OkCancelReset:
                    AddButton(StandardButtons.Reset);
                    AddButton(StandardButtons.Cancel);
                    AddButton(StandardButtons.Ok);
                    break;
            }
        }

        private void RemoveButtons()
        {
            // The array is a snapshot, because removing controls from the live collection while
            // enumerating it would change that collection.
            foreach (Control control in _buttonPanel.Controls.Cast<Control>().ToArray())
            {
                if (control != _logoPictureBox)
                {
                    _buttonPanel.Controls.Remove(control);
                    control.Dispose();
                }
            }
            // Clearing these keeps Enter, Esc and gestures from reaching buttons that were just
            // disposed.
            _okButton = null;
            _cancelButton = null;
            AcceptButton = null;
            CancelButton = null;
        }

        public int GetButtonPanelHeight()
        {
            return ShowsButtonBar ? _buttonPanel.Height : 0;
        }

        /// <summary>
        /// Whether the button bar shows: the panel's Visible reads false until the form is shown.
        /// </summary>
        private bool ShowsButtonBar => _buttonPanel.Controls.Count > 1 || _showLogo;

        /// <summary>
        /// Buttons added after this call go into a new row above the previous ones.
        /// </summary>
        public void NewButtonRow()
        {
            // Controls always contains at least the logo, so the index is never negative.
            _buttonPanel.SetFlowBreak(_buttonPanel.Controls[_buttonPanel.Controls.Count - 1], true);
            _buttonPanel.WrapContents = true;
            // Makes room for one more row: with small buttons the bar grows by 23 plus 6, from 40
            // to 69.
            _buttonPanel.Height += GetButtonSize().Height + 6;
        }

        public void SetAcceptButton(Button button)
        {
            AcceptButton = button;
            // Also moves the focus to the button, so it is the active control when the dialog
            // shows.
            if (button != null)
                ActiveControl = button;
        }

        public void SetToolTip(Control control, string text)
        {
            _toolTip.SetToolTip(control, text);
        }

        /// <summary>
        /// Puts the control above the button bar and sizes the dialog to it: the control's size,
        /// at least its minimum size, plus the window padding and the button bar.
        /// </summary>
        protected void LayoutMainControl(Control control)
        {
            _mainPanel = control;
            Edging padding = StyleGuide.GetPadding(_windowStyle);
            Size size = control.Size;
            // A control of 300 by 200 with a minimum of 350 by 150 gives a size of 350 by 200.
            size.Width = Math.Max(size.Width, control.MinimumSize.Width);
            size.Height = Math.Max(size.Height, control.MinimumSize.Height);

            SuspendLayout();
            // Skips the add when the control is already a child, which avoids a second Controls
            // entry.
            if (control.Parent != this)
                Controls.Add(control);
            control.Dock = DockStyle.Fill;
            // Docking is processed from the back of the z-order, so bringing the control to the
            // front makes it fill only what the bottom-docked button bar leaves.
            control.BringToFront();
            // The bottom padding is zero because the button bar or padding.Bottom takes the space
            // below.
            Padding = new Padding(padding.Left, padding.Top, padding.Right, 0);
            _buttonPanel.Visible = ShowsButtonBar;
            int buttonBarHeight = ShowsButtonBar ? _buttonPanel.Height : padding.Bottom;
            // With padding 10 on every side and a 40 high bar, a 350 by 200 control gives a client
            // size of 370 by 250; without the bar the height is 200 plus 10 plus 10.
            ClientSize = new Size(size.Width + padding.Left + padding.Right, size.Height + padding.Top + buttonBarHeight);
            if (control.MinimumSize != Size.Empty)
                MinimumSize = new Size(Width - size.Width + control.MinimumSize.Width, Height - size.Height + control.MinimumSize.Height);
            ResumeLayout(true);
        }

        protected virtual void HandleOkButtonClick(object sender, EventArgs e)
        {
            // Setting the result before Close makes ShowDialog return OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Runs after the settings are loaded, for dialogs that size themselves to their content.
        /// </summary>
        protected virtual void ChangeDialogDimensions()
        {
        }

        protected virtual void LoadSettings(Settings settings)
        {
            // Overrides that call base keep the restored bounds.
            LoadPositionAndSizeOfDialog(settings);
        }

        protected virtual void SaveSettings(Settings settings)
        {
            // Bounds are stored only in the normal state, so a maximized or minimized window does
            // not overwrite the last normal bounds.
            if (WindowState == FormWindowState.Normal)
            {
                settings.SetInt("Left", Left);
                settings.SetInt("Top", Top);
                settings.SetInt("Width", Width);
                settings.SetInt("Height", Height);
            }
        }

        /// <summary>
        /// Reads the settings stored under the dialog id; again from the file when reload is set.
        /// </summary>
        protected void ReadSettings(bool reload)
        {
            if (_settings == null || reload)
                _settings = Fensarex.Util.Settings.Load(string.IsNullOrEmpty(_dialogId) ? GetType().Name : _dialogId);
        }

        /// <summary>
        /// Writes the dialog's settings to their file.
        /// </summary>
        protected void WriteSettings()
        {
            if (_settings != null)
                _settings.Write();
        }

        /// <summary>
        /// Adds to the title the host's path of the file under the current synonym of the entry, and the suffix.
        /// </summary>
        protected void UpdateTitleByPathAlias(string entryName, string fileName, string suffix)
        {
            // When no path is found the file name stands alone: an empty path, file "a.txt" and
            // suffix " *" append " - a.txt *".
            string path = Strakon.GetSystemPathFromSynonym(entryName, Strakon.GetSystemSynonym(entryName)) ?? string.Empty;
            Text = Text + " - " + System.IO.Path.Combine(path, fileName) + suffix;
        }

        /// <summary>
        /// A stored position puts the dialog there; a stored size is used by resizable dialogs
        /// only.
        /// </summary>
        protected void LoadPositionAndSizeOfDialog(Settings settings)
        {
            int left = settings.GetInt("Left", int.MinValue);
            int top = settings.GetInt("Top", int.MinValue);
            // int.MinValue marks a missing value; both coordinates must be stored before the
            // dialog leaves CenterParent for the stored spot.
            if (left != int.MinValue && top != int.MinValue)
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point(left, top);
            }
            // Dialogs with a fixed border keep the size their layout gave them.
            if (FormBorderStyle == FormBorderStyle.Sizable || FormBorderStyle == FormBorderStyle.SizableToolWindow)
            {
                int width = settings.GetInt("Width", Width);
                int height = settings.GetInt("Height", Height);
                // A stored size below the current MinimumSize is raised to it.
                Size = new Size(Math.Max(width, MinimumSize.Width), Math.Max(height, MinimumSize.Height));
            }
            CheckVisibilityOfDialog();
        }

        /// <summary>
        /// Moves the dialog back onto the screen it mostly lies on when it sticks out of it.
        /// </summary>
        protected void CheckVisibilityOfDialog()
        {
            Rectangle area = Screen.GetWorkingArea(Bounds);
            // Keeps the window within the working area, with the left and top edges taking
            // priority: area 0 to 1920, Left 1800 and Width 400 give 1520; a window wider than the
            // area is put at area.Left.
            int left = Math.Max(area.Left, Math.Min(Left, area.Right - Width));
            int top = Math.Max(area.Top, Math.Min(Top, area.Bottom - Height));
            if (left != Left || top != Top)
                Location = new Point(left, top);
        }

        protected virtual void OnNotifyMessage(Message m)
        {
        }

        protected override void WndProc(ref Message m)
        {
            // Overrides see every message before the default handling; m is a copy, so changes to
            // it have no effect.
            OnNotifyMessage(m);
            base.WndProc(ref m);
        }

        protected override void OnLoad(EventArgs e)
        {
            _activeDialogs.Add(this);
            _logoPictureBox.Visible = _showLogo;
            if (!DesignMode)
            {
                // reload is true, so each load reads the file anew and picks up what an earlier
                // dialog with the same key wrote.
                ReadSettings(true);
                LoadSettings(_settings);
                if (FhsEnabled)
                    new FhsHandler(this);
            }
            base.OnLoad(e);
            // Runs after base.OnLoad, so handlers of the Load event have already run as well.
            ChangeDialogDimensions();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // CanFocus is false for a hidden or disabled control, so such a control does not get
            // the focus.
            if (AutoFocusControl != null && AutoFocusControl.CanFocus)
                AutoFocusControl.Focus();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _activeDialogs.Remove(this);
            // Nothing is saved in design mode, and nothing is saved when no settings were read.
            if (_settings != null && !DesignMode)
            {
                SaveSettings(_settings);
                WriteSettings();
            }
            base.OnFormClosed(e);
            // Runs after base.OnFormClosed, so FormClosed handlers still run under the current
            // locale.
            ResetLocale();
        }
    }
}
