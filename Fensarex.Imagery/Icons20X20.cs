/*
 * Exposes bitmap images stored in the assembly's embedded resources, each as a static read-only
 * property that looks up one named entry. Every image property goes through the lazily built
 * ResourceManager, passes the shared Culture value, and casts whatever comes back to Bitmap. The
 * two static fields are the only state: one holds the manager once it is created, the other holds
 * the culture used by every later lookup from any caller. No call order is needed, because the
 * first read of any image property creates the manager on demand.
 */
namespace Fensarex.Imagery
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class Icons20X20
    {
        /// <summary>
        /// Holds the manager once the ResourceManager getter has built it. It stays null until that
        /// first read, so loading the class alone does not open any resource stream.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture passed to every image lookup below. While it is null, ResourceManager resolves
        /// entries against the current thread's CurrentUICulture, which is how the library treats a
        /// null culture argument.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor is empty, and nothing in the class needs an instance because every
        /// member is static. The attribute only silences the analyzer rule about uncalled private
        /// code.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Icons20X20()
        {
        }
        
        /// <summary>
        /// Marked advanced so editor completion may hide it. Callers normally read the image
        /// properties rather than the manager itself.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The null check means the manager is built on the first read and reused after
                // that. All image properties therefore share one manager and its cached resource
                // sets.
                if ((resourceMan == null))
                {
                    // The base name must equal the embedded resource's name without its
                    // ".resources" suffix, and the assembly is the one that defines this type. A
                    // mismatch is not reported here; it appears as
                    // MissingManifestResourceException on the first GetObject call. Satellite
                    // assemblies for specific cultures are probed relative to this same assembly.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.Imagery.Icons20X20", typeof(Icons20X20).Assembly);
                    // The local is assigned to the field only after the constructor has returned,
                    // so the field holds either null or a fully built manager.
                    resourceMan = temp;
                }
                // Returns the same cached instance on every call after the first.
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Because the field is static, a value set here changes the lookup culture for every later
        /// read through every property, for all callers in the process, until it is set again.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                // Returns null until something assigns a culture. Null means lookups follow each
                // thread's UI culture rather than one fixed culture.
                return resourceCulture;
            }
            set
            {
                // Example: after setting a culture such as de-AT, a lookup tries the de-AT
                // satellite, then de, then the neutral resources in the main assembly, and uses
                // the first one that has the key. Setting null restores the UI-culture behaviour.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// A C# identifier cannot start with a digit, so this name begins with an underscore. The
        /// lookup uses the string literal below, not the property name, and that literal carries
        /// the same underscore.
        /// </summary>
        internal static global::System.Drawing.Bitmap _3DBIPinFlexPart
        {
            get
            {
                // GetObject does an exact, case-sensitive key match and walks the culture fallback
                // chain. If no resource set in the chain holds "_3DBIPinFlexPart", it returns null
                // rather than throwing.
                object obj = ResourceManager.GetObject("_3DBIPinFlexPart", resourceCulture);
                // A null result passes through the cast unchanged, so a missing entry gives the
                // caller a null Bitmap. An entry that exists but holds some other type throws
                // InvalidCastException at this cast.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The _3DView keys differ only in their suffix. Each one must match its resource entry
        /// exactly, because the default lookup does not ignore case.
        /// </summary>
        internal static global::System.Drawing.Bitmap _3DViewBack
        {
            get
            {
                // There is no backing field, so each read asks the manager again. If Culture
                // changes between two reads, the same property can return images from different
                // cultures.
                object obj = ResourceManager.GetObject("_3DViewBack", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The key "_3DViewBottom" is independent of its siblings. If a localized satellite lacks
        /// this one entry, fallback still finds it in the neutral resources.
        /// </summary>
        internal static global::System.Drawing.Bitmap _3DViewBottom
        {
            get
            {
                object obj = ResourceManager.GetObject("_3DViewBottom", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Reads "_3DViewCube" exactly as for the other _3DView entries. A typo in this literal
        /// would not fail at compile time; the getter would simply return null.
        /// </summary>
        internal static global::System.Drawing.Bitmap _3DViewCube
        {
            get
            {
                object obj = ResourceManager.GetObject("_3DViewCube", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Same lookup pattern with key "_3DViewFront". The cast to Bitmap is the only type check,
        /// and it happens after the lookup.
        /// </summary>
        internal static global::System.Drawing.Bitmap _3DViewFront
        {
            get
            {
                object obj = ResourceManager.GetObject("_3DViewFront", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Looks up "_3DViewLeft". The culture argument is the static field read at call time, not
        /// a value captured when the manager was built.
        /// </summary>
        internal static global::System.Drawing.Bitmap _3DViewLeft
        {
            get
            {
                object obj = ResourceManager.GetObject("_3DViewLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Looks up "_3DViewRight". A Culture value set earlier by any other caller also applies
        /// here.
        /// </summary>
        internal static global::System.Drawing.Bitmap _3DViewRight
        {
            get
            {
                object obj = ResourceManager.GetObject("_3DViewRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Looks up "_3DViewTop", the last of the _3DView entries. Like the others, it throws only
        /// if the resource container itself cannot be found.
        /// </summary>
        internal static global::System.Drawing.Bitmap _3DViewTop
        {
            get
            {
                object obj = ResourceManager.GetObject("_3DViewTop", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// "AbsoluteHeight" is read with the same manager and culture as every other property. Only
        /// the key string differs from one getter to the next.
        /// </summary>
        internal static global::System.Drawing.Bitmap AbsoluteHeight
        {
            get
            {
                object obj = ResourceManager.GetObject("AbsoluteHeight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns whatever the resource set holds under "ActivateSelectedLayers", cast to Bitmap.
        /// The result is null if no culture in the fallback chain has that key.
        /// </summary>
        internal static global::System.Drawing.Bitmap ActivateSelectedLayers
        {
            get
            {
                object obj = ResourceManager.GetObject("ActivateSelectedLayers", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The digit in "Add2GripPoints" is allowed because it does not lead the identifier. It
        /// belongs to the key and must stay in the literal.
        /// </summary>
        internal static global::System.Drawing.Bitmap Add2GripPoints
        {
            get
            {
                object obj = ResourceManager.GetObject("Add2GripPoints", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "AddCommandToTreeView". Renaming the property does not change which entry is read,
        /// because the lookup depends only on the literal.
        /// </summary>
        internal static global::System.Drawing.Bitmap AddCommandToTreeView
        {
            get
            {
                object obj = ResourceManager.GetObject("AddCommandToTreeView", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "AddCutout". A key that is present in the neutral resources but absent from the
        /// active culture's satellite still resolves through fallback.
        /// </summary>
        internal static global::System.Drawing.Bitmap AddCutout
        {
            get
            {
                object obj = ResourceManager.GetObject("AddCutout", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "AddGripPoint", singular. This is a different entry from "Add2GripPoints" above, and
        /// the manager never matches keys partially.
        /// </summary>
        internal static global::System.Drawing.Bitmap AddGripPoint
        {
            get
            {
                object obj = ResourceManager.GetObject("AddGripPoint", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// "AdditionalLaying1", "AdditionalLaying2" and "AdditionalLaying3" are three separate
        /// keys. The trailing digit is part of each name, not an index that is computed anywhere.
        /// </summary>
        internal static global::System.Drawing.Bitmap AdditionalLaying1
        {
            get
            {
                object obj = ResourceManager.GetObject("AdditionalLaying1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Looks up "AdditionalLaying2". It behaves the same as the other numbered entries, with
        /// its own exact key.
        /// </summary>
        internal static global::System.Drawing.Bitmap AdditionalLaying2
        {
            get
            {
                object obj = ResourceManager.GetObject("AdditionalLaying2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Looks up "AdditionalLaying3". If this entry were removed, only this getter would start
        /// returning null; its siblings would still work.
        /// </summary>
        internal static global::System.Drawing.Bitmap AdditionalLaying3
        {
            get
            {
                object obj = ResourceManager.GetObject("AdditionalLaying3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "AdditionalLayingHorizontal". Only the literal distinguishes this lookup from the
        /// Vertical one that follows.
        /// </summary>
        internal static global::System.Drawing.Bitmap AdditionalLayingHorizontal
        {
            get
            {
                object obj = ResourceManager.GetObject("AdditionalLayingHorizontal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "AdditionalLayingVertical". It is resolved through the same culture fallback as
        /// every other key.
        /// </summary>
        internal static global::System.Drawing.Bitmap AdditionalLayingVertical
        {
            get
            {
                object obj = ResourceManager.GetObject("AdditionalLayingVertical", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "AdditionalPrograms". Nothing is loaded until this getter runs, because the manager
        /// reads entries on demand.
        /// </summary>
        internal static global::System.Drawing.Bitmap AdditionalPrograms
        {
            get
            {
                object obj = ResourceManager.GetObject("AdditionalPrograms", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "AdditionalText". Like every getter here, it has no parameters and no side effects
        /// beyond creating the manager on the first access.
        /// </summary>
        internal static global::System.Drawing.Bitmap AdditionalText
        {
            get
            {
                object obj = ResourceManager.GetObject("AdditionalText", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "AddJoint". A resource of a non-image type stored under this name would make the
        /// cast throw.
        /// </summary>
        internal static global::System.Drawing.Bitmap AddJoint
        {
            get
            {
                object obj = ResourceManager.GetObject("AddJoint", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "AddText". This name is distinct from "AdditionalText"; exact matching keeps the two
        /// apart.
        /// </summary>
        internal static global::System.Drawing.Bitmap AddText
        {
            get
            {
                object obj = ResourceManager.GetObject("AddText", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "AddToActiveSpatialContainer". The four AddTo entries that start here each read a
        /// separate image.
        /// </summary>
        internal static global::System.Drawing.Bitmap AddToActiveSpatialContainer
        {
            get
            {
                object obj = ResourceManager.GetObject("AddToActiveSpatialContainer", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "AddToActiveSubmodel". It uses the current value of Culture, which may have been set
        /// elsewhere in the process.
        /// </summary>
        internal static global::System.Drawing.Bitmap AddToActiveSubmodel
        {
            get
            {
                object obj = ResourceManager.GetObject("AddToActiveSubmodel", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "AddToOriginalSpatialContainer". A null return means the key is absent from every
        /// resource set the fallback visited.
        /// </summary>
        internal static global::System.Drawing.Bitmap AddToOriginalSpatialContainer
        {
            get
            {
                object obj = ResourceManager.GetObject("AddToOriginalSpatialContainer", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "AddToOriginalSubmodel". The lookup and cast are the same as in the three preceding
        /// AddTo getters.
        /// </summary>
        internal static global::System.Drawing.Bitmap AddToOriginalSubmodel
        {
            get
            {
                object obj = ResourceManager.GetObject("AddToOriginalSubmodel", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "AdjustColorToBlack". The getter returns the object under that name without changing
        /// it.
        /// </summary>
        internal static global::System.Drawing.Bitmap AdjustColorToBlack
        {
            get
            {
                object obj = ResourceManager.GetObject("AdjustColorToBlack", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "AdjustColorToScreen". This lookup is independent of the AdjustColorToBlack entry.
        /// </summary>
        internal static global::System.Drawing.Bitmap AdjustColorToScreen
        {
            get
            {
                object obj = ResourceManager.GetObject("AdjustColorToScreen", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "Administration". A key that is a prefix of others, such as
        /// "AdministrationCatalogue", still matches only the entry with exactly this name.
        /// </summary>
        internal static global::System.Drawing.Bitmap Administration
        {
            get
            {
                object obj = ResourceManager.GetObject("Administration", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "AdministrationCatalogue". It is looked up separately from "Administration" despite
        /// the shared prefix.
        /// </summary>
        internal static global::System.Drawing.Bitmap AdministrationCatalogue
        {
            get
            {
                object obj = ResourceManager.GetObject("AdministrationCatalogue", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "AdministrationText". It follows the same null-on-missing and throw-on-wrong-type
        /// rules.
        /// </summary>
        internal static global::System.Drawing.Bitmap AdministrationText
        {
            get
            {
                object obj = ResourceManager.GetObject("AdministrationText", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The key "AdressAdministration" has the same spelling as the property. Changing only one
        /// of them would leave this getter reading a key that does not exist.
        /// </summary>
        internal static global::System.Drawing.Bitmap AdressAdministration
        {
            get
            {
                object obj = ResourceManager.GetObject("AdressAdministration", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "Ads", taken as written. Short keys match as strictly as long ones.
        /// </summary>
        internal static global::System.Drawing.Bitmap Ads
        {
            get
            {
                object obj = ResourceManager.GetObject("Ads", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "AlignPerspective". It uses the shared manager created on the first access to any
        /// property.
        /// </summary>
        internal static global::System.Drawing.Bitmap AlignPerspective
        {
            get
            {
                object obj = ResourceManager.GetObject("AlignPerspective", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// "AlignToSegmentBottom", "AlignToSegmentMiddle" and "AlignToSegmentTop" are separate
        /// keys, each read with its own call.
        /// </summary>
        internal static global::System.Drawing.Bitmap AlignToSegmentBottom
        {
            get
            {
                object obj = ResourceManager.GetObject("AlignToSegmentBottom", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "AlignToSegmentMiddle". The same culture rules apply as for the other two
        /// AlignToSegment entries.
        /// </summary>
        internal static global::System.Drawing.Bitmap AlignToSegmentMiddle
        {
            get
            {
                object obj = ResourceManager.GetObject("AlignToSegmentMiddle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "AlignToSegmentTop", the last of the three AlignToSegment lookups.
        /// </summary>
        internal static global::System.Drawing.Bitmap AlignToSegmentTop
        {
            get
            {
                object obj = ResourceManager.GetObject("AlignToSegmentTop", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "AllFaces". The object returned is whatever the resource reader yields for that
        /// entry.
        /// </summary>
        internal static global::System.Drawing.Bitmap AllFaces
        {
            get
            {
                object obj = ResourceManager.GetObject("AllFaces", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "AllHooksSimultaneously". It is read on every call to this getter rather than being
        /// stored in a field.
        /// </summary>
        internal static global::System.Drawing.Bitmap AllHooksSimultaneously
        {
            get
            {
                object obj = ResourceManager.GetObject("AllHooksSimultaneously", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "AllLegsSimultaneously". It follows the same lookup path as the hooks entry just
        /// above.
        /// </summary>
        internal static global::System.Drawing.Bitmap AllLegsSimultaneously
        {
            get
            {
                object obj = ResourceManager.GetObject("AllLegsSimultaneously", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "AngleViaEdges". If the resource container exists but lacks this name, the result is
        /// null rather than an exception.
        /// </summary>
        internal static global::System.Drawing.Bitmap AngleViaEdges
        {
            get
            {
                object obj = ResourceManager.GetObject("AngleViaEdges", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "ApplyCeilingValues". The cast is the only type check applied to the result.
        /// </summary>
        internal static global::System.Drawing.Bitmap ApplyCeilingValues
        {
            get
            {
                object obj = ResourceManager.GetObject("ApplyCeilingValues", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "ArcLength". The key is looked up with the manager's default case-sensitive
        /// comparison.
        /// </summary>
        internal static global::System.Drawing.Bitmap ArcLength
        {
            get
            {
                object obj = ResourceManager.GetObject("ArcLength", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "AtBottomEdge". This getter shares no state beyond the two static fields.
        /// </summary>
        internal static global::System.Drawing.Bitmap AtBottomEdge
        {
            get
            {
                object obj = ResourceManager.GetObject("AtBottomEdge", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "AttachedLaying". This entry is distinct from the AdditionalLaying entries.
        /// </summary>
        internal static global::System.Drawing.Bitmap AttachedLaying
        {
            get
            {
                object obj = ResourceManager.GetObject("AttachedLaying", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "AutoDimOK", taken exactly as written, including its capitalization.
        /// </summary>
        internal static global::System.Drawing.Bitmap AutoDimOK
        {
            get
            {
                object obj = ResourceManager.GetObject("AutoDimOK", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "AutoLabeling". It is resolved against the current Culture, or the UI culture while
        /// Culture is null.
        /// </summary>
        internal static global::System.Drawing.Bitmap AutoLabeling
        {
            get
            {
                object obj = ResourceManager.GetObject("AutoLabeling", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "Automatically". Only its own name is matched, not other keys that begin with
        /// "Auto".
        /// </summary>
        internal static global::System.Drawing.Bitmap Automatically
        {
            get
            {
                object obj = ResourceManager.GetObject("Automatically", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "AutoPlanar". This lookup is independent of "Automatically" and the other Auto keys.
        /// </summary>
        internal static global::System.Drawing.Bitmap AutoPlanar
        {
            get
            {
                object obj = ResourceManager.GetObject("AutoPlanar", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "AuxiliaryObject". Because every getter uses the same cast, a non-image entry under
        /// any key fails in the same way.
        /// </summary>
        internal static global::System.Drawing.Bitmap AuxiliaryObject
        {
            get
            {
                object obj = ResourceManager.GetObject("AuxiliaryObject", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "AuxiliaryPoints". It is a separate entry from "AuxiliaryObject".
        /// </summary>
        internal static global::System.Drawing.Bitmap AuxiliaryPoints
        {
            get
            {
                object obj = ResourceManager.GetObject("AuxiliaryPoints", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "Axes". A single-word key goes through the same fallback as every other key.
        /// </summary>
        internal static global::System.Drawing.Bitmap Axes
        {
            get
            {
                object obj = ResourceManager.GetObject("Axes", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "AxiallyParallel". It is resolved through the shared manager.
        /// </summary>
        internal static global::System.Drawing.Bitmap AxiallyParallel
        {
            get
            {
                object obj = ResourceManager.GetObject("AxiallyParallel", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "Backup". Each call returns the object the manager gives back for this name at that
        /// moment.
        /// </summary>
        internal static global::System.Drawing.Bitmap Backup
        {
            get
            {
                object obj = ResourceManager.GetObject("Backup", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BarLengthAuto". This entry and "BarOverlapLength" are looked up independently.
        /// </summary>
        internal static global::System.Drawing.Bitmap BarLengthAuto
        {
            get
            {
                object obj = ResourceManager.GetObject("BarLengthAuto", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BarOverlapLength". A null result means the key is absent from every culture in the
        /// chain.
        /// </summary>
        internal static global::System.Drawing.Bitmap BarOverlapLength
        {
            get
            {
                object obj = ResourceManager.GetObject("BarOverlapLength", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BatchExportGeo". It uses the same culture argument as all the other getters.
        /// </summary>
        internal static global::System.Drawing.Bitmap BatchExportGeo
        {
            get
            {
                object obj = ResourceManager.GetObject("BatchExportGeo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BatchPlot". It follows the same lookup and cast pattern.
        /// </summary>
        internal static global::System.Drawing.Bitmap BatchPlot
        {
            get
            {
                object obj = ResourceManager.GetObject("BatchPlot", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "Beam". This matches only the entry named exactly "Beam", not the longer Beam keys
        /// that follow.
        /// </summary>
        internal static global::System.Drawing.Bitmap Beam
        {
            get
            {
                object obj = ResourceManager.GetObject("Beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BeamBackToStandard". It is read independently of the position-named Beam entries.
        /// </summary>
        internal static global::System.Drawing.Bitmap BeamBackToStandard
        {
            get
            {
                object obj = ResourceManager.GetObject("BeamBackToStandard", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The six Beam position keys, from "BeamBottomCenter" through "BeamTopRight", pair Bottom
        /// or Top with Center, Left or Right. Each is a literal key, and none is built from parts
        /// at run time.
        /// </summary>
        internal static global::System.Drawing.Bitmap BeamBottomCenter
        {
            get
            {
                object obj = ResourceManager.GetObject("BeamBottomCenter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BeamBottomLeft". If it is missing, this getter returns null.
        /// </summary>
        internal static global::System.Drawing.Bitmap BeamBottomLeft
        {
            get
            {
                object obj = ResourceManager.GetObject("BeamBottomLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BeamBottomRight", the third of the bottom entries.
        /// </summary>
        internal static global::System.Drawing.Bitmap BeamBottomRight
        {
            get
            {
                object obj = ResourceManager.GetObject("BeamBottomRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BeamTopCenter". It uses the same manager and culture as the bottom set.
        /// </summary>
        internal static global::System.Drawing.Bitmap BeamTopCenter
        {
            get
            {
                object obj = ResourceManager.GetObject("BeamTopCenter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BeamTopLeft". Exact matching keeps it apart from "BeamBottomLeft".
        /// </summary>
        internal static global::System.Drawing.Bitmap BeamTopLeft
        {
            get
            {
                object obj = ResourceManager.GetObject("BeamTopLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BeamTopRight", the last of the six position lookups.
        /// </summary>
        internal static global::System.Drawing.Bitmap BeamTopRight
        {
            get
            {
                object obj = ResourceManager.GetObject("BeamTopRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BendingAlignmentFixed". The three BendingAlignment keys differ only in their
        /// suffix.
        /// </summary>
        internal static global::System.Drawing.Bitmap BendingAlignmentFixed
        {
            get
            {
                object obj = ResourceManager.GetObject("BendingAlignmentFixed", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BendingAlignmentGrading". It goes through the same fallback as its siblings.
        /// </summary>
        internal static global::System.Drawing.Bitmap BendingAlignmentGrading
        {
            get
            {
                object obj = ResourceManager.GetObject("BendingAlignmentGrading", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BendingAlignmentStandard", the third BendingAlignment entry.
        /// </summary>
        internal static global::System.Drawing.Bitmap BendingAlignmentStandard
        {
            get
            {
                object obj = ResourceManager.GetObject("BendingAlignmentStandard", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BendingShape". This matches only the exact name, so the longer BendingShape keys
        /// below are separate entries.
        /// </summary>
        internal static global::System.Drawing.Bitmap BendingShape
        {
            get
            {
                object obj = ResourceManager.GetObject("BendingShape", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BendingShapeHeight". It is separate from the Cover, Girder and Leg variants that
        /// follow.
        /// </summary>
        internal static global::System.Drawing.Bitmap BendingShapeHeight
        {
            get
            {
                object obj = ResourceManager.GetObject("BendingShapeHeight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BendingShapeHeightCover". It is read on demand, like every other entry.
        /// </summary>
        internal static global::System.Drawing.Bitmap BendingShapeHeightCover
        {
            get
            {
                object obj = ResourceManager.GetObject("BendingShapeHeightCover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BendingShapeHeightGirder". A wrong-type entry under this name would throw at the
        /// cast.
        /// </summary>
        internal static global::System.Drawing.Bitmap BendingShapeHeightGirder
        {
            get
            {
                object obj = ResourceManager.GetObject("BendingShapeHeightGirder", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BendingShapeHeightLeg". It follows the same null-on-missing rule.
        /// </summary>
        internal static global::System.Drawing.Bitmap BendingShapeHeightLeg
        {
            get
            {
                object obj = ResourceManager.GetObject("BendingShapeHeightLeg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BendingShapeOrthogonal". It is the last of the BendingShape lookups.
        /// </summary>
        internal static global::System.Drawing.Bitmap BendingShapeOrthogonal
        {
            get
            {
                object obj = ResourceManager.GetObject("BendingShapeOrthogonal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The six BillableArea keys name separate entries. Each getter reads only its own key.
        /// </summary>
        internal static global::System.Drawing.Bitmap BillableAreaAddOpening
        {
            get
            {
                object obj = ResourceManager.GetObject("BillableAreaAddOpening", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BillableAreaCreate". It is resolved against the shared Culture value.
        /// </summary>
        internal static global::System.Drawing.Bitmap BillableAreaCreate
        {
            get
            {
                object obj = ResourceManager.GetObject("BillableAreaCreate", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BillableAreaDelete". This entry is distinct from "BillableAreaDeleteOpening".
        /// </summary>
        internal static global::System.Drawing.Bitmap BillableAreaDelete
        {
            get
            {
                object obj = ResourceManager.GetObject("BillableAreaDelete", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BillableAreaDeleteOpening". It is looked up separately from the shorter Delete key.
        /// </summary>
        internal static global::System.Drawing.Bitmap BillableAreaDeleteOpening
        {
            get
            {
                object obj = ResourceManager.GetObject("BillableAreaDeleteOpening", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BillableAreaEdit". It follows the same exact-match rule.
        /// </summary>
        internal static global::System.Drawing.Bitmap BillableAreaEdit
        {
            get
            {
                object obj = ResourceManager.GetObject("BillableAreaEdit", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BillableAreaEditOpening", the last BillableArea entry.
        /// </summary>
        internal static global::System.Drawing.Bitmap BillableAreaEditOpening
        {
            get
            {
                object obj = ResourceManager.GetObject("BillableAreaEditOpening", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BIPArea", with the capital letters kept exactly as written.
        /// </summary>
        internal static global::System.Drawing.Bitmap BIPArea
        {
            get
            {
                object obj = ResourceManager.GetObject("BIPArea", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BIPData". It is looked up through the same manager as the other BIP keys.
        /// </summary>
        internal static global::System.Drawing.Bitmap BIPData
        {
            get
            {
                object obj = ResourceManager.GetObject("BIPData", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BIPLength". A null result reflects only that this key is absent.
        /// </summary>
        internal static global::System.Drawing.Bitmap BIPLength
        {
            get
            {
                object obj = ResourceManager.GetObject("BIPLength", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BIPModelList". Each read repeats the lookup.
        /// </summary>
        internal static global::System.Drawing.Bitmap BIPModelList
        {
            get
            {
                object obj = ResourceManager.GetObject("BIPModelList", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BIPProfile". It is resolved with the current Culture.
        /// </summary>
        internal static global::System.Drawing.Bitmap BIPProfile
        {
            get
            {
                object obj = ResourceManager.GetObject("BIPProfile", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BIPProjectList". This entry is separate from "BIPModelList".
        /// </summary>
        internal static global::System.Drawing.Bitmap BIPProjectList
        {
            get
            {
                object obj = ResourceManager.GetObject("BIPProjectList", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BIPSubItem", the last of the BIP lookups.
        /// </summary>
        internal static global::System.Drawing.Bitmap BIPSubItem
        {
            get
            {
                object obj = ResourceManager.GetObject("BIPSubItem", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BlendFaceParallelToZ". It is matched with the default case-sensitive comparison.
        /// </summary>
        internal static global::System.Drawing.Bitmap BlendFaceParallelToZ
        {
            get
            {
                object obj = ResourceManager.GetObject("BlendFaceParallelToZ", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BothSurfaces". It follows the same lookup pattern as the others.
        /// </summary>
        internal static global::System.Drawing.Bitmap BothSurfaces
        {
            get
            {
                object obj = ResourceManager.GetObject("BothSurfaces", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "Bottom". This matches only that exact name, so the longer Bottom keys below are
        /// different entries.
        /// </summary>
        internal static global::System.Drawing.Bitmap Bottom
        {
            get
            {
                object obj = ResourceManager.GetObject("Bottom", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BottomAndLeft". It is read independently of the other Bottom keys.
        /// </summary>
        internal static global::System.Drawing.Bitmap BottomAndLeft
        {
            get
            {
                object obj = ResourceManager.GetObject("BottomAndLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BottomCenter". This entry is distinct from "BeamBottomCenter" earlier in the class.
        /// </summary>
        internal static global::System.Drawing.Bitmap BottomCenter
        {
            get
            {
                object obj = ResourceManager.GetObject("BottomCenter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BottomInside". The Inside and Outside keys are separate entries.
        /// </summary>
        internal static global::System.Drawing.Bitmap BottomInside
        {
            get
            {
                object obj = ResourceManager.GetObject("BottomInside", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BottomLeft". It uses the shared manager and culture.
        /// </summary>
        internal static global::System.Drawing.Bitmap BottomLeft
        {
            get
            {
                object obj = ResourceManager.GetObject("BottomLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BottomOutside". A null return means this name was not found.
        /// </summary>
        internal static global::System.Drawing.Bitmap BottomOutside
        {
            get
            {
                object obj = ResourceManager.GetObject("BottomOutside", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BottomRight", the last of the Bottom lookups.
        /// </summary>
        internal static global::System.Drawing.Bitmap BottomRight
        {
            get
            {
                object obj = ResourceManager.GetObject("BottomRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BreakDown". It follows the same rules as the other getters.
        /// </summary>
        internal static global::System.Drawing.Bitmap BreakDown
        {
            get
            {
                object obj = ResourceManager.GetObject("BreakDown", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BrickWorks". It is resolved through the same fallback chain.
        /// </summary>
        internal static global::System.Drawing.Bitmap BrickWorks
        {
            get
            {
                object obj = ResourceManager.GetObject("BrickWorks", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BridgeNonOrthogonalSection". This entry and the orthogonal one are read
        /// independently.
        /// </summary>
        internal static global::System.Drawing.Bitmap BridgeNonOrthogonalSection
        {
            get
            {
                object obj = ResourceManager.GetObject("BridgeNonOrthogonalSection", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BridgeOrthogonalSection". Exact matching keeps it apart from the NonOrthogonal key.
        /// </summary>
        internal static global::System.Drawing.Bitmap BridgeOrthogonalSection
        {
            get
            {
                object obj = ResourceManager.GetObject("BridgeOrthogonalSection", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BTA", taken exactly as written.
        /// </summary>
        internal static global::System.Drawing.Bitmap BTA
        {
            get
            {
                object obj = ResourceManager.GetObject("BTA", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The BuildInParts keys each name their own entry. The shared prefix has no effect on the
        /// lookup.
        /// </summary>
        internal static global::System.Drawing.Bitmap BuildInParts3D
        {
            get
            {
                object obj = ResourceManager.GetObject("BuildInParts3D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BuildInPartsAdministration". It is separate from the Dwg variant below.
        /// </summary>
        internal static global::System.Drawing.Bitmap BuildInPartsAdministration
        {
            get
            {
                object obj = ResourceManager.GetObject("BuildInPartsAdministration", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BuildInPartsDwgAdministration". It is read on demand.
        /// </summary>
        internal static global::System.Drawing.Bitmap BuildInPartsDwgAdministration
        {
            get
            {
                object obj = ResourceManager.GetObject("BuildInPartsDwgAdministration", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BuildInPartsDwgExportOrderList". This entry is distinct from the ExportSchedule
        /// key.
        /// </summary>
        internal static global::System.Drawing.Bitmap BuildInPartsDwgExportOrderList
        {
            get
            {
                object obj = ResourceManager.GetObject("BuildInPartsDwgExportOrderList", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BuildInPartsDwgExportSchedule". It follows the same cast rule as the others.
        /// </summary>
        internal static global::System.Drawing.Bitmap BuildInPartsDwgExportSchedule
        {
            get
            {
                object obj = ResourceManager.GetObject("BuildInPartsDwgExportSchedule", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BuildInPartsDwgInsertSchedule". It is resolved with the current Culture.
        /// </summary>
        internal static global::System.Drawing.Bitmap BuildInPartsDwgInsertSchedule
        {
            get
            {
                object obj = ResourceManager.GetObject("BuildInPartsDwgInsertSchedule", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "BuildInPartsMacro", the last of the BuildInParts entries.
        /// </summary>
        internal static global::System.Drawing.Bitmap BuildInPartsMacro
        {
            get
            {
                object obj = ResourceManager.GetObject("BuildInPartsMacro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "Cancel". This matches only the exact name, so "CancelSplit" is a different entry.
        /// </summary>
        internal static global::System.Drawing.Bitmap Cancel
        {
            get
            {
                object obj = ResourceManager.GetObject("Cancel", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "CancelSplit". It is looked up separately from "Cancel".
        /// </summary>
        internal static global::System.Drawing.Bitmap CancelSplit
        {
            get
            {
                object obj = ResourceManager.GetObject("CancelSplit", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "CatalogAdd". It is independent of "CatalogReplace".
        /// </summary>
        internal static global::System.Drawing.Bitmap CatalogAdd
        {
            get
            {
                object obj = ResourceManager.GetObject("CatalogAdd", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "CatalogReplace". It goes through the same manager and fallback.
        /// </summary>
        internal static global::System.Drawing.Bitmap CatalogReplace
        {
            get
            {
                object obj = ResourceManager.GetObject("CatalogReplace", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "Center". It does not match the longer keys that begin with "Center".
        /// </summary>
        internal static global::System.Drawing.Bitmap Center
        {
            get
            {
                object obj = ResourceManager.GetObject("Center", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "CenterLeft". This entry is distinct from "CenterRight" and "CenterLines".
        /// </summary>
        internal static global::System.Drawing.Bitmap CenterLeft
        {
            get
            {
                object obj = ResourceManager.GetObject("CenterLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "CenterLines". It follows the same lookup pattern.
        /// </summary>
        internal static global::System.Drawing.Bitmap CenterLines
        {
            get
            {
                object obj = ResourceManager.GetObject("CenterLines", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "CenterRight". A null result means this key is absent.
        /// </summary>
        internal static global::System.Drawing.Bitmap CenterRight
        {
            get
            {
                object obj = ResourceManager.GetObject("CenterRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "ChamferElements". It is read with the shared Culture.
        /// </summary>
        internal static global::System.Drawing.Bitmap ChamferElements
        {
            get
            {
                object obj = ResourceManager.GetObject("ChamferElements", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The key "ChangeASEValues" is kept as written. Every Change key below is its own entry.
        /// </summary>
        internal static global::System.Drawing.Bitmap ChangeASEValues
        {
            get
            {
                object obj = ResourceManager.GetObject("ChangeASEValues", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "ChangeBlendOrientation". It is looked up independently of the other Change keys.
        /// </summary>
        internal static global::System.Drawing.Bitmap ChangeBlendOrientation
        {
            get
            {
                object obj = ResourceManager.GetObject("ChangeBlendOrientation", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "ChangeJoint". This entry is distinct from "AddJoint" earlier in the class.
        /// </summary>
        internal static global::System.Drawing.Bitmap ChangeJoint
        {
            get
            {
                object obj = ResourceManager.GetObject("ChangeJoint", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "ChangeSupportData". It follows the same exact-match rule.
        /// </summary>
        internal static global::System.Drawing.Bitmap ChangeSupportData
        {
            get
            {
                object obj = ResourceManager.GetObject("ChangeSupportData", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The keys "ChangeToSpecialmesh" and "ChangeToStandardmesh" keep their lowercase "mesh".
        /// Because matching is case-sensitive, a "Mesh" spelling would not find these entries.
        /// </summary>
        internal static global::System.Drawing.Bitmap ChangeToSpecialmesh
        {
            get
            {
                object obj = ResourceManager.GetObject("ChangeToSpecialmesh", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "ChangeToStandardmesh". The same casing rule applies as for the Specialmesh key.
        /// </summary>
        internal static global::System.Drawing.Bitmap ChangeToStandardmesh
        {
            get
            {
                object obj = ResourceManager.GetObject("ChangeToStandardmesh", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "ChangeViewingDirection". It is resolved through the shared manager.
        /// </summary>
        internal static global::System.Drawing.Bitmap ChangeViewingDirection
        {
            get
            {
                object obj = ResourceManager.GetObject("ChangeViewingDirection", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "CheckExistingReinforcement". It follows the same lookup and cast pattern.
        /// </summary>
        internal static global::System.Drawing.Bitmap CheckExistingReinforcement
        {
            get
            {
                object obj = ResourceManager.GetObject("CheckExistingReinforcement", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "Circle". This matches only that exact name, so "Circles" and the longer Circle keys
        /// are separate entries.
        /// </summary>
        internal static global::System.Drawing.Bitmap Circle
        {
            get
            {
                object obj = ResourceManager.GetObject("Circle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "Circles". It is looked up separately from "Circle".
        /// </summary>
        internal static global::System.Drawing.Bitmap Circles
        {
            get
            {
                object obj = ResourceManager.GetObject("Circles", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "CircleTangentialOnElement". It is read on demand.
        /// </summary>
        internal static global::System.Drawing.Bitmap CircleTangentialOnElement
        {
            get
            {
                object obj = ResourceManager.GetObject("CircleTangentialOnElement", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "CircleViaThreePoints". This entry is distinct from the TwoPoints variant.
        /// </summary>
        internal static global::System.Drawing.Bitmap CircleViaThreePoints
        {
            get
            {
                object obj = ResourceManager.GetObject("CircleViaThreePoints", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "CircleViaTwoPoints". It is matched exactly.
        /// </summary>
        internal static global::System.Drawing.Bitmap CircleViaTwoPoints
        {
            get
            {
                object obj = ResourceManager.GetObject("CircleViaTwoPoints", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "Circular". It does not match "CircularColumnCenter" or "CircularColumnQuadrant".
        /// </summary>
        internal static global::System.Drawing.Bitmap Circular
        {
            get
            {
                object obj = ResourceManager.GetObject("Circular", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "CircularColumnCenter". It is separate from the plain "ColumnCenter" entry.
        /// </summary>
        internal static global::System.Drawing.Bitmap CircularColumnCenter
        {
            get
            {
                object obj = ResourceManager.GetObject("CircularColumnCenter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "CircularColumnQuadrant". It follows the same rules as the others.
        /// </summary>
        internal static global::System.Drawing.Bitmap CircularColumnQuadrant
        {
            get
            {
                object obj = ResourceManager.GetObject("CircularColumnQuadrant", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "ClipMesh". It is resolved with the current Culture.
        /// </summary>
        internal static global::System.Drawing.Bitmap ClipMesh
        {
            get
            {
                object obj = ResourceManager.GetObject("ClipMesh", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "Clockwise". A wrong-type entry under this name would throw at the cast.
        /// </summary>
        internal static global::System.Drawing.Bitmap Clockwise
        {
            get
            {
                object obj = ResourceManager.GetObject("Clockwise", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "ClosedPolyline". It follows the same lookup pattern.
        /// </summary>
        internal static global::System.Drawing.Bitmap ClosedPolyline
        {
            get
            {
                object obj = ResourceManager.GetObject("ClosedPolyline", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "Clothoid". This entry is distinct from the plural "Clothoids".
        /// </summary>
        internal static global::System.Drawing.Bitmap Clothoid
        {
            get
            {
                object obj = ResourceManager.GetObject("Clothoid", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "Clothoids". It is looked up independently of "Clothoid".
        /// </summary>
        internal static global::System.Drawing.Bitmap Clothoids
        {
            get
            {
                object obj = ResourceManager.GetObject("Clothoids", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// "Collapsed" and "CollapsedMouseOver" are separate entries. A caller that switches
        /// between them reads two keys, and each one is looked up on its own.
        /// </summary>
        internal static global::System.Drawing.Bitmap Collapsed
        {
            get
            {
                object obj = ResourceManager.GetObject("Collapsed", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "CollapsedMouseOver". It uses the same culture and fallback as "Collapsed".
        /// </summary>
        internal static global::System.Drawing.Bitmap CollapsedMouseOver
        {
            get
            {
                object obj = ResourceManager.GetObject("CollapsedMouseOver", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "Colors". It follows the same lookup pattern.
        /// </summary>
        internal static global::System.Drawing.Bitmap Colors
        {
            get
            {
                object obj = ResourceManager.GetObject("Colors", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "Column". This matches only that exact name, so the Column keys that follow are
        /// separate entries.
        /// </summary>
        internal static global::System.Drawing.Bitmap Column
        {
            get
            {
                object obj = ResourceManager.GetObject("Column", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "ColumnCenter". It is separate from "ColumnThicknessCenter" and "ColumnWidthCenter".
        /// </summary>
        internal static global::System.Drawing.Bitmap ColumnCenter
        {
            get
            {
                object obj = ResourceManager.GetObject("ColumnCenter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "ColumnLeftCorner". This entry is distinct from "ColumnRightCorner".
        /// </summary>
        internal static global::System.Drawing.Bitmap ColumnLeftCorner
        {
            get
            {
                object obj = ResourceManager.GetObject("ColumnLeftCorner", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "ColumnRightCorner". It is read independently.
        /// </summary>
        internal static global::System.Drawing.Bitmap ColumnRightCorner
        {
            get
            {
                object obj = ResourceManager.GetObject("ColumnRightCorner", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "Columns". It is separate from the singular "Column".
        /// </summary>
        internal static global::System.Drawing.Bitmap Columns
        {
            get
            {
                object obj = ResourceManager.GetObject("Columns", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "ColumnThicknessCenter". It follows the same exact-match rule.
        /// </summary>
        internal static global::System.Drawing.Bitmap ColumnThicknessCenter
        {
            get
            {
                object obj = ResourceManager.GetObject("ColumnThicknessCenter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "ColumnWidthCenter", the last of the Column lookups.
        /// </summary>
        internal static global::System.Drawing.Bitmap ColumnWidthCenter
        {
            get
            {
                object obj = ResourceManager.GetObject("ColumnWidthCenter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "Commands". It is resolved through the shared manager.
        /// </summary>
        internal static global::System.Drawing.Bitmap Commands
        {
            get
            {
                object obj = ResourceManager.GetObject("Commands", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "Computer". It follows the same lookup pattern.
        /// </summary>
        internal static global::System.Drawing.Bitmap Computer
        {
            get
            {
                object obj = ResourceManager.GetObject("Computer", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "ConflictNext". This entry is independent of "ConflictPrevious".
        /// </summary>
        internal static global::System.Drawing.Bitmap ConflictNext
        {
            get
            {
                object obj = ResourceManager.GetObject("ConflictNext", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "ConflictPrevious". It uses the same Culture value.
        /// </summary>
        internal static global::System.Drawing.Bitmap ConflictPrevious
        {
            get
            {
                object obj = ResourceManager.GetObject("ConflictPrevious", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "ConnectElements". It is separate from the Connector keys that follow.
        /// </summary>
        internal static global::System.Drawing.Bitmap ConnectElements
        {
            get
            {
                object obj = ResourceManager.GetObject("ConnectElements", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "ConnectorAddOrUpdate". It is matched exactly.
        /// </summary>
        internal static global::System.Drawing.Bitmap ConnectorAddOrUpdate
        {
            get
            {
                object obj = ResourceManager.GetObject("ConnectorAddOrUpdate", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Key "ConnectorDelete". A null result means this key is absent.
        /// </summary>
        internal static global::System.Drawing.Bitmap ConnectorDelete
        {
            get
            {
                object obj = ResourceManager.GetObject("ConnectorDelete", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The underscore in "Constant_Slope" is part of the key. Removing it from the literal
        /// would make this getter return null.
        /// </summary>
        internal static global::System.Drawing.Bitmap Constant_Slope
        {
            get
            {
                // Like every getter here, this performs the lookup and cast on each read.
                object obj = ResourceManager.GetObject("Constant_Slope", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
