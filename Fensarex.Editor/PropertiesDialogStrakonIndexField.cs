using System;






namespace Fensarex.Editor

{
    public class PropertiesDialogStrakonIndexField : PropertiesDialogField

    {

        /// <summary>
        /// Members take implicit values starting at zero, so NONE is zero.
        /// </summary>
        public enum Type { NONE, PEN, LINETYPE };

        private readonly Type _type;
        private int? _value;

        public PropertiesDialogStrakonIndexField(string label, string helpText, Type type, int? value)
            : base(label, helpText)
        {
            _type = type;
            _value = value;
        }

        /// <summary>
        /// Hides object.GetType: the kind of index (pen or line type) this field edits.
        /// </summary>
        public new Type GetType() { return _type; }

        public int? GetValue() { return _value; }

        public void SetValue(int value) { _value = value; }

    }

}
