/*
 * Lets a user view, edit and import definitions of typed properties in four grids: predefined and
 * user flexible data, and predefined and user instance data. Each grid row is a PropertyDefinition
 * that wraps an editor Property; because the value type, id and unit of a PropertyFor<T> are fixed
 * at construction, most setters rebuild the wrapped Property and carry its access, visibility and
 * description across. ShowPropertiesDefinitionDialog builds the dialog and SetData fills the four
 * controls from the caller's containers. On OK the caller's containers are cleared and refilled by
 * GetData. Renaming in the user grids goes through MakeUniqueString, which checks against every
 * row of all four grids, and template import skips rows whose Name is already shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Fensarex.Editor;
using Fensarex.Imagery;
using Fensarex.StrakonDialogs.Controls;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Util;
using System.Linq;
using System.Text.RegularExpressions;
using System.Globalization;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs
{
  public class PropertiesDefinitionDialog : DialogsBase.Dialog
  {
    #region Classes
    /// <summary>
    /// One grid row: a wrapped Property plus its FieldType and the default-value text, which for
    /// formulas holds the expression and otherwise a semicolon-separated list. Setters raise
    /// PropertyChanged only after AllowRaisePropertyChanged has been switched on.
    /// </summary>
    public class PropertyDefinition : INotifyPropertyChanged
    {
      #region private members

      private PropertiesDefinitionDialog Dialog { get; set; }
      private FieldType _type;
      private string _defaultValue;
      private Property _property;
      /// <summary>
      /// Applied by the Id setter to turn a typed id into one not yet used in the dialog; when null
      /// the id is taken as typed.
      /// </summary>
      public Func<string, string> MakeUniqueStringDelegate { get; set; }
      private PropertyMetadataProvider _metadataProvider;
      /// <summary>
      /// Defaults to false and no constructor sets it, so no PropertyChanged event fires until the
      /// owner enables it.
      /// </summary>
      private bool _allowRaisePropertyChanged;


      #endregion

      #region public members
      internal bool AllowRaisePropertyChanged
      {
        get { return _allowRaisePropertyChanged; }

        set
        {
          _allowRaisePropertyChanged = value;
        }
      }

      #region implementation of INotifyPropertyChanged

      public event PropertyChangedEventHandler PropertyChanged;

      private void OnPropertyChanged(string propertyName)
      {
        // Both a subscriber and the flag are needed; otherwise the change is applied silently.
        if (PropertyChanged != null && _allowRaisePropertyChanged)
        {
          PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
      }

      #endregion


      public string Name
      {
        get
        {
          // Without a metadata provider the grid shows an empty name.
          return _metadataProvider != null ? _metadataProvider.GetDisplayName(_property) : string.Empty;
        }
        set
        {
          // The typed name becomes the new id of a rebuilt property, without passing through
          // MakeUniqueStringDelegate as the Id setter does.
          this.createNewProperty(value, _property.GetUnit());
          OnPropertyChanged("Name");
        }
      }

      public string Id
      {
        get
        {
          return _property.GetName();
        }
        set
        {
          // Example: typing "Width" when a row already uses it yields "Width(2)" from the dialog's
          // MakeUniqueString.
          var str = value;
          if (MakeUniqueStringDelegate != null)
            str = MakeUniqueStringDelegate(value);
          this.createNewProperty(str, _property.GetUnit());
          OnPropertyChanged("Id");
        }
      }

      public string Description
      {
        get
        {
          return _property.GetDescription();
        }
        set
        {
          _property.SetDescription(value);
          OnPropertyChanged("Description");
        }
      }

      public string TypeString
      {
        get { return PropertiesDefinitionDialog.GetFieldTypeString(_type); }
        set
        {
          // A string not matching any type label falls back to Integer; the property is then
          // rebuilt as the new PropertyFor<T>, which resets its value unless the old one already
          // had the same T.
          _type = GetFieldTypeFromString(value);
          this.createNewProperty(_property.GetName(), _property.GetUnit());
          OnPropertyChanged("TypeString");
        }
      }

      public FieldType Type
      {
        get { return _type; }
      }

      public string UnitAbbreviation
      {
        get
        {
          // A null unit is shown as an empty string so the grid never binds to null.
          var unit = _property.GetUnit();
          if (unit == null)
            unit = string.Empty;
          return unit;
        }
        set
        {
          this.createNewProperty(_property.GetName(), value);
          OnPropertyChanged("UnitAbbreviation");
        }
      }

      public string DefaultValue
      {
        get { return _defaultValue; }
        set
        {
          _defaultValue = value;
          // The rebuild re-parses _defaultValue into the new property's default list or formula
          // expression, so the field must be assigned before it.
          this.createNewProperty(_property.GetName(), _property.GetUnit());
          // Bool properties take the chosen Yes/No option as their actual value rather than as a
          // default list.
          if (_property is PropertyFor<bool>)
          {
            (_property as PropertyFor<bool>).SetValue(BoolDefaultOptionToBoolValue());
          }
          OnPropertyChanged("DefaultValue");
        }
      }

      internal static string[] GetBoolDefaultOptions()
      {
        return new string[] { Strings.Yes, Strings.No};
      }

      /// <summary>
      /// Only the localized Yes maps to true; No, null, empty or any other text gives false.
      /// </summary>
      private bool BoolDefaultOptionToBoolValue()
      {
        {
          if (_defaultValue == Strings.Yes)
            return true;
          if (_defaultValue == Strings.No)
            return false;
        }
        return false;
      }

      private static string BoolValueToStrting(bool value)
      {
        if (!value) return Strings.No;

        return Strings.Yes;
      }

      public bool ReadOnly
      {
        get
        {
          // Both ReadOnlyOutside and ReadOnlyInside report as read-only.
          return (_property.GetAccess() != PropertyAccess.Editable);
        }
        set
        {
          // ReadOnlyInside is set for formula properties by createNewProperty and cannot be
          // toggled from the grid.
          if (_property.GetAccess() != PropertyAccess.ReadOnlyInside)
          {
            _property.SetAccess(value ? PropertyAccess.ReadOnlyOutside : PropertyAccess.Editable);
            OnPropertyChanged("ReadOnly");
          }
        }
      }

      public bool Visible
      {
        get
        {
          return _property.IsVisible();
        }
        set
        {
          _property.SetIsVisible(value);
          OnPropertyChanged("Visible");
        }
      }

      public string OfficeName
      {
        get
        {
          return _property.GetNameWithoutInvalidChars();
        }
      }

      public Property Property
      {
        get
        {
          return _property;
        }
      }

      #endregion

      /// <summary>
      /// Static setter so callers can attach a provider to a definition built with the
      /// parameterless constructor.
      /// </summary>
      public static void SetMetadataProvider(PropertyMetadataProvider metadataProvider, PropertyDefinition instance)
      {
        instance._metadataProvider = metadataProvider;
      }


      #region Constructors

      /// <summary>
      /// PropertyDefinition
      /// </summary>
      public PropertyDefinition()
      {
        // _property and _defaultValue are still null here, so SetProperty keeps the passed 0 as
        // value, finds no default values and assigns the UserFlexibility kind.
        _property = SetProperty(string.Empty, string.Empty, 0, FieldType.Integer);
        _property.SetAccess(PropertyAccess.Editable);
        _property.SetIsVisible(true);
        _property.SetKind(Editor.PropertyKind.UserFlexibility);

        _type = FieldType.Integer;
        _defaultValue = string.Empty;
      }

      /// <summary>
      /// PropertyDefinition
      /// </summary>
      public PropertyDefinition(PropertyMetadataProvider metadataProvider)
      {
        _property = SetProperty(string.Empty, string.Empty, 0, FieldType.Integer);
        _property.SetAccess(PropertyAccess.Editable);
        _property.SetIsVisible(true);
        _property.SetKind(Editor.PropertyKind.UserFlexibility);

        _type = FieldType.Integer;
        _defaultValue = string.Empty;

        _metadataProvider = metadataProvider;
      }

      /// <summary>
      /// PropertyDefinition
      /// </summary>
      /// <param name="metadataProvider"></param>
      /// <param name="property"></param>
      /// <param name="type"></param>
      /// <param name="defaultValue"></param>
      public PropertyDefinition(PropertyMetadataProvider metadataProvider, Property property, FieldType type, string defaultValue)
      {
        // Trusts the caller that type and defaultValue match the property; the MakeBindingList,
        // MakeEnumerable and FillList helpers derive them with GetFieldTypeAndDefaultValue.
        _property = property;
        _type = type;
        _defaultValue = defaultValue;
        _metadataProvider = metadataProvider;
      }

      /// <summary>
      /// PropertyDefinition
      /// </summary>
      /// <param name="property"></param>
      public PropertyDefinition(PropertyMetadataProvider metadataProvider, Property property)
      {
        _property = property;
        // Initial values only satisfy definite assignment; GetFieldTypeAndDefaultValue overwrites
        // both.
        PropertiesDefinitionDialog.FieldType type = PropertiesDefinitionDialog.FieldType.Bool;
        string value = string.Empty;
        GetFieldTypeAndDefaultValue(property, out type, out value);
        _type = type;
        _defaultValue = value;
        _metadataProvider = metadataProvider;
      }

      #endregion

      #region private helper functions

      /// <summary>
      /// Splits the text at ';' and parses each piece according to T: int and double via TryParse
      /// with the current culture, strings kept unless blank. Pieces that fail to parse are
      /// dropped, so "1;x;;3" for int gives [1, 3]. For bool, DateTime and PartType no branch
      /// matches and the list is always empty.
      /// </summary>
      private static List<T> GetDefaultValues<T>(string str)
      {
        var defValues = new List<T>();

        if (str != string.Empty && str != null)
        {
          var defValueStrings = str.Split(';');

          foreach (var defaultValue in defValueStrings)
          {
            if (!string.IsNullOrEmpty(defaultValue))
            {
              if (defValues is List<int>)
              {
                int value;
                if (int.TryParse(defaultValue, out value))
                  (defValues as List<int>).Add(value);
              }
              else if (defValues is List<double>)
              {
                double value;
                if (double.TryParse(defaultValue, out value))
                  (defValues as List<double>).Add(value);
              }
              else if (defValues is List<string>)
              {
                if (!string.IsNullOrEmpty(defaultValue) && !string.IsNullOrWhiteSpace(defaultValue))
                  (defValues as List<string>).Add(defaultValue);
              }
            }
          }
        }
        return defValues;
      }

      /// <summary>
      /// Builds a fresh PropertyFor&lt;T&gt; with the given id and unit. If the current property
      /// already has type T, its value and kind are kept; otherwise the passed value and
      /// UserFlexibility are used. A formula gets _defaultValue as its expression; other types get
      /// the parsed default list only when it is non-empty.
      /// </summary>
      private Property SetProperty<T>(string id, string unit, T value, FieldType type)
      {
        var propValue = _property as PropertyFor<T>;
        Property prop = new PropertyFor<T>(id, unit, propValue != null ? propValue.GetValue() : value);
        if (type == FieldType.DoubleFormula)
        {
          (prop as PropertyFor<T>).SetExpression(_defaultValue);
        }
        else
        {
          var values = GetDefaultValues<T>(_defaultValue);
          if (values.Count > 0)
            (prop as PropertyFor<T>).SetDefaultValues(values);
        }
        prop.SetKind(propValue != null ? propValue.GetKind() : Editor.PropertyKind.UserFlexibility);
        return prop;
      }

      /// <summary>
      /// Replaces _property after an id, unit, type or default change, carrying over access,
      /// visibility and description.
      /// </summary>
      private void createNewProperty(string id, string unit)
      {
        var access = _property.GetAccess();
        // A property leaving the formula type drops back to Editable, because ReadOnlyInside only
        // marks formulas; the expression check identifies a property that was built as a formula.
        if (access == PropertyAccess.ReadOnlyInside
          && _type != FieldType.DoubleFormula
          && _property.GetExpression() != null)
        {
          access = PropertyAccess.Editable;
        }
        var visible = _property.IsVisible();
        var description = _property.GetDescription();
        switch (_type)
        {
          case FieldType.Bool:
            {
              _property = SetProperty(id, unit, false, FieldType.Bool);
              break;
            }
          case FieldType.Integer:
            {
              _property = SetProperty(id, unit, 0, FieldType.Integer);
              break;
            }
          case FieldType.Double:
            {
              _property = SetProperty(id, unit, 0.0, FieldType.Double);
              break;
            }
          case FieldType.String:
            {
              _property = SetProperty(id, unit, string.Empty, FieldType.String);
              break;
            }
          case FieldType.Date:
            {
              _property = SetProperty(id, unit, DateTime.MinValue, FieldType.Date);
              break;
            }
          case FieldType.DoubleFormula:
            {
              _property = SetProperty(id, unit, 0.0, FieldType.DoubleFormula);
              // Formula results are computed, so the rebuilt property is always locked against
              // editing.
              access = PropertyAccess.ReadOnlyInside;
              break;
            }
          case FieldType.PartType:
            {
              _property = SetProperty(id, unit, new PartType(0), FieldType.PartType);
              break;
            }
        }
        // Applied after the switch so the rebuilt property keeps the previous settings; any _type
        // outside the listed cases would leave the old property in place.
        _property.SetAccess(access);
        _property.SetIsVisible(visible);
        _property.SetDescription(description);
      }

      /// <summary>
      /// Inverse of GetFieldTypeString; the Integer label and any unknown label both map to
      /// Integer.
      /// </summary>
      private static FieldType GetFieldTypeFromString(string fieldTypeString)
      {
        FieldType fieldType = FieldType.Integer;

        if (fieldTypeString == PropertiesDefinitionStrings.DecimalNumber)
        {
          fieldType = FieldType.Double;
        }
        else if (fieldTypeString == PropertiesDefinitionStrings.Text)
        {
          fieldType = FieldType.String;
        }
        else if (fieldTypeString == PropertiesDefinitionStrings.Boolean)
        {
          fieldType = FieldType.Bool;
        }
        else if (fieldTypeString == PropertiesDefinitionStrings.Date)
        {
          fieldType = FieldType.Date;
        }
        else if (fieldTypeString == PropertiesDefinitionStrings.DecimalFormula)
        {
          fieldType = FieldType.DoubleFormula;
        }
        else if (fieldTypeString == PropertiesDefinitionStrings.PartType)
        {
          fieldType = FieldType.PartType;
        }
        return fieldType;
      }

      #endregion

      #region Conversion

      /// <summary>
      /// Reverses SetProperty for display: picks FieldType from the runtime PropertyFor&lt;T&gt;
      /// and renders defaults as text. A double with an expression counts as a formula and shows
      /// the expression; a bool shows Yes or No for its value; Date and PartType show nothing. An
      /// unrecognised property type yields Bool with an empty value.
      /// </summary>
      protected static void GetFieldTypeAndDefaultValue(Property property, out FieldType type, out string value)
      {
        value = string.Empty;
        type = FieldType.Bool;

        if (property is PropertyFor<bool>)
        {
          type = FieldType.Bool;
          value = BoolValueToStrting((property as PropertyFor<bool>).GetValue());
        }
        else if (property is PropertyFor<int>)
        {
          type = FieldType.Integer;
          foreach (var valIt in (property as PropertyFor<int>).GetDefaultValues())
            value += Convert.ToString(valIt) + ";";
        }
        else if (property is PropertyFor<double>)
        {
          if (property.GetExpression() != null)
          {
            type = FieldType.DoubleFormula;
            value = property.GetExpression();
          }
          else
          {
            type = FieldType.Double;
            foreach (var valIt in (property as PropertyFor<double>).GetDefaultValues())
              value += Convert.ToString(valIt) + ";";
          }
        }
        else if (property is PropertyFor<string>)
        {
          type = FieldType.String;
          foreach (var valIt in (property as PropertyFor<string>).GetDefaultValues())
            value += valIt + ";";
        }
        else if (property is PropertyFor<DateTime>)
        {
          type = FieldType.Date;
        }
        else if (property is PropertyFor<PartType>)
        {
          type = FieldType.PartType;
        }

        // Formula and bool texts are not built with a trailing separator, so only list types are
        // trimmed; for example defaults 1 and 2 give "1;2;" and then "1;2".
        if ((value.Length > 0) && (type != FieldType.DoubleFormula && type != FieldType.Bool))
        {
          // Letztes Semikolon entfernen
          value = value.Remove(value.Length - 1);
        }
      }
      /// <summary>
      /// Used to compare ids loosely: umlauts become two-letter pairs, punctuation, whitespace and
      /// control characters up to 0x20 are removed and the rest is lower-cased. Example: "Höhe (m)"
      /// becomes "Hoehe (m)", then "Hoehem", then "hoehem".
      /// </summary>
      public static string RemoveInvalidChars(string str)
      {
        var ae = new Regex(@"[Ää]");
        var oe = new Regex(@"[Öö]");
        var ue = new Regex(@"[Üü]");

        var unwantedChars = new Regex(@"[%!""'$&/\()=*´`°^+~<>\[\]{}|,;#\s\x00-\x20]");
        str = ae.Replace(str, "ae");
        str = oe.Replace(str, "oe");
        str = ue.Replace(str, "ue");
        str = unwantedChars.Replace(str, "");
        str = str.ToLower(CultureInfo.CurrentCulture);
        return str;
      }

      /// <summary>
      /// Wraps each property in a definition with the uniqueness delegate attached, keeping the
      /// input order, for binding to a sortable grid.
      /// </summary>
      public static SortableBindingList<PropertyDefinition> MakeBindingList(PropertyMetadataProvider metadataProvider, List<Property> properties, Func<string, string> makeUniqueStringDelegate)
      {
        var listOfPropertyDefinitions = new SortableBindingList<PropertyDefinition>();
        foreach (var property in properties)
        {
          FieldType type;
          string value;
          GetFieldTypeAndDefaultValue(property, out type, out value);
          var unit = Unit.ByAbbreviation(property.GetUnit());
          if (unit == null) unit = Unit.None;

          listOfPropertyDefinitions.Add(new PropertyDefinition(metadataProvider, property, type, value) { MakeUniqueStringDelegate = makeUniqueStringDelegate });
        }
        return listOfPropertyDefinitions;
      }

      /// <summary>
      /// Same conversion as MakeBindingList but into a fixed array of the same length as the input.
      /// </summary>
      public static IEnumerable<PropertyDefinition> MakeEnumerable(PropertyMetadataProvider metadataProvider, List<Property> properties, Func<string, string> makeUniqueStringDelegate)
      {
        var result = new PropertyDefinition[properties.Count];
        for (int i = 0; i < properties.Count; i++)
        {
          FieldType type;
          string value;
          var property = properties[i];
          GetFieldTypeAndDefaultValue(property, out type, out value);
          var unit = Unit.ByAbbreviation(property.GetUnit());
          if (unit == null)
            unit = Unit.None;

          result[i] = new PropertyDefinition(metadataProvider, property, type, value) { MakeUniqueStringDelegate = makeUniqueStringDelegate };
        }
        return result;
      }

      /// <summary>
      /// Appends definitions to an existing list instead of creating a new one; the list is not
      /// cleared first.
      /// </summary>
      public static void FillList(PropertyMetadataProvider metadataProvider, IList<PropertyDefinition> propDefinitions, List<Property> properties, Func<string, string> makeUniqueStringDelegate)
      {
        foreach (var property in properties)
        {
          FieldType type;
          string value;
          GetFieldTypeAndDefaultValue(property, out type, out value);
          var unit = Unit.ByAbbreviation(property.GetUnit());
          if (unit == null) unit = Unit.None;

          propDefinitions.Add(new PropertyDefinition(metadataProvider, property, type, value) { MakeUniqueStringDelegate = makeUniqueStringDelegate });
        }
      }
      public static void FillList(PropertyMetadataProvider metadataProvider, IList<PropertyDefinition> propDefinitions, List<Property> properties, Editor.PropertyKind propertyKind, Func<string, string> makeUniqueStringDelegate)
      {
        foreach (var property in properties)
        {
          // Only properties of the requested kind are appended, which lets one container feed both
          // the predefined and the user grid.
          if (property.GetKind() != propertyKind)
            continue;
          FieldType type;
          string value;
          GetFieldTypeAndDefaultValue(property, out type, out value);
          var unit = Unit.ByAbbreviation(property.GetUnit());
          if (unit == null) unit = Unit.None;

          propDefinitions.Add(new PropertyDefinition(metadataProvider, property, type, value) { MakeUniqueStringDelegate = makeUniqueStringDelegate });
        }
      }
      #endregion
    }

    /// <summary>
    /// Editor-side types a definition can take; DoubleFormula is stored as
    /// PropertyFor&lt;double&gt; and is told apart from Double only by having an expression.
    /// </summary>
    public enum FieldType
    {
      PartType,
      Integer,           // int
      Double,            // double
      Bool,              // bool
      String,            // string
      Date,              // DateTime
      DoubleFormula      // double with Formula
    };
    #endregion

    #region members
    private PropertyMetadataProvider _metadataProvider;
    private IContainer components;
    private Panel _mainPanel;
    private PropertiesDefinitionControl _userFlexDataControl;
    private PropertiesDefinitionControl _flexDataControl;
    private IconButtonLarge _loadTemplateButton;
    private TableLayoutPanel _tableLayoutPanel;
    private PropertiesDefinitionControl _instanceDataControl;
    private PropertiesDefinitionControl _userInstanceDataControl;
    #endregion

    #region delegates
    #endregion

    #region Construction, Destruction

    private PropertiesDefinitionDialog()
    {
      // The layout must exist before SetColumns and the handler wiring below touch the controls.
      InitializeComponent();
      LayoutMainControl(this._mainPanel);

      SetColumns();
      this.Text = PropertiesDefinitionStrings.TemplateTitle;


      _okButton.Click += new EventHandler(_okButton_Click);
      _loadTemplateButton.Click += new EventHandler(_loadTemplateButton_Click);

      // Only the two user grids rename ids for uniqueness; the predefined grids do not get the
      // delegate.
      _userFlexDataControl.MakeUniqueStringDelegate = MakeUniqueString;
      _userInstanceDataControl.MakeUniqueStringDelegate = MakeUniqueString;

      if (this._instanceDataControl != null) this._instanceDataControl.AddItemsToAbbreviationComboBox += AddItemsToAbbreviationComboBox;
      if (this._flexDataControl != null) this._flexDataControl.AddItemsToAbbreviationComboBox += AddItemsToAbbreviationComboBox;
      if (this._userFlexDataControl != null) this._userFlexDataControl.AddItemsToAbbreviationComboBox += AddItemsToAbbreviationComboBox;
      if (this._userInstanceDataControl != null) this._userInstanceDataControl.AddItemsToAbbreviationComboBox += AddItemsToAbbreviationComboBox;
    }

    /// <summary>
    /// A request from any grid is forwarded to all four, each of which updates its own abbreviation
    /// combo box.
    /// </summary>
    private void AddItemsToAbbreviationComboBox(object sender, PropertiesDefinitionControl.AddItemsToAbbreviationComboBoxEA e)
    {
      if (this._instanceDataControl != null) _instanceDataControl.UpdateAbbreviationComboBox(sender, e);
      if (this._flexDataControl != null) _flexDataControl.UpdateAbbreviationComboBox(sender, e);
      if (this._userFlexDataControl != null) _userFlexDataControl.UpdateAbbreviationComboBox(sender, e);
      if (this._userInstanceDataControl != null) _userInstanceDataControl.UpdateAbbreviationComboBox(sender, e);
    }

    /// <summary>
    /// Order matters here: controls are built, columns set and events wired before the metadata
    /// provider is handed to each control, and only then are titles, row sizes and data applied.
    /// </summary>
    private PropertiesDefinitionDialog(PropertyMetadataProvider metadataProvider, PropertyContainer propertiesList, PropertyContainer instancePropertyDefinitions, PropertyPool propertyPool, DataType dataType)
    {
      InitializeComponent();
      LayoutMainControl(this._mainPanel);

      SetColumns();

      _okButton.Click += new EventHandler(_okButton_Click);
      _loadTemplateButton.Click += new EventHandler(_loadTemplateButton_Click);

      _userFlexDataControl.MakeUniqueStringDelegate = MakeUniqueString;
      _userInstanceDataControl.MakeUniqueStringDelegate = MakeUniqueString;

      _instanceDataControl.AddItemsToAbbreviationComboBox += AddItemsToAbbreviationComboBox;
      _flexDataControl.AddItemsToAbbreviationComboBox += AddItemsToAbbreviationComboBox;
      _userFlexDataControl.AddItemsToAbbreviationComboBox += AddItemsToAbbreviationComboBox;
      _userInstanceDataControl.AddItemsToAbbreviationComboBox += AddItemsToAbbreviationComboBox;

      _metadataProvider = metadataProvider;
      _userFlexDataControl.MetadataProvider = _metadataProvider;
      _flexDataControl.MetadataProvider = _metadataProvider;
      _instanceDataControl.MetadataProvider = _metadataProvider;
      _userInstanceDataControl.MetadataProvider = _metadataProvider;
      // A null instance container hides the two instance rows.
      SetParametersOfDialog(instancePropertyDefinitions != null, dataType);
      SetData(propertiesList, instancePropertyDefinitions, propertyPool);
    }

    private void SetColumns()
    {
      // Flexible grids get false and instance grids true, so the two pairs show different column
      // sets.
      _flexDataControl.SetColumns(false);
      _userFlexDataControl.SetColumns(false);
      _instanceDataControl.SetColumns(true);
      _userInstanceDataControl.SetColumns(true);
    }

    private void SetParametersOfDialog(bool hasInstance, DataType dataType)
    {
      // The table has four rows, one per grid; with instance data each gets a quarter of the
      // height, otherwise the two flexible grids split it and the instance rows collapse to zero.
      if (hasInstance)
      {
        _tableLayoutPanel.RowStyles[0].Height = 25F;
        _tableLayoutPanel.RowStyles[1].Height = 25F;
        _tableLayoutPanel.RowStyles[2].Height = 25F;
        _tableLayoutPanel.RowStyles[3].Height = 25F;
      }
      else
      {
        _tableLayoutPanel.RowStyles[0].Height = 50F;
        _tableLayoutPanel.RowStyles[1].Height = 50F;
        _tableLayoutPanel.RowStyles[2].Height = 0F;
        _tableLayoutPanel.RowStyles[3].Height = 0F;
      }

      // Object3D and Part share one set of titles; DRG also titles the instance grids. For any
      // other data type the titles from the designer resources stay.
      if (dataType == DataType.Object3D || dataType == DataType.Part)
      {
        Text = PropertiesDefinitionStrings.ObjectTitle;
        _flexDataControl.TitleText = PropertiesDefinitionStrings.ObjectLabelFlexData;
        _userFlexDataControl.TitleText = PropertiesDefinitionStrings.ObjectLabelUserFlexData;
      }
      else if (dataType == DataType.DRG)
      {
        Text = PropertiesDefinitionStrings.BipTitle;
        _flexDataControl.TitleText = PropertiesDefinitionStrings.BipLabelFlexData;
        _userFlexDataControl.TitleText = PropertiesDefinitionStrings.BipLabelUserFlexData;
        _instanceDataControl.TitleText = PropertiesDefinitionStrings.BipLabelInstanceData;
        _userInstanceDataControl.TitleText = PropertiesDefinitionStrings.BipLabelUserInstanceData;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region accesors

    /// <summary>
    /// Writes the grid contents back into the caller's containers, replacing entries with the same
    /// identity or adding new ones.
    /// </summary>
    private void GetData(ref PropertyContainer propertiesList, ref PropertyContainer instancePropertyDefinitions)
    {
      foreach (var flexDefIt in _flexDataControl.Items)
      {
        propertiesList.ReplaceOrAdd(flexDefIt.Property);
      }
      foreach (var flexDefIt in _userFlexDataControl.Items)
      {
        propertiesList.ReplaceOrAdd(flexDefIt.Property);
      }
      // When instance data exists, every Editable flexible property becomes ReadOnlyOutside before
      // the instance definitions are written, and finally both containers are evaluated together
      // so formulas can refer across them.
      if (instancePropertyDefinitions != null)
      {
        foreach (var propIt in propertiesList.GetProperties())
        {
          if (propIt.GetAccess() == PropertyAccess.Editable)
          {
            propIt.SetAccess(PropertyAccess.ReadOnlyOutside);
            propertiesList.ReplaceOrAdd(propIt);
          }
        }
        foreach (var insIt in _instanceDataControl.Items)
        {
          instancePropertyDefinitions.ReplaceOrAdd(insIt.Property);
        }
        foreach (var insIt in _userInstanceDataControl.Items)
        {
          instancePropertyDefinitions.ReplaceOrAdd(insIt.Property);
        }
        PropertyContainer.EvaluateProperties(new List<PropertyContainer> { propertiesList, instancePropertyDefinitions });
      }
    }

    private void SetData(PropertyContainer propertiesList, PropertyContainer instancePropertyDefinitions, PropertyPool propertyPool)
    {
      // The pool is passed by reference and may be replaced, so the controls are given the pool
      // after reading it.
      Editor.Dialogs.readPropertyPool(ref propertyPool);
      _flexDataControl.PropertyPool = propertyPool;
      _userFlexDataControl.PropertyPool = propertyPool;
      _instanceDataControl.PropertyPool = propertyPool;
      _userInstanceDataControl.PropertyPool = propertyPool;

      // The same container feeds both the predefined and the user grid; the kind argument splits
      // its properties between them. The instance container may be null when there is no instance
      // data.
      _flexDataControl.PropertyContainer = propertiesList;
      _flexDataControl.FromContainerToDefinitions(Editor.PropertyKind.Flexibility);
      _instanceDataControl.PropertyContainer = instancePropertyDefinitions;
      _instanceDataControl.FromContainerToDefinitions(Editor.PropertyKind.Flexibility);


      _userFlexDataControl.PropertyContainer = propertiesList;
      _userFlexDataControl.FromContainerToDefinitions(Editor.PropertyKind.UserFlexibility);
      _userInstanceDataControl.PropertyContainer = instancePropertyDefinitions;
      _userInstanceDataControl.FromContainerToDefinitions(Editor.PropertyKind.UserFlexibility);
    }

    void _okButton_Click(object sender, EventArgs e)
    {
      // Setting DialogResult closes the modal dialog; GetData then runs in
      // ShowPropertiesDefinitionDialog.
      DialogResult = DialogResult.OK;
    }

    void _loadTemplateButton_Click(object sender, EventArgs e)
    {
      string path;
      // Opens the file chooser in the system path obtained for "annotation" templates, limited to
      // .spt files.
      Strakon.GetSystemPath(true, "annotation", "", out path);
      var dialog = new OpenFileDialog
      {
        InitialDirectory = path,
        Multiselect = false,
        Filter = PropertiesDefinitionStrings.Filter + "(*.spt) | *.spt"
      };
      if (dialog.ShowDialog(this) != DialogResult.OK)
        return;

      // The template is read into fresh containers so the dialog's own containers are untouched by
      // the import.
      PropertyContainer propertiesList = new PropertyContainer();
      PropertyContainer instancePropertyDefinitions = new PropertyContainer();
      Editor.Dialogs.readDataForPropertiesTemplateDialog(dialog.FileName, ref propertiesList, ref instancePropertyDefinitions);

      var flexibility = PropertyDefinition.MakeEnumerable(_metadataProvider, propertiesList.GetProperties(), MakeUniqueString);
      var instanceFlexibility = PropertyDefinition.MakeEnumerable(_metadataProvider, instancePropertyDefinitions.GetProperties(), MakeUniqueString);

      // Snapshot of every grid row taken before importing, used to skip template entries whose
      // display Name is already shown.
      var alreadyDefinedProperties = new List<PropertyDefinition>();
      alreadyDefinedProperties.AddRange(_userFlexDataControl.Items);
      alreadyDefinedProperties.AddRange(_userInstanceDataControl.Items);
      alreadyDefinedProperties.AddRange(_flexDataControl.Items);
      alreadyDefinedProperties.AddRange(_instanceDataControl.Items);

      foreach (var importPropertyDefinition in flexibility)
      {
        if (!alreadyDefinedProperties.Contains(importPropertyDefinition, new NameEqualityComparer()))
        {
          // Imported rows always go to the user grids, whatever kind they had in the template.
          _userFlexDataControl.Items.Add(importPropertyDefinition);
        }
      }

      foreach (var importPropertyDefinition in instanceFlexibility)
      {
        if (!alreadyDefinedProperties.Contains(importPropertyDefinition, new NameEqualityComparer()))
        {
          _userInstanceDataControl.Items.Add(importPropertyDefinition);
        }
      }
    }


    /// <summary>
    /// Treats two definitions as equal when their display Names match, as used by the template
    /// import.
    /// </summary>
    public class NameEqualityComparer : IEqualityComparer<PropertyDefinition>
    {
      public bool Equals(PropertyDefinition x, PropertyDefinition y)
      {
        return x.Name == y.Name;
      }

      public int GetHashCode(PropertyDefinition obj)
      {
        return obj.GetHashCode();
      }
    }
    #endregion

    #region wrapper
    /// <summary>
    /// Localized label for each type, shown in the type column; an unknown value gives an empty
    /// string.
    /// </summary>
    internal static string GetFieldTypeString(FieldType fieldType)
    {
      switch (fieldType)
      {
        case FieldType.Integer:
          return PropertiesDefinitionStrings.Integer;
        case FieldType.Double:
          return PropertiesDefinitionStrings.DecimalNumber;
        case FieldType.String:
          return PropertiesDefinitionStrings.Text;
        case FieldType.Bool:
          return PropertiesDefinitionStrings.Boolean;
        case FieldType.Date:
          return PropertiesDefinitionStrings.Date;
        case FieldType.PartType:
          return PropertiesDefinitionStrings.PartType;
        case FieldType.DoubleFormula:
          return PropertiesDefinitionStrings.DecimalFormula;
        default:
          return "";
      }
    }

    /// <summary>
    /// Unit abbreviations offered for selection, with the no-unit entry first.
    /// </summary>
    internal static List<string> GetRelevantUnits()
    {
      return new List<string>
       {
         Unit.None.Abbreviation,
         Unit.Millimeter.Abbreviation,
         Unit.Centimeter.Abbreviation,
         Unit.Meter.Abbreviation,
         Unit.SquareCentimeter.Abbreviation,
         Unit.SquareMeter.Abbreviation,
         Unit.CubicMeter.Abbreviation,
         Unit.Kilogramm.Abbreviation,
         Unit.Tonne.Abbreviation,
         Unit.KilogrammPerSquareMeter.Abbreviation,
         Unit.KilogrammPerCubicMeter.Abbreviation
       };
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
    }

    #endregion


    /// <summary>
    /// Returns str unchanged when no row matches it; otherwise appends "(n)" starting at 2 and
    /// increases n until no row's Id or Name equals the candidate and no row's cleaned Id equals
    /// the cleaned candidate. Example: with a row "Width", the call gives "Width(2)"; if "Width(2)"
    /// also exists, "Width(3)".
    /// </summary>
    string MakeUniqueString(string str)
    {
      string uniqueString = str;
      List<PropertyDefinition> allProperties = new List<PropertyDefinition>();

      allProperties.AddRange(_userFlexDataControl.Items);
      allProperties.AddRange(_userInstanceDataControl.Items);
      allProperties.AddRange(_flexDataControl.Items);
      allProperties.AddRange(_instanceDataControl.Items);
      int i = 0;
      foreach (var propDefIt in allProperties)
      {
        // The first check ignores case on all three comparisons, so "width" also collides with
        // "Width".
        if (propDefIt.Id.ToLower() == str.ToLower() ||
          propDefIt.Name.ToLower() == str.ToLower() ||
          PropertyDefinition.RemoveInvalidChars(propDefIt.Id).ToLower() == PropertyDefinition.RemoveInvalidChars(str).ToLower())
          i++;
      }

      var unique = false;

      if (i > 0)
      {
        // Restarting at 1 and incrementing before use makes the first suffix tried "(2)".
        i = 1;
        do
        {
          uniqueString = str;

          unique = true;
          i++;
          uniqueString += "(" + i.ToString() + ")";
          foreach (var propDefIt in allProperties)
          {
            // Id and Name are compared case-sensitively here, but the cleaned comparison still
            // ignores case, because RemoveInvalidChars lower-cases and removes the brackets, so
            // "Width(2)" is compared as "width2".
            if (propDefIt.Id == uniqueString ||
                propDefIt.Name == uniqueString ||
                PropertyDefinition.RemoveInvalidChars(propDefIt.Id) == PropertyDefinition.RemoveInvalidChars(uniqueString))
            {
              unique = false;
              break;
            }
          }
        } while (!unique);
      }
      return uniqueString;
    }

    /// <summary>
    /// Returns true and refills both containers from the grids only when the user confirms; on
    /// cancel the containers are left as they were. The containers are cleared first so entries
    /// removed in the dialog do not survive.
    /// </summary>
    public static bool ShowPropertiesDefinitionDialog(PropertyMetadataProvider metadataProvider, ref PropertyContainer propertiesList, ref PropertyContainer instancePropertyDefinitions, PropertyPool propertyPool, DataType dataType)
    {
      var dialog = new PropertiesDefinitionDialog(metadataProvider, propertiesList, instancePropertyDefinitions, propertyPool, dataType);
      if (dialog.ShowDialog() == DialogResult.OK)
      {
        propertiesList.Clear();
        if (instancePropertyDefinitions != null)
          instancePropertyDefinitions.Clear();
        dialog.GetData(ref propertiesList, ref instancePropertyDefinitions);
        return true;
      }
      else
        return false;
    }
    /// <summary>
    /// Collects the wrapped properties of all four grids in grid order, predefined flexible data
    /// first.
    /// </summary>
    private List<Property> GetAllPropertiesFromDialog()
    {
      var result = new List<Property>();
      foreach (var flexDefIt in _flexDataControl.Items)
      {
        result.Add(flexDefIt.Property);
      }
      foreach (var flexDefIt in _userFlexDataControl.Items)
      {
        result.Add(flexDefIt.Property);
      }
      foreach (var insIt in _instanceDataControl.Items)
      {
        result.Add(insIt.Property);
      }
      foreach (var insIt in _userInstanceDataControl.Items)
      {
        result.Add(insIt.Property);
      }
      return result;
    }
    /// <summary>
    /// Answers a grid's request for existing properties whose type is in the requested filter. Any
    /// PropertyFor&lt;double&gt; matches either Double or DoubleFormula, so a filter of just
    /// DoubleFormula still returns plain doubles.
    /// </summary>
    void GetPropertiesFromDialogEH(object sender, PropertiesDefinitionControl.PropertiesFromDialogEA e)
    {
      foreach (var prop in GetAllPropertiesFromDialog())
      {
        if (prop is PropertyFor<int> && e.Filter.Contains(FieldType.Integer))
          e.Properties.Add(prop);
        else if (prop is PropertyFor<double> && e.Filter.Contains(FieldType.Double))
          e.Properties.Add(prop);
        else if (prop is PropertyFor<double> && e.Filter.Contains(FieldType.DoubleFormula))
          e.Properties.Add(prop);
        else if (prop is PropertyFor<bool> && e.Filter.Contains(FieldType.Bool))
          e.Properties.Add(prop);
        else if (prop is PropertyFor<string> && e.Filter.Contains(FieldType.String))
          e.Properties.Add(prop);
        else if (prop is PropertyFor<DateTime> && e.Filter.Contains(FieldType.Date))
          e.Properties.Add(prop);
        else if (prop is PropertyFor<PartType> && e.Filter.Contains(FieldType.PartType))
          e.Properties.Add(prop);
      }
    }

    #region Designer

    /// <summary>
    /// Designer layout: the four grids are placed in table rows 0 to 3, matching the RowStyles
    /// indices used in SetParametersOfDialog. The predefined grids are flagged PreDefined, and all
    /// four forward their property requests to GetPropertiesFromDialogEH.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(PropertiesDefinitionDialog));
      this._mainPanel = new Panel();
      this._tableLayoutPanel = new TableLayoutPanel();
      this._flexDataControl = new PropertiesDefinitionControl();
      this._userFlexDataControl = new PropertiesDefinitionControl();
      this._instanceDataControl = new PropertiesDefinitionControl();
      this._userInstanceDataControl = new PropertiesDefinitionControl();
      this._loadTemplateButton = new IconButtonLarge();
      this._mainPanel.SuspendLayout();
      this._tableLayoutPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // _mainPanel
      // 
      resources.ApplyResources(this._mainPanel, "_mainPanel");
      this._mainPanel.Controls.Add(this._tableLayoutPanel);
      this._mainPanel.Controls.Add(this._loadTemplateButton);
      this._mainPanel.Name = "_mainPanel";
      // 
      // _tableLayoutPanel
      // 
      resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
      this._tableLayoutPanel.Controls.Add(this._flexDataControl, 0, 0);
      this._tableLayoutPanel.Controls.Add(this._userFlexDataControl, 0, 1);
      this._tableLayoutPanel.Controls.Add(this._instanceDataControl, 0, 2);
      this._tableLayoutPanel.Controls.Add(this._userInstanceDataControl, 0, 3);
      this._tableLayoutPanel.Name = "_tableLayoutPanel";
      // 
      // _flexDataControl
      // 
      resources.ApplyResources(this._flexDataControl, "_flexDataControl");
      this._flexDataControl.MakeUniqueStringDelegate = null;
      this._flexDataControl.Name = "_flexDataControl";
      this._flexDataControl.PreDefined = true;
      this._flexDataControl.PropertyContainer = null;
      this._flexDataControl.PropertyPool = null;
      this._flexDataControl.WithUpDownButtons = false;
      this._flexDataControl.GetPropertiesFromDialog += new EventHandler<PropertiesDefinitionControl.PropertiesFromDialogEA>(this.GetPropertiesFromDialogEH);
      // 
      // _userFlexDataControl
      // 
      resources.ApplyResources(this._userFlexDataControl, "_userFlexDataControl");
      this._userFlexDataControl.MakeUniqueStringDelegate = null;
      this._userFlexDataControl.Name = "_userFlexDataControl";
      this._userFlexDataControl.PreDefined = false;
      this._userFlexDataControl.PropertyContainer = null;
      this._userFlexDataControl.PropertyPool = null;
      this._userFlexDataControl.WithUpDownButtons = false;
      this._userFlexDataControl.GetPropertiesFromDialog += new EventHandler<PropertiesDefinitionControl.PropertiesFromDialogEA>(this.GetPropertiesFromDialogEH);
      // 
      // _instanceDataControl
      // 
      resources.ApplyResources(this._instanceDataControl, "_instanceDataControl");
      this._instanceDataControl.MakeUniqueStringDelegate = null;
      this._instanceDataControl.Name = "_instanceDataControl";
      this._instanceDataControl.PreDefined = true;
      this._instanceDataControl.PropertyContainer = null;
      this._instanceDataControl.PropertyPool = null;
      this._instanceDataControl.WithUpDownButtons = false;
      this._instanceDataControl.GetPropertiesFromDialog += new EventHandler<PropertiesDefinitionControl.PropertiesFromDialogEA>(this.GetPropertiesFromDialogEH);
      // 
      // _userInstanceDataControl
      // 
      resources.ApplyResources(this._userInstanceDataControl, "_userInstanceDataControl");
      this._userInstanceDataControl.MakeUniqueStringDelegate = null;
      this._userInstanceDataControl.Name = "_userInstanceDataControl";
      this._userInstanceDataControl.PreDefined = false;
      this._userInstanceDataControl.PropertyContainer = null;
      this._userInstanceDataControl.PropertyPool = null;
      this._userInstanceDataControl.WithUpDownButtons = false;
      this._userInstanceDataControl.GetPropertiesFromDialog += new EventHandler<PropertiesDefinitionControl.PropertiesFromDialogEA>(this.GetPropertiesFromDialogEH);
      // 
      // _loadTemplateButton
      // 
      this._loadTemplateButton.Icon = (IconId20X20)844;
      resources.ApplyResources(this._loadTemplateButton, "_loadTemplateButton");
      this._loadTemplateButton.Marked = false;
      this._loadTemplateButton.Name = "_loadTemplateButton";
      this._loadTemplateButton.UseVisualStyleBackColor = true;
      // 
      // PropertiesDefinitionDialog
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ButtonSet = (StandardButtonSets)2;
      this.Controls.Add(this._mainPanel);
      this.DoActivation = false;
      this.Name = "PropertiesDefinitionDialogN";
      this.Controls.SetChildIndex(this._mainPanel, 0);
      this._mainPanel.ResumeLayout(false);
      this._tableLayoutPanel.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
