// Stand-in for VisualHint.SmartPropertyGrid (commercial, not served): the event arguments of the
// grid. Each names the property it is about.
using System;
using System.Windows.Forms;

namespace VisualHint.SmartPropertyGrid
{
    public class PropertyEventArgs : EventArgs
    {
        public PropertyEventArgs(PropertyEnumerator propEnum)
        {
            PropertyEnum = propEnum;
        }

        public PropertyEnumerator PropertyEnum { get; private set; }
    }

    public class PropertyChangedEventArgs : PropertyEventArgs
    {
        public PropertyChangedEventArgs(PropertyEnumerator propEnum) : base(propEnum) { }
    }

    public class PropertySelectedEventArgs : PropertyEventArgs
    {
        public PropertySelectedEventArgs(PropertyEnumerator propEnum) : base(propEnum) { }
    }

    public class PropertyEnabledEventArgs : PropertyEventArgs
    {
        public PropertyEnabledEventArgs(PropertyEnumerator propEnum) : base(propEnum) { }
    }

    public class PropertyButtonClickedEventArgs : PropertyEventArgs
    {
        public PropertyButtonClickedEventArgs(PropertyEnumerator propEnum) : base(propEnum) { }
    }

    /// <summary>
    /// The handler fills DisplayedValues with the texts a list offers.
    /// </summary>
    public class DisplayedValuesNeededEventArgs : PropertyEventArgs
    {
        public DisplayedValuesNeededEventArgs(PropertyEnumerator propEnum) : base(propEnum) { }

        public string[] DisplayedValues { get; set; }
    }

    public class InPlaceCtrlVisibleEventArgs : PropertyEventArgs
    {
        public InPlaceCtrlVisibleEventArgs(PropertyEnumerator propEnum, Control inPlaceCtrl)
            : base(propEnum)
        {
            InPlaceCtrl = inPlaceCtrl;
        }

        public Control InPlaceCtrl { get; private set; }
    }

    /// <summary>
    /// A value the grid did not take: the text typed and why it failed.
    /// </summary>
    public class ValueValidationEventArgs : PropertyEventArgs
    {
        public ValueValidationEventArgs(PropertyEnumerator propEnum, PropertyEnumerator invalidPropEnum, object valueToValidate, PropertyValue.ValueValidationResult result)
            : base(propEnum)
        {
            InvalidPropEnum = invalidPropEnum;
            ValueToValidate = valueToValidate;
            ValueValidationResult = result;
        }

        public PropertyEnumerator InvalidPropEnum { get; private set; }
        public object ValueToValidate { get; private set; }
        public PropertyValue.ValueValidationResult ValueValidationResult { get; private set; }
        public string Message { get; set; }
    }
}
