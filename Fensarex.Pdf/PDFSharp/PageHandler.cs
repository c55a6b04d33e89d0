/*
 * Keeps one process-wide slot for either a page analyzer or a page builder working on a single
 * PdfPage, and stops the two from running at the same time. A Start call creates the worker for
 * the given page, and the matching Stop call releases it. Callers reach the active worker through
 * the static Analyzer or Builder property.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.Internal;
using PdfSharp.Drawing;
using PdfSharp.Pdf.Annotations;
using Fensarex.Pdf.Common.Text;

using Fensarex.Pdf.DataExchangeModels.Fonts;

namespace Fensarex.Pdf.PDFSharp
{
    /// <summary>
    /// Manages the one-by-one evaluation process of pages
    /// 
    /// </summary>
    internal class PageHandler
    {
        /// <summary>
        /// 0 means idle, 1 means an analyzer is running and 2 means a builder is running. It is
        /// static, so all callers share it.
        /// </summary>
        static ushort stateOfActivity;

        public static PageAnalyzer Analyzer { get; private set; }
        public static PageBuilder Builder { get; private set; }

        public static void StartAnalyzer(PdfPage page)
        {
            // Only a running builder blocks this. Calling it while an analyzer is active replaces
            // that analyzer.
            if (stateOfActivity == 2)
                throw new Exception("Handler is active");

            stateOfActivity = 1;
            Analyzer = new PageAnalyzer(page);
        }

        public static void StopAnalyzer()
        {
            stateOfActivity = 0;
            Analyzer = null;
        }

        public static void StartBuilder(PdfPage page)
        {
            if (stateOfActivity == 1)
                throw new Exception("Handler is active");

            stateOfActivity = 2;
            Builder = new PageBuilder(page);
        }

        public static void StopBuilder()
        {
            stateOfActivity = 0;

            // An open named layer is ended before disposal so that its content is closed off.
            if (!string.IsNullOrEmpty(Builder.CurrentLayerName) && Builder.HasLayers)
            {
                Builder.EndLayerContent();
            }

            Builder.Dispose();
            Builder = null;
        }

        public static bool IsActive
        {
            get
            {
                // Reads the worker references rather than the state flag.
                return (Analyzer != null || Builder != null);
            }
        }

        public int UserUnit { get; set; }


    }
}
