using System.Drawing;

namespace Fensarex.StrakonUtil
{
    /// <summary>
    /// Padding of a dialog on its four sides.
    /// </summary>
    public struct Edging
    {
        public Edging(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }

    /// <summary>
    /// A horizontal and a vertical distance.
    /// </summary>
    public struct Gap2
    {
        public Gap2(int horizontal, int vertical)
        {
            Horizontal = horizontal;
            Vertical = vertical;
        }

        public int Horizontal;
        public int Vertical;
    }

    /// <summary>
    /// The measures all dialogs share: window padding, gaps and the fonts of the button bar.
    /// </summary>
    public static class StyleGuide
    {
        public static class DefaultGap
        {
            public const int Horizontal = 6;
            public const int Vertical = 6;
        }

        public static class NormalWindow
        {
            public static readonly Edging Padding = new Edging(10, 10, 10, 10);
        }

        public static class SmallWindow
        {
            public static readonly Edging Padding = new Edging(6, 6, 6, 6);
        }

        public static class ButtonBar
        {
            public static readonly Gap2 ContentGap = new Gap2(10, 10);
            public static readonly Gap2 ButtonGap = new Gap2(6, 6);

            public static class LargeButtons
            {
                public static readonly Font Font = new Font("Microsoft Sans Serif", 9.75f);
            }

            public static class SmallButtons
            {
                public static readonly Font Font = new Font("Microsoft Sans Serif", 8.25f);
            }
        }

        /// <summary>
        /// Small, tool and borderless windows get the small padding.
        /// </summary>
        public static Edging GetPadding(WindowStyle windowStyle)
        {
            switch (windowStyle)
            {
                case WindowStyle.SmallWindow:
                case WindowStyle.MinimalWindow:
                case WindowStyle.BorderlessWindow:
                    return SmallWindow.Padding;
                default:
                    return NormalWindow.Padding;
            }
        }
    }
}
