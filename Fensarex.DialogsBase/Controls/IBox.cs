/*
 * Boxed control that holds other boxed controls, adds and removes them, and reports minimum item
 * sizes.
 */
namespace Fensarex.DialogsBase.Controls {
	public interface IBox : IBoxedControl {
		void AddAndPositionize(IBoxedControl control);
		void Add(IBoxedControl control);
		bool RemoveAndPositionize(IBoxedControl control);
		bool Remove(IBoxedControl control);

		int MinimumItemHeight();
		int MinimumItemWidth();
	}
}
