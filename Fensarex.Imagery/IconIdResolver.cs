/*
 * Holds one private integer constant for this static class.
 */
using System.Windows.Forms;

namespace Fensarex.Imagery {
	public static partial class IconIdResolver {
		private const int PLACEHOLDER_IMAGE_IDS = 100000;
	}
}
