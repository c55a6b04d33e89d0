/*
 * Lets the host pick a printer and page layout through the Windows print and page setup dialogs,
 * then writes the choices back into the WindowsPrinterParameter object it was given. The
 * parameter's values preset a PrintDocument, which goes first to a PrintDialog and then to a
 * PageSetupDialog. Copies, printer, paper, margins, color, orientation and printable size are
 * copied back only when both dialogs are confirmed. The int result is 0 for Ok and 1 when either
 * dialog is cancelled.
 */
namespace Fensarex.StrakonDialogs
{
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using Fensarex.StrakonInterfaces;
    using Fensarex.StrakonInterfaces.DialogConfiguration;

    public class WindowsPrinterDialog
    {
        /// <summary>Umrechnungsfaktor 1/100 Zoll nach mm</summary>
        private static double _INCH2MM = 0.254;

        // Codes of the host's WindowsPrinterParameter fields (the Windows DEVMODE values).
        private static class SelectDefaultPrinter { public const int NO = 0; }
        /// <summary>
        /// Values written to wpp.Color; on input, FULLCOLOR also sets the page's Color flag.
        /// </summary>
        private static class Color { public const int BLACKWHITE = 1; public const int FULLCOLOR = 2; }
        /// <summary>
        /// Values written to wpp.NumberOrientation.
        /// </summary>
        private static class Orientation { public const int PORTRAIT = 1; public const int LANDSCAPE = 2; }
        /// <summary>
        /// Ints handed back to the host: 0 when the settings were taken over, 1 on cancel.
        /// </summary>
        private enum DialogReturnValue { Ok = 0, Cancel = 1 }

        public static int ShowWindowsPrinterDialog(WindowsPrinterParameter wpp)
        {
            return (MyDialog(wpp));
        }

