#pragma warning disable 1591
namespace Fensarex.StrakonDialogs.PropertiesDialog {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DwgTranslationFileSettingsStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DwgTranslationFileSettingsStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.PropertiesDialog.DwgTranslationFileSettingsStrings", typeof(DwgTranslationFileSettingsStrings).Assembly);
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
        
        internal static string AssignmentFile {
            get {
                return ResourceManager.GetString("AssignmentFile", resourceCulture);
            }
        }
        
        internal static string AssignmentFileHelp {
            get {
                return ResourceManager.GetString("AssignmentFileHelp", resourceCulture);
            }
        }
        
        internal static string ChangingDirectoryNotAllowed {
            get {
                return ResourceManager.GetString("ChangingDirectoryNotAllowed", resourceCulture);
            }
        }
        
        internal static string DwgExportSettings {
            get {
                return ResourceManager.GetString("DwgExportSettings", resourceCulture);
            }
        }
        
        internal static string DwgImportSettings {
            get {
                return ResourceManager.GetString("DwgImportSettings", resourceCulture);
            }
        }
        
        internal static string FileName {
            get {
                return ResourceManager.GetString("FileName", resourceCulture);
            }
        }
        
        internal static string FileNameHelp {
            get {
                return ResourceManager.GetString("FileNameHelp", resourceCulture);
            }
        }
        
        internal static string FilterExport {
            get {
                return ResourceManager.GetString("FilterExport", resourceCulture);
            }
        }
        
        internal static string FilterImport {
            get {
                return ResourceManager.GetString("FilterImport", resourceCulture);
            }
        }
        
        internal static string Fonts {
            get {
                return ResourceManager.GetString("Fonts", resourceCulture);
            }
        }
        
        internal static string Layers {
            get {
                return ResourceManager.GetString("Layers", resourceCulture);
            }
        }
        
        internal static string Lines {
            get {
                return ResourceManager.GetString("Lines", resourceCulture);
            }
        }
        
        internal static string OpenTranslationFile {
            get {
                return ResourceManager.GetString("OpenTranslationFile", resourceCulture);
            }
        }
        
        internal static string Pens {
            get {
                return ResourceManager.GetString("Pens", resourceCulture);
            }
        }
        
        internal static string Report {
            get {
                return ResourceManager.GetString("Report", resourceCulture);
            }
        }
        
        internal static string StandardFileCannotBeEdited {
            get {
                return ResourceManager.GetString("StandardFileCannotBeEdited", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
