// Plain stand-in for the host's block types, the type argument of IStrakon.ShowAdditionalElementText.
// Only the members the dialogs name; the numbers follow their order.
namespace Fensarex.StrakonInterfaces.View
{
    public static class Strakon
    {
        public enum BlockType { Item }
    }
}
