using System;
using System.Windows.Forms;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Wraps a native window handle of the host, so that it can own WinForms dialogs.
    /// </summary>
    public class StrakonHwndWrapper : IWin32Window
    {
        private readonly IntPtr _hwnd;

        public StrakonHwndWrapper(IntPtr hwnd)
        {
            _hwnd = hwnd;
        }

        public IntPtr Handle
        {
            get { return _hwnd; }
        }

        /// <summary>
        /// The main window of the host, or null if there is none.
        /// </summary>
        public static IWin32Window GetStrakonHwnd()
        {
            return Wrap(Strakon == null ? IntPtr.Zero : Strakon.GetHwnd());
        }

        /// <summary>
        /// The host window that shows the given screen, or null if there is none.
        /// </summary>
        public static IWin32Window GetStrakonHwndByScreenNumber(int number)
        {
            return Wrap(Strakon == null ? IntPtr.Zero : Strakon.GetHwndByScreenNumber(number));
        }

        private static IWin32Window Wrap(IntPtr hwnd)
        {
            if (hwnd == IntPtr.Zero)
                return null;
            return new StrakonHwndWrapper(hwnd);
        }
    }
}
