#pragma warning disable 1591
namespace Fensarex.StrakonDialogs.PropertiesDialog {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LayerTemplatesAdminStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LayerTemplatesAdminStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.PropertiesDialog.LayerTemplatesAdminStrings", typeof(LayerTemplatesAdminStrings).Assembly);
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
        
        internal static string FileName {
            get {
                return ResourceManager.GetString("FileName", resourceCulture);
            }
        }
        
        internal static string Filter {
            get {
                return ResourceManager.GetString("Filter", resourceCulture);
            }
        }
        
        internal static string LayerFile {
            get {
                return ResourceManager.GetString("LayerFile", resourceCulture);
            }
        }
        
        internal static string LayerTemplatesAdmin {
            get {
                return ResourceManager.GetString("LayerTemplatesAdmin", resourceCulture);
            }
        }
        
        internal static string OpenDiaFile {
            get {
                return ResourceManager.GetString("OpenDiaFile", resourceCulture);
            }
        }
        
        internal static string OpenElementsAssignment {
            get {
                return ResourceManager.GetString("OpenElementsAssignment", resourceCulture);
            }
        }
        
        internal static string OpenLayerAdmin {
            get {
                return ResourceManager.GetString("OpenLayerAdmin", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
