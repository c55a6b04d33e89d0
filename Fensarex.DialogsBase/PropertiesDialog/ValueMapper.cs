/*
 * Copies values between typed holders and string holders in both directions. Each ValueMapping
 * pairs a typed accessor with a string accessor and an IStringConverter: PutValue writes the typed
 * value out as text, and GetValue parses the text back. A ValueMapper subclass supplies its
 * mappings through GetMappings, and PutValues or GetValues runs them all between begin and end
 * events. The converters cover bools with custom true and false words, quoted strings,
 * invariant-culture numbers, and plain strings with null turned into empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Fensarex.DialogsBase.PropertiesDialog
{
    public class ValueHolder<T> : IValueAccessor<T>
    {
        public ValueHolder(T t)
        {
            Value = t;
        }

        #region IValueAccessor<T> Members

        public T Value { get; set; }

        #endregion
    }

    public class BoolConverter : IStringConverter<bool>
    {
        private readonly string _falseValue;
        private readonly string _trueValue;

        public BoolConverter(string trueValue, string falseValue)
        {
            _falseValue = falseValue;
            _trueValue = trueValue;
        }

        #region IStringConvertable<bool> Members

        /// <summary>
        /// Only the exact false word parses as false, and any other text is true; with
        /// ("yes","no"), "maybe" parses as true. Null returns false without any comparison.
        /// </summary>
        public bool Parse(string s)
        {
            if (s == null)
                return false; //HINT: default

            return (s != _falseValue);
        }

        public string ToString(bool t)
        {
            if (!t)
                return _falseValue;

            return _trueValue;
        }

        #endregion
    }

    public class QuotedStringConverter : IStringConverter<string>
    {
        #region IStringConverter<string> Members

        /// <summary>
        /// Removes every leading and trailing double quote, so the text ""a" becomes a.
        /// </summary>
        public string Parse(string s)
        {
            if (s == null)
            {
                return "";
            }

            s = s.TrimStart(new [] {'"'});
            s = s.TrimEnd(new [] { '"' });            
            return s;
        }

        public string ToString(string t)
        {
            // A null t concatenates as empty, which yields just a pair of quotes.
            return "\""+t+"\"";
        }

        #endregion
    }

    public class NumberConverter : IStringConverter<double>
    {
        public static readonly NumberConverter Instance = new NumberConverter();

        #region IStringConvertable<double> Members

        /// <summary>
        /// Null or empty text gives 0.0. Other text must use the invariant format, such as "2.5",
        /// or Double.Parse throws FormatException.
        /// </summary>
        public double Parse(string s)
        {
            if (String.IsNullOrEmpty(s))
                return 0.0; //HINT: default

            return Double.Parse(s, CultureInfo.InvariantCulture);
        }

        public string ToString(double num)
        {
            return num.ToString(CultureInfo.InvariantCulture);
        }

        #endregion
    }
    public class IntNumberConverter : IStringConverter<int>
    {
        public static readonly IntNumberConverter Instance = new IntNumberConverter();
        #region IStringConvertable<int> Members

        /// <summary>
        /// Follows the same rules for int; values beyond the Int32 range throw OverflowException.
        /// </summary>
        public int Parse(string s)
        {
            if (String.IsNullOrEmpty(s))
                return 0; //HINT: default

            return Int32.Parse(s, CultureInfo.InvariantCulture);
        }

        public string ToString(int num)
        {
            return num.ToString(CultureInfo.InvariantCulture);
        }

        #endregion
    }

    public class NullConverter : IStringConverter<string>
    {
        public static readonly NullConverter Instance = new NullConverter();

        #region IStringConvertable<string> Members

        /// <summary>
        /// Turns null into an empty string in both directions and passes every other string through
        /// unchanged.
        /// </summary>
        public string Parse(string s)
        {
            if (s == null) return ""; //HINT: default
            return s;
        }

        public string ToString(string s)
        {
            if (s == null) return "";
            return s;
        }

        #endregion
    }

    public class ValueMapping<T> : IValueMapping
    {
        private readonly IStringConverter<T> _converter;
        private readonly IValueAccessor<string> _stringAccessor;
        private readonly IValueAccessor<T> _valueAccessor;
        /// <summary>
        /// Copied from the mapper's IgnoreNullValues when the mapping is created.
        /// </summary>
        private bool _ignoreNullValues;

        #region IValueMapping Members

        public ValueMapping(IValueAccessor<T> valueAccessor, IValueAccessor<string> stringAccessor,
                            IStringConverter<T> converter, bool ignoreNullValues)
        {
            _valueAccessor = valueAccessor;
            _stringAccessor = stringAccessor;
            _converter = converter;
            _ignoreNullValues = ignoreNullValues;
        }

        public virtual void PutValue()
        {
            T t = _valueAccessor.Value;
            // The converter gets the raw typed value, which may be null when T is a reference
            // type.
            var str = _converter.ToString(t);
            _stringAccessor.Value = str;
        }

        public virtual void GetValue()
        {
            var str = _stringAccessor.Value;


            // Only null is skipped; an empty string is still parsed, so NumberConverter turns it
            // into 0.
            if (str == null && _ignoreNullValues)
                return;

            T t = _converter.Parse(str);
            _valueAccessor.Value = t;
        }

        #endregion
    }

    public abstract class ValueMapper
    {

        /// <summary>
        /// Read only inside the Mapping methods, so changing it later does not affect mappings
        /// already built.
        /// </summary>
        public bool IgnoreNullValues { get; set; }


        /// <summary>
        /// Called afresh on every PutValues and GetValues pass.
        /// </summary>
        protected abstract IEnumerable<IValueMapping> GetMappings();

        public event Action PutValuesBegin;
        public event Action PutValuesEnd;
        public event Action GetValuesBegin;
        public event Action GetValuesEnd;

        public virtual void PutValues()
        {
            if (PutValuesBegin != null)
                PutValuesBegin();
            // If a mapping throws, the loop stops and PutValuesEnd is not raised.
            foreach (IValueMapping mapping in GetMappings())
            {
                mapping.PutValue();
            }
            if (PutValuesEnd != null)
                PutValuesEnd();
        }

        public virtual void GetValues()
        {
            if (GetValuesBegin != null)
                GetValuesBegin();
            foreach (IValueMapping mapping in GetMappings())
            {
                mapping.GetValue();
            }
            if (GetValuesEnd != null)
                GetValuesEnd();
        }

        public ValueMapping<T> Mapping<T>(IValueAccessor<T> valueAccessor, IValueAccessor<string> stringAccessor,
                                          IStringConverter<T> stringConverter)
        {
            return new ValueMapping<T>(valueAccessor, stringAccessor, stringConverter, IgnoreNullValues);
        }

        /// <summary>
        /// A null converter falls back to NullConverter, so null text and null values both become
        /// empty strings.
        /// </summary>
        public ValueMapping<string> Mapping(IValueAccessor<string> valueAccessor, IValueAccessor<string> stringAccessor,
                                             IStringConverter<string> stringConverter = null)
        {
            if (stringConverter == null)
            {
                stringConverter = NullConverter.Instance;
            }
            return new ValueMapping<string>(valueAccessor, stringAccessor, stringConverter, IgnoreNullValues);
        }
        /// <summary>
        /// A null converter falls back to NumberConverter.Instance, which reads and writes
        /// invariant-culture numbers.
        /// </summary>
        public ValueMapping<double> Mapping(IValueAccessor<double> valueAccessor, IValueAccessor<string> stringAccessor,
                                            IStringConverter<double> stringConverter = null)
        {
            if (stringConverter == null)
            {
                stringConverter = NumberConverter.Instance;
            }
            return new ValueMapping<double>(valueAccessor, stringAccessor, stringConverter, IgnoreNullValues);
        }

    }
}
