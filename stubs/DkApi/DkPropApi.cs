// Stand-in for the host's SWIG API DkPropApi (user property definitions, property sets and export filters
// of the native property registry). Plain in-memory registry objects that keep what is added to them; the
// native expression parser is not rebuilt (expressions are kept as typed).
using System;
using System.Collections.Generic;

namespace DkPropApi
{
    public enum CompareCaseInsensitive { No, Yes, NO = No, YES = Yes };

    public enum UserPropertyType
    {
        String,
        Boolean,
        Integer,
        DecimalNumber,
        Date,
        DecimalFormula,
        StringFormula,
        Bool = Boolean,
        Number = DecimalNumber,
        DateTime = Date,
        Quantity = DecimalFormula,
        Code = StringFormula,
        Invalid = -1,
    }

    public class UserPropertyId
    {
        private readonly string _value;

        public UserPropertyId(string value)
        {
            _value = value ?? "";
        }

        public string value() { return _value; }

        /// <summary>
        /// An id is a name usable in expressions: a letter or underscore, then letters, digits or underscores.
        /// </summary>
        public static bool isValid(string id)
        {
            if (String.IsNullOrEmpty(id) || !(char.IsLetter(id[0]) || id[0] == '_'))
                return false;
            foreach (char c in id)
                if (!(char.IsLetterOrDigit(c) || c == '_'))
                    return false;
            return true;
        }

        internal bool Matches(UserPropertyId other, CompareCaseInsensitive compare)
        {
            return other != null && String.Equals(_value, other._value,
                compare == CompareCaseInsensitive.Yes ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
        }
    }

    public class PropertySetId
    {
        private readonly string _value;

        public PropertySetId(string value)
        {
            _value = value ?? "";
        }

        public string value() { return _value; }
    }

    public class SyntaxErrorPair
    {
        public bool first { get; set; }
        public string second { get; set; }
    }

    public class QuantityExpression
    {
        private string _formula;
        private readonly string _unit;

        public QuantityExpression(string formula, string unit)
        {
            _formula = formula ?? "";
            _unit = unit ?? "";
        }

        public string formula() { return _formula; }
        public string unitName() { return _unit; }
        public SyntaxErrorPair checkSyntax() { return Expressions.CheckBrackets(_formula); }
        public void correctCapitalization(UserPropertyRegistry registry) { _formula = Expressions.CorrectCapitalization(_formula, registry); }
    }

    public class StringExpression
    {
        private string _formula;

        public StringExpression(string formula)
        {
            _formula = formula ?? "";
        }

        public string formula() { return _formula; }
        public SyntaxErrorPair checkSyntax() { return Expressions.CheckBrackets(_formula); }
        public void correctCapitalization(UserPropertyRegistry registry) { _formula = Expressions.CorrectCapitalization(_formula, registry); }
    }

    internal static class Expressions
    {
        /// <summary>
        /// Only the bracket balance is checked here; the native parser checks the rest.
        /// </summary>
        internal static SyntaxErrorPair CheckBrackets(string formula)
        {
            int depth = 0;
            for (int i = 0; i < formula.Length; i++)
            {
                if (formula[i] == '(') depth++;
                else if (formula[i] == ')' && --depth < 0)
                    return new SyntaxErrorPair { first = false, second = "')' at " + (i + 1) };
            }
            return depth == 0 ? new SyntaxErrorPair { first = true, second = "" } : new SyntaxErrorPair { first = false, second = "')' missing" };
        }

        /// <summary>
        /// Property ids in the formula take the spelling of the registered definitions.
        /// </summary>
        internal static string CorrectCapitalization(string formula, UserPropertyRegistry registry)
        {
            foreach (UserPropertyDefinition d in registry.propertyDefinitions())
            {
                string id = d.id().value();
                int i = formula.IndexOf(id, StringComparison.OrdinalIgnoreCase);
                while (id.Length > 0 && i >= 0)
                {
                    formula = formula.Substring(0, i) + id + formula.Substring(i + id.Length);
                    i = formula.IndexOf(id, i + id.Length, StringComparison.OrdinalIgnoreCase);
                }
            }
            return formula;
        }
    }

