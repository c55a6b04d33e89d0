/*
 * Orders feedback severity from Debug 0 up to Error 3.
 */
namespace Fensarex.Editor.ErrorFeedback {
    public enum SeverityTypes {
        Debug = 0,
        Info = 1,
        Warning = 2,
        Error = 3,
    }
}
