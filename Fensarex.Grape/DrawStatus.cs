namespace Fensarex.Grape
{
	/// <summary>
	/// Lists the states an entity or shape reports: normal, selected or hidden.
	/// </summary>
	public enum DrawStatus
	{
		Normal,
		Selected,
		Hidden
	}
}
