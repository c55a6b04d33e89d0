using System;
using Fensarex.Geometry;

namespace Fensarex.StrakonDialogs
{
    public class LayerGroupSelectDialog
    {
        /// <summary>
        /// Shows a dialog with a choice of layer group names and their index
        /// </summary>
        /// <param name="indexSelected">Input: preselected index. Output: selected index. One-based, so 1... LayerGroupCount</param>
        public static bool ShowLayerGroupSelectDialog(String[] layerGroupNames, ref int indexSelected)
        {
            // An out-of-range preselection falls back to the first group, and so does any value
            // when the list is empty.
            if (indexSelected < 1 || indexSelected > layerGroupNames.Length)
            {
                indexSelected = 1;
            }

            string[][] arrayStrings = new string[layerGroupNames.Length][];
            int index = 0;
            foreach (var name in layerGroupNames)
            {
                // The first column shows the zero-based position.
                arrayStrings[index] = new string[]{index.ToString(), name};
                index++;

            }

            // The select dialog takes zero-based rows. On cancel, indexSelected keeps its
            // range-checked value.
            int[] selectedIndices = new int[] {indexSelected - 1};
            bool result = Exports.ShowStringSelectRowDialog(LayerGroupSelectDialogStrings.Title, "LayerGroupSelect", false, true, 
                    new double[]{12,88},arrayStrings, ref selectedIndices);

            if (result)
            {
                indexSelected = selectedIndices[0] + 1;
            }
            return result;
        }
    }
}
