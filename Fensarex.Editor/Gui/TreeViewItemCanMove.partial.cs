/*
 * Move permission for a tree item; NotSupported has the same value as NO.
 */
namespace Fensarex.Editor.Gui {
    public enum TreeViewItemCanMove {
        NO = 0,
        SAME_LEVEL_ONLY = 1,
        YES = 2,
        NotSupported = NO,
    }
}
