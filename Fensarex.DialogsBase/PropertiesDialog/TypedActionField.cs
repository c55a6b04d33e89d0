/*
 * A typed field that carries an event handler, hides that handler while the field is disabled, and
 * converts displayed values back to T.
 */
using System;
using System.Globalization;

namespace Fensarex.DialogsBase.PropertiesDialog
{
    public class TypedActionField<T> : TypedField<T, TypedActionField<T>>
    {
        public TypedActionField(PropertiesCategory category, string label, string help, EventHandler eventHandler)
            : base(category, label, help)
        {
            EventHandler = eventHandler;
        }

        private EventHandler _eventHandler;

        public EventHandler EventHandler
        {
            get
            {
                // A disabled field reports no handler, so any caller that checks for null will
                // skip the action.
                if (!Enabled)
                    return null;

                return _eventHandler;
            }
            protected set { _eventHandler = value; }
        }

        public override object GetValueToDisplay()
        {
            if (Value != null)
                return Value.ToString();
            return string.Empty;
        }

        /// <summary>
        /// Converts with the invariant culture, so "2.5" becomes 2.5 for a double; input that
        /// cannot be converted throws and leaves Value unchanged.
        /// </summary>
        public override void SetFromDisplayedValue(object value)
        {
            var localValue = Convert.ChangeType(value, typeof (T), CultureInfo.InvariantCulture);
            Value = (T) localValue;
        }
    }
}
