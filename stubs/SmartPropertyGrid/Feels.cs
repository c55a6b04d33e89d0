// Stand-in for VisualHint.SmartPropertyGrid (commercial, not served): feels choose and place the
// in-place control that edits a value; the in-place controls commit what the user enters.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace VisualHint.SmartPropertyGrid
{
    /// <summary>
    /// An editor the grid shows over a value cell.
    /// </summary>
    public interface IInPlaceControl
    {
        PropertyEnumerator OwnerPropertyEnumerator { get; set; }

        PropertyValue.ValueValidationResult CommitChanges(bool final);
    }

    /// <summary>
    /// Creates one in-place control on first use and moves it to each value it edits.
    /// </summary>
    public class PropertyFeel
    {
        protected Control mInPlaceCtrl;
        protected Control mParentWnd;
        private readonly PropertyGrid _grid;

        public PropertyFeel(PropertyGrid grid)
        {
            _grid = grid;
            mParentWnd = grid.InternalGrid;
        }

        public PropertyGrid Grid
        {
            get { return _grid; }
        }

        internal Control InPlaceCtrl
        {
            get { return mInPlaceCtrl; }
        }

        public virtual bool DontShowInPlaceCtrl(PropertyEnumerator propEnum)
        {
            return false;
        }

        protected virtual Control CreateInPlaceControl()
        {
            return null;
        }

        public virtual Control ShowControl(Rectangle valueRect, PropertyEnumerator propEnum)
        {
            if (mInPlaceCtrl == null)
            {
                mInPlaceCtrl = CreateInPlaceControl();
                if (mInPlaceCtrl == null)
                    return null;
                mInPlaceCtrl.Visible = false;
                mInPlaceCtrl.Parent = mParentWnd;
                NotifyInPlaceControlCreated(propEnum);
                MoveControl(valueRect, propEnum);
            }
            var inPlace = mInPlaceCtrl as IInPlaceControl;
            if (inPlace != null && inPlace.OwnerPropertyEnumerator != propEnum)
                inPlace.OwnerPropertyEnumerator = propEnum;
            mInPlaceCtrl.Font = propEnum.Property.Value.Font;
            MoveControl(valueRect, propEnum);
            mInPlaceCtrl.Visible = true;
            mInPlaceCtrl.BringToFront();
            return mInPlaceCtrl;
        }

        /// <summary>
        /// Binds the control to the property and lets the grid know of it.
        /// </summary>
        protected void NotifyInPlaceControlCreated(PropertyEnumerator propEnum)
        {
            var inPlace = mInPlaceCtrl as IInPlaceControl;
            if (inPlace != null)
                inPlace.OwnerPropertyEnumerator = propEnum;
            _grid.RegisterInPlaceControl(mInPlaceCtrl);
        }

        protected void MoveControl(Rectangle valueRect, PropertyEnumerator propEnum)
        {
            mInPlaceCtrl.Bounds = valueRect;
        }

        internal void HideControl()
        {
            if (mInPlaceCtrl != null)
                mInPlaceCtrl.Visible = false;
        }
    }

    internal class PropertyEditFeel : PropertyFeel
    {
        public PropertyEditFeel(PropertyGrid grid) : base(grid) { }

        protected override Control CreateInPlaceControl()
        {
            return new PropInPlaceTextbox(false);
        }
    }

    internal class PropertyUpDownFeel : PropertyFeel
    {
        public PropertyUpDownFeel(PropertyGrid grid) : base(grid) { }

        protected override Control CreateInPlaceControl()
        {
            return new PropInPlaceUpDown();
        }
    }

    internal class PropertyListFeel : PropertyFeel
    {
        private readonly bool _editable;

        public PropertyListFeel(PropertyGrid grid, bool editable) : base(grid)
        {
            _editable = editable;
        }

        protected override Control CreateInPlaceControl()
        {
            return new PropInPlaceList(_editable);
        }
    }

    internal class PropertyButtonFeelBase : PropertyFeel
    {
        private readonly bool _editable;

        public PropertyButtonFeelBase(PropertyGrid grid, bool editable) : base(grid)
        {
            _editable = editable;
        }

        protected override Control CreateInPlaceControl()
        {
            return new PropInPlaceButton(_editable);
        }
    }

    /// <summary>
    /// A check box needs no in-place control: a click in the cell toggles the value.
    /// </summary>
    internal class PropertyCheckboxFeel : PropertyFeel
    {
        public PropertyCheckboxFeel(PropertyGrid grid) : base(grid) { }

        public override bool DontShowInPlaceCtrl(PropertyEnumerator propEnum)
        {
            return true;
        }
    }

    /// <summary>
    /// A text box over a value; Enter and leaving it commit the text, Escape restores it.
    /// </summary>
    public class PropInPlaceTextbox : TextBox, IInPlaceControl
    {
        private PropertyEnumerator _owner;

        public PropInPlaceTextbox(bool isPassword)
        {
            BorderStyle = BorderStyle.None;
            if (isPassword)
                UseSystemPasswordChar = true;
        }

        public PropertyEnumerator OwnerPropertyEnumerator
        {
            get { return _owner; }
            set
            {
                _owner = value;
                if (_owner != null && _owner.Property != null)
                {
                    Text = _owner.Property.Value.DisplayString;
                    ReadOnly = _owner.Property.Value.IsReadOnly(_owner);
                }
            }
        }

        public PropertyEnumerator CurrentInvalidPropertyEnum { get; private set; }

        public TextBox TextBox
        {
            get { return this; }
        }

        public virtual PropertyValue.ValueValidationResult CommitChanges(bool final)
        {
            if (_owner == null || _owner.Property == null || ReadOnly)
                return PropertyValue.ValueValidationResult.Validated;
            PropertyValue.ValueValidationResult result = _owner.Property.ParentGrid.CommitValue(_owner, Text);
            CurrentInvalidPropertyEnum = PropertyValue.IsErrorCode(result) ? _owner : null;
            if (PropertyValue.IsErrorCode(result) && _owner.Property.ParentGrid.ValueNotValidBehaviorMode == PropertyGrid.ValueNotValidBehaviorModes.IgnoreAndRestore)
                Text = _owner.Property.Value.DisplayString;
            return result;
        }

        public bool OnParentKeyDown(KeyEventArgs e)
        {
            return false;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                CommitChanges(true);
                SelectAll();
            }
            else if (keyData == Keys.Escape && _owner != null && _owner.Property != null)
            {
                Text = _owner.Property.Value.DisplayString;
                SelectAll();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (Visible)
                CommitChanges(true);
            base.OnLeave(e);
        }
    }

    /// <summary>
    /// A number with up and down buttons stepping by Increment.
    /// </summary>
    public class PropInPlaceUpDown : NumericUpDown, IInPlaceControl
    {
        private PropertyEnumerator _owner;

        public PropInPlaceUpDown()
        {
            BorderStyle = BorderStyle.None;
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
            DecimalPlaces = 2;
        }

        public PropertyEnumerator OwnerPropertyEnumerator
        {
            get { return _owner; }
            set
            {
                _owner = value;
                if (_owner != null && _owner.Property != null)
                {
                    string text = _owner.Property.Value.DisplayString;
                    int point = text.IndexOf(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, StringComparison.Ordinal);
                    DecimalPlaces = point < 0 ? 0 : text.Length - point - 1;
                    decimal number;
                    if (decimal.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out number))
                        Value = number;
                    ReadOnly = _owner.Property.Value.IsReadOnly(_owner);
                }
            }
        }

        public PropertyValue.ValueValidationResult CommitChanges(bool final)
        {
            if (_owner == null || _owner.Property == null || ReadOnly)
                return PropertyValue.ValueValidationResult.Validated;
            return _owner.Property.ParentGrid.CommitValue(_owner, Text);
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (Focused)
                CommitChanges(false);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Return)
                CommitChanges(true);
            return base.ProcessDialogKey(keyData);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (Visible)
                CommitChanges(true);
            base.OnLeave(e);
        }
    }

    /// <summary>
    /// A drop-down list of the displayed values; choosing one commits it.
    /// </summary>
    public class PropInPlaceList : ComboBox, IInPlaceControl
    {
        private PropertyEnumerator _owner;
        private bool _filling;

        public PropInPlaceList(bool editable)
        {
            DropDownStyle = editable ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            FlatStyle = FlatStyle.Flat;
        }

        public PropertyEnumerator OwnerPropertyEnumerator
        {
            get { return _owner; }
            set
            {
                _owner = value;
                if (_owner == null || _owner.Property == null)
                    return;
                _filling = true;
                Items.Clear();
                string[] values = _owner.Property.ParentGrid.GetDisplayedValues(_owner);
                if (values != null)
                    Items.AddRange(values);
                string text = _owner.Property.Value.DisplayString;
                if (DropDownStyle == ComboBoxStyle.DropDownList)
                    SelectedIndex = Items.IndexOf(text);
                else
                    Text = text;
                Enabled = !_owner.Property.Value.IsReadOnly(_owner);
                _filling = false;
            }
        }

        public PropertyValue.ValueValidationResult CommitChanges(bool final)
        {
            if (_owner == null || _owner.Property == null || _filling)
                return PropertyValue.ValueValidationResult.Validated;
            return _owner.Property.ParentGrid.CommitValue(_owner, Text);
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            if (SelectedItem != null)
                Text = SelectedItem.ToString();
            CommitChanges(true);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (Visible && DropDownStyle == ComboBoxStyle.DropDown)
                CommitChanges(true);
            base.OnLeave(e);
        }
    }

    /// <summary>
    /// The value's text with a button at the right that raises the grid's PropertyButtonClicked.
    /// An editable one has a text box for the text.
    /// </summary>
    public class PropInPlaceButton : Control, IInPlaceControl
    {
        protected PropertyEnumerator mOwnerPropertyEnum;
        private readonly PropInPlaceTextbox _edit;
        private bool _pushed;

        public PropInPlaceButton(bool editable)
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | Utilities.DoubleBufferStyle, true);
            ButtonText = "...";
            if (editable)
            {
                _edit = new PropInPlaceTextbox(false);
                _edit.Parent = this;
            }
        }

        public string ButtonText { get; set; }

        public TextBox TextBox
        {
            get { return _edit; }
        }

        public PropertyEnumerator OwnerPropertyEnumerator
        {
            get { return mOwnerPropertyEnum; }
            set
            {
                mOwnerPropertyEnum = value;
                if (_edit != null)
                    _edit.OwnerPropertyEnumerator = value;
                Invalidate();
            }
        }

        public Rectangle GetButtonRect(Graphics graphics)
        {
            int side = ClientSize.Height;
            return new Rectangle(ClientSize.Width - side, 0, side, side);
        }

        public PropertyValue.ValueValidationResult CommitChanges(bool final)
        {
            if (_edit != null)
                return _edit.CommitChanges(final);
            return PropertyValue.ValueValidationResult.Validated;
        }

        // What is typed into the field goes to its text box.
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (_edit != null)
                _edit.Focus();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (_edit != null)
            {
                int margin = mOwnerPropertyEnum != null ? mOwnerPropertyEnum.Property.ParentGrid.GlobalTextMargin : 2;
                _edit.Bounds = new Rectangle(margin, Math.Max(0, (ClientSize.Height - _edit.PreferredHeight) / 2), Math.Max(0, ClientSize.Width - ClientSize.Height - margin), _edit.PreferredHeight);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.FillRectangle(SystemBrushes.Window, ClientRectangle);
            Rectangle button;
            using (Graphics g = CreateGraphics())
                button = GetButtonRect(g);
            if (_edit == null && mOwnerPropertyEnum != null && mOwnerPropertyEnum.Property != null)
            {
                Rectangle textRect = new Rectangle(0, 0, Math.Max(0, button.Left), ClientSize.Height);
                Color color = mOwnerPropertyEnum.Property.Enabled ? mOwnerPropertyEnum.Property.Value.ForeColor : mOwnerPropertyEnum.Property.Value.DisabledForeColor;
                mOwnerPropertyEnum.Property.Value.DrawValue(e.Graphics, textRect, color, mOwnerPropertyEnum, null, false, PropertyValue.DrawValueIn.CellEditor);
            }
            ControlPaint.DrawButton(e.Graphics, button, _pushed ? ButtonState.Pushed : ButtonState.Normal);
            TextRenderer.DrawText(e.Graphics, ButtonText, Font, button, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            using (Graphics g = CreateGraphics())
                _pushed = e.Button == MouseButtons.Left && GetButtonRect(g).Contains(e.Location);
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            bool clicked;
            using (Graphics g = CreateGraphics())
                clicked = _pushed && GetButtonRect(g).Contains(e.Location);
            _pushed = false;
            Invalidate();
            base.OnMouseUp(e);
            if (clicked && mOwnerPropertyEnum != null && mOwnerPropertyEnum.Property.Enabled)
                mOwnerPropertyEnum.Property.ParentGrid.RaisePropertyButtonClicked(mOwnerPropertyEnum);
        }
    }
}
