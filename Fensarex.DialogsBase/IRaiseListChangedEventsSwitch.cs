/*
 * Switches list-changed event raising; the second overload also returns the previous setting.
 */
using System.ComponentModel;

namespace Fensarex.DialogsBase {
	public interface IRaiseListChangedEventsSwitch {
		void SetRaiseListChangedEvents(bool newValue, ListChangedEventArgs ea);
		void SetRaiseListChangedEvents(bool newValue, out bool oldValue, ListChangedEventArgs ea);
	}
}
