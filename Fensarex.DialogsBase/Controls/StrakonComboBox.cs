/*
 * A ComboBox whose tooltip always shows its current text. Ctrl+Alt with O, U, D, N or B inserts
 * the matching Strakon substitution character in place of the selection.
 */
using System.Windows.Forms;
using Fensarex.StrakonUtil;

namespace Fensarex.DialogsBase.Controls
{
	public class StrakonComboBox : ComboBox
	{
		ToolTip _toolTip;
		bool _skipOnce;

		public StrakonComboBox() : base()
		{
			_toolTip = new ToolTip();
			PreviewKeyDown += StrakonComboBox_PreviewKeyDown;
			TextChanged += StrakonComboBox_TextChanged;
		}

		void StrakonComboBox_TextChanged(object sender, System.EventArgs e)
		{
			_toolTip.SetToolTip(this, Text);
		}

		private void StrakonComboBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.Control && e.Alt)
			{
				// The flag flips on every key event with Ctrl and Alt held, whatever the key, so
				// only every other such event is acted on.
				if (_skipOnce)
				{
					_skipOnce = false;
					return;
				}
				_skipOnce = true;

				if (e.KeyValue == (int)Keys.O)
				{
					InsertText(StrakonSubstitutionCharacters.SuperScript);
				}

				if (e.KeyValue == (int)Keys.U)
				{
					InsertText(StrakonSubstitutionCharacters.SubScript);
				}

				if (e.KeyValue == (int)Keys.D)
				{
					InsertText(StrakonSubstitutionCharacters.Diameter);
				}

				if (e.KeyValue == (int)Keys.N)
				{
					InsertText(StrakonSubstitutionCharacters.PlainText);
				}

				if (e.KeyValue == (int)Keys.B)
				{
					InsertText(StrakonSubstitutionCharacters.LineBreak);
				}
			}
		}

		public void InsertText(string str)
		{
			if (this.Enabled)
			{
				int pos = SelectionStart;
				// Replaces the selection and puts the caret after the insert: "abc" with start 1,
				// length 1 and "X" gives "aXc" with the caret at 2. Nothing happens while the
				// control is disabled.
				Text = Text.Substring(0, SelectionStart) + str + Text.Substring(pos + SelectionLength);
				SelectionStart = pos + str.Length;
			}
		}
	}
}
