/*
 * A notification window built on Dialog that shows lines of text, a standard or custom set of
 * buttons, up to two optional checkboxes and an optional top toolbar button. The constructors fill
 * fields and add buttons, and the ChangeDialogDimensions override builds one label per text line,
 * places the checkboxes and sizes the window around a center point saved by SaveSettings. Modal
 * callers read the result from DialogResult for standard sets, or from _result (the 1-based button
 * index, or 999 for cancel) for custom buttons. Modeless wait dialogs go through the static stack,
 * and in cancel-callback mode WndProc, FormClosing and the cancel button cooperate so
 * Strakon.SetNotifyDialogCancelled is reported once per user cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.DialogsBase.Controls;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Fensarex.Util;
using Button = Fensarex.DialogsBase.Controls.Button;
using Label = System.Windows.Forms.Label;

namespace Fensarex.DialogsBase
{
	public partial class NotifyDialog : Dialog
	{
		/// <summary>
		/// Shared by all instances: ShowNotifyWait pushes, UpdateNotifyWait changes only the top
		/// dialog, and CloseNotifyWait pops and closes the top one, so wait dialogs must be closed
		/// in reverse order of opening.
		/// </summary>
		static Stack<NotifyDialog> _dlgStack = new Stack<NotifyDialog>();
		bool _infoChecked = false;
		bool _infoChecked2 = false;
		bool _withInfoCheckbox = false;
		bool _withInfoCheckbox2 = false;
		bool _withButtonOnTop = false;
		/// <summary>
		/// Only ShowNotifyWait with cancelCallback sets this; it enables the Escape and close-box
		/// paths that report cancellation.
		/// </summary>
		bool _callbackByCancel = false;
		/// <summary>
		/// Set by WndProc when the system Close command arrives and cleared by HandleCancelCallback
		/// and CloseNotifyWait, so FormClosing reports a cancel only for a user close that has not
		/// been reported yet.
		/// </summary>
		bool _callbackByCancelNotYetCalled = false;	// callback during WndProc method for cancel form

		/// <summary>
		/// Screen center loaded by LoadSettings; ChangeDialogDimensions places the window so its
		/// middle lands here.
		/// </summary>
		int _centerX;
		int _centerY;

		/// <summary>
		/// 1-based index of the clicked custom button, 999 for cancel, 0 while nothing was clicked;
		/// ShowNotifyDialogMyButtons turns 0 into 999.
		/// </summary>
		int _result = 0;
		Button _yesButton = null;
		Button _noButton = null;
		string[] _messages;

		ProgressBar _progressBar = null;

		public event EventHandler NotifyDialogCanceled;
		public event EventHandler NotifyDialogTopButtonPressed;
		/// <summary>
		/// Win32 values: WM_SYSCOMMAND with SC_CLOSE is what the title-bar close box and the system
		/// menu Close send.
		/// </summary>
		public const int SC_CLOSE = 0xF060;
		public const int WM_SYSCOMMAND = 0x0112;

		/// <summary>
		/// Both checkboxes start hidden here and are re-set by the constructors afterwards. With
		/// the top button the window style switches to Main; otherwise the button is hidden.
		/// </summary>
		private void InitializeComponentEx(string caption, bool withButtonOnTop)
		{
			InitializeComponent();
			SetInfoCheckBox(false, " ", false);
			SetInfoCheckBox2(false, " ", false);

			_withButtonOnTop = withButtonOnTop;
			if (_withButtonOnTop)
			{
				_windowStyle = WindowStyle.Main;
			}
			else
			{
				_buttonOnTop.Visible = false;
			}

			Text = caption;
			ShowLogo = false;
		}
		/// <summary>
		/// Wait-dialog form: no buttons and no control box, so the user cannot close it and only
		/// code (CloseNotifyWait) does.
		/// </summary>
		public NotifyDialog(String caption, string[] messages)
		{
			_messages = messages;
			InitializeComponentEx(caption, false);
			_windowStyle = WindowStyle.Dialog;
			ControlBox = false;
			LayoutMainControl(_textPanel);
		}
		public NotifyDialog(String caption, string[] messages, NotifyButtonSet buttonSet)
			: this(caption, messages, buttonSet, false, "", false, false)
		{
		}
		public NotifyDialog(String caption, string[] messages, NotifyButtonSet buttonSet, bool withInfoCheckbox, string infoText, bool infoChecked)
			: this(caption, messages, buttonSet, withInfoCheckbox, infoText, infoChecked, false)
		{
		}
		/// <summary>
		/// Buttons come from a predefined set; their click handlers only set DialogResult, which
		/// ShowNotifyDialog or ShowNotifyDialogStrakon translate afterwards.
		/// </summary>
		public NotifyDialog(String caption, string[] messages, NotifyButtonSet buttonSet, bool withInfoCheckbox, string infoText, bool infoChecked, bool withButtonOnTop)
		{
			_messages = messages;

			InitializeComponentEx(caption, withButtonOnTop);
			SetInfoCheckBox(withInfoCheckbox, infoText, infoChecked);
			SetInfoCheckBox2(false, "", false);

			_buttonStyle = ButtonStyle.Small;
			SetButtons(buttonSet);
			LayoutMainControl(_textPanel);

			// Each handler is attached only when the chosen set created that button, since most
			// sets lack one or more of them.
			if (_okButton != null)
				_okButton.Click += new EventHandler(_okButton_Click);

			if (_yesButton != null)
				_yesButton.Click += new EventHandler(_yesButton_Click);

			if (_noButton != null)
				_noButton.Click += new EventHandler(_noButton_Click);
		}

		public NotifyDialog(String caption, string[] messages, string[] buttonTexts,
				int countButtonInRow,
				int acceptButton,	// 1 based -1 for OK button
				int cancelButton,	// 1 based -1 for OK button
				bool withInfoCheckbox, string infoText, bool infoChecked)
			: this(caption, messages, buttonTexts, countButtonInRow, acceptButton, cancelButton, withInfoCheckbox, infoText, infoChecked, false, "", false, false)
		{ }
		public NotifyDialog(String caption, string[] messages, string[] buttonTexts,
				int countButtonInRow,
				int acceptButton,	// 1 based -1 for OK button
				int cancelButton,	// 1 based -1 for OK button
				bool withInfoCheckbox, string infoText, bool infoChecked,
				bool withInfoCheckbox2, string infoText2, bool infoChecked2)
			: this(caption, messages, buttonTexts, countButtonInRow, acceptButton, cancelButton, withInfoCheckbox, infoText, infoChecked, withInfoCheckbox2, infoText2, infoChecked2, false)
		{ }
		public NotifyDialog(String caption, string[] messages, string[] buttonTexts,
				int countButtonInRow,
				int acceptButton,	// 1 based -1 for OK button
				int cancelButton,	// 1 based -1 for OK button
				bool withInfoCheckbox, string infoText, bool infoChecked,
				bool withButtonOnTop)
			: this(caption, messages, buttonTexts, countButtonInRow, acceptButton, cancelButton, withInfoCheckbox, infoText, infoChecked, false, "", false, withButtonOnTop)
		{ }
		/// <summary>
		/// Custom-button form: each button reports its position through HandleButtonsClick, and
		/// results are read with ShowNotifyDialogMyButtons.
		/// </summary>
		public NotifyDialog(String caption, string[] messages, string[] buttonTexts,
				int countButtonInRow,
				int acceptButton,	// 1 based -1 for OK button
				int cancelButton,	// 1 based -1 for OK button
				bool withInfoCheckbox, string infoText, bool infoChecked,
				bool withInfoCheckbox2, string infoText2, bool infoChecked2,
				bool withButtonOnTop)
		{
			_messages = messages;
			InitializeComponentEx(caption, withButtonOnTop);
			SetInfoCheckBox(withInfoCheckbox, infoText, infoChecked);
			SetInfoCheckBox2(withInfoCheckbox2, infoText2, infoChecked2);
			_buttonStyle = ButtonStyle.Small;

			// nextLine counts buttons in the current row; counter is the 1-based number of the
			// button just added once incremented.
			int nextLine = 0;
			int counter = 0;
			foreach (string buttonText in buttonTexts)
			{
				Button button = AddButton(buttonText);
				if (button != null)
				{
					button.Click += new EventHandler(HandleButtonsClick);
				}
				counter++;
				nextLine++;
				// A row break is skipped when the row fills at the second-to-last button, so the
				// last button joins that row; e.g. five buttons, two per row, give rows of 2 and
				// 3, while four buttons give rows of 2 and 2.
				if (nextLine == countButtonInRow && counter != buttonTexts.Length-1)
				{
					if (counter != buttonTexts.Length) NewButtonRow();
					nextLine = 0;
				}
				// Accept and cancel indices are compared with the 1-based counter, so -1 matches
				// no button.
				if (counter == acceptButton) SetAcceptButton(button);
				if (counter == cancelButton) { _cancelButton = button; CancelButton = button; }
			}
			// Without a cancel button the control box is removed too, so the dialog can only end
			// through one of its buttons.
			if (cancelButton == -1)
			{
				ControlBox = false;
				_cancelButton = null; CancelButton = null;
			}
			LayoutMainControl(_textPanel);
		}

		/// <summary>
		/// The result is the sender's position among the button panel's controls plus one, and the
		/// designated cancel button always yields 999 instead.
		/// </summary>
		private void HandleButtonsClick(object sender, EventArgs e)
		{
			int count = GetButtonPanel().Controls.Count;
			for (int i = 0; i < count; i++)
			{
				if (GetButtonPanel().Controls[i] == sender)
				{
					_result = i + 1;
					if (GetButtonPanel().Controls[i] == _cancelButton) _result = 999;
					Close();
					return;
				}
			}
			// Reached only when the sender is not in the panel; the dialog then stays open.
			_result = 999;
		}

		void _yesButton_Click(object sender, EventArgs e)
		{
			// Setting DialogResult on a modally shown form closes it; ShowNotifyDialog maps OK to
			// Ok.
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		void _okButton_Click(object sender, EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		void _noButton_Click(object sender, EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.No;
		}

		void _infoCheckbox_CheckedChanged(object sender, EventArgs e)
		{
			// Mirrors the checkbox into a field so the Show methods can read the state after the
			// window is closed.
			_infoChecked = _infoCheckbox.Checked;
		}

		void _infoCheckbox2_CheckedChanged(object sender, EventArgs e)
		{
			_infoChecked2 = _infoCheckbox2.Checked;
		}

		/// <summary>
		/// Raises NotifyDialogTopButtonPressed only when something is subscribed; the dialog stays
		/// open.
		/// </summary>
		void _buttonOnTop_Click(object sender, EventArgs e)
		{
			if (NotifyDialogTopButtonPressed != null)
				NotifyDialogTopButtonPressed(this, e);

		}

		/// <summary>
		/// Clearing the flag before Close matters: Close raises FormClosing, which would otherwise
		/// call this method a second time.
		/// </summary>
		void HandleCancelCallback(object sender, EventArgs e)
		{
			Strakon.SetNotifyDialogCancelled();
			_callbackByCancelNotYetCalled = false;
			Close();
		}
		/// <summary>
		/// Raises NotifyDialogCanceled only on progress-bar dialogs; reached from their cancel
		/// button and from every FormClosing outside the cancel-callback path.
		/// </summary>
		void HandleCancelWithoutCallback(object sender, EventArgs e)
		{
			if(_progressBar != null && NotifyDialogCanceled != null)
				NotifyDialogCanceled(this, e);
		}

		void NotifyDialog_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Escape is handled in two cases only: with no cancel button but a close box it ends
			// quietly as Cancel, and in cancel-callback mode it also reports the cancellation;
			// other dialogs ignore Escape here.
			if (e.KeyChar == (char)(Int32)System.Windows.Forms.Keys.Escape)
			{
				if (_cancelButton == null && ControlBox)
				{
					// no cancel button but close button available. Be silent.
					_result = 999;
					DialogResult = System.Windows.Forms.DialogResult.Cancel;
					e.Handled = true;
				}
				if (_cancelButton != null && ControlBox && _callbackByCancel)
				{
					_result = 999;
					DialogResult = System.Windows.Forms.DialogResult.Cancel;
					e.Handled = true;
					HandleCancelCallback(sender, e);
				}
			}

		}
		/// <summary>
		/// The flag is true only after a system Close, so a user close of a callback wait dialog
		/// reports the cancel once; any other close goes to the progress-bar path.
		/// </summary>
		void NotifyDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (_callbackByCancel && _callbackByCancelNotYetCalled)
			{
				HandleCancelCallback(sender, e);
				return;
			}
			HandleCancelWithoutCallback(sender, new EventArgs());
		}


		public override bool FhsVisible()
		{
			return false;
		}

		/// <summary>
		/// The flag is set before base.WndProc, because the FormClosing raised while the base
		/// handles SC_CLOSE must already see it.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_SYSCOMMAND)
			{
				int wParam = (int)m.WParam;
				if (wParam == SC_CLOSE) _callbackByCancelNotYetCalled = true;
			}
			// Let the form process the messages.
			base.WndProc(ref m);
		}

		/// <summary>
		/// The button becomes visible only if the dialog was constructed with withButtonOnTop.
		/// </summary>
		public void SetButtonOnTop(string toolTip, IconId20X20 icon)
		{
			_buttonOnTop.Icon = icon;
			_buttonOnTop.Visible = _withButtonOnTop;
		}
		/// <summary>
		/// Assigning Checked also raises CheckedChanged, which writes the same value into
		/// _infoChecked.
		/// </summary>
		private void SetInfoCheckBox(bool withInfoCheckbox, string infoText, bool infoChecked)
		{
			_infoChecked = infoChecked;
			_withInfoCheckbox = withInfoCheckbox;
			this._infoCheckbox.Text = infoText;
			this._infoCheckbox.Checked = infoChecked;
			_infoCheckbox.Visible = true;
			if(!withInfoCheckbox) this._infoCheckbox.Visible = false;
		}
		private void SetInfoCheckBox2(bool withInfoCheckbox, string infoText, bool infoChecked)
		{
			_infoChecked2 = infoChecked;
			_withInfoCheckbox2 = withInfoCheckbox;
			this._infoCheckbox2.Text = infoText;
			this._infoCheckbox2.Checked = infoChecked;
			_infoCheckbox2.Visible = true;
			if (!withInfoCheckbox) this._infoCheckbox2.Visible = false;
		}
		/// <summary>
		/// Cancel and No are always added before Yes. Plain names make Yes or OK the default
		/// button, while the underscore variants make Cancel or No the default, e.g. Yes_No accepts
		/// No on Enter. Cases that pass _cancelButton read it right after adding
		/// StandardButtons.Cancel. Any value not listed adds no buttons.
		/// </summary>
		private void SetButtons(NotifyButtonSet buttonSet)
		{
			switch (buttonSet)
			{
				case NotifyButtonSet.Ok: AddButtons(StandardButtonSets.Ok); break;
				case NotifyButtonSet.Cancel:
					AddButton(StandardButtons.Cancel);
					SetAcceptButton(_cancelButton);
					break;
				case NotifyButtonSet.OkCancel: AddButtons(StandardButtonSets.OkCancel); break;
				case NotifyButtonSet.Ok_Cancel:
					AddButtons(StandardButtonSets.OkCancel);
					SetAcceptButton(_cancelButton);
					break;
				case NotifyButtonSet.YesNo:
					_noButton = AddButton(Fensarex.DialogsBase.Strings.No);
					_yesButton = AddButton(Fensarex.DialogsBase.Strings.Yes);
					SetAcceptButton(_yesButton);
					break;
				case NotifyButtonSet.Yes_No:
					_noButton = AddButton(Fensarex.DialogsBase.Strings.No);
					_yesButton = AddButton(Fensarex.DialogsBase.Strings.Yes);
					SetAcceptButton(_noButton);
					break;
				case NotifyButtonSet.YesCancel:
					AddButton(StandardButtons.Cancel);
					_yesButton = AddButton(Fensarex.DialogsBase.Strings.Yes);
					SetAcceptButton(_yesButton);
					break;
				case NotifyButtonSet.Yes_Cancel:
					AddButton(StandardButtons.Cancel);
					_yesButton = AddButton(Fensarex.DialogsBase.Strings.Yes);
					SetAcceptButton(_cancelButton);
					break;
				case NotifyButtonSet.YesNoCancel:
					AddButton(StandardButtons.Cancel);
					_noButton = AddButton(Fensarex.DialogsBase.Strings.No);
					_yesButton = AddButton(Fensarex.DialogsBase.Strings.Yes);
					SetAcceptButton(_yesButton);
					break;
				case NotifyButtonSet.Yes_NoCancel:
					AddButton(StandardButtons.Cancel);
					_noButton = AddButton(Fensarex.DialogsBase.Strings.No);
					_yesButton = AddButton(Fensarex.DialogsBase.Strings.Yes);
					SetAcceptButton(_noButton);
					break;
				case NotifyButtonSet.YesNo_Cancel:
					AddButton(StandardButtons.Cancel);
					_noButton = AddButton(Fensarex.DialogsBase.Strings.No);
					_yesButton = AddButton(Fensarex.DialogsBase.Strings.Yes);
					SetAcceptButton(_cancelButton);
					break;
				case NotifyButtonSet.ProgressBar_Cancel:
					AddButton(StandardButtons.Cancel);
					AddProgressBar();
					SetAcceptButton(_cancelButton);
					break;
			}
		}

		/// <summary>
		/// The text panel grows by the bar height plus its top and bottom margins so the docked bar
		/// does not cover the text; marquee style shows activity without a known amount.
		/// </summary>
		private void AddProgressBar()
		{
			SuspendLayout();
			_progressBar = new ProgressBar();
			_progressBar.Visible = true;
			_textPanel.Controls.Add(_progressBar);
			_textPanel.Height += _progressBar.Height + _progressBar.Margin.Top + _progressBar.Margin.Bottom;
			_progressBar.Style = ProgressBarStyle.Marquee;
			_progressBar.MarqueeAnimationSpeed = 10;
			_progressBar.Dock = DockStyle.Bottom;
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// The center is stored rather than the corner, so a dialog of a different size is placed
		/// around the same point next time.
		/// </summary>
		protected override void SaveSettings(Settings settings)
		{
			base.SaveSettings(settings);
			settings.SetInt("CenterX", this.Left + this.Width / 2);
			settings.SetInt("CenterY", this.Top + this.Height / 2);
		}

		protected override void LoadSettings(Settings settings)
		{
			base.LoadSettings(settings);
			// Without stored values the current center is the default.
			_centerX = settings.GetInt("CenterX", this.Left + this.Width / 2);
			_centerY = settings.GetInt("CenterY", this.Top + this.Height / 2);
		}

		/// <summary>
		/// Rebuilds the text area and resizes the window: width is the largest of the button group
		/// plus left padding and logo, the width needed for one button, and the widest label or
		/// checkbox; height is the window height outside the text panel plus the stacked rows.
		/// </summary>
		protected override void ChangeDialogDimensions()
		{
			int top = 0;
			// Row step scales with the properties font size, e.g. size 8 gives 20 pixels, 10 gives
			// 25, and 9 gives 22 through integer division.
			int nextRow = 20 * PropertiesDialogProfile.GetFontSize() / 8; // 8 = propertiesdialog standard font size
			Edging edging = StyleGuide.GetPadding(_windowStyle);
			int minWidthToFitButtonRow = edging.Left * 3 + GetLogoPictureBox().Width + GetButtonWidth();
			int maxWidth = WidthOfButtonGroup() + edging.Left + GetLogoPictureBox().Width;
			if (minWidthToFitButtonRow > maxWidth) maxWidth = minWidthToFitButtonRow;

			// Height of everything except the text panel; the bar's share is added back because
			// AddProgressBar already enlarged the panel by it.
			int maxHeight = this.Height - _textPanel.Height;
			if (_progressBar != null)
			{
				maxHeight += _progressBar.Height + _progressBar.Margin.Top + _progressBar.Margin.Bottom;
			}
			if (_withButtonOnTop)
			{
				top = _buttonOnTop.Height + nextRow;
			}
			// The lambda captures top and maxWidth, so each label moves the next row down and can
			// widen the dialog.
			Action<string> LabelCreator = (msg) =>
			{
				Label label = new Label();
				label.Text = msg;
				label.Location = new Point(0, top);
				label.AutoSize = true;
				_textPanel.Controls.Add(label);
				if (label.Width > maxWidth) maxWidth = label.Width;
				top += nextRow;
			};
			foreach (string message in _messages)
			{
				// Each line of a multi-line message gets its own label; removing carriage returns
				// first makes CRLF text split the same as LF text.
				if (message.Contains("\n"))
				{
					string[] messageTemp = message.Replace("\r", "").Split("\n".ToCharArray());
					foreach (string msg in messageTemp)
					{
						LabelCreator(msg);
					}
				}
				else
					LabelCreator(message);
			}

			// Checkboxes sit 10 pixels below the last text row, each taking one more row.
			if (_withInfoCheckbox)
			{
				if (_infoCheckbox.Width > maxWidth) maxWidth = _infoCheckbox.Width;
				top += 10;
				_infoCheckbox.Location = new Point(3, top);
				top += nextRow;
			}
			if (_withInfoCheckbox2)
			{
				if (_infoCheckbox2.Width > maxWidth) maxWidth = _infoCheckbox2.Width;
				top += 10;
				_infoCheckbox2.Location = new Point(3, top);
				top += nextRow;
			}
			Height = maxHeight + top;
			// The frame width is added back because maxWidth measures client content while Width
			// includes the border.
			int borderWidth = Width - ClientSize.Width;
			Width = maxWidth + edging.Left + edging.Right + borderWidth;
			// Centered on the saved point, e.g. center 500 and width 300 give Left 350.
			Left = _centerX - Width / 2;
			Top = _centerY - Height / 2;
			CheckVisibilityOfDialog();
		}

		/// <summary>
		/// Smallest Left among the button panel's controls; an empty panel returns the panel's own
		/// Left.
		/// </summary>
		int LeftSideOfButtons()
		{
			int minLeft = GetButtonPanel().Right;
			if (GetButtonPanel().Controls.Count == 0) return GetButtonPanel().Left;
			foreach (Control c in GetButtonPanel().Controls)
			{
				if (c.Left < minLeft) minLeft = c.Left;
			}
			return minLeft;
		}
		/// <summary>
		/// Span from the leftmost button edge to the rightmost, e.g. buttons at 10–85 and 95–170
		/// give 160; 0 when there are no buttons.
		/// </summary>
		int WidthOfButtonGroup()
		{
			if (GetButtonPanel().Controls.Count == 0) return 0;
			int minLeft = GetButtonPanel().Right;
			int maxRight = GetButtonPanel().Left;
			foreach (Control c in GetButtonPanel().Controls)
			{
				if (c.Left < minLeft) minLeft = c.Left;
				if (c.Right > maxRight) maxRight = c.Right;
			}
			return maxRight - minLeft;
		}

		/// <summary>
		/// Shows a modeless dialog and returns at once; Update paints it immediately so the text is
		/// visible while the caller keeps working. With cancelCallback the Cancel button, Escape
		/// and the close box report through Strakon; without it the dialog has no way to close by
		/// the user.
		/// </summary>
		public static void ShowNotifyWait(string caption, string[] message, bool cancelCallback)
		{
			NotifyDialog dlg = null;
			if (cancelCallback)
			{
				dlg = new NotifyDialog(caption, message, NotifyButtonSet.Cancel, false, " ", false);
				dlg._cancelButton.Click += dlg.HandleCancelCallback;
				dlg._callbackByCancel = true;
			}
			else dlg = new NotifyDialog(caption, message);
			_dlgStack.Push(dlg);
			dlg.Show();
			dlg.Update();
		}

		/// <summary>
		/// Not pushed on the stack, so the caller owns the returned dialog and must close it;
		/// subscribe to NotifyDialogCanceled on it to learn of a cancel.
		/// </summary>
		public static NotifyDialog ShowNotifyWithProgressBar(string caption, string[] message)
		{
			NotifyDialog notifyDlg = null;
			notifyDlg = new NotifyDialog(caption, message, NotifyButtonSet.ProgressBar_Cancel, false, " ", false);
			notifyDlg._cancelButton.Click += notifyDlg.HandleCancelWithoutCallback;
			notifyDlg.TopMost = true;
			notifyDlg.Show();
			notifyDlg.Update();
			return notifyDlg;
		}

		/// <summary>
		/// Replaces label texts in order on the top wait dialog without resizing it; message needs
		/// at least as many entries as there are labels, which counts split lines, or indexing
		/// fails.
		/// </summary>
		public static void UpdateNotifyWait(string caption, string[] message)
		{
			if (_dlgStack.Count == 0) return;
			NotifyDialog dlg = _dlgStack.Peek();
			dlg._messages = message;
			dlg.Text = caption;
			int counter = 0;
			foreach (Control c in dlg._textPanel.Controls)
			{
				Label l = c as Label;
				if (l != null)
				{
					l.Text = message[counter];
					counter++;
				}
			}
			dlg.Update();
		}

		/// <summary>
		/// The flag is cleared so closing from code is not reported as a user cancel.
		/// </summary>
		public static void CloseNotifyWait()
		{
			if (_dlgStack.Count == 0) return;
			NotifyDialog dlg = _dlgStack.Pop();
			dlg._callbackByCancelNotYetCalled = false;
			dlg.Close();
		}

		/// <summary>
		/// Maps OK to 1, Cancel to 999 and anything else to 0; infoChecked is written only when the
		/// checkbox was shown, otherwise the caller's value stays.
		/// </summary>
		public int ShowNotifyDialogStrakon(ref bool infoChecked)
		{
			ShowDialog();
			if (_withInfoCheckbox) infoChecked = _infoChecked;
			if (DialogResult == System.Windows.Forms.DialogResult.OK)
				_result = 1;
			else if (DialogResult == System.Windows.Forms.DialogResult.Cancel)
				_result = 999;
			else
				_result = 0;
			return _result;
		}
		/// <summary>
		/// Every result other than OK and Cancel, such as the No button, comes back as No.
		/// </summary>
		public NotifyDialogResult ShowNotifyDialog(ref bool infoChecked)
		{
			ShowDialog();
			if (_withInfoCheckbox) infoChecked = _infoChecked;
			if (DialogResult == System.Windows.Forms.DialogResult.OK)
				return NotifyDialogResult.Ok;
			if (DialogResult == System.Windows.Forms.DialogResult.Cancel)
				return NotifyDialogResult.Cancel;
			return NotifyDialogResult.No;
		}
		public int ShowNotifyDialogMyButtons(ref bool infoChecked)
		{
			return ShowNotifyDialogMyButtons(ref infoChecked, null);
		}

		/// <summary>
		/// _dialogId is set before ShowDialog, and a window closed without any button click returns
		/// 999 like cancel.
		/// </summary>
		public int ShowNotifyDialogMyButtons(ref bool infoChecked, string dialogId)
		{
			_dialogId = dialogId;
			ShowDialog();
			if (_withInfoCheckbox) infoChecked = _infoChecked;
			if (_result == 0) return 999;
			return _result;
		}

		/// <summary>
		/// Same as the single-checkbox form, each checkbox written back only when it was shown.
		/// </summary>
		public int ShowNotifyDialogMyButtons(ref bool infoChecked, ref bool infoChecked2, string dialogId)
		{
			_dialogId = dialogId;
			ShowDialog();
			if (_withInfoCheckbox) infoChecked = _infoChecked;
			if (_withInfoCheckbox2) infoChecked2 = _infoChecked2;
			if (_result == 0) return 999;
			return _result;
		}

		/// <summary>
		/// Builds a custom-button dialog and shows it modally in one call; the returned number
		/// follows the 1-based button order, 999 meaning cancel.
		/// </summary>
		public static int ShowNotifyMyButtons(string caption, string[] messages, string[] buttonTexts, int countButtonInRow,
						   int acceptButton,        // 1 based -1 for OK button
						   int cancelButton,        // 1 based -1 for OK button
						   bool withInfoCheckbox, string infoText, ref bool infoChecked, string dialogId)
		{
			NotifyDialog dlg = new NotifyDialog(caption, messages, buttonTexts, countButtonInRow, acceptButton, cancelButton,
				withInfoCheckbox, infoText, infoChecked);
			return dlg.ShowNotifyDialogMyButtons(ref infoChecked, dialogId);
		}

		public static int ShowNotifyMyButtons(string caption, string[] messages, string[] buttonTexts, int countButtonInRow,
						   int acceptButton,        // 1 based -1 for OK button
						   int cancelButton,        // 1 based -1 for OK button
						   bool withInfoCheckbox, string infoText, ref bool infoChecked,
						   bool withInfoCheckbox2, string infoText2, ref bool infoChecked2, string dialogId)
		{
			NotifyDialog dlg = new NotifyDialog(caption, messages, buttonTexts, countButtonInRow, acceptButton, cancelButton,
				withInfoCheckbox, infoText, infoChecked,
				withInfoCheckbox2, infoText2, infoChecked2);
			return dlg.ShowNotifyDialogMyButtons(ref infoChecked, ref infoChecked2, dialogId);
		}

		/// <summary>
		/// Convenience entry for standard button sets; the result is Ok, No or Cancel as mapped by
		/// ShowNotifyDialog.
		/// </summary>
		public static NotifyDialogResult ShowMessage(string caption, string[] message, NotifyButtonSet buttonSet, string dialogId, bool withInfoCheckbox, string infoText, ref bool infoChecked)
		{
			NotifyDialog dlg = new NotifyDialog(caption, message, buttonSet, withInfoCheckbox, infoText, infoChecked);
			dlg._dialogId = dialogId;
			return dlg.ShowNotifyDialog(ref infoChecked);
		}
		public static NotifyDialogResult ShowMessage(string caption, string[] message, NotifyButtonSet buttonSet)
		{
			// The checkbox is disabled here, so the ref value is never read back.
			bool dummy = false;
			return ShowMessage(caption, message, buttonSet, null, false, "", ref dummy);
		}
		public static NotifyDialogResult ShowMessage(string caption, string message)
		{
			return ShowMessage(caption, message, NotifyButtonSet.Ok);
		}
		/// <summary>
		/// Splits one string into lines so each becomes its own label, e.g. "a\r\nb" gives "a" and
		/// "b".
		/// </summary>
		public static NotifyDialogResult ShowMessage(string caption, string message, NotifyButtonSet buttonSet)
		{
			string[] msg = message.Replace("\r", "").Split(("\n").ToCharArray());
			return ShowMessage(caption, msg, buttonSet);
		}
	}
}
