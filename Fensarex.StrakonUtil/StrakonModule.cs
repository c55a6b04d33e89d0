
/*
 * Identifies two modules by the explicit values 1 and 2, leaving zero unnamed.
 */
namespace Fensarex.StrakonUtil
{
    public enum StrakonModule
    {
        Plan = 1,
        Mes = 2
    }

}
