using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Builds line type preview bitmaps and registers GetLinetypeImage with DialogsBase so that
    /// library can draw the same previews.
    /// </summary>
    public static class StrakonLinetypeImages
    {
        static StrakonLinetypeImages()
        {
            if (_images == null)
            {
                FillImages();
                // A 1x1 transparent bitmap, returned for line types that carry no text.
                _emptyBitmap = new Bitmap(1, 1);
                Graphics.FromImage(_emptyBitmap).FillRectangle(Brushes.Transparent, 0, 0, 1, 1);
            }
            // This runs on first use of the class, so GetLinetypeImage is only available to
            // DialogsBase once this class has been touched.
            DialogsBase.StrakonLinetypeImages.GetLinetypeImage = GetLinetypeImage;
        }
        static Image[] _images;
        static Bitmap _emptyBitmap;
        private static void FillImages()
        {
            // The index is the line type number minus 1, so only numbers 1 to 29 have an image.
            // Other numbers cause an index error when drawing.
            _images = new Image[] {
                LinetypeImages.Linetype1,
                LinetypeImages.Linetype2,
                LinetypeImages.Linetype3,
                LinetypeImages.Linetype4,
                LinetypeImages.Linetype5,
                LinetypeImages.Linetype6,
                LinetypeImages.Linetype7,
                LinetypeImages.Linetype8,
                LinetypeImages.Linetype9,
                LinetypeImages.Linetype10,
                LinetypeImages.Linetype11,
                LinetypeImages.Linetype12,
                LinetypeImages.Linetype13,
                LinetypeImages.Linetype14,
                LinetypeImages.Linetype15,
                LinetypeImages.Linetype16,
                LinetypeImages.Linetype17,
                LinetypeImages.Linetype18,
                LinetypeImages.Linetype19,
                LinetypeImages.Linetype20,
                LinetypeImages.Linetype21,
                LinetypeImages.Linetype22,
                LinetypeImages.Linetype23,
                LinetypeImages.Linetype24,
                LinetypeImages.Linetype25,
                LinetypeImages.Linetype26,
                LinetypeImages.Linetype27,
                LinetypeImages.Linetype28,
                LinetypeImages.Linetype29
            };

        }
        /// <summary>
        /// Intentionally empty. Calling it runs the static constructor, which registers the image
        /// delegate.
        /// </summary>
        public static void Initialize()
        {
        }
        public static LinetypeWithTextData GetLinetypeTextData(int linetype)
        {
            // The list is rebuilt from the service on every call.
            IList<LinetypeData> defList = LinetypeData.MakeList(Services.Strakon.GetLineTypeWithTextDataList().Items.ToList());
            LinetypeWithTextData retVal = new LinetypeWithTextData();
            // If numbers repeat, the first matching entry wins.
            LinetypeData dataEntry = defList.FirstOrDefault(v => v.Number == linetype);
            if (dataEntry != null)
            {
                // alle Standardlinientypen sind in der default-Datei definiert, trotzdem steht daf√ºr nirgends ein Eintrag "Li14_PX" in der settings-Datei
                retVal.Text = dataEntry.Text;
                retVal.Height = dataEntry.TextHeight;
                retVal.Linetype = dataEntry.TextLinetype;
            }
            else  // wenn nicht found, dann aus settings lesen
            {

                // For example, line type 14 reads "LTYP14_P4" (text), "LTYP14_P6" (height) and
                // "LTYP14_P5" (line type) from chapter "LINIENDATEN".
                string lTypeId = "LTYP" + linetype.ToString();
                int err;
                retVal.Text = Services.Settings.GetString("LINIENDATEN", lTypeId + "_P4", out err);
                retVal.Height = Services.Settings.GetFloat("LINIENDATEN", lTypeId + "_P6", out err);
                retVal.Linetype = Services.Settings.GetInt("LINIENDATEN", lTypeId + "_P5", out err);
            }
            return retVal;
        }
        public static bool IsLinetypeWithText(int ltypeNumber)
        {
            return LinetypeData.IsLinetypeWithText(ltypeNumber);
        }
        /// <summary>
        /// Liefert ein Bitmap, das die Darstellung des Linientyps zeigt (inbegriffen des Textes bei Linetypen mit Text).
        /// </summary>
        /// <param name="ltypeNumber">Nummer des Linietyps</param>
        /// <param name="dataIn">wenn mit null aufgerufen, wird die Linientypbeschreibung aus dem Settingsfile geholt.</param>
        /// <returns></returns>
        public static Bitmap GetLinetypeImage(int ltypeNumber,LinetypeWithTextData dataIn)
        {
            if (IsLinetypeWithText(ltypeNumber))
            {
                // Data passed in takes precedence; null falls back to the definition list or the
                // settings file.
                LinetypeWithTextData lwt = dataIn ?? GetLinetypeTextData(ltypeNumber);
                Bitmap textImage = GetLinetypeTextImage(ltypeNumber, lwt.Text);
                // Layout: 64 pix Linie, 64 Pix text
                Bitmap bmp = new Bitmap(128, 13);
                Graphics g = Graphics.FromImage(bmp);
                g.DrawImage(_images[lwt.Linetype - 1] as Bitmap,0,0);
                g.DrawImage(textImage, 64, 0);
                return bmp;
            }
            else
            {
                // Line types without text use only the image drawn at the left edge of the same
                // 128x13 canvas.
                Bitmap bmp = new Bitmap(128, 13);
                Graphics g = Graphics.FromImage(bmp);
                g.DrawImage(_images[ltypeNumber - 1] as Bitmap, 0, 0);
                return bmp;
            }
        }
        /// <summary>
        /// Liefert ein Bitmap, das die Darstellung des Linientyps zeigt. Die Linientypbeschreibung wird aus dem Settingsfile geholt.
        /// </summary>
        /// <param name="ltypeNumber">Linientyp</param>
        /// <returns></returns>
        public static Bitmap GetLinetypeImage(int ltypeNumber)
        {
            return GetLinetypeImage(ltypeNumber, null);
        }
        /// <summary>
        /// Liefert das Bitmap, das f√ºr einen Linetypen mit Text ben√∂tigt wird (Das Bitmap, das den Text enth√§lt.
        /// </summary>
        /// <param name="ltypeNumber">Die Nummer des Linientyps</param>
        /// <param name="text">Der Text des Linientyps</param>
        /// <returns>
        /// Bei Linetypen mit Text hat das Bitmap die Abmessungen (64px x 13px). Bei Linetypen die keinen Text haben wird
        /// ein transparentes Bitmap von einem Pixel zurück gegeben.
        /// </returns>
        public static Bitmap GetLinetypeTextImage(int ltypeNumber,string text)
        {
            if (IsLinetypeWithText(ltypeNumber))
            {
                // Linetype with Text
                Bitmap bmp = new Bitmap(64, 13);
                Graphics g = Graphics.FromImage(bmp);
                g.FillRectangle(Brushes.White, 0, 0, 64, 13);    // sonst hat der Textdurchbrecher die falschen abmessungen
                StringFormat sf = new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center };
                // Arial 7 pt, drawn from x = 2 and centred vertically on y = 6 of the 13 px
                // height.
                g.DrawString(text, new System.Drawing.Font("Arial", 7.0f, FontStyle.Regular), Brushes.Black, new Point(2,6), sf);
                return bmp;
            }
            // The same shared bitmap is returned on every call, so callers must not dispose it.
            return _emptyBitmap;
        }
    }
}
