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
        // package levels and product lines the dialogs name (another version's set)
        Plotter = 32,
        BasicPackage = 64,
        BasicPackage1 = 128,
        BasicPackage2 = 256,
        Strakon2017 = 512,
        StNac = 1024,
        Raumgestaltung = 2048,
        FooHaus = 4096,
        SchaltIng = 8192,
        StromIT = 16384,
        CadWiz = 32768,
        SteelFabricStatik = 65536,

        /// <summary>
        /// All is the union of every flag; a new package flag must be added here too.
        /// </summary>
        All = Light | Standard | Premium | StrakonPackage.Viewer | EBComposite | Plotter | BasicPackage | BasicPackage1
            | BasicPackage2 | Strakon2017 | StNac | Raumgestaltung | FooHaus | SchaltIng | StromIT | CadWiz | SteelFabricStatik,
    }
}
