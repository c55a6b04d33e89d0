namespace Fensarex.StrakonDialogs.TableSelect {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class RebarShapedStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RebarShapedStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.TableSelect.RebarShapedStrings", typeof(RebarShapedStrings).Assembly);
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
        ///   Looks up a localized string similar to straight.
        /// </summary>
        internal static string Straight {
            get {
                return ResourceManager.GetString("Straight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to angled.
        /// </summary>
        internal static string Angled {
            get {
                return ResourceManager.GetString("Angled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to U-shape.
        /// </summary>
        internal static string UShape {
            get {
                return ResourceManager.GetString("UShape", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to stirrup.
        /// </summary>
        internal static string Stirrup {
            get {
                return ResourceManager.GetString("Stirrup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to with hooks.
        /// </summary>
        internal static string Hook {
            get {
                return ResourceManager.GetString("Hook", resourceCulture);
            }
        }
    }
}
