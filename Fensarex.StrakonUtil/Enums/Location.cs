/*
 * Enumerates named locations with fixed integer values 0 to 5.
 */
namespace Fensarex.StrakonUtil.Enums
{
    public enum Location
    {
        DKROOT_RELEASE = 0,
        DKROOT_RELEASE_X86 = 1,
        DKROOT_EXE = 2,
        STRAKON_DATA = 3,
        DKROOT_EXTERN_RELEASE_PYTHON = 4,
        DKROOT_RELEASE_PYTHON_LIB = 5,
        /// <summary>
        /// Implicitly 6, then 7 and 8.
        /// </summary>
        LOCALROOT_DATA,
        STRAKON_WORKDIR,
        STRAKON_TEMP,
    }
}
