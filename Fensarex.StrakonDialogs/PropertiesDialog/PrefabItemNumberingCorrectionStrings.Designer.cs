namespace Fensarex.StrakonDialogs.PropertiesDialog {
    using System;
    
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PrefabItemNumberingCorrectionStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PrefabItemNumberingCorrectionStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.PropertiesDialog.PrefabItemNumberingCorrectionStrings" +
                            "", typeof(PrefabItemNumberingCorrectionStrings).Assembly);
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
        
        internal static string Additional1 {
            get {
                return ResourceManager.GetString("Additional1", resourceCulture);
            }
        }
        
        internal static string Additional2 {
            get {
                return ResourceManager.GetString("Additional2", resourceCulture);
            }
        }
        
        internal static string Additional3 {
            get {
                return ResourceManager.GetString("Additional3", resourceCulture);
            }
        }
        
        internal static string Additional4 {
            get {
                return ResourceManager.GetString("Additional4", resourceCulture);
            }
        }
        
        internal static string Additional5 {
            get {
                return ResourceManager.GetString("Additional5", resourceCulture);
            }
        }
        
        internal static string CountingFactor {
            get {
                return ResourceManager.GetString("CountingFactor", resourceCulture);
            }
        }
        
        internal static string CountingFactorHelp {
            get {
                return ResourceManager.GetString("CountingFactorHelp", resourceCulture);
            }
        }
        
        internal static string ItemDataCaption {
            get {
                return ResourceManager.GetString("ItemDataCaption", resourceCulture);
            }
        }
        
        internal static string Length {
            get {
                return ResourceManager.GetString("Length", resourceCulture);
            }
        }
        
        internal static string NormFileFilter {
            get {
                return ResourceManager.GetString("NormFileFilter", resourceCulture);
            }
        }
        
        internal static string Number {
            get {
                return ResourceManager.GetString("Number", resourceCulture);
            }
        }
        
        internal static string PlstaebtHelp {
            get {
                return ResourceManager.GetString("PlstaebtHelp", resourceCulture);
            }
        }
        
        internal static string Position {
            get {
                return ResourceManager.GetString("Position", resourceCulture);
            }
        }
        
        internal static string Selection {
            get {
                return ResourceManager.GetString("Selection", resourceCulture);
            }
        }
        
        internal static string SelectionCaption {
            get {
                return ResourceManager.GetString("SelectionCaption", resourceCulture);
            }
        }
        
        internal static string StatPosition {
            get {
                return ResourceManager.GetString("StatPosition", resourceCulture);
            }
        }
        
        internal static string Thickness {
            get {
                return ResourceManager.GetString("Thickness", resourceCulture);
            }
        }
        
        internal static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        internal static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        internal static string TypeAdd {
            get {
                return ResourceManager.GetString("TypeAdd", resourceCulture);
            }
        }
        
        internal static string Value {
            get {
                return ResourceManager.GetString("Value", resourceCulture);
            }
        }
        
        internal static string Weight {
            get {
                return ResourceManager.GetString("Weight", resourceCulture);
            }
        }
        
        internal static string Width {
            get {
                return ResourceManager.GetString("Width", resourceCulture);
            }
        }
    }
}
