/*
 * Lets the user pick one synonym, each shown beside its path, through a two-column row selection
 * dialog with 30/70 percent widths. indexSelected is 1-based on entry and exit, while the
 * selection dialog works 0-based. It is changed only when the user confirms.
 */
namespace Fensarex.StrakonDialogs
{
    public class SynonymSelectDialog
    {
        public static bool ShowSynonymSelectDialog(string[] synonyms, string[] paths, ref int indexSelected)
        {
            // Out-of-range input, e.g. 0 or Length+1, selects the first synonym.
            if (indexSelected < 1 || indexSelected > synonyms.Length)
            {
                indexSelected = 1;
            }
            string[][] synonymsTable = new string[synonyms.Length][];
            for (int i = 0; i < synonyms.Length; i++)
            {
                synonymsTable[i] = new string[2] {synonyms[i], paths[i]};
            }
            int[] indexes = {indexSelected - 1};
            if (Exports.ShowStringSelectRowDialog(SynonymSelectDialogStrings.Title, "SynonymSelect", false, true,
                                                  new double[] {30, 70}, synonymsTable, ref indexes) == true)
            {
                // Converts the 0-based result back; e.g. row 0 gives 1.
                indexSelected = indexes[0] + 1;
                return true;
            }
            return false;
        }
    }
}
