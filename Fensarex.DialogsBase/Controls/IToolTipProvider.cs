/*
 * Implementers set up a supplied ToolTip instance themselves.
 */
using System.Windows.Forms;

namespace Fensarex.DialogsBase.Controls {
	public interface IToolTipProvider {
		void InitToolTip(ToolTip tt);
	}
}
