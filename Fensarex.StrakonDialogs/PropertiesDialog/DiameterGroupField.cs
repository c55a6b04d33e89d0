/*
 * A field whose button passes the configured diameter group kind to the Strakon service. Its
 * display is always "..." and ShowDialog never changes its Value.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using static Fensarex.StrakonInterfaces.Services;
using Services = Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public class DiameterGroupField : DialogField<string>
	{
        public enum DiameterGroupType { REBARSCHEDULE, PROJECTSTEELTOTALS }

        private DiameterGroupType _diameterGroupType;

        public DiameterGroupField(PropertiesCategory category, string label, string help, DiameterGroupType forProject) : base(category, label, help)
        {
            _diameterGroupType = forProject;
        }
		
		public override object GetValueToDisplay()
        {
            return "...";
        }
		
		public override void ShowDialog()
        {
            // The enum's declared order gives the number sent: REBARSCHEDULE is 0 and
            // PROJECTSTEELTOTALS is 1.
            int type = (int)_diameterGroupType;

            Services.Strakon.ShowSetDiameterGroupsDialog(type);
        }
	}
}
