namespace Fensarex.StrakonDialogs {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LapLengthCorrectionStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LapLengthCorrectionStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.LapLengthCorrectionStrings", typeof(LapLengthCorrectionStrings).Assembly);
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
        ///   Looks up a localized string similar to EnterNumber.
        /// </summary>
        internal static string EnterNumber {
            get {
                return ResourceManager.GetString("EnterNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FormerValues.
        /// </summary>
        internal static string FormerValues {
            get {
                return ResourceManager.GetString("FormerValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MaxLength.
        /// </summary>
        internal static string MaxLength {
            get {
                return ResourceManager.GetString("MaxLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NumberBetween.
        /// </summary>
        internal static string NumberBetween {
            get {
                return ResourceManager.GetString("NumberBetween", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NumberBiggerEqual0.
        /// </summary>
        internal static string NumberBiggerEqual0 {
            get {
                return ResourceManager.GetString("NumberBiggerEqual0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SameLength.
        /// </summary>
        internal static string SameLength {
            get {
                return ResourceManager.GetString("SameLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WrongCharacter.
        /// </summary>
        internal static string WrongCharacter {
            get {
                return ResourceManager.GetString("WrongCharacter", resourceCulture);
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
