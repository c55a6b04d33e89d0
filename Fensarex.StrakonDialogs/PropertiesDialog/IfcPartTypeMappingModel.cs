/*
 * Lets the user choose which part type each IFC building element class is imported as, and keeps
 * each class listed only in the part type chosen for it. The constructor first removes duplicate
 * classes within each part type and strips a shared class from every part type after the first one
 * in list order that holds it. It then builds one part-type field per IFC class from the static
 * class-to-name table, and shows a notice if anything was corrected. When the user changes a
 * field, UpdateModel moves that field's IFC class into the chosen part type and out of every other
 * one, and ShowDialog returns the edited list on OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Editor;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class IfcPartTypeMappingModel : StrakonPropertiesModel
    {
        /// <summary>
        /// The caller's own list; part types in it are edited in place through SetIfcImportClasses,
        /// and GetFieldValues hands back this same list.
        /// </summary>
        List<PartType> _partTypes;
        /// <summary>
        /// Built lazily by IfcBeSubClasses and shared by all instances, so the ExcludeFromExport
        /// label is read only once, when the table is first built.
        /// </summary>
        static Dictionary<IfcBuildingElementSubClass, string> dict = null;
        
        public IfcPartTypeMappingModel(List<PartType> partTypes)
        {
            _partTypes = partTypes;
            // Runs before InitFields so that the fields show the corrected assignments.
            bool isCorrected = ReduceIfcImportClassesToUniqueList();
            InitFields();
            if (isCorrected)
            {
                // Shown from the constructor, so the notice appears before the properties dialog
                // opens.
                NotifyDialog.ShowMessage(Strings.Message, IfcPartTypeMappingStrings.IfcImportPartTypeTableCorrected, NotifyButtonSet.Ok);
            }
        }

        /// <summary>
        /// Returns the cached table; None maps to an empty string and gets no field in InitFields,
        /// while ExcludeFromExport gets a localized label instead of an IFC class name.
        /// </summary>
        public static Dictionary<IfcBuildingElementSubClass, string> IfcBeSubClasses()
        {
            if (dict == null)
            {
                dict = new Dictionary<IfcBuildingElementSubClass, string>()
                {
                    {IfcBuildingElementSubClass.None, string.Empty},
                    {IfcBuildingElementSubClass.IfcBeam, "IfcBeam"},
                    {IfcBuildingElementSubClass.IfcBuildingElementPart, "IfcBuildingElementPart"},
                    {IfcBuildingElementSubClass.IfcBuildingElementProxy, "IfcBuildingElementProxy"},
                    {IfcBuildingElementSubClass.IfcColumn, "IfcColumn"},
                    {IfcBuildingElementSubClass.IfcCovering, "IfcCovering"},
                    {IfcBuildingElementSubClass.IfcCurtainWall, "IfcCurtainWall"},
                    {IfcBuildingElementSubClass.IfcDiscreteAccessory, "IfcDiscreteAccessory"},
                    {IfcBuildingElementSubClass.IfcDoor, "IfcDoor"},
                    {IfcBuildingElementSubClass.IfcFastener, "IfcFastener"},
                    {IfcBuildingElementSubClass.IfcFooting, "IfcFooting"},
                    {IfcBuildingElementSubClass.IfcMechanicalFastener, "IfcMechanicalFastener"},
                    {IfcBuildingElementSubClass.IfcMember, "IfcMember"},
                    {IfcBuildingElementSubClass.IfcPile, "IfcPile"},
                    {IfcBuildingElementSubClass.IfcPlate, "IfcPlate"},
                    {IfcBuildingElementSubClass.IfcRailing, "IfcRailing"},
                    {IfcBuildingElementSubClass.IfcRamp, "IfcRamp"},
                    {IfcBuildingElementSubClass.IfcRampFlight, "IfcRampFlight"},
                    {IfcBuildingElementSubClass.IfcRoof, "IfcRoof"},
                    {IfcBuildingElementSubClass.IfcSlab, "IfcSlab"},
                    {IfcBuildingElementSubClass.IfcStair, "IfcStair"},
                    {IfcBuildingElementSubClass.IfcStairFlight, "IfcStairFlight"},
                    {IfcBuildingElementSubClass.IfcTendonAnchor, "IfcTendonAnchor"},
                    {IfcBuildingElementSubClass.IfcWall, "IfcWall"},
                    {IfcBuildingElementSubClass.IfcWindow, "IfcWindow"},
                    {IfcBuildingElementSubClass.ExcludeFromExport, IfcPartTypeMappingStrings.ExcludeFromExport}
                };
            }

            return dict;
        }
        
        /// <summary>
        /// Creates a part-type field labelled with the class name. The field keeps its default
        /// value when partType is null, and the IFC class goes into Tag so UpdateModel can tell
        /// which class a changed field belongs to.
        /// </summary>
        private PrefabSettingsModel.PartTypeAdministrationField AddPartTypeField(IfcBuildingElementSubClass cls, string name, PartType partType, StrakonPropertiesModelBuilder builder)
        {
            PrefabSettingsModel.PartTypeAdministrationField ptaF;
            builder.PartTypeField(out ptaF, name, name);
            if (partType != null)
            {
                ptaF.Value = partType.GetValue();
            }

            ptaF.Tag = cls;
            
            return ptaF;
        }
        
        private void InitFields()
        {
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);

            builder.RootCategory(IfcPartTypeMappingStrings.RootCategory, string.Empty);

            foreach (KeyValuePair<IfcBuildingElementSubClass, string> kvPair in IfcBeSubClasses())
            {
                // None and any key whose numeric value is -1 get no field; every other table entry
                // gets exactly one field, in table order.
                if (kvPair.Key == IfcBuildingElementSubClass.None || (int)kvPair.Key == -1)
                {
                    continue;
                }

                bool found = false;

                foreach (PartType partType in _partTypes)
                {
                    // The first part type in list order that lists the class supplies the field
                    // value.
                    if (partType.GetIfcImportClasses().Contains(kvPair.Key))
                    {
                        AddPartTypeField(kvPair.Key, kvPair.Value, partType, builder);
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    AddPartTypeField(kvPair.Key, kvPair.Value, null, builder);
                }
            }
        }

        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            // Initialize returns at once, so the base update does not run for it either.
            if (updateReason == PropertiesUpdateReason.Initialize)
            {
                return;
            }

            base.UpdateModel(updateReason);
            
            IEnumerable<PropertiesField> fields = GetFields();

            foreach (PropertiesField field in fields)
            {
                if (!field.Changed)
                {
                    continue;
                }

                // The field's integer value identifies the chosen part type; this temporary
                // PartType is only used for comparing values.
                PartType partType = new PartType((field as IValueAccessor<int>).Value);
                // Find returns the instance held in _partTypes, so later edits land on the
                // caller's objects.
                PartType foundPartType = _partTypes.Find(x => x.GetValue() == partType.GetValue()); // reference

                IfcBuildingElementSubClass fieldType = IfcBuildingElementSubClass.None;
                // A field without an IfcBuildingElementSubClass tag is handled as None.
                if (field.Tag is IfcBuildingElementSubClass) fieldType = (IfcBuildingElementSubClass)field.Tag;

                EnsureIfcTypeOnlyInTargetPartType(fieldType, foundPartType);
            }
        }

        /// <summary>
        /// Adds ifcType to every part type whose value equals the target's, removes it from every
        /// other one, and writes each changed list back. It returns whether anything changed. For
        /// example, with IfcWall in A and B and target B, A loses IfcWall, B is left as it is, and
        /// the result is true.
        /// </summary>
        private bool EnsureIfcTypeOnlyInTargetPartType(IfcBuildingElementSubClass ifcType, PartType targetPartType)
        {
            bool isCorrected = false;
            
            foreach (PartType partType in _partTypes)
            {
                List<IfcBuildingElementSubClass> importClasses = partType.GetIfcImportClasses();
                
                bool mustContain = partType.GetValue() == targetPartType.GetValue();
                bool contains = importClasses.Contains(ifcType);

                if (mustContain != contains)
                {
                    if (mustContain)
                    {
                        importClasses.Add(ifcType);
                    }
                    else
                    {
                        // List.Remove drops only the first occurrence, which is why the
                        // constructor removes duplicates first.
                        importClasses.Remove(ifcType);
                    }

                    partType.SetIfcImportClasses(importClasses);
                    isCorrected = true;
                }
            }

            return isCorrected;
        }

        /// <summary>
        /// Called once from the constructor; returns true if any part type changed. Example: A =
        /// [IfcWall, IfcWall, IfcSlab] and B = [IfcWall]. Distinct turns A into [IfcWall, IfcSlab],
        /// keeping first-occurrence order. EnsureIfcTypeOnlyInTargetPartType then removes IfcWall
        /// from B, so the part type earlier in the list keeps a shared class.
        /// </summary>
        private bool ReduceIfcImportClassesToUniqueList()
        {
            bool isCorrected = false;
            
            // Reduce list to only unique and also make sure that IfcTypes are only available in one PartType
            foreach (PartType partType in _partTypes)
            {
                if (partType.GetIfcImportClasses().Count > 1)
                {
                    List<IfcBuildingElementSubClass> oldList = partType.GetIfcImportClasses();
                    List<IfcBuildingElementSubClass> newList = new List<IfcBuildingElementSubClass>();

                    foreach (IfcBuildingElementSubClass ifcType in oldList.Distinct())
                    {
                        newList.Add(ifcType);
                    }

                    // The list is written back only if Distinct actually removed something.
                    if (oldList.Count > newList.Count)
                    {
                        partType.SetIfcImportClasses(newList);
                        isCorrected = true;
                    }
                }
                
                if (partType.GetIfcImportClasses().Count > 0)
                {
                    // For the part type being iterated, mustContain and contains are both true, so
                    // only other part types are edited here.
                    foreach (IfcBuildingElementSubClass ifcType in partType.GetIfcImportClasses())
                    {
                        if (EnsureIfcTypeOnlyInTargetPartType(ifcType, partType))
                        {
                            isCorrected = true;
                        }
                    }
                }
            }

            return isCorrected;
        }
        
        /// <summary>
        /// Returns the model's list, which is the caller's original list object carrying the
        /// in-place edits.
        /// </summary>
        private void GetFieldValues(ref List<PartType> partTypes)
        {
            partTypes = _partTypes;
        }

        /// <summary>
        /// Show the PartTypeSettings dialog
        /// </summary>
        public static bool ShowDialog(ref List<PartType> partTypes)
        {
            // Constructing the model may already correct the part types and show the notice.
            IfcPartTypeMappingModel model = new IfcPartTypeMappingModel(partTypes);

            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, IfcPartTypeMappingStrings.Title,
                                                   "IfcPartTypeMappingDialog", false)
                == DialogResult.OK)
            {
                // Only on OK is the list written to the ref parameter; any other result returns
                // false without assigning it.
                model.GetFieldValues(ref partTypes);
                
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
