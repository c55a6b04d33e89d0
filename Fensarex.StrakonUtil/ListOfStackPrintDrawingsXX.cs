/*
 * Reads all lines of the file xxmar.kex in a given folder as ASCII text and returns them, keeping
 * the last result in a static field; a missing file gives null.
 */
using System;
using System.Text;
using System.IO;

namespace Fensarex.StrakonUtil
{
    public class ListOfStackPrintDrawingsXX
    {
        private static string[] plaene;

        #region --------------------- HolAllePlaene appdata ------------------
        /// <summary>
        /// Joins the folder and file name with exactly one backslash, whether or not the folder
        /// already ends in one.
        /// </summary>
        private static string PfadKexDatei(string appdata)
        {
            if (!appdata.EndsWith("\\"))
            {
                return appdata + "\\xxmar.kex";
            }
            else
            {
                return appdata + "xxmar.kex";
            }
        }

        public static string[] HolAllePlaene(string appdata)
        {
            string fName = PfadKexDatei(appdata);
            if (File.Exists(fName))
            {
                plaene = File.ReadAllLines(fName, Encoding.ASCII);
            }
            else
            {
                plaene = null;
            }
            return plaene;
        }
        #endregion
    }
}
