/*
 * Builds a properties dialog model for joint reinforcement. Its fields fall into three groups:
 * steel bars on the joint, mats on the joint, and steel bars over the complete area, plus a list
 * that picks one of these three kinds. The constructor stores the mesh admin path, then lets a
 * builder create every field and assign it into the three group objects through out parameters.
 * UpdateModel keeps each diameter list in step with its selected steel grade, using RebarAdmin for
 * grades and diameters. ShowDialog loads stored values through the nested value mapper, shows the
 * dialog, and writes the values back only when the user confirms with OK.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonUtil;
using Fensarex.Util;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class JointReinforcementModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Holds the steel-bars-on-joint fields, which the builder assigns through out parameters
        /// and the mapper reads.
        /// </summary>
        public class SteelBarsOnJoint
        {
            /// <summary>
            /// Integer code 1, 2 or 3 from KindOfReinforcementSetOptions; it is kept in this group
            /// although it is created under the standard configuration category.
            /// </summary>
            public ListField<int> KindOfReinforcementrt;
            public ListField<string> SteelGrades;
            /// <summary>
            /// Starts with no options; UpdateModel fills it from the grade chosen in SteelGrades.
            /// </summary>
            public ListField<string> Diameters;
            public NumberField Distance;
            public StrakonLayerField LayerNumberSteelOnJoin;
            public NumberField Length;
            public NumberField EdgeDistance;
        }

        /// <summary>
        /// Fields for mats on the joint, created by InitJointReinforcementFields in its second
        /// subcategory.
        /// </summary>
        public class MatsOnJoint
        {
            public StrakonMeshField MatsType;
            public StrakonLayerField LayerNumberMatsOnJoin;
            public NumberField LengthMats;
            public NumberField EdgeDistanceMats;
            /// <summary>
            /// Integer code 1 or 2 from LayingDirectionSetOptions.
            /// </summary>
            public ListField<int> LayingDirection;
        }

        /// <summary>
        /// Fields for steel bars over the complete area; UpdateModel links its SteelGrades and
        /// Diameters the same way as in SteelBarsOnJoint.
        /// </summary>
        public class SteelBarsOverCompleteField
        {
            public ListField<string> SteelGrades;
            public ListField<string> Diameters;
            public NumberField IntervalComplete;
            public StrakonLayerField LayerNumberComplete;
            public NumberField EdgeDistanceComplete;
        }

        /// <summary>
        /// Handed to the mats type field, so it must be assigned before InitFields runs.
        /// </summary>
        string _meshAdminPath;
        /// <summary>
        /// The three group objects are created at declaration, so they already exist when the
        /// constructor body calls InitFields and the builder writes into their members.
        /// </summary>
        SteelBarsOnJoint SteelBars = new SteelBarsOnJoint();
        MatsOnJoint Mats = new MatsOnJoint();
        SteelBarsOverCompleteField CompleteField = new SteelBarsOverCompleteField();
                
        public JointReinforcementModel(string meshAdminPath)
        {
            // Must come before InitFields, since InitJointReinforcementFields passes this path to
            // the mesh field; in the reverse order that field would receive null.
            _meshAdminPath = meshAdminPath;
            InitFields();
        }

        /// <summary>
        /// Label and stored value are the same diameter string, so the field's value is the
        /// diameter text itself, which is what IsValidDiameter compares.
        /// </summary>
        private static ListFieldOptions<string> GetDiameterOptions(string steelGrade)
        {
            var options = new ListFieldOptions<string>();
            foreach (var diam in RebarAdmin.GetDiameters(steelGrade))
            {
                options.Add(diam, null, diam);
            }
            return options;
        }

        /// <summary>
        /// The values 1, 2 and 3 are the codes the mapper stores as integers under FUGEN_BEW_TYP.
        /// </summary>
        private static ListFieldOptions<int> KindOfReinforcementSetOptions()
        {
            return new ListFieldOptions<int>
            {
                { JointReinforcementStrings.SteelBarOnJoint, null, 1 },
                { JointReinforcementStrings.MatsOnJoint, null, 2 },
                { JointReinforcementStrings.SteelBarsOnCompleteArea, null, 3 }
            };
        }

        /// <summary>
        /// Each grade is stored under its 1-based position as text, so the second grade returned
        /// gets "2". UpdateModel reads the grade through GetValueToDisplay rather than Value, which
        /// holds this position.
        /// </summary>
        private static ListFieldOptions<string> SteelGradesSetOptions()
        {
            var options = new ListFieldOptions<string>();
            int i = 1;
            foreach (var grade in RebarAdmin.GetSteelGrades())
            {
                options.Add(grade, null, i.ToString());
                i++;
            }
            return options;
        }

        private static ListFieldOptions<int> LayingDirectionSetOptions()
        {
            return new ListFieldOptions<int>
            {
                { JointReinforcementStrings.BearingDirection, null, 1 },
                { JointReinforcementStrings.CrossDirection, null, 2 }
            };
        }

        /// <summary>
        /// Categories are created in this call order: standard configuration, joint reinforcement,
        /// then steel bars over the complete area.
        /// </summary>
        private void InitFields()
        {
            var builder = new StrakonPropertiesModelBuilder(this);

            InitJointFieldsStandardConfiguration(builder);
            InitJointReinforcementFields(builder);
            InitJointFieldsSteelBarsOnCompleteArea(builder);
        }

        private void InitJointFieldsStandardConfiguration(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(JointReinforcementStrings.StandardConfiguration, JointReinforcementStrings.StandardConfigurationHelp);
            builder.ListField<int>(
                out SteelBars.KindOfReinforcementrt,
                label: JointReinforcementStrings.TypeOfReinforcement,
                help: JointReinforcementStrings.TypeOfReinforcementHelp,
                options: KindOfReinforcementSetOptions()
                );
        }

        private void InitJointReinforcementFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(JointReinforcementStrings.JointReinforcement, JointReinforcementStrings.JointReinforcementHelp);

            //Constructional reinforcement joint (Steel bars)
            builder.SubCategory(JointReinforcementStrings.SteelBarOnJoint, JointReinforcementStrings.SteelBarOnJointHelp);
            builder.ListField<string>(
                out SteelBars.SteelGrades,
                label: JointReinforcementStrings.SteelGrade,
                help: JointReinforcementStrings.SteelGradeHelp,
                options: SteelGradesSetOptions()
                );
            // Created with empty options; the diameter list arrives only when UpdateModel runs.
            builder.ListField<string>(
                out SteelBars.Diameters,
                label: JointReinforcementStrings.Diameter,
                help: JointReinforcementStrings.DiameterHelp,
                options: new ListFieldOptions<string>()
                );
            // This range tops out at int.MaxValue (2147483647), while the other number fields
            // allow up to double.MaxValue; all of them use centimeters with one decimal place.
            builder.NumberField(
                out SteelBars.Distance,
                label: JointReinforcementStrings.Distance,
                help: JointReinforcementStrings.DistanceHelp
                ).WithUnit(Unit.Centimeter).WithRange(0, 2147483647).WithDecimalPlaces(1);
            builder.StrakonLayerField(
                out SteelBars.LayerNumberSteelOnJoin,
                label: JointReinforcementStrings.LayerNumber,
                help: JointReinforcementStrings.LayerNumberHelp
                );
            builder.NumberField(
                out SteelBars.Length,
                label: JointReinforcementStrings.Length,
                help: JointReinforcementStrings.LengthHelp
                ).WithUnit(Unit.Centimeter).WithRange(0, double.MaxValue).WithDecimalPlaces(1);
            builder.NumberField(
                out SteelBars.EdgeDistance,
                label: JointReinforcementStrings.EdgeDistance,
                help: JointReinforcementStrings.EdgeDistanceHelp
                ).WithUnit(Unit.Centimeter).WithRange(0, double.MaxValue).WithDecimalPlaces(1);

            //Constructional reinforcement joint (Mats)
            builder.SubCategory(JointReinforcementStrings.MatsOnJoint, JointReinforcementStrings.MatsOnJointHelp);
            // The mesh admin path from the constructor is passed positionally after the named
            // arguments.
            builder.StrakonMeshField(
                out Mats.MatsType,
                label: JointReinforcementStrings.MatsType,
                help: JointReinforcementStrings.MatsTypeHelp,
                _meshAdminPath
                );
            builder.StrakonLayerField(
                out Mats.LayerNumberMatsOnJoin,
                label: JointReinforcementStrings.LayerNumber,
                help: JointReinforcementStrings.LayerNumberHelp
                );
            builder.NumberField(
                out Mats.LengthMats,
                label: JointReinforcementStrings.Length,
                help: JointReinforcementStrings.LengthHelp
                ).WithUnit(Unit.Centimeter).WithRange(0, double.MaxValue).WithDecimalPlaces(1);
            builder.NumberField(
                out Mats.EdgeDistanceMats,
                label: JointReinforcementStrings.EdgeDistance,
                help: JointReinforcementStrings.EdgeDistanceHelp
                ).WithUnit(Unit.Centimeter).WithRange(0, double.MaxValue).WithDecimalPlaces(1);
            builder.ListField<int>(
                out Mats.LayingDirection,
                label: JointReinforcementStrings.LayingDirection,
                help: JointReinforcementStrings.LayingDirectionHelp,
                options: LayingDirectionSetOptions()
                );
        }
        private void InitJointFieldsSteelBarsOnCompleteArea(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(Strings.SteelBarsOnCompleteArea, JointReinforcementStrings.SteelBarsOnCompleteAreaHelp);

            builder.ListField<string>(
                out CompleteField.SteelGrades,
                label: JointReinforcementStrings.SteelGrade,
                help: JointReinforcementStrings.SteelGradeHelp,
                options: SteelGradesSetOptions()
                );
            builder.ListField<string>(
                out CompleteField.Diameters,
                label: JointReinforcementStrings.Diameter,
                help: JointReinforcementStrings.DiameterHelp,
                options: new ListFieldOptions<string>()
                );
            // Shares the Distance label and help with the steel bars on the joint, but is stored
            // in IntervalComplete.
            builder.NumberField(
                out CompleteField.IntervalComplete,
                label: JointReinforcementStrings.Distance,
                help: JointReinforcementStrings.DistanceHelp
                ).WithUnit(Unit.Centimeter).WithRange(0, double.MaxValue).WithDecimalPlaces(1);
            builder.StrakonLayerField(
                out CompleteField.LayerNumberComplete,
                label: JointReinforcementStrings.LayerNumber,
                help: JointReinforcementStrings.LayerNumberHelp
                );
            builder.NumberField(
                out CompleteField.EdgeDistanceComplete,
                label: JointReinforcementStrings.EdgeDistance,
                help: JointReinforcementStrings.EdgeDistanceHelp
                ).WithUnit(Unit.Centimeter).WithRange(0, double.MaxValue).WithDecimalPlaces(1);
        }
        /// <summary>
        /// Refreshes both steel-bar groups the same way. It rebuilds the diameter options from the
        /// displayed grade and keeps the current diameter if that grade lists it. Otherwise it
        /// picks the grade's first diameter, and finally it marks the diameter field as changed.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            var steelGrade1 = SteelBars.SteelGrades.GetValueToDisplay() as string;
            // With no displayed grade, the previous options stay in place.
            if (steelGrade1 != null)
            {
                SteelBars.Diameters.SetOptions(GetDiameterOptions(steelGrade1));
            }

            var currentDiam1 = SteelBars.Diameters.Value;
            // Example: if the user switches grade and the new grade still lists the current
            // diameter, that diameter is kept; if not, the first entry of the new list replaces
            // it.
            if (IsValidDiameter(steelGrade1, currentDiam1))
            {
                SteelBars.Diameters.Value = currentDiam1;
            }
            else
            {
                var firstDiam1 = RebarAdmin.GetDiameters(steelGrade1).FirstOrDefault();
                // FirstOrDefault yields null for an empty diameter list, and then the current
                // value is left unchanged.
                if (firstDiam1 != null)
                    SteelBars.Diameters.Value = firstDiam1;
            }

            // Set unconditionally, even when the diameter did not change.
            SteelBars.Diameters.Changed = true;

            // Same sequence as above, applied to the complete-area group with its own grade.
            var steelGrade2 = CompleteField.SteelGrades.GetValueToDisplay() as string;
            if (steelGrade2 != null)
            {
                CompleteField.Diameters.SetOptions(GetDiameterOptions(steelGrade2));
            }

            var currentDiam2 = CompleteField.Diameters.Value;
            if (IsValidDiameter(steelGrade2, currentDiam2))
            {
                CompleteField.Diameters.Value = currentDiam2;
            }
            else
            {
                var firstDiam2 = RebarAdmin.GetDiameters(steelGrade2).FirstOrDefault();
                if (firstDiam2 != null)
                    CompleteField.Diameters.Value = firstDiam2;
            }

            CompleteField.Diameters.Changed = true;
        }

        /// <summary>
        /// Linear scan with ordinal string equality; returns false when the grade lists no
        /// diameters.
        /// </summary>
        public bool IsValidDiameter(string steelGrade, string diam)
        {
            foreach (var diam2 in RebarAdmin.GetDiameters(steelGrade))
            {
                if (diam == diam2)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK.
        /// </summary>
        public static bool ShowDialog(string meshAdminPath)
        {
            JointReinforcementModel model = new JointReinforcementModel(meshAdminPath);
            JointReinforcementValueMapper mapper = new JointReinforcementValueMapper(model);

            // Fills the fields from stored values before the dialog opens, so the user edits the
            // current settings.
            mapper.GetValues();

            var result = StrakonPropertiesDialog.ShowDialog(
                PropertiesDialogStyle.Pure,
                model,
                JointReinforcementStrings.DialogName,
                "JointReinforcementModel",
                false
                    );

            if (result == DialogResult.OK)
            {
                // Writes the edited fields back; on any other result nothing is written and the
                // edits are dropped.
                mapper.PutValues();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Links each model field to a key in the DECKEN section; GetValues and PutValues in
        /// ShowDialog move data along these links.
        /// </summary>
        public class JointReinforcementValueMapper : StrakonValueMapper
        {

            private readonly JointReinforcementModel _model;

            public JointReinforcementValueMapper(JointReinforcementModel model)
            {
                _model = model;
            }

            /// <summary>
            /// All 17 fields of the three groups are mapped. IntNumber is passed for the
            /// integer-coded lists and the layer fields; the remaining fields are mapped without
            /// it.
            /// </summary>
            protected override IEnumerable<IValueMapping> GetMappings()
            {

                yield return Mapping(_model.SteelBars.KindOfReinforcementrt, SdbpodDat("DECKEN", "FUGEN_BEW_TYP"), IntNumber);
                yield return Mapping(_model.SteelBars.SteelGrades, SdbpodDat("DECKEN", "FUGEN_BEW_STAHL"));
                yield return Mapping(_model.SteelBars.Diameters, SdbpodDat("DECKEN", "FUGEN_BEW_DS"));
                yield return Mapping(_model.SteelBars.Distance, SdbpodDat("DECKEN", "FUGEN_BEW_ABST"));
                yield return Mapping(_model.SteelBars.LayerNumberSteelOnJoin, SdbpodDat("DECKEN", "FUGEN_BEW_EBENE"), IntNumber);
                yield return Mapping(_model.SteelBars.Length, SdbpodDat("DECKEN", "FUGEN_BEW_EISLAE"));
                yield return Mapping(_model.SteelBars.EdgeDistance, SdbpodDat("DECKEN", "FUGEN_BEW_BUEB"));

                yield return Mapping(_model.Mats.MatsType, SdbpodDat("DECKEN", "FUGEN_BEW_MATTYP"));
                yield return Mapping(_model.Mats.LayerNumberMatsOnJoin, SdbpodDat("DECKEN", "FUGEN_BEW_MATEBENE"), IntNumber);
                yield return Mapping(_model.Mats.LengthMats, SdbpodDat("DECKEN", "FUGEN_BEW_MATBRE"));
                yield return Mapping(_model.Mats.EdgeDistanceMats, SdbpodDat("DECKEN", "FUGEN_BEW_MATBUEB"));
                yield return Mapping(_model.Mats.LayingDirection, SdbpodDat("DECKEN", "FUGEN_BEW_MATRICHTUNG"), IntNumber);

                yield return Mapping(_model.CompleteField.SteelGrades, SdbpodDat("DECKEN", "FUGEN_BEW_VEFSTAHL"));
                yield return Mapping(_model.CompleteField.LayerNumberComplete, SdbpodDat("DECKEN", "FUGEN_BEW_VEFEBENE"), IntNumber);
                yield return Mapping(_model.CompleteField.Diameters, SdbpodDat("DECKEN", "FUGEN_BEW_VEFDS"));
                yield return Mapping(_model.CompleteField.IntervalComplete, SdbpodDat("DECKEN", "FUGEN_BEW_VEFABST"));
                yield return Mapping(_model.CompleteField.EdgeDistanceComplete, SdbpodDat("DECKEN", "FUGEN_BEW_VEFBUEB"));
            }
        }


    }
}
