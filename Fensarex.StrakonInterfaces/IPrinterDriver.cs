namespace Fensarex.StrakonInterfaces
{
    using System;

    /// <summary>
    /// Type definition of entry points into Fensarex printer drivers.
    /// </summary>
    public interface IPrinterDriver
    {
        /// <summary>
        /// Create a printer driver object.
        /// </summary>
        /// <param name="pens">Number of pens.</param>
        /// <param name="nploPen">Number of locked pens.</param>
        /// <param name="defaultColors">Default colors array.</param>
        /// <returns>Non-zero object handle on success.</returns>
        IntPtr Create(int pens, int nploPen, int[] defaultColors);

        /// <summary>
        /// Loads a pen setup from a file into a driver object made with Create, mirroring Save. The
        /// ref arguments carry values in and receive what was read, so callers must pass
        /// initialised variables, arrays included. The returned color mode, pen count and arrays
        /// belong together and should be passed back to Save unchanged to round-trip a file.
        /// Whether a file's color mode is settable at all can be checked first with SupportsColor,
        /// since color modes may depend on the init file version.
        /// </summary>
        bool Load(IntPtr driver, string filename, ref int colorMode, ref int pensNumber, ref int[] printerColors, ref int[] screenColors);

        /// <summary>
        /// Retrieve current pens from object.
        /// </summary>
        /// <param name="driver">Object created with <see cref="Create"/>.</param>
        /// <param name="pens">Pens data.</param>
        /// <returns>True if successful.</returns>
        bool GetPens(IntPtr driver, out int[] pens);

        /// <summary>
        /// Set pen colors for this driver.
        /// </summary>
        /// <param name="driver">Object created with <see cref="Create"/>.</param>
        /// <param name="pens">Pens array.</param>
        /// <returns>True if successful.</returns>
        bool SetPens(IntPtr driver, int[] pens);

        /// <summary>
        /// Save into a file with given color mode.
        /// </summary>
        /// <param name="driver">Object created with <see cref="Create"/>.</param>
        /// <param name="filename">File name to save to.</param>
        /// <param name="colorMode">Printer color mode to save.</param>
        /// <param name="pensNumber">Number of pens.</param>
        /// <param name="printerColors">Colors to use for a printer.</param>
        /// <param name="screenColors">Colors to use for screen.</param>
        bool Save(IntPtr driver, string filename, int colorMode, int pensNumber, int[] printerColors, int[] screenColors);

        /// <summary>
        /// Destroy driver object.
        /// </summary>
        /// <param name="driver">Object created with <see cref="Create"/>.</param>
        void Destroy(IntPtr driver);

        /// <summary>
        /// Test if color printing is supported.
        /// </summary>
        /// <param name="filename">File to open. Color modes can be specific to initfile version.</param>
        /// <returns>True if printer colors are settable.</returns>
        bool SupportsColor(string filename);
    }
}
