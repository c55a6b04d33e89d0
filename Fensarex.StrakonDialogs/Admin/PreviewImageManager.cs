/*
 * Keeps a string-keyed cache of images. CreateImageFromPath loads a PNG preview bounded by
 * ImageLimits and stores it under "path\name". The other methods add, replace, look up, remove or
 * clear entries.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using Fensarex.DialogsBase.Controls;

namespace Fensarex.StrakonDialogs.Admin
{
    public class PreviewImageManager
    {
        Dictionary<string, Image> _images;

        public PreviewImageManager()
        {
            _images = new Dictionary<string, Image>();
        }

        public Size ImageLimits { get; set; }

        public Image CreateImageFromPath(string path, string name)
        {
            // When either dimension of ImageLimits is zero, nothing is loaded or cached and null
            // is returned, so ImageLimits must be set before this call.
            if (ImageLimits == null || ImageLimits.Height == 0 || ImageLimits.Width == 0 || ImageLimits.IsEmpty == true)
                return null;

            string key = path + @"\" + name;
            string index = key;
            string unusedName = "PV";

            Image image = StrakonGraphics.GetImageByLocationCustomName(ref unusedName, ref index, ImageLimits, System.Drawing.Imaging.ImageFormat.Png, true);
            // Dictionary.Add throws if the key already exists. Creating the same path and name
            // twice throws unless RemoveImage or Clear runs between the calls.
            _images.Add(key, image);
            return image;
        }

        public void AddImage(string key, Image value)
        {
            _images.Add(key, value);
        }
        public bool RemoveImage(string key)
        {
            return _images.Remove(key);
        }
        public void Clear()
        {
            _images.Clear();
        }

        public Image GetImage(string key)
        {
            // A missing key returns null instead of throwing KeyNotFoundException.
            if (_images.ContainsKey(key) == false)
                return null;
            return _images[key];
        }
        /// <summary>
        /// Only replaces an existing entry. For an unknown key it adds nothing and returns false;
        /// AddImage is used for new keys.
        /// </summary>
        public bool UpdateImage(string key, Image image)
        {
            if (_images.ContainsKey(key) == false)
                return false;

            _images[key] = image;
            return true;
        }
    }
}
