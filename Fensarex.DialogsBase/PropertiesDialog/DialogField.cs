using System;
using System.Globalization;
using Fensarex.Imagery;

namespace Fensarex.DialogsBase.PropertiesDialog
{
    /// <summary>
    /// A field whose value is chosen in a dialog of its own, opened by the field's "..." button.
    /// The text itself cannot be edited; a click on it opens the dialog too.
    /// </summary>
    public abstract class DialogField<T> : TypedFieldWithFavoritesAndActions<T>, IDialogField
    {
        protected DialogField(PropertiesCategory category, string label, string help)
            : base(category, label, help, (ActionDescriptor)null)
        {
            Editable = false;
            ActionDescriptors = new[] { new ActionDescriptor(IconId12X12.ThreeDots, new Action(ShowDialog)) };
        }

        public abstract void ShowDialog();

        /// <summary>
        /// Runs when the field's button is clicked; the sender is the grid's field handler.
        /// </summary>
        protected virtual void Target(object sender, EventArgs e)
        {
            ShowDialog();
        }

        void IDialogField.Target(object sender, EventArgs e)
        {
            Target(sender, e);
        }

        protected override void SetFieldValueByActiveFavorit()
        {
            var favorit = ((IFieldWithFavorites)this).ActiveFavorit as ListFieldOption<string>;
            SetFromDisplayedValue(favorit.Value);
        }

        public override object GetValueToDisplay()
        {
            if (Value == null)
                return string.Empty;
            return Convert.ToString(Value, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>
    /// A dialog field whose text may also be typed in.
    /// </summary>
    public abstract class EditableDialogField<T> : DialogField<T>
    {
        protected EditableDialogField(PropertiesCategory category, string label, string help)
            : base(category, label, help)
        {
            Editable = true;
        }

        public EditableDialogField<T> WithEditable(bool editable)
        {
            Editable = editable;
            return this;
        }
    }
}
