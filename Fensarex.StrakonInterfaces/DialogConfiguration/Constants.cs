namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    /// <summary>
    /// Name of the native library the DialogConfiguration imports bind to.
    /// </summary>
    internal static class Constants
    {
        public const string Path = "dkse-x64.dll";
    }
}
