namespace Fensarex.StrakonDialogs.Controls {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SmallPrinterControlStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SmallPrinterControlStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.Controls.SmallPrinterControlStrings", typeof(SmallPrinterControlStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to InvalidFileName.
        /// </summary>
        internal static string InvalidFileName {
            get {
                return ResourceManager.GetString("InvalidFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meldung.
        /// </summary>
        internal static string Meldung {
            get {
                return ResourceManager.GetString("Meldung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NAN.
        /// </summary>
        internal static string NAN {
            get {
                return ResourceManager.GetString("NAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PDF_Files.
        /// </summary>
        internal static string PDF_Files {
            get {
                return ResourceManager.GetString("PDF_Files", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SelectFileType.
        /// </summary>
        internal static string SelectFileType {
            get {
                return ResourceManager.GetString("SelectFileType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WrongNumber.
        /// </summary>
        internal static string WrongNumber {
            get {
                return ResourceManager.GetString("WrongNumber", resourceCulture);
            }
        }
    }
}
