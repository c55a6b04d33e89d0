namespace Fensarex.Grape
{
	/// <summary>
	/// Lists two drawing priority levels, Low and High, as enum values.
	/// </summary>
	public enum DrawPriority 
	{
		Low,
		High
	}
}
