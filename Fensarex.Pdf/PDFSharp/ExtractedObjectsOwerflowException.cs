/*
 * Exception that carries only a settable object count and no custom message.
 */
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.Filters;
using PdfSharp.Pdf.Internal;
using PdfSharp.Pdf.IO;
using System;

namespace Fensarex.Pdf.PDFSharp
{
	internal class ExtractedObjectsOwerflowException : Exception
	{
		public int ObjectsCount { get; set; }
	}
}
