/*
 * Label adds a FixedSize flag to the WinForms label. BoxedLabel builds on it, keeps its marked
 * state in a BoxedConfig, and on every Text assignment resizes itself to the measured text unless
 * FixedSize is set.
 */
using System.Windows.Forms;
using System.Drawing;
using Fensarex.StrakonUtil;
using Fensarex.StrakonInterfaces.ColorManagement;

namespace Fensarex.DialogsBase.Controls
{
    public class Label : System.Windows.Forms.Label
    {
        private bool _fixedSize;

        public Label() : this(false)
        {
        }
        public Label(bool fixedSize)
        {
            _fixedSize = fixedSize;
        }

        public bool FixedSize
        {
            get { return _fixedSize; }
            set { _fixedSize = value; }
        }
    }

    public class BoxedLabel : Label, IBoxedControl
    {
        private BoxedConfig _config;

        public BoxedLabel() : base(false)
        {
            _config = new BoxedConfig();
        }

        public BoxedConfig BoxedConfig
        {
            get { return _config; }
        }

        public bool Marked
        {
            get
            {
                return _config.Marked;
            }
            set
            {
                _config.Marked = value;
            }
        }
        public void UpdateMinimumSize()
        {
        }
        public void Positionize()
        {
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                AutoResize();
            }
        }
        /// <summary>
        /// Measures Text in the control's Font on a Graphics for its window handle, truncates to
        /// whole pixels and pads by 4 wide and 1 high; e.g. 50.6 x 13.8 becomes 50 x 13, then 54 x
        /// 14. Setting MinimumSize as well keeps layout from shrinking the label below its text.
        /// </summary>
        public void AutoResize()
        {
            if (!FixedSize)
            {
                SizeF sizeF;
                using (Graphics graphics = Graphics.FromHwnd(Handle))
                    sizeF = graphics.MeasureString(Text, Font);
                var size = sizeF.ToSize();
                size.Width += 4;
                size.Height += 1;
                Size = size;
                MinimumSize = size;
            }
        }
    }
}
