// Stand-in for VisualHint.SmartPropertyGrid (commercial, not served): a small working property
// grid on WinForms controls with the members the Fensarex dialogs call. This file: the rows
// (Property), their values (PropertyValue) and the enumerators that point at them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace VisualHint.SmartPropertyGrid
{
    /// <summary>
    /// One row of the grid: a root category, a sub category or a property with a value.
    /// </summary>
    public class Property
    {
        internal readonly List<Property> Children = new List<Property>();
        internal Property ParentProperty;
        internal bool IsCategory;
        internal bool Visible = true;
        internal bool CanBeDisabledManually;
        private PropertyFeel _feel;

        internal Property(PropertyGrid grid, int id, string displayName)
        {
            ParentGrid = grid;
            Id = id;
            DisplayName = displayName;
            Name = displayName;
            Enabled = true;
            Expanded = true;
        }

        public int Id { get; private set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Comment { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; internal set; }
        public bool Expanded { get; internal set; }
        public PropertyGrid ParentGrid { get; private set; }
        public PropertyValue Value { get; internal set; }

        public PropertyFeel Feel
        {
            get { return _feel; }
            set { _feel = value; }
        }

        public PropertyLook Look
        {
            get { return Value == null ? null : Value.Look; }
            set
            {
                if (Value != null)
                    Value.Look = value;
            }
        }

        internal int Level
        {
            get
            {
                int level = 0;
                for (Property p = ParentProperty; p != null; p = p.ParentProperty)
                    level++;
                return level;
            }
        }

        /// <summary>
        /// Shown when it and all its parents are visible and its parents expanded.
        /// </summary>
        internal bool IsShown
        {
            get
            {
                if (!Visible)
                    return false;
                for (Property p = ParentProperty; p != null; p = p.ParentProperty)
                {
                    if (!p.Visible || !p.Expanded)
                        return false;
                }
                return true;
            }
        }
    }

    public class MetaValue
    {
        internal MetaValue(object value, string text)
        {
            Value = value;
            Text = text;
        }

        public object Value { get; private set; }
        public string Text { get; private set; }
    }

    /// <summary>
    /// The value of a property: the object set, kept in the property's type where it converts,
    /// and the text shown for it.
    /// </summary>
    public class PropertyValue
    {
        public enum ValueValidationResult
        {
            Validated = 0,
            PreviousValueRestored = 1,
            ValidatorFailed = 2,
            TypeConverterFailed = 3,
            ExceptionByClient = 4
        }

        public enum DrawValueIn
        {
            Value,
            Cell,
            CellEditor
        }

        private readonly Property _property;
        private readonly Attribute[] _attributes;
        private object _value;
        private string _text;
        private PropertyLook _look;
        internal string[] DisplayedValues;

        internal PropertyValue(Property property, Type type, object value, Attribute[] attributes)
        {
            _property = property;
            UnderlyingType = type;
            _attributes = attributes ?? new Attribute[0];
            ForeColor = SystemColors.ControlText;
            ReadOnlyForeColor = SystemColors.GrayText;
            DisabledForeColor = SystemColors.GrayText;
            EditboxLeftMargin = -1;
            ImageIndex = -1;
            var displayedAs = GetAttribute(typeof(PropertyValueDisplayedAsAttribute)) as PropertyValueDisplayedAsAttribute;
            if (displayedAs != null)
                DisplayedValues = displayedAs.DisplayedStrings;
            SetValue(value);
        }

        public PropertyGrid Grid
        {
            get { return _property.ParentGrid; }
        }

        public Type UnderlyingType { get; private set; }
        public bool ReadOnly { get; set; }
        public Color ForeColor { get; set; }
        public Color ReadOnlyForeColor { get; set; }
        public Color DisabledForeColor { get; set; }
        public PropertyValidatorBase Validator { get; set; }
        public ImageList ImageList { get; set; }
        public int ImageIndex { get; set; }
        public Size ImageSize { get; set; }
        public int EditboxLeftMargin { get; set; }

        public Font Font
        {
            get { return Grid.Font; }
        }

        public PropertyLook Look
        {
            get { return _look; }
            set
            {
                _look = value;
                if (_look != null)
                    _look.Value = this;
            }
        }

        public MetaValue MetaValue
        {
            get { return new MetaValue(_value, _text); }
        }

        public static bool IsErrorCode(ValueValidationResult result)
        {
            return result >= ValueValidationResult.ValidatorFailed;
        }

        public bool IsReadOnly(PropertyEnumerator propEnum)
        {
            return ReadOnly || !propEnum.Property.Enabled;
        }

        public object GetValue()
        {
            return _value;
        }

        /// <summary>
        /// The shown text is the text of the value set; the value is converted to the property's
        /// type where it can be.
        /// </summary>
        public void SetValue(object value)
        {
            _text = ToText(value);
            object converted;
            _value = TryConvert(value, out converted) ? converted : value;
            if (Grid != null)
            {
                Grid.InvalidateGrid();
                // The in-place control editing this value shows the value set.
                var inPlace = Grid.InPlaceControl as IInPlaceControl;
                if (inPlace != null && inPlace.OwnerPropertyEnumerator != null && inPlace.OwnerPropertyEnumerator.Property == _property)
                    inPlace.OwnerPropertyEnumerator = inPlace.OwnerPropertyEnumerator;
            }
        }

        internal string ToText(object value)
        {
            if (value == null)
                return string.Empty;
            if (value is bool && DisplayedValues != null && DisplayedValues.Length == 2)
                return DisplayedValues[(bool)value ? 0 : 1];
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        internal bool TryConvert(object value, out object converted)
        {
            converted = value;
            if (value == null || UnderlyingType == null || UnderlyingType.IsInstanceOfType(value))
                return true;
            try
            {
                TypeConverter converter = TypeDescriptor.GetConverter(UnderlyingType);
                if (value is string && converter.CanConvertFrom(typeof(string)))
                    converted = converter.ConvertFromString(null, CultureInfo.CurrentCulture, (string)value);
                else
                    converted = Convert.ChangeType(value, UnderlyingType, CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex.InnerException is FormatException)
            {
                return false;
            }
        }

        internal void SetText(string text, object value)
        {
            _text = text;
            _value = value;
        }

        public string DisplayString
        {
            get
            {
                if (_look != null)
                    return _look.DisplayString;
                bool password;
                return GetDisplayStringWithoutLook(out password);
            }
        }

        public string GetDisplayStringWithoutLook(out bool password)
        {
            password = _look is PropertyPasswordLook;
            return _text;
        }

        /// <summary>
        /// This stub keeps a single value per property, so the answer is always false. In
        /// SmartPropertyGrid it is true when the property stands for several selected objects whose
        /// values differ.
        /// </summary>
        public bool HasMultipleTexts()
        {
            return false;
        }

        public void ResetDisplayedValues(PropertyGrid.ResetDisplayedValuesTriggerMode mode)
        {
            if (GetAttribute(typeof(PropertyValueDisplayedAsAttribute)) == null)
                DisplayedValues = null;
        }

        public Attribute GetAttribute(Type type)
        {
            return _attributes.FirstOrDefault(a => type.IsInstanceOfType(a));
        }

        public IEnumerable<Attribute> GetAttributes(Type type)
        {
            return _attributes.Where(a => type.IsInstanceOfType(a));
        }

        private Image GetImage()
        {
            if (ImageList == null || ImageIndex < 0 || ImageIndex >= ImageList.Images.Count)
                return null;
            return ImageList.Images[ImageIndex];
        }

        /// <summary>
        /// Draws the value's image at the left of the rectangle and returns where it went; empty
        /// without an image.
        /// </summary>
        public Rectangle DrawIcon(Graphics graphics, Rectangle valueRect, DrawValueIn drawValueIn)
        {
            Image image = GetImage();
            if (image == null)
                return Rectangle.Empty;
            Size size = ImageSize.IsEmpty ? image.Size : ImageSize;
            var rect = new Rectangle(valueRect.X + Grid.GlobalTextMargin, valueRect.Y + (valueRect.Height - size.Height) / 2, size.Width, size.Height);
            graphics.DrawImage(image, rect);
            return rect;
        }

        public Rectangle GetStringValueRect(Graphics graphics, Rectangle valueRect, Point point)
        {
            if (_look != null)
                return _look.GetDisplayStringRect(graphics, valueRect, point);
            Rectangle rect = valueRect;
            rect.X += Grid.GlobalTextMargin;
            if (GetImage() != null)
                rect.X += (ImageSize.IsEmpty ? GetImage().Width : ImageSize.Width) + Grid.GlobalTextMargin;
            rect.Width = Math.Max(0, valueRect.Right - rect.X);
            return rect;
        }

        public void DrawValue(Graphics graphics, Rectangle valueRect, Color textColor, PropertyEnumerator propEnum, string drawAnotherString, bool multipleTexts, DrawValueIn drawValueIn)
        {
            if (_look != null)
            {
                _look.OnDraw(graphics, valueRect, textColor, propEnum, drawAnotherString, multipleTexts, drawValueIn);
                return;
            }
            DrawText(graphics, valueRect, textColor, drawAnotherString ?? DisplayString);
        }

        internal void DrawText(Graphics graphics, Rectangle valueRect, Color textColor, string text)
        {
            if (drawIconFirst(graphics, valueRect))
                valueRect = GetStringValueRect(graphics, valueRect, Point.Empty);
            else
            {
                valueRect.X += Grid.GlobalTextMargin;
                valueRect.Width -= Grid.GlobalTextMargin;
            }
            TextRenderer.DrawText(graphics, text, Font, valueRect, textColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
        }

        private bool drawIconFirst(Graphics graphics, Rectangle valueRect)
        {
            return DrawIcon(graphics, valueRect, DrawValueIn.Value) != Rectangle.Empty;
        }
    }

    /// <summary>
    /// Points at one property. Enumerators are equal when they point at the same property.
    /// </summary>
    public class PropertyEnumerator : ICloneable
    {
        private Property _property;
        private readonly PropertyGrid _grid;

        public PropertyEnumerator(PropertyGrid grid, Property property)
        {
            _grid = grid;
            _property = property;
        }

        public Property Property
        {
            get { return _property; }
        }

        public bool HasParent
        {
            get { return _property != null && _property.ParentProperty != null; }
        }

        /// <summary>
        /// The enumerator of the parent; its Property is null for a root category.
        /// </summary>
        public PropertyEnumerator Parent
        {
            get { return new PropertyEnumerator(_grid, _property == null ? null : _property.ParentProperty); }
        }

        /// <summary>
        /// Steps through all properties depth first; past the last one Property is null.
        /// </summary>
        public void MoveNext()
        {
            List<Property> all = _grid.AllProperties();
            int index = all.IndexOf(_property);
            _property = index >= 0 && index + 1 < all.Count ? all[index + 1] : null;
        }

        public void MovePrev()
        {
            List<Property> all = _grid.AllProperties();
            int index = _property == null ? all.Count : all.IndexOf(_property);
            _property = index > 0 ? all[index - 1] : null;
        }

        public object Clone()
        {
            return new PropertyEnumerator(_grid, _property);
        }

        public override bool Equals(object obj)
        {
            var other = obj as PropertyEnumerator;
            return !ReferenceEquals(other, null) && other._property == _property;
        }

        public override int GetHashCode()
        {
            return _property == null ? 0 : _property.GetHashCode();
        }

        public static bool operator ==(PropertyEnumerator a, PropertyEnumerator b)
        {
            if (ReferenceEquals(a, null))
                return ReferenceEquals(b, null);
            return a.Equals(b);
        }

        public static bool operator !=(PropertyEnumerator a, PropertyEnumerator b)
        {
            return !(a == b);
        }
    }

    /// <summary>
    /// An enumerator over the shown properties, as the draw manager gets it.
    /// </summary>
    public class PropertyVisibleDeepEnumerator : PropertyEnumerator
    {
        public PropertyVisibleDeepEnumerator(PropertyGrid grid, Property property)
            : base(grid, property)
        {
        }
    }

    /// <summary>
    /// Checks a value before the grid takes it.
    /// </summary>
    public abstract class PropertyValidatorBase
    {
        public string Message { get; set; }

        public abstract bool Check(object value, bool modifying);
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyValueDisplayedAsAttribute : Attribute
    {
        public PropertyValueDisplayedAsAttribute(string[] displayedStrings)
        {
            DisplayedStrings = displayedStrings;
        }

        public string[] DisplayedStrings { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class ButtonSettingsAttribute : Attribute
    {
        public ButtonSettingsAttribute(string childPropertyName)
        {
            ChildPropertyName = childPropertyName;
        }

        public string ChildPropertyName { get; private set; }
    }

    public enum ScrollValueOnDoubleClickSource
    {
        FromLabel,
        FromValue
    }
}
