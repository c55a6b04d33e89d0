/*
 * Wraps one StrakonTextBox in a user control so it can take part in the boxed layout through
 * IBoxedControl. The constructor sets up the box configuration with Fill alignment and Fill
 * adaption in both directions, keeps a Graphics object for measuring text, and computes a first
 * minimum size. The minimum size comes from values stored by the MinimumSize setter or, where
 * those are zero, from the measured text width and the inner box's height. A minimum height that
 * rises above the current height is passed on to the parent box. Text, ReadOnly and the
 * ISupportInitialize calls are forwarded to the inner text box.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Fensarex.DialogsBase.Controls
{
    public class BoxedTextBox : UserControl, IBoxedControl, ISupportInitialize
    {
        #region Fields

        private StrakonTextBox _textBox;
        private InnerControlAlignment _innerAlignment;
        /// <summary>
        /// Created once in the constructor and reused by UpdateMinimumSize for every text
        /// measurement.
        /// </summary>
        private Graphics _graphics;
        private BoxedConfig _boxConfig;

        /// <summary>
        /// Explicit minimums stored by the MinimumSize setter; zero means that dimension is derived
        /// from content instead.
        /// </summary>
        private int _minimumWidth;
        private int _minimumHeight;

        #endregion Fields

        #region Constructors

        public BoxedTextBox()
        {
            _boxConfig = new BoxedConfig();
            _innerAlignment = InnerControlAlignment.Center;
            _graphics = this.CreateGraphics();
            _textBox = new StrakonTextBox();
            this.Controls.Add(_textBox);

            // Default box configuration
            this.BoxedConfig.Alignment = ControlAlignment.Fill;
            this.BoxedConfig.HeightExtention.Adaption = ControlExtAdaption.Fill;
            this.BoxedConfig.WidthExtention.Adaption = ControlExtAdaption.Fill;

            // Both stored minimums are still zero here, so the size is derived from the measured
            // text plus 5 and from the inner box's height.
            UpdateMinimumSize();
        }

        #endregion Constructors

        #region IBoxedControl Members

        public BoxedConfig BoxedConfig
        {
            get { return _boxConfig; }
        }

        public void UpdateMinimumSize()
        {
            int width;
            if (_minimumWidth > 0)
            {
                width = _minimumWidth;
            }
            else
            {                
                // The text is measured with this control's Font, not the inner box's, and the
                // result is truncated; e.g. a 42.7 pixel string gives 5 + 42 = 47.
                width = 5 + (int) _graphics.MeasureString(_textBox.Text, Font).Width;
            }

            int height;
            if (_minimumHeight > 0)
            {
                height = _minimumHeight;
            }
            else
            {
                height = _textBox.Size.Height;
            }

            base.MinimumSize = new Size(width, height);
        }

        public override Size MinimumSize
        {
            get { return base.MinimumSize; }
            set
            {
                Size v;

                // No, height must not be lower than requested 
                if (value.Height < _textBox.Size.Height)
                {
                    v = new Size(value.Width, _textBox.Size.Height);
                }
                else
                {
                    v = value;
                }

                // The textbox must notify its parent, if its MinimumHeight
                // becomes higher than its actual height (now or later)
                bool notifyParent = v.Height > Size.Height;
                                
                // Example: setting 0×10 while the inner box is 20 high stores 0×20; the zero width
                // then falls back to the measured text width.
                _minimumHeight = v.Height;
                _minimumWidth = v.Width;

                UpdateMinimumSize();

                if (notifyParent)
                {
                    BoxedConfig.Parent.UpdateMinimumSize();
                }
            }
        }

        public void Positionize()
        {
            switch (_innerAlignment)
            {
                case InnerControlAlignment.Front:

                    _textBox.Location = new Point(0, 0);
                    break;

                case InnerControlAlignment.Behind:

                    _textBox.Location = new Point(0, Height - _textBox.Size.Height);
                    break;

                case InnerControlAlignment.Center:

                    // Shifting right by one halves the free space, e.g. Height 30 and a box 20
                    // high place it at y = 5; a control lower than the box gives a negative
                    // offset.
                    _textBox.Location = new Point(0, (Height - _textBox.Size.Height) >> 1);
                    break;
            }

            _textBox.Size = new Size(Width, 0);         // Must stay because height is automatically calculated
        }

        public bool Marked
        {
            get { return _boxConfig.Marked; }
            set { _boxConfig.Marked = value; }
        }

        #endregion IBoxedControl Members

        #region ISupportInitialize Members

        public void BeginInit()
        {
            (_textBox as ISupportInitialize).BeginInit();
        }

        public void EndInit()
        {
            (_textBox as ISupportInitialize).EndInit();
        }

        #endregion ISupportInitialize Members

        #region Public Members

        public override string Text
        {
            get
            {
                return _textBox.Text;
            }
            set
            {
                _textBox.Text = value;
            }
        }

        public bool ReadOnly
        {
            get
            {
                return _textBox.ReadOnly;
            }
            set
            {
                _textBox.ReadOnly = value;
            }
        }

        #endregion Public Members
    }
}
