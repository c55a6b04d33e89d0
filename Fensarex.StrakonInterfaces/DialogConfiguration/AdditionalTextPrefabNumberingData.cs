/*
 * Holds the settings for one additional prefab numbering text: whether it is shown, its content,
 * pen, height and font index.
 */
using System.Xml.Serialization;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    public class AdditionalTextPrefabNumberingData
    {
        public bool ShowText { get; set; }

        public string Text { get; set; }

        public int Pen { get; set; }

        public double Height { get; set; }

        public int FontIndex { get; set; }
    }
}
