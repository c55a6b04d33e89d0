/*
 * Public entry points that pass a configuration table to the Excel exporter, and that scale an
 * image file to fit a bounding box and save the result as PNG.
 */
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.Util;

using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Fensarex.DialogsBase
{
    public static class Exports
    {
        public static void ShowEditorTestDialog(IntPtr editorPtr)
        {
        }

        public static void ExportTable(string fileName, Table table)
        {
            ExcelExporter.ExportTable(fileName, table);
        }        

        public static void ScaleImage(string inputFile, string outputFile, int maxWidth, int maxHeight)
        {
          using (var image = Image.FromFile(inputFile))
          {
            using (var newImage = ScaleImage(image, maxWidth, maxHeight))
            {
              newImage.Save(outputFile, ImageFormat.Png);
            }
          }
        }

        private static Image ScaleImage(Image image, int maxWidth, int maxHeight)
        {
          var ratioX = (double)maxWidth / image.Width;
          var ratioY = (double)maxHeight / image.Height;
          // The smaller ratio keeps the aspect. Fitting 400 by 200 into 100 by 100 gives ratios
          // 0.25 and 0.5, so 0.25 is used and the result is 100 by 50. A larger box enlarges the
          // image, and the int casts round down.
          var ratio = Math.Min(ratioX, ratioY);

          var newWidth = (int)(image.Width * ratio);
          var newHeight = (int)(image.Height * ratio);

          var newImage = new Bitmap(newWidth, newHeight);

          using (var graphics = Graphics.FromImage(newImage))
            graphics.DrawImage(image, 0, 0, newWidth, newHeight);

          return newImage;
        }

    }
}
