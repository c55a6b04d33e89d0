/*
 * Combinable bit flags; ControlsInput joins Other, ValueChanged and UserInput, so 4 + 16 + 32 =
 * 52.
 */
using System;

namespace Fensarex.DialogsBase.PropertiesDialog {
    [Flags]
    public enum ChangeKinds {
        NoChanges = 0,
        Visibility = 1,
        Enabled = 2,
        Other = 4,
        Visual = 8,
        ValueChanged = 16,
        UserInput = 32,
        ControlsInput = Other | ValueChanged | UserInput
    }
}
