/*
 * Properties dialog layouts, numbered 0 from Pure up to 5.
 */
namespace Fensarex.Editor {
    public enum PropertiesDlgStyle {
        Pure = 0,
        Minimal = 1,
        WithImageBox = 2,
        WithImageBoxAndPreview = 3,
        WithTree = 4,
        WithTreeAndCheckBoxes = 5,
    }
}
