namespace Fensarex.StrakonInterfaces
{
    /// <summary>
    /// Used to manage library settings via the small storage mechanism offered by Fensarex.
    /// </summary>
    public interface ISettings
    {
        /// <summary>
        /// Get an integer value from the library settings.
        /// </summary>
        /// <param name="chapter">Name of chapter, e.g. assembly name.</param>
        /// <param name="entryName">Variable name.</param>
        /// <param name="error">Error value.</param>
        /// <returns>The integer value read.</returns>
        int GetInt(string chapter, string entryName, out int error);

        /// <summary>
        /// Get a double value from the library settings.
        /// </summary>
        /// <param name="chapter">Name of chapter, e.g. assembly name.</param>
        /// <param name="entryName">Variable name.</param>
        /// <param name="error">Error value.</param>
        /// <returns>The double value read.</returns>
        double GetFloat(string chapter, string entryName, out int error);

        /// <summary>
        /// Get a bool value from the library settings.
        /// </summary>
        /// <param name="chapter">Name of chapter, e.g. assembly name.</param>
        /// <param name="entryName">Variable name.</param>
        /// <param name="error">Error value.</param>
        /// <returns>The bool value read.</returns>
        bool GetBool(string chapter, string entryName, out int error);

        /// <summary>
        /// Get a string value from the library settings.
        /// </summary>
        /// <param name="chapter">Name of chapter, e.g. assembly name.</param>
        /// <param name="entryName">Variable name.</param>
        /// <param name="error">Error value.</param>
        /// <returns>The string value read.</returns>
        string GetString(string chapter, string entryName, out int error);

        /// <summary>
        /// Set an integer value into the library settings.
        /// </summary>
        /// <param name="chapter">Name of chapter, e.g. assembly name.</param>
        /// <param name="entryName">Variable name.</param>
        /// <param name="value">The integer value to save.</param>
        void SetInt(string chapter, string entryName, int value);

        /// <summary>
        /// Set a double value into the library settings.
        /// </summary>
        /// <param name="chapter">Name of chapter, e.g. assembly name.</param>
        /// <param name="entryName">Variable name.</param>
        /// <param name="value">The double value to save.</param>
        void SetFloat(string chapter, string entryName, double value);

        /// <summary>
        /// Set a bool value into the library settings.
        /// </summary>
        /// <param name="chapter">Name of chapter, e.g. assembly name.</param>
        /// <param name="entryName">Variable name.</param>
        /// <param name="value">The bool value to save.</param>
        void SetBool(string chapter, string entryName, bool value);

        /// <summary>
        /// Set a string value into the library settings.
        /// </summary>
        /// <param name="chapter">Name of chapter, e.g. assembly name.</param>
        /// <param name="entryName">Variable name.</param>
        /// <param name="value">The string value to save.</param>
        void SetString(string chapter, string entryName, string value);
    }
}
