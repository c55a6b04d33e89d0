/*
 * Bit values for the UI parts to refresh; UpdateAll 15 is 1+2+4+8, which covers all four parts.
 */
namespace Fensarex.Editor {
    public enum UiUpdateMode {
        UpdateRibbon = 1,
        UpdateDynabar = 2,
        UpdateStatusBar = 4,
        UpdateTreeViewToolbars = 8,
        UpdateAll = 15,
        None = 0,
        Ribbon = UpdateRibbon,
        Dynabar = UpdateDynabar,
        StatusBar = UpdateStatusBar,
        /// <summary>
        /// Has the same value 4 as StatusBar and differs only in letter case.
        /// </summary>
        Statusbar = UpdateStatusBar,
        TreeViews = UpdateTreeViewToolbars,
        All = UpdateAll,
    }
}
