using System;
using System.Collections.Generic;

namespace Fensarex.StrakonInterfaces.Stack
{
    /// <summary>
    /// One placement record for a stacked piece; StackNumber and StackLevel locate it, and a
    /// negative StackLevel marks a suboptimally placed piece.
    /// </summary>
    public class StackableData:Core.Object
    {

        /// <summary>
        /// Die Nummer der Stack, in der der Beistellpunkt liegt
        /// </summary>
        public int StackNumber { get; set; }
        /// <summary>
        /// Das Level in der Stack (-1 bzw. Wert &lt; 0 ist das Level für suboptimal platzierte Stücke)
        /// </summary>
        public int StackLevel { get; set; }
        
        public double XPos { get; set; }
        
        public double YPos { get; set; }
        
        public double ZOff { get; set; }
        
        /// <summary>
        /// Integer turn value about the Z axis; its units are not defined here.
        /// </summary>
        public int ZTurn { get; set; }
        
        public string Id { get; set; }
    }
}
