/*
 * Holds a color-dialog delegate that is null until assigned, and the dialog can overwrite its ref
 * color.
 */
namespace Fensarex.StrakonUtil
{
    public static class RtfEditorBroker
    {
        public delegate bool ShowColorDialogDelegate(ref int preselColor);

        public static ShowColorDialogDelegate ShowColorDialog = null;
    }
}
