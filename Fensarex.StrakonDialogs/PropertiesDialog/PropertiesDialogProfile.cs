/*
 * Connects the base dialog's font-size lookup to the profile key PROPDLG_TEXTHOEHE, which
 * MiscSettingsValueMapper also maps.
 */
using Fensarex.StrakonInterfaces;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public static class PropertiesDialogProfile
	{
		static PropertiesDialogProfile() => Fensarex.DialogsBase.PropertiesDialog.PropertiesDialogProfile.GetFontSizeHandler = GetFontSize;

		/// <summary>
		/// This method is empty; calling it makes the static constructor run and install the
		/// handler.
		/// </summary>
		public static void Initialize() { }

		private static int GetFontSize(int defaultValue)
			=> Services.Profile.GetInt("PROPDLG_TEXTHOEHE", defaultValue);
	}
}
