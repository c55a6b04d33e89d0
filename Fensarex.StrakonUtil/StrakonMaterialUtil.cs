/*
 * Adds an Unknown entry with zero chapter and zero specific weight to a material list, either a
 * given one or the one fetched from Strakon.
 */
using System.Collections.Generic;
using System.Linq;
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonUtil
{
	/// <summary>
	/// Utility-Class for extensions to the material list
	/// </summary>
	public class StrakonMaterialUtil
	{
		public static void AddMaterialUnknownToList(MaterialList materialList)
		{
			var stahl = new Material();
			stahl.Description = Strings.Unknown;
			stahl.ShortName = Strings.Unknown;
			stahl.NumberOfChapter = 0;
			stahl.SpecificWeight = 0;

			// Items is replaced by a new list rather than added to in place.
			List<Material> extendedList = materialList.Items.ToList();
			extendedList.Add(stahl);

			materialList.Items = extendedList;
		}

		public static MaterialList GetExtendedMaterialList()
		{
			MaterialList result;

			// Appends only when the fetch succeeds; otherwise returns the out value untouched.
			if (Strakon.GetMaterialList(out result))
				AddMaterialUnknownToList(result);

			return result;
		}

	}
}
