namespace Fensarex.StrakonDialogs
{
	[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	internal class DrawingSendToStrings
	{
		private static System.Resources.ResourceManager resourceMan;
		private static System.Globalization.CultureInfo resourceCulture;

		internal DrawingSendToStrings()
		{
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new System.Resources.ResourceManager("Fensarex.StrakonDialogs.DrawingSendToStrings", typeof(DrawingSendToStrings).Assembly);
				}
				return resourceMan;
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static string OpenSendToFile
		{
			get
			{
				return ResourceManager.GetString("OpenSendToFile", resourceCulture);
			}
		}

		internal static string QuestionOnDelete
		{
			get
			{
				return ResourceManager.GetString("QuestionOnDelete", resourceCulture);
			}
		}

		internal static string QuestionOnDeleteTitle
		{
			get
			{
				return ResourceManager.GetString("QuestionOnDeleteTitle", resourceCulture);
			}
		}

		internal static string SaveData
		{
			get
			{
				return ResourceManager.GetString("SaveData", resourceCulture);
			}
		}

		internal static string SaveSendToData
		{
			get
			{
				return ResourceManager.GetString("SaveSendToData", resourceCulture);
			}
		}

		internal static string SendToFile
		{
			get
			{
				return ResourceManager.GetString("SendToFile", resourceCulture);
			}
		}
	}
}
