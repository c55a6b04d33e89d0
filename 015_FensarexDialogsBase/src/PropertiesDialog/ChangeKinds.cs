using System;

namespace Fensarex.DialogsBase.PropertiesDialog {
    /// <summary>
    /// Bit flags describing what kind of change happened. NoChanges is 0.
    /// </summary>
    [Flags]
    public enum ChangeKinds {
        NoChanges = 0,
        Visibility = 1,
        Enabled = 2,
        Other = 4
    }
}
