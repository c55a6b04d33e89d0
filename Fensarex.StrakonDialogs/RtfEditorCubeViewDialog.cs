using System.Drawing;
using System.Windows.Forms;

using Fensarex.Editor;

namespace Fensarex.StrakonDialogs
{
    public partial class RtfEditorCubeViewDialog : Fensarex.DialogsBase.Dialog
    {
        RtfEditorDialogInterface _toolInterface;

        public RtfEditorCubeViewDialog(RtfEditorDialogInterface toolInterface)
        {
            _toolInterface=toolInterface;
            InitializeComponent();

            // Must follow InitializeComponent, which creates rtfEditorCubeView1; called earlier it
            // would get null.
            LayoutMainControl(rtfEditorCubeView1);

        }



        /// <summary>
        /// Returns only after the modal editor is closed.
        /// </summary>
        public static void ShowEditor(RtfEditorDialogInterface toolInterface, string cleanedRtf, Color backgroundColor,
                                       double linespacing, bool textbox)
        {
            RtfEditorCubeViewDialog dlg=new RtfEditorCubeViewDialog(toolInterface);
            dlg.rtfEditorCubeView1.SetToolInterface(toolInterface);
            dlg.rtfEditorCubeView1.SetEditData(cleanedRtf, linespacing, textbox, backgroundColor);
            // Blocks until the window closes, so the editor data must be set before this call.
            dlg.ShowDialog();
        }

        private void RtfEditorCubeViewDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close notifies the tool here; closes started from code, by Windows
            // shutdown or by the task manager skip this call. Mono reports the close that follows
            // a DialogResult set by the editor's buttons as a user close too; only then is the
            // result already set.
            bool closedByResult = System.Type.GetType("Mono.Runtime") != null && DialogResult != DialogResult.None;
            if(e.CloseReason==CloseReason.UserClosing && !closedByResult)
            {                                               // if user closes the window by hitting the "X"
                _toolInterface.EditorCloseEvent(false);     // make sure the RTF data gets saved away to the string provider
            }
        }
    }
}
