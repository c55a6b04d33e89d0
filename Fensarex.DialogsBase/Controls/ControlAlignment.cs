/*
 * Nine anchor positions plus Fill, stored in a byte; MiddleCenter is zero.
 */
namespace Fensarex.DialogsBase.Controls {
	public enum ControlAlignment : byte {
		MiddleCenter = 0,
		TopLeft,
		MiddleLeft,
		BottomLeft,
		TopCenter,
		BottomCenter,
		TopRight,
		MiddleRight,
		BottomRight,
		Fill,
	}
}
