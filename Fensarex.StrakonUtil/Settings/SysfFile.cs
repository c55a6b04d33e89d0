using System;
using Fensarex.StrakonInterfaces;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonUtil.Settings
{
    /// <summary>
    /// Holds a named color and it's AutoCAD color index number.
    /// </summary>
    public class NamedColor
    {
        private string _name;
        private System.Drawing.Color _color;
        private int _number;

        /// <summary>
        /// Initializes a new NamedColor class.
        /// </summary>
        /// <param name="color">The color of this color.</param>
        /// <param name="label">The name of this color.</param>
        /// <param name="number">The AutoCAD color index number.</param>
        public NamedColor(System.Drawing.Color color, string label, int number)
        {
            _name = label;
            _color = color;
            _number = number;
        }

        /// <summary>
        /// The RGB values and the name both come from AutoCad, looked up by colour number.
        /// </summary>
        public static NamedColor FromColorNumber(int colorNumber)
        {
            int r, g, b;
            AutoCad.GetRgbOfColor(colorNumber, out r, out g, out b);
            // FromArgb with three arguments yields an opaque colour.
            System.Drawing.Color _color = System.Drawing.Color.FromArgb(r, g, b);
            String _name = AutoCad.GetNameOfColor(colorNumber);
            return new NamedColor(_color, _name, colorNumber);
        }

        /// <summary>
        /// A display friendly name for this color.
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// The color.
        /// </summary>
        public System.Drawing.Color Color
        {
            get { return _color; }
        }

        /// <summary>
        /// The AutoCAD color index number.
        /// </summary>
        public int Number
        {
            get { return _number; }
        }
    }

    /// <summary>
    /// Holds a named line type and it's AutoCAD line type index number.
    /// </summary>
    public class NamedLineType
    {
        private string _name;
        private int _number;

        /// <summary>
        /// Initializes a new NamedLineType class.
        /// </summary>
        /// <param name="label">The name of this line type.</param>
        /// <param name="number">The AutoCAD line type index number.</param>
        public NamedLineType(string label, int number)
        {
            _name = label;
            _number = number;
        }
        /// <summary>
        /// A display friendly name for this line type.
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// The AutoCAD line type index number.
        /// </summary>
        public int Number
        {
            get { return _number; }
        }

        public string Image
        {
            // The image is looked up again on every read and is not cached.
            get { return AutoCad.GetImageForLineType(_number); }
        }
    }

}
