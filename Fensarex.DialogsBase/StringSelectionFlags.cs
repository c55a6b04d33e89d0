/*
 * Bit flags for string selection options, combinable with bitwise OR.
 */
using System;
using Fensarex.DialogsBase.Controls;
using System.Windows.Forms;

namespace Fensarex.DialogsBase {
	[Flags]
	public enum StringSelectionFlags {
		Null = 0,
		MultiSelect = 1,
		RowSelect = 2,
		NoButtons = 4,
		LayoutSwitchable = 8,
		CancelNotAllowed = 16,
		RowDeleteAllowed = 32,
		WithFilter = 64,
		NavigateByKey = 128,
		FocusOnFilter = 256,
		DuplicateEntriesNotAllowed = 512,
		Reorderable = 1024,
		FixedSelectionListIndex = 2048,
		ReadOnly = 4096,
		SelectionReceiver = 8192,
		ExcludeBreaksLines = 16384,
		ForceSelectBoxEvenUnsorted = 32768,
		/// <summary>
		/// SelectAll and SortIgnoreDuplicates share their bits with MultiSelect and
		/// DuplicateEntriesNotAllowed, so a flag test cannot tell them apart.
		/// </summary>
		SelectAll = MultiSelect,
		SortIgnoreDuplicates = DuplicateEntriesNotAllowed,
	}

}
