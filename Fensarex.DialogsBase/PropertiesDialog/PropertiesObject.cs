/*
 * Base for every category and field in a properties model. It holds the label, help text and
 * image, the parent category and a visibility flag, and it tracks whether anything has changed
 * since the flag was last cleared. Setters mark the object Changed and OR a ChangeKinds flag into
 * ChangeKind, so kinds add up until Changed is set to false, which resets them to NoChanges.
 * Parent links give each object a backslash-separated label path that PropertiesModel uses for
 * lookups.
 */
using System.Drawing;
using Fensarex.Imagery;

namespace Fensarex.DialogsBase.PropertiesDialog
{
    public abstract class PropertiesObject
    {
        public abstract bool IsValid();

        private readonly PropertiesModel _model;
        private string _helpText;
        private Image _helpImage;
        private string _label;
        private PropertiesCategory _parentCategory;
        private bool _changed;
        private bool _visible;
        protected ChangeKinds _changeKind;

        /// <summary>
        /// New objects start visible and marked Changed, while _changeKind keeps its default until
        /// a setter runs.
        /// </summary>
        protected PropertiesObject(PropertiesModel model, PropertiesCategory parentCategory, string label, string help)
        {
            _model = model;
            _parentCategory = parentCategory;
            _label = label;
            _helpText = help;
            _helpImage = null;
            _changed = true;
            _visible = true;
        }

        public string Label
        {
            get { return (_label); }

            set
            {
                _label = value;
                Changed = true;
            }
        }

        public string HelpText
        {
            get { return (_helpText); }

            set
            {
                _helpText = value;
                Changed = true;
            }
        }

        public Image HelpImage
        {
            get { return (_helpImage); }

            set
            {
                _helpImage = value;
                Changed = true;
            }
        }

        /// <summary>
        /// Setting true ORs in Other without clearing earlier kinds, and setting false wipes them
        /// all. For example, changing Visible and then Label gives Visibility|Other.
        /// </summary>
        public bool Changed
        {
            get { return (_changed); }

            set
            {
                _changed = value;

                if (!_changed)
                    _changeKind = ChangeKinds.NoChanges;
                else
                    _changeKind |= ChangeKinds.Other;
            }
        }

        public ChangeKinds ChangeKind
        {
            get { return (_changeKind); }
        }

        /// <summary>
        /// Follows the same rule as the Changed setter, but the caller picks which kind to add.
        /// </summary>
        protected internal void SetChanged(bool value, ChangeKinds changeKind = ChangeKinds.Other)
        {
            _changed = value;

            if (!_changed)
                _changeKind = ChangeKinds.NoChanges;
            else
                _changeKind |= changeKind;
        }

        /// <summary>
        /// Marks a Visibility change even when the new value equals the old one.
        /// </summary>
        public bool Visible
        {
            get { return (_visible); }

            set
            {
                _visible = value;
                SetChanged(true, ChangeKinds.Visibility);
            }
        }

        public PropertiesCategory ParentCategory
        {
            get { return (_parentCategory); }

            internal set
            {
                _parentCategory = value;
            }
        }

        public PropertiesModel Model
        {
            get { return (_model); }
        }

        /// <summary>
        /// Recurses up the parent chain: "Length" under "Units" under root "General" yields
        /// "General\Units\Length".
        /// </summary>
        public string GetLabelPath()
        {
            if (_parentCategory == null)
                return (_label);

            return (_parentCategory.GetLabelPath() + "\\" + _label);
        }

        /// <summary>
        /// Returns the base type, so chaining after this call loses the concrete field type.
        /// </summary>
        public PropertiesObject WithHelpImage(Image image)
        {
            HelpImage = image;
            return this;
        }
        public PropertiesObject WithHelpImage(HelpImageId imageId)
        {
            HelpImage = Images.GetImage(imageId);
            return this;
        }

        public virtual string GetLabelToDisplay()
        {
            return Label;
        }
    }
}
