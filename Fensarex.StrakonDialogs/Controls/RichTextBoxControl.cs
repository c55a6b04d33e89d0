/*
 * A rich text box that sets AcceptsTab yet reports a plain Tab key as not an input key.
 */
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.Controls
{
    public class RichTextBoxControl : RichTextBox
    {

        public RichTextBoxControl()
        {
            this.AcceptsTab = true;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Shift may be held; only Tab combined with Ctrl or Alt reaches the base check.
            if ((keyData & Keys.KeyCode) == Keys.Tab &&
                (keyData & (Keys.Control | Keys.Alt)) == 0)
            {
                return false;
            }
            return base.IsInputKey(keyData);
        }
    }
}
