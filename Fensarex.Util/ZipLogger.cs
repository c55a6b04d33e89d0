/*
 * Holds two delegate slots, assigned elsewhere, for getting a native logger pointer by name and
 * sending it debug messages as wide strings.
 */
using System;
using System.Runtime.InteropServices;

namespace Fensarex.Util
{
	public static class ZipLogger
	{
		public delegate void LogGetFt              	([MarshalAs(UnmanagedType.LPWStr)] string loggerName, out IntPtr loggerPointer);
		public delegate void LogDebugFt 			(IntPtr loggerPointer, [MarshalAs(UnmanagedType.LPWStr)] string message);

		public static LogGetFt  		LogGet;
		public static LogDebugFt		LogDebug;
	}
}
