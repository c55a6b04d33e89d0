/*
 * Routes ZipLogger's logger lookup and debug output to the Strakon logging service.
 */
using System;

using static Fensarex.StrakonInterfaces.Services;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs
{
    internal class ZipLoggerWrapper
    {
        static ZipLoggerWrapper()
        {
        }

        /// <summary>
        /// ZipLogger reaches Strakon logging only after these assignments.
        /// </summary>
        public static void Initialize()
        {
            ZipLogger.LogGet = LogGet;
            ZipLogger.LogDebug = LogDebug;
        }

        public static void LogGet(string loggerName, out IntPtr logger)
        {
            Strakon.LogGet(loggerName, out logger);
        }

        public static void LogDebug(IntPtr logger, string message)
        {
            Strakon.LogDebug(logger, message);
        }
    }
}
