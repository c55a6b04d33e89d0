/*
 * Parses a text filter such as "Name = 'Ab' && Size > 10" into property-based tests and filters a
 * list of items in place, keeping a copy of the items from before filtering. CreateFromString
 * splits the text on "&&" or "||", records which connective was used, and builds one FilterElement
 * per part. Each element looks up its property by name through TypeDescriptor and chooses a
 * comparison delegate that fits the property type. ApplyFilter copies Items into UnfilteredItems,
 * then keeps in Items only the items that pass PerformFiltering, which combines the element
 * results using the recorded connective. Call CreateFromString and set Items before calling
 * ApplyFilter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace Fensarex.DialogsBase
{
    /// <summary>
    /// Each CreateFromString call resets both Elements and LogicalConnective, so only the most
    /// recently parsed filter is in effect.
    /// </summary>
    public class ListItemsFilter<T>
    {
        #region Nested types

        /// <summary>
        /// NotDefined means the filter text had no connective. In that case an item passes only
        /// when there is exactly one element and that element matches.
        /// </summary>
        public enum LogicalConnectiveTypes
        {
            NotDefined,
            And,
            Or
        }

        /// <summary>
        /// No operator text in CreateFilterElementFromString produces In or Like. The delegates
        /// treat any type without its own case through their default branch, as an equality or
        /// prefix match.
        /// </summary>
        public enum ComparisonTypes
        {
            NotDefined,
            EqualTo,
            GreaterThan,
            GreaterThanOrEqualTo,
            LessThan,
            LessThanOrEqualTo,
            NotEqualTo,
            In,
            Like
        }

        /// <summary>
        /// Holds one "property operator condition" test. PropertyName must be set before
        /// SetConditionFromString or Compare is called, because both use the descriptor and
        /// delegate that setting it creates.
        /// </summary>
        public class FilterElement<TT>
        {
            #region Public properties

            /// <summary>
            /// Null until PropertyName is set, or when TT has no property with the given name; in
            /// either case PropertyName reads back as an empty string.
            /// </summary>
            private System.ComponentModel.PropertyDescriptor _propertyDescriptor;

            public String PropertyName
            {
                get
                {
                    if (_propertyDescriptor != null)
                    {
                        return _propertyDescriptor.Name;
                    }

                    return String.Empty;
                }
                set
                {
                    // The collection indexer looks up the name with exact case.
                    _propertyDescriptor = TypeDescriptor.GetProperties(typeof(TT))[value];

                    // The delegate is rebuilt on every rename, so the comparison always follows
                    // the current property's type.
                    SetFilterCoreDelegate();
                }
            }

            public bool CaseSensitive { get; set; }
            public object Condition { get; set; }
            public ComparisonTypes Comparison { get; set; }

            #endregion Public properties

            /// <summary>
            /// Removes every single quote and trims the text. String, int, float and double
            /// properties keep the text as is, because F_String converts it only when ordering. Any
            /// other type is converted once here, so that F_Default can compare by Equals. Example:
            /// " '12' " becomes "12".
            /// </summary>
            public void SetConditionFromString(string str)
            {
                try
                {
                    if (_propertyDescriptor.PropertyType == typeof(string))
                    {
                        Condition = str.Replace("'", "").Trim();
                    }
                    else if (_propertyDescriptor.PropertyType == typeof(int))
                    {
                        Condition = str.Replace("'", "").Trim();
                    }
                    else if (_propertyDescriptor.PropertyType == typeof(float))
                    {
                        Condition = str.Replace("'", "").Trim();
                    }
                    else if (_propertyDescriptor.PropertyType == typeof(double))
                    {
                        Condition = str.Replace("'", "").Trim();
                    }
                    else
                    {
                        // For example, a bool property given "'true'" gets the boolean true as its
                        // condition.
                        TypeConverter converter = TypeDescriptor.GetConverter(_propertyDescriptor.PropertyType);

                        Condition = converter.ConvertFromString(str.Replace("'", "").Trim());
                    }
                }
                catch (System.NotSupportedException)
                {
                    // When the conversion fails, Condition still holds its earlier value, so the
                    // message shows that value rather than str.
                    throw new ArgumentException("Specified filter value " + Condition + " can not be converted from string...Implement a type converter for " + _propertyDescriptor.PropertyType.ToString());
                }
            }

            #region Filters delegates

            #region Nested members

            /// <summary>
            /// Assigned by SetFilterCoreDelegate and invoked by Compare.
            /// </summary>
            Func<TT, bool> _filterCoreDelegate;
            /// <summary>
            /// F_String replaces this regex on every call, building it from the current Condition.
            /// </summary>
            Regex _regex;

            #endregion Fields

            /// <summary>
            /// F_String handles string, int, float and double properties; every other property type
            /// goes to F_Default.
            /// </summary>
            private void SetFilterCoreDelegate()
            {
                Type propertyType = _propertyDescriptor.PropertyType;

                // int, float and double values are matched as text on their ToString() output, in
                // the same way as strings (ordered as numbers by the ordering operators).
                if (propertyType == typeof(string))
                {
                    _filterCoreDelegate = F_String;
                }
                else if (propertyType == typeof(int))
                {
                    _filterCoreDelegate = F_String;
                }
                else if (propertyType == typeof(float))
                {
                    _filterCoreDelegate = F_String;
                }
                else if (propertyType == typeof(double))
                {
                    _filterCoreDelegate = F_String;
                }
                else
                {
                    _filterCoreDelegate = F_Default;
                }
            }

            /// <summary>
            /// For = (and != as its opposite) the condition is used as a regular expression anchored
            /// only at the start, so it is a prefix match: "AB" matches "ABC", and "12" matches 120.
            /// The other operators order the value against the condition, strings as text and
            /// numbers as numbers. A null property value never matches.
            /// </summary>
            private bool F_String(TT value)
            {
                // The condition text is used as regex syntax, so characters such as "." or "*"
                // keep their regex meaning after the "^" anchor.
                string pattern = "^" + (Condition as string);

                object valAsObject = _propertyDescriptor.GetValue(value);

                if (valAsObject == null)
                {
                    return false;
                }

                string valAsString = valAsObject.ToString();


                // Case-insensitive matching works by uppercasing both sides. Example: condition
                // "ab" becomes pattern "^AB", which matches the value "Abc" once it is uppercased
                // to "ABC".
                if (!CaseSensitive)
                {
                    valAsString = valAsString.ToUpper();
                    pattern = pattern.ToUpper();
                }

                // The regex is built even for ordering operators, which do not use it.
                _regex = new Regex(pattern);

                switch (Comparison)
                {
                    case ComparisonTypes.GreaterThan:
                    case ComparisonTypes.GreaterThanOrEqualTo:
                    case ComparisonTypes.LessThan:
                    case ComparisonTypes.LessThanOrEqualTo:

                        // Strings are ordered with String.Compare, ignoring case unless
                        // CaseSensitive is set. Other values are ordered after converting the
                        // condition text to the value's runtime type. Example: int 120 against
                        // "100" converts the condition to 100, Compare returns a positive number,
                        // so ">" passes.
                        return IsInOrder(valAsObject is string ? String.Compare((string)valAsObject, Condition as string, !CaseSensitive)
                            : System.Collections.Comparer.Default.Compare(valAsObject, Convert.ChangeType(Condition, valAsObject.GetType())));

                    case ComparisonTypes.NotEqualTo:

                        return !_regex.IsMatch(valAsString);

                    default:

                        return _regex.IsMatch(valAsString);
                }
            }

            /// <summary>
            /// Compares the raw property value with the condition that SetConditionFromString
            /// already converted. A null value fails the ordering operators; under "=" it matches
            /// only a null condition, and under "!=" it passes whenever the condition is not null.
            /// </summary>
            private bool F_Default(TT value)
            {
                object valAsObject = _propertyDescriptor.GetValue(value);

                switch (Comparison)
                {
                    case ComparisonTypes.GreaterThan:
                    case ComparisonTypes.GreaterThanOrEqualTo:
                    case ComparisonTypes.LessThan:
                    case ComparisonTypes.LessThanOrEqualTo:

                        // Comparer.Default needs the value to implement IComparable in order to
                        // order it against the condition.
                        return valAsObject != null && IsInOrder(System.Collections.Comparer.Default.Compare(valAsObject, Condition));

                    case ComparisonTypes.NotEqualTo:

                        return !object.Equals(valAsObject, Condition);

                    default:

                        return object.Equals(valAsObject, Condition);
                }
            }

            /// <summary>
            /// Whether an order of the value against the condition (below 0: smaller, 0: equal)
            /// meets the ordering operator.
            /// </summary>
            private bool IsInOrder(int order)
            {
                switch (Comparison)
                {
                    case ComparisonTypes.GreaterThan:

                        return order > 0;

                    case ComparisonTypes.GreaterThanOrEqualTo:

                        return order >= 0;

                    case ComparisonTypes.LessThan:

                        return order < 0;

                    // IsInOrder is called only for the four ordering operators, so this branch
                    // handles LessThanOrEqualTo.
                    default:

                        return order <= 0;
                }
            }

            #endregion Delegates

            /// <summary>
            /// Runs the delegate chosen when PropertyName was last set.
            /// </summary>
            public bool Compare(TT value)
            {
                return _filterCoreDelegate(value);
            }
        }

        #endregion Nested types

        #region Properties

        /// <summary>
        /// The list that ApplyFilter and ResetFilter change in place. It must be set before either
        /// is called.
        /// </summary>
        public IList<T> Items { get; set; }
        /// <summary>
        /// A copy of Items taken by the last ApplyFilter; null before the first apply and after
        /// ResetFilter.
        /// </summary>
        public IList<T> UnfilteredItems { get; set; }
        public LogicalConnectiveTypes LogicalConnective { get; set; }
        public List<FilterElement<T>> Elements { get; private set; }

        #endregion Properties

        #region Constructors

        public ListItemsFilter()
        {
            Elements = new List<FilterElement<T>>();
        }

        #endregion Constructors

        /// <summary>
        /// Example: "A=1 &amp;&amp; B&gt;2" produces two elements and sets LogicalConnective to
        /// And. The previous elements are cleared before the new ones are added.
        /// </summary>
        public void CreateFromString(string filter)
        {
            string[] strings = SplitToFilterElementStrings(filter);

            Elements.Clear();

            foreach (string s in strings)
            {
                Elements.Add(CreateFilterElementFromString(s));
            }
        }

        private string[] SplitToFilterElementStrings(string filter)
        {
            // The capture groups make Regex.Split return the separators as well; these, together
            // with any empty parts, are removed in the final step.
            Regex regexSplit = new Regex("([&][&])|([|][|])");

            // Checking the case using two different logical connectice types in one query
            MatchCollection matches = regexSplit.Matches(filter);

            // Example: "A=1 && B=2 || C=3" throws here, because the connectives differ.
            if (matches.Count > 1)
            {
                for (int i = 0; i < matches.Count - 1; i++)
                {
                    if (matches[i].Value != matches[i + 1].Value)
                    {
                        throw new InvalidFilterCriteriaException("Using of diverse types of logical connectives in this filter is not allowed");
                    }
                }
            }

            if (matches.Count == 0)
            {
                LogicalConnective = LogicalConnectiveTypes.NotDefined;
            }
            else
            {
                switch (matches[0].Value.ToUpper())
                {
                    case "&&":

                        LogicalConnective = LogicalConnectiveTypes.And;

                        break;
                    case "||":

                        LogicalConnective = LogicalConnectiveTypes.Or;

                        break;

                    default:

                        LogicalConnective = LogicalConnectiveTypes.NotDefined;

                        break;
                }
            }

            // Example: "A=1 && B=2" yields "A=1 " and " B=2". Whitespace is kept at this stage and
            // trimmed when each element is built.
            return regexSplit.Split(filter).Where(v => (v != "&&") && (v != "||") && (!String.IsNullOrEmpty(v))).ToArray();
        }

        /// <summary>
        /// The first operator in the text decides the comparison. The alternation lists
        /// two-character operators first, so "!=" or "&gt;=" is not read as "=" or "&gt;".
        /// </summary>
        private FilterElement<T> CreateFilterElementFromString(string str)
        {
            FilterElement<T> newFilterElement = null;

            Regex regex = new Regex("(!=)|(>=)|(<=)|(=)|(>)|(<)");
            MatchCollection matches = regex.Matches(str);

            if (matches.Count == 0)
            {
                throw new InvalidFilterCriteriaException("The logical part of the filter contains no comparison operator");
            }

            if (matches.Count > 1)
            {
                // When the text contains more operators, it is split again only on the first
                // operator's text. The extra operators then stay inside the condition part.
                regex = new Regex("(" + matches[0].Value + ")");
            }

            string[] strings = regex.Split(str);

            if (strings.Length < 3)
            {
                throw new InvalidFilterCriteriaException("The logical part of filter contains no name of property or condition");
            }

            ComparisonTypes comparisonType = StringToComparisonTypes(matches[0].Value);

            // Trimming removes the spaces left over from splitting on the operator and the
            // connective.
            string propertyName = strings[0].Trim();

            // The object initializer sets PropertyName first, so the descriptor and delegate
            // already exist when the condition is parsed below.
            newFilterElement = new FilterElement<T>()
            {
                PropertyName = propertyName,
                Comparison = comparisonType
            };

            if (strings.Length == 3)
            {
                newFilterElement.SetConditionFromString(strings[2]);
            }
            else if (strings.Length > 3)
            {
                // Because the operator is captured, the split pieces include it. Joining from
                // index 2 restores the original text: "Name = a=b" splits into "Name ", "=", " a",
                // "=", "b", and the condition becomes " a=b".
                StringBuilder builder = new StringBuilder();

                for (int i = 2; i < strings.Length; i++)
                {
                    builder.Append(strings[i]);
                }

                newFilterElement.SetConditionFromString(builder.ToString());
            }

            return newFilterElement;
        }

        /// <summary>
        /// If a copy from an earlier apply exists, Items is first restored from it, so filters are
        /// not applied cumulatively. The copy is then refreshed before filtering.
        /// </summary>
        public void ApplyFilter()
        {
            if ((UnfilteredItems != null) && (UnfilteredItems.Count > 0))
            {
                Items.Clear();

                foreach (T item in UnfilteredItems)
                {
                    Items.Add(item);
                }

                UnfilteredItems.Clear();
            }
            else
            {
                // Used on the first apply, or when the earlier copy is empty.
                UnfilteredItems = new List<T>();
            }

            foreach (T item in Items)
            {
                UnfilteredItems.Add(item);
            }

            // The query reads Items lazily, so it is turned into a list before Items is cleared.
            var filteredItems = from T item in Items where PerformFiltering(item) select item;

            List<T> targetList = filteredItems.ToList();

            Items.Clear();

            foreach (T item in targetList)
            {
                Items.Add(item);
            }
        }

        private bool PerformFiltering(T item)
        {
            switch (LogicalConnective)
            {
                case LogicalConnectiveTypes.And:

                    return PerformFilteringAnd(item);

                case LogicalConnectiveTypes.Or:

                    return PerformFilteringOr(item);

                default:

                    return PerformFilteringNotDefined(item);
            }
        }

        /// <summary>
        /// With no elements, every item passes.
        /// </summary>
        private bool PerformFilteringAnd(T item)
        {
            foreach (FilterElement<T> element in Elements)
            {
                if (!element.Compare(item))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// With no elements, no item passes.
        /// </summary>
        private bool PerformFilteringOr(T item)
        {
            foreach (FilterElement<T> element in Elements)
            {
                if (element.Compare(item))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The filter text had no connective. Any count of elements other than one rejects every
        /// item.
        /// </summary>
        private bool PerformFilteringNotDefined(T item)
        {
            return Elements.Count == 1 ? Elements[0].Compare(item) : false;
        }

        /// <summary>
        /// Does nothing when there is no copy or the copy is empty; otherwise it restores Items and
        /// drops the copy.
        /// </summary>
        public void ResetFilter()
        {
            if ((UnfilteredItems != null) && (UnfilteredItems.Count > 0))
            {
                Items.Clear();

                foreach (T item in UnfilteredItems)
                {
                    Items.Add(item);
                }

                UnfilteredItems = null;
            }
        }

        /// <summary>
        /// The reverse of StringToComparisonTypes. NotDefined maps to an empty string.
        /// </summary>
        private String ComparisonTypeToString(ComparisonTypes ct)
        {
            switch (ct)
            {
                case ComparisonTypes.EqualTo:

                    return "=";

                case ComparisonTypes.NotEqualTo:

                    return "!=";

                case ComparisonTypes.GreaterThan:

                    return ">";

                case ComparisonTypes.GreaterThanOrEqualTo:

                    return ">=";

                case ComparisonTypes.LessThan:

                    return "<";

                case ComparisonTypes.LessThanOrEqualTo:

                    return "<=";

                case ComparisonTypes.In:

                    return "IN";

                case ComparisonTypes.Like:

                    return "LIKE";


                case ComparisonTypes.NotDefined:
                default:

                    return String.Empty;
            }
        }

        private ComparisonTypes StringToComparisonTypes(string str)
        {
            // Uppercasing lets "like" and "in" match in any case.
            switch (str.ToUpper())
            {
                case "=":

                    return ComparisonTypes.EqualTo;

                case "!=":

                    return ComparisonTypes.NotEqualTo;

                case ">":

                    return ComparisonTypes.GreaterThan;

                case ">=":

                    return ComparisonTypes.GreaterThanOrEqualTo;

                case "<":

                    return ComparisonTypes.LessThan;

                case "<=":

                    return ComparisonTypes.LessThanOrEqualTo;

                case "LIKE":

                    return ComparisonTypes.Like;

                case "IN":

                    return ComparisonTypes.In;

                default:

                    return ComparisonTypes.NotDefined;
            }
        }
    }
}
