/*
 * Lazily fetches the standard arrow cursor once, then returns it.
 */
using System.Windows.Forms;

namespace Fensarex.DialogsBase
{
    public static class CursorHandler
    {
        public static Cursor Pointer { get { return _pointer ?? (_pointer = Cursors.Arrow); } }

        private static Cursor _pointer;
    }
}
