/*
 * Holds a string delegate taking an index, a value and a default, null until assigned.
 */
namespace Fensarex.StrakonUtil
{
    public static class StrakonUnitValueAccessor
    {
        public delegate string GetValueAtIndexGetter(int index, string value, string defaultValue);

        public static GetValueAtIndexGetter GetValueAtIndex = null;
    }
}
