/*
 * Decodes bytes from the host's 8-bit text into a .NET string. Each byte is looked up in a fixed
 * table of special codes. On a hit, its Unicode replacement is appended. On a miss, the byte value
 * itself is appended as a char.
 */
using System.Collections.Generic;
using System.Text;
using Fensarex.StrakonDialogs.TableSelect;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Turns text in the host's 8-bit character set into a string: Latin-1, except the special
    /// characters of EC_CharsET that sit in the range 0x80 to 0x9F.
    /// </summary>
    public static class StrakonCharSet
    {
        /// <summary>
        /// Each EC_CharsET code must appear only once. A repeated key would throw while the type
        /// initializes, and the class would then be unusable. Some values are two chars, a base
        /// letter followed by a combining accent.
        /// </summary>
        private static readonly Dictionary<byte, string> _special = new Dictionary<byte, string>
        {
            { (byte)EC_CharsET.EC_CharsET_CODE_TRI_RIGHT, "\u25B6" },
            { (byte)EC_CharsET.EC_CharsET_CODE_TRI_UP, "\u25B2" },
            { (byte)EC_CharsET.EC_CharsET_CODE_J_CARON, "J\u030C" },
            { (byte)EC_CharsET.EC_CharsET_CODE_J_ACUTE, "J\u0301" },
            { (byte)EC_CharsET.EC_CharsET_CODE_L_CARON, "\u013D" },
            { (byte)EC_CharsET.EC_CharsET_CODE_L_ACUTE, "\u0139" },
            { (byte)EC_CharsET.EC_CharsET_CODE_N_CARON, "\u0147" },
            { (byte)EC_CharsET.EC_CharsET_CODE_N_ACUTE, "\u0143" },
            { (byte)EC_CharsET.EC_CharsET_CODE_R_CARON, "\u0158" },
            { (byte)EC_CharsET.EC_CharsET_CODE_R_ACUTE, "\u0154" },
            { (byte)EC_CharsET.EC_CharsET_CODE_S_CARON, "\u0160" },
            { (byte)EC_CharsET.EC_CharsET_CODE_LIT, "\u2113" },
            { (byte)EC_CharsET.EC_CharsET_CODE_D_CARON, "\u010E" },
            { (byte)EC_CharsET.EC_CharsET_CODE_D_ACUTE, "D\u0301" },
            { (byte)EC_CharsET.EC_CharsET_CODE_T_CARON, "\u0164" },
            { (byte)EC_CharsET.EC_CharsET_CODE_U_RING, "\u016E" },
            { (byte)EC_CharsET.EC_CharsET_CODE_T_ACUTE, "T\u0301" },
            { (byte)EC_CharsET.EC_CharsET_CODE_E_CARON, "\u011A" },
            { (byte)EC_CharsET.EC_CharsET_CODE_S_ACUTE, "\u015A" },
            { (byte)EC_CharsET.EC_CharsET_CODE_Z_CARON, "\u017D" },
            { (byte)EC_CharsET.EC_CharsET_CODE_Z_ACUTE, "\u0179" },
            { (byte)EC_CharsET.EC_CharsET_CODE_Z_DOT, "\u017B" }
        };

        /// <summary>
        /// A null array throws on the foreach. An empty one returns an empty string.
        /// </summary>
        public static string ToString(byte[] bytes)
        {
            StringBuilder result = new StringBuilder();
            // A byte that misses the table is cast straight to char, which matches Latin-1 because
            // the first 256 Unicode code points are the Latin-1 ones. For example, 0x41 gives "A".
            foreach (byte b in bytes)
            {
                string special;
                // When the byte equals EC_CharsET_CODE_J_ACUTE, two chars are appended. So the
                // result can be longer than the input.
                if (_special.TryGetValue(b, out special))
                    result.Append(special);
                else
                    result.Append((char)b);
            }
            return result.ToString();
        }
    }
}
