namespace Fensarex.StrakonDialogs {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DrawingDataStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DrawingDataStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.DrawingDataStrings", typeof(DrawingDataStrings).Assembly);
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
        ///   Looks up a localized string similar to AdditionsFile.
        /// </summary>
        internal static string AdditionsFile {
            get {
                return ResourceManager.GetString("AdditionsFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DrawingDataFileExistsMessage.
        /// </summary>
        internal static string DrawingDataFileExistsMessage {
            get {
                return ResourceManager.GetString("DrawingDataFileExistsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DrawingDataFileExistsTitle.
        /// </summary>
        internal static string DrawingDataFileExistsTitle {
            get {
                return ResourceManager.GetString("DrawingDataFileExistsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The drawing opens in the modeller.
        /// </summary>
        internal static string EditorModeOff {
            get {
                return ResourceManager.GetString("EditorModeOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The drawing opens in the viewer.
        /// </summary>
        internal static string EditorModeOn {
            get {
                return ResourceManager.GetString("EditorModeOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quantity entered here.
        /// </summary>
        internal static string QuantityFromOverviewOff {
            get {
                return ResourceManager.GetString("QuantityFromOverviewOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quantity taken from the overview.
        /// </summary>
        internal static string QuantityFromOverviewOn {
            get {
                return ResourceManager.GetString("QuantityFromOverviewOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model reference is not saved.
        /// </summary>
        internal static string SaveModelReferenceOff {
            get {
                return ResourceManager.GetString("SaveModelReferenceOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model reference is saved.
        /// </summary>
        internal static string SaveModelReferenceOn {
            get {
                return ResourceManager.GetString("SaveModelReferenceOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drawing.
        /// </summary>
        internal static string ShopDrawingOff {
            get {
                return ResourceManager.GetString("ShopDrawingOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shop drawing.
        /// </summary>
        internal static string ShopDrawingOn {
            get {
                return ResourceManager.GetString("ShopDrawingOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New drawing with empty drawing data.
        /// </summary>
        internal static string TakeOverDrawingDataOff {
            get {
                return ResourceManager.GetString("TakeOverDrawingDataOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New drawing takes over the drawing data.
        /// </summary>
        internal static string TakeOverDrawingDataOn {
            get {
                return ResourceManager.GetString("TakeOverDrawingDataOn", resourceCulture);
            }
        }
    }
}
