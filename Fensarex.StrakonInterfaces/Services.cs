/*
 * Holds the process-wide service instances in public static fields. Each field is null until
 * assigned, which ServicesImpl.initialize does for every field except AutoCad.
 */
using Fensarex.StrakonInterfaces;

namespace Fensarex.StrakonInterfaces
{
    public class Services
    {

        #region fields


        public static IStrakon2 Strakon2;
        public static IStrakon Strakon;
        public static IEditor Editor;
        public static IMesh Mesh;
        public static IPrinterDriver PrinterDriver;
        public static IAmbience Ambience;
        public static IProfile Profile;
        public static ISettings Settings;
        public static IStairs Stairs;
        public static ITesterinoKlass TesterinoKlass;
        public static IAutoCad AutoCad;
        #endregion





    }
}
