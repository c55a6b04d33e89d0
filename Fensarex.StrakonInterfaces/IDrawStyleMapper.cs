using Fensarex.StrakonInterfaces;

namespace Fensarex.StrakonInterfaces
{
	/// <summary>
	/// Interface zur Mapping bzw. Umrechnung zwischen Liniendicke/Farben und Pen einer Zeichnung
	/// </summary>
	public interface IDrawStyleMapper
	{
		/// <summary>
		/// Maps a line weight and colour pair to a pen; the other two methods split a pen back into
		/// its parts.
		/// </summary>
		int GetPenNumber(int lineWeight, int colorNumber);

		int GetLineWeight(int penNumber);

		int GetColorNumber(int penNumber);
	}
}
