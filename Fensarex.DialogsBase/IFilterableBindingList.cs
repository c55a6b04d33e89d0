/*
 * List that exposes its unfiltered contents alongside the filtered view.
 */
using System.Collections;
using System.Collections.Generic;

namespace Fensarex.DialogsBase {
	public interface IFilterableBindingList {
		IList UnfilteredList { get; }
		
	}
}
