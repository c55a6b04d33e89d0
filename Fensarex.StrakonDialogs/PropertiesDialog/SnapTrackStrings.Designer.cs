#pragma warning disable 1591
namespace Fensarex.StrakonDialogs.PropertiesDialog {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SnapTrackStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SnapTrackStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.PropertiesDialog.SnapTrackStrings", typeof(SnapTrackStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AutoSnap {
            get {
                return ResourceManager.GetString("AutoSnap", resourceCulture);
            }
        }
        
        internal static string AutoSnapHelp {
            get {
                return ResourceManager.GetString("AutoSnapHelp", resourceCulture);
            }
        }
        
        internal static string CenterPoint {
            get {
                return ResourceManager.GetString("CenterPoint", resourceCulture);
            }
        }
        
        internal static string CenterPointHelp {
            get {
                return ResourceManager.GetString("CenterPointHelp", resourceCulture);
            }
        }
        
        internal static string Degree {
            get {
                return ResourceManager.GetString("Degree", resourceCulture);
            }
        }
        
        internal static string DegreeHelp {
            get {
                return ResourceManager.GetString("DegreeHelp", resourceCulture);
            }
        }
        
        internal static string DegreeTrack {
            get {
                return ResourceManager.GetString("DegreeTrack", resourceCulture);
            }
        }
        
        internal static string DegreeTrackHelp {
            get {
                return ResourceManager.GetString("DegreeTrackHelp", resourceCulture);
            }
        }
        
        internal static string Delay {
            get {
                return ResourceManager.GetString("Delay", resourceCulture);
            }
        }
        
        internal static string DelayHelp {
            get {
                return ResourceManager.GetString("DelayHelp", resourceCulture);
            }
        }
        
        internal static string ElementProjection {
            get {
                return ResourceManager.GetString("ElementProjection", resourceCulture);
            }
        }
        
        internal static string ElementProjectionHelp {
            get {
                return ResourceManager.GetString("ElementProjectionHelp", resourceCulture);
            }
        }
        
        internal static string ElementTrack {
            get {
                return ResourceManager.GetString("ElementTrack", resourceCulture);
            }
        }
        
        internal static string ElementTrackHelp {
            get {
                return ResourceManager.GetString("ElementTrackHelp", resourceCulture);
            }
        }
        
        internal static string EndPoint {
            get {
                return ResourceManager.GetString("EndPoint", resourceCulture);
            }
        }
        
        internal static string EndPointHelp {
            get {
                return ResourceManager.GetString("EndPointHelp", resourceCulture);
            }
        }
        
        internal static string HelpPoint {
            get {
                return ResourceManager.GetString("HelpPoint", resourceCulture);
            }
        }
        
        internal static string HelpPointHelp {
            get {
                return ResourceManager.GetString("HelpPointHelp", resourceCulture);
            }
        }
        
        internal static string Intersection {
            get {
                return ResourceManager.GetString("Intersection", resourceCulture);
            }
        }
        
        internal static string IntersectionHelp {
            get {
                return ResourceManager.GetString("IntersectionHelp", resourceCulture);
            }
        }
        
        internal static string ItemHelp {
            get {
                return ResourceManager.GetString("ItemHelp", resourceCulture);
            }
        }
        
        internal static string Items {
            get {
                return ResourceManager.GetString("Items", resourceCulture);
            }
        }
        
        internal static string Modifications {
            get {
                return ResourceManager.GetString("Modifications", resourceCulture);
            }
        }
        
        internal static string ModifiedTo {
            get {
                return ResourceManager.GetString("ModifiedTo", resourceCulture);
            }
        }
        
        internal static string Perpendicular {
            get {
                return ResourceManager.GetString("Perpendicular", resourceCulture);
            }
        }
        
        internal static string PerpendicularHelp {
            get {
                return ResourceManager.GetString("PerpendicularHelp", resourceCulture);
            }
        }
        
        internal static string PointProjection {
            get {
                return ResourceManager.GetString("PointProjection", resourceCulture);
            }
        }
        
        internal static string PointProjectionHelp {
            get {
                return ResourceManager.GetString("PointProjectionHelp", resourceCulture);
            }
        }
        
        internal static string Quadrant {
            get {
                return ResourceManager.GetString("Quadrant", resourceCulture);
            }
        }
        
        internal static string QuadrantHelp {
            get {
                return ResourceManager.GetString("QuadrantHelp", resourceCulture);
            }
        }
        
        internal static string SnapArea {
            get {
                return ResourceManager.GetString("SnapArea", resourceCulture);
            }
        }
        
        internal static string SnapAreaHelp {
            get {
                return ResourceManager.GetString("SnapAreaHelp", resourceCulture);
            }
        }
        
        internal static string Trails {
            get {
                return ResourceManager.GetString("Trails", resourceCulture);
            }
        }
        
        internal static string TrailsHelp {
            get {
                return ResourceManager.GetString("TrailsHelp", resourceCulture);
            }
        }
        
        internal static string Was {
            get {
                return ResourceManager.GetString("Was", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
