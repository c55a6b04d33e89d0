/*
 * Installs a keyboard hook for the calling thread through user32 and keeps its handle, callback
 * and form in static state, so only one hook is tracked at a time. SetHook and ResetHook must be
 * called in pairs, and the hook callback passes keys on through CallNextHookEx.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Fensarex.DialogsBase.PropertiesDialog
{
    /// <summary>
    /// A keyboard hook of the thread for one form (Ctrl+Enter closes it with OK). Windows only:
    /// on Mono there is no hook and the calls do nothing.
    /// </summary>
    public static class KeyHookReactor
    {
        public delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

        private const int WH_KEYBOARD = 2;
        /// <summary>
        /// Holding the delegate in a static field keeps the garbage collector from collecting it
        /// while native code still calls it.
        /// </summary>
        private static HookProc _proc;

        public static IntPtr HookID { get; private set; } = IntPtr.Zero;

        public static Form Form { get; private set; }

        public static bool IsHookActivated
        {
            get { return HookID != IntPtr.Zero; }
        }

        private static bool IsMono
        {
            get { return Type.GetType("Mono.Runtime") != null; }
        }

        /// <summary>
        /// A second SetHook before ResetHook overwrites HookID, so the earlier handle can no longer
        /// be released.
        /// </summary>
        public static void SetHook(HookProc proc, Form form)
        {
            if (IsMono)
                return;
            Form = form;
            _proc = proc;
            // A zero module and the current thread id make this a thread-local hook; a zero return
            // leaves IsHookActivated false.
            HookID = SetWindowsHookEx(WH_KEYBOARD, _proc, IntPtr.Zero, GetCurrentThreadId());
        }

        public static void ResetHook()
        {
            if (HookID != IntPtr.Zero)
                UnhookWindowsHookEx(HookID);
            HookID = IntPtr.Zero;
            Form = null;
            _proc = null;
        }

        public static IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (IsMono)
                return IntPtr.Zero;
            return CallNextHookExNative(hhk, nCode, wParam, lParam);
        }

        /// <summary>
        /// The key flags of a keyboard hook call: bit 31 is set while the key is released.
        /// </summary>
        public struct HookInfo
        {
            private readonly int _flags;

            public HookInfo(int flags)
            {
                _flags = flags;
            }

            public bool IsKeyDown
            {
                // Example: flags 0x00000001 mask to 0, so the key is down; 0xC0000001 keeps bit
                // 31, so it is up.
                get { return (_flags & unchecked((int)0x80000000)) == 0; }
            }
        }

        [DllImport("user32.dll")]
        private static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, uint dwThreadId);

        [DllImport("user32.dll")]
        private static extern bool UnhookWindowsHookEx(IntPtr hhk);

        [DllImport("user32.dll", EntryPoint = "CallNextHookEx")]
        private static extern IntPtr CallNextHookExNative(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("kernel32.dll")]
        private static extern uint GetCurrentThreadId();
    }
}
