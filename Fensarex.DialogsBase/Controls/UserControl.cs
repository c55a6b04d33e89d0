/*
 * Project-level subclass of the WinForms UserControl that adds no members of its own.
 */
using System.Windows.Forms;
using Fensarex.Util;

namespace Fensarex.DialogsBase.Controls {
	public class UserControl : System.Windows.Forms.UserControl {
		public UserControl() {

		}
	}
}
