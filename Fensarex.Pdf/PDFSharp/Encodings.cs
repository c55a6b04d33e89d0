/*
 * Names the PDF simple-font base encodings, with NotDefined as zero.
 */
namespace Fensarex.Pdf.PDFSharp
{
    public enum Encodings
    {
        NotDefined = 0,
        StandardEncoding = 1,
        MacExpertEncoding = 2,
        MacRomanEncoding = 3,
        WinAnsiEncoding = 4
    }
}
