namespace Fensarex.StrakonDialogs.PropertiesDialog {

    /// <summary>
    /// A localizable string table.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SchoeckComBARSettingsStrings {
        
        /// <summary>
        /// Created on first access and kept for the life of the process; every property below reads
        /// through it.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Stays null unless Culture is set, and a null culture makes each lookup use the current
        /// thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SchoeckComBARSettingsStrings() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The null check and store are not locked, so two threads arriving at once may
                // each build a manager; whichever is stored last wins, and either serves the same
                // lookups.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource's full name, namespace
                    // included; if the class or namespace is renamed without the resource, every
                    // lookup fails at run time with a MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.PropertiesDialog.SchoeckComBARSettingsStrings", typeof(SchoeckComBARSettingsStrings).Assembly);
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
                // Returns null unless a culture was assigned, which lets the thread's UI culture
                // decide.
                return resourceCulture;
            }
            set {
                // The value is static, so setting it changes the language of every string in this
                // table for all callers and threads, not just the current dialog.
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Helpline about Geometry and Maths.
        /// </summary>
        internal static string GeometryHelp {
            get {
                // GetString returns null when the key is missing for the chosen culture and its
                // fallbacks, so callers see null rather than an exception for an absent entry.
                return ResourceManager.GetString("GeometryHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid X.
        /// </summary>
        internal static string GridX {
            get {
                // The key string must stay identical to the resource entry name; renaming the
                // property alone keeps working, but changing this literal breaks the lookup.
                return ResourceManager.GetString("GridX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid X distance between the wall framing elements.
        /// </summary>
        internal static string GridXHelp {
            get {
                // Label and help text are kept as separate keys so each can be translated on its
                // own; the help key is the label key plus "Help".
                return ResourceManager.GetString("GridXHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid Y.
        /// </summary>
        internal static string GridY {
            get {
                return ResourceManager.GetString("GridY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid Y distance between the wall framing elements.
        /// </summary>
        internal static string GridYHelp {
            get {
                return ResourceManager.GetString("GridYHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Put identical slabs in the same component.
        /// </summary>
        internal static string IdenticalSlabs {
            get {
                // Each property looks the string up again on every read, so a change to Culture
                // takes effect on the next access without reloading.
                return ResourceManager.GetString("IdenticalSlabs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If two slabs are identical, implements them into the same IxlavioComp component.
        /// </summary>
        internal static string IdenticalSlabsHelp {
            get {
                // The text refers to a module by name; translators should keep that name
                // unchanged.
                return ResourceManager.GetString("IdenticalSlabsHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Item Symbol.
        /// </summary>
        internal static string ItemSymbol {
            get {
                // The stored text for this entry carries a leading space, so trimming or comparing
                // it against other labels gives a different result than the raw value.
                return ResourceManager.GetString("ItemSymbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to COMBAR Only: Mark boarding relevant wall elements with a BOARDING ITEM.
        /// </summary>
        internal static string ItemSymbolHelp {
            get {
                // The help text limits this option to COMBAR; the limit lives only in the wording,
                // nothing here enforces it.
                return ResourceManager.GetString("ItemSymbolHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Helpline about Laying rules.
        /// </summary>
        internal static string LayingRulesHelp {
            get {
                return ResourceManager.GetString("LayingRulesHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Dist to Opening.
        /// </summary>
        internal static string MaxDist2Opening {
            get {
                return ResourceManager.GetString("MaxDist2Opening", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max distance from the opening to a cut of the building material.
        /// </summary>
        internal static string MaxDist2OpeningHelp {
            get {
                return ResourceManager.GetString("MaxDist2OpeningHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coverage X [cm].
        /// </summary>
        internal static string MinCoverX {
            get {
                // The label states centimetres in its text, so a change of unit elsewhere must be
                // matched in every translation of this entry.
                return ResourceManager.GetString("MinCoverX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coverage X in centimeter of the wall framing elements.
        /// </summary>
        internal static string MinCoverXHelp {
            get {
                return ResourceManager.GetString("MinCoverXHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coverage Y [cm].
        /// </summary>
        internal static string MinCoverY {
            get {
                return ResourceManager.GetString("MinCoverY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coverage Y in centimeter of the wall framing elements.
        /// </summary>
        internal static string MinCoverYHelp {
            get {
                return ResourceManager.GetString("MinCoverYHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min Distance to Opening X.
        /// </summary>
        internal static string MinDist2OpeningX {
            get {
                return ResourceManager.GetString("MinDist2OpeningX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distance from the opening side to a cut of a wall element in x direction. Could increase the Gridx to a greater value as calculated.
        /// </summary>
        internal static string MinDist2OpeningXHelp {
            get {
                // The help warns that this minimum distance can push the X grid above its
                // calculated value; the wording describes behaviour implemented outside this
                // table.
                return ResourceManager.GetString("MinDist2OpeningXHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min Distance to Opening Y.
        /// </summary>
        internal static string MinDist2OpeningY {
            get {
                return ResourceManager.GetString("MinDist2OpeningY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distance from the opening side to a cut of a wall element in y direction. Could increase the Gridy to a greater value as calculated.
        /// </summary>
        internal static string MinDist2OpeningYHelp {
            get {
                return ResourceManager.GetString("MinDist2OpeningYHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Helpline about misc.
        /// </summary>
        internal static string MiscHelp {
            get {
                return ResourceManager.GetString("MiscHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The module IxlavioComBAR is missing..
        /// </summary>
        internal static string MissingModule {
            get {
                // Shown when the required module cannot be found; the stored text ends with two
                // full stops.
                return ResourceManager.GetString("MissingModule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Width Inner Slab.
        /// </summary>
        internal static string WidthInnerSlab {
            get {
                return ResourceManager.GetString("WidthInnerSlab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The thickness of the inner slab in centimeter.
        /// </summary>
        internal static string WidthInnerSlabHelp {
            get {
                return ResourceManager.GetString("WidthInnerSlabHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Width Outer Slab.
        /// </summary>
        internal static string WidthOuterSlab {
            get {
                return ResourceManager.GetString("WidthOuterSlab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The thickness of the outer slab in centimeter.
        /// </summary>
        internal static string WidthOuterSlabHelp {
            get {
                return ResourceManager.GetString("WidthOuterSlabHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Width Wall.
        /// </summary>
        internal static string WidthWall {
            get {
                return ResourceManager.GetString("WidthWall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The wall thickness in centimeter without facings. 0.14cm correspond to wall thickness of a BOY 7.5 wall.
        /// </summary>
        internal static string WidthWallHelp {
            get {
                // The help text quotes a reference wall thickness in its own words; this table
                // only returns what is stored and checks none of it.
                return ResourceManager.GetString("WidthWallHelp", resourceCulture);
            }
        }
    }
}
