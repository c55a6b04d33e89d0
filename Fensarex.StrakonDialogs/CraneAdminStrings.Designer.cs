namespace Fensarex.StrakonDialogs
{
	[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	internal class CraneAdminStrings
	{
		private static System.Resources.ResourceManager resourceMan;
		private static System.Globalization.CultureInfo resourceCulture;

		internal CraneAdminStrings()
		{
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new System.Resources.ResourceManager("Fensarex.StrakonDialogs.CraneAdminStrings", typeof(CraneAdminStrings).Assembly);
				return resourceMan;
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Globalization.CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		internal static string CraneAdmin
		{
			get { return ResourceManager.GetString("CraneAdmin", resourceCulture); }
		}

		internal static string CraneFile
		{
			get { return ResourceManager.GetString("CraneFile", resourceCulture); }
		}

		internal static string CraneSelection
		{
			get { return ResourceManager.GetString("CraneSelection", resourceCulture); }
		}

		internal static string DeleteRequest
		{
			get { return ResourceManager.GetString("DeleteRequest", resourceCulture); }
		}

		internal static string DeleteTitle
		{
			get { return ResourceManager.GetString("DeleteTitle", resourceCulture); }
		}

		internal static string OverrideRequest
		{
			get { return ResourceManager.GetString("OverrideRequest", resourceCulture); }
		}

		internal static string OverrideTitle
		{
			get { return ResourceManager.GetString("OverrideTitle", resourceCulture); }
		}

		internal static string SaveAsRequest
		{
			get { return ResourceManager.GetString("SaveAsRequest", resourceCulture); }
		}

		internal static string SaveAsTitle
		{
			get { return ResourceManager.GetString("SaveAsTitle", resourceCulture); }
		}

		internal static string SaveMessage
		{
			get { return ResourceManager.GetString("SaveMessage", resourceCulture); }
		}

		internal static string SaveTitle
		{
			get { return ResourceManager.GetString("SaveTitle", resourceCulture); }
		}

		internal static string TooLongNameMessage
		{
			get { return ResourceManager.GetString("TooLongNameMessage", resourceCulture); }
		}

		internal static string TooLongNameTitle
		{
			get { return ResourceManager.GetString("TooLongNameTitle", resourceCulture); }
		}

		internal static string TooltipDelete
		{
			get { return ResourceManager.GetString("TooltipDelete", resourceCulture); }
		}

		internal static string TooltipSave
		{
			get { return ResourceManager.GetString("TooltipSave", resourceCulture); }
		}

		internal static string TooltipSaveAs
		{
			get { return ResourceManager.GetString("TooltipSaveAs", resourceCulture); }
		}

		internal static string WrongCharacterMessage
		{
			get { return ResourceManager.GetString("WrongCharacterMessage", resourceCulture); }
		}

		internal static string WrongCharacterTitle
		{
			get { return ResourceManager.GetString("WrongCharacterTitle", resourceCulture); }
		}
	}
}
