using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[DebuggerNonUserCode]
	[CompilerGenerated]
	internal class RadialDimensionCorrectionStrings
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("Fensarex.StrakonDialogs.PropertiesDialog.RadialDimensionCorrectionStrings", typeof(RadialDimensionCorrectionStrings).Assembly);
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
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

		internal static string Correction => ResourceManager.GetString("Correction", resourceCulture);

		internal static string DiameterDimension => ResourceManager.GetString("DiameterDimension", resourceCulture);

		internal static string Dimension => ResourceManager.GetString("Dimension", resourceCulture);

		internal static string DimensionInfo => ResourceManager.GetString("DimensionInfo", resourceCulture);

		internal static string DimensionNumber => ResourceManager.GetString("DimensionNumber", resourceCulture);

		internal static string DimensionSelection => ResourceManager.GetString("DimensionSelection", resourceCulture);

		internal static string DimensionType => ResourceManager.GetString("DimensionType", resourceCulture);

		internal static string IdentToolTip => ResourceManager.GetString("IdentToolTip", resourceCulture);

		internal static string LayerSelection => ResourceManager.GetString("LayerSelection", resourceCulture);

		internal static string MarkAllTooltip => ResourceManager.GetString("MarkAllTooltip", resourceCulture);

		internal static string Name => ResourceManager.GetString("Name", resourceCulture);

		internal static string RadiusDimension => ResourceManager.GetString("RadiusDimension", resourceCulture);

		internal static string SlopeDimension => ResourceManager.GetString("SlopeDimension", resourceCulture);

		internal static string SpecificDimensionCorrection => ResourceManager.GetString("SpecificDimensionCorrection", resourceCulture);

		internal RadialDimensionCorrectionStrings()
		{
		}
	}
}
