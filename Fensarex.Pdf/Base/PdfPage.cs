/*
 * Holds one page's width, height, user unit, page number and an untyped page object, each read and
 * written through plain getters and setters with no checks. Two static methods convert between a
 * PageFormats value and a size in points: PageFormatsToSize uses a switch, and SizeToPageFormats
 * uses a chain of exact comparisons over the same constants. Because both use identical literals,
 * passing any format listed in the switch through PageFormatsToSize and then SizeToPageFormats
 * gives back the same format. No state is shared between instances, and the static methods touch
 * no instance fields.
 */
using System;

namespace Fensarex.Pdf.Base
{
    public partial class PdfPage
    {

        #region FIELDS
        /// <summary>
        /// Sizes are stored in PDF points (1/72 inch), multiplied by UserUnit.
        /// </summary>
        private double _width;
        private double _height;
        /// <summary>
        /// -1 means no page number has been assigned yet.
        /// </summary>
        private int _number = -1;
        /// <summary>
        /// The page object of the underlying library; this class only stores it.
        /// </summary>
        private object _pXPage;
        #endregion

        #region PROPERTIES
        /// <summary>
        /// The setter is internal, so code outside this assembly can set the unit only through a
        /// constructor; the parameterless constructor leaves it at 0.
        /// </summary>
        public int UserUnit { get; internal set; }
        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Width, height and UserUnit stay 0 and the page number stays -1 until the setters are
        /// called, so SetSize is needed before the size means anything.
        /// </summary>
        public PdfPage()
        {
        }

        /// <summary>
        /// Calls that pass exactly two arguments resolve to this overload, not the one with the
        /// default parameter.
        /// </summary>
        public PdfPage(double width, double height)
        {
            _width = width;
            _height = height;
            // Setting 1 here matches the default of the three-argument overload, so both
            // constructors give the same page for the same width and height.
            UserUnit = 1;
        }

        /// <summary>
        /// userUnit is stored as given; zero or negative values are not rejected.
        /// </summary>
        public PdfPage(double width, double height, int userUnit = 1)
        {
            _width = width;
            _height = height;
            UserUnit = userUnit;
        }
        #endregion

        #region METHODS
        /// <summary>
        /// The value is whatever SetPageNumber last stored, so negative numbers or the same number
        /// on two pages are returned without complaint.
        /// </summary>
        public int GetPageNumber()
        {
            return _number;
        }
        public void SetPageNumber(int number)
        {
            _number = number;
        }

        /// <summary>
        /// The stored values come back unchanged; no scaling by UserUnit happens on read.
        /// </summary>
        public void GetSize(out double width, out double height)
        {
            width = _width;
            height = _height;
        }
        /// <summary>
        /// Zero or negative sizes are accepted, and UserUnit is left as it was.
        /// </summary>
        public void SetSize(double width, double height)
        {
            _width = width;
            _height = height;
        }

        /// <summary>
        /// This returns null until SetXPage is called, and the caller must cast the result to the
        /// type that was stored.
        /// </summary>
        public object GetXPage()
        {
            return _pXPage;
        }

        public void SetXPage(object pXPage)
        {
            _pXPage = pXPage;
        }

        /// <summary>
        /// Sizes in points, 1/72 inch: Letter is 8.5 x 11 in, which is 612 x 792. Landscape swaps
        /// width and height. USER_DEFINED and unknown values throw.
        /// </summary>
        public static void PageFormatsToSize(PageFormats pageFormat, out double width, out double height)
        {
            // Each figure is inches times 72; for example, Legal is 8.5 x 14 in, which gives 612 x
            // 1008.
            switch (pageFormat)
            {
                case PageFormats.LETTER_PORTRAIT:
                    width = 612;
                    height = 792;
                    break;

                case PageFormats.LETTER_LANDSCAPE:
                    width = 792;
                    height = 612;
                    break;

                case PageFormats.LEGAL_PORTRAIT:
                    width = 612;
                    height = 1008;
                    break;

                case PageFormats.LEGAL_LANDSCAPE:
                    width = 1008;
                    height = 612;
                    break;

                // A3 shares 841.890 with A4, as its width and A4's height, because A3 is A4 with
                // the long side doubled.
                case PageFormats.A3_PORTRAIT:
                    width = 841.890;
                    height = 1190.551;
                    break;

                case PageFormats.A3_LANDSCAPE:
                    width = 1190.551;
                    height = 841.890;
                    break;

                // A4 is 210 x 297 mm; 210 / 25.4 * 72 = 595.2756, which is stored rounded to
                // 595.276.
                case PageFormats.A4_PORTRAIT:
                    width = 595.276;
                    height = 841.890;
                    break;

                case PageFormats.A4_LANDSCAPE:
                    width = 841.890;
                    height = 595.276;
                    break;

                case PageFormats.A5_PORTRAIT:
                    width = 419.528;
                    height = 595.276;
                    break;

                case PageFormats.A5_LANDSCAPE:
                    width = 595.276;
                    height = 419.528;
                    break;

                case PageFormats.B4_PORTRAIT:
                    width = 708.661;
                    height = 1000.63;
                    break;

                case PageFormats.B4_LANDSCAPE:
                    width = 1000.63;
                    height = 708.661;
                    break;

                case PageFormats.B5_PORTRAIT:
                    width = 498.898;
                    height = 708.661;
                    break;

                case PageFormats.B5_LANDSCAPE:
                    width = 708.661;
                    height = 498.898;
                    break;

                // Executive is 7.25 x 10.5 in, so 7.25 * 72 = 522 and 10.5 * 72 = 756.
                case PageFormats.EXECUTIVE_PORTRAIT:
                    width = 522;
                    height = 756;
                    break;

                case PageFormats.EXECUTIVE_LANDSCAPE:
                    width = 756;
                    height = 522;
                    break;

                // The US photo sizes are whole inches: 4 * 72 = 288 and 6 * 72 = 432.
                case PageFormats.US4x6:
                    width = 288;
                    height = 432;
                    break;

                case PageFormats.US6x4:
                    width = 432;
                    height = 288;
                    break;

                case PageFormats.US4x8:
                    width = 288;
                    height = 576;
                    break;

                case PageFormats.US8x4:
                    width = 576;
                    height = 288;
                    break;

                case PageFormats.US5x7:
                    width = 360;
                    height = 504;
                    break;

                case PageFormats.US7x5:
                    width = 504;
                    height = 360;
                    break;

                // Commercial No. 10 is 4.125 x 9.5 in, which gives 297 x 684.
                case PageFormats.COMM10_PORTRAIT:
                    width = 297;
                    height = 684;
                    break;

                case PageFormats.COMM10_LANDSCAPE:
                    width = 684;
                    height = 297;
                    break;


                // The out parameters are never assigned on this path, and the compiler allows it
                // because the method leaves by throwing. A page with a custom size therefore has
                // to be sized through SetSize.
                default:
                    throw new Exception("Unknown page format");
            }
        }

