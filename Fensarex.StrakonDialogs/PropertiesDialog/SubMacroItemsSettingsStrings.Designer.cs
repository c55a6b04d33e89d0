namespace Fensarex.StrakonDialogs.PropertiesDialog {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SubMacroItemsSettingsStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SubMacroItemsSettingsStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.PropertiesDialog.SubMacroItemsSettingsStrings", typeof(SubMacroItemsSettingsStrings).Assembly);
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
        
        internal static string Angle {
            get {
                return ResourceManager.GetString("Angle", resourceCulture);
            }
        }
        
        internal static string ArcsAndLines {
            get {
                return ResourceManager.GetString("ArcsAndLines", resourceCulture);
            }
        }
        
        internal static string Circle {
            get {
                return ResourceManager.GetString("Circle", resourceCulture);
            }
        }
        
        internal static string Font {
            get {
                return ResourceManager.GetString("Font", resourceCulture);
            }
        }
        
        internal static string Height {
            get {
                return ResourceManager.GetString("Height", resourceCulture);
            }
        }
        
        internal static string Hexagon {
            get {
                return ResourceManager.GetString("Hexagon", resourceCulture);
            }
        }
        
        internal static string ItemNumber {
            get {
                return ResourceManager.GetString("ItemNumber", resourceCulture);
            }
        }
        
        internal static string ItemSymbol {
            get {
                return ResourceManager.GetString("ItemSymbol", resourceCulture);
            }
        }
        
        internal static string MarkLine {
            get {
                return ResourceManager.GetString("MarkLine", resourceCulture);
            }
        }
        
        internal static string NoItemNumber {
            get {
                return ResourceManager.GetString("NoItemNumber", resourceCulture);
            }
        }
        
        internal static string NoSymbol {
            get {
                return ResourceManager.GetString("NoSymbol", resourceCulture);
            }
        }
        
        internal static string Pen {
            get {
                return ResourceManager.GetString("Pen", resourceCulture);
            }
        }
        
        internal static string Rectangle {
            get {
                return ResourceManager.GetString("Rectangle", resourceCulture);
            }
        }
        
        internal static string Rhomb {
            get {
                return ResourceManager.GetString("Rhomb", resourceCulture);
            }
        }
        
        internal static string SettingsForSubMacroItems {
            get {
                return ResourceManager.GetString("SettingsForSubMacroItems", resourceCulture);
            }
        }
        
        internal static string TriangleTipDown {
            get {
                return ResourceManager.GetString("TriangleTipDown", resourceCulture);
            }
        }
        
        internal static string TriangleTipUp {
            get {
                return ResourceManager.GetString("TriangleTipUp", resourceCulture);
            }
        }
    }
}
