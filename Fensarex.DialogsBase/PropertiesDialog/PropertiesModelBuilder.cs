/*
 * Builds a category tree up to three levels deep by tracking a current root, sub and sub-sub
 * category. RootCategory, SubCategory and SubSubCategory each create a category under the level
 * above and clear any deeper levels, and the Close methods step back up. Every field method
 * creates its field in CurrentCategory, the deepest level still open, and hands back the same
 * instance through its out parameter and as the return value.
 */
using System;

namespace Fensarex.DialogsBase.PropertiesDialog
{
    public class PropertiesModelBuilder
    {
        /// <summary>
        /// Passed as the parent of every root category and exposed through Model.
        /// </summary>
        protected readonly PropertiesModel _model;
        private PropertiesCategory _currentRootCategory;
        private PropertiesCategory _currentSubCategory;
        private PropertiesCategory _currentSubSubCategory;

        public PropertiesModelBuilder(PropertiesModel model)
        {
            _model = model;
        }

        /// <summary>
        /// The deepest open level wins. After RootCategory("A") and SubCategory("B") fields go into
        /// B, and after CloseSubCategory they go into A again. It is null before the first
        /// RootCategory call.
        /// </summary>
        protected PropertiesCategory CurrentCategory
        {
            get
            {
                if (_currentSubSubCategory != null)
                    return _currentSubSubCategory;

                if (_currentSubCategory != null)
                    return _currentSubCategory;

                return _currentRootCategory;
            }
        }

        public PropertiesModel Model
        {
            get { return _model; }
        }

        /// <summary>
        /// Starts a new root under the model and drops the open sub levels, so the following fields
        /// land directly in this root.
        /// </summary>
        public PropertiesCategory RootCategory(string label, string help = null)
        {
            _currentRootCategory = new PropertiesCategory(_model, label, help);
            _currentSubCategory = null;
            _currentSubSubCategory = null;
            return _currentRootCategory;
        }

        public PropertiesCategory SubCategory(string label, string help = null)
        {
            // The parent is the root opened last, so call RootCategory first; before that, null is
            // passed as the parent.
            _currentSubCategory = new PropertiesCategory(_currentRootCategory, label, help);
            _currentSubSubCategory = null;
            return _currentSubCategory;
        }

        public PropertiesCategory SubSubCategory(string label, string help = null)
        {
            // The parent is the current sub category, which is null when no SubCategory is open,
            // so open one first.
            _currentSubSubCategory = new PropertiesCategory(_currentSubCategory, label, help);
            return _currentSubSubCategory;
        }

        /// <summary>
        /// The out variants let callers keep the category in a variable while still chaining; they
        /// return the same instance.
        /// </summary>
        public PropertiesCategory RootCategory(out PropertiesCategory category, string label, string help = null)
        {
            RootCategory(label, help);
            category = _currentRootCategory;
            return category;
        }

        public PropertiesCategory SubCategory(out PropertiesCategory category, string label, string help = null)
        {
            SubCategory(label, help);
            category = _currentSubCategory;
            return category;
        }

        public PropertiesCategory SubSubCategory(out PropertiesCategory category, string label, string help = null)
        {
            SubSubCategory(label, help);
            category = _currentSubSubCategory;
            return category;
        }

        public void CloseSubCategory()
        {
            _currentSubCategory = null;
            _currentSubSubCategory = null;
        }

        public void CloseSubSubCategory()
        {
            _currentSubSubCategory = null;
        }

        public TextField TextField(out TextField field, string label, string help = null)
        {
            // Like every field method below, this passes CurrentCategory to the field constructor
            // and returns the field as well as writing it to the out parameter.
            field = new TextField(CurrentCategory, label, help);
            return field;
        }

        public BoolField BoolField(out BoolField field, string label, string help = null)
        {
            field = new BoolField(CurrentCategory, label, help);
            return field;
        }

        public NumberField NumberField(out NumberField field, string label, string help = null)
        {
            field = new NumberField(CurrentCategory, label, help);
            return field;
        }

        public ListField<T> ListField<T>(out ListField<T> field, string label, string help = null, ListFieldOptions<T> options = null)
        {
            field = new ListField<T>(CurrentCategory, label, help, options);
            return field;
        }

        /// <summary>
        /// Convenience overload without help text; it delegates with help set to null.
        /// </summary>
        public ListField<T> ListField<T>(out ListField<T> field, string label, ListFieldOptions<T> options)
        {
            return ListField(out field, label, null, options);
        }

        /// <summary>
        /// root defaults to empty and changeRootAllowed to true, and both are passed unchanged to
        /// the field.
        /// </summary>
        public OpenFileDialogField OpenFileDialogField(out OpenFileDialogField field, string label, string help, string filter, string root = "", bool changeRootAllowed = true)
        {
            field = new OpenFileDialogField(CurrentCategory, label, help, filter, root, changeRootAllowed);
            return field;
        }

        public SaveFileDialogField SaveFileDialogField(out SaveFileDialogField field, string label, string help, string filter)
        {
            field = new SaveFileDialogField(CurrentCategory, label, help, filter);
            return field;
        }

        public FolderBrowserDialogField FolderBrowserDialogField(out FolderBrowserDialogField field, string label, string help)
        {
            field = new FolderBrowserDialogField(CurrentCategory, label, help);
            return field;
        }

        public MeasurementField MeasurementField(out MeasurementField field, string label, string help)
        {
            field = new MeasurementField(CurrentCategory, label, help);
            return field;
        }

        public TypedActionField<T> TypedActionField<T>(out TypedActionField<T> field, string label, string help, EventHandler eventHandler)
        {
            field = new TypedActionField<T>(CurrentCategory, label, help, eventHandler);
            return field;
        }

        public TextWithFavoritesAndActionsField TextWithFavoritesAndActionsField(out TextWithFavoritesAndActionsField field, string label, string help, ActionDescriptor actionDescriptor, ListFieldOptions<string> favorites = null)
        {
            // The initializer sets Favorites after the constructor runs, so it is null unless a
            // list is passed.
            field = new TextWithFavoritesAndActionsField(CurrentCategory, label, help, actionDescriptor) { Favorites = favorites };
            return field;
        }

        public TextWithFavoritesAndActionsField TextWithFavoritesAndActionsField(out TextWithFavoritesAndActionsField field, string label, string help, System.Collections.Generic.IList<ActionDescriptor> actionDescriptors, ListFieldOptions<string> favorites = null)
        {
            field = new TextWithFavoritesAndActionsField(CurrentCategory, label, help, actionDescriptors) { Favorites = favorites };
            return field;
        }

        public NumberWithFavoritesAndActionsField NumberWithFavoritesAndActionsField(out NumberWithFavoritesAndActionsField field, string label, string help, ActionDescriptor actionDescriptor, ListFieldOptions<double> favorites)
        {
            // Unlike the text variant, favorites has no default, but null is accepted and stored
            // as is.
            field = new NumberWithFavoritesAndActionsField(CurrentCategory, label, help, actionDescriptor) { Favorites = favorites };
            return field;
        }
        public NumberWithFavoritesAndActionsField NumberWithFavoritesAndActionsField(out NumberWithFavoritesAndActionsField field, string label, string help, System.Collections.Generic.IList<ActionDescriptor> actionDescriptors, ListFieldOptions<double> favorites)
        {
            field = new NumberWithFavoritesAndActionsField(CurrentCategory, label, help, actionDescriptors) { Favorites = favorites };
            return field;
        }
    }
}
