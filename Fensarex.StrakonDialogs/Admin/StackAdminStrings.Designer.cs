namespace Fensarex.StrakonDialogs.Admin {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class StackAdminStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StackAdminStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.Admin.StackAdminStrings", typeof(StackAdminStrings).Assembly);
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
        
        internal static string ARack {
            get {
                return ResourceManager.GetString("ARack", resourceCulture);
            }
        }
        
        internal static string HorizontalStack {
            get {
                return ResourceManager.GetString("HorizontalStack", resourceCulture);
            }
        }
        
        internal static string Palette {
            get {
                return ResourceManager.GetString("Palette", resourceCulture);
            }
        }
        
        internal static string PaletteAdmin {
            get {
                return ResourceManager.GetString("PaletteAdmin", resourceCulture);
            }
        }
        
        internal static string PaletteNameEmpty {
            get {
                return ResourceManager.GetString("PaletteNameEmpty", resourceCulture);
            }
        }
        
        internal static string SpaceBetweenStackable {
            get {
                return ResourceManager.GetString("SpaceBetweenStackable", resourceCulture);
            }
        }
        
        internal static string StackActualWeight {
            get {
                return ResourceManager.GetString("StackActualWeight", resourceCulture);
            }
        }
        
        internal static string StackAdmin {
            get {
                return ResourceManager.GetString("StackAdmin", resourceCulture);
            }
        }
        
        internal static string StackHeight {
            get {
                return ResourceManager.GetString("StackHeight", resourceCulture);
            }
        }
        
        internal static string StackLength {
            get {
                return ResourceManager.GetString("StackLength", resourceCulture);
            }
        }
        
        internal static string StackMaxWeight {
            get {
                return ResourceManager.GetString("StackMaxWeight", resourceCulture);
            }
        }
        
        internal static string StackName {
            get {
                return ResourceManager.GetString("StackName", resourceCulture);
            }
        }
        
        internal static string StackNameEmpty {
            get {
                return ResourceManager.GetString("StackNameEmpty", resourceCulture);
            }
        }
        
        internal static string StackType {
            get {
                return ResourceManager.GetString("StackType", resourceCulture);
            }
        }

        internal static string StackTypeSelect {
            get {
                return ResourceManager.GetString("StackTypeSelect", resourceCulture);
            }
        }
        
        internal static string StackWidth {
            get {
                return ResourceManager.GetString("StackWidth", resourceCulture);
            }
        }
        
        internal static string StandardStack {
            get {
                return ResourceManager.GetString("StandardStack", resourceCulture);
            }
        }
        
        internal static string StandardStackWithUpright {
            get {
                return ResourceManager.GetString("StandardStackWithUpright", resourceCulture);
            }
        }
        
        internal static string Undefined {
            get {
                return ResourceManager.GetString("Undefined", resourceCulture);
            }
        }
        
        internal static string VerticalStack {
            get {
                return ResourceManager.GetString("VerticalStack", resourceCulture);
            }
        }
    }
}