        private static int MyDialog(WindowsPrinterParameter wpp)
        {
            // Starts at Ok, and each cancel path overwrites it.
            int numBreak = 0;

            PrintDialog pd = new PrintDialog();
            PrintDocument pDoc = new PrintDocument();
            pDoc.DocumentName = "STRAKON Zeichnung";

            // With the NO value, the stored printer, paper and margins are not applied: the
            // document keeps the default printer with zero margins and monochrome output.
            if (wpp.SelectDefaultPrinter == SelectDefaultPrinter.NO)
            {
                pDoc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                // Landscape when the drawing is wider than high, for example width 420 and height
                // 297.
                pDoc.DefaultPageSettings.Landscape = wpp.DrawingHigh < wpp.DrawingWidth;
                pDoc.DefaultPageSettings.Color = false;
            }
            else
            {
                // Stored margins are mm and are converted to hundredths of an inch, so 10 mm
                // becomes 39.
                pDoc.DefaultPageSettings.Margins = new Margins(convert2Margins(wpp.LeftMargin),
                    convert2Margins(wpp.RightMargin), convert2Margins(wpp.TopMargin), convert2Margins(wpp.BottomMargin));
                pDoc.DefaultPageSettings.Landscape = wpp.DrawingHigh < wpp.DrawingWidth;
                pDoc.DefaultPageSettings.Color = wpp.Color == Color.FULLCOLOR;
                pDoc.PrinterSettings.PrinterName = wpp.NameDevice;
                pDoc.DefaultPageSettings.PaperSize.RawKind = wpp.NumberPaperSize;
                // getPaperSize returns null when no paper of the chosen printer matches
                // the name.
                pDoc.DefaultPageSettings.PaperSize = getPaperSize(pDoc.PrinterSettings, wpp.NamePaperSize);
            }

            pd.Document = pDoc;
            pd.AllowCurrentPage = false;
            pd.AllowSelection = false;
            pd.AllowSomePages = false;
            pd.AllowPrintToFile = false;
            pd.ShowHelp = false;
            pd.UseEXDialog = true;
            pd.ShowNetwork = true;

            //Ein WindowsDriver ist ausgewählt, Wenn der WindowsDruckerdialog verwendet wird, wird er immer aufgehen!
            if (pd.ShowDialog() == DialogResult.OK)
            {
                // Set properties according to mode
                {
                    // Opened only after the print dialog was confirmed.
                    PageSetupDialog psd = new PageSetupDialog();
                    psd.PageSettings = new PageSettings();
                    psd.PrinterSettings = new PrinterSettings();
                    psd.ShowNetwork = false;
                    psd.AllowMargins = true;
                    psd.AllowOrientation = true;
                    psd.AllowPaper = true;
                    psd.AllowPrinter = true;
                    psd.EnableMetric = false;
                    // Assigning Document makes the page setup dialog edit the document's own page
                    // and printer settings, so the values read back below come from the same
                    // objects the print dialog changed.
                    psd.Document = pDoc;

                    if (psd.ShowDialog() == DialogResult.OK)
                    {
                        // Copy count and printer name come from the document's printer settings as
                        // left by the print dialog.
                        wpp.Copies = (int)pDoc.PrinterSettings.Copies;
                        wpp.MaxCopies = pDoc.PrinterSettings.MaximumCopies;
                        wpp.NameDevice = pDoc.PrinterSettings.PrinterName;
                        wpp.NamePaperSize = psd.PageSettings.PaperSize.PaperName;
                        wpp.NumberPaperSize = psd.PageSettings.PaperSize.RawKind;

                        // Hundredths of an inch back to whole mm: 100 gives 25.4, which rounds to
                        // 25.
                        wpp.LeftMargin = System.Convert.ToInt32(System.Convert.ToDouble(psd.PageSettings.Margins.Left) * _INCH2MM);
                        wpp.RightMargin = System.Convert.ToInt32(System.Convert.ToDouble(psd.PageSettings.Margins.Right) * _INCH2MM);
                        wpp.TopMargin = System.Convert.ToInt32(System.Convert.ToDouble(psd.PageSettings.Margins.Top) * _INCH2MM);
                        wpp.BottomMargin = System.Convert.ToInt32(System.Convert.ToDouble(psd.PageSettings.Margins.Bottom) * _INCH2MM);
                        wpp.Color = psd.PageSettings.Color ? Color.FULLCOLOR : Color.BLACKWHITE;
                        wpp.NumberOrientation = psd.PageSettings.Landscape ? Orientation.LANDSCAPE : Orientation.PORTRAIT;
                        // Paper sizes are hundredths of an inch, and multiplying by 2.54/100 gives
                        // cm: 827 gives about 21.01. In landscape, width and height are swapped so
                        // the stored sizes follow the rotated page.
                        if (psd.PageSettings.Landscape)
                        {
                            wpp.PaperHigh = System.Convert.ToDouble(psd.PageSettings.PaperSize.Width) * 2.54 / 100;
                            wpp.PaperWidth = System.Convert.ToDouble(psd.PageSettings.PaperSize.Height) * 2.54 / 100;
                        }
                        else
                        {
                            wpp.PaperWidth = System.Convert.ToDouble(psd.PageSettings.PaperSize.Width) * 2.54 / 100;
                            wpp.PaperHigh = System.Convert.ToDouble(psd.PageSettings.PaperSize.Height) * 2.54 / 100;
                        }

                        // Margins are whole mm, so dividing by 10 gives cm to subtract. Example:
                        // 21.01 cm with 25 mm on each side leaves 16.01 cm.
                        wpp.PaperWidth = wpp.PaperWidth - System.Convert.ToDouble(wpp.LeftMargin + wpp.RightMargin) / 10;
                        wpp.PaperHigh = wpp.PaperHigh - System.Convert.ToDouble(wpp.TopMargin + wpp.BottomMargin) / 10;
                    }
                    else
                    {
                        numBreak = (int)DialogReturnValue.Cancel;
                    }

                    psd.Dispose();
                }
            }
            else
            {
                numBreak = (int)DialogReturnValue.Cancel;
            }

            // The document and print dialog are released on both the Ok and the cancel paths.
            pDoc.Dispose();
            pd.Dispose();
            return (numBreak);
        }

        /// <summary>
        /// Converts the stored margin value from mm to hundredths of an inch before it is used as a
        /// Margins value for the print document.
        /// </summary>
        private static int convert2Margins(int value)
        {
            // Divides mm by 0.254 and rounds: 10 mm gives 39.37, stored as 39 hundredths of an
            // inch.
            return System.Convert.ToInt32(System.Convert.ToDouble(value) / _INCH2MM);

        }

        /// <summary>Geräteinformationen den gewählten Papiereinstellungen entnehmen</summary>
        /// <param name="Name">Name des Papierformats</param>
        /// <returns>gefundenes PaperSize</returns>
        public static PaperSize getPaperSize(string Name)
        {
            // Searches the paper sizes of a freshly created PrinterSettings, which refers to the
            // default printer.
            return getPaperSize(new PrinterSettings(), Name);
        }

        /// <summary>Sucht das Papierformat unter den Formaten des angegebenen Druckers</summary>
        private static PaperSize getPaperSize(PrinterSettings ps, string Name)
        {
            // Both sides are upper-cased, so the match ignores case. The first matching size is
            // returned, and null when none matches.
            Name = Name.ToUpper();
            foreach (PaperSize pa in ps.PaperSizes)
            {
                if (pa.PaperName.ToUpper() == Name)
                {
                    return pa;
                }
            }

            return null;
        }
    }
}
