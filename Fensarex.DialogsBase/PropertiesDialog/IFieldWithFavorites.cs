/*
 * Field offering a favorites list and an active favorite, and applying that favorite to its value.
 */
using System.Collections.Generic;
using System.Collections;

namespace Fensarex.DialogsBase.PropertiesDialog {
    public interface IFieldWithFavorites {
        IList Favorites { get; }
        object ActiveFavorit { get; set; }
        void SetValueByActiveFavorit();
    }
}
