/*
 * Converts between System.Drawing colors and integer or byte color encodings.
 */
using Fensarex.StrakonInterfaces.DrawingData;
using System.Drawing;

namespace Fensarex.StrakonUtil {
	public class StrakonColor {
		/// <summary>
		/// Red sits in the low byte and blue in the third: 0x0000FF gives opaque red; the top byte
		/// is ignored.
		/// </summary>
		public static System.Drawing.Color ColorFromBgr(int strakonBgr) {
			var clr = System.Drawing.Color.FromArgb(strakonBgr);
			return System.Drawing.Color.FromArgb(255, clr.B, clr.G, clr.R);
		}

		public static int BgrFromColor(System.Drawing.Color color) {
			return System.Drawing.Color.FromArgb(255, color.B, color.G, color.R).ToArgb() & 0x00FFFFFF;
		}

		public static System.Drawing.Color ColorFromUint(uint rgb) {
			return System.Drawing.Color.FromArgb((int)rgb | unchecked((int)0xFF000000));
		}

		/// <summary>
		/// Bytes are alpha, red, green, blue; missing ones count as 0.
		/// </summary>
		public static System.Drawing.Color ColorFromByteArray(byte[] byteColor) {
			int a = (byteColor.Length < 1) ? 0 : byteColor[0];
			int r = (byteColor.Length < 2) ? 0 : byteColor[1];
			int g = (byteColor.Length < 3) ? 0 : byteColor[2];
			int b = (byteColor.Length < 4) ? 0 : byteColor[3];
			return System.Drawing.Color.FromArgb(a, r, g, b);
		}
	}
}
