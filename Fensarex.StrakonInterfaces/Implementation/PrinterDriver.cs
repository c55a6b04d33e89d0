/*
 * Drives a native printer driver object in dkse-x64.dll through IPrinterDriver. Create returns a
 * raw handle that the caller keeps and passes to Load, GetPens, SetPens and Save, and finally to
 * Destroy. The class itself stores no handle or other state. Strings and int arrays are copied
 * into ArrayFromC buffers before each native call, and array results come back in such buffers and
 * are turned into int arrays. SupportsColor works on a file name alone and needs no handle.
 */
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.Implementation
{
    /// <summary>
    /// Manages our printer driver
    /// </summary>
    public class PrinterDriver : IPrinterDriver
    {
        /// <summary>
        /// create the printer driver
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "PrinterDriver_create", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr PrinterDriver_create(int pens, int nploPen, ref Fensarex.StrakonInterfaces.Core.ArrayFromC defaultColors);

        /// <summary>
        /// load printer driver from file
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "PrinterDriver_load", CharSet = CharSet.Unicode)]
        private static extern bool PrinterDriver_load(System.IntPtr driver, ref Fensarex.StrakonInterfaces.Core.ArrayFromC filename, ref int colorMode, ref int pensNumber, ref Fensarex.StrakonInterfaces.Core.ArrayFromC printerColors, ref Fensarex.StrakonInterfaces.Core.ArrayFromC screenColors);

        /// <summary>
        /// Retrieves the pen colors for the driver
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "PrinterDriver_getPens", CharSet = CharSet.Unicode)]
        private static extern bool PrinterDriver_getPens(System.IntPtr driver, ref Fensarex.StrakonInterfaces.Core.ArrayFromC pens);

        /// <summary>
        /// applies the pen colors to the driver
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "PrinterDriver_setPens", CharSet = CharSet.Unicode)]
        private static extern bool PrinterDriver_setPens(System.IntPtr driver, ref Fensarex.StrakonInterfaces.Core.ArrayFromC pens);


        /// <summary>
        /// saves the driver
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "PrinterDriver_save", CharSet = CharSet.Unicode)]
        private static extern bool PrinterDriver_save(System.IntPtr driver, ref Fensarex.StrakonInterfaces.Core.ArrayFromC filename, int colorMode, int pensNumber, ref Fensarex.StrakonInterfaces.Core.ArrayFromC printerColors, ref Fensarex.StrakonInterfaces.Core.ArrayFromC screenColors);

        /// <summary>
        /// deletes the driver
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "PrinterDriver_destroy", CharSet = CharSet.Unicode)]
        private static extern void PrinterDriver_destroy(System.IntPtr driver);

        /// <summary>
        /// queries whether colored output is supported given the printer file
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "PrinterDriver_supportsColor", CharSet = CharSet.Unicode)]
        private static extern bool PrinterDriver_supportsColor(ref Fensarex.StrakonInterfaces.Core.ArrayFromC filename);

        #region IPrinterDriver Members

        /// <inheritdoc cref="IPrinterDriver.Create" />
		public virtual System.IntPtr Create(int pens, int nploPen, int[] defaultColors)
		{
            // The default colors are copied into a native buffer, which is disposed once the
            // create call has returned. The returned handle is the only link to the new driver and
            // is what Destroy takes.
            Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_defaultColors = new StrakonInterfaces.Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_defaultColors, defaultColors);
			System.IntPtr ret = PrinterDriver_create(pens, nploPen, ref keeper_defaultColors);
            keeper_defaultColors.Dispose();
            return ret;
		}

        /// <inheritdoc cref="IPrinterDriver.Load" />
		public virtual bool Load(System.IntPtr driver, string filename, ref int colorMode, ref int pensNumber, ref int[] printerColors, ref int[] screenColors)
		{
            Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_filename = new StrakonInterfaces.Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_filename, filename);
            // The caller's current printer and screen color arrays are copied in, and the same
            // buffers are read back after the call, so they carry data both ways.
            Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_printerColors = new StrakonInterfaces.Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_printerColors, printerColors);
            Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_screenColors = new StrakonInterfaces.Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_screenColors, screenColors);
			// colorMode and pensNumber are passed by reference, so whatever the native load sets
			// reaches the caller's variables directly, without conversion.
			bool ret = PrinterDriver_load(driver, ref keeper_filename, ref colorMode, ref pensNumber, ref keeper_printerColors, ref keeper_screenColors);
            keeper_filename.Dispose();
            // Both color arrays are replaced from the buffers after the call, so the caller's
            // arrays are overwritten even when ret is false. These two buffers are not disposed
            // here but are passed to DataAsArrayInt with true.
            printerColors = ArrayFromCSpecialization.DataAsArrayInt(keeper_printerColors, true);
            screenColors = ArrayFromCSpecialization.DataAsArrayInt(keeper_screenColors, true);
            return ret;
		}

        /// <inheritdoc cref="IPrinterDriver.GetPens" />
		public virtual bool GetPens(System.IntPtr driver, out int[] pens)
		{
            // The empty buffer is filled by the native call, and pens is assigned from it even
            // when ret is false.
            Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_pens = new StrakonInterfaces.Core.ArrayFromC(0);
			bool ret = PrinterDriver_getPens(driver, ref keeper_pens);
            pens = ArrayFromCSpecialization.DataAsArrayInt(keeper_pens, true);
            return ret;
        }

        /// <inheritdoc cref="IPrinterDriver.SetPens" />
		public virtual bool SetPens(System.IntPtr driver, int[] pens)
		{
            Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_pens = new StrakonInterfaces.Core.ArrayFromC(0);
            // The pen array is copied into a buffer that lives until the native set call has
            // returned.
            ArrayFromCSpecialization.ReadFrom(ref keeper_pens, pens);
            bool ret = PrinterDriver_setPens(driver, ref keeper_pens);
            keeper_pens.Dispose();
            return ret;
		}

        /// <inheritdoc cref="IPrinterDriver.Save" />
		public virtual bool Save(System.IntPtr driver, string filename, int colorMode, int pensNumber, int[] printerColors, int[] screenColors)
		{
            Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_filename = new StrakonInterfaces.Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_filename, filename);
            Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_printerColors = new StrakonInterfaces.Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_printerColors, printerColors);
            Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_screenColors = new StrakonInterfaces.Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_screenColors, screenColors);
            // Save takes colorMode and pensNumber by value, unlike Load, so nothing is written
            // back to the caller.
            bool ret = PrinterDriver_save(driver, ref keeper_filename, colorMode, pensNumber, ref keeper_printerColors, ref keeper_screenColors);
            // All three buffers are released after the call, including the two color buffers that
            // Load converts rather than disposes.
            keeper_filename.Dispose();
            keeper_printerColors.Dispose();
            keeper_screenColors.Dispose();
            return ret;
        }

        /// <inheritdoc cref="IPrinterDriver.Destroy" />
		public virtual void Destroy(System.IntPtr driver)
		{
			// The class holds no copy of the handle, so keeping it from being used again after
			// this call is up to the caller.
			PrinterDriver_destroy(driver);
		}

        /// <inheritdoc cref="IPrinterDriver.SupportsColor" />
		public virtual bool SupportsColor(string filename)
		{
            Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_filename = new StrakonInterfaces.Core.ArrayFromC(0);
            // Only the file name is marshalled, so this check needs no handle from Create.
            ArrayFromCSpecialization.ReadFrom(ref keeper_filename, filename);
            bool ret = PrinterDriver_supportsColor(ref keeper_filename);
            keeper_filename.Dispose();
            return ret;
		}

		#endregion
	}
}
