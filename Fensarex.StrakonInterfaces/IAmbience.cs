namespace Fensarex.StrakonInterfaces
{
	using Fensarex.StrakonInterfaces.ColorManagement;

	/// <summary>
	///  Needed for declaration of some Strakon dlls with Ambiences.
	/// </summary>
	public interface IAmbience
	{
		/// <summary>
		/// Get standard ambience.
		/// </summary>
		/// <param name="ambience">The ambience to return.</param>
		/// <returns>True, if executed without error.</returns>
		bool GetStandardAmbience(ref Ambience ambience);

        /// <summary>
        /// Set standard ambience.
        /// </summary>
        /// <param name="ambience">The ambience.</param>
        /// <returns>True, if executed without error.</returns>
        bool SetStandardAmbience(ref Ambience ambience);

		/// <summary>
		/// Gets the name of the color set which is currently selected in ActiveOptions.
		/// </summary>
		/// <returns>Name of selected color set, null if none selected.</returns>
		string GetSelectedSchemaName();

		/// <summary>
		/// Read the contents of one ambience.
		/// </summary>
		/// <param name="ambience">Return the ambience read.</param>
		/// <param name="name">Name of the ambience to read.</param>
		/// <returns>True if executed without error.</returns>
		bool OpenAmbience(ref Ambience ambience, string name);

        /// <summary>
        /// Copy a color set.
        /// </summary>
        /// <param name="source">Name of the source ambience.</param>
        /// <param name="destination">Name of the destination ambience.</param>
        /// <returns>True if executed without error.</returns>
        bool CopyColorSet(string source, string destination);

		/// <summary>
		/// Save current ambience under new name.
		/// </summary>
		/// <param name="ambience">The new ambience.</param>
		/// <param name="name">The new name of the ambience.</param>
		bool SaveAmbienceAs(ref Ambience ambience, string name);

		/// <summary>
		/// Delete an ambience.
		/// </summary>
		/// <param name="name">Name of the ambience to delete.</param>
		/// <returns>True if executed without error.</returns>
		bool DeleteAmbience(string name);

		/// <summary>
		/// List available ambience names.
		/// </summary>
		/// <param name="colorSets">Names of available ambiences.</param>
		/// <returns>Returns true if successful.</returns>
		bool ListAmbiences(out string[] colorSets);

        /// <summary>
        /// Activate the color scheme for Strakon by its base name.
        /// </summary>
        /// <param name="colorSet">The color scheme to use.</param>
        /// <returns>True if Strakon should be told to invalidate view colors.</returns>
        bool ActivateColorScheme(string colorSet);

        /// <summary>
        /// Activate the color scheme for Strakon depending on the user selection.
        /// </summary>
        /// <returns>True if Strakon should be told to invalidate view colors.</returns>
        bool ActivateCurrentScheme();

		/// <summary>
		/// Set the active color scheme by base name for future editor openings.
		/// </summary>
		/// <param name="colorSet">Base name of the color scheme to set the text editor to. If null or empty, apply to circuit protection editor.</param>
		/// <returns>True if internal activation was successful, false otherwise.</returns>
		bool SetActiveColorScheme(string colorSet);
	}
}
