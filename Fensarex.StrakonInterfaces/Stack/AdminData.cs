using Fensarex.StrakonInterfaces;

namespace Fensarex.StrakonInterfaces.Stack
{
    /// <summary>
    /// Administrative Daten der Stack
    /// </summary>
    public class AdminData
    {
        /// <summary>
        /// Der Zeichnungsname
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Die Stacklänge in X-Richtung
        /// </summary>
        public double StackLength { get; set; }

        /// <summary>
        /// Die Stackbreite in Y-Richtung
        /// </summary>
        public double StackWidth { get; set; }

        /// <summary>
        /// Die Stackhöhe in Z-Richtung
        /// </summary>
        public double StackHeight { get; set; }

        /// <summary>
        /// Der StackType (z.B. für mehrere Paletten, U-Profile etc.)
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// Maximales Gewicht
        /// </summary>
        public double MaxWeight { get; set; }

        /// <summary>
        /// Abstand zwischen 2 einzelnen Stacks
        /// </summary>
        public double SpaceBetweenStackable { get; set; }

        /// <summary>
        /// Abstand von der Stackables zum Pallettenrand
        /// </summary>
        public double SpaceToOuter { get; set; }
    }
}
