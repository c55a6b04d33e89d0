/*
 * Declares a class with only an empty public constructor.
 */
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonUtil
{
	public class SmdFileSearchService
	{
		public SmdFileSearchService()
		{
		}
	}
}
