namespace Fensarex.StrakonDialogs.PropertiesDialog {


	/// <summary>
	///	Strongly-typed and parameterized string resources.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class MeshInputModeStrings {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal MeshInputModeStrings() {
		}
		
		/// <summary>
		///	Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if ((resourceMan == null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.PropertiesDialog.MeshInputModeStrings", typeof(MeshInputModeStrings).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///	Overrides the current thread's CurrentUICulture property for all
		///	resource lookups using this strongly typed resource class.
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

		internal static string CountAtMeshMainViews {
			get {
				return ResourceManager.GetString("CountAtMeshMainViews", resourceCulture);
			}
		}
		
		internal static string CountAtMeshMainViewsHelp {
			get {
				return ResourceManager.GetString("CountAtMeshMainViewsHelp", resourceCulture);
			}
		}
		
		internal static string InquireItemText {
			get {
				return ResourceManager.GetString("InquireItemText", resourceCulture);
			}
		}
		
		internal static string InquireItemTextHelp {
			get {
				return ResourceManager.GetString("InquireItemTextHelp", resourceCulture);
			}
		}
		
		internal static string ItemTextStyle {
			get {
				return ResourceManager.GetString("ItemTextStyle", resourceCulture);
			}
		}
		
		internal static string ItemTextStyleHelp {
			get {
				return ResourceManager.GetString("ItemTextStyleHelp", resourceCulture);
			}
		}
		
		internal static string ItemTextStyleItemAndText {
			get {
				return ResourceManager.GetString("ItemTextStyleItemAndText", resourceCulture);
			}
		}
		
		internal static string ItemTextStyleNone {
			get {
				return ResourceManager.GetString("ItemTextStyleNone", resourceCulture);
			}
		}
		
		internal static string ItemTextStyleOnlyItem {
			get {
				return ResourceManager.GetString("ItemTextStyleOnlyItem", resourceCulture);
			}
		}
		
		internal static string OptimizeFollowUp {
			get {
				return ResourceManager.GetString("OptimizeFollowUp", resourceCulture);
			}
		}
		
		internal static string OptimizeFollowUpHelp {
			get {
				return ResourceManager.GetString("OptimizeFollowUpHelp", resourceCulture);
			}
		}
		
		internal static string OptimizeGeometry {
			get {
				return ResourceManager.GetString("OptimizeGeometry", resourceCulture);
			}
		}
		
		internal static string OptimizeGeometryHelp {
			get {
				return ResourceManager.GetString("OptimizeGeometryHelp", resourceCulture);
			}
		}
		
		internal static string OptimizeNewMeshLaying {
			get {
				return ResourceManager.GetString("OptimizeNewMeshLaying", resourceCulture);
			}
		}
		
		internal static string OptimizeNewMeshLayingHelp {
			get {
				return ResourceManager.GetString("OptimizeNewMeshLayingHelp", resourceCulture);
			}
		}
		
		internal static string OptimizeNewStyle {
			get {
				return ResourceManager.GetString("OptimizeNewStyle", resourceCulture);
			}
		}
		
		internal static string OptimizeNewStyleHelp {
			get {
				return ResourceManager.GetString("OptimizeNewStyleHelp", resourceCulture);
			}
		}
		
		internal static string ShowReinforcementReport {
			get {
				return ResourceManager.GetString("ShowReinforcementReport", resourceCulture);
			}
		}
		
		internal static string ShowReinforcementReportHelp {
			get {
				return ResourceManager.GetString("ShowReinforcementReportHelp", resourceCulture);
			}
		}
		
		internal static string ShowShapeMainViewOld {
			get {
				return ResourceManager.GetString("ShowShapeMainViewOld", resourceCulture);
			}
		}
		
		internal static string ShowShapeMainViewOldHelp {
			get {
				return ResourceManager.GetString("ShowShapeMainViewOldHelp", resourceCulture);
			}
		}
		
		internal static string SumOnlyInRepresentation {
			get {
				return ResourceManager.GetString("SumOnlyInRepresentation", resourceCulture);
			}
		}
		
		internal static string SumOnlyInRepresentationHelp {
			get {
				return ResourceManager.GetString("SumOnlyInRepresentationHelp", resourceCulture);
			}
		}
		
		internal static string Title {
			get {
				return ResourceManager.GetString("Title", resourceCulture);
			}
		}
		
		internal static string TitleHelp {
			get {
				return ResourceManager.GetString("TitleHelp", resourceCulture);
			}
		}
	}
}
