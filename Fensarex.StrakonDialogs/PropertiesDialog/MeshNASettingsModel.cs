/*
 * Drives a properties dialog that edits the pen, height, font, line type and laying-representation
 * settings of an NAAttributes object. InitFields builds fields only for the parts of the
 * attributes that exist, and skips item values that are zero. InitCheckBoxes then lets each built
 * field be switched off, and enables it only when its stored value is not negative. SetAttributes
 * copies absolute values into the fields, and after OK, GetFieldValues writes the enabled fields
 * back into the same object. ShowDialog and Test run these steps in that order, because the later
 * steps skip or rely on the fields InitFields created.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces.MeshSetting;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public class MeshNASettingsModel : StrakonPropertiesModel
	{
		/// <summary>
		/// Members run from 1 to 4, so casting to int gives the same codes that SetAttributes maps
		/// from attribs.Other.LayingRepresent.
		/// </summary>
		public enum KindLayingRepr
		{
			SingleMeshes = 1,
			SimpleDinA,
			SimpleDinB,
			Bael
		}
		/// <summary>
		/// The builder assigns these fields through out parameters, and each one stays null when
		/// InitFields skips it, which is why every use is null-checked.
		/// </summary>
		public class Item
		{
			public StrakonPenField PenPosMark;
			public NumberField HeightPosMark;
			public StrakonPenField PenNumber;
			public NumberField HeightNumber;
			public StrakonFontField FontIndex;
		}
		public class MeshDisplay
		{
			public StrakonPenField PenMeshBorder;
			public StrakonLineTypeField LtMeshBorder;
			public StrakonPenField PenMeshDiagonal;
		}
		public class Other
		{
			public ListField<KindLayingRepr> LayingRepresentation;
		}
		public MeshNASettingsModel.Item ItemNumber = new MeshNASettingsModel.Item();
		/// <summary>
		/// The StrakonTextPenSet call in InitFields replaces this instance when the matching text
		/// attribute exists; otherwise this initial instance remains.
		/// </summary>
		public StrakonTextPenSet TypeText = new StrakonTextPenSet();
		public StrakonTextPenSet MeasurementText = new StrakonTextPenSet();
		public MeshNASettingsModel.MeshDisplay Representation = new MeshNASettingsModel.MeshDisplay();
		public MeshNASettingsModel.Other OtherAttrib = new MeshNASettingsModel.Other();
		/// <summary>
		/// Builds one option per KindLayingRepr member in enum order, each with a localized label,
		/// a null second argument and an image string.
		/// </summary>
		private static ListFieldOptions<KindLayingRepr> GetRepresentationOptions()
		{
			ListFieldOptions<KindLayingRepr> listFieldOptions = new ListFieldOptions<KindLayingRepr>();
			string svgImage = "A";
			listFieldOptions.Add(Strings.SingleMeshes, null, KindLayingRepr.SingleMeshes, svgImage);
			string svgImage2 = "B";
			listFieldOptions.Add(Strings.Din1356A423a, null, KindLayingRepr.SimpleDinA, svgImage2);
			string svgImage3 = "C";
			listFieldOptions.Add(Strings.Din1356A423b, null, KindLayingRepr.SimpleDinB, svgImage3);
			string svgImage4 = "D";
			listFieldOptions.Add(Strings.BaelLaying, null, KindLayingRepr.Bael, svgImage4);
			return listFieldOptions;
		}
		/// <summary>
		/// Copies attribute values into the fields built by InitFields, so it must run after
		/// InitFields. Each value goes through Math.Abs because InitCheckBoxes reads a negative
		/// value as a disabled field, while the field shows its magnitude; for example a pen of -3
		/// shows as 3.
		/// </summary>
		public void SetAttributes(NAAttributes attribs)
		{
			if (attribs.Item != null)
			{
				if (ItemNumber.PenPosMark != null)
				{
					ItemNumber.PenPosMark.Value = Math.Abs(attribs.Item.PenPosMark);
				}
				if (ItemNumber.HeightPosMark != null)
				{
					ItemNumber.HeightPosMark.Value = Math.Abs(attribs.Item.HeightPosMark);
				}
				if (ItemNumber.PenNumber != null)
				{
					ItemNumber.PenNumber.Value = Math.Abs(attribs.Item.ItemText.Pen);
				}
				if (ItemNumber.HeightNumber != null)
				{
					ItemNumber.HeightNumber.Value = Math.Abs(attribs.Item.ItemText.Height);
				}
				if (ItemNumber.FontIndex != null)
				{
					ItemNumber.FontIndex.Value = Math.Abs(attribs.Item.ItemText.FontIndex);
				}
			}
			if (attribs.Text != null)
			{
				if (attribs.Text.Type != null)
				{
					// TypeText is guarded only by the attribute check, which matches the condition
					// InitFields uses to build it.
					TypeText.Font.Value = Math.Abs(attribs.Text.Type.FontIndex);
					TypeText.Pen.Value = Math.Abs(attribs.Text.Type.Pen);
					TypeText.Height.Value = Math.Abs(attribs.Text.Type.Height);
				}
				if (attribs.Text.Measurement != null)
				{
					MeasurementText.Font.Value = Math.Abs(attribs.Text.Measurement.FontIndex);
					MeasurementText.Pen.Value = Math.Abs(attribs.Text.Measurement.Pen);
					MeasurementText.Height.Value = Math.Abs(attribs.Text.Measurement.Height);
				}
			}
			// InitFields creates the border fields only when Border is non-null and the diagonal
			// field only when Diagonal is non-null, so each is checked.
			if (attribs.MeshDisplay != null)
			{
				if (Representation.PenMeshBorder != null)
				{
					Representation.PenMeshBorder.Value = Math.Abs(attribs.MeshDisplay.Border.Pen);
					Representation.LtMeshBorder.Value = Math.Abs(attribs.MeshDisplay.Border.Linetype);
				}
				if (Representation.PenMeshDiagonal != null)
				{
					Representation.PenMeshDiagonal.Value = Math.Abs(attribs.MeshDisplay.Diagonal.Pen);
				}
			}
			if (attribs.Other != null)
			{
				// Any code other than 2, 3 or 4 after Math.Abs falls back to SingleMeshes; for
				// example -3 becomes 3 and gives SimpleDinB, while 0 or 7 give SingleMeshes.
				KindLayingRepr value = KindLayingRepr.SingleMeshes;
				switch (Math.Abs(attribs.Other.LayingRepresent))
				{
				case 2:
					value = KindLayingRepr.SimpleDinA;
					break;
				case 3:
					value = KindLayingRepr.SimpleDinB;
					break;
				case 4:
					value = KindLayingRepr.Bael;
					break;
				}
				OtherAttrib.LayingRepresentation.Value = value;
			}
		}
		/// <summary>
		/// Writes field values back into attribs after the dialog is accepted. Only fields that
		/// exist and are enabled are copied, so a field left unchecked keeps its original, possibly
		/// negative, value in attribs.
		/// </summary>
		public void GetFieldValues(NAAttributes attribs)
		{
			if (attribs.Item != null)
			{
				if (ItemNumber.PenPosMark != null && ItemNumber.PenPosMark.Enabled)
				{
					attribs.Item.PenPosMark = ItemNumber.PenPosMark.Value;
				}
				if (ItemNumber.HeightPosMark != null && ItemNumber.HeightPosMark.Enabled)
				{
					attribs.Item.HeightPosMark = ItemNumber.HeightPosMark.Value;
				}
				if (ItemNumber.FontIndex != null && ItemNumber.FontIndex.Enabled)
				{
					attribs.Item.ItemText.FontIndex = ItemNumber.FontIndex.Value;
				}
				if (ItemNumber.PenNumber != null && ItemNumber.PenNumber.Enabled)
				{
					attribs.Item.ItemText.Pen = ItemNumber.PenNumber.Value;
				}
				if (ItemNumber.HeightNumber != null && ItemNumber.HeightNumber.Enabled)
				{
					attribs.Item.ItemText.Height = ItemNumber.HeightNumber.Value;
				}
			}
			if (attribs.Text != null)
			{
				if (attribs.Text.Type != null)
				{
					if (TypeText.Font.Enabled)
					{
						attribs.Text.Type.FontIndex = TypeText.Font.Value;
					}
					if (TypeText.Pen.Enabled)
					{
						attribs.Text.Type.Pen = TypeText.Pen.Value;
					}
					if (TypeText.Height.Enabled)
					{
						attribs.Text.Type.Height = TypeText.Height.Value;
					}
				}
				if (attribs.Text.Measurement != null)
				{
					if (MeasurementText.Font.Enabled)
					{
						attribs.Text.Measurement.FontIndex = MeasurementText.Font.Value;
					}
					if (MeasurementText.Pen.Enabled)
					{
						attribs.Text.Measurement.Pen = MeasurementText.Pen.Value;
					}
					if (MeasurementText.Height.Enabled)
					{
						attribs.Text.Measurement.Height = MeasurementText.Height.Value;
					}
				}
			}
			if (Representation.PenMeshBorder != null && Representation.PenMeshBorder.Enabled)
			{
				attribs.MeshDisplay.Border.Pen = Representation.PenMeshBorder.Value;
			}
			if (Representation.LtMeshBorder != null && Representation.LtMeshBorder.Enabled)
			{
				attribs.MeshDisplay.Border.Linetype = Representation.LtMeshBorder.Value;
			}
			if (Representation.PenMeshDiagonal != null && Representation.PenMeshDiagonal.Enabled)
			{
				attribs.MeshDisplay.Diagonal.Pen = Representation.PenMeshDiagonal.Value;
			}
			if (attribs.Other != null && OtherAttrib.LayingRepresentation.Enabled)
			{
				KindLayingRepr value = OtherAttrib.LayingRepresentation.Value;
				// The enum value 1 to 4 becomes the stored code, so a code read as -4 is written
				// back as 4.
				attribs.Other.LayingRepresent = (int)value;
			}
		}
		/// <summary>
		/// Builds the dialog layout under a root category, adding a subcategory and its fields only
		/// for the parts of NAattribs that are present.
		/// </summary>
		public void InitFields(StrakonPropertiesModelBuilder builder, NAAttributes NAattribs)
		{
			builder.RootCategory(Strings.CountView, null).WithHelpImage(HelpImageId.MatrixSettings);
			if (NAattribs.Item != null)
			{
				builder.SubCategory(Strings.Item, null);
				// A zero value builds no field, so SetAttributes, InitCheckBoxes and
				// GetFieldValues all skip this setting; a negative value still builds the field.
				if (NAattribs.Item.PenPosMark != 0)
				{
					builder.StrakonPenField(out this.ItemNumber.PenPosMark, Strings.PenItemRectangle, MeshSettingsStrings.PenItemRectangle_help);
				}
				if (NAattribs.Item.HeightPosMark != 0.0)
				{
					// The item rectangle size takes one decimal place and ranges from 0 to 99.9
					// mm.
					builder.NumberField(out this.ItemNumber.HeightPosMark, Strings.DimensionsItemRectangle, MeshSettingsStrings.DimensionsItemRectangle_help).WithDecimalPlaces(1).WithRange(0.0, 99.9).WithUnit(Unit.Millimeter);
				}
				if (NAattribs.Item.ItemText.Pen != 0)
				{
					builder.StrakonPenField(out this.ItemNumber.PenNumber, Strings.PenItemNumber, MeshSettingsStrings.PenItemNumber_help);
				}
				if (NAattribs.Item.ItemText.Height != 0.0)
				{
					// The upper bound is double.MaxValue, so in practice only negative heights
					// fall outside the range; two decimal places.
					builder.NumberField(out this.ItemNumber.HeightNumber, Strings.HeightItemNumber, MeshSettingsStrings.HeightItemNumber_help).WithUnit(Unit.Millimeter).WithRange(0.0, 1.7976931348623157E+308)
						.WithDecimalPlaces(2);
				}
				// Unlike the other item fields, the font field is built whenever Item exists, even
				// when the font index is zero.
				builder.StrakonFontField(out this.ItemNumber.FontIndex, Strings.FontItemNumber, MeshSettingsStrings.FontItemNumber_help, false, false);
			}
			if (NAattribs.Text != null && NAattribs.Text.Type != null)
			{
				builder.SubCategory(Strings.ReinforcementText, null);
				builder.StrakonTextPenSet(out this.TypeText, Strings.FontItemText, MeshSettingsStrings.FontItemText_help, Strings.Pen, MeshSettingsStrings.ReinforcementText_Pen_help, Strings.Height, MeshSettingsStrings.ReinforcementText_Height_help, Unit.Millimeter);
			}
			if (NAattribs.Text != null && NAattribs.Text.Measurement != null)
			{
				builder.SubCategory(Strings.DimensionText, null);
				builder.StrakonTextPenSet(out this.MeasurementText, Strings.FontDimensionText, MeshSettingsStrings.FontDimensionText_help, Strings.PenDimensionText, MeshSettingsStrings.PenItemText_help, Strings.HeightDimensionText, MeshSettingsStrings.HeightItemText_help, Unit.Millimeter);
			}
			if (NAattribs.MeshDisplay != null && NAattribs.MeshDisplay.Border != null)
			{
				// Border pen and line type are always built together, so LtMeshBorder exists
				// whenever PenMeshBorder does.
				builder.SubCategory(Strings.Representation, null);
				builder.StrakonPenField(out this.Representation.PenMeshBorder, Strings.PenMeshRepresentation, MeshSettingsStrings.PenMeshRepresentation_help);
				builder.StrakonLineTypeField(out this.Representation.LtMeshBorder, Strings.LineTypeMeshRepresentation, MeshSettingsStrings.LineTypeMeshRepresentation_help);
			}
			if (NAattribs.MeshDisplay != null && NAattribs.MeshDisplay.Diagonal != null)
			{
				builder.StrakonPenField(out this.Representation.PenMeshDiagonal, Strings.PenMeshDiagonal, MeshSettingsStrings.PenMeshDiagonal_help);
			}
			if (NAattribs.Other != null)
			{
				builder.SubCategory(Strings.Other, null);
				builder.ListField(out this.OtherAttrib.LayingRepresentation, Strings.RepresentationKind, MeshSettingsStrings.AdditionalRepresentation_help, MeshNASettingsModel.GetRepresentationOptions()).WithHelpImage(HelpImageId.MeshNaLaying);
			}
		}
		/// <summary>
		/// Returns true for zero or positive values; InitCheckBoxes uses this to enable a field, so
		/// a negative stored value starts the field unchecked.
		/// </summary>
		public bool variesifn(int value)
		{
			return value >= 0;
		}
		/// <summary>
		/// Same test as variesifn, for double values such as heights.
		/// </summary>
		public bool variesrfn(double value)
		{
			return value >= 0.0;
		}
		/// <summary>
		/// Makes every built field switchable by the user and sets its initial enabled state from
		/// the sign of the stored value. ShowDialog calls it only when withCheckBoxes is true,
		/// after InitFields and before SetAttributes.
		/// </summary>
		public void InitCheckBoxes(NAAttributes attribs)
		{
			if (attribs.Item != null)
			{
				if (this.ItemNumber.PenPosMark != null)
				{
					this.ItemNumber.PenPosMark.WithCanBeDisabledManually(true);
					// For example, a PenPosMark of 1 enables the field, while -1 leaves it
					// disabled.
					this.ItemNumber.PenPosMark.Enabled = this.variesifn(attribs.Item.PenPosMark);
				}
				if (this.ItemNumber.HeightPosMark != null)
				{
					this.ItemNumber.HeightPosMark.WithCanBeDisabledManually(true);
					this.ItemNumber.HeightPosMark.Enabled = this.variesrfn(attribs.Item.HeightPosMark);
				}
				if (this.ItemNumber.PenNumber != null)
				{
					this.ItemNumber.PenNumber.WithCanBeDisabledManually(true);
					this.ItemNumber.PenNumber.Enabled = this.variesifn(attribs.Item.ItemText.Pen);
				}
				if (this.ItemNumber.HeightNumber != null)
				{
					this.ItemNumber.HeightNumber.WithCanBeDisabledManually(true);
					this.ItemNumber.HeightNumber.Enabled = this.variesrfn(attribs.Item.ItemText.Height);
				}
				if (this.ItemNumber.FontIndex != null)
				{
					this.ItemNumber.FontIndex.WithCanBeDisabledManually(true);
					this.ItemNumber.FontIndex.Enabled = this.variesifn(attribs.Item.ItemText.FontIndex);
				}
			}
			if (attribs.Text != null)
			{
				if (attribs.Text.Type != null)
				{
					this.TypeText.SetCanBeDisabledManually(true, true, true);
					// The arguments follow the font, pen and height order of the set, testing the
					// font and pen with variesifn and the height with variesrfn.
					this.TypeText.SetEnabled(this.variesifn(attribs.Text.Type.FontIndex), this.variesifn(attribs.Text.Type.Pen), this.variesrfn(attribs.Text.Type.Height));
				}
				if (attribs.Text.Measurement != null)
				{
					this.MeasurementText.SetCanBeDisabledManually(true, true, true);
					this.MeasurementText.SetEnabled(this.variesifn(attribs.Text.Measurement.FontIndex), this.variesifn(attribs.Text.Measurement.Pen), this.variesrfn(attribs.Text.Measurement.Height));
				}
			}
			if (attribs.MeshDisplay != null)
			{
				if (this.Representation.PenMeshBorder != null)
				{
					this.Representation.PenMeshBorder.WithCanBeDisabledManually(true);
					this.Representation.PenMeshBorder.WithEnabled(this.variesifn(attribs.MeshDisplay.Border.Pen));
					this.Representation.LtMeshBorder.WithCanBeDisabledManually(true);
					this.Representation.LtMeshBorder.WithEnabled(this.variesifn(attribs.MeshDisplay.Border.Linetype));
				}
				if (this.Representation.PenMeshDiagonal != null)
				{
					this.Representation.PenMeshDiagonal.WithCanBeDisabledManually(true);
					this.Representation.PenMeshDiagonal.WithEnabled(this.variesifn(attribs.MeshDisplay.Diagonal.Pen));
				}
			}
			if (attribs.Other != null)
			{
				this.OtherAttrib.LayingRepresentation.WithCanBeDisabledManually(true);
				// A LayingRepresent of 0 still counts as enabled here, and SetAttributes then
				// shows it as SingleMeshes.
				this.OtherAttrib.LayingRepresentation.WithEnabled(this.variesifn(attribs.Other.LayingRepresent));
			}
		}
		public override void UpdateModel(PropertiesUpdateReason updateReason)
		{
			base.UpdateModel(updateReason);
		}
		/// <summary>
		/// Creates a model, builds its fields, optionally sets the check boxes, loads the values
		/// and shows the dialog. attribs is changed in place only on OK, and the return value tells
		/// whether that happened.
		/// </summary>
		public static bool ShowDialog(NAAttributes attribs, bool withCheckBoxes)
		{
			MeshNASettingsModel meshNASettingsModel = new MeshNASettingsModel();
			StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(meshNASettingsModel);
			meshNASettingsModel.InitFields(builder, attribs);
			if (withCheckBoxes)
			{
				meshNASettingsModel.InitCheckBoxes(attribs);
			}
			meshNASettingsModel.SetAttributes(attribs);
			DialogResult dialogResult = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, meshNASettingsModel, Strings.MeshSettings, "MeshCvSettingsDialog", false);
			if (dialogResult == DialogResult.OK)
			{
				meshNASettingsModel.GetFieldValues(attribs);
				return true;
			}
			return false;
		}
		/// <summary>
		/// Fills a complete NAAttributes with small sample values and runs the same steps as
		/// ShowDialog with check boxes on, under a test title; the edited result is not returned.
		/// </summary>
		public static void Test()
		{
			NAAttributes nAAttributes = new NAAttributes();
			nAAttributes.Item = new StrakonInterfaces.MeshSetting.Item();
			nAAttributes.Item.PenPosMark = 1;
			nAAttributes.Item.HeightPosMark = 2.5;
			nAAttributes.Item.ItemText = new StrakonInterfaces.DrawingData.TextAttrib();
			nAAttributes.Item.ItemText.Pen = 2;
			nAAttributes.Item.ItemText.Height = 2.0;
			nAAttributes.Item.ItemText.FontIndex = 1;
			nAAttributes.Text = new PosmarkText();
			nAAttributes.Text.Type = new StrakonInterfaces.DrawingData.TextAttrib();
			nAAttributes.Text.Type.Pen = 3;
			nAAttributes.Text.Type.Height = 1.9;
			nAAttributes.Text.Type.FontIndex = 3;
			nAAttributes.Text.Measurement = new StrakonInterfaces.DrawingData.TextAttrib();
			nAAttributes.Text.Measurement.Pen = 4;
			nAAttributes.Text.Measurement.Height = 1.9;
			nAAttributes.Text.Measurement.FontIndex = 2;
			nAAttributes.MeshDisplay = new MeshRepresentation();
			nAAttributes.MeshDisplay.Border = new StrakonInterfaces.DrawingData.LineAttrib();
			nAAttributes.MeshDisplay.Border.Pen = 2;
			nAAttributes.MeshDisplay.Border.Linetype = 1;
			nAAttributes.MeshDisplay.Diagonal = new StrakonInterfaces.DrawingData.LineAttrib();
			nAAttributes.MeshDisplay.Diagonal.Pen = 3;
			nAAttributes.MeshDisplay.Diagonal.Linetype = 1;
			nAAttributes.Other = new StrakonInterfaces.MeshSetting.Other();
			// SetAttributes shows code 1 as SingleMeshes.
			nAAttributes.Other.LayingRepresent = 1;
			bool withCheckBoxes = true;
			MeshNASettingsModel meshNASettingsModel = new MeshNASettingsModel();
			StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(meshNASettingsModel);
			meshNASettingsModel.InitFields(builder, nAAttributes);
			if (withCheckBoxes)
			{
				meshNASettingsModel.InitCheckBoxes(nAAttributes);
			}
			meshNASettingsModel.SetAttributes(nAAttributes);
			DialogResult dialogResult = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, meshNASettingsModel, "Test", "TestMeshNASettings", false);
			if (dialogResult == DialogResult.OK)
			{
				meshNASettingsModel.GetFieldValues(nAAttributes);
			}
		}
	}
}
