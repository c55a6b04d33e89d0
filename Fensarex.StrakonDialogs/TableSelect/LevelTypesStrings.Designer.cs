namespace Fensarex.StrakonDialogs.TableSelect {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LevelTypesStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LevelTypesStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.TableSelect.LevelTypesStrings", typeof(LevelTypesStrings).Assembly);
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
        ///   Looks up a localized string similar to line with triangle left.
        /// </summary>
        internal static string lineTriangleLeft {
            get {
                return ResourceManager.GetString("lineTriangleLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to line with triangle right.
        /// </summary>
        internal static string lineTriangleRight {
            get {
                return ResourceManager.GetString("lineTriangleRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to line with triangle bottom left.
        /// </summary>
        internal static string lineTriangleBottomLeft {
            get {
                return ResourceManager.GetString("lineTriangleBottomLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to line with triangle bottom right.
        /// </summary>
        internal static string lineTriangleBottomRight {
            get {
                return ResourceManager.GetString("lineTriangleBottomRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to triangle left.
        /// </summary>
        internal static string triangleLeft {
            get {
                return ResourceManager.GetString("triangleLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to triangle bottom left.
        /// </summary>
        internal static string triangleBottomLeft {
            get {
                return ResourceManager.GetString("triangleBottomLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to line.
        /// </summary>
        internal static string line {
            get {
                return ResourceManager.GetString("line", resourceCulture);
            }
        }
    }
}
