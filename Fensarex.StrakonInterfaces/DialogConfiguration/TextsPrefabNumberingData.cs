/*
 * Groups the text options of a prefab numbering: placement switches, a shared angle and five fixed
 * text slots.
 */
using System.Xml.Serialization;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    public class TextsPrefabNumberingData
    {
        public bool PlaceManually { get; set; }

        public bool PlaceInBlock { get; set; }

        public bool EqualAttributesForAllTexts { get; set; }

        public double Angle { get; set; }

        /// <summary>
        /// Text1 to Text5 are separate properties, not a collection. Each is null on a new instance
        /// until it is assigned.
        /// </summary>
        public AdditionalTextPrefabNumberingData Text1 { get; set; }

        public AdditionalTextPrefabNumberingData Text2 { get; set; }

        public AdditionalTextPrefabNumberingData Text3 { get; set; }

        public AdditionalTextPrefabNumberingData Text4 { get; set; }

        public AdditionalTextPrefabNumberingData Text5 { get; set; }
    }
}
