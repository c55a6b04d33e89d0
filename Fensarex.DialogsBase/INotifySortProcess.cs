/*
 * Raises paired events at the beginning and end of a sort.
 */
using System;

namespace Fensarex.DialogsBase {
	public interface INotifySortProcess {
		event EventHandler SortBegin;
		event EventHandler SortEnd;
	}
}
