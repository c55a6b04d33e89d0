/*
 * Extends the numeric field with a list of action descriptors, an editable flag that starts true,
 * and a list of favourite numbers. SetFavorites fills that list from plain doubles. Once
 * ActiveFavorit holds a chosen entry, SetValueByActiveFavorit copies that entry's number into
 * Value.
 */
using System.Collections;
using System.Collections.Generic;

namespace Fensarex.DialogsBase.PropertiesDialog
{
    public class NumberWithFavoritesAndActionsField : NumberField, IFieldWithActions, IFieldWithFavorites, IFieldWithOptionalUserRigths
    {
        public NumberWithFavoritesAndActionsField(PropertiesCategory category, string label, string help, IList<ActionDescriptor> actionDescriptors)
            : base(category, label, help)
        {
            Editable = true;
            ActionDescriptors = actionDescriptors;
        }

        public NumberWithFavoritesAndActionsField(PropertiesCategory category, string label, string help, ActionDescriptor actionDescriptor)
            : base(category, label, help)
        {
            Editable = true;
            // Wraps the single descriptor in a one-element array, so ActionDescriptors holds a
            // list even when only one action exists.
            ActionDescriptors = new[] { actionDescriptor };
        }
        #region IFieldWithUserRigths Members

        public bool Editable { get; set; }
        #endregion

        #region IFieldWithActions Members

        public IList<ActionDescriptor> ActionDescriptors { get; set; }
        #endregion

        #region IFieldWithFavorites Members

        public ListFieldOptions<double> Favorites { get; set; }

        /// <summary>
        /// Hands out the typed list through the non-generic IList the interface uses; it is null
        /// while Favorites is unset.
        /// </summary>
        IList IFieldWithFavorites.Favorites
        {
            get { return this.Favorites; }
        }

        /// <summary>
        /// Each double becomes an option labelled with its culture-dependent ToString text and
        /// carrying the number itself; a null list throws on Count.
        /// </summary>
        public void SetFavorites(List<double> favorites)
        {
            if (favorites.Count == 0)
                Favorites = null;
            Favorites = new ListFieldOptions<double>();
            foreach (var item in favorites)
                Favorites.Add(item.ToString(), null, item);
        }

        object IFieldWithFavorites.ActiveFavorit { get; set; }

        void IFieldWithFavorites.SetValueByActiveFavorit()
        {
            // If ActiveFavorit is null or not a ListFieldOption<double>, the as-cast yields null
            // and reading Value throws.
            Value = (((IFieldWithFavorites)this).ActiveFavorit as ListFieldOption<double>).Value;
        }
        #endregion
    }
}
