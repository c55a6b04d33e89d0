/*
 * A dropdown field offering seven input units. The label is what gets shown, and the number paired
 * with it, 1 for m up to 7 for ftin, is the stored value.
 */
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public class StrakonInputUnitField : ListField<int>
	{
		public StrakonInputUnitField(PropertiesCategory category, string label, string help) : base(category, label, help, null)
		{
		}
		
		protected override ListFieldOptions<int> CreateOptions()
		{
			return new ListFieldOptions<int>
		    {
		        { "m", null, 1 },
				{ "cm", null, 2 },
				{ "mm", null, 3 },
				{ "inch", null, 4 },
				{ "foot", null, 5 },
				{ "yard", null, 6 },
				{ "ftin", null, 7 }
		    };
		}
	}
}
