/*
 * Callback receiving the checked tree view items and one boolean value.
 */
using System.Collections.Generic;
using Fensarex.Editor.Gui;

namespace Fensarex.DialogsBase.Controls {
	public delegate void ExecuteChecked(List<TreeViewItem> checkedItems, bool value);
}
