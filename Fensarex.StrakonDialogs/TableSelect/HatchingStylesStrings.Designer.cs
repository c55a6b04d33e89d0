namespace Fensarex.StrakonDialogs.TableSelect {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class HatchingStylesStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal HatchingStylesStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.TableSelect.HatchingStylesStrings", typeof(HatchingStylesStrings).Assembly);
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
        ///   Looks up a localized string similar to diagonal.
        /// </summary>
        internal static string Diagonal {
            get {
                return ResourceManager.GetString("Diagonal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to diagonal back.
        /// </summary>
        internal static string DiagonalBack {
            get {
                return ResourceManager.GetString("DiagonalBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to diagonal cross.
        /// </summary>
        internal static string DiagonalCross {
            get {
                return ResourceManager.GetString("DiagonalCross", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to horizontal.
        /// </summary>
        internal static string Horizontal {
            get {
                return ResourceManager.GetString("Horizontal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to vertical.
        /// </summary>
        internal static string Vertical {
            get {
                return ResourceManager.GetString("Vertical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to grid.
        /// </summary>
        internal static string Grid {
            get {
                return ResourceManager.GetString("Grid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to concrete.
        /// </summary>
        internal static string Concrete {
            get {
                return ResourceManager.GetString("Concrete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to reinforced concrete.
        /// </summary>
        internal static string ReinforcedConcrete {
            get {
                return ResourceManager.GetString("ReinforcedConcrete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to masonry.
        /// </summary>
        internal static string Masonry {
            get {
                return ResourceManager.GetString("Masonry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to insulation.
        /// </summary>
        internal static string Insulation {
            get {
                return ResourceManager.GetString("Insulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to soil.
        /// </summary>
        internal static string Soil {
            get {
                return ResourceManager.GetString("Soil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to wood.
        /// </summary>
        internal static string Wood {
            get {
                return ResourceManager.GetString("Wood", resourceCulture);
            }
        }
    }
}
