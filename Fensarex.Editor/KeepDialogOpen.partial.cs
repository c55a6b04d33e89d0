/*
 * Two-valued switch, NO 0 and YES 1, for keeping the dialog open.
 */
namespace Fensarex.Editor {
    public enum KeepDialogOpen {
        NO = 0,
        YES = 1,
    }
}
