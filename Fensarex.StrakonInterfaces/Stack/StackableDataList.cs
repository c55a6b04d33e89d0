using System.Collections.Generic;

namespace Fensarex.StrakonInterfaces.Stack
{
    /// <summary>
    /// Wrapper so the placements travel as one serializable object.
    /// </summary>
    public class StackableDataList
    {
        /// <summary>
        /// Liste der StackableData-Objekte
        /// </summary>
        public List<StackableData> Items { get; set; }
    }
}
