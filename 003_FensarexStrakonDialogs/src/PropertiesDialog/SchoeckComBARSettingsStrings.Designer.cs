#pragma warning disable 1591
namespace Fensarex.StrakonDialogs.PropertiesDialog {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SchoeckComBARSettingsStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SchoeckComBARSettingsStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.PropertiesDialog.SchoeckComBARSettingsStrings", typeof(SchoeckComBARSettingsStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string GeometryHelp {
            get {
                return ResourceManager.GetString("GeometryHelp", resourceCulture);
            }
        }
        
        internal static string GridX {
            get {
                return ResourceManager.GetString("GridX", resourceCulture);
            }
        }
        
        internal static string GridXHelp {
            get {
                return ResourceManager.GetString("GridXHelp", resourceCulture);
            }
        }
        
        internal static string GridY {
            get {
                return ResourceManager.GetString("GridY", resourceCulture);
            }
        }
        
        internal static string GridYHelp {
            get {
                return ResourceManager.GetString("GridYHelp", resourceCulture);
            }
        }
        
        internal static string IdenticalSlabs {
            get {
                return ResourceManager.GetString("IdenticalSlabs", resourceCulture);
            }
        }
        
        internal static string IdenticalSlabsHelp {
            get {
                return ResourceManager.GetString("IdenticalSlabsHelp", resourceCulture);
            }
        }
        
        internal static string ItemSymbol {
            get {
                return ResourceManager.GetString("ItemSymbol", resourceCulture);
            }
        }
        
        internal static string ItemSymbolHelp {
            get {
                return ResourceManager.GetString("ItemSymbolHelp", resourceCulture);
            }
        }
        
        internal static string LayingRulesHelp {
            get {
                return ResourceManager.GetString("LayingRulesHelp", resourceCulture);
            }
        }
        
        internal static string MaxDist2Opening {
            get {
                return ResourceManager.GetString("MaxDist2Opening", resourceCulture);
            }
        }
        
        internal static string MaxDist2OpeningHelp {
            get {
                return ResourceManager.GetString("MaxDist2OpeningHelp", resourceCulture);
            }
        }
        
        internal static string MinCoverX {
            get {
                return ResourceManager.GetString("MinCoverX", resourceCulture);
            }
        }
        
        internal static string MinCoverXHelp {
            get {
                return ResourceManager.GetString("MinCoverXHelp", resourceCulture);
            }
        }
        
        internal static string MinCoverY {
            get {
                return ResourceManager.GetString("MinCoverY", resourceCulture);
            }
        }
        
        internal static string MinCoverYHelp {
            get {
                return ResourceManager.GetString("MinCoverYHelp", resourceCulture);
            }
        }
        
        internal static string MinDist2OpeningX {
            get {
                return ResourceManager.GetString("MinDist2OpeningX", resourceCulture);
            }
        }
        
        internal static string MinDist2OpeningXHelp {
            get {
                return ResourceManager.GetString("MinDist2OpeningXHelp", resourceCulture);
            }
        }
        
        internal static string MinDist2OpeningY {
            get {
                return ResourceManager.GetString("MinDist2OpeningY", resourceCulture);
            }
        }
        
        internal static string MinDist2OpeningYHelp {
            get {
                return ResourceManager.GetString("MinDist2OpeningYHelp", resourceCulture);
            }
        }
        
        internal static string MiscHelp {
            get {
                return ResourceManager.GetString("MiscHelp", resourceCulture);
            }
        }
        
        internal static string MissingModule {
            get {
                return ResourceManager.GetString("MissingModule", resourceCulture);
            }
        }
        
        internal static string WidthInnerSlab {
            get {
                return ResourceManager.GetString("WidthInnerSlab", resourceCulture);
            }
        }
        
        internal static string WidthInnerSlabHelp {
            get {
                return ResourceManager.GetString("WidthInnerSlabHelp", resourceCulture);
            }
        }
        
        internal static string WidthOuterSlab {
            get {
                return ResourceManager.GetString("WidthOuterSlab", resourceCulture);
            }
        }
        
        internal static string WidthOuterSlabHelp {
            get {
                return ResourceManager.GetString("WidthOuterSlabHelp", resourceCulture);
            }
        }
        
        internal static string WidthWall {
            get {
                return ResourceManager.GetString("WidthWall", resourceCulture);
            }
        }
        
        internal static string WidthWallHelp {
            get {
                return ResourceManager.GetString("WidthWallHelp", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
