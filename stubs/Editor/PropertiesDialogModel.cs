// Stand-in for the host editor's managed properties-dialog model (Fensarex.Editor.PropertiesDialogModel and
// the PropertiesDialog{Object,Category,Field,...} family: C++/CLI wrappers of the native dialog model that
// EditorDialogs shows in the property grid). Plain objects that keep their values and states.
using System;
using System.Collections.Generic;

namespace Fensarex.Editor
{
    public class PropertiesDialogButtonInfo
    {
        private readonly string _name;
        private readonly int _iconId;
        private readonly string _toolTip;

        public PropertiesDialogButtonInfo(string name, int iconId, string toolTip)
        {
            _name = name;
            _iconId = iconId;
            _toolTip = toolTip ?? "";
        }

        public string Name() { return _name; }
        public int IconId() { return _iconId; }
        public string ToolTip() { return _toolTip; }
    }

    public class PropertiesDialogObject
    {
        private readonly string _label;
        private readonly string _helpText;
        private readonly int? _helpImageId;
        private bool _changed;

        public PropertiesDialogObject(string label, string helpText, int? helpImageId = null)
        {
            _label = label ?? "";
            _helpText = helpText ?? "";
            _helpImageId = helpImageId;
        }

        public string GetLabel(PropertyMetadataProvider metadataProvider) { return _label; }
        public string GetHelpText() { return _helpText; }
        public int? GetHelpImageId() { return _helpImageId; }
        public bool IsChanged() { return _changed; }
        public void SetChanged(bool changed) { _changed = changed; }
    }

    public class PropertiesDialogCategory : PropertiesDialogObject
    {
        private readonly List<PropertiesDialogObject> _children;
        private readonly bool _expanded;

        public PropertiesDialogCategory(string label, string helpText, IEnumerable<PropertiesDialogObject> children, bool expanded = true, int? helpImageId = null)
            : base(label, helpText, helpImageId)
        {
            _children = new List<PropertiesDialogObject>(children ?? new PropertiesDialogObject[0]);
            _expanded = expanded;
        }

        public List<PropertiesDialogObject> GetChildren() { return _children; }
        public bool isExpanded() { return _expanded; }
    }

    public class PropertiesDialogField : PropertiesDialogObject
    {
        private bool _enabled = true;
        private readonly List<PropertiesDialogButtonInfo> _buttons;

        public event EventHandler<string> ButtonClick;

        public PropertiesDialogField(string label, string helpText, IEnumerable<PropertiesDialogButtonInfo> buttons = null, int? helpImageId = null)
            : base(label, helpText, helpImageId)
        {
            _buttons = new List<PropertiesDialogButtonInfo>(buttons ?? new PropertiesDialogButtonInfo[0]);
        }

        public bool IsEnabled() { return _enabled; }
        public void SetEnabled(bool enabled) { _enabled = enabled; }
        public List<PropertiesDialogButtonInfo> GetButtons() { return _buttons; }

        /// <summary>
        /// The same kind of field with the same label and help text.
        /// </summary>
        public bool IsEqualTo(PropertiesDialogObject other)
        {
            return other != null && other.GetType() == GetType()
                && other.GetLabel(null) == GetLabel(null) && other.GetHelpText() == GetHelpText();
        }

        /// <summary>
        /// True when the click changed the field, so the grid reloads it.
        /// </summary>
        public bool OnButtonClick(string buttonName, PropertiesDialogModel model)
        {
            if (ButtonClick == null)
                return false;
            ButtonClick(this, buttonName);
            return true;
        }
    }

    public class PropertiesDialogTextField : PropertiesDialogField
    {
        private string _value;
        private readonly List<string> _favorites;
        private readonly bool _editable;

        public PropertiesDialogTextField(string label, string helpText, string value, IEnumerable<string> favorites = null, bool editable = true)
            : base(label, helpText)
        {
            _value = value ?? "";
            _favorites = new List<string>(favorites ?? new string[0]);
            _editable = editable;
        }

