// Stand-in for the host editor's managed property model (Fensarex.Editor.Property, PropertyFor<T>,
// PropertyContainer, PropertyHolder, PropertyPool, PropertyMetadataProvider, PartType, DataType,
// DataVisualization: C++/CLI wrappers of the native property store). Plain in-memory objects that keep
// what is set on them. Expressions are kept as text; the native formula evaluation is not rebuilt.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace Fensarex.Editor
{
    public enum DataType
    {
        Part,
        Object3D,
        DRG,
        Bip,
        ObjectData,
        ObjectMetaData,
        PartData,
    }

    public class PartType
    {
        private readonly int _value;
        private List<IfcBuildingElementSubClass> _ifcImportClasses = new List<IfcBuildingElementSubClass>();

        public PartType()
            : this(0)
        {
        }

        public PartType(int value)
        {
            _value = value;
        }

        public int GetValue() { return _value; }

        public List<IfcBuildingElementSubClass> GetIfcImportClasses()
        {
            return new List<IfcBuildingElementSubClass>(_ifcImportClasses);
        }

        public void SetIfcImportClasses(List<IfcBuildingElementSubClass> classes)
        {
            _ifcImportClasses = new List<IfcBuildingElementSubClass>(classes);
        }

        public override bool Equals(object obj)
        {
            var other = obj as PartType;
            return other != null && other._value == _value;
        }

        public override int GetHashCode()
        {
            return _value;
        }

        public override string ToString()
        {
            return _value.ToString();
        }
    }

    public abstract class Property
    {
        public enum Type { Unknown, Bool, Integer, Double, DoubleFormula, String, Date, PartType };

        private readonly string _name;
        private readonly string _unit;
        private readonly int _unitKind;
        private PropertyAccess _access = PropertyAccess.ReadWrite;
        private PropertyKind _kind = PropertyKind.User;
        private bool _visible = true;
        private string _description = "";
        private string _expression;
        private bool _hasMultipleValues;
        private readonly string _propertySetName;

        protected Property(string name, string unit, int unitKind, string propertySetName)
        {
            _name = name ?? "";
            _unit = unit;
            _unitKind = unitKind;
            _propertySetName = propertySetName ?? "";
        }

        /// <summary>
        /// Keeps letters, digits and underscores, the characters a name may have in an expression.
        /// </summary>
        public static string removeInvalidChars(string name)
        {
            var sb = new StringBuilder();
            foreach (char c in name ?? "")
                if (char.IsLetterOrDigit(c) || c == '_')
                    sb.Append(c);
            return sb.ToString();
        }

        public string GetName() { return _name; }
        public string GetNameWithoutInvalidChars() { return removeInvalidChars(_name); }
        public string GetUnit() { return _unit; }
        public int GetUnitKind() { return _unitKind; }
        public PropertyAccess GetAccess() { return _access; }
        public void SetAccess(PropertyAccess access) { _access = access; }
        public PropertyKind GetKind() { return _kind; }
        public void SetKind(PropertyKind kind) { _kind = kind; }
        public bool IsVisible() { return _visible; }
        public void SetIsVisible(bool visible) { _visible = visible; }
        public string GetDescription() { return _description; }
        public void SetDescription(string description) { _description = description ?? ""; }
        public string GetPropertyDescription() { return _description; }
        public string GetExpression() { return _expression; }
        public void SetExpression(string expression) { _expression = expression; }
        public string GetExpressionErrorMessage() { return null; }
        public bool GetHasMultipleValues() { return _hasMultipleValues; }
        public void SetHasMultipleValues(bool value) { _hasMultipleValues = value; }

        public string GetPropertySetName(PropertyMetadataProvider metadataProvider, PartType partType)
        {
            return _propertySetName;
        }

        public abstract Type GetPropertyType();

        internal abstract Property Copy();

        internal void CopyStateTo(Property p)
        {
            p._access = _access;
            p._kind = _kind;
            p._visible = _visible;
            p._description = _description;
            p._expression = _expression;
            p._hasMultipleValues = _hasMultipleValues;
        }
    }

    public class PropertyFor<T> : Property
    {
        private T _value;
        private List<T> _defaultValues = new List<T>();

        public PropertyFor(string name, string unit, T value, int unitKind = 0, string propertySetName = "")
            : base(name, unit, unitKind, propertySetName)
        {
            _value = value;
        }

        public T GetValue() { return _value; }
        public void SetValue(T value) { _value = value; }
        public List<T> GetDefaultValues() { return _defaultValues; }
        public void SetDefaultValues(List<T> values) { _defaultValues = new List<T>(values); }

        public override Type GetPropertyType()
        {
            System.Type t = typeof(T);
            if (t == typeof(bool)) return Type.Bool;
            if (t == typeof(int)) return Type.Integer;
            if (t == typeof(double)) return GetExpression() != null ? Type.DoubleFormula : Type.Double;
            if (t == typeof(string)) return Type.String;
            if (t == typeof(DateTime)) return Type.Date;
            if (t == typeof(PartType)) return Type.PartType;
            return Type.Unknown;
        }

        internal override Property Copy()
        {
            var p = new PropertyFor<T>(GetName(), GetUnit(), _value, GetUnitKind(), GetPropertySetName(null, null));
            CopyStateTo(p);
            p._defaultValues = new List<T>(_defaultValues);
            return p;
        }
    }

    public class PropertyContainer
    {
        private readonly List<Property> _properties = new List<Property>();

        /// <summary>
        /// Copies of the properties, as the native container hands them out: edits reach it only through ReplaceOrAdd.
        /// </summary>
        public List<Property> GetProperties() { return _properties.ConvertAll(p => p.Copy()); }

        /// <summary>
        /// Replaces the property of the same name, or adds it.
        /// </summary>
        public void ReplaceOrAdd(Property property)
        {
            int i = _properties.FindIndex(p => p.GetName() == property.GetName());
            if (i >= 0)
                _properties[i] = property;
            else
                _properties.Add(property);
        }

        internal void Remove(Property property)
        {
            _properties.RemoveAll(p => p.GetName() == property.GetName());
        }

        public void Clear() { _properties.Clear(); }

        /// <summary>
        /// The native editor evaluates the expressions of the containers here; this stand-in keeps the values.
        /// </summary>
        public static void EvaluateProperties(List<PropertyContainer> containers)
        {
        }
    }

    public class PropertyHolder
    {
        private readonly PropertyContainer _properties = new PropertyContainer();

        /// <summary>
        /// A copy of the holder's properties, as the native holder hands them out: edits reach the holder only through
        /// SetProperty and RemoveProperty.
        /// </summary>
        public PropertyContainer GetProperties()
        {
            var copy = new PropertyContainer();
            _properties.GetProperties().ForEach(copy.ReplaceOrAdd);
            return copy;
        }

        public void SetProperty(Property property) { _properties.ReplaceOrAdd(property.Copy()); }
        public void RemoveProperty(Property property) { _properties.Remove(property); }
    }

    public class PropertyPool
    {
        private static readonly Dictionary<IntPtr, PropertyPool> _pools = new Dictionary<IntPtr, PropertyPool>();
        private readonly List<Property> _entries = new List<Property>();

        /// <summary>
        /// The pool registered under the pointer; an unknown pointer gets a new empty pool.
        /// </summary>
        public static PropertyPool FromRawPointer(IntPtr rawPointer)
        {
            lock (_pools)
            {
                PropertyPool pool;
                if (!_pools.TryGetValue(rawPointer, out pool))
                    _pools[rawPointer] = pool = new PropertyPool();
                return pool;
            }
        }

        /// <summary>
        /// The built-in definitions the native editor adds to every pool; the stand-in has none.
        /// </summary>
        public static List<Property> GetStaticDefinitions()
        {
            return new List<Property>();
        }

        /// <summary>
        /// Copies of the entries, as the native pool hands them out: edits reach the pool only through AddPropertyEntry.
        /// </summary>
        public List<Property> GetPropertyEntries() { return _entries.ConvertAll(p => p.Copy()); }
        public void AddPropertyEntry(Property property) { _entries.Add(property); }
        public void Clear() { _entries.Clear(); }
    }

    public class PropertyMetadataProvider
    {
        private readonly Dictionary<string, string> _displayNames;

        public PropertyMetadataProvider(IDictionary<string, string> displayNames = null)
        {
            _displayNames = new Dictionary<string, string>(displayNames ?? new Dictionary<string, string>());
        }

        /// <summary>
        /// The display name registered for the property's name, else the name itself.
        /// </summary>
        public string GetDisplayName(Property property)
        {
            string name;
            return _displayNames.TryGetValue(property.GetName(), out name) ? name : property.GetName();
        }
    }

    public class DataVisualization
    {
        public Property Prop { get; set; }
        public Operator Operator { get; set; }
        public Color Clr { get; set; }
    }
}
