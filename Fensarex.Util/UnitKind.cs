/*
 * Lists the kinds of unit a value can have, including Any and None.
 */
namespace Fensarex.Util
{
	public enum UnitKind
	{
		Any,
		None,
		Length,
		Angle,
		Weight,
		WeightPerArea,
		Area,
		AreaPerLength,
		Euro,
		Volume,
		Resolution,
		WeightPerVolume
	}
}
