using System.Collections.Generic;
using System.Linq;
using Fensarex.DialogsBase.PropertiesDialog;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public partial class PrefabSettingsModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Element type the settings are shown for; the host passes its element type number.
        /// PreFabSlab and SolidSlab carry the numbers of PrefabAsCorrectionModel.Mode.
        /// </summary>
        public enum Mode
        {
            GeneralLaying = 0x00,
            PreFabSlab = 0x01,
            HollowCoreSlab = 0x02,
            SolidSlab = 0x02 + 0x01,
            WallElement = 0x04,
            SolidWall = 0x05,
            ThermoWall = 0x06,
            Prefab = 0x07,
        }

        /// <summary>
        /// Reinforcement shown in element plans (host numbers, plain stand-in).
        /// </summary>
        public enum Reinforcement
        {
            None = 0,
            Rebar = 1,
            Mesh = 2,
            RebarAndMesh = 3,
            DesignedMesh = 4,
        }

        /// <summary>
        /// Bending shapes of prefab rebars (host numbers, plain stand-in).
        /// </summary>
        public enum BendingShape
        {
            bsStraight = 0,
            bsStirrup = 1,
            bsBentOpen = 2,
            bsOblique = 3,
            bsEndHook = 4,
        }

        /// <summary>
        /// How a segment conflict of the DGN output is resolved (host numbers, plain stand-in).
        /// </summary>
        public enum SegmentConflictResolvement
        {
            scRequest = 0,
            scSaveScaleAndDim = 1,
            scSaveScale = 2,
            scSaveDim = 3,
        }

        /// <summary>
        /// Part type number, chosen in the host's part type administration.
        /// </summary>
        public class PartTypeAdministrationField : DialogField<int>
        {
            public PartTypeAdministrationField(PropertiesCategory category, string label, string help)
                : base(category, label, help)
            {
            }

            public override object GetValueToDisplay()
            {
                Strakon.GetPartType(Value, out string partType, out string partTypeDescription);
                return partType;
            }

            public override void ShowDialog()
            {
                int selected = Value;
                Strakon.ShowPartTypeAdministrationDialog(ref selected, out string name);
                Value = selected;
            }
        }

        /// <summary>
        /// Several part types, chosen in the host's part type administration.
        /// </summary>
        public class MultiPartTypeAdministrationField : DialogField<MultiPartTypeAdministrationField.PartTypeAdministrationFieldEntry[]>
        {
            public class PartTypeAdministrationFieldEntry
            {
                public int Id { get; private set; }
                public string Description { get; private set; }

                public PartTypeAdministrationFieldEntry(int id, string description)
                {
                    Id = id;
                    Description = description;
                }
            }

            public MultiPartTypeAdministrationField(PropertiesCategory category, string label, string help)
                : base(category, label, help)
            {
                Value = new PartTypeAdministrationFieldEntry[0];
            }

            public override object GetValueToDisplay()
            {
                return string.Join(", ", Value.Select(e => e.Description));
            }

            public override void ShowDialog()
            {
                int[] selected = Value.Select(e => e.Id).ToArray();
                if (Strakon.ShowPartTypeAdministrationMultiDialog(ref selected, out string[] names))
                {
                    var entries = new List<PartTypeAdministrationFieldEntry>();
                    for (int i = 0; i < selected.Length; i++)
                    {
                        entries.Add(new PartTypeAdministrationFieldEntry(selected[i], i < names.Length ? names[i] : string.Empty));
                    }
                    Value = entries.ToArray();
                }
            }

            /// <summary>
            /// A part type is shown in one way only: the ones chosen in the other field are taken
            /// out of this one.
            /// </summary>
            public void ConformWith(PartTypeAdministrationFieldEntry[] other)
            {
                var ids = other.Select(e => e.Id).ToList();
                if (Value.Any(e => ids.Contains(e.Id)))
                {
                    Value = Value.Where(e => !ids.Contains(e.Id)).ToArray();
                }
            }
        }

        /// <summary>
        /// Symbol name, chosen in the host's symbol administration.
        /// </summary>
        public class SymbolAdministrationField : DialogField<string>
        {
            public SymbolAdministrationField(PropertiesCategory category, string label, string help)
                : base(category, label, help)
            {
            }

            public override void ShowDialog()
            {
                string name = Value;
                Strakon.ShowSymbolAdministrationDialog(true, ref name);
                Value = name;
            }
        }

        /// <summary>
        /// Opens the host's reinforcement degree administration of the element type.
        /// </summary>
        public class ReinforcementDegreeAdministrationField : DialogField<string>
        {
            private readonly int _elementType;

            public ReinforcementDegreeAdministrationField(PropertiesCategory category, string label, string help, int elementType)
                : base(category, label, help)
            {
                _elementType = elementType;
            }

            public override void ShowDialog()
            {
                Strakon.ShowReinforcementDegreeAdministrationDialog(_elementType);
            }
        }

        /// <summary>
        /// Opens the host's lattice girder administration of the element type.
        /// </summary>
        public class LatticeGirderAdministrationField : DialogField<string>
        {
            private readonly int _elementType;

            public LatticeGirderAdministrationField(PropertiesCategory category, string label, string help, int elementType)
                : base(category, label, help)
            {
                _elementType = elementType;
            }

            public override void ShowDialog()
            {
                Strakon.ShowLatticeGirderAdministrationDialog(_elementType);
            }
        }

        /// <summary>
        /// Crane name, chosen in the crane administration.
        /// </summary>
        public class CraneAdminField : DialogField<string>
        {
            public CraneAdminField(PropertiesCategory category, string label, string help)
                : base(category, label, help)
            {
            }

            public override void ShowDialog()
            {
                string crane = Value;
                if (CraneAdminDialog.ShowSelectionDialog(ref crane))
                {
                    Value = crane;
                }
            }
        }

        /// <summary>
        /// Spacer types written to the Unitechnik output, typed in as text.
        /// </summary>
        public class ApstaTypeField : TextField
        {
            public ApstaTypeField(PropertiesCategory category, string label, string help)
                : base(category, label, help)
            {
            }
        }

        /// <summary>
        /// Opens the host's report area settings.
        /// </summary>
        public class AreaSettingsField : DialogField<string>
        {
            public AreaSettingsField(PropertiesCategory category, string label, string help)
                : base(category, label, help)
            {
            }

            public override void ShowDialog()
            {
                Strakon.ShowReportAreaSettingsDialog();
            }
        }

        /// <summary>
        /// Labeling style, chosen from the reinforcement label styles.
        /// </summary>
        public class LabelingStyleNaField : ListField<int>
        {
            public LabelingStyleNaField(PropertiesCategory category, string label, string help)
                : base(category, label, help, ReinforcementSettingsModel.GetLabelStyleOptions())
            {
            }
        }

        /// <summary>
        /// Opens the host's output device settings of the element type.
        /// </summary>
        public class ElementOutputDeviceField : DialogField<int>
        {
            public ElementOutputDeviceField(PropertiesCategory category, string label, string help)
                : base(category, label, help)
            {
            }

            public override void ShowDialog()
            {
                Strakon.ShowPrefabElementOutputDeviceDialog(Value);
            }
        }
    }
}
