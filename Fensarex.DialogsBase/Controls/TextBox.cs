/*
 * Text box that takes part in boxed layout through a BoxedConfig: centered, stretched to fill the
 * width and held at its minimum height. Raising its minimum height above its current height
 * records half the difference and asks the box's parent to recompute its minimum size; hovering
 * shows the full text as a tooltip unless HideToolTip is set.
 */
using System;
using Fensarex.StrakonUtil;
using System.Windows.Forms;

namespace Fensarex.DialogsBase.Controls
{
    public class TextBox : System.Windows.Forms.TextBox, IBoxedControl
    {
        private BoxedConfig _boxConfig;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;

        public BoxedConfig BoxedConfig
        {
            get { return _boxConfig; }
        }
        public void UpdateMinimumSize()
        {
        }
        public void Positionize()
        {
        }

        /// <summary>
        /// Half of the last minimum-height increase over the actual height; e.g. height 20 and a
        /// new minimum of 26 give 3.
        /// </summary>
        int _heightAddendum = 0;
        public bool Marked
        {
            get
            {
                return _boxConfig.Marked;
            }
            set
            {
                _boxConfig.Marked = value;
            }
        }
        bool _hideToolTip;
        public bool HideToolTip
        {
            get
            {
                return _hideToolTip;
            }
            set
            {
                _hideToolTip = value;
            }
        }
        public TextBox() : base()
        {
            _boxConfig = new BoxedConfig();
            _boxConfig.Alignment = ControlAlignment.MiddleCenter;
            _boxConfig.WidthExtention.Adaption = ControlExtAdaption.Fill;
            _boxConfig.HeightExtention.Adaption = ControlExtAdaption.MinimumSize;
            // Writes the base property directly, bypassing this class's override and its call to
            // BoxedConfig.Parent.
            base.MinimumSize = new System.Drawing.Size(10, 0);
            TextChanged += new EventHandler(StrakonTextBox_TextChanged);
            InitializeComponent();
            SetColors();
        }

        private void StrakonTextBox_TextChanged(object sender, EventArgs e)
        {
        }

        protected override void OnReadOnlyChanged(EventArgs e)
        {
            SetColors();
        }
        public override System.Drawing.Size MinimumSize
        {
            get { return new System.Drawing.Size(base.MinimumSize.Width, base.MinimumSize.Height); }
            set
            {
                int height = Size.Height;
                base.MinimumSize = value;
                if (value.Height > height)
                {
                    _heightAddendum = (value.Height - height) >> 1;
                    // BoxedConfig.Parent must be set by the time a minimum height larger than the
                    // current height is assigned.
                    BoxedConfig.Parent.UpdateMinimumSize();
                }
            }
        }

        private void SetColors()
        {


        }

        private void StandardTextBox_MouseHover(object sender, System.EventArgs e)
        {
            // The tooltip is reset on every hover, so it always shows the text current at that
            // moment.
            if (!_hideToolTip)
                toolTip1.SetToolTip(this, Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // StandardTextBox
            // 
            this.MouseHover += new System.EventHandler(this.StandardTextBox_MouseHover);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
