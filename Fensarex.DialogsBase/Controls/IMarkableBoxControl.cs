/*
 * Boxed control that additionally carries the Checked and Marked states.
 */
namespace Fensarex.DialogsBase.Controls {
	public interface IMarkableBoxControl : IBoxedControl {
		bool Checked { get; set; }
		bool Marked { get; set; }


	}
}
