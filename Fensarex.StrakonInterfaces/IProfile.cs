namespace Fensarex.StrakonInterfaces
{
	/// <summary>
	/// Interface for dealing with Strakon profile settings.
	/// </summary>
	public interface IProfile
	{
		/// <summary>
		/// Gets an integer value.
		/// </summary>
		/// <param name="entryName">Name of the entry.</param>
		/// <param name="defaultValue">The default value.</param>
		/// <returns>Value got.</returns>
		int GetInt(string entryName, int defaultValue);

		/// <summary>
		/// Gets a double value.
		/// </summary>
		/// <param name="entryName">Name of the entry.</param>
		/// <param name="defaultValue">The default value.</param>
		/// <returns>Value got.</returns>
		double GetFloat(string entryName, double defaultValue);

		/// <summary>
		/// Gets a bool value.
		/// </summary>
		/// <param name="entryName">Name of the entry.</param>
		/// <param name="defaultValue">The default value.</param>
		/// <returns>Value got.</returns>
		bool GetBool(string entryName, bool defaultValue);

		/// <summary>
		/// Gets a string value.
		/// </summary>
		/// <param name="entryName">Name of the entry.</param>
		/// <param name="defaultValue">The default value.</param>
		/// <returns>Value got.</returns>
		string GetString(string entryName, string defaultValue);

		/// <summary>
		/// Gets a string value in double quotes.
		/// </summary>
		/// <param name="entryName">Name of the entry.</param>
		/// <param name="defaultValue">The default value.</param>
		/// <returns>Value got.</returns>
		string GetStringWithQuotes(string entryName, string defaultValue);

		/// <summary>
		/// Gets any type of value as a string.
		/// </summary>
		/// <param name="chapter">The chapter.</param>
		/// <param name="entryName">Name of the entry.</param>
		/// <param name="defaultValue">The default value.</param>
		/// <returns>Value got.</returns>
		string GetValue(string chapter, string entryName, string defaultValue);

		/// <summary>
		/// Sets an integer value.
		/// </summary>
		/// <param name="entryName">Name of the entry.</param>
		/// <param name="value">The value to set.</param>
		void SetInt(string entryName, int value);

		/// <summary>
		/// Sets a double value.
		/// </summary>
		/// <param name="entryName">Name of the entry.</param>
		/// <param name="value">The value to set.</param>
		void SetFloat(string entryName, double value);

		/// <summary>
		/// Sets a bool value.
		/// </summary>
		/// <param name="entryName">Name of the entry.</param>
		/// <param name="value">The value to set.</param>
		void SetBool(string entryName, bool value);

		/// <summary>
		/// Sets a string value.
		/// </summary>
		/// <param name="entryName">Name of the entry.</param>
		/// <param name="value">The value to set.</param>
		void SetString(string entryName, string value);

		/// <summary>
		/// Sets a string value in double quotes.
		/// </summary>
		/// <param name="entryName">Name of the entry.</param>
		/// <param name="value">The value to set.</param>
		void SetStringWithQuotes(string entryName, string value);

		/// <summary>
		/// Sets any type of value as a string.
		/// </summary>
		/// <param name="chapter">The chapter.</param>
		/// <param name="entryName">Name of the entry.</param>
		/// <param name="value">The value to set.</param>
		void SetValue(string chapter, string entryName, string value);
	}
}
