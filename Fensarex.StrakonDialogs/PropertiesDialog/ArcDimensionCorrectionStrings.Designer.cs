using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Strongly typed access to the localized strings of the arc dimension dialog
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    internal class ArcDimensionCorrectionStrings
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal ArcDimensionCorrectionStrings()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Fensarex.StrakonDialogs.PropertiesDialog.ArcDimensionCorrectionStrings", typeof(ArcDimensionCorrectionStrings).Assembly);
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string AngleDimension
        {
            get { return ResourceManager.GetString("AngleDimension", resourceCulture); }
        }

        internal static string ArcDimension
        {
            get { return ResourceManager.GetString("ArcDimension", resourceCulture); }
        }

        internal static string Correction
        {
            get { return ResourceManager.GetString("Correction", resourceCulture); }
        }

        internal static string CurveDimension
        {
            get { return ResourceManager.GetString("CurveDimension", resourceCulture); }
        }

        internal static string Dimension
        {
            get { return ResourceManager.GetString("Dimension", resourceCulture); }
        }

        internal static string DimensionEnd
        {
            get { return ResourceManager.GetString("DimensionEnd", resourceCulture); }
        }

        internal static string DimensionInfo
        {
            get { return ResourceManager.GetString("DimensionInfo", resourceCulture); }
        }

        internal static string DimensionNumber
        {
            get { return ResourceManager.GetString("DimensionNumber", resourceCulture); }
        }

        internal static string DimensionSelection
        {
            get { return ResourceManager.GetString("DimensionSelection", resourceCulture); }
        }

        internal static string DimensionStart
        {
            get { return ResourceManager.GetString("DimensionStart", resourceCulture); }
        }

        internal static string DimensionType
        {
            get { return ResourceManager.GetString("DimensionType", resourceCulture); }
        }

        internal static string IdentToolTip
        {
            get { return ResourceManager.GetString("IdentToolTip", resourceCulture); }
        }

        internal static string LayerSelection
        {
            get { return ResourceManager.GetString("LayerSelection", resourceCulture); }
        }

        internal static string MarkAllTooltip
        {
            get { return ResourceManager.GetString("MarkAllTooltip", resourceCulture); }
        }

        internal static string MidPoint
        {
            get { return ResourceManager.GetString("MidPoint", resourceCulture); }
        }

        internal static string Name
        {
            get { return ResourceManager.GetString("Name", resourceCulture); }
        }

        internal static string Radius
        {
            get { return ResourceManager.GetString("Radius", resourceCulture); }
        }

        internal static string SpecificDimensionCorrection
        {
            get { return ResourceManager.GetString("SpecificDimensionCorrection", resourceCulture); }
        }
    }
}
