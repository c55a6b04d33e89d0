// Stand-in for VisualHint.SmartPropertyGrid (commercial, not served): its Win32 helpers, done in
// managed code so that they run on Mono too.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VisualHint.SmartPropertyGrid
{
    /// <summary>
    /// Managed versions of Win32 helpers: text is measured and drawn with TextRenderer, and message
    /// and paint calls find the control through Control.FromHandle.
    /// </summary>
    public static class Win32Calls
    {
        public const int DT_TOP = 0x0;
        public const int DT_LEFT = 0x0;
        public const int DT_CENTER = 0x1;
        public const int DT_RIGHT = 0x2;
        public const int DT_VCENTER = 0x4;
        public const int DT_WORDBREAK = 0x10;
        public const int DT_SINGLELINE = 0x20;
        public const int DT_NOPREFIX = 0x800;
        public const int DT_END_ELLIPSIS = 0x8000;

        private const int EM_GETMARGINS = 0xD4;
        private const int WM_CHAR = 0x102;

        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        public struct TEXTMETRIC
        {
            public int tmHeight;
            public int tmAscent;
            public int tmDescent;
            public int tmInternalLeading;
            public int tmExternalLeading;
            public int tmAveCharWidth;
            public int tmMaxCharWidth;
        }

        public static int LoWord(int value)
        {
            return value & 0xFFFF;
        }

        public static int LoWord(IntPtr value)
        {
            return LoWord(unchecked((int)value.ToInt64()));
        }

        public static int HiWord(int value)
        {
            return (value >> 16) & 0xFFFF;
        }

        public static int HiWord(IntPtr value)
        {
            return HiWord(unchecked((int)value.ToInt64()));
        }

        /// <summary>
        /// The messages the grid sends to its text boxes: EM_GETMARGINS answers the one pixel
        /// margins of a text box, other messages are not answered.
        /// </summary>
        public static IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            // Unlike Win32 SendMessage, nothing reaches the window: only EM_GETMARGINS on a text
            // box gets an answer, with fixed margins of 1; every other message gives zero.
            if (msg == EM_GETMARGINS && Control.FromHandle(hWnd) is TextBoxBase)
                return (IntPtr)((1 << 16) | 1);
            return IntPtr.Zero;
        }

        /// <summary>
        /// WM_CHAR to a text box types the character into it.
        /// </summary>
        public static bool PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
        {
            var textBox = Control.FromHandle(hWnd) as TextBoxBase;
            if (msg != WM_CHAR || textBox == null)
                return false;
            char c = (char)wParam.ToInt32();
            // Unlike Win32 PostMessage, only WM_CHAR to a text box has any effect, replacing the
            // selection later on the UI thread; control characters are dropped.
            if (!char.IsControl(c))
                textBox.BeginInvoke(new Action(() => textBox.SelectedText = c.ToString()));
            return true;
        }

        public static bool GetUpdateRect(IntPtr hWnd, out RECT rect, bool erase)
        {
            Control control = Control.FromHandle(hWnd);
            // Ignores erase and returns the whole client rectangle, not the Win32 update region.
            Rectangle r = control == null ? Rectangle.Empty : control.ClientRectangle;
            rect = new RECT { Left = r.Left, Top = r.Top, Right = r.Right, Bottom = r.Bottom };
            return !r.IsEmpty;
        }

        public static void GetTextMetrics(Graphics graphics, Font font, ref TEXTMETRIC tm)
        {
            FontFamily family = font.FontFamily;
            float scale = font.Size / family.GetEmHeight(font.Style);
            tm.tmAscent = (int)Math.Ceiling(family.GetCellAscent(font.Style) * scale * graphics.DpiY / 72f);
            tm.tmDescent = (int)Math.Ceiling(family.GetCellDescent(font.Style) * scale * graphics.DpiY / 72f);
            tm.tmHeight = font.Height;
            tm.tmInternalLeading = Math.Max(0, tm.tmHeight - tm.tmAscent - tm.tmDescent);
            Size size = TextRenderer.MeasureText(graphics, "x", font, Size.Empty, TextFormatFlags.NoPadding);
            tm.tmAveCharWidth = size.Width;
            tm.tmMaxCharWidth = TextRenderer.MeasureText(graphics, "W", font, Size.Empty, TextFormatFlags.NoPadding).Width;
        }

        public static Size GetTextExtent(Graphics graphics, string text, Font font)
        {
            return TextRenderer.MeasureText(graphics, text ?? string.Empty, font, Size.Empty, TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
        }

        public static void DrawText(Graphics graphics, string text, ref Rectangle rect, Font font, Color color, int flags)
        {
            TextFormatFlags format = TextFormatFlags.Default;
            if ((flags & DT_NOPREFIX) != 0) format |= TextFormatFlags.NoPrefix;
            if ((flags & DT_SINGLELINE) != 0) format |= TextFormatFlags.SingleLine;
            if ((flags & DT_WORDBREAK) != 0) format |= TextFormatFlags.WordBreak;
            if ((flags & DT_VCENTER) != 0) format |= TextFormatFlags.VerticalCenter;
            if ((flags & DT_CENTER) != 0) format |= TextFormatFlags.HorizontalCenter;
            if ((flags & DT_RIGHT) != 0) format |= TextFormatFlags.Right;
            if ((flags & DT_END_ELLIPSIS) != 0) format |= TextFormatFlags.EndEllipsis;
            TextRenderer.DrawText(graphics, text ?? string.Empty, font, rect, color, format);
        }
    }

    public static class Utilities
    {
        public const ControlStyles DoubleBufferStyle = ControlStyles.OptimizedDoubleBuffer;
    }
}

namespace VisualHint.SmartPropertyGrid
{
    /// <summary>
    /// Window message numbers the in-place controls look at.
    /// </summary>
    public enum WindowsMessages
    {
        WM_SETFOCUS = 0x0007,
        WM_KILLFOCUS = 0x0008,
        WM_PAINT = 0x000F,
        WM_CHAR = 0x0102,
        EM_GETMARGINS = 0x00D4,
    }
}
