/*
 * Predicate that maps a tree node to true or false.
 */
using System.Windows.Forms;

namespace Fensarex.DialogsBase.Controls {
	public delegate bool NodeToBoolDelegate(TreeNode node);
}
