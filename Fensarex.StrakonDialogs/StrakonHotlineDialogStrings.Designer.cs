namespace Fensarex.StrakonDialogs {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class StrakonHotlineDialogStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StrakonHotlineDialogStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.StrakonHotlineDialogStrings", typeof(StrakonHotlineDialogStrings).Assembly);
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
        ///   Looks up a localized string similar to FensarexHotlineEmail.
        /// </summary>
        internal static string FensarexHotlineEmail {
            get {
                return ResourceManager.GetString("FensarexHotlineEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FensarexHotlineHoursFridays.
        /// </summary>
        internal static string FensarexHotlineHoursFridays {
            get {
                return ResourceManager.GetString("FensarexHotlineHoursFridays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FensarexHotlineHoursMondayThursday.
        /// </summary>
        internal static string FensarexHotlineHoursMondayThursday {
            get {
                return ResourceManager.GetString("FensarexHotlineHoursMondayThursday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FensarexHotlineSupport.
        /// </summary>
        internal static string FensarexHotlineSupport {
            get {
                return ResourceManager.GetString("FensarexHotlineSupport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FensarexHotlineTelephone.
        /// </summary>
        internal static string FensarexHotlineTelephone {
            get {
                return ResourceManager.GetString("FensarexHotlineTelephone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FensarexHotlineTerms.
        /// </summary>
        internal static string FensarexHotlineTerms {
            get {
                return ResourceManager.GetString("FensarexHotlineTerms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SalesPartnerHotlineSupport.
        /// </summary>
        internal static string SalesPartnerHotlineSupport {
            get {
                return ResourceManager.GetString("SalesPartnerHotlineSupport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SendEmail.
        /// </summary>
        internal static string SendEmail {
            get {
                return ResourceManager.GetString("SendEmail", resourceCulture);
            }
        }
    }
}
