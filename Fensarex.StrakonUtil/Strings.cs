namespace Fensarex.StrakonUtil
{
	/// <summary>
	/// Texts of the Strakon utilities.
	/// </summary>
	internal static class Strings
	{
		internal const string Unknown = "unknown";
	}
}
