/*
 * Holds the general values of a prefab item numbering as settable properties with no logic of
 * their own. Item number, dimensions, item type and counting factor are stored directly. Stat
 * position, number, weight and the five additional item fields each come as a bool Choice flag
 * followed by its value.
 */
using System.Xml.Serialization;


namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    public class GeneralPrefabItemNumberingData
    {
        public string ItemNumber { get; set; } 

        public double Length { get; set; }  
        
        public double Thickness { get; set; }

        public double Width { get; set; }

        public int ItemType { get; set; }

        public string TypeAdd { get; set; }

        public int CountingFactor { get; set; }

        /// <summary>
        /// A Choice flag and its value are independent properties. Nothing here clears or checks
        /// the value while the flag is false.
        /// </summary>
        public bool StatPositionChoice { get; set; }

        public string StatPosition { get; set; }

        public bool NumberChoice { get; set; }

        public string Number { get; set; }

        public bool WeightChoice { get; set; }

        public double Weight { get; set; }

        public bool ItemAdditional1Choice { get; set; }

        public string ItemAdditional1 { get; set; }

        public bool ItemAdditional2Choice { get; set; }

        public string ItemAdditional2 { get; set; }

        public bool ItemAdditional3Choice { get; set; }

        public string ItemAdditional3 { get; set; }

        public bool ItemAdditional4Choice { get; set; }

        public string ItemAdditional4 { get; set; }

        public bool ItemAdditional5Choice { get; set; }

        public string ItemAdditional5 { get; set; }
    }
}
