// Stand-in for the host editor's managed dynabar controls (Fensarex.Editor.Dynabar, C++/CLI wrappers of
// the native dynabar). Plain objects holding what the host would hand over; the On* calls record the
// input and raise an event where the host would react.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Fensarex.Editor.Dynabar
{
    public class Control : IDisposable
    {
        private readonly object _wrapped;
        private string _toolTip;
        private bool _enabled;

        public Control(string toolTip = "", bool enabled = true, object wrapped = null)
        {
            _toolTip = toolTip ?? "";
            _enabled = enabled;
            _wrapped = wrapped ?? this;
        }

        public string GetToolTip()
        {
            return _toolTip;
        }

        public bool IsEnabled()
        {
            return _enabled;
        }

        public bool IsOwnerAlive()
        {
            return !_disposed;
        }

        public bool IsSameTypeAs(Control other)
        {
            return other != null && other.GetType() == GetType();
        }

        public bool WrapsSameObject(Control other)
        {
            return other != null && ReferenceEquals(other._wrapped, _wrapped);
        }

        private bool _disposed;

        public void Dispose()
        {
            _disposed = true;
        }
    }

    public class Button : Control
    {
        private readonly string _text;
        private readonly int _iconId;
        private readonly bool _checked;
        private readonly DisplayStyle _style;
        private readonly Bitmap _bitmap;
        private readonly Color _textColor;

        public event EventHandler Click;

        public Button(string text, string toolTip, int iconId, bool isChecked = false, bool enabled = true,
                      DisplayStyle style = DisplayStyle.Image, Bitmap bitmap = null)
            : base(toolTip, enabled)
        {
            _text = text ?? "";
            _iconId = iconId;
            _checked = isChecked;
            _style = style;
            _bitmap = bitmap;
            _textColor = Color.Transparent;
        }

        public string GetText() { return _text; }
        public int GetIconId() { return _iconId; }
        public bool IsChecked() { return _checked; }
        public Bitmap GetBitmap() { return _bitmap; }
        public Color GetTextColor() { return _textColor; }

        public ToolStripItemDisplayStyle GetDisplayStyle()
        {
            return (ToolStripItemDisplayStyle)_style;
        }

        public void OnClick()
        {
            if (Click != null)
                Click(this, EventArgs.Empty);
        }
    }

    public class TextBox : Control
    {
        public enum Key { None, Enter, Escape, Tab };
        public enum Width { NORMAL, NARROW, WIDE };

        private string _text;
        private readonly Width _width;
        private Key _key;
        private readonly Func<string, string> _validator;

        public event EventHandler TextCommitted;

        public TextBox(string text, string toolTip, Width width = Width.NORMAL, bool enabled = true,
                       Func<string, string> validator = null)
            : base(toolTip, enabled)
        {
            _text = text ?? "";
            _width = width;
            _validator = validator;
        }

        public string GetText() { return _text; }
        public Width GetWidth() { return _width; }
        public Key GetKey() { return _key; }
        public void SetKey(Key key) { _key = key; }

        /// <summary>
        /// Empty string when the text is valid, else the error message.
        /// </summary>
        public string ValidateInput(string text)
        {
            return _validator == null ? String.Empty : (_validator(text) ?? String.Empty);
        }

        public void OnGotFocus()
        {
        }

        public void OnLostFocus(string text)
        {
            _text = text ?? "";
            if (TextCommitted != null)
                TextCommitted(this, EventArgs.Empty);
        }

        public void OnLostFocus()
        {
        }
    }

    public class Separator : Control
    {
    }

    public class Label : Control
    {
        private readonly string _text;
        private readonly int _iconId;

        public Label(string text, string toolTip = "", int iconId = -1, bool enabled = true)
            : base(toolTip, enabled)
        {
            _text = text ?? "";
            _iconId = iconId;
        }

        public string GetText() { return _text; }
        public int GetIconId() { return _iconId; }
    }

    public class ComboBox : Control
    {
        private readonly List<string> _items;
        private readonly string _suffix;
        private int _selectedItemIndex;

        public event EventHandler SelectedItemIndexChanged;

        public ComboBox(IEnumerable<string> items, int selectedItemIndex, string toolTip = "", string suffix = "", bool enabled = true)
            : base(toolTip, enabled)
        {
            _items = new List<string>(items ?? new string[0]);
            _selectedItemIndex = selectedItemIndex;
            _suffix = suffix ?? "";
        }

        public List<string> items() { return _items; }
        public string Suffix() { return _suffix; }
        public int SelectedItemIndex() { return _selectedItemIndex; }

        public void OnGotFocus()
        {
        }

        public void OnLostFocus()
        {
        }

        public void OnSelectedItemIndexChanged(int index)
        {
            if (index == _selectedItemIndex)
                return;
            _selectedItemIndex = index;
            if (SelectedItemIndexChanged != null)
                SelectedItemIndexChanged(this, EventArgs.Empty);
        }
    }

    public class SplitButtonItem
    {
        private readonly string _text;
        private readonly int _iconId;
        private readonly bool _enabled;

        public SplitButtonItem(string text, int iconId, bool enabled = true)
        {
            _text = text ?? "";
            _iconId = iconId;
            _enabled = enabled;
        }

        public string Text() { return _text; }
        public int IconId() { return _iconId; }
        public bool IsEnabled() { return _enabled; }
    }

    public class SplitButton : Control
    {
        private readonly string _text;
        private readonly List<SplitButtonItem> _items;
        private readonly int _buttonStyle;
        private readonly int _dropDownStyle;
        private readonly int _behaviorLeft;
        private readonly int _behaviorRight;
        private int _selectedItemIndex;

        public event EventHandler SelectedItemIndexChanged;
        public event EventHandler<int> SelectedItemExecuted;

        public SplitButton(string text, string toolTip, IEnumerable<SplitButtonItem> items, int selectedItemIndex,
                           int buttonStyle, int dropDownStyle, int behaviorOnMouseLeftButton, int behaviorOnMouseRightButton,
                           bool enabled = true)
            : base(toolTip, enabled)
        {
            _text = text ?? "";
            _items = new List<SplitButtonItem>(items ?? new SplitButtonItem[0]);
            _selectedItemIndex = selectedItemIndex;
            _buttonStyle = buttonStyle;
            _dropDownStyle = dropDownStyle;
            _behaviorLeft = behaviorOnMouseLeftButton;
            _behaviorRight = behaviorOnMouseRightButton;
        }

        public string GetText() { return _text; }
        public List<SplitButtonItem> items() { return _items; }
        public int SelectedItemIndex() { return _selectedItemIndex; }
        public int ButtonStyle() { return _buttonStyle; }
        public int DropDownStyle() { return _dropDownStyle; }
        public int BehaviorOnMouseLeftButton() { return _behaviorLeft; }
        public int BehaviorOnMouseRightButton() { return _behaviorRight; }

        public void OnSelectedItemIndexChanged(int index)
        {
            if (index == _selectedItemIndex)
                return;
            _selectedItemIndex = index;
            if (SelectedItemIndexChanged != null)
                SelectedItemIndexChanged(this, EventArgs.Empty);
        }

        public void OnSelectedItemExecute(int index)
        {
            if (SelectedItemExecuted != null)
                SelectedItemExecuted(this, index);
        }
    }
}
