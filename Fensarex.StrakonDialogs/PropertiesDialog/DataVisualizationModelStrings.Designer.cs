#pragma warning disable 1591
namespace Fensarex.StrakonDialogs.PropertiesDialog {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DataVisualizationModelStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DataVisualizationModelStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.PropertiesDialog.DataVisualizationModelStrings", typeof(DataVisualizationModelStrings).Assembly);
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
        
        internal static string Contain {
            get {
                return ResourceManager.GetString("Contain", resourceCulture);
            }
        }
        
        internal static string Earliest {
            get {
                return ResourceManager.GetString("Earliest", resourceCulture);
            }
        }
        
        internal static string Equality {
            get {
                return ResourceManager.GetString("Equality", resourceCulture);
            }
        }
        
        internal static string Filter {
            get {
                return ResourceManager.GetString("Filter", resourceCulture);
            }
        }
        
        internal static string Greater {
            get {
                return ResourceManager.GetString("Greater", resourceCulture);
            }
        }
        
        internal static string Greater_Equals {
            get {
                return ResourceManager.GetString("Greater_Equals", resourceCulture);
            }
        }
        
        internal static string Is_Equal {
            get {
                return ResourceManager.GetString("Is_Equal", resourceCulture);
            }
        }
        
        internal static string Latest {
            get {
                return ResourceManager.GetString("Latest", resourceCulture);
            }
        }
        
        internal static string Less {
            get {
                return ResourceManager.GetString("Less", resourceCulture);
            }
        }
        
        internal static string Less_Equals {
            get {
                return ResourceManager.GetString("Less_Equals", resourceCulture);
            }
        }
        
        internal static string Operators {
            get {
                return ResourceManager.GetString("Operators", resourceCulture);
            }
        }
        
        internal static string Properties {
            get {
                return ResourceManager.GetString("Properties", resourceCulture);
            }
        }
        
        internal static string Value {
            get {
                return ResourceManager.GetString("Value", resourceCulture);
            }
        }
        
        internal static string VisualizationCount {
            get {
                return ResourceManager.GetString("VisualizationCount", resourceCulture);
            }
        }
        
        internal static string VisualizationCountHelp {
            get {
                return ResourceManager.GetString("VisualizationCountHelp", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
