namespace Fensarex.StrakonDialogs {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CubeCalculateDialogStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CubeCalculateDialogStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.CubeCalculateDialogStrings", typeof(CubeCalculateDialogStrings).Assembly);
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
        ///   Looks up a localized string similar to TotalOfSelected.
        /// </summary>
        internal static string TotalOfSelected {
            get {
                return ResourceManager.GetString("TotalOfSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TotalsToDrawingData.
        /// </summary>
        internal static string TotalsToDrawingData {
            get {
                return ResourceManager.GetString("TotalsToDrawingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TotalsToDrawingDataTooltip.
        /// </summary>
        internal static string TotalsToDrawingDataTooltip {
            get {
                return ResourceManager.GetString("TotalsToDrawingDataTooltip", resourceCulture);
            }
        }
    }
}
