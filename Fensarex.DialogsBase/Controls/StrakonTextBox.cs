/*
 * Extends TextBox so that a key-down message (0x100) arriving while exactly Ctrl and Alt are held
 * inserts a string from StrakonSubstitutionCharacters; O, U, D, N and B each map to one entry.
 * InsertText replaces the current selection and acts only while the box is enabled and not
 * read-only. Every message still reaches the base window procedure afterwards, whether or not it
 * inserted text.
 */
using System;
using System.Windows.Forms;

namespace Fensarex.DialogsBase.Controls
{
    public class StrakonTextBox : TextBox
    {
        #region Constructors

        public StrakonTextBox()
        {
        }

        #endregion Constructors

        #region Public Methods

        public void InsertText(String str)
        {
            if (Enabled && !this.ReadOnly)
            {
                // The start is saved before Text is reassigned; e.g. "abcd" with start 1, length 2
                // and "X" becomes "aXd" with the caret at 2.
                int oldStart = SelectionStart;

                Text = Text.Substring(0, SelectionStart) + str + Text.Substring(oldStart + SelectionLength);
                SelectionStart = oldStart + str.Length;   // cursor at end of insertion
            }
        }

        #endregion Public Methods

        #region Protected Methods

        protected override void WndProc(ref Message m)
        {
            if ((m.Msg == 0x100) && (Control.ModifierKeys == (Keys.Alt | Keys.Control)))
            {
                if (m.WParam.ToInt32() == (int)Keys.O)
                {
                    this.InsertText(Fensarex.StrakonUtil.StrakonSubstitutionCharacters.SuperScript);
                }
                else if (m.WParam.ToInt32() == (int)Keys.U)
                {
                    this.InsertText(Fensarex.StrakonUtil.StrakonSubstitutionCharacters.SubScript);
                }
                else if (m.WParam.ToInt32() == (int)Keys.D)
                {
                    this.InsertText(Fensarex.StrakonUtil.StrakonSubstitutionCharacters.Diameter);
                }
                else if (m.WParam.ToInt32() == (int)Keys.N)
                {
                    this.InsertText(Fensarex.StrakonUtil.StrakonSubstitutionCharacters.PlainText);
                }
                else if (m.WParam.ToInt32() == (int)Keys.B)
                {
                    this.InsertText(Fensarex.StrakonUtil.StrakonSubstitutionCharacters.LineBreak);
                }


            }

            base.WndProc(ref m);
        }

        #endregion Protected Methods
    }
}
