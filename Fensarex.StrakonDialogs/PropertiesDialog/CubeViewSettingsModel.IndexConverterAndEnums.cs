/*
 * Converts between an annotation template name and its position in the list that
 * Services.Strakon.GetAnnotationTemplateNames returns, and declares private enums for
 * representation kinds, sizing options and extra details. Names are compared by file name without
 * extension. Parse removes the quoting and scans the list, while ToString adds quoting to the name
 * it finds. Each call reads the list again, so an index only points to the same template while the
 * list order stays unchanged.
 */
using System;
using System.Drawing;
using Fensarex.Util;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using System.IO;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public partial class CubeViewSettingsModel : StrakonPropertiesModel
    {
        public partial class CubeViewSettingsValueMapper : StrakonValueMapper
        {
            private class IndexConverter : IStringConverter<int>
            {
                /// <summary>
                /// Parse removes quotes from incoming text before the lookup, and ToString wraps
                /// its output in quotes.
                /// </summary>
                private readonly IStringConverter<string> QuotedString = new QuotedStringConverter();

                public IndexConverter()
                { }

                public int Parse(string templateName)
                {
                    templateName = QuotedString.Parse(templateName);

                    string[] files;
                    Services.Strakon.GetAnnotationTemplateNames(out files);

                    int i = 0;
                    foreach (string file in files)
                    {
                        // The match is exact and case-sensitive: "Plan" matches "Plan.xml" but not
                        // "plan.xml".
                        if (templateName.Equals(Path.GetFileNameWithoutExtension(file)))
                        {
                            return i;
                        }
                        ++i;
                    }

                    // When no name matches, the result is -1, and ToString turns that back into a
                    // quoted "?".
                    return -1;
                }

                public string ToString(int listIndex)
                {
                    string[] files;
                    Services.Strakon.GetAnnotationTemplateNames(out files);

                    // Any index outside the list, including -1, falls through to the "?"
                    // placeholder.
                    if (listIndex >= 0 && listIndex < files.Length)
                    {
                        return QuotedString.ToString(Path.GetFileNameWithoutExtension(files[listIndex]));
                    }

                    return QuotedString.ToString("?");
                }
            }
        }
        #region Fields
        private enum GeneralRepresentation
        {
            Original,
            None,
            BoundingBoxGlobal,
            BoundingBoxObjects,
            BuiltInPartsRepresentation,
            Outline,
            Replacement,
            Path
        }

        private enum RepresentationSizeOptions
        {
            InHull,
            InHullMin,
            Size
        }

        /// <summary>
        /// The values are powers of two so details can be combined with bitwise OR, for example 1 |
        /// 4 = 5 for both HorizontalAxis and Circle. NoExtra (0) means no detail is set.
        /// </summary>
        [Flags]
        private enum ExtraDetails
        {
            NoExtra = 0,
            HorizontalAxis = 1,
            VerticalAxis = 2,
            Circle = 4,
            CrossDiagonal = 8,
            Square = 16,
            Rhombus = 32
        }
        #endregion

    }
}
