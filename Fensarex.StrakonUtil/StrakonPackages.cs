namespace Fensarex.StrakonUtil
{
	/// <summary>
	/// defines helper functions for administration permissions
	/// </summary>
	public static class StrakonPackages
	{		
		/// <summary>
		/// Checks the general settings/administration entry under its fixed caption.
		/// </summary>
		public static bool IsAdministrationForbidden()
		{
			return IsAdministrationForbidden("Einstellungen / Verwaltungen"+
				" benötigen Berechtigungen");
		}

		/// <summary>
		/// returns true if the given administration is forbidden; currently always false
		/// </summary>
		public static bool IsAdministrationForbidden(string administration)
		{
			// Never forbids anything, whatever the argument.
			return false;
		}
	}
}
