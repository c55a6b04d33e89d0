using System.Windows.Forms;

namespace Fensarex.DialogsBase
{
    /// <summary>
    /// The window that owns the file and folder dialogs shown next; null lets them find their
    /// owner themselves.
    /// </summary>
    public static class OwnerHwndTranslator
    {
        private static IWin32Window _owner;

        public static IWin32Window GetHwnd()
        {
            return _owner;
        }

        public static void SetHwnd(IWin32Window owner)
        {
            _owner = owner;
        }
    }
}
