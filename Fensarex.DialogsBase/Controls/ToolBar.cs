using System.Windows.Forms;

namespace Fensarex.DialogsBase.Controls
{
    /// <summary>
    /// The tool strip of the dialogs; the dialogs fill and style it themselves.
    /// </summary>
    public class ToolBar : ToolStrip
    {
    }
}
