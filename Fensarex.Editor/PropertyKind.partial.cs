/*
 * Property kinds 0 to 2; UserFlexibility aliases User and Data aliases System.
 */
namespace Fensarex.Editor {
    public enum PropertyKind {
        User = 0,
        System = 1,
        Flexibility = 2,
        UserFlexibility = User,
        Data = System,
    }
}
