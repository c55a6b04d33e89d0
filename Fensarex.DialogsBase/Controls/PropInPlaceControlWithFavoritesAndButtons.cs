/*
 * Hosts a cell editor for a VisualHint SmartPropertyGrid. It draws the property value, an optional
 * drop-down arrow listing the field's favorites, and a row of square action buttons at the right
 * edge, with an optional text box over the value area. Setting OwnerPropertyEnumerator reads the
 * property's Tag as a field with favorites and actions, then fills the context menu and the button
 * list; painting and hit testing follow from those two lists. UpdateButtonsBounds caches the
 * rectangles that painting, repositioning and every mouse hit test read, so it runs in OnPaint and
 * RepositionChildren before they are used. Button and icon clicks reach the owner through
 * PerformAction. Keyboard and focus handlers decide when the text box commits and how focus moves
 * between this control, its text box and the grid.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Editor;
using Fensarex.Imagery;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Security.Permissions;
using System.Windows.Forms;
using VisualHint.SmartPropertyGrid;

/*
This control contains a ContextMenu that is filled with the Favorites of the Field.

With a little arrow on the right we can change the value quickly.
*/
namespace Fensarex.DialogsBase.Controls
{
    /// <summary>
    /// Implements IInPlaceControl so the grid can host it as a cell editor. mEdit is created in
    /// OnParentChanged only while Editable is true, so a non-editable control has no text box and
    /// every text box path takes its null case.
    /// </summary>
    [ToolboxItem(false)]
    public class PropInPlaceControlWithFavoritesAndButtons
        : Control, VisualHint.SmartPropertyGrid.IInPlaceControl
    {
        /// <summary>
        /// Holds one item per favorite plus a hidden padding item. Its item count decides whether
        /// the drop-down arrow is laid out, painted and clickable.
        /// </summary>
        private ContextMenuStrip _contextMenu;
        /// <summary>
        /// Where the property icon was last drawn, set by OnPaint. A mouse-up inside it runs the
        /// first button's action.
        /// </summary>
        private Rectangle _valueIconRect = new Rectangle();
        /// <summary>
        /// Map from key to inserted text. It is loaded when the text box gets focus and dropped
        /// when it loses focus, so Ctrl+Alt replacements apply only while editing.
        /// </summary>
        private Dictionary<Keys, string> _replacingMap;
        protected PropInPlaceTextbox mEdit;
        protected PropertyEnumerator mOwnerPropertyEnum;
        /// <summary>
        /// Tracks whether TextBox_MouseClick is subscribed, so the handler is added at most once
        /// and removed before the button layout is used.
        /// </summary>
        private bool _textBoxClickAttached = false;
        /// <summary>
        /// When true, OnGotFocus leaves focus on this control instead of passing it to the text
        /// box. It is set only around explicit Focus calls.
        /// </summary>
        private bool _dontTransferFocus;
        /// <summary>
        /// Set while the buttons area is pressed by mouse or by Return/Space. Mouse-up and key-up
        /// act only when it is set, and losing focus clears it.
        /// </summary>
        private bool _pushed;
        private bool _mouseOver;
        /// <summary>
        /// The other window in the last WM_SETFOCUS or WM_KILLFOCUS, recorded by WndProc.
        /// OnGotFocus uses it to tell whether focus came back from the text box.
        /// </summary>
        private Control _wmFocusMissingArg;
        private bool _editable;
        /// <summary>
        /// Decided by the property value for the stored enumerator, so it needs
        /// OwnerPropertyEnumerator to be set. When true, the arrow and buttons are neither laid out
        /// nor painted.
        /// </summary>
        public bool ReadOnly { get => mOwnerPropertyEnum.Property.Value.IsReadOnly(mOwnerPropertyEnum); }
        /// <summary>
        /// Raised for button clicks, icon clicks and the single-action text box click, carrying the
        /// descriptor's delegate and tag. Nothing runs when no handler is attached.
        /// </summary>
        public event EventHandler<Fensarex.DialogsBase.PropertiesDialog.PerformActionEventArgs> PerformAction;
        /// <summary>
        /// The constructor sets this before the text box exists, so the setter reaches the text
        /// box's ReadOnly only after OnParentChanged has created it.
        /// </summary>
        public bool Editable
        {
            get { return _editable; }
            set
            {
                _editable = value;
                if (mEdit != null)
                    mEdit.ReadOnly = !_editable;
            }
        }

        public PropertyEnumerator OwnerPropertyEnumerator
        {
            get { return mOwnerPropertyEnum; }

            set
            {
                // A null value stores null, clears the text box's enumerator too and returns
                // before any Tag is read.
                mOwnerPropertyEnum = value == null ? null : (PropertyEnumerator)value.Clone();
                if (mEdit != null)
                {
                    mEdit.OwnerPropertyEnumerator = mOwnerPropertyEnum;
                }

                if (value == null)
                    return;

                if (mOwnerPropertyEnum.Property.Value.GetAttribute(typeof(ButtonSettingsAttribute)) == null &&
                            mOwnerPropertyEnum.Parent.Property != null &&
                            mOwnerPropertyEnum.Parent.Property.Value != null)
                {
                    foreach (ButtonSettingsAttribute bsa in mOwnerPropertyEnum.Parent.Property.Value.GetAttributes(typeof(ButtonSettingsAttribute)))
                    {
                        if (bsa.ChildPropertyName == mOwnerPropertyEnum.Property.Name)
                        {
                            break;
                        }
                    }
                }

                // While the grid refreshes its properties, the enumerator is stored but the text,
                // favorites and buttons are not rebuilt.
                if (mOwnerPropertyEnum.Property.ParentGrid.IsInsideRefreshProperties)
                    return;

                //  don't validate the value yet (until we actually need the valiid value)
                if (!this.Visible)
                    _currentValueValidationResult = VisualHint.SmartPropertyGrid.PropertyValue.ValueValidationResult.Validated;

                Text = mOwnerPropertyEnum.Property.Value.DisplayString;

                // The property's Tag is expected to implement both IFieldWithActions and
                // IFieldWithFavorites; both casts are used without a null check.
                IFieldWithActions actionDescriptorsField = mOwnerPropertyEnum.Property.Tag as IFieldWithActions;
                var favoritesList = (mOwnerPropertyEnum.Property.Tag as IFieldWithFavorites);
                SetFavorites(favoritesList.Favorites);
                bool hasActionDescriptor = actionDescriptorsField.ActionDescriptors?.Count == 1 && actionDescriptorsField.ActionDescriptors[0] != null;
                // The whole text box becomes a single action when the field is not editable, has
                // exactly one non-null action descriptor and has no favorites; a
                // PropertiesDialogField also needs an empty button list. For example, one
                // descriptor, no favorites and zero buttons give no arrow and no buttons, and a
                // click on the text runs that action.
                bool turnActionButtonIntoActionField = !actionDescriptorsField.Editable && hasActionDescriptor && (favoritesList.Favorites == null || favoritesList.Favorites.Count == 0);
                if (turnActionButtonIntoActionField && mOwnerPropertyEnum.Property.Tag is PropertiesDialogField po)
                    turnActionButtonIntoActionField = po.GetButtons().Count == 0;
                if (turnActionButtonIntoActionField)
                {
                    // The descriptor rides on the text box's Tag for TextBox_MouseClick. Clearing
                    // the buttons leaves UpdateButtonsBounds nothing to lay out.
                    TextBox.Tag = actionDescriptorsField.ActionDescriptors[0];
                    _buttonConfigs.Clear();
                    if (!_textBoxClickAttached)
                    {
                        TextBox.MouseClick += TextBox_MouseClick;
                        _textBoxClickAttached = true;
                    }
                }
                else
                {
                    // Switching back detaches the click action before the descriptors are turned
                    // into buttons.
                    if (_textBoxClickAttached)
                    {
                        TextBox.MouseClick -= TextBox_MouseClick;
                        TextBox.Tag = null;
                        _textBoxClickAttached = false;
                    }
                    SetButtonConfigs(actionDescriptorsField.ActionDescriptors);
                }
            }
        }

        /// <summary>
        /// Runs the stored action once and then unsubscribes itself. A later click does nothing
        /// until the enumerator is set again and the handler is reattached.
        /// </summary>
        private void TextBox_MouseClick(object sender, MouseEventArgs e)
        {
            if (TextBox.Tag is ActionDescriptor ad && PerformAction != null && ad != null && ad.ActionDelegate != null)
                PerformAction.Invoke(this, new PerformActionEventArgs(ad.ActionDelegate, ad.Tag));
            TextBox.MouseClick -= TextBox_MouseClick;
            _textBoxClickAttached = false;
        }

        /// <summary>
        /// Builds the text box when an editable control gets a parent, using the grid's custom text
        /// box type when one is set. The grid is taken as the parent's parent. The text box is not
        /// a tab stop; ProcessDialogKey and OnGotFocus move focus into it.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (_editable && this.Parent != null)
            {
                var propGrid = this.Parent.Parent as PropertyGrid;
                if (propGrid.PropInPlaceTextBoxType == null)
                    mEdit = new PropInPlaceTextbox(false);
                else
                    mEdit = (PropInPlaceTextbox)Activator.CreateInstance(propGrid.PropInPlaceTextBoxType, new object[] { false });
                mEdit.Parent = this;
                mEdit.Text = Text;
                mEdit.TabStop = false;
            }

            if (mEdit != null)
                mEdit.ReadOnly = !_editable;

            if (mEdit != null)
            {
                // The focus handlers switch the displayed value form and load the replacement map;
                // the key handler applies that map.
                mEdit.GotFocus += mEdit_GotFocus;
                mEdit.LostFocus += mEdit_LostFocus;
                mEdit.KeyDown += mEdit_KeyDown;
            }

            base.OnParentChanged(e);
        }