    public class UserPropertyValue
    {
        private readonly object _value;

        public UserPropertyValue(bool value) { _value = value; }
        public UserPropertyValue(int value) { _value = value; }
        public UserPropertyValue(string value) { _value = value; }
        public UserPropertyValue(QuantityExpression value) { _value = value; }
        public UserPropertyValue(StringExpression value) { _value = value; }
        public UserPropertyValue(QuantityWithNamedUnit value) { _value = value; }
        public UserPropertyValue(DkCoreApi.Date value) { _value = value; }

        /// <summary>
        /// The type follows the value the property was made with.
        /// </summary>
        public UserPropertyType type()
        {
            if (_value is bool) return UserPropertyType.Boolean;
            if (_value is int) return UserPropertyType.Integer;
            if (_value is QuantityWithNamedUnit) return UserPropertyType.DecimalNumber;
            if (_value is DkCoreApi.Date) return UserPropertyType.Date;
            if (_value is QuantityExpression) return UserPropertyType.DecimalFormula;
            if (_value is StringExpression) return UserPropertyType.StringFormula;
            return UserPropertyType.String;
        }

        public bool toBool() { return (bool)_value; }
        public int toInt() { return (int)_value; }
        public string toString() { return _value as string; }
        public QuantityWithNamedUnit toQuantity() { return _value as QuantityWithNamedUnit; }
        public DkCoreApi.Date toDate() { return _value as DkCoreApi.Date; }
        public QuantityExpression toQuantityExpression() { return _value as QuantityExpression; }
        public StringExpression toStringExpression() { return _value as StringExpression; }
    }

    public class QuantityWithNamedUnit
    {
        private readonly double _value;
        private readonly string _unitName;

        public QuantityWithNamedUnit(double value, string unitName)
        {
            _value = value;
            _unitName = unitName ?? "";
        }

        public double value() { return _value; }
        public string unitName() { return _unitName; }
    }

    public class UserPropertyDefinition
    {
        private readonly UserPropertyId _id;
        private readonly string _displayName;
        private readonly UserPropertyValue _defaultValue;

        public UserPropertyDefinition(UserPropertyId id, string displayName, UserPropertyValue defaultValue)
        {
            _id = id;
            _displayName = displayName ?? "";
            _defaultValue = defaultValue;
        }

        public UserPropertyId id() { return _id; }
        public string displayName() { return _displayName; }
        public UserPropertyValue defaultValue() { return _defaultValue; }

        internal UserPropertyDefinition WithId(UserPropertyId id)
        {
            return new UserPropertyDefinition(id, _displayName, _defaultValue);
        }
    }

    public class UserPropertyDefinitionArray : List<UserPropertyDefinition>
    {
        public UserPropertyDefinitionArray() { }
        public UserPropertyDefinitionArray(IEnumerable<UserPropertyDefinition> items) : base(items) { }
    }

    public class SizeTArray : List<uint>
    {
    }

    public class PropertySetDefinition
    {
        private readonly PropertySetId _id;
        private readonly string _displayName;
        private readonly List<UserPropertyId> _propertyIds = new List<UserPropertyId>();

        public PropertySetDefinition(PropertySetId id, string displayName)
        {
            _id = id;
            _displayName = displayName ?? "";
        }

        public PropertySetId id() { return _id; }
        public string displayName() { return _displayName; }
        internal List<UserPropertyId> PropertyIds { get { return _propertyIds; } }

        public UserPropertyDefinitionArray propertyDefinitions(UserPropertyRegistry registry)
        {
            var result = new UserPropertyDefinitionArray();
            foreach (UserPropertyId pid in _propertyIds)
            {
                UserPropertyDefinition d = registry.FindDefinition(pid, CompareCaseInsensitive.No);
                if (d != null)
                    result.Add(d);
            }
            return result;
        }

