using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Fensarex.DialogsBase
{

    /// <summary>
    /// Provides certain methods to ease drawing.
    /// </summary>
    public class GraphicTools
    {

        /// <summary>
        /// Measures the width (in pixels) of the widest string in the specified list.
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="font"></param>
        /// <param name="strings"></param>
        /// <returns>The pixel width.</returns>
        public static int MeasureStrings(Graphics graphics, Font font, string[] strings)
        {
            // An empty array yields 0.
            int max = 0;
            foreach (string text in strings)
            {
                SizeF size = graphics.MeasureString(text, font);
                // The cast truncates, so a measured width of 54.9 counts as 54.
                int width = (int)size.Width;
                if (width > max)
                    max = width;
            }
            return max;
        }


        /// <summary>
        /// Creates images from the specified metafile handles.
        /// </summary>
        /// <param name="mfhs"></param>
        /// <param name="imgNames"></param>
        /// <param name="getObjectFromRsx">Function to retrieve images from the resource files.</param>
        /// <param name="emptyItemWidth"></param>
        /// <param name="emptyItemHeight"></param>
        /// <returns>The created images.</returns>
        public static Image[] MetafileHandlersToImages(IntPtr[] mfhs, string[] imgNames, Func<string, object> getObjectFromRsx,
                                                       int emptyItemWidth, int emptyItemHeight)
        {
            int count = mfhs.Length;
            Image[] icons = new Image[count];

            for (int i = 0; i < count; ++i)
            {
                Image icon = null;
                // A zero handle means there is no metafile. The image is then looked up by name in
                // the resources, and a blank bitmap of the given empty-item size is used if none
                // is found. Every returned slot is therefore non-null.
                if (mfhs[i] == IntPtr.Zero)
                {
                    object res = null;
                    if (getObjectFromRsx != null)
                        res = getObjectFromRsx(imgNames[i]); // extract from resources the corresponding object [may be null]
                    if (res != null && res is Image)
                        icon = (Image)res;
                    else  // create empty bitmap if there is absolutely no icon for this symbol
                        icon = new Bitmap(emptyItemWidth, emptyItemHeight);
                    
                }
                else
                    icon = new Metafile(mfhs[i], false);// complete metafile, no need to dispose handles
                icons[i] = icon;
            }

            return icons;
        }
    }
}
