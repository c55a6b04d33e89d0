// Stand-in for VisualHint.SmartPropertyGrid (commercial, not served): the grid control. A tool
// bar on top, the rows (categories, sub categories, properties with label and value) in an
// owner-drawn scrolling area, the comment of the selected row below. The selected value gets
// the in-place control of its feel; what the user enters is converted, validated and reported
// through the virtual On* hooks.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VisualHint.SmartPropertyGrid
{
    public class PropertyGrid : UserControl, ISupportInitialize
    {
        [Flags]
        public enum DrawManagers
        {
            DotnetManager = 0,
            Office = 1,
            Office2007 = 2,
            SparkleManager = 4,
            GradientManager = 8,
            Custom = 16
        }

        public enum ReadOnlyVisuals
        {
            ReadOnlyFeel,
            Disabled,
            Custom,
            View,
            View1
        }

        public enum NavigationKeyModes
        {
            Default,
            ArrowKeys,
            TabKey,
            Simple
        }

        [Flags]
        public enum TabKeyNavigationModes
        {
            None = 0,
            LabelFocusable = 1,
            ValueFocusable = 2,
            BothFocusable = 3
        }

        [Flags]
        public enum ToolTipModes
        {
            None = 0,
            GridTip = 1,
            PropertyTip = 2,
            ToolTipsOnValuesAndLabels = 4,
            Both = 3
        }

        public enum ValueNotValidBehaviorModes
        {
            IgnoreAndRestore,
            KeepFocus
        }

        public enum ResetDisplayedValuesTriggerMode
        {
            DisplayedValues,
            Value
        }

        public delegate void PropertyChangedEventHandler(object sender, PropertyChangedEventArgs e);

        public event PropertyChangedEventHandler PropertyChanged;

        private readonly List<Property> _roots = new List<Property>();
        private readonly Dictionary<int, Property> _byId = new Dictionary<int, Property>();
        private readonly Dictionary<string, PropertyFeel> _feels = new Dictionary<string, PropertyFeel>();
        private readonly ToolStrip _toolbar;
        private readonly GridArea _gridArea;
        private readonly Panel _comments;
        private CustomDrawManager _drawManager;
        private Property _selected;
        private PropertyFeel _shownFeel;
        private double _labelColumnWidthRatio = 0.5;
        private int _updateCount;

        public PropertyGrid()
        {
            _gridArea = new GridArea(this);
            _gridArea.Dock = DockStyle.Fill;

            _comments = new Panel();
            _comments.Dock = DockStyle.Bottom;
            _comments.Height = 69;
            _comments.Paint += CommentsPaint;

            _toolbar = new ToolStrip();
            _toolbar.Dock = DockStyle.Top;
            _toolbar.GripStyle = ToolStripGripStyle.Hidden;
            _toolbar.Items.Add(new ToolStripButton("Categorized"));
            _toolbar.Items.Add(new ToolStripButton("Alphabetical"));
            _toolbar.Items.Add(new ToolStripSeparator());
            _toolbar.Visible = false;

            Controls.Add(_gridArea);
            Controls.Add(_comments);
            Controls.Add(_toolbar);

            DrawManager = new DotnetDrawManager();
            CommentsForeColor = SystemColors.ControlText;
            GlobalTextMargin = 2;
            PropertyVerticalMargin = 4;
            RegisterFeel("edit", new PropertyEditFeel(this));
            RegisterFeel("editupdown", new PropertyUpDownFeel(this));
            RegisterFeel("checkbox", new PropertyCheckboxFeel(this));
            RegisterFeel("list", new PropertyListFeel(this, false));
            RegisterFeel("editlist", new PropertyListFeel(this, true));
            RegisterFeel("button", new PropertyButtonFeelBase(this, false));
            RegisterFeel("editbutton", new PropertyButtonFeelBase(this, true));
        }

        #region appearance

        public CustomDrawManager DrawManager
        {
            get { return _drawManager; }
            set
            {
                _drawManager = value;
                _drawManager.Grid = this;
                InvalidateGrid();
            }
        }

        public DrawManagers DrawingManager { get; set; }
        public ReadOnlyVisuals ReadOnlyVisual { get; set; }
        public NavigationKeyModes NavigationKeyMode { get; set; }
        public TabKeyNavigationModes TabKeyNavigationMode { get; set; }
        public ToolTipModes ToolTipMode { get; set; }
        public ValueNotValidBehaviorModes ValueNotValidBehaviorMode { get; set; }
        public Color CommentsForeColor { get; set; }
        public int GlobalTextMargin { get; set; }
        public int PropertyVerticalMargin { get; set; }
        public bool IsInsideRefreshProperties { get; private set; }

        /// <summary>
        /// The type of text box that in-place controls with a text part create; null for the
        /// plain PropInPlaceTextbox.
        /// </summary>
        public Type PropInPlaceTextBoxType { get; set; }

        public int CommentsHeight
        {
            get { return _comments.Height; }
            set { _comments.Height = value; }
        }

        public bool CommentsVisibility
        {
            get { return _comments.Visible; }
            set { _comments.Visible = value; }
        }

        public bool ToolbarVisibility
        {
            get { return _toolbar.Visible; }
            set { _toolbar.Visible = value; }
        }

        public ToolStrip Toolbar
        {
            get { return _toolbar; }
        }

        public Control InternalGrid
        {
            get { return _gridArea; }
        }

        /// <summary>
        /// The in-place control shown now; null when none is.
        /// </summary>
        public Control InPlaceControl
        {
            get { return _shownFeel == null || _shownFeel.InPlaceCtrl == null || !_shownFeel.InPlaceCtrl.Visible ? null : _shownFeel.InPlaceCtrl; }
        }

        public double LabelColumnWidthRatio
        {
            get { return _labelColumnWidthRatio; }
            set
            {
                _labelColumnWidthRatio = Math.Min(0.9, Math.Max(0.1, value));
                RefreshInPlaceControl();
                InvalidateGrid();
            }
        }

        public Rectangle TransformRectIfRTL(Rectangle rect, int width)
        {
            if (RightToLeft == RightToLeft.Yes)
                rect.X = width - rect.Right;
            return rect;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void BeginUpdate()
        {
            _updateCount++;
        }

        public void EndUpdate()
        {
            if (_updateCount > 0)
                _updateCount--;
            if (_updateCount == 0)
            {
                _gridArea.UpdateScroll();
                InvalidateGrid();
            }
        }

        internal void InvalidateGrid()
        {
            if (_updateCount > 0 || _gridArea == null)
                return;
            _gridArea.Invalidate();
            _comments.Invalidate();
        }

        #endregion

        #region building

        public void Clear()
        {
            HideInPlaceControl();
            _roots.Clear();
            _byId.Clear();
            _selected = null;
            _gridArea.UpdateScroll();
            InvalidateGrid();
        }

        public PropertyEnumerator AppendRootCategory(int id, string label)
        {
            var property = new Property(this, id, label) { IsCategory = true };
            _roots.Add(property);
            return Register(property);
        }

        public PropertyEnumerator AppendSubCategory(PropertyEnumerator parentEnum, int id, string label)
        {
            var property = new Property(this, id, label) { IsCategory = true };
            return Append(parentEnum, property);
        }

        public PropertyEnumerator AppendManagedProperty(PropertyEnumerator parentEnum, int id, string label, Type type, object value, string comment, params Attribute[] attributes)
        {
            var property = new Property(this, id, label) { Comment = comment };
            property.Value = new PropertyValue(property, type, value, attributes);
            if (type == typeof(bool))
            {
                property.Feel = GetRegisteredFeel("checkbox");
                property.Value.Look = new PropertyCheckboxLook();
            }
            else
                property.Feel = GetRegisteredFeel("edit");
            return Append(parentEnum, property);
        }

        private PropertyEnumerator Append(PropertyEnumerator parentEnum, Property property)
        {
            property.ParentProperty = parentEnum.Property;
            parentEnum.Property.Children.Add(property);
            return Register(property);
        }

        private PropertyEnumerator Register(Property property)
        {
            _byId[property.Id] = property;
            _gridArea.UpdateScroll();
            InvalidateGrid();
            return new PropertyEnumerator(this, property);
        }

        public void RegisterFeel(string name, PropertyFeel feel)
        {
            _feels[name] = feel;
        }

        public PropertyFeel GetRegisteredFeel(string name)
        {
            PropertyFeel feel;
            _feels.TryGetValue(name, out feel);
            return feel;
        }

        #endregion

        #region finding and showing

        /// <summary>
        /// Null when no property has the id.
        /// </summary>
        public PropertyEnumerator FindProperty(int id)
        {
            Property property;
            return _byId.TryGetValue(id, out property) ? new PropertyEnumerator(this, property) : null;
        }

        internal List<Property> AllProperties()
        {
            var all = new List<Property>();
            Action<IEnumerable<Property>> add = null;
            add = list =>
            {
                foreach (Property p in list)
                {
                    all.Add(p);
                    add(p.Children);
                }
            };
            add(_roots);
            return all;
        }

        internal List<Property> ShownProperties()
        {
            return AllProperties().Where(p => p.IsShown).ToList();
        }

        public PropertyEnumerator LastProperty
        {
            get { return new PropertyEnumerator(this, AllProperties().LastOrDefault()); }
        }

        public PropertyEnumerator SelectedPropertyEnumerator
        {
            get { return new PropertyEnumerator(this, _selected); }
        }

        public void ExpandProperty(PropertyEnumerator propEnum, bool expand)
        {
            if (propEnum == null || propEnum.Property == null)
                return;
            if (!expand && _selected != null && IsBelow(_selected, propEnum.Property))
                HideInPlaceControl();
            propEnum.Property.Expanded = expand;
            _gridArea.UpdateScroll();
            RefreshInPlaceControl();
            InvalidateGrid();
        }

        private static bool IsBelow(Property property, Property ancestor)
        {
            for (Property p = property.ParentProperty; p != null; p = p.ParentProperty)
            {
                if (p == ancestor)
                    return true;
            }
            return false;
        }

        public void ShowProperty(PropertyEnumerator propEnum, bool show)
        {
            if (propEnum.Property.Visible == show)
                return;
            propEnum.Property.Visible = show;
            if (!show && _selected != null && (_selected == propEnum.Property || IsBelow(_selected, propEnum.Property)))
                HideInPlaceControl();
            _gridArea.UpdateScroll();
            RefreshInPlaceControl();
            InvalidateGrid();
        }

        /// <summary>
        /// Raises PropertyEnabled when the state changes.
        /// </summary>
        public void EnableProperty(PropertyEnumerator propEnum, bool enable)
        {
            if (propEnum.Property.Enabled == enable)
                return;
            propEnum.Property.Enabled = enable;
            if (_selected == propEnum.Property)
                RefreshInPlaceControl();
            InvalidateGrid();
            OnPropertyEnabled(new PropertyEnabledEventArgs(propEnum));
        }

        /// <summary>
        /// A property the user may switch off shows a check box before its label.
        /// </summary>
        public void SetManuallyDisabled(PropertyEnumerator propEnum, bool manuallyDisabled)
        {
            propEnum.Property.CanBeDisabledManually = manuallyDisabled;
            InvalidateGrid();
        }

        public void SelectProperty(PropertyEnumerator propEnum)
        {
            Select(propEnum == null ? null : propEnum.Property);
        }

        public void SelectAndFocusProperty(PropertyEnumerator propEnum, bool focusValue)
        {
            Select(propEnum == null ? null : propEnum.Property);
            Control inPlace = InPlaceControl;
            if (focusValue && inPlace != null)
                inPlace.Focus();
            else
                _gridArea.Focus();
        }

        public void EnsureVisible(PropertyEnumerator propEnum)
        {
            if (propEnum == null || propEnum.Property == null)
                return;
            for (Property p = propEnum.Property.ParentProperty; p != null; p = p.ParentProperty)
                p.Expanded = true;
            _gridArea.UpdateScroll();
            _gridArea.EnsureVisible(propEnum.Property);
            RefreshInPlaceControl();
        }

        public void MovePropertyToVisibleIndex(PropertyEnumerator propEnum, int index)
        {
            if (propEnum == null || propEnum.Property == null)
                return;
            EnsureVisible(propEnum);
            _gridArea.ScrollTo(ShownProperties().IndexOf(propEnum.Property) - index);
            RefreshInPlaceControl();
        }

        #endregion

        #region selection and editing

        internal Property Selected
        {
            get { return _selected; }
        }

        internal void Select(Property property)
        {
            if (property == _selected)
            {
                RefreshInPlaceControl();
                return;
            }
            HideInPlaceControl();
            _selected = property;
            if (property != null)
                _gridArea.EnsureVisible(property);
            RefreshInPlaceControl();
            InvalidateGrid();
            if (property != null)
                OnPropertySelected(new PropertySelectedEventArgs(new PropertyEnumerator(this, property)));
        }

        /// <summary>
        /// Shows the in-place control of the selected property over its value cell, or hides it
        /// when the property has none or is out of view.
        /// </summary>
        internal void RefreshInPlaceControl()
        {
            if (_gridArea == null)
                return;
            if (_selected == null || _selected.IsCategory || _selected.Value == null || !_selected.IsShown || _selected.Feel == null)
            {
                HideInPlaceControl();
                return;
            }
            var propEnum = new PropertyEnumerator(this, _selected);
            Rectangle valueRect = _gridArea.GetValueRect(_selected);
            if (valueRect.IsEmpty || _selected.Feel.DontShowInPlaceCtrl(propEnum))
            {
                HideInPlaceControl();
                return;
            }
            if (_shownFeel != null && _shownFeel != _selected.Feel)
                HideInPlaceControl();
            Control control = _selected.Feel.ShowControl(valueRect, propEnum);
            if (control == null)
                return;
            bool firstShow = _shownFeel != _selected.Feel;
            _shownFeel = _selected.Feel;
            if (firstShow)
                OnInPlaceCtrlVisible(new InPlaceCtrlVisibleEventArgs(propEnum, control));
        }

        private void HideInPlaceControl()
        {
            if (_shownFeel != null)
            {
                Control control = _shownFeel.InPlaceCtrl;
                var inPlace = control as IInPlaceControl;
                if (control != null && control.Visible && control.ContainsFocus && inPlace != null && inPlace.OwnerPropertyEnumerator != null && inPlace.OwnerPropertyEnumerator.Property == _selected)
                    inPlace.CommitChanges(true);
                _shownFeel.HideControl();
            }
            _shownFeel = null;
        }

        internal void RegisterInPlaceControl(Control control)
        {
        }

        internal string[] GetDisplayedValues(PropertyEnumerator propEnum)
        {
            PropertyValue value = propEnum.Property.Value;
            if (value.DisplayedValues == null)
            {
                var e = new DisplayedValuesNeededEventArgs(propEnum);
                OnDisplayedValuesNeeded(e);
                value.DisplayedValues = e.DisplayedValues;
            }
            return value.DisplayedValues;
        }

        /// <summary>
        /// Takes a text for a property: converted to the property's type and checked by its
        /// validator. A value that fails is reported through ValueValidation and not taken; a
        /// value that is taken raises PropertyChanged.
        /// </summary>
        internal PropertyValue.ValueValidationResult CommitValue(PropertyEnumerator propEnum, string text)
        {
            PropertyValue value = propEnum.Property.Value;
            if (text == value.DisplayString)
                return PropertyValue.ValueValidationResult.Validated;
            object converted;
            PropertyValue.ValueValidationResult result = PropertyValue.ValueValidationResult.Validated;
            if (!value.TryConvert(text, out converted))
                result = PropertyValue.ValueValidationResult.TypeConverterFailed;
            else if (value.Validator != null && !value.Validator.Check(converted, true))
                result = PropertyValue.ValueValidationResult.ValidatorFailed;

            if (PropertyValue.IsErrorCode(result))
            {
                NotifyValueValidation(new ValueValidationEventArgs(propEnum, propEnum, text, result)
                {
                    Message = value.Validator != null ? value.Validator.Message : null
                });
                return result;
            }
            value.SetText(text, converted);
            OnPropertyChanged(new PropertyChangedEventArgs(propEnum));
            InvalidateGrid();
            return result;
        }

        internal void ToggleCheckbox(Property property)
        {
            var propEnum = new PropertyEnumerator(this, property);
            if (property.Value.IsReadOnly(propEnum))
                return;
            bool isChecked = property.Value.GetValue() is bool && (bool)property.Value.GetValue();
            property.Value.SetText(property.Value.ToText(!isChecked), !isChecked);
            OnPropertyChanged(new PropertyChangedEventArgs(propEnum));
            InvalidateGrid();
        }

        internal void RaisePropertyButtonClicked(PropertyEnumerator propEnum)
        {
            OnPropertyButtonClicked(new PropertyButtonClickedEventArgs(propEnum));
        }

        public void NotifyValueValidation(ValueValidationEventArgs e)
        {
            OnValueValidation(e);
        }

        internal void RaiseClick()
        {
            OnClick(EventArgs.Empty);
        }

        internal void RaiseKeyDown(KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        internal void RaiseMouse(int kind, MouseEventArgs e)
        {
            var args = new MouseEventArgs(e.Button, e.Clicks, e.X + _gridArea.Left, e.Y + _gridArea.Top, e.Delta);
            if (kind == 0)
                OnMouseDown(args);
            else if (kind == 1)
                OnMouseUp(args);
            else
                OnMouseMove(args);
        }

        #endregion

        #region hooks

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        protected virtual void OnPropertySelected(PropertySelectedEventArgs e)
        {
        }

        protected virtual void OnPropertyEnabled(PropertyEnabledEventArgs e)
        {
        }

        protected virtual void OnDisplayedValuesNeeded(DisplayedValuesNeededEventArgs e)
        {
        }

        protected virtual void OnInPlaceCtrlVisible(InPlaceCtrlVisibleEventArgs e)
        {
        }

        protected virtual void OnPropertyButtonClicked(PropertyButtonClickedEventArgs e)
        {
        }

        protected virtual void OnValueValidation(ValueValidationEventArgs e)
        {
        }

        #endregion

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            _gridArea.UpdateScroll();
            RefreshInPlaceControl();
        }

        private void CommentsPaint(object sender, PaintEventArgs e)
        {
            Rectangle rect = _comments.ClientRectangle;
            DrawManager.DrawCommentsBackground(e.Graphics, rect);
            if (_selected == null)
                return;
            rect.Inflate(-4, -3);
            DrawManager.DrawCommentText(e.Graphics, rect, new PropertyVisibleDeepEnumerator(this, _selected));
        }
    }
}
