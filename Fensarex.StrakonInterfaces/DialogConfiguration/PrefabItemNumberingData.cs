using System.Xml.Serialization;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    /// <summary>
    /// Root object of the prefab numbering dialog, one property per tab; any of them may be null.
    /// </summary>
    public class PrefabItemNumberingData
    {
        /// <summary>
        /// Die Standardtexte (TN, NB, etc.) in der Registerkarte "Allgemein"
        /// </summary>
        public GeneralPrefabItemNumberingData General { get; set; }

        /// <summary>
        /// Die Texteigenschaften der zusätzlichen Texte in der Registerkarte "Texte"
        /// </summary>
        public TextsPrefabNumberingData AdditionalText { get; set; }

        /// <summary>
        /// Die Stückzahldarstellung in der Registerkarte "Stückzahldarstellung"
        /// </summary>
        public PartReprPrefabNumberingData Representation { get; set; }
    }
}
