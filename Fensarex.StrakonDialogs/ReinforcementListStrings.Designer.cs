namespace Fensarex.StrakonDialogs
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0"), DebuggerNonUserCode, CompilerGenerated]
    internal class ReinforcementListStrings
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal ReinforcementListStrings() { }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Fensarex.StrakonDialogs.ReinforcementListStrings",
                      typeof(ReinforcementListStrings).Assembly);
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get => resourceCulture; 
            set => resourceCulture = value;
        }

        internal static string Aha => ResourceManager.GetString("Aha", resourceCulture);

        internal static string Count => ResourceManager.GetString("Count", resourceCulture);

        internal static string Diameter => ResourceManager.GetString("Diameter", resourceCulture);

        internal static string Ea => ResourceManager.GetString("Ea", resourceCulture);

        internal static string Ha => ResourceManager.GetString("Ha", resourceCulture);

        internal static string InvalidEntry => ResourceManager.GetString("InvalidEntry", resourceCulture);

        internal static string IsFactoryReinforcement => ResourceManager.GetString("IsFactoryReinforcement", resourceCulture);

        internal static string Item => ResourceManager.GetString("Item", resourceCulture);

        internal static string Length => ResourceManager.GetString("Length", resourceCulture);

        internal static string Lkw => ResourceManager.GetString("Lkw", resourceCulture);

        internal static string LkwWeightRequest => ResourceManager.GetString("LkwWeightRequest", resourceCulture);

        internal static string Na => ResourceManager.GetString("Na", resourceCulture);

        internal static string Notice => ResourceManager.GetString("Notice", resourceCulture);

        internal static string PleaseInsertNumber => ResourceManager.GetString("PleaseInsertNumber", resourceCulture);

        internal static string SteelGrade => ResourceManager.GetString("SteelGrade", resourceCulture);

        internal static string Weight => ResourceManager.GetString("Weight", resourceCulture);
    }
}
