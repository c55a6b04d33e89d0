using System;
using System.Drawing;
using System.Text;
using Fensarex.Util;

namespace Fensarex.DialogsBase.PropertiesDialog
{
    /// <summary>
    /// Base of every field of a properties model. The field adds itself to its category. The grid
    /// shows GetValueToDisplay and hands edits back through SetFromDisplayedValue.
    /// </summary>
    public abstract class PropertiesField : PropertiesObject
    {
        private bool _enabled = true;
        private bool _canBeDisabledManually;
        private bool _useIndentation;
        private Validator _validator;
        private string _imageRef;

        protected PropertiesField(PropertiesCategory category, string label, string help)
            : base(category.Model, category, label, help)
        {
            category.AddObject(this);
        }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                SetChanged(true, ChangeKinds.Enabled);
            }
        }

        public object Tag { get; set; }

        /// <summary>
        /// Set while several objects with differing values are edited at once.
        /// </summary>
        public bool HasMultipleValues { get; set; }

        public bool CanBeDisabledManually
        {
            get { return _canBeDisabledManually; }
            set
            {
                _canBeDisabledManually = value;
                Changed = true;
            }
        }

        public bool UseIndentation
        {
            get { return _useIndentation; }
            set
            {
                _useIndentation = value;
                Changed = true;
            }
        }

        /// <summary>
        /// The reference letter of this field in its help image.
        /// </summary>
        public string ImageRef
        {
            get { return _imageRef; }
            set
            {
                _imageRef = value;
                Changed = true;
            }
        }

        public virtual Validator Validator
        {
            get { return _validator; }
            set
            {
                _validator = value;
                Changed = true;
            }
        }

        public abstract object GetValue();

        public abstract object GetValueToDisplay();

        public abstract void SetFromDisplayedValue(object value);

        public override bool IsValid()
        {
            if (_validator == null)
                return true;
            object value = GetValueToDisplay();
            return _validator.IsValid(value == null ? string.Empty : value.ToString());
        }

        /// <summary>
        /// Indented labels are shifted by leading blanks; a reference letter of the help image
        /// precedes the label.
        /// </summary>
        public virtual string GetLabelToDisplay(bool useIndentation)
        {
            string label = Label;
            if (!string.IsNullOrEmpty(_imageRef))
                label = _imageRef + ": " + label;
            if (useIndentation)
                label = "    " + label;
            return label;
        }

        public override string GetLabelToDisplay()
        {
            return GetLabelToDisplay(_useIndentation);
        }

        public virtual string GetHelpTextToDisplay()
        {
            return HelpText;
        }

        /// <summary>
        /// A field the user may switch off gets his stored choice; a field the design disables is
        /// disabled and cannot be switched on by the user.
        /// </summary>
        public void PrepareEnabling(bool userDisablingAllowed, bool initialEnabled, bool enabledByDesign)
        {
            CanBeDisabledManually = userDisablingAllowed && enabledByDesign;
            Enabled = enabledByDesign && (!userDisablingAllowed || initialEnabled);
        }

        public string ToString(int level, PropertiesModel.ToStringMode mode)
        {
            var builder = new StringBuilder();
            builder.Append(new string(' ', level * 2)).Append(Label).Append(" = ").Append(GetValueToDisplay());
            if (mode.IncludeHelp && !string.IsNullOrEmpty(HelpText))
                builder.Append(" (").Append(HelpText).Append(")");
            if (mode.IncludeComboBoxChoices && this is IListField)
                builder.Append(" {").Append(string.Join("|", (this as IListField).GetValuesToDisplay())).Append("}");
            builder.AppendLine();
            return builder.ToString();
        }

        public static Bitmap CreateColorBitmap(Color color, Size size)
        {
            var bitmap = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                using (var brush = new SolidBrush(color))
                    g.FillRectangle(brush, 0, 0, size.Width, size.Height);
                g.DrawRectangle(Pens.Black, 0, 0, size.Width - 1, size.Height - 1);
            }
            return bitmap;
        }
    }
}