        /// <summary>
        /// Moves the ids at the given positions by delta places, keeping their order.
        /// </summary>
        public void movePropertyIds(SizeTArray indices, int delta)
        {
            var moved = new List<UserPropertyId>();
            foreach (uint i in indices)
                moved.Add(_propertyIds[(int)i]);
            foreach (UserPropertyId pid in moved)
                _propertyIds.Remove(pid);
            int target = Math.Max(0, Math.Min(_propertyIds.Count, (int)indices[0] + delta));
            _propertyIds.InsertRange(target, moved);
        }
    }

    public class PropertySetDefinitionArray : List<PropertySetDefinition>
    {
        public PropertySetDefinitionArray() { }
        public PropertySetDefinitionArray(IEnumerable<PropertySetDefinition> items) : base(items) { }
    }

    public class UserPropertyRegistry
    {
        public enum UpdateResultCode { OK, PROPERTY_EXISTS, PROPERTY_NOT_FOUND, SET_NOT_FOUND, Ok = OK };

        public class UpdateResult
        {
            public UpdateResultCode code { get; set; }
            public string message { get; set; }
        }

        private readonly List<UserPropertyDefinition> _definitions = new List<UserPropertyDefinition>();
        private readonly List<PropertySetDefinition> _sets = new List<PropertySetDefinition>();

        private static UpdateResult Result(UpdateResultCode code, string message = "")
        {
            return new UpdateResult { code = code, message = message };
        }

        internal UserPropertyDefinition FindDefinition(UserPropertyId id, CompareCaseInsensitive compare)
        {
            return _definitions.Find(d => d.id().Matches(id, compare));
        }

        public UserPropertyDefinitionArray propertyDefinitions() { return new UserPropertyDefinitionArray(_definitions); }
        public PropertySetDefinitionArray propertySetDefinitions() { return new PropertySetDefinitionArray(_sets); }

        public void addPropertySetDefinition(PropertySetDefinition set)
        {
            _sets.Add(set);
        }

        public PropertySetDefinition findPropertySetDefinition(PropertySetId id, CompareCaseInsensitive compare)
        {
            return _sets.Find(s => String.Equals(s.id().value(), id.value(),
                compare == CompareCaseInsensitive.Yes ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal));
        }

        public UpdateResult addPropertyDefinition(UserPropertyDefinition definition, CompareCaseInsensitive compare)
        {
            if (FindDefinition(definition.id(), compare) != null)
                return Result(UpdateResultCode.PROPERTY_EXISTS, definition.id().value());
            _definitions.Add(definition);
            return Result(UpdateResultCode.OK);
        }

        public UpdateResult updatePropertyDefinition(UserPropertyDefinition definition)
        {
            int i = _definitions.FindIndex(d => d.id().Matches(definition.id(), CompareCaseInsensitive.No));
            if (i < 0)
                return Result(UpdateResultCode.PROPERTY_NOT_FOUND, definition.id().value());
            _definitions[i] = definition;
            return Result(UpdateResultCode.OK);
        }

        public UpdateResult updatePropertyId(UserPropertyId oldId, UserPropertyId newId)
        {
            if (FindDefinition(newId, CompareCaseInsensitive.No) != null)
                return Result(UpdateResultCode.PROPERTY_EXISTS, newId.value());
            int i = _definitions.FindIndex(d => d.id().Matches(oldId, CompareCaseInsensitive.No));
            if (i < 0)
                return Result(UpdateResultCode.PROPERTY_NOT_FOUND, oldId.value());
            _definitions[i] = _definitions[i].WithId(newId);
            foreach (PropertySetDefinition s in _sets)
            {
                int j = s.PropertyIds.FindIndex(p => p.Matches(oldId, CompareCaseInsensitive.No));
                if (j >= 0)
                    s.PropertyIds[j] = newId;
            }
            return Result(UpdateResultCode.OK);
        }

        public UpdateResult removePropertyDefinition(UserPropertyId id)
        {
            if (_definitions.RemoveAll(d => d.id().Matches(id, CompareCaseInsensitive.No)) == 0)
                return Result(UpdateResultCode.PROPERTY_NOT_FOUND, id.value());
            foreach (PropertySetDefinition s in _sets)
                s.PropertyIds.RemoveAll(p => p.Matches(id, CompareCaseInsensitive.No));
            return Result(UpdateResultCode.OK);
        }

