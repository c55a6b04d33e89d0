/*
 * Exposes a dictionary of SpecialComparer instances keyed by string.
 */
using System.Collections.Generic;

namespace Fensarex.DialogsBase {
	public interface ISpecialComparersContainer {
		Dictionary<string, SpecialComparer> SpecialComparers { get; }
	}
}
