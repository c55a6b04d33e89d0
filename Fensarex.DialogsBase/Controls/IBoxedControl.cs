/*
 * Contract for boxed layout: it exposes a configuration, recomputes the minimum size and positions
 * the inner parts.
 */
namespace Fensarex.DialogsBase.Controls {
	public interface IBoxedControl {
		BoxedConfig BoxedConfig { get; }
		void UpdateMinimumSize();
		void Positionize();
	}
}
