/*
 * Holds a value of type T for a field. The Value setter ignores a value equal to the current one
 * and otherwise calls SetChanged with Other and ValueChanged. SetFromDisplayedValue turns grid
 * input into T, and the With* methods set one property each and return the field cast to TSelf, so
 * chained calls keep the derived type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using Fensarex.Imagery;

namespace Fensarex.DialogsBase.PropertiesDialog
{
    /// <summary>
    /// A field holding a value of type T. The With* methods return the concrete field type, so
    /// builder calls can be chained.
    /// </summary>
    public abstract class TypedField<T, TSelf> : PropertiesField, IValueAccessor<T> where TSelf : TypedField<T, TSelf>
    {
        private T _value;
        private bool _readOnly;

        protected TypedField(PropertiesCategory category, string label, string help)
            : base(category, label, help)
        {
        }

        /// <summary>
        /// Only a different value marks the field as changed.
        /// </summary>
        public virtual T Value
        {
            get { return _value; }
            set
            {
                // Uses the default comparer of T. Two nulls count as equal, so setting the same
                // value again never calls SetChanged.
                if (EqualityComparer<T>.Default.Equals(_value, value))
                    return;
                _value = value;
                SetChanged(true, ChangeKinds.Other | ChangeKinds.ValueChanged);
            }
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                // Changed is set even when the flag does not change.
                Changed = true;
            }
        }

        public override object GetValue()
        {
            return Value;
        }

        public override object GetValueToDisplay()
        {
            return Value;
        }

        public override void SetFromDisplayedValue(object value)
        {
            // Tried in order: a value that already is a T is taken as it is; an enum is parsed
            // from its text by Enum.Parse; anything else goes through Convert.ChangeType in the
            // current culture. Example: T = double and "1,5" under a culture with a decimal comma
            // give 1.5. Failed conversions throw to the caller.
            if (value is T)
                Value = (T)value;
            else if (typeof(T).IsEnum)
                Value = (T)Enum.Parse(typeof(T), Convert.ToString(value, CultureInfo.CurrentCulture));
            else
                Value = (T)Convert.ChangeType(value, typeof(T), CultureInfo.CurrentCulture);
        }

        public TSelf WithValue(T value)
        {
            Value = value;
            // The cast succeeds only when this instance really is a TSelf.
            return (TSelf)this;
        }

        public TSelf WithEnabled(bool value)
        {
            Enabled = value;
            return (TSelf)this;
        }

        public TSelf WithIndentation(bool value = true)
        {
            UseIndentation = value;
            return (TSelf)this;
        }

        public TSelf WithReadOnly(bool value = true)
        {
            ReadOnly = value;
            return (TSelf)this;
        }

        public TSelf WithTag(object tag)
        {
            Tag = tag;
            return (TSelf)this;
        }

        public TSelf WithCanBeDisabledManually(bool value = true)
        {
            CanBeDisabledManually = value;
            return (TSelf)this;
        }

        public TSelf WithImageRef(string imageRef)
        {
            ImageRef = imageRef;
            return (TSelf)this;
        }

        public TSelf WithValidator(Fensarex.Util.Validator validator)
        {
            Validator = validator;
            return (TSelf)this;
        }

        /// <summary>
        /// Hides the base WithHelpImage so that chained calls return TSelf.
        /// </summary>
        public new TSelf WithHelpImage(Image image)
        {
            HelpImage = image;
            return (TSelf)this;
        }

        public new TSelf WithHelpImage(HelpImageId imageId)
        {
            HelpImage = Images.GetImage(imageId);
            return (TSelf)this;
        }
    }
}
