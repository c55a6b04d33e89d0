/*
 * Abstract generic base for typed fields with action descriptors, an editable flag and favourites.
 * Favourites are always string options whatever T is, so SetValueByActiveFavorit forwards to the
 * abstract SetFieldValueByActiveFavorit, and each subclass implements that method to turn the
 * chosen option into a T.
 */
using System.Collections;
using System.Collections.Generic;

namespace Fensarex.DialogsBase.PropertiesDialog
{
    public abstract class TypedFieldWithFavoritesAndActions<T> : TypedField<T, TypedFieldWithFavoritesAndActions<T>>, IFieldWithActions, IFieldWithFavorites, IFieldWithOptionalUserRigths
    {
        public TypedFieldWithFavoritesAndActions(PropertiesCategory category, string label, string help, IList<ActionDescriptor> actionDescriptors)
            : base(category, label, help)
        {
            Editable = true;
            ActionDescriptors = actionDescriptors;
        }

        public TypedFieldWithFavoritesAndActions(PropertiesCategory category, string label, string help, ActionDescriptor actionDescriptor)
            : base(category, label, help)
        {
            Editable = true;
            // Wraps the single descriptor in a one-element array, as the list constructor expects.
            ActionDescriptors = new[] { actionDescriptor };
        }

        #region IFieldWithUserRigths Members

        public bool Editable { get; set; }
        #endregion

        #region IFieldWithActions Members

        public IList<ActionDescriptor> ActionDescriptors { get; set; }
        #endregion

        #region IFieldWithFavorites Members

        public ListFieldOptions<string> Favorites { get; set; }

        IList IFieldWithFavorites.Favorites
        {
            get { return this.Favorites; }
        }

        object IFieldWithFavorites.ActiveFavorit { get; set; }

        void IFieldWithFavorites.SetValueByActiveFavorit()
        {
            SetFieldValueByActiveFavorit();
        }
        #endregion
        /// <summary>
        /// ActiveFavorit is an explicit interface member, so implementations must read it through a
        /// cast to IFieldWithFavorites.
        /// </summary>
        protected abstract void SetFieldValueByActiveFavorit();

        public override object GetValueToDisplay()
        {
            return base.GetValueToDisplay();
        }
    }
}
