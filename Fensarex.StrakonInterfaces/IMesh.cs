namespace Fensarex.StrakonInterfaces
{
	using Fensarex.StrakonInterfaces.MeshAdmin;

	/// <summary>
	/// Interface for mesh functions.
	/// </summary>
	public interface IMesh
	{
		/// <summary>
		/// Gets all mesh administration data.
		/// </summary>
		/// <param name="directoryPath">Path of the directory.</param>
		/// <param name="meshAdministrationData">The mesh administration data.</param>
		/// <returns>Returns true if executed OK.</returns>
		bool GetAllMeshAdministrationData(string directoryPath, ref MeshAdministrationData meshAdministrationData);

		/// <summary>
		/// Saves all mesh administration data.
		/// </summary>
		/// <param name="directoryPath">Path of the directory.</param>
		/// <param name="meshAdministrationData">The mesh administration data.</param>
		/// <returns>Returns true if executed OK.</returns>
		bool SaveAllMeshAdministrationData(string directoryPath, ref MeshAdministrationData meshAdministrationData);

		/// <summary>
		/// Gets the mesh data from administration.
		/// </summary>
		/// <param name="directoryPath">Path of the directory.</param>
		/// <param name="meshData">The mesh data.</param>
		/// <returns>Returns true if executed OK.</returns>
		bool GetMeshDataFromAdministration(string directoryPath, ref MeshData meshData);

		/// <summary>
		/// Saves the mesh data to administration.
		/// </summary>
		/// <param name="directoryPath">Path of the directory.</param>
		/// <param name="meshData">The mesh data.</param>
		/// <returns>Returns true if executed OK.</returns>
		bool SaveMeshDataToAdministration(string directoryPath, ref MeshData meshData);

		/// <summary>
		/// Saves the supporter data to administration.
		/// </summary>
		/// <param name="directoryPath">Path of the directory.</param>
		/// <param name="supporterData">The supporter data.</param>
		/// <returns>Returns true if executed OK.</returns>
		bool SaveSupporterDataToAdministration(string directoryPath, ref SupporterData supporterData);

		/// <summary>
		/// Gets the steel grades.
		/// </summary>
		/// <param name="steelGrades">The steel grades.</param>
		/// <returns>Returns true if executed OK.</returns>
		bool GetSteelGrades(out string[] steelGrades);

		/// <summary>
		/// Gets the supporter groups.
		/// </summary>
		/// <param name="supporterGroups">The supporter groups.</param>
		/// <returns>Returns true if executed OK.</returns>
		bool GetSupporterGroups(out string[] supporterGroups);

        /// <summary>
        /// Gets the mesh kind of item.
        /// </summary>
        /// <param name="meshName">Name of the mesh.</param>
        /// <returns>Return mesh kind of item.</returns>
        int GetMeshKindOfItem(string meshName);
	}
}
