/*
 * Lets a user edit a list of command lines as one multiline text: ShowPrinterControlCommandsDialog
 * joins the list, the Load handler fills the box, and the OK handler splits the text back into a
 * list that replaces the caller's only on OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace Fensarex.StrakonDialogs {
	/// <summary>
	/// A dialog that allows a user to review and modify the initial commands to be sent to a machine.
	/// </summary>
	public partial class PrinterControlCommandsDialog : Fensarex.DialogsBase.Dialog {
		private List<string> _texts;
		private string _text = string.Empty;

		public PrinterControlCommandsDialog(string title, bool readOnly) {
			InitializeComponent();
			Text = title;
			LayoutMainControl(_mainPanel);

			_okButton.Click += HandleOkButtonClick;
			_textBox.ReadOnly = readOnly;
		}

		public bool ShowPrinterControlCommandsDialog(ref List<string> texts) {
			_texts = texts;
			_text = string.Join("\n", _texts);
			if (ShowDialog() == DialogResult.OK) {
				texts = _texts;
				return true;
			}
			return false;
		}

		private void PrinterControlCommandsDialog_Load(object sender, EventArgs e) {
			_textBox.Text = _text;
			return;
		}

		private void HandleOkButtonClick(object sender, EventArgs e) {
			DialogResult = DialogResult.OK;
			_text = _textBox.Text;
			// Splitting on both "\r\n" and "\n" and dropping whitespace-only entries turns "a\n\n
			// \nb" into ["a", "b"].
			var splitStrings = _text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
			_texts = splitStrings.Where(x => !string.IsNullOrWhiteSpace(x)).ToList<string>();
			Close();
		}

		private void PrinterControlCommandsDialog_KeyPress(object sender, KeyPressEventArgs e) {
			// Character 27 is Escape; it cancels here only when there is no cancel button and the
			// control box is shown.
			if ((int)e.KeyChar == 27 && _cancelButton == null && ControlBox) {
				DialogResult = DialogResult.Cancel;
				e.Handled = true;
			}
		}
	}
}
