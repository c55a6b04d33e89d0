/*
 * Remembers the window that has keyboard focus when created and gives focus back to it on Dispose,
 * so it fits around a block in a using statement.
 */
using System;
using System.Runtime.InteropServices;

namespace Fensarex.DialogsBase
{
    public class FocusRestorer : IDisposable
    {
        private IntPtr focus;

        [DllImport("user32.dll")]
        static extern IntPtr GetFocus();

        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr SetFocus(IntPtr hWnd);

        [DllImport("kernel32.dll")]
        extern static uint GetLastError();

        public FocusRestorer()
        {
            focus = GetFocus();
        }

        public void Dispose()
        {
            // A zero result from SetFocus only prints the error code to the console.
            if (SetFocus(focus) == (IntPtr)0)
            {
                System.Console.WriteLine(GetLastError());
            }
        }
    }
}
