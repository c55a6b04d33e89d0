namespace Fensarex.StrakonDialogs
    {
    /// <summary>
    /// Interne Layer-Definition für die Layer-Nummer und den Layer-Namen
    /// </summary>
    public class StrakonLayer
        {
        public string Number;
        public string Name;

        /// <summary>
        /// The name comes first here, then the number, unlike the field order.
        /// </summary>
        public StrakonLayer( string name, string number )
            {
            Number = number;
            Name = name;
            }

        }
    }