        public UpdateResult addPropertyIdToSet(PropertySetId setId, UserPropertyId id, CompareCaseInsensitive compare)
        {
            PropertySetDefinition set = findPropertySetDefinition(setId, compare);
            if (set == null)
                return Result(UpdateResultCode.SET_NOT_FOUND, setId.value());
            UserPropertyDefinition d = FindDefinition(id, compare);
            if (d == null)
                return Result(UpdateResultCode.PROPERTY_NOT_FOUND, id.value());
            if (set.PropertyIds.Exists(p => p.Matches(id, compare)))
                return Result(UpdateResultCode.PROPERTY_EXISTS, id.value());
            set.PropertyIds.Add(d.id());
            return Result(UpdateResultCode.OK);
        }

        public UpdateResult removePropertyIdFromSet(PropertySetId setId, UserPropertyId id, CompareCaseInsensitive compare)
        {
            PropertySetDefinition set = findPropertySetDefinition(setId, compare);
            if (set == null)
                return Result(UpdateResultCode.SET_NOT_FOUND, setId.value());
            if (set.PropertyIds.RemoveAll(p => p.Matches(id, compare)) == 0)
                return Result(UpdateResultCode.PROPERTY_NOT_FOUND, id.value());
            return Result(UpdateResultCode.OK);
        }
    }

    public class PropertyExportFilter
    {
        private readonly string _name;
        private readonly List<PropertySetId> _excludedSets = new List<PropertySetId>();
        private readonly Dictionary<string, List<UserPropertyId>> _includedProperties = new Dictionary<string, List<UserPropertyId>>();
        private bool _useSetDescriptionsAsExportNames;

        public PropertyExportFilter(string name)
        {
            _name = name ?? "";
        }

        public string name() { return _name; }
        public bool useSetDescriptionsAsExportNames() { return _useSetDescriptionsAsExportNames; }
        public void setUseSetDescriptionsAsExportNames(bool value) { _useSetDescriptionsAsExportNames = value; }
        public List<PropertySetId> excludedPropertySets() { return new List<PropertySetId>(_excludedSets); }

        public void excludePropertySet(PropertySetId setId)
        {
            if (!_excludedSets.Exists(s => s.value() == setId.value()))
                _excludedSets.Add(setId);
        }

        public void includePropertySet(PropertySetId setId)
        {
            _excludedSets.RemoveAll(s => s.value() == setId.value());
            _includedProperties.Remove(setId.value());
        }

        public List<UserPropertyId> includedProperties(PropertySetId setId)
        {
            List<UserPropertyId> ids;
            return _includedProperties.TryGetValue(setId.value(), out ids) ? new List<UserPropertyId>(ids) : new List<UserPropertyId>();
        }

        public void includeProperty(PropertySetId setId, UserPropertyId id)
        {
            List<UserPropertyId> ids;
            if (!_includedProperties.TryGetValue(setId.value(), out ids))
                _includedProperties[setId.value()] = ids = new List<UserPropertyId>();
            if (!ids.Exists(p => p.value() == id.value()))
                ids.Add(id);
        }

        public void excludeProperty(PropertySetId setId, UserPropertyId id)
        {
            List<UserPropertyId> ids;
            if (_includedProperties.TryGetValue(setId.value(), out ids))
                ids.RemoveAll(p => p.value() == id.value());
        }
    }

    public class PropertyExportFilterRegistry
    {
        private readonly List<PropertyExportFilter> _filters = new List<PropertyExportFilter>();

        public List<PropertyExportFilter> filters() { return new List<PropertyExportFilter>(_filters); }

        public void addFilter(PropertyExportFilter filter)
        {
            _filters.RemoveAll(f => f.name() == filter.name());
            _filters.Add(filter);
        }

        public void deleteFilter(PropertyExportFilter filter)
        {
            _filters.RemoveAll(f => f.name() == filter.name());
        }
    }
}
