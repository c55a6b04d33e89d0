/*
 * Position of a tree item relative to another item; the half and area names alias the three
 * positions.
 */
namespace Fensarex.Editor.Gui {
    public enum TreeViewItemPosition {
        Above = 0,
        Inside = 1,
        Below = 2,
        TopHalf = Above,
        MiddleArea = Inside,
        BottomHalf = Below,
    }
}
