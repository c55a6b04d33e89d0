/*
 * Static delegate slot returning a Bitmap for a line type number; it stays null until a caller
 * assigns it.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Fensarex.DialogsBase {
	public static class StrakonLinetypeImages {
		public delegate Bitmap LinetypeImageGetter(int ltypeNumber);
		public static LinetypeImageGetter GetLinetypeImage;
	}
}
