/*
 * Holds one user property definition in editable form: id, display name, type, default value and
 * unit name. Every public setter raises PropertyChanged so bound controls refresh. InitByProperty
 * fills the fields from a UserPropertyDefinition, and ActivateId and ActivateDefaultValue turn
 * them back into API values. The DefaultValue setter converts its input according to the current
 * type, so the type must be set first, through PropTypeString, before a default value is assigned.
 * Changing the type through PropTypeString also discards the old default and puts in a fresh one
 * for the new type.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Fensarex.StrakonInterfaces;
using static Fensarex.StrakonInterfaces.Services;
using System.ComponentModel.Design.Serialization;
using DkPropApi;
using Fensarex.DialogsBase;
using DataGridView = Fensarex.DialogsBase.Controls.DataGridView;
using DataGridViewFilter = Fensarex.DialogsBase.Controls.DataGridViewFilter;
using GridFilter = Fensarex.DialogsBase.Controls.GridFilter;

namespace Fensarex.StrakonDialogs
{
    public class UserPropertyDefinitionView : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A new view starts as a String property with an empty default and an empty unit, while id
        /// and display name stay null until set.
        /// </summary>
        public UserPropertyDefinitionView()
        {
            _ptType = UserPropertyType.String;
            _defaultValue = string.Empty;
            _unitName = string.Empty;
        }
        private string _id;

        public string Id
        {
            get { return _id; }
            set 
            {
                _id = value;
                OnPropertyChanged("Id");
            }

        }

        private string _displayName;
        public string DisplayName
        {
            get { return _displayName; }
            set 
            {
                _displayName = value;
                OnPropertyChanged("DisplayName");
            }
        }
        private object _defaultValue;
        public object DefaultValue
        {
            get
            { return _defaultValue; }
            set
            {
                // The conversion follows the type that is current at the time of the call. For
                // example, the string "7" becomes the int 7 under Integer but stays the string "7"
                // under String.
                switch(_ptType)
                {
                    case UserPropertyType.Boolean:
                        // Unboxing throws when the value is null or is not a boxed bool.
                        _defaultValue = (bool)value;
                        break;
                    case UserPropertyType.Integer:
                        // Null gives 0, a string is parsed with the current culture, and a double
                        // is rounded to the nearest even number (2.5 becomes 2, 3.5 becomes 4).
                        _defaultValue = Convert.ToInt32(value);
                        break;
                    case UserPropertyType.DecimalNumber:
                        // String input is parsed with the invariant culture so "2.5" reads
                        // the same on every locale; numeric values are converted directly and
                        // null converts to 0.
                        _defaultValue = Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case UserPropertyType.Date:
                        // A non-null value is stored without conversion. ActivateDefaultValue
                        // later unboxes it as a DateTime, so it must already be one.
                        _defaultValue = (value==null) ? DateTime.Now : value;
                        break;
                    case UserPropertyType.DecimalFormula:
                        // A non-null value that is not a string throws InvalidCastException.
                        _defaultValue = (value == null) ? string.Empty : (string)value;
                        break;
                    case UserPropertyType.StringFormula:
                        _defaultValue = (value == null) ? string.Empty : (string)value;
                        break;
                    default: 
                        // This branch covers String and Invalid. Null becomes an empty string, and
                        // any other value is kept as given.
                        _defaultValue = (value != null) ? value : String.Empty;
                        break;
                }
                OnPropertyChanged("DefaultValue");
            }
        }

        private UserPropertyType _ptType;
        /// <summary>
        /// The property is read-only. The type changes only through PropTypeString or
        /// InitByProperty, and both of them also reset the default value.
        /// </summary>
        public UserPropertyType PropType
        {
            get { return _ptType; }
        }

        public UserPropertyId ActivateId()
        {
            return new UserPropertyId(_id);
        }

        /// <summary>
        /// Each branch unboxes _defaultValue as the CLR type that the DefaultValue setter,
        /// DefaultDefaultValue or ToDefaultValue store for that type. A mismatching stored value
        /// throws, except under Boolean, which falls back to false.
        /// </summary>
        public UserPropertyValue ActivateDefaultValue()
        {
            switch(_ptType)
            {
                case UserPropertyType.Boolean:
                    return new UserPropertyValue(_defaultValue!= null && _defaultValue is Boolean ? (bool)_defaultValue : false);
                case UserPropertyType.Integer:
                    return new UserPropertyValue((Int32)_defaultValue);
                case UserPropertyType.DecimalNumber:
                    return new UserPropertyValue(new QuantityWithNamedUnit((double)_defaultValue, _unitName));
                case UserPropertyType.Date:
                    DateTime d = (DateTime)_defaultValue;
                    // Only the year, month and day are passed on, so the time of day is dropped.
                    return new UserPropertyValue(new DkCoreApi.Date((ushort)d.Year, (ushort)d.Month, (ushort)d.Day));
                case UserPropertyType.DecimalFormula:
                    // A null unit is replaced by an empty string and written back to the field,
                    // without raising UnitName.
                    _unitName = (_unitName==null) ? string.Empty : _unitName;
                    return new UserPropertyValue(new QuantityExpression((string)_defaultValue, _unitName));
                case UserPropertyType.StringFormula:
                    return new UserPropertyValue(new StringExpression((string)_defaultValue));                
                default:
                    // Invalid also lands here, where a null default gives a null string.
                    return new UserPropertyValue((string)_defaultValue);
            }
        }

        public String PropTypeString 
        {
            get
            { 
                return PropTypeToString(_ptType);
            }
            set
            {
                // A string that matches no type name gives Invalid, and the default then becomes
                // null. UnitName is left unchanged.
                _ptType = StringToPropType(value);
                _defaultValue = DefaultDefaultValue(_ptType); 
                // Listeners are told about PropType and DefaultValue, the two values this setter
                // changes.
                OnPropertyChanged("PropType");
                OnPropertyChanged("DefaultValue");
            }
        }

        /// <summary>
        /// Gives a fresh default for a type. Date takes the current date and time, and Invalid or
        /// any type not listed gives null.
        /// </summary>
        private static object DefaultDefaultValue(UserPropertyType pt)
        {
            switch(pt)
            {
                case UserPropertyType.Boolean:
                    return false;
                case UserPropertyType.Integer:
                    return 0;
                case UserPropertyType.DecimalNumber:
                    return 0.0;
                case UserPropertyType.String:
                    return String.Empty;
                case UserPropertyType.Date:
                    return DateTime.Now;
                case UserPropertyType.DecimalFormula:
                    return String.Empty;
                case UserPropertyType.StringFormula:
                    return String.Empty;
                default: return null;
            }

        }

        /// <summary>
        /// Maps a type to its localized display name, and any type not listed maps to an empty
        /// string. StringToPropType reverses this mapping, so the two must stay in step.
        /// </summary>
        public static String PropTypeToString(DkPropApi.UserPropertyType pt)
        {
            switch(pt)
            {
                case UserPropertyType.Boolean:
                    return PropertiesDefinitionStrings.Boolean;
                case UserPropertyType.Integer:
                    return PropertiesDefinitionStrings.Integer;
                case UserPropertyType.String:
                    return PropertiesDefinitionStrings.Text;
                case UserPropertyType.DecimalNumber:
                    return PropertiesDefinitionStrings.DecimalNumber;
                case UserPropertyType.Date:
                    return PropertiesDefinitionStrings.Date;
                case UserPropertyType.DecimalFormula:
                    return PropertiesDefinitionStrings.DecimalFormula;

                case UserPropertyType.StringFormula:
                    return PropertiesDefinitionStrings.StringFormula;
                default: return String.Empty;
            }
        }
        
        private static UserPropertyType StringToPropType(String pt)
        {
            // The == comparison is ordinal and case-sensitive, so only the exact resource strings
            // match.
            if(pt == PropertiesDefinitionStrings.Boolean )
                return UserPropertyType.Boolean;
            if(pt == PropertiesDefinitionStrings.Integer )
                return UserPropertyType.Integer;
            if(pt == PropertiesDefinitionStrings.Text)
                return UserPropertyType.String ;
            if(pt == PropertiesDefinitionStrings.DecimalNumber )
                return UserPropertyType.DecimalNumber ;
            if(pt == PropertiesDefinitionStrings.Date )
                return UserPropertyType.Date;
            if(pt == PropertiesDefinitionStrings.DecimalFormula)
                return UserPropertyType.DecimalFormula;
            if(pt == PropertiesDefinitionStrings.StringFormula)
                return UserPropertyType.StringFormula;
            return UserPropertyType.Invalid;
        }

        private string _unitName;
        public string UnitName
        {
            get {return _unitName;}
            set
            { 
                _unitName=value; 
                OnPropertyChanged("UnitName");
            }

        }
        /// <summary>
        /// The fields are written directly, so no PropertyChanged events are raised. Callers should
        /// bind only after this method returns.
        /// </summary>
        public void InitByProperty(UserPropertyDefinition pd, UserPropertyRegistry registry)
        {
            this._id = pd.id().value();
            this._displayName = pd.displayName();
            this._ptType = pd.defaultValue().type();

            //NOTE: StringFormula user properties are only available in preview versions; elsewhere they are treated as text.
            if (!Strakon.IsPreviewVersion() && this._ptType == UserPropertyType.StringFormula)
            {
                this._ptType = UserPropertyType.String;
            }
            
            // ToDefaultValue converts by the stored value's own type, not _ptType. A StringFormula
            // that was downgraded to String therefore keeps its formula text as a plain string
            // default.
            this._defaultValue = ToDefaultValue(pd.defaultValue());
            // The unit is read only for the two quantity types. For other types, _unitName keeps
            // its previous value, which is an empty string on a new view.
            if(this._ptType == UserPropertyType.DecimalNumber)
            {
                this._unitName = pd.defaultValue().toQuantity().unitName();
            }
            else if(this._ptType == UserPropertyType.DecimalFormula)
            {
                this._unitName = pd.defaultValue().toQuantityExpression().unitName();
            }
        }


        /// <summary>
        /// Converts an API value into the CLR object that ActivateDefaultValue expects: bool, int,
        /// double, string or DateTime. A null value, or a type not listed, gives null.
        /// </summary>
        static object ToDefaultValue(UserPropertyValue defv)
        {
            if (defv == null) return null;
            switch(defv.type())
            {
                case UserPropertyType.Boolean:
                    return defv.toBool();
                case UserPropertyType.Integer:
                    return defv.toInt();
                case UserPropertyType.DecimalNumber:
                    return defv.toQuantity().value();
                case UserPropertyType.String:
                    return defv.toString();
                case UserPropertyType.Date:
                    DkCoreApi.Date d = defv.toDate();
                    // A missing date falls back to the current time. Otherwise the DateTime is at
                    // midnight of the stored day.
                    return d == null ? DateTime.Now : new DateTime((int)d.year(), (int)d.month(), (int)d.day());
                case UserPropertyType.DecimalFormula:
                    return defv.toQuantityExpression().formula();
                case UserPropertyType.StringFormula:
                    return defv.toStringExpression().formula();
                default: return null;
            }
        }
        
        void OnPropertyChanged(String propertyName)
        {
            // The null check handles the case where nothing has subscribed yet.
            if(PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        
        }
    }
}
