/*
 * Names system files, and its single member has value 1, leaving 0 unnamed.
 */
namespace Fensarex.StrakonUtil
{
    public enum StrakonSysfile
    {
        StrasysVor = 1
    }
}
