/*
 * Builds and runs a properties dialog for mesh reinforcement settings: item mark, reinforcement
 * text, line representation and bent-bar representation kind, all read from and written back to
 * one HAAttributes object. ShowDialog sets the order: InitFields has the builder create each field
 * through out parameters, InitCheckBoxes sets each field's checked state from the sign of its
 * source value, and SetAttributes loads the absolute values. The Item, Text and Repr groups are
 * handled only when that part of HAAttributes is non-null. After OK, GetFieldValues copies back
 * only the enabled fields.
 */
using System;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonInterfaces.MeshSetting;
using Fensarex.StrakonUtil.Settings;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs.PropertiesDialog {
    public class MeshHASettingsModel : StrakonPropertiesModel  {
        /// <summary>
        /// The four field slots inside stay null until InitFields fills them, so InitCheckBoxes and
        /// SetAttributes must run after it.
        /// </summary>
        public Item ItemNumber = new Item();
        /// <summary>
        /// Replaced by the builder's instance in InitFields when Text is present; otherwise this
        /// initial set is kept.
        /// </summary>
        public StrakonTextPenSet TypeText = new StrakonTextPenSet();
        public HADisplay Representation = new HADisplay();
        public NumberField TextAngle;
        public NumberField TextTemplate;

        public MeshHASettingsModel() {
        }

        /// <summary>
        /// Standard, OnetoOne and Round have the values 0, 1 and 2, matching the integer codes of
        /// BentBarReprKind, so GetFieldValues can cast the enum straight back.
        /// </summary>
        public enum ReinforcementRepresentation {
            Standard,
            OnetoOne,
            Round
        }

        /// <summary>
        /// Each entry pairs a label and a preview image with the enum value it selects.
        /// </summary>
        private static ListFieldOptions<ReinforcementRepresentation> GetRepresentationOptions() {
            return new ListFieldOptions<ReinforcementRepresentation> {
                { Strings.Standard, ReinforcementSettingsImages.FullsizeStd, ReinforcementRepresentation.Standard },
                { Strings.OneToOne, ReinforcementSettingsImages.Fullsize1To1, ReinforcementRepresentation.OnetoOne },
                { Strings.BarRepresentationBent, ReinforcementSettingsImages.FullsizeRnd, ReinforcementRepresentation.Round }
            };
        }

        /// <summary>
        /// Negative source values are shown by their magnitude, e.g. a pen of -3 appears as 3; the
        /// sign only decides the checked state in InitCheckBoxes.
        /// </summary>
        public void SetAttributes(HAAttributes HAattribs) {
            if (HAattribs.Item != null) {
                ItemNumber.PenPosMark.Value = Math.Abs(HAattribs.Item.PenPosMark);
                ItemNumber.HeightPosMark.Value = Math.Abs(HAattribs.Item.HeightPosMark);
                ItemNumber.PenNumber.Value = Math.Abs(HAattribs.Item.ItemText.Pen);
                ItemNumber.HeightNumber.Value = Math.Abs(HAattribs.Item.ItemText.Height);
            }
            if (HAattribs.Text != null) {
                TypeText.Font.Value = Math.Abs(HAattribs.Text.FontIndex);
                TypeText.Pen.Value = Math.Abs(HAattribs.Text.Pen);
                TypeText.Height.Value = Math.Abs(HAattribs.Text.Height);
            }
            if (HAattribs.Repr != null) {
                Representation.Pen.Value = Math.Abs(HAattribs.Repr.Pen);
                Representation.Linetype.Value = Math.Abs(HAattribs.Repr.Linetype);
            }

            ReinforcementRepresentation transRepr = ReinforcementRepresentation.Standard;

            // A negative kind makes the list field disableable by the user even when ShowDialog
            // runs without check boxes.
            if (HAattribs.BentBarReprKind < 0) Representation.RepresentationKind.CanBeDisabledManually = true;
            // Codes 1 and 2 map to OnetoOne and Round, and every other magnitude, including 0,
            // falls back to Standard; e.g. -2 selects Round and sets the flag above.
            switch (Math.Abs(HAattribs.BentBarReprKind)) {
                case 1:
                    transRepr = ReinforcementRepresentation.OnetoOne;
                    break;
                case 2:
                    transRepr = ReinforcementRepresentation.Round;
                    break;
                default:
                    break;
            }

            Representation.RepresentationKind.Value = transRepr;

        }

        /// <summary>
        /// Fields that are disabled leave their source values untouched, so a negative value stays
        /// negative after the dialog.
        /// </summary>
        public void GetFieldValues(HAAttributes attribs) {
            if (attribs.Item != null) {
                if (ItemNumber.PenPosMark.Enabled)
                    attribs.Item.PenPosMark = ItemNumber.PenPosMark.Value;

                if (ItemNumber.HeightPosMark.Enabled)
                    attribs.Item.HeightPosMark = ItemNumber.HeightPosMark.Value;

                if (ItemNumber.HeightNumber.Enabled)
                    attribs.Item.ItemText.Height = ItemNumber.HeightNumber.Value;

                if (ItemNumber.PenNumber.Enabled)
                    attribs.Item.ItemText.Pen = ItemNumber.PenNumber.Value;
            }
            if (attribs.Text != null) {
                if (TypeText.Font.Enabled)
                    attribs.Text.FontIndex = TypeText.Font.Value;
                if (TypeText.Pen.Enabled)
                    attribs.Text.Pen = TypeText.Pen.Value;
                if (TypeText.Height.Enabled)
                    attribs.Text.Height = TypeText.Height.Value;
            }
            if (attribs.Repr != null) {
                if (Representation.Pen.Enabled)
                    attribs.Repr.Pen = Representation.Pen.Value;
                if (Representation.Linetype.Enabled)
                    attribs.Repr.Linetype = Representation.Linetype.Value;
            }

            // The kind is written even when Item, Text and Repr are all null, because InitFields
            // always creates this list field.
            if (Representation.RepresentationKind.Enabled)
                attribs.BentBarReprKind = (int) Representation.RepresentationKind.Value;

        }

        /// <summary>
        /// Every field is created under the root category. A group gets its subcategory and fields
        /// only when its part of HAAttributes is present, so absent groups leave their field slots
        /// null.
        /// </summary>
        public void InitFields(StrakonPropertiesModelBuilder builder, HAAttributes HAattribs) {
            builder.
                RootCategory(Strings.MainView).WithHelpImage(HelpImageId.ReinforcementSettings);

            if (HAattribs.Item != null) {
                builder.SubCategory(Strings.Item);
                builder.StrakonPenField(out ItemNumber.PenPosMark, Strings.PenItemRectangle, MeshSettingsStrings.PenItemRectangle_help);
                // The item rectangle size allows 0 to 99.9 mm with one decimal, while the number
                // height below has no upper bound and two decimals.
                builder.NumberField(out ItemNumber.HeightPosMark, Strings.DimensionsItemRectangle, MeshSettingsStrings.DimensionsItemRectangle_help).WithDecimalPlaces(1).WithRange(0, 99.9).WithUnit(Unit.Millimeter);
                builder.StrakonPenField(out ItemNumber.PenNumber, Strings.PenItemNumber, MeshSettingsStrings.PenItemNumber_help);
                builder.NumberField(out ItemNumber.HeightNumber, Strings.HeightItemNumber, MeshSettingsStrings.HeightItemNumber_help).WithUnit(Unit.Millimeter).WithRange(0, double.MaxValue).WithDecimalPlaces(2);
            }
            if (HAattribs.Text != null) {
                builder.SubCategory(Strings.ReinforcementText);
                builder.StrakonTextPenSet(out TypeText, Strings.FontItemText, MeshSettingsStrings.FontItemText_help, Strings.Pen, MeshSettingsStrings.ReinforcementText_Pen_help, Strings.Height, MeshSettingsStrings.ReinforcementText_Height_help, Unit.Millimeter);
            }
            if (HAattribs.Repr != null) {
                builder.SubCategory(Strings.Representation);
                builder.StrakonPenField(out Representation.Pen, Strings.PenMeshRepresentation, MeshSettingsStrings.PenMeshRepresentation_help);
                builder.StrakonLineTypeField(out Representation.Linetype, Strings.LineTypeMeshRepresentation, MeshSettingsStrings.LineTypeMeshRepresentation_help);
            }

            // The representation kind is added unconditionally, after whichever subcategory was
            // opened last.
            builder.ListField(out Representation.RepresentationKind, Strings.RepresentationKind, MeshSettingsStrings.FullSize_help, GetRepresentationOptions());

        }

        /// <summary>
        /// True for zero and positive values, so only a negative value leaves its field unchecked.
        /// </summary>
        public bool variesifn(int value) {
            return value >= 0;
        }

        public bool variesrfn(double value) {
            return value >= 0;
        }

        /// <summary>
        /// Must run after InitFields, since it sets flags on the field objects the builder created.
        /// </summary>
        public void InitCheckBoxes(HAAttributes HAattribs) {
            if (HAattribs.Item != null) {
                ItemNumber.PenPosMark.WithCanBeDisabledManually();
                ItemNumber.HeightPosMark.WithCanBeDisabledManually();
                ItemNumber.PenNumber.WithCanBeDisabledManually();
                ItemNumber.HeightNumber.WithCanBeDisabledManually();
                ItemNumber.PenPosMark.Enabled = variesifn(HAattribs.Item.PenPosMark);
                ItemNumber.HeightPosMark.Enabled = variesrfn(HAattribs.Item.HeightPosMark);
                ItemNumber.PenNumber.Enabled = variesifn(HAattribs.Item.ItemText.Pen);
                ItemNumber.HeightNumber.Enabled = variesrfn(HAattribs.Item.ItemText.Height);
            }

            if (HAattribs.Text != null) {
                TypeText.SetCanBeDisabledManually();
                // The argument order is pen, font, height, unlike the order in which the set is
                // filled in SetAttributes.
                TypeText.SetEnabled(variesifn(HAattribs.Text.Pen), variesifn(HAattribs.Text.FontIndex), variesrfn(HAattribs.Text.Height));
            }

            if (HAattribs.Repr != null) {
                Representation.Pen.WithCanBeDisabledManually();
                Representation.Pen.Enabled = variesifn(HAattribs.Repr.Pen);
                Representation.Linetype.WithCanBeDisabledManually();
                Representation.Linetype.Enabled = variesifn(HAattribs.Repr.Linetype);
            }

            // The kind is always made disableable here, unlike the other fields, which are only
            // made disableable when their group exists.
            Representation.RepresentationKind.WithCanBeDisabledManually();
            // The checked state of the kind comes from the sign of BentBarReprKind, so a kind
            // that varies across the selection starts unchecked.
            Representation.RepresentationKind.Enabled = variesifn(HAattribs.BentBarReprKind);
        }

        /// <summary>
        /// Adds no behaviour of its own; every update reason goes to the base model.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason) {
            base.UpdateModel(updateReason);

        }

        /// <summary>
        /// Returns true only when the dialog ends with OK, after writing the enabled field values
        /// back into attribs; on any other result attribs is left as it was.
        /// </summary>
        public static bool ShowDialog(HAAttributes attribs, bool withCheckBoxes) {
            var model = new MeshHASettingsModel();
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(model);
            model.InitFields(builder, attribs);

            if (withCheckBoxes) {
                model.InitCheckBoxes(attribs);
            }

            // Runs after InitCheckBoxes, so loading values does not change the checked states set
            // from the signs.
            model.SetAttributes(attribs);

            var res = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, Strings.MeshSettings,
                "MeshCvSettingsDialog");
            if (res == System.Windows.Forms.DialogResult.OK) {
                model.GetFieldValues(attribs);
                return true;
            } else
            return false;
        }

        /// <summary>
        /// Runs the same sequence as ShowDialog on sample attributes. All values are non-negative,
        /// so with check boxes every field starts checked, and kind 2 preselects Round.
        /// </summary>
        public static void Test() {
            var attribs = new HAAttributes();
            attribs.Item = new Fensarex.StrakonInterfaces.MeshSetting.Item();
            attribs.Item.PenPosMark = 1;
            attribs.Item.HeightPosMark = 2.5;
            attribs.Item.ItemText = new TextAttrib();
            attribs.Item.ItemText.Pen = 2;
            attribs.Item.ItemText.Height = 2.0;
            attribs.Item.ItemText.FontIndex = 1;
            attribs.Text = new TextAttrib();
            attribs.Text.Pen = 3;
            attribs.Text.Height = 1.9;
            attribs.Text.FontIndex = 3;
            attribs.Repr = new LineAttrib();
            attribs.Repr.Pen = 2;
            attribs.Repr.Linetype = 1;
            attribs.BentBarReprKind = 2;

            // Any non-zero value turns on the check boxes, the same as passing true to ShowDialog.
            int withCheckBoxes = 1;

            var model = new MeshHASettingsModel();
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(model);
            model.InitFields(builder, attribs);
            if (withCheckBoxes != 0)
                model.InitCheckBoxes(attribs);
            model.SetAttributes(attribs);

            var res = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, "Test",
                "TestMeshHASettings");
            if (res == System.Windows.Forms.DialogResult.OK) {
                model.GetFieldValues(attribs);
            }
        }
        /// <summary>
        /// Holds the four item-mark fields, which InitFields fills through out parameters.
        /// </summary>
        public class Item {
            public StrakonPenField PenPosMark;
            public NumberField HeightPosMark;
            public StrakonPenField PenNumber;
            public NumberField HeightNumber;

        }

        /// <summary>
        /// Pen and Linetype exist only when Repr was present, but RepresentationKind is always
        /// created.
        /// </summary>
        public class HADisplay {
            public StrakonPenField Pen;
            public StrakonLineTypeField Linetype;
            public ListField<ReinforcementRepresentation> RepresentationKind;
        }
    }
}