        public string GetValue() { return _value; }
        public void SetValue(string value) { _value = value; }
        public List<string> GetFavorites() { return _favorites; }
        public bool Editable() { return _editable; }
    }

    public class PropertiesDialogOptionalTextField : PropertiesDialogField
    {
        private string _value;
        private readonly List<string> _favorites;
        private readonly bool _editable;

        public PropertiesDialogOptionalTextField(string label, string helpText, string value, IEnumerable<string> favorites = null, bool editable = true)
            : base(label, helpText)
        {
            _value = value;
            _favorites = new List<string>(favorites ?? new string[0]);
            _editable = editable;
        }

        public bool HasValue() { return _value != null; }
        public string GetValue() { return _value; }
        public void SetValue(string value) { _value = value; }
        public void ResetValue() { _value = null; }
        public List<string> GetFavorites() { return _favorites; }
        public bool Editable() { return _editable; }
    }

    public class PropertiesDialogBoolField : PropertiesDialogField
    {
        private bool _value;

        public PropertiesDialogBoolField(string label, string helpText, bool value)
            : base(label, helpText)
        {
            _value = value;
        }

        public bool GetValue() { return _value; }
        public void SetValue(bool value) { _value = value; }
    }

    public class PropertiesDialogOptionalBoolField : PropertiesDialogField
    {
        private bool? _value;

        public PropertiesDialogOptionalBoolField(string label, string helpText, bool? value)
            : base(label, helpText)
        {
            _value = value;
        }

        public bool? GetValue() { return _value; }
        public void SetValue(bool? value) { _value = value; }
    }

    public class PropertiesDialogNumberField : PropertiesDialogField
    {
        private double _value;
        private readonly int _decimalPlaces;
        private readonly double _minValue;
        private readonly double _maxValue;
        private readonly string _unit;
        private readonly List<double> _favorites;

        public PropertiesDialogNumberField(string label, string helpText, double value, string unit = "", int decimalPlaces = 2,
                                           double minValue = 0, double maxValue = 0, IEnumerable<double> favorites = null)
            : base(label, helpText)
        {
            _value = value;
            _unit = unit ?? "";
            _decimalPlaces = decimalPlaces;
            _minValue = minValue;
            _maxValue = maxValue;
            _favorites = new List<double>(favorites ?? new double[0]);
        }

        public double GetValue() { return _value; }
        public void SetValue(double value) { _value = value; }
        public int GetDecimalPlaces() { return _decimalPlaces; }
        public double GetMinValue() { return _minValue; }
        public double GetMaxValue() { return _maxValue; }
        public string GetUnit() { return _unit; }
        public List<double> GetFavorites() { return _favorites; }
    }

    public class PropertiesDialogOptionalNumberField : PropertiesDialogField
    {
        private double? _value;
        private readonly int _decimalPlaces;
        private readonly double _minValue;
        private readonly double _maxValue;
        private readonly string _unit;
        private readonly List<double> _favorites;

        public PropertiesDialogOptionalNumberField(string label, string helpText, double? value, string unit = "", int decimalPlaces = 2,
                                                   double minValue = 0, double maxValue = 0, IEnumerable<double> favorites = null)
            : base(label, helpText)
        {
            _value = value;
            _unit = unit ?? "";
            _decimalPlaces = decimalPlaces;
            _minValue = minValue;
            _maxValue = maxValue;
            _favorites = new List<double>(favorites ?? new double[0]);
        }

        public double? GetValue() { return _value; }
        public void SetValue(double? value) { _value = value; }
        public int GetDecimalPlaces() { return _decimalPlaces; }
        public double GetMinValue() { return _minValue; }
        public double GetMaxValue() { return _maxValue; }
        public string GetUnit() { return _unit; }
        public List<double> GetFavorites() { return _favorites; }
    }

    public class PropertiesDialogListOption
    {
        private readonly string _label;
        private readonly int _value;

