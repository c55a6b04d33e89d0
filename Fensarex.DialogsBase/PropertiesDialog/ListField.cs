using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Fensarex.DialogsBase.PropertiesDialog
{
    /// <summary>
    /// One choice of a list field: the text shown, an optional image and the value it stands for.
    /// </summary>
    public class ListFieldOption<T>
    {
        public ListFieldOption(string label, Image image, T value, string imageRef = null, string help = null)
        {
            Label = label;
            Image = image;
            Value = value;
            ImageRef = imageRef;
            Help = help;
        }

        public string Label { get; set; }
        public Image Image { get; set; }
        public T Value { get; set; }
        public string ImageRef { get; set; }
        public string Help { get; set; }

        public string GetLabel()
        {
            return string.IsNullOrEmpty(ImageRef) ? Label : ImageRef + ": " + Label;
        }

        public T GetValue()
        {
            return Value;
        }

        public override string ToString()
        {
            return GetLabel();
        }
    }

    /// <summary>
    /// The choices of a list field, in display order.
    /// </summary>
    public class ListFieldOptions<T> : List<ListFieldOption<T>>
    {
        public void Add(string label, Image image, T value)
        {
            Add(new ListFieldOption<T>(label, image, value));
        }

        public void Add(string label, Image image, T value, string imageRef)
        {
            Add(new ListFieldOption<T>(label, image, value, imageRef));
        }

        /// <summary>
        /// -1 if no option has the value.
        /// </summary>
        public int GetOptionIndexForValue(T value)
        {
            return FindIndex(o => EqualityComparer<T>.Default.Equals(o.Value, value));
        }

        public int GetOptionIndexForDisplayedValue(string displayedValue)
        {
            return FindIndex(o => o.GetLabel() == displayedValue);
        }

        public string GetValueToDisplay(int index)
        {
            return this[index].GetLabel();
        }

        public List<string> GetValuesToDisplay()
        {
            return this.Select(o => o.GetLabel()).ToList();
        }
    }

    /// <summary>
    /// A choice from a list of options. The grid shows the label of the option whose value the
    /// field holds; a value no option has is shown as it is.
    /// </summary>
    public class ListField<T> : TypedField<T, ListField<T>>, IListField
    {
        private ListFieldOptions<T> _options;
        private ImageList _imageList;

        public ListField(PropertiesCategory category, string label, string help, ListFieldOptions<T> options)
            : base(category, label, help)
        {
            _options = options ?? CreateOptions();
        }

        public bool Editable { get; set; }

        protected virtual ListFieldOptions<T> CreateOptions()
        {
            return new ListFieldOptions<T>();
        }

        public ListFieldOptions<T> GetOptions()
        {
            return _options;
        }

        public void SetOptions(ListFieldOptions<T> options)
        {
            _options = options;
            _imageList = null;
            Changed = true;
        }

        public ListField<T> WithEditable(bool value)
        {
            Editable = value;
            return this;
        }

        /// <summary>
        /// Built from the option images; null when no option has one.
        /// </summary>
        public ImageList ImageList
        {
            get
            {
                if (_imageList == null && _options.Any(o => o.Image != null))
                {
                    _imageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
                    Image first = _options.First(o => o.Image != null).Image;
                    _imageList.ImageSize = new Size(Math.Min(first.Width, 256), Math.Min(first.Height, 256));
                    foreach (ListFieldOption<T> option in _options)
                        _imageList.Images.Add(option.Image ?? new Bitmap(_imageList.ImageSize.Width, _imageList.ImageSize.Height));
                }
                return _imageList;
            }
        }

        public List<string> GetValuesToDisplay()
        {
            return _options.GetValuesToDisplay();
        }

        public override bool IsValid()
        {
            return (Editable || _options.GetOptionIndexForValue(Value) >= 0) && base.IsValid();
        }

        public override object GetValueToDisplay()
        {
            int index = _options.GetOptionIndexForValue(Value);
            if (index >= 0)
                return _options.GetValueToDisplay(index);
            return Value == null ? string.Empty : Value.ToString();
        }

        /// <summary>
        /// A displayed label selects its option; other text is taken as the value itself (editable
        /// lists).
        /// </summary>
        public override void SetFromDisplayedValue(object value)
        {
            int index = _options.GetOptionIndexForDisplayedValue(value as string);
            if (index >= 0)
                Value = _options[index].Value;
            else
                base.SetFromDisplayedValue(value);
        }
    }
}
