namespace Fensarex.StrakonDialogs {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class AddressDataDialogStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AddressDataDialogStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.AddressDataDialogStrings", typeof(AddressDataDialogStrings).Assembly);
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
        ///   Looks up a localized string similar to AddressFile.
        /// </summary>
        internal static string AddressFile {
            get {
                return ResourceManager.GetString("AddressFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NoAddresssPrepared.
        /// </summary>
        internal static string NoAddresssPrepared {
            get {
                return ResourceManager.GetString("NoAddresssPrepared", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OpenAddressData.
        /// </summary>
        internal static string OpenAddressData {
            get {
                return ResourceManager.GetString("OpenAddressData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SaveAddressData.
        /// </summary>
        internal static string SaveAddressData {
            get {
                return ResourceManager.GetString("SaveAddressData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SaveAsAddressData.
        /// </summary>
        internal static string SaveAsAddressData {
            get {
                return ResourceManager.GetString("SaveAsAddressData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SaveData.
        /// </summary>
        internal static string SaveData {
            get {
                return ResourceManager.GetString("SaveData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SelectRecipients.
        /// </summary>
        internal static string SelectRecipients {
            get {
                return ResourceManager.GetString("SelectRecipients", resourceCulture);
            }
        }
    }
}
