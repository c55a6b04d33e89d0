namespace Fensarex.StrakonInterfaces.ColorManagement
{
    /// <summary>
    /// Values start at 1, so a zero CursorStyle matches no named member and must be handled by the
    /// consumer.
    /// </summary>
    public enum CursorStyle
    {
        Cross = 1,
        CrossSmall = 2,
        Pointer = 3,
    }

    /// <summary>
    /// Default is 0, the value an unset Periphery field holds.
    /// </summary>
    public enum Periphery
    {
        Default = 0,
        BackgroundWindow = 1,
        Message = 2,
        Dialog = 3,
        Button = 4,
        ToolTip = 5
    }

    /// <summary>
    /// Consumers may rely on these numeric values rather than the names, so existing numbers must
    /// stay fixed.
    /// </summary>
    public enum Inducement
    {
        Normal = 0,			// unselected, normal border width, instances only if 'show instances/all' was selected
        Selected = 1,		// selected (based on cursor Y-position), drawn with wide border
        GreyedOut = 2,		// greyed out, instances are always drawn, no matter what's set under 'show instances/'
        Warning = 3,		// possible problem, will be drawn in yellow (selected in ads/plantoens color table 13019)
        /// <summary>
        /// No note on its drawing style is given here, unlike the other states; it is meant only as
        /// a short-lived display while work is in progress.
        /// </summary>
        Process = 4,		// temporary display while working on something
    }
}
