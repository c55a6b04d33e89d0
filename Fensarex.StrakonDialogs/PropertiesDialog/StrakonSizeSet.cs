/*
 * Groups four size number fields, which must be assigned before use.
 */
using Fensarex.DialogsBase.PropertiesDialog;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public class StrakonSizeSet
	{
		public NumberField Small;
		public NumberField Medium;
		public NumberField Large;
		public NumberField ExtraLarge;
	}
}
