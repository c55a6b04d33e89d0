/*
 * The static constructor points the StrakonUtil unit-value accessor at
 * SysFileValueAccessor.GetValueAtIndex. Calling the empty Initialize makes that constructor run
 * before the accessor is first used.
 */
using Fensarex.StrakonUtil;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public static class StrakonUnitValueAccessor
	{
		static StrakonUnitValueAccessor()
		{
			Fensarex.StrakonUtil.StrakonUnitValueAccessor.GetValueAtIndex = new Fensarex.StrakonUtil.StrakonUnitValueAccessor.GetValueAtIndexGetter(SysFileValueAccessor.GetValueAtIndex);
		}

		public static void Initialize()
		{ }
	}
}
