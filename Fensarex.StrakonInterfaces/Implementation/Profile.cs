/*
 * Reads and writes named settings in the native user profile of dkse-x64.dll through IProfile.
 * Each method copies its string arguments into ArrayFromC buffers: the entry name, and for
 * GetValue and SetValue also a chapter. It then makes one native call and disposes those buffers
 * once the call has returned. Numeric and boolean getters take their default as a plain value and
 * return the native result directly. String getters pass the default as a buffer and receive the
 * answer in a separate result buffer, which is then turned into a .NET string. The class keeps no
 * state, so it imposes no order on calls.
 */
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.Implementation
{
    /// <summary>
    /// user profile manager
    /// </summary>
    public class Profile : IProfile
    {
        /// <summary>Returns an integer value</summary>
        [DllImport("dkse-x64.dll", EntryPoint = "Profile_getInt", CharSet = CharSet.Unicode)]
        private static extern int Profile_getInt(ref Fensarex.StrakonInterfaces.Core.ArrayFromC entryName, int defaultValue);

        /// <summary>Returns a floating point value</summary>
        [DllImport("dkse-x64.dll", EntryPoint = "Profile_getFloat", CharSet = CharSet.Unicode)]
        private static extern double Profile_getFloat(ref Fensarex.StrakonInterfaces.Core.ArrayFromC entryName, double defaultValue);

        /// <summary>Returns a boolean value</summary>
        [DllImport("dkse-x64.dll", EntryPoint = "Profile_getBool", CharSet = CharSet.Unicode)]
        private static extern bool Profile_getBool(ref Fensarex.StrakonInterfaces.Core.ArrayFromC entryName, bool defaultValue);

        /// <summary>Returns a std::string value</summary>
        [DllImport("dkse-x64.dll", EntryPoint = "Profile_getString", CharSet = CharSet.Unicode)]
        private static extern void Profile_getString(ref Fensarex.StrakonInterfaces.Core.ArrayFromC cRetVal, ref Fensarex.StrakonInterfaces.Core.ArrayFromC entryName, ref Fensarex.StrakonInterfaces.Core.ArrayFromC defaultValue);

        /// <summary>Returns a std::string with quotes</summary>
        [DllImport("dkse-x64.dll", EntryPoint = "Profile_getStringWithQuotes", CharSet = CharSet.Unicode)]
        private static extern void Profile_getStringWithQuotes(ref Fensarex.StrakonInterfaces.Core.ArrayFromC cRetVal, ref Fensarex.StrakonInterfaces.Core.ArrayFromC entryName, ref Fensarex.StrakonInterfaces.Core.ArrayFromC defaultValue);

        /// <summary>Returns a value</summary>
        [DllImport("dkse-x64.dll", EntryPoint = "Profile_getValue", CharSet = CharSet.Unicode)]
        private static extern void Profile_getValue(ref Fensarex.StrakonInterfaces.Core.ArrayFromC cRetVal, ref Fensarex.StrakonInterfaces.Core.ArrayFromC chapter, ref Fensarex.StrakonInterfaces.Core.ArrayFromC entryName, ref Fensarex.StrakonInterfaces.Core.ArrayFromC defaultValue);

        /// <summary>writes an integer value</summary>
        [DllImport("dkse-x64.dll", EntryPoint = "Profile_setInt", CharSet = CharSet.Unicode)]
        private static extern void Profile_setInt(ref Fensarex.StrakonInterfaces.Core.ArrayFromC entryName, int value);

        /// <summary>writes a floating point value</summary>
        [DllImport("dkse-x64.dll", EntryPoint = "Profile_setFloat", CharSet = CharSet.Unicode)]
        private static extern void Profile_setFloat(ref Fensarex.StrakonInterfaces.Core.ArrayFromC entryName, double value);

        /// <summary>writes an boolean value</summary>
        [DllImport("dkse-x64.dll", EntryPoint = "Profile_setBool", CharSet = CharSet.Unicode)]
        private static extern void Profile_setBool(ref Fensarex.StrakonInterfaces.Core.ArrayFromC entryName, bool value);

        /// <summary>writes an std::string value</summary>
        [DllImport("dkse-x64.dll", EntryPoint = "Profile_setString", CharSet = CharSet.Unicode)]
        private static extern void Profile_setString(ref Fensarex.StrakonInterfaces.Core.ArrayFromC entryName, ref Fensarex.StrakonInterfaces.Core.ArrayFromC value);

        /// <summary>writes an std::string value with quotes</summary>
        [DllImport("dkse-x64.dll", EntryPoint = "Profile_setStringWithQuotes", CharSet = CharSet.Unicode)]
        private static extern void Profile_setStringWithQuotes(ref Fensarex.StrakonInterfaces.Core.ArrayFromC entryName, ref Fensarex.StrakonInterfaces.Core.ArrayFromC value);

        /// <summary>
        /// Writes a string value under the given chapter and entry name; it is the write side of
        /// Profile_getValue, which also takes a chapter.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "Profile_setValue", CharSet = CharSet.Unicode)]
        private static extern void Profile_setValue(ref Fensarex.StrakonInterfaces.Core.ArrayFromC chapter, ref Fensarex.StrakonInterfaces.Core.ArrayFromC entryName, ref Fensarex.StrakonInterfaces.Core.ArrayFromC value);

        #region IProfile Members

        /// <inheritdoc cref="IProfile.GetInt" />
		public virtual int GetInt(string entryName, int defaultValue)
		{
			// The entry name buffer must stay alive through the native call, so it is disposed
			// only after the value has been read.
			Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_entryName = new StrakonInterfaces.Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_entryName, entryName);
            // The default is passed to the native side as is, and what comes back is returned
            // unchanged; this method adds no checks of its own.
            int ret = Profile_getInt(ref keeper_entryName, defaultValue);
            keeper_entryName.Dispose();
            return ret;
		}

        /// <inheritdoc cref="IProfile.GetFloat" />
		public virtual double GetFloat(string entryName, double defaultValue)
		{
			Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_entryName = new StrakonInterfaces.Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_entryName, entryName);
            // Same pattern as GetInt, with the default and the result carried as double.
            double ret = Profile_getFloat(ref keeper_entryName, defaultValue);
            keeper_entryName.Dispose();
            return ret;
		}

        /// <inheritdoc cref="IProfile.GetBool" />
		public virtual bool GetBool(string entryName, bool defaultValue)
		{
			Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_entryName = new StrakonInterfaces.Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_entryName, entryName);
            // Same pattern as GetInt, with a bool default and result.
            bool ret = Profile_getBool(ref keeper_entryName, defaultValue);
            keeper_entryName.Dispose();
            return ret;
		}

        /// <inheritdoc cref="IProfile.GetString" />
		public virtual string GetString(string entryName, string defaultValue)
		{
			// cRetVal receives the result string from the native call, and the default is sent in
			// its own buffer, so one lookup uses three buffers.
			Fensarex.StrakonInterfaces.Core.ArrayFromC cRetVal = new StrakonInterfaces.Core.ArrayFromC(0);
            Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_entryName = new StrakonInterfaces.Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_entryName, entryName);
            Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_defaultValue = new StrakonInterfaces.Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_defaultValue, defaultValue);
            // The native argument order is result buffer first, then entry name, then default,
            // matching the DllImport declaration.
            Profile_getString(ref cRetVal, ref keeper_entryName, ref keeper_defaultValue);
            keeper_entryName.Dispose();
            keeper_defaultValue.Dispose();
            // Only the input buffers are disposed explicitly. The result buffer goes to
            // DataAsString with true after them.
            return ArrayFromCSpecialization.DataAsString(cRetVal, true);
		}

        /// <inheritdoc cref="IProfile.GetStringWithQuotes" />
		public virtual string GetStringWithQuotes(string entryName, string defaultValue)
		{
			// Same buffer handling as GetString; only the native entry point differs, the one for
			// quoted strings.
			Fensarex.StrakonInterfaces.Core.ArrayFromC cRetVal = new StrakonInterfaces.Core.ArrayFromC(0);
            Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_entryName = new StrakonInterfaces.Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_entryName, entryName);
            Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_defaultValue = new StrakonInterfaces.Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_defaultValue, defaultValue);
            Profile_getStringWithQuotes(ref cRetVal, ref keeper_entryName, ref keeper_defaultValue);
            keeper_entryName.Dispose();
            keeper_defaultValue.Dispose();
            return ArrayFromCSpecialization.DataAsString(cRetVal, true);
		}

        /// <inheritdoc cref="IProfile.GetValue" />
		public virtual string GetValue(string chapter, string entryName, string defaultValue)
		{
			// chapter adds a second key next to the entry name, so four buffers are in play:
			// result, chapter, entry name and default.
			Fensarex.StrakonInterfaces.Core.ArrayFromC cRetVal = new StrakonInterfaces.Core.ArrayFromC(0);
            Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_chapter = new StrakonInterfaces.Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_chapter, chapter);
            Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_entryName = new StrakonInterfaces.Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_entryName, entryName);
            Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_defaultValue = new StrakonInterfaces.Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_defaultValue, defaultValue);
            // The native order is result, chapter, entry name, default. It must match the
            // DllImport declaration above, because marshalling follows position, not parameter
            // name.
            Profile_getValue(ref cRetVal, ref keeper_chapter, ref keeper_entryName, ref keeper_defaultValue);
            keeper_chapter.Dispose();
            keeper_entryName.Dispose();
            keeper_defaultValue.Dispose();
            return ArrayFromCSpecialization.DataAsString(cRetVal, true);
		}

        /// <inheritdoc cref="IProfile.SetInt" />
		public virtual void SetInt(string entryName, int value)
		{
			// Setters return nothing, so the caller gets no sign of whether the write took place.
			Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_entryName = new StrakonInterfaces.Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_entryName, entryName);
            Profile_setInt(ref keeper_entryName, value);
            keeper_entryName.Dispose();
		}

        /// <inheritdoc cref="IProfile.SetFloat" />
		public virtual void SetFloat(string entryName, double value)
		{
			Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_entryName = new StrakonInterfaces.Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_entryName, entryName);
            // Same as SetInt, with the value passed to the native side as a double.
            Profile_setFloat(ref keeper_entryName, value);
            keeper_entryName.Dispose();
		}

        /// <inheritdoc cref="IProfile.SetBool" />
		public virtual void SetBool(string entryName, bool value)
		{
			Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_entryName = new StrakonInterfaces.Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_entryName, entryName);
            // Same as SetInt, with the value passed to the native side as a bool.
            Profile_setBool(ref keeper_entryName, value);
            keeper_entryName.Dispose();
		}

        /// <inheritdoc cref="IProfile.SetString" />
		public virtual void SetString(string entryName, string value)
		{
			// The entry name and the value are each marshalled into their own buffer, and both are
			// released after the call.
			Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_entryName = new StrakonInterfaces.Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_entryName, entryName);
            Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_value = new StrakonInterfaces.Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_value, value);
            Profile_setString(ref keeper_entryName, ref keeper_value);
            keeper_entryName.Dispose();
            keeper_value.Dispose();
		}

        /// <inheritdoc cref="IProfile.SetStringWithQuotes" />
		public virtual void SetStringWithQuotes(string entryName, string value)
		{
			// Same handling as SetString; only the native entry point differs, the one for quoted
			// strings.
			Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_entryName = new StrakonInterfaces.Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_entryName, entryName);
            Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_value = new StrakonInterfaces.Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_value, value);
            Profile_setStringWithQuotes(ref keeper_entryName, ref keeper_value);
            keeper_entryName.Dispose();
            keeper_value.Dispose();
		}

        /// <inheritdoc cref="IProfile.SetValue" />
		public virtual void SetValue(string chapter, string entryName, string value)
		{
			// Chapter, entry name and value are marshalled in that order to match the
			// Profile_setValue parameters.
			Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_chapter = new StrakonInterfaces.Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_chapter, chapter);
            Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_entryName = new StrakonInterfaces.Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_entryName, entryName);
            Fensarex.StrakonInterfaces.Core.ArrayFromC keeper_value = new StrakonInterfaces.Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_value, value);
            Profile_setValue(ref keeper_chapter, ref keeper_entryName, ref keeper_value);
            // All three input buffers are disposed after the call. No result buffer is needed,
            // since nothing is read back.
            keeper_chapter.Dispose();
            keeper_entryName.Dispose();
            keeper_value.Dispose();
		}

		#endregion
	}
}