        /// <summary>
        /// Ctrl+Alt plus a key found in the map inserts the mapped text at the caret; other keys
        /// pass through untouched.
        /// </summary>
        private void mEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.Alt && _replacingMap != null && _replacingMap.ContainsKey(e.KeyCode))
            {
                InsertTextAtCursorPosition(_replacingMap[e.KeyCode]);
            }
        }

        /// <summary>
        /// Leaving the text box turns a field whose option is 2 back to 1 and writes its display
        /// text into the property value, reversing what mEdit_GotFocus did.
        /// </summary>
        private void mEdit_LostFocus(object sender, EventArgs e)
        {
            if (OwnerPropertyEnumerator?.Property?.Tag is IFieldWithOptionalDisplayedValue biField)
            {
                if (biField.DisplayedValueOption == 2)
                {
                    biField.DisplayedValueOption = 1;

                    this.Text = (string)((PropertiesField)OwnerPropertyEnumerator.Property.Tag).GetValueToDisplay();
                    OwnerPropertyEnumerator.Property.Value.SetValue(this.Text); 
                }
            }

            // The map is dropped only for fields with symbol replacing, the same fields that
            // loaded it.
            if (OwnerPropertyEnumerator?.Property?.Tag is IFieldWithSymbolReplacing symbolReplacingField)
            {
                _replacingMap = null;
            }
        }

        /// <summary>
        /// Entering the text box turns option 1 into 2, writes the text for option 2 into the
        /// property value and selects all of it.
        /// </summary>
        private void mEdit_GotFocus(object sender, EventArgs e)
        {
            if (OwnerPropertyEnumerator.Property.Tag is IFieldWithSymbolReplacing symbolReplacingField)
            {
                _replacingMap = symbolReplacingField.ReplacingMap;
            }

            if (OwnerPropertyEnumerator.Property.Tag is IFieldWithOptionalDisplayedValue biField)
            {
                if (biField.DisplayedValueOption == 1)
                {
                    biField.DisplayedValueOption = 2;

                    this.Text = (string)((PropertiesField)OwnerPropertyEnumerator.Property.Tag).GetValueToDisplay();
                    OwnerPropertyEnumerator.Property.Value.SetValue(this.Text);
                    mEdit.Select(0, Text.Length);
                }
            }
        }

        /// <summary>
        /// Keeps the text box font in step with the control's font.
        /// </summary>
        public override Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;

                if (mEdit != null)
                    mEdit.Font = value;
            }
        }
        /// <summary>
        /// Ignores the graphics and returns the rectangle cached by the last UpdateButtonsBounds,
        /// which OnPaint and RepositionChildren refresh.
        /// </summary>
        protected Rectangle GetButtonsRect(Graphics graphics) => _buttonsRect;


        /// <summary>
        /// One entry per non-null action descriptor, laid out from the control's right edge.
        /// </summary>
        private List<ButtonConfig> _buttonConfigs = new List<ButtonConfig>();
        /// <summary>
        /// Union of the arrow and all buttons. Its width is what the value area and the text box
        /// give up.
        /// </summary>
        private Rectangle _buttonsBounds = Rectangle.Empty;
        private Rectangle _comboBoxButtonBounds = Rectangle.Empty;
        /// <summary>
        /// Hit test area for pushing and click-through. It is located at the arrow when the arrow
        /// exists, otherwise at the first button.
        /// </summary>
        private Rectangle _buttonsRect = Rectangle.Empty;
        /// <summary>
        /// Result of the last commit. Escape reads it to tell the grid that an invalid value was
        /// abandoned.
        /// </summary>
        private VisualHint.SmartPropertyGrid.PropertyValue.ValueValidationResult _currentValueValidationResult = PropertyValue.ValueValidationResult.Validated;

        public PropInPlaceControlWithFavoritesAndButtons(bool editable)
        {
            // All painting happens in OnPaint, double buffered and redrawn on resize.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | Utilities.DoubleBufferStyle | ControlStyles.Opaque | ControlStyles.ResizeRedraw, true);

            Cursor = System.Windows.Forms.Cursors.Arrow;

            // The menu takes the control's current font and reacts to item clicks; its items come
            // later from SetFavorites.
            _contextMenu = new ContextMenuStrip();
            _contextMenu.Font = this.Font;
            _contextMenu.ItemClicked += _contextMenu_ItemClicked;

            Editable = editable;
        }

        protected override void OnPaint(PaintEventArgs e)
        {

            PropertyValue val = OwnerPropertyEnumerator.Property.Value;

            // The background goes first, then the buttons, value text and icon, so everything else
            // lands on top of it.
            mOwnerPropertyEnum.Property.ParentGrid.DrawManager.DrawPropertyValueBackground(e.Graphics, ClientRectangle, mOwnerPropertyEnum, PropertyValue.DrawValueIn.CellEditor);

            // Bounds are recomputed on every paint, so size or button changes show without extra
            // calls.
            UpdateButtonsBounds();

            var buttonsBounds = _buttonsRect;

            // Read-only properties draw no arrow and no buttons.
            if (!ReadOnly)
            {
                if (_contextMenu.Items.Count > 0)
                    ControlPaint.DrawComboButton(e.Graphics, _comboBoxButtonBounds, System.Windows.Forms.ButtonState.Normal);

                if (_buttonConfigs.Count > 0)
                {
                    foreach (var button in _buttonConfigs)
                    {
                        ControlPaint.DrawButton(e.Graphics, button.Bounds, button.ButtonState);
                        var icon = Images.GetIcon(button.ActionDescriptor.Icon);
                        // Centers the icon: a 20 pixel square button with a 16 pixel icon gets an
                        // offset of (20 - 16) / 2 = 2 on each axis.
                        var x = (button.Bounds.Width - icon.Width) / 2;
                        var y = (button.Bounds.Height - icon.Height) / 2;
                        e.Graphics.DrawImage(icon, button.Bounds.X + x, button.Bounds.Y + y);
                    }
                }
            }

            Rectangle valueRect = ClientRectangle;
            // The value gets the client width minus the buttons area; with width 200 and a 60
            // pixel buttons area it is drawn within 140 pixels.
            valueRect.Width -= buttonsBounds.Width;
            Color color;
            if (!mOwnerPropertyEnum.Property.Enabled)
                color = SystemColors.GrayText;
            else
                color = val.ForeColor;
            // With several differing values and no typed text, the grid draws its multiple-values
            // form instead of an empty string.
            if (val.HasMultipleTexts() && Text.Length == 0)
                val.DrawValue(e.Graphics, valueRect, color, mOwnerPropertyEnum, "", true, PropertyValue.DrawValueIn.CellEditor);
            else
                val.DrawValue(e.Graphics, valueRect, color, mOwnerPropertyEnum, Text, false, PropertyValue.DrawValueIn.CellEditor);

            // draw property icon to the left
            _valueIconRect = mOwnerPropertyEnum.Property.Value.DrawIcon(e.Graphics, ClientRectangle, PropertyValue.DrawValueIn.Cell);

            base.OnPaint(e);
        }

        /// <summary>
        /// Places the text box over the value text and left of the buttons area, hiding it when too
        /// narrow. It runs on every move and resize.
        /// </summary>
        public virtual void RepositionChildren()
        {
            if (mEdit != null)
            {
                var ctrlClientRect = this.ClientRectangle;

                if (ctrlClientRect.Width > 0)
                {
                    // The text box margins from EM_GETMARGINS give the minimum usable width; at or
                    // below that width the text box is hidden. This control's window is made
                    // first, as Mono leaves a text box window made before its parent's outside it.
                    if (!IsHandleCreated)
                        CreateHandle();
                    int mCurrentMargins = Win32Calls.LoWord(Win32Calls.SendMessage(mEdit.Handle, (int)WindowsMessages.EM_GETMARGINS, IntPtr.Zero, IntPtr.Zero));
                    int mEditMinWidth = Win32Calls.LoWord(mCurrentMargins) + Win32Calls.HiWord(mCurrentMargins);

                    // Buttons are laid out first so the text box width can leave room for them.
                    UpdateButtonsBounds();
                    int buttonsActualWidth = _buttonsRect.Width;

                    Rectangle editRect = ClientRectangle;
                    editRect.Width -= buttonsActualWidth;

                    using (Graphics g = CreateGraphics())
                    {
                        // The height grows by one before the grid measures the text rectangle. An
                        // empty measured height falls back to the cell height minus that pixel.
                        editRect.Height++;

                        Rectangle stringRect = mOwnerPropertyEnum.Property.Value.GetStringValueRect(g, editRect, Point.Empty);

                        if (stringRect.Height == 0)
                        {
                            stringRect.Height = editRect.Height - 1;
                            stringRect.Y = editRect.Top;
                        }

                        int gridMargin = mOwnerPropertyEnum.Property.ParentGrid.GlobalTextMargin;
                        // A value with its own left margin shifts the edit box by the difference
                        // from the grid margin; -1 means no own margin. With string left 30, grid
                        // margin 4 and own margin 2, the compensation is 2 and the text box starts
                        // at 30 - 4 + 2 = 28.
                        int marginCompensation = (mOwnerPropertyEnum.Property.Value.EditboxLeftMargin == -1) ? 0 : gridMargin - mOwnerPropertyEnum.Property.Value.EditboxLeftMargin;
                        int editLeft = stringRect.Left - gridMargin + marginCompensation;

                        editRect = new Rectangle(
                                    editLeft,
                                    stringRect.Top,
                                    ctrlClientRect.Width - buttonsActualWidth - editLeft,
                                    stringRect.Height);

                        // Before a focused text box is hidden, focus is handed to the parent.
                        if (editRect.Width <= mEditMinWidth)
                        {
                            if (mEdit.Focused)
                                this.Parent.Focus();

                            mEdit.Visible = false;
                        }
                        else
                        {
                            mEdit.Visible = true;

                            Win32Calls.TEXTMETRIC tm = new Win32Calls.TEXTMETRIC();
                            Win32Calls.GetTextMetrics(g, Font, ref tm);
                            // Centers the text line vertically: a 20 pixel rectangle with a 14
                            // pixel font height gives deltaHeight 6, so Y moves down 3 and the
                            // height becomes 17.
                            int deltaHeight = editRect.Height - tm.tmHeight;
                            editRect.Y = editRect.Y + deltaHeight / 2;
                            editRect.Height = editRect.Height - deltaHeight / 2;

                            mEdit.Invalidate();

                            // In right-to-left grids the rectangle is mirrored within the client
                            // width.
                            mEdit.Bounds = mOwnerPropertyEnum.Property.ParentGrid.TransformRectIfRTL(editRect, ClientSize.Width);
                        }
                    }
                }
            }

            Invalidate(false);
        }

        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);
            RepositionChildren();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            RepositionChildren();
        }

        /// <summary>
        /// Focus arriving on the control is handed to a visible text box, except during explicit
        /// focus calls that set _dontTransferFocus. If focus came from the text box itself, as with
        /// Shift+Tab, it goes on to the parent instead of bouncing back.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            if (mEdit != null && mEdit.Visible)
            {
                if (!_dontTransferFocus)
                {
                    if (_wmFocusMissingArg != mEdit)
                        mEdit.Focus();
                    else
                        Parent.Focus();
                }
            }
            else
                Invalidate();

            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            // Losing focus abandons a press, so a later mouse-up or key-up does not run the
            // button.
            _pushed = false;

            base.OnLostFocus(e);
        }

        /// <summary>
        /// Inserts without replacing any selection and puts the caret after the inserted text: text
        /// abc, caret 1 and insert xy give axybc with the caret at 3.
        /// </summary>
        private void InsertTextAtCursorPosition(String text)
        {
            var selectionStart = mEdit.SelectionStart;
            mEdit.Text = mEdit.Text.Insert(selectionStart, text);
            mEdit.SelectionStart = selectionStart + text.Length;
        }
        /// <summary>
        /// Favorites are read through reflection, so the menu item's Tag must have a public Value
        /// property; its text goes into the text box. The field then takes the item as its active
        /// favorite and sets the value from it, and focus returns to the text box.
        /// </summary>
        private void _contextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var valueFavorit = e.ClickedItem.Tag.GetType().GetProperty("Value").GetValue(e.ClickedItem.Tag, null);
            mEdit.Text = valueFavorit.ToString();
            (this.OwnerPropertyEnumerator.Property.Tag as IFieldWithFavorites).ActiveFavorit = e.ClickedItem.Tag;
            (this.OwnerPropertyEnumerator.Property.Tag as IFieldWithFavorites).SetValueByActiveFavorit();
            mEdit.Focus();
        }

        /// <summary>
        /// Records the other window from each focus message: for WM_SETFOCUS the wParam is the
        /// window losing focus, for WM_KILLFOCUS the window gaining it.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == (int)WindowsMessages.WM_SETFOCUS)
                _wmFocusMissingArg = Control.FromHandle(m.WParam);

            else if (m.Msg == (int)WindowsMessages.WM_KILLFOCUS)
                _wmFocusMissingArg = Control.FromHandle(m.WParam);

            base.WndProc(ref m);
        }

        /// <summary>
        /// IsInputChar lets every character reach here. Characters typed while this control itself
        /// lacks focus are posted to the text box as WM_CHAR.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (mEdit != null)
            {
                if (!Focused)
                {
                    // force onKeyDown to go to edit area
                    Win32Calls.PostMessage(mEdit.Handle, (uint)WindowsMessages.WM_CHAR, (IntPtr)(int)e.KeyChar, IntPtr.Zero);
                }
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// A left press inside the buttons area pushes the button and captures the mouse, so
        /// OnMouseUp sees the release even outside the control. The control then takes focus
        /// without passing it to the text box.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                using (Graphics g = CreateGraphics())
                {
                    Rectangle bounds = mOwnerPropertyEnum.Property.ParentGrid.TransformRectIfRTL(GetButtonsRect(g), ClientSize.Width);
                    if (bounds.Contains(new Point(e.X, e.Y)))
                    {
                        _pushed = true;
                        Capture = true;
                        Invalidate(false);
                    }
                }

                _dontTransferFocus = true;
                Focus();
                _dontTransferFocus = false;
            }
            base.OnMouseDown(e);

            // The per-button pushed state is set after the shared press handling.
            OnMouseDownButtons(e);
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _mouseOver = false;
            Invalidate(false);
            base.OnMouseLeave(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            bool bMouseOver = _mouseOver;

            using (Graphics g = CreateGraphics())
            {
                Rectangle bounds = mOwnerPropertyEnum.Property.ParentGrid.TransformRectIfRTL(GetButtonsRect(g), ClientSize.Width);
                _mouseOver = bounds.Contains(new Point(e.X, e.Y));
            }

            if (bMouseOver != _mouseOver)
                Invalidate(false);

            base.OnMouseMove(e);
        }

        /// <summary>
        /// A release that ends a press inside the buttons area commits the text box first. An
        /// invalid value selects the text and keeps focus; otherwise RunButton runs, and it does
        /// nothing in this class.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (_pushed && e.Button == MouseButtons.Left)
            {
                Capture = false;
                _pushed = false;
                _mouseOver = false;
                Invalidate(false);
                using (Graphics g = CreateGraphics())
                {
                    Rectangle bounds = mOwnerPropertyEnum.Property.ParentGrid.TransformRectIfRTL(GetButtonsRect(g), ClientSize.Width);
                    if (bounds.Contains(new Point(e.X, e.Y)))
                    {
                        if (mEdit != null)
                        {
                            if (PropertyValue.IsErrorCode(mEdit.CommitChanges(false)))
                            {
                                mEdit.SelectAll();
                                mEdit.Focus();
                            }
                            else
                                RunButton();
                        }
                        else
                            RunButton();
                    }
                }
            }

            base.OnMouseUp(e);

            // A release on the drawn icon runs the first button's action, if any button exists.
            if (_valueIconRect.Contains(e.Location))
            {
                if (_buttonConfigs.Count == 0)
                    return;
                var config = _buttonConfigs[0];
                if (PerformAction != null && config.ActionDescriptor != null && config.ActionDescriptor.ActionDelegate != null)
                    PerformAction(this, new PerformActionEventArgs(config.ActionDescriptor.ActionDelegate, config.ActionDescriptor.Tag));
            }

            // The button under the pointer is reset and its action raised; only the first match
            // counts.
            OnMouseUpButtons(e);
            Invalidate();
        }


        /// <summary>
        /// Clicks that reach the arrow open the favorites menu.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            OnMouseClickFavorites(e);
            Invalidate();
        }

        /// <summary>
        /// A Return or Space press shows the pressed look; the matching key-up runs the button only
        /// if _pushed is still set.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return || e.KeyData == Keys.Space)
            {
                _mouseOver = true;
                _pushed = true;
                Invalidate(false);
            }

            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return || e.KeyData == Keys.Space)
            {
                if (_pushed)
                {
                    _mouseOver = false;
                    _pushed = false;
                    Invalidate(false);
                    RunButton();
                }
            }

            base.OnKeyUp(e);
        }

        /// <summary>
        /// Every character is treated as input, so OnKeyPress sees them all for forwarding.
        /// </summary>
        protected override bool IsInputChar(char charCode)
        {
            return true;
        }

        /// <summary>
        /// Return counts as input, so OnKeyDown and OnKeyUp receive it for the button press.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            if (keyData == Keys.Return)
                return true;

            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Handles Return, F4, Escape and Tab before the form acts on them. Returning true consumes
        /// the key, which keeps focus where it is after an invalid value.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            Keys keyCode = (keyData & Keys.KeyCode);

            if (keyCode == Keys.Return)
            {
                // test if changes need commitment
                if (mEdit != null && mEdit.Focused)
                {
                    // Return commits as final. With an invalid value and KeepFocus mode the text
                    // is selected and the key consumed; otherwise processing continues.
                    if (PropertyValue.IsErrorCode(this.CommitChanges(true)))
                    {
                        if (mOwnerPropertyEnum.Property.ParentGrid.ValueNotValidBehaviorMode == PropertyGrid.ValueNotValidBehaviorModes.KeepFocus)
                        {
                            mEdit.SelectAll();
                            return true;
                        }
                    }
                }
            }
            else if (keyCode == Keys.F4)
            {
                if (mEdit != null && mEdit.Focused)
                {
                    // F4 from the text box runs the button only after a valid non-final commit, or
                    // when the grid's mode discards invalid values. The key is consumed in every
                    // case.
                    if (!PropertyValue.IsErrorCode(CommitChanges(false)) || (mOwnerPropertyEnum.Property.ParentGrid.ValueNotValidBehaviorMode == PropertyGrid.ValueNotValidBehaviorModes.IgnoreAndRestore))
                        OnF4();
                    else
                        mEdit.SelectAll();
                }
                else
                    OnF4();

                return true;
            }
            else if (keyCode == Keys.Escape)
            {
                if (mEdit != null && mEdit.Focused)
                {
                    _pushed = false;

                    // Escape restores the text from the property's stored value without
                    // committing. If the last commit had failed, the cached result is reset and
                    // the grid is told the value is valid again.
                    MetaValue orgVal = mOwnerPropertyEnum.Property.Value.MetaValue;
                    Text = orgVal.Text;

                    // changes arent commited so if the value is wrong alter property, it should be notified
                    if (PropertyValue.IsErrorCode(_currentValueValidationResult))
                    {
                        _currentValueValidationResult = PropertyValue.ValueValidationResult.Validated;

                        mOwnerPropertyEnum.Property.ParentGrid.NotifyValueValidation(new ValueValidationEventArgs(OwnerPropertyEnumerator,
                            mEdit.CurrentInvalidPropertyEnum, orgVal.Value, _currentValueValidationResult));
                    }
                }
            }
            else if (keyCode == Keys.Tab && mEdit != null && !ReadOnly)
            {
                // The final flag passed to the commit is true only for backward Tab in TabKey
                // navigation mode.
                bool forward = ((keyData & Keys.Shift) == 0);
                bool dontCloseRightAway = !forward && mOwnerPropertyEnum.Property.ParentGrid.NavigationKeyMode == PropertyGrid.NavigationKeyModes.TabKey;

                // test if changes need commitment
                if (PropertyValue.IsErrorCode(this.CommitChanges(dontCloseRightAway)))
                {
                    if (mOwnerPropertyEnum.Property.ParentGrid.ValueNotValidBehaviorMode == PropertyGrid.ValueNotValidBehaviorModes.KeepFocus)
                    {
                        mEdit.SelectAll();
                        return true;
                    }
                }
                // Forward Tab from the text box moves focus onto this control itself, so the next
                // Tab leaves the cell; GoToNextPropertyOnTab reports this by checking Focused.
                if (forward)
                {
                    if (mEdit.Focused || !this.ContainsFocus)
                    {
                        if (mOwnerPropertyEnum.Property.ParentGrid.NavigationKeyMode == PropertyGrid.NavigationKeyModes.TabKey ||
                            (mOwnerPropertyEnum.Property.ParentGrid.TabKeyNavigationMode & PropertyGrid.TabKeyNavigationModes.BothFocusable) == PropertyGrid.TabKeyNavigationModes.BothFocusable)
                        {
                            OwnerPropertyEnumerator.Property.ParentGrid.SelectAndFocusProperty(OwnerPropertyEnumerator, false);
                            _dontTransferFocus = true;
                            Focus();
                            Invalidate(false);
                            _dontTransferFocus = false;
                            return true;
                        }
                    }
                }

                // Backward Tab from the text box goes to the parent in TabKey mode. From the
                // control itself it re-enters the text box with all text selected.
                if (!forward && mEdit.Focused)
                {
                    if (mOwnerPropertyEnum.Property.ParentGrid.NavigationKeyMode == PropertyGrid.NavigationKeyModes.TabKey)
                    {
                        this.Parent.Focus();
                        return true;
                    }
                }
                else if (!forward && Focused)
                {
                    mEdit.Focus();
                    mEdit.SelectAll();
                    Invalidate(false);
                    return true;
                }
            }

            // Keys that arrive while focus is outside this control are swallowed.
            if (ContainsFocus)
                return base.ProcessDialogKey(keyData);
            else
                return true;
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
                if (mEdit != null)
                    mEdit.BackColor = value;
            }
        }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set
            {
                base.ForeColor = value;
                if (mEdit != null)
                    mEdit.ForeColor = value;
            }
        }

        /// <summary>
        /// Button behavior for a press, F4 and a Return/Space release. It is empty here, so derived
        /// classes supply it.
        /// </summary>
        protected virtual void RunButton()
        {

        }

        /// <summary>
        /// Tells the grid whether a click falls in the buttons area, using the cached rectangle
        /// mirrored for right-to-left.
        /// </summary>
        public bool OnForbidClickThrough(Point pt)
        {
            using (Graphics g = CreateGraphics())
            {
                var gridEx = mOwnerPropertyEnum.Property.ParentGrid;
                var buttonsRect = GetButtonsRect(g);
                var clientSize = this.ClientSize;
                var buttonsRectIfRtl = gridEx.TransformRectIfRTL(buttonsRect, clientSize.Width);

                return buttonsRectIfRtl.Contains(pt);
            }
        }

        public void OnF4()
        {
            if (!ReadOnly)
            {
                RunButton();
            }
        }

        /// <summary>
        /// Delegates to the text box; returns false when there is none.
        /// </summary>
        public bool OnParentKeyDown(KeyEventArgs e)
        {
            if (mEdit != null)
                if (mEdit.OnParentKeyDown(e))
                    return true;

            return false;
        }

        // whether to forward events onChange or onTextpanging
        public bool RealtimeChange
        {
            // Always true; assignments are ignored.
            get { return true; }
            set { }
        }

        //calculates the way cursor goes on tab call
        //it doesnt call commits
        public virtual bool GoToNextPropertyOnTab(bool forward)
        {
            // Forward, the cell is left when there is no text box or it is read-only, otherwise
            // only once this control itself holds focus. Backward, it is left when there is no
            // text box, otherwise only while the text box holds focus.
            if (forward)
            {
                if (mEdit == null || ReadOnly)
                    return true;
                return this.Focused;
            }

            if (mEdit == null)
                return true;

            return mEdit.Focused;
        }

        /// <summary>specialized handler that is called when the user double-clicks a property cell editing control </summary>
        /// <param name="forward">true to go forward through the cells' possible values; false to go backward</param>
        /// <param name="source">Tells where the user double-clicked- on the description or the value cell</param>
        /// <returns>if true is returned, the event is handled</returns>
        public virtual bool ScrollValueOnDoubleClick(bool forward, ScrollValueOnDoubleClickSource source)
        {
            // Double-click never cycles values in this editor.
            return false;
        }

        // edit box, if any
        public System.Windows.Forms.TextBox TextBox
        {
            // The text box is null when the control is not editable.
            get { return mEdit; }
        }

        //may commit changes
        public virtual PropertyValue.ValueValidationResult CommitChanges(bool final)
        {
            // Without a text box there is nothing to commit, and the result is Validated. For a
            // non-editable control the text box is writable only during the commit and read-only
            // again afterwards. The result is cached for Escape.
            if (mEdit != null)
            {
                if (!_editable)
                    this.mEdit.ReadOnly = false;

                _currentValueValidationResult = mEdit.CommitChanges(final);

                if (!_editable)
                    this.mEdit.ReadOnly = true;

                return _currentValueValidationResult;
            }

            _currentValueValidationResult = PropertyValue.ValueValidationResult.Validated;
            return _currentValueValidationResult;
        }

        // returns Control which is a container for drop-down list (eg. Forms)
        // useful if user wants to control it's visibility in other way when scrolling/sizing
        public Control GetDropDownContainer()
        {
            // There is no drop-down form; the favorites list is a ContextMenuStrip.
            return null;
        }

        /// <summary>
        /// Lays out from the right, with each button a square as tall as the control. With Width
        /// 200, Height 20, two buttons and favorites, the arrow sits at 200 - 3 * 20 = 140 and the
        /// buttons at 160 and 180, giving a 60 pixel area from 140. Without favorites the buttons
        /// start at 160 and the area is 40 wide.
        /// </summary>
        private void UpdateButtonsBounds()
        {
            _buttonsBounds = Rectangle.Empty;
            _comboBoxButtonBounds = Rectangle.Empty;

            // For a read-only property the arrow and union bounds are cleared and the method
            // returns before any layout.
            if (this.ReadOnly)
                return;

            int buttonCount = _buttonConfigs.Count;

            var buttonSide = Height;
            int buttonsActualX = -1;
            int buttonsActualY = -1;
            int buttonsActualWidth = -1;
            int buttonsActualHeight = -1;

            if (_contextMenu.Items.Count > 0)
            {
                _comboBoxButtonBounds.X = Width - (buttonCount + 1) * buttonSide;
                _comboBoxButtonBounds.Y = 0;
                _comboBoxButtonBounds.Width = buttonSide;
                _comboBoxButtonBounds.Height = buttonSide;

                int comboBoxActualX = _comboBoxButtonBounds.X;
                buttonsActualX = comboBoxActualX;
                buttonsActualY = _comboBoxButtonBounds.Y;
                buttonsActualWidth = _comboBoxButtonBounds.Width;
                buttonsActualHeight = _comboBoxButtonBounds.Height;
            }

            if (_buttonConfigs.Count > 0)
            {
                foreach (ButtonConfig bc in _buttonConfigs)
                {
                    // buttonCount counts down, so each later button sits one side further right.
                    // ButtonConfig is a class, so setting fields of Bounds changes the stored
                    // rectangle.
                    bc.Bounds.X = Width - buttonCount * buttonSide;
                    bc.Bounds.Y = 0;
                    bc.Bounds.Width = buttonSide;
                    bc.Bounds.Height = buttonSide;
                    buttonCount--;

                    if (buttonsActualX == -1)
                    {
                        buttonsActualX = bc.Bounds.X;
                        buttonsActualY = bc.Bounds.Y;
                        buttonsActualWidth = bc.Bounds.Width;
                        buttonsActualHeight = bc.Bounds.Height;
                    }
                    else
                    {
                        buttonsActualWidth += bc.Bounds.Width;
                        buttonsActualHeight = Math.Max(buttonsActualHeight, bc.Bounds.Height);
                    }
                }
            }

            // X stays -1 only when there is neither an arrow nor a button, which leaves the union
            // empty.
            if (buttonsActualX > -1)
                _buttonsBounds = new Rectangle(buttonsActualX, buttonsActualY, buttonsActualWidth, buttonsActualHeight);

            var totalRectWidth = _buttonsBounds.Width;
            var totalRectHeight = buttonsActualHeight;
            var totalRectLocation = _comboBoxButtonBounds != Rectangle.Empty ? _comboBoxButtonBounds.Location : _buttonsBounds.Location;
            _buttonsRect = new Rectangle(totalRectLocation.X, totalRectLocation.Y, totalRectWidth, totalRectHeight);
        }

        /// <summary>
        /// Rebuilds the menu from the list. Item text comes from a GetValueToDisplay(int) method on
        /// the list's type when one exists, else from ToString, and each item's Tag is the favorite
        /// itself. An empty or null list leaves the menu empty, so no arrow appears.
        /// </summary>
        private void SetFavorites(IList favorites)
        {
            _contextMenu.Items.Clear();
            _contextMenu.AutoSize = false;
            _contextMenu.ShowImageMargin = false;

            if (favorites == null || favorites.Count == 0)
                return;

            MethodInfo s_method = favorites.GetType().GetMethod("GetValueToDisplay");

            for (int i = 0; i < favorites.Count; i++)
            {
                var item = favorites[i];
                var favoritMenuItem = new ToolStripMenuItem(s_method != null ? (string)s_method.Invoke(favorites, new object[] { i }) : item.ToString());
                favoritMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                favoritMenuItem.Tag = item;
                _contextMenu.Items.Add(favoritMenuItem);
            }

            // A hidden item of 1000 spaces is appended after the favorites; it is never shown.
            var falseFavoritMenuItem = new ToolStripMenuItem();

            for (int i = 0; i < 1000; i++)
                falseFavoritMenuItem.Text = falseFavoritMenuItem.Text + " ";

            _contextMenu.Items.Add(falseFavoritMenuItem);
            falseFavoritMenuItem.Visible = false;

            // The height fits the favorites only: 3 favorites of 22 pixels with top and bottom
            // padding of 2 give 70.
            _contextMenu.Height = favorites.Count > 0 ? favorites.Count * _contextMenu.Items[0].Height : 0;
            _contextMenu.Height += _contextMenu.Padding.Top + _contextMenu.Padding.Bottom;
        }

        /// <summary>
        /// A null descriptor list or null entries yield no buttons.
        /// </summary>
        private void SetButtonConfigs(IList<ActionDescriptor> actionDescriptors)
        {
            _buttonConfigs.Clear();

            if (actionDescriptors == null)
                return;

            foreach (var actionDescriptor in actionDescriptors)
            {
                if (actionDescriptor != null)
                    _buttonConfigs.Add(new ButtonConfig { Bounds = new Rectangle(), ActionDescriptor = actionDescriptor });
            }
        }

        /// <summary>
        /// Per-button state: the hit rectangle from UpdateButtonsBounds, the pushed or normal look
        /// for painting, and the action to raise.
        /// </summary>
        private class ButtonConfig
        {
            public Rectangle Bounds;
            public ButtonState ButtonState;
            public ActionDescriptor ActionDescriptor;
        }

        /// <summary>
        /// Marks the first button under the pointer as pushed for painting.
        /// </summary>
        private void OnMouseDownButtons(MouseEventArgs e)
        {
            foreach (var buttonConfig in _buttonConfigs)
            {
                if (buttonConfig.Bounds.Contains(e.X, e.Y))
                {
                    buttonConfig.ButtonState = ButtonState.Pushed;
                    return;
                }
            }
        }

        private void OnMouseUpButtons(MouseEventArgs e)
        {
            foreach (var buttonConfig in _buttonConfigs)
            {
                if (buttonConfig.Bounds.Contains(e.X, e.Y))
                {
                    buttonConfig.ButtonState = ButtonState.Normal;
                    if (PerformAction != null && buttonConfig.ActionDescriptor != null && buttonConfig.ActionDescriptor.ActionDelegate != null)
                        PerformAction(this, new PerformActionEventArgs(buttonConfig.ActionDescriptor.ActionDelegate, buttonConfig.ActionDescriptor.Tag));
                    return;
                }
            }
        }

        /// <summary>
        /// Only a click inside the arrow opens the menu, shown below the control and as wide as it.
        /// </summary>
        private void OnMouseClickFavorites(MouseEventArgs e)
        {
            if (_contextMenu.Items.Count == 0)
                return;

            if (_comboBoxButtonBounds.Contains(e.X, e.Y))
            {
                _contextMenu.Width = Width;
                _contextMenu.Show(this, new System.Drawing.Point(0, this.Height));
            }
        }
    }
}
