/*
 * Assigns Exports.ShowColorDialog as the color dialog delegate in its static constructor; calling
 * the empty Initialize makes that constructor run.
 */
using Fensarex.StrakonUtil;

namespace Fensarex.StrakonDialogs.Controls {
    public static class RtfEditorBroker {
        static RtfEditorBroker() {
            var del = new StrakonUtil.RtfEditorBroker.ShowColorDialogDelegate(Exports.ShowColorDialog);
            StrakonUtil.RtfEditorBroker.ShowColorDialog = del;
        }

        public static void Initialize() {

        }
    }
}
