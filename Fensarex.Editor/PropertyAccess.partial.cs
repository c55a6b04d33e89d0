/*
 * Access levels 0 to 4; Write and Editable alias ReadWrite, ReadOnlyOutside aliases ReadOnly, and
 * ReadOnlyInside aliases Computed.
 */
namespace Fensarex.Editor {
    public enum PropertyAccess {
        ReadOnly = 0,
        ReadWrite = 1,
        Computed = 2,
        WriteOnly = 3,
        PROPERTY_FIXED = 4,
        Write = ReadWrite,
        Editable = ReadWrite,
        ReadOnlyOutside = ReadOnly,
        ReadOnlyInside = Computed,
    }
}
