namespace Fensarex.StrakonDialogs {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LayingAreaCorrectionStrings {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LayingAreaCorrectionStrings() {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.LayingAreaCorrectionStrings", typeof(LayingAreaCorrectionStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string ChangeDirection {
            get {
                return ResourceManager.GetString("ChangeDirection", resourceCulture);
            }
        }
        
        internal static string DeleteArea {
            get {
                return ResourceManager.GetString("DeleteArea", resourceCulture);
            }
        }
        
        internal static string EnterNumber {
            get {
                return ResourceManager.GetString("EnterNumber", resourceCulture);
            }
        }
        
        internal static string EnterNumberNotEqual0 {
            get {
                return ResourceManager.GetString("EnterNumberNotEqual0", resourceCulture);
            }
        }
        
        internal static string EnterPositiveNumber {
            get {
                return ResourceManager.GetString("EnterPositiveNumber", resourceCulture);
            }
        }
        
        internal static string EqualizeLengths {
            get {
                return ResourceManager.GetString("EqualizeLengths", resourceCulture);
            }
        }
        
        internal static string GroupViaLength {
            get {
                return ResourceManager.GetString("GroupViaLength", resourceCulture);
            }
        }
        
        internal static string MeasureLength {
            get {
                return ResourceManager.GetString("MeasureLength", resourceCulture);
            }
        }
        
        internal static string PointProjection {
            get {
                return ResourceManager.GetString("PointProjection", resourceCulture);
            }
        }
        
        internal static string TakeOver {
            get {
                return ResourceManager.GetString("TakeOver", resourceCulture);
            }
        }

        internal static string WrongCharacter {
            get {
                return ResourceManager.GetString("WrongCharacter", resourceCulture);
            }
        }
    }
}