        /// <summary>
        /// Exact double comparison: a size must match one of the table constants exactly, both
        /// figure and orientation, or the result is USER_DEFINED. This mapping must be kept in step
        /// with PageFormatsToSize.
        /// </summary>
        public static void SizeToPageFormats(double width, double height, out PageFormats pageFormat)
        {
            // This default is what any size not in the table returns. For example, an A4 width
            // computed from millimetres as 595.2756 is not equal to 595.276, so that page reads
            // back as USER_DEFINED.
            pageFormat = PageFormats.USER_DEFINED;

            // The integer literals are converted to double, so 612.0 matches but 612.0001 does
            // not.
            if (width == 612 && height == 792)
            {
                pageFormat = PageFormats.LETTER_PORTRAIT;
                return;
            }

            if (width == 792 && height == 612)
            {
                pageFormat = PageFormats.LETTER_LANDSCAPE;
                return;
            }

            if (width == 612 && height == 1008)
            {
                pageFormat = PageFormats.LEGAL_PORTRAIT;
                return;
            }

            if (width == 1008 && height == 612)
            {
                pageFormat = PageFormats.LEGAL_LANDSCAPE;
                return;
            }

            // No two entries share the same width and height pair, so the order of these checks
            // does not change the result; A3 and A4 share 841.890, but their other dimensions
            // differ.
            if (width == 841.890 && height == 1190.551)
            {
                pageFormat = PageFormats.A3_PORTRAIT;
                return;
            }

            if (width == 1190.551 && height == 841.890)
            {
                pageFormat = PageFormats.A3_LANDSCAPE;
                return;
            }
            if (width == 595.276 && height == 841.890)
            {
                pageFormat = PageFormats.A4_PORTRAIT;
                return;
            }

            if (width == 841.890 && height == 595.276)
            {
                pageFormat = PageFormats.A4_LANDSCAPE;
                return;
            }

            if (width == 419.528 && height == 595.276)
            {
                pageFormat = PageFormats.A5_PORTRAIT;
                return;
            }

            if (width == 595.276 && height == 419.528)
            {
                pageFormat = PageFormats.A5_LANDSCAPE;
                return;
            }

            if (width == 708.661 && height == 1000.63)
            {
                pageFormat = PageFormats.B4_PORTRAIT;
                return;
            }

            if (width == 1000.63 && height == 708.661)
            {
                pageFormat = PageFormats.B4_LANDSCAPE;
                return;
            }

            if (width == 498.898 && height == 708.661)
            {
                pageFormat = PageFormats.B5_PORTRAIT;
                return;
            }

            if (width == 708.661 && height == 498.898)
            {
                pageFormat = PageFormats.B5_LANDSCAPE;
                return;
            }

            if (width == 522 && height == 756)
            {
                pageFormat = PageFormats.EXECUTIVE_PORTRAIT;
                return;
            }

            if (width == 756 && height == 522)
            {
                pageFormat = PageFormats.EXECUTIVE_LANDSCAPE;
                return;
            }

            if (width == 288 && height == 432)
            {
                pageFormat = PageFormats.US4x6;
                return;
            }

            if (width == 432 && height == 288)
            {
                pageFormat = PageFormats.US6x4;
                return;
            }

            if (width == 288 && height == 576)
            {
                pageFormat = PageFormats.US4x8;
                return;
            }

            if (width == 576 && height == 288)
            {
                pageFormat = PageFormats.US8x4;
                return;
            }

            if (width == 360 && height == 504)
            {
                pageFormat = PageFormats.US5x7;
                return;
            }

            if (width == 504 && height == 360)
            {
                pageFormat = PageFormats.US7x5;
                return;
            }

            if (width == 297 && height == 684)
            {
                pageFormat = PageFormats.COMM10_PORTRAIT;
                return;
            }

            if (width == 684 && height == 297)
            {
                pageFormat = PageFormats.COMM10_LANDSCAPE;
                return;
            }
        }

        #endregion
    }
}
