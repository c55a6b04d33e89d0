/*
 * Returns 1 when list.Categories reports IsReadOnly and 0 otherwise; a null list throws
 * NullReferenceException.
 */
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.ReinforcementData;
using static Fensarex.StrakonInterfaces.ReinforcementData.ReinforcementCategoriesList;

namespace TestExport
{
    public class Exports
    {

        public static int TestListWrapper(ReinforcementCategoriesList list)
          {
            return list.Categories.IsReadOnly ? 1 : 0;
          }

    }
}
