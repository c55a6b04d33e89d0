using System.Linq;
using Fensarex.DialogsBase;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Multiple choice among the materials of the cube model, listed by the names the host gives
    /// their numbers.
    /// </summary>
    public static class CubeSelectMaterialsDialog
    {
        public static bool ShowCubeSelectMaterialsDialog(int[] materials, ref int[] selectedMaterials)
        {
            string[] names = materials.Select(material => Strakon.GetMaterialName(material)).ToArray();
            int[] deleted = new int[0];
            return Exports.ShowStringSelectValueIDialog(MaterialDataStrings.Materials, "CubeSelectMaterials", materials, names,
                (int)StringSelectionFlags.MultiSelect, ref selectedMaterials, ref deleted);
        }
    }
}