        public PropertiesDialogListOption(string label, int value)
        {
            _label = label ?? "";
            _value = value;
        }

        public string GetLabel() { return _label; }
        public int GetValue() { return _value; }
    }

    public class PropertiesDialogListField : PropertiesDialogField
    {
        private int _value;
        private readonly List<PropertiesDialogListOption> _options;

        public PropertiesDialogListField(string label, string helpText, int value, IEnumerable<PropertiesDialogListOption> options)
            : base(label, helpText)
        {
            _value = value;
            _options = new List<PropertiesDialogListOption>(options ?? new PropertiesDialogListOption[0]);
        }

        public int GetValue() { return _value; }
        public void SetValue(int value) { _value = value; }
        public List<PropertiesDialogListOption> GetOptions() { return _options; }
    }

    public class PropertiesDialogOptionalListField : PropertiesDialogField
    {
        private int? _value;
        private readonly List<PropertiesDialogListOption> _options;

        public PropertiesDialogOptionalListField(string label, string helpText, int? value, IEnumerable<PropertiesDialogListOption> options)
            : base(label, helpText)
        {
            _value = value;
            _options = new List<PropertiesDialogListOption>(options ?? new PropertiesDialogListOption[0]);
        }

        public int? GetValue() { return _value; }
        public void SetValue(int? value) { _value = value; }
        public List<PropertiesDialogListOption> GetOptions() { return _options; }
    }

    /// <summary>
    /// The distances of a grid's portions, edited in a table dialog.
    /// </summary>
    public class PropertiesDialogPortionsDefinitionField : PropertiesDialogField
    {
        private List<double> _value;
        private readonly string _dialogName;
        private readonly string _columnName;
        private readonly string _columnUnit;

        public PropertiesDialogPortionsDefinitionField(string label, string helpText, IEnumerable<double> value, string dialogName, string columnName, string columnUnit)
            : base(label, helpText)
        {
            _value = new List<double>(value ?? new double[0]);
            _dialogName = dialogName ?? "";
            _columnName = columnName ?? "";
            _columnUnit = columnUnit ?? "";
        }

        public List<double> GetValue() { return new List<double>(_value); }
        public void SetValue(List<double> value) { _value = new List<double>(value); }
        public string GetDialogName() { return _dialogName; }
        public string GetDlgColumnName() { return _columnName; }
        public string GetDlgColumnUnit() { return _columnUnit; }
    }

    public class PropertiesDialogModel
    {
        private readonly List<PropertiesDialogCategory> _categories;
        private readonly List<PropertiesDialogButtonInfo> _toolbarButtons;
        private readonly string _suffix;

        public event EventHandler ModelUpdate;
        public event EventHandler<string> ToolbarButtonClick;

        public PropertiesDialogModel(IEnumerable<PropertiesDialogCategory> categories, IEnumerable<PropertiesDialogButtonInfo> toolbarButtons = null, string suffix = "")
        {
            _categories = new List<PropertiesDialogCategory>(categories ?? new PropertiesDialogCategory[0]);
            _toolbarButtons = new List<PropertiesDialogButtonInfo>(toolbarButtons ?? new PropertiesDialogButtonInfo[0]);
            _suffix = suffix ?? "";
        }

        public List<PropertiesDialogCategory> GetCategories() { return _categories; }
        public List<PropertiesDialogButtonInfo> GetToolbarButtons() { return _toolbarButtons; }
        public string Suffix() { return _suffix; }

        public void UpdateModel()
        {
            if (ModelUpdate != null)
                ModelUpdate(this, EventArgs.Empty);
        }

        public KeepDialogOpen OnConfirm()
        {
            return KeepDialogOpen.NO;
        }

        /// <summary>
        /// True when the click changed the model, so the grid reloads it.
        /// </summary>
        public bool OnToolbarButtonClick(string buttonName)
        {
            if (ToolbarButtonClick == null)
                return false;
            ToolbarButtonClick(this, buttonName);
            return true;
        }
    }
}
