/*
 * Line cap and join styles numbered with PDF's 0, 1 and 2 codes.
 */
namespace Fensarex.Pdf.DataExchangeModels
{
    public enum PdfLineCaps
    {
        Butt = 0,
        Round = 1,
        Square = 2
    }
    public enum PdfLineJoins
    {
        Miter = 0,
        Round = 1,
        Bevel = 2,
    }
}
