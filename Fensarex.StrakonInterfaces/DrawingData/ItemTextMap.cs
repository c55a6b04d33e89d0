namespace Fensarex.StrakonInterfaces.DrawingData
{
    /// <summary>
    /// zum Zurückholen der ItemTexts vom Anwender (z.B. statt ISO -> SPECIAL07 bei Maschinenkonsolen)
    /// </summary>
    public class ItemTextMap
    {

        /// <summary>
        /// Der Teilename
        /// </summary>
        public string PartName { get; set; }

        /// <summary>
        /// Die TN
        /// </summary>
        public string ItemNumber { get; set; }

        /// <summary>
        /// Der ItemText
        /// </summary>
        public string ItemText { get; set; }
    }
}
