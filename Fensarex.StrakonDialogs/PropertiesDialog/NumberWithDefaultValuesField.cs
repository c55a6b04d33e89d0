/*
 * A numeric field whose favorites list is filled once, at construction, from a space-separated
 * entry in the profile.
 */
using System;
using Fensarex.DialogsBase.PropertiesDialog;
using static Fensarex.StrakonInterfaces.Services;
using Services = Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class NumberWithDefaultValuesField : NumberWithFavoritesAndActionsField
    {
        public NumberWithDefaultValuesField(PropertiesCategory category, string label, string help, string chapter, string entryName) :
            base(category, label, help, (ActionDescriptor)null)
        {
            InitFavorites(chapter, entryName);
        }

        private void InitFavorites(string chapter, string entryName)
        {
            // A missing entry yields the empty default, and Favorites is then left as the base
            // class set it.
            string str = Services.Profile.GetValue(chapter, entryName, "");

            if (str != "")
            {
                // Repeated or trailing spaces are skipped, so no empty words are produced.
                string[] words = str.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                ListFieldOptions<double> list = new ListFieldOptions<double>();

                for (int i = 0; i < words.Length; i++)
                {
                    // Words equal to "-4711" are dropped, and every other word is both the label
                    // and the parsed value; for example, "10 -4711 25" gives the favorites 10 and
                    // 25.
                    if (words[i] != "-4711")
                    {
                        // double.Parse uses the current culture and throws on any word that is not
                        // a number, which would end the constructor.
                        list.Add(words[i], null, double.Parse(words[i]));
                    }
                }

                Favorites = list;
            }
        }
    }
}
