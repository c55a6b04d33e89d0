using System.Collections.Generic;

namespace Fensarex.StrakonInterfaces.Stack
{
    /// <summary>
    /// Wrapper holding the admin data of several stacks in one object.
    /// </summary>
    public class AdminDataList
    {
        /// <summary>
        /// Administrative Daten der Stack
        /// </summary>
        public List<AdminData> Items { get; set; }
    }
}
