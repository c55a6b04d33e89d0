#pragma warning disable 1591
namespace Fensarex.StrakonDialogs.PropertiesDialog {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class OverlapLengthStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal OverlapLengthStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.PropertiesDialog.OverlapLengthStrings", typeof(OverlapLengthStrings).Assembly);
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
        
        internal static string BearingDirection {
            get {
                return ResourceManager.GetString("BearingDirection", resourceCulture);
            }
        }
        
        internal static string BearingJoint {
            get {
                return ResourceManager.GetString("BearingJoint", resourceCulture);
            }
        }
        
        internal static string CrossingDirection {
            get {
                return ResourceManager.GetString("CrossingDirection", resourceCulture);
            }
        }
        
        internal static string OverlapLength {
            get {
                return ResourceManager.GetString("OverlapLength", resourceCulture);
            }
        }
        
        internal static string OverlappingStyle {
            get {
                return ResourceManager.GetString("OverlappingStyle", resourceCulture);
            }
        }
        
        internal static string SpacerJoint {
            get {
                return ResourceManager.GetString("SpacerJoint", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
