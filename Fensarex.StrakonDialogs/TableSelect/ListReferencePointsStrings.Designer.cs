namespace Fensarex.StrakonDialogs.TableSelect {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ListReferencePointsStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ListReferencePointsStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.TableSelect.ListReferencePointsStrings", typeof(ListReferencePointsStrings).Assembly);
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
        ///   Looks up a localized string similar to left top.
        /// </summary>
        internal static string leftTop {
            get {
                return ResourceManager.GetString("leftTop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to right top.
        /// </summary>
        internal static string rightTop {
            get {
                return ResourceManager.GetString("rightTop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to left bottom.
        /// </summary>
        internal static string leftBottom {
            get {
                return ResourceManager.GetString("leftBottom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to right bottom.
        /// </summary>
        internal static string rightBottom {
            get {
                return ResourceManager.GetString("rightBottom", resourceCulture);
            }
        }
    }
}
