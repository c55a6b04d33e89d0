using Fensarex.StrakonInterfaces;

namespace Fensarex.StrakonInterfaces
{
	/// <summary>
	/// Interface zum Lesen/Schreiben aus/in die Sysfiles (key-value-Datei mit .ctl-Endung. siehe CgmInterpreter.ctl).
	/// Bei der Verwendung der Parameter status und sysfileNumber sind target "2" (für dcMaterialProperties) und
	/// 3 für dcAdditionalAttributeConfiguration erlaubt.
	/// </summary>
	public interface ISysfile
	{
		/// <summary>
		/// Öffnen einer .ctl-Datei (=einer key-value-Datei)
		/// </summary>
		/// <param name="sysfileNumber">unterstützt: 1 (Formatmanager), 2 (dcMaterialProperties), 3 (dcAdditionalAttributesConfiguration)</param>
		/// <returns>liefert false im Fehlerfall</returns>
		bool Open(int sysfileNumber,bool setSoftlock);

		/// <summary>
		/// Pass the same sysfileNumber as in Open; deleteSoftlock releases a lock taken with
		/// setSoftlock.
		/// </summary>
		void Close(int sysfileNumber, bool deleteSoftlock);


		/// <summary>
		/// Only valid between Open and Close of the same sysfileNumber.
		/// </summary>
		string GetFirstNamedChapter(int sysfileNumber);

		/// <summary>
		/// Returns the values of one entry in a chapter, which may hold several numbers.
		/// </summary>
		int[] GetInts(int sysfileNumber,string chapter,string entryName);

		double[] GetFloats(int sysfileNumber,string chapter,string entryName);

		string GetString(int sysfileNumber,string chapter,string entryName);

		void PutInts(int sysfileNumber,string chapter,string entryName,int[] ints);		
	}
}
