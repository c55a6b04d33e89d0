using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Fensarex.Pdf.GlyphTypefaceBridge
{
    /// <summary>
    /// One installed font face as glyphtypefacetranslator.exe lists it; FontUri is the font file.
    /// </summary>
    [Serializable]
    public class GlyphTypefaceInfoType
    {
        public string FontStyle { get; set; }
        public string FontWeight { get; set; }
        public string LocalizedName { get; set; }
        public string FontUri { get; set; }
    }

    [Serializable]
    public class FontFamilyType
    {
        public string Name { get; set; }
        public List<GlyphTypefaceInfoType> GlyphTypeFaces { get; set; } = new List<GlyphTypefaceInfoType>();
    }

    /// <summary>
    /// The font families written by glyphtypefacetranslator.exe into a binary file.
    /// </summary>
    [Serializable]
    public class FontFamiliesType
    {
        public FontFamilyType[] Entries { get; set; } = new FontFamilyType[0];

        public static FontFamiliesType ReadFromBinaryFile(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                return (FontFamiliesType)new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}
