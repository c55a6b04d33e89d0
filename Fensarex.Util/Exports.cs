/*
 * Tests integers for oddness; -3 % 2 gives -1, still counted odd.
 */
namespace Fensarex.Util
{
    public static class Exports
    {
        public static bool IsOdd(int value)
        {
            return value % 2 != 0;
        }
    }
}
