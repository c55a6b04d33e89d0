using System;

namespace Fensarex.StrakonUtil
{
    [Flags()]
    public enum StrakonPackage : int
    {
        None = 0,
        Light = 1,
        Standard = 2,
        Premium = 4,
        Viewer = 8,
        EBComposite = 16,

        /// <summary>
        /// All is the union of every flag (31); a new package flag must be added here too.
        /// </summary>
        All = Light | Standard | Premium | StrakonPackage.Viewer | EBComposite,
    }
}
