/*
 * Defines five window styles with values 0 to 4, then gives each of them further alias names that
 * share the same value.
 */
namespace Fensarex.StrakonUtil
{
    public enum WindowStyle
    {
        NormalWindow = 0,
        SmallWindow = 1,
        MinimalWindow = 2,
        BorderlessWindow = 3,
        RibbonWindow = 4,

        // The same styles under the names the dialogs use.
        Dialog = NormalWindow,
        /// <summary>
        /// Aliases equal their base value, so a switch cannot list an alias and its base as
        /// separate cases, and ToString may print either name.
        /// </summary>
        Main = NormalWindow,
        DocDialog = NormalWindow,
        NeutralDialog = NormalWindow,
        Explorer = NormalWindow,
        Fixed = NormalWindow,
        NoSubmenus = NormalWindow,
        Settings = NormalWindow,
        UniversalSingleton = NormalWindow,
        modal = NormalWindow,
        Small = SmallWindow,
        QuestionDialog = SmallWindow,
        Tool = MinimalWindow,
        Tools = MinimalWindow,
        ToolWindow = MinimalWindow,
        UtilityWindow = MinimalWindow,
        NoBorder = BorderlessWindow,
        StrakonRoundBorders = RibbonWindow
    }
}
