/*
 * Extends the text field with action descriptors, an editable flag that starts true, a password
 * flag, a key-to-string replacement map and a list of favourite strings. SetFavorites turns plain
 * strings into options, and SetValueByActiveFavorit copies the chosen option's string into Value.
 * WithEditable and WithPassword return the field itself so settings can be chained after creation.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fensarex.DialogsBase.PropertiesDialog
{
    public class TextWithFavoritesAndActionsField : TextField, IFieldWithActions, IFieldWithFavorites, IFieldWithSymbolReplacing, IFieldWithOptionalUserRigths
    {
        private bool _editable;
        private IList<ActionDescriptor> _actionDescriptors;
        private ListFieldOptions<string> _favorites;

        public TextWithFavoritesAndActionsField(PropertiesCategory category, string label, string help, IList < ActionDescriptor> actionDescriptors)
            : base(category, label, help)
        {
            Editable = true;
            ActionDescriptors = actionDescriptors;
        }

        public TextWithFavoritesAndActionsField(PropertiesCategory category, string label, string help, ActionDescriptor actionDescriptor)
            : base(category, label, help)
        {
            Editable = true;
            // Wraps the single descriptor in a one-element array, so ActionDescriptors always
            // holds a list on this path.
            ActionDescriptors = new[] { actionDescriptor };
        }

        public bool Password { get; set; }

        #region IFieldWithUserRigths Members

        /// <summary>
        /// Because it is virtual, a subclass can compute editability instead of storing it.
        /// </summary>
        public virtual bool Editable
        {
            get { return _editable; }
            set { _editable = value; }
        }
        #endregion

        #region IFieldWithActions Members

        public IList<ActionDescriptor> ActionDescriptors
        {
            get { return _actionDescriptors; }
            set { _actionDescriptors = value; }
        }
        #endregion

        #region IFieldWithFavorites Members

        public ListFieldOptions<string> Favorites
        {
            get { return _favorites; }
            set { _favorites = value; }
        }

        IList IFieldWithFavorites.Favorites
        {
            get { return this.Favorites; }
        }

        /// <summary>
        /// Each string becomes an option whose label and value are the same text; a null list
        /// throws on Count, and a null item throws on ToString.
        /// </summary>
        public void SetFavorites(List<string> favorites)
        {
            if (favorites.Count == 0)
                Favorites = null;
            Favorites = new ListFieldOptions<string>();
            foreach (var item in favorites)
                Favorites.Add(item.ToString(), null, item);
        }

        object IFieldWithFavorites.ActiveFavorit { get; set; }

        void IFieldWithFavorites.SetValueByActiveFavorit()
        {
            // A null ActiveFavorit, or one that is not a ListFieldOption<string>, makes the
            // as-cast yield null, and reading Value then throws.
            this.Value = (((IFieldWithFavorites)this).ActiveFavorit as ListFieldOption<string>).Value;
        }
        #endregion

        #region IFieldWithSymbolReplacing Members

        /// <summary>
        /// This explicit property is never assigned here, so it stays null until something sets it
        /// through the interface.
        /// </summary>
        Dictionary<Keys, string> IFieldWithSymbolReplacing.ReplacingMap { get; set; }
        #endregion

        /// <summary>
        /// Defaults to true, so calling WithEditable() with no argument turns editing back on.
        /// </summary>
        public TextWithFavoritesAndActionsField WithEditable(bool value = true)
        {
            Editable = value;
            return this;
        }

        public TextWithFavoritesAndActionsField WithPassword(bool value)
        {
            Password = value;
            return this;
        }
    }
}
