/*
 * Replace, add or remove for a selection; each Selection name aliases the matching SB name.
 */
namespace Fensarex.Editor {
    public enum SelectionBehavior {
        SB_REPLACE = 0,
        SB_ADD = 1,
        SB_REMOVE = 2,
        SelectionReplace = SB_REPLACE,
        SelectionAdd = SB_ADD,
        SelectionRemove = SB_REMOVE,
    }
}
