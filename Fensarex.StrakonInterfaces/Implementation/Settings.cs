/*
 * Reads and writes typed entries in a native settings store exported by dkse-x64.dll, where each
 * entry is addressed by a chapter and an entry name. Every accessor copies its string arguments
 * into ArrayFromC buffers through ArrayFromCSpecialization.ReadFrom, passes them by reference to
 * the matching export, and then disposes the buffers. Getters report a native error code through
 * an out parameter, while setters report nothing back. Nothing is kept between calls, because each
 * call builds and releases its own buffers.
 */
using System;
using System.Runtime.InteropServices;

using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.Implementation {
    /// <summary>
    /// All accessors are virtual, so a subclass can override any one typed getter or setter and
    /// leave the others as they are.
    /// </summary>
    public class Settings : ISettings {

        /// <summary>
        /// Strings cross the boundary as ArrayFromC structs passed by ref rather than through
        /// string marshalling, and the getters receive the native status in the trailing ref int.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern int Settings_getInt(ref ArrayFromC chapter, ref ArrayFromC entryName, ref int error);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern double Settings_getFloat(ref ArrayFromC chapter, ref ArrayFromC entryName, ref int error);
        /// <summary>
        /// With default P/Invoke marshalling, this bool return is read as a 4-byte Win32 BOOL, so
        /// any nonzero native value becomes true.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern bool Settings_getBool(ref ArrayFromC chapter, ref ArrayFromC entryName, ref int error);
        /// <summary>
        /// Unlike the other getters, this export returns void and writes its result into the first
        /// buffer argument.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void Settings_getString(ref ArrayFromC cRetVal, ref ArrayFromC chapter, ref ArrayFromC entryName, ref int error);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void Settings_setInt(ref ArrayFromC chapter, ref ArrayFromC entryName, int value);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void Settings_setFloat(ref ArrayFromC chapter, ref ArrayFromC entryName, double value);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void Settings_setBool(ref ArrayFromC chapter, ref ArrayFromC entryName, bool value);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void Settings_setString(ref ArrayFromC chapter, ref ArrayFromC entryName, ref ArrayFromC value);

        public virtual int GetInt(string chapter, string entryName, out int error) {
            // Each buffer is constructed with 0 and then filled from the managed string, and this
            // pattern repeats for every string argument in the class.
            ArrayFromC cChapter = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref cChapter, chapter);
            ArrayFromC cEntryName = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref cEntryName, entryName);
            // The native status is zero before the call, so a value the native side leaves
            // untouched reaches the caller as 0.
            int cError = 0;
            int cRetVal = Settings_getInt(ref cChapter, ref cEntryName, ref cError);
            // The buffers are released only after the native call has returned, because the export
            // reads them by reference during the call.
            cChapter.Dispose();
            cEntryName.Dispose();
            // The out parameter is assigned from the local copy after the native call, so the
            // caller sees whatever status the export wrote.
            error = cError;
            return cRetVal;
        }
        public virtual double GetFloat(string chapter, string entryName, out int error) {
            ArrayFromC cChapter = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref cChapter, chapter);
            ArrayFromC cEntryName = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref cEntryName, entryName);
            int cError = 0;
            double cRetVal = Settings_getFloat(ref cChapter, ref cEntryName, ref cError);
            cChapter.Dispose();
            cEntryName.Dispose();
            error = cError;
            return cRetVal;
        }
        public virtual bool GetBool(string chapter, string entryName, out int error) {
            ArrayFromC cChapter = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref cChapter, chapter);
            ArrayFromC cEntryName = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref cEntryName, entryName);
            int cError = 0;
            bool cRetVal = Settings_getBool(ref cChapter, ref cEntryName, ref cError);
            cChapter.Dispose();
            cEntryName.Dispose();
            error = cError;
            return cRetVal;
        }
        public virtual String GetString(string chapter, string entryName, out int error) {
            // This empty buffer is the destination that Settings_getString fills in.
            ArrayFromC cRetVal = new ArrayFromC(0);
            ArrayFromC cChapter = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref cChapter, chapter);
            ArrayFromC cEntryName = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref cEntryName, entryName);
            int cError = 0;
            Settings_getString(ref cRetVal, ref cChapter, ref cEntryName, ref cError);
            cChapter.Dispose();
            cEntryName.Dispose();
            error = cError;
            // Turns the buffer filled by the native call into the managed string that is returned.
            return ArrayFromCSpecialization.DataAsString(cRetVal, true);
        }
        public virtual void SetInt(string chapter, string entryName, int value) {
            ArrayFromC cChapter = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref cChapter, chapter);
            ArrayFromC cEntryName = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref cEntryName, entryName);
            // Primitive values pass by value, and the setters have no error channel, so a failed
            // write is not visible to the caller.
            Settings_setInt(ref cChapter, ref cEntryName, value);
            cChapter.Dispose();
            cEntryName.Dispose();
        }
        public virtual void SetFloat(string chapter, string entryName, double value) {
            ArrayFromC cChapter = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref cChapter, chapter);
            ArrayFromC cEntryName = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref cEntryName, entryName);
            Settings_setFloat(ref cChapter, ref cEntryName, value);
            cChapter.Dispose();
            cEntryName.Dispose();
        }
        public virtual void SetBool(string chapter, string entryName, bool value) {
            ArrayFromC cChapter = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref cChapter, chapter);
            ArrayFromC cEntryName = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref cEntryName, entryName);
            Settings_setBool(ref cChapter, ref cEntryName, value);
            cChapter.Dispose();
            cEntryName.Dispose();
        }
        public virtual void SetString(string chapter, string entryName, string value) {
            ArrayFromC cChapter = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref cChapter, chapter);
            ArrayFromC cEntryName = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref cEntryName, entryName);
            ArrayFromC cValue = new ArrayFromC(0);
            // The string value needs a buffer of its own, which makes three buffers to dispose
            // after the call instead of two.
            ArrayFromCSpecialization.ReadFrom(ref cValue, value);
            Settings_setString(ref cChapter, ref cEntryName, ref cValue);
            cChapter.Dispose();
            cEntryName.Dispose();
            cValue.Dispose();
        }
    } //end class Settings

} //end namespace
