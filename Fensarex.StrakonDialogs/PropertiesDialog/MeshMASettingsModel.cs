/*
 * Presents an MAAttributes object in a properties dialog and writes the edits back into that same
 * object. ShowDialog drives the sequence. InitFields has the builder create fields only for the
 * Item, Text and Repr sections that are non-null. InitCheckBoxes optionally lets each field be
 * disabled and enables it only when its source value is non-negative. SetAttributes then loads
 * absolute values into the fields. After OK, GetFieldValues copies back only the enabled fields.
 * InitFields assigns the field holders through out parameters, so it must run before the other
 * steps.
 */
using System;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Editor;
using Fensarex.Imagery;
using Fensarex.StrakonDialogs.PropertiesDialog;
using Fensarex.StrakonInterfaces.MeshSetting;
using Fensarex.StrakonInterfaces.DrawingData;
using System.Drawing;
using Fensarex.Util;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public class MeshMASettingsModel : StrakonPropertiesModel
	{
		public NumberField TextAngle;
		public NumberField TextTemplate;
		/// <summary>
		/// Its members stay null until InitFields assigns them, so calling InitCheckBoxes or
		/// SetAttributes first would dereference null fields.
		/// </summary>
		public Item ItemNumber = new Item();
		/// <summary>
		/// The builder replaces this instance in InitFields when the Text section exists.
		/// </summary>
		public StrakonTextPenSet TypeText = new StrakonTextPenSet();
		public MARepresentation Representation = new MARepresentation();

		public MeshMASettingsModel()
		{
		}

		/// <summary>
		/// The numeric values match the integer in MAAttributes.BarRepresentationKind, which is
		/// cast to and from this enum.
		/// </summary>
		public enum ReinforcementRepresentation
		{
			Standard = 0,
			OnetoOne = 1,
			Round = 2
		}

		public enum MAAdditionalRepresentation
		{
			Standard = 0,
			BarWithPoint = 1,
			BarDashed = 2
		}

		/// <summary>
		/// Pairs each representation kind with a label and an image for the list field that
		/// InitFields builds.
		/// </summary>
		private static ListFieldOptions<ReinforcementRepresentation> GetRepresentationOptions()
		{
			return new ListFieldOptions<ReinforcementRepresentation> {
				{
					Strings.Standard,
					ReinforcementSettingsImages.FullsizeStd,
					ReinforcementRepresentation.Standard
				},
				{
					Strings.OneToOne,
					ReinforcementSettingsImages.Fullsize1To1,
					ReinforcementRepresentation.OnetoOne
				},
				{
					Strings.BarRepresentationBent,
					ReinforcementSettingsImages.FullsizeRnd,
					ReinforcementRepresentation.Round
				}
			};
		}

		private static ListFieldOptions<MAAdditionalRepresentation> GetAddRepresentationOptions()
		{
			return new ListFieldOptions<MAAdditionalRepresentation> {
				{
					Strings.Standard,
					MeshSettingsImages.MrReprStd,
					MAAdditionalRepresentation.Standard
				},
				{
					Strings.OneToOne,
					MeshSettingsImages.MrReprPoint,
					MAAdditionalRepresentation.BarWithPoint
				},
				{
					Strings.BarRepresentationBent,
					MeshSettingsImages.MrReprDashed,
					MAAdditionalRepresentation.BarDashed
				}
			};
		}

		/// <summary>
		/// Writes absolute values so that a negative source still shows as a number. For example, a
		/// PenPosMark of -3 displays as 3, while InitCheckBoxes leaves that field disabled. A null
		/// section is skipped because InitFields built no fields for it.
		/// </summary>
		public void SetAttributes(MAAttributes MAattribs)
		{
			if (MAattribs.Item != null)
			{
				ItemNumber.HeightPosMark.Value = Math.Abs(MAattribs.Item.HeightPosMark);
				ItemNumber.PenPosMark.Value = Math.Abs(MAattribs.Item.PenPosMark);
				ItemNumber.PenNumber.Value = Math.Abs(MAattribs.Item.ItemText.Pen);
				ItemNumber.HeightNumber.Value = Math.Abs(MAattribs.Item.ItemText.Height);
			}
			if (MAattribs.Text != null)
			{
				TypeText.Font.Value = Math.Abs(MAattribs.Text.FontIndex);
				TypeText.Pen.Value = Math.Abs(MAattribs.Text.Pen);
				TypeText.Height.Value = Math.Abs(MAattribs.Text.Height);
			}
			if (MAattribs.Repr != null)
			{
				Representation.Pen.Value = Math.Abs(MAattribs.Repr.Pen);
				Representation.Linetype.Value = Math.Abs(MAattribs.Repr.Linetype);
			}
			// This runs whatever sections exist because InitFields always builds this list. A
			// stored 2 selects Round, and -1 would become 1, OnetoOne.
			Representation.RepresentationKind.Value = (ReinforcementRepresentation)Math.Abs(MAattribs.BarRepresentationKind);
		}

		/// <summary>
		/// Each non-null section gets its own subcategory. The representation-kind list is added
		/// last and unconditionally, so it is the one field every dialog shows.
		/// </summary>
		public void InitFields(StrakonPropertiesModelBuilder builder, MAAttributes attribs)
		{
			builder.RootCategory(Strings.MeshRepresentation, null).WithHelpImage(HelpImageId.MeshCover);
			if (attribs.Item != null)
			{
				builder.SubCategory(Strings.Item, null);
				builder.StrakonPenField(out ItemNumber.PenPosMark, Strings.PenItemRectangle, MeshSettingsStrings.PenItemRectangle_help);
				// The rectangle size allows one decimal from 0 to 99.9 mm, whereas the item-number
				// height below is bounded only by double.MaxValue.
				builder.NumberField(out ItemNumber.HeightPosMark, Strings.DimensionsItemRectangle, MeshSettingsStrings.DimensionsItemRectangle_help).WithDecimalPlaces(1).WithRange(0.0, 99.9).WithUnit(Unit.Millimeter);
				builder.StrakonPenField(out ItemNumber.PenNumber, Strings.PenItemNumber, MeshSettingsStrings.PenItemNumber_help);
				builder.NumberField(out ItemNumber.HeightNumber, Strings.HeightItemNumber, MeshSettingsStrings.HeightItemNumber_help).WithUnit(Unit.Millimeter).WithRange(0.0, double.MaxValue).WithDecimalPlaces(2);
			}
			if (attribs.Text != null)
			{
				builder.SubCategory(Strings.ReinforcementText, null);
				builder.StrakonTextPenSet(out TypeText, Strings.FontItemText, MeshSettingsStrings.FontItemText_help, Strings.Pen, MeshSettingsStrings.ReinforcementText_Pen_help, Strings.Height, MeshSettingsStrings.ReinforcementText_Height_help, Unit.Millimeter);
			}
			if (attribs.Repr != null)
			{
				builder.SubCategory(Strings.Representation, null);
				builder.StrakonPenField(out Representation.Pen, Strings.PenMeshRepresentation, MeshSettingsStrings.PenMeshRepresentation_help);
				builder.StrakonLineTypeField(out Representation.Linetype, Strings.LineTypeMeshRepresentation, MeshSettingsStrings.LineTypeMeshRepresentation_help);
			}
			builder.ListField<ReinforcementRepresentation>(out Representation.RepresentationKind, Strings.RepresentationKind, MeshSettingsStrings.FullSize_help, GetRepresentationOptions());
		}

		/// <summary>
		/// Every field created by InitFields becomes user-disableable. Its initial enabled state
		/// comes from its source value: zero or positive enables it, negative disables it.
		/// </summary>
		public void InitCheckBoxes(MAAttributes attribs)
		{
			if (attribs.Item != null)
			{
				ItemNumber.PenPosMark.WithCanBeDisabledManually(true);
				ItemNumber.HeightPosMark.WithCanBeDisabledManually(true);
				ItemNumber.PenNumber.WithCanBeDisabledManually(true);
				ItemNumber.HeightNumber.WithCanBeDisabledManually(true);
				ItemNumber.PenPosMark.Enabled = variesifn(attribs.Item.PenPosMark);
				ItemNumber.HeightPosMark.Enabled = variesrfn(attribs.Item.HeightPosMark);
				ItemNumber.PenNumber.Enabled = variesifn(attribs.Item.ItemText.Pen);
				ItemNumber.HeightNumber.Enabled = variesrfn(attribs.Item.ItemText.Height);
			}
			if (attribs.Text != null)
			{
				// The three flags apply in font, pen, height order, matching the argument order of
				// SetEnabled.
				TypeText.SetCanBeDisabledManually(true, true, true);
				TypeText.SetEnabled(variesifn(attribs.Text.FontIndex), variesifn(attribs.Text.Pen), variesrfn(attribs.Text.Height));
			}
			if (attribs.Repr != null)
			{
				Representation.Pen.WithCanBeDisabledManually(true);
				Representation.Linetype.WithCanBeDisabledManually(true);
				Representation.Pen.Enabled = variesifn(attribs.Repr.Pen);
				Representation.Linetype.Enabled = variesifn(attribs.Repr.Linetype);
			}
			Representation.RepresentationKind.WithCanBeDisabledManually(true);
			Representation.RepresentationKind.Enabled = variesifn(attribs.BarRepresentationKind);
		}

		/// <summary>
		/// Only enabled fields are copied back. A disabled field leaves the original attribute
		/// untouched, including any negative value it had, so untouched entries survive the round
		/// trip.
		/// </summary>
		public void GetFieldValues(MAAttributes attribs)
		{
			if (attribs.Item != null)
			{
				if (ItemNumber.PenPosMark.Enabled)
				{
					attribs.Item.PenPosMark = ItemNumber.PenPosMark.Value;
				}
				if (ItemNumber.HeightPosMark.Enabled)
				{
					attribs.Item.HeightPosMark = ItemNumber.HeightPosMark.Value;
				}
				if (ItemNumber.PenNumber.Enabled)
				{
					attribs.Item.ItemText.Pen = ItemNumber.PenNumber.Value;
				}
				if (ItemNumber.HeightNumber.Enabled)
				{
					attribs.Item.ItemText.Height = ItemNumber.HeightNumber.Value;
				}
			}
			if (attribs.Text != null)
			{
				if (TypeText.Pen.Enabled)
				{
					attribs.Text.Pen = TypeText.Pen.Value;
				}
				if (TypeText.Height.Enabled)
				{
					attribs.Text.Height = TypeText.Height.Value;
				}
				if (TypeText.Font.Enabled)
				{
					attribs.Text.FontIndex = TypeText.Font.Value;
				}
			}
			if (attribs.Repr != null)
			{
				if (Representation.Pen.Enabled)
				{
					attribs.Repr.Pen = Representation.Pen.Value;
				}
				if (Representation.Linetype.Enabled)
				{
					attribs.Repr.Linetype = Representation.Linetype.Value;
				}
			}
			if (Representation.RepresentationKind.Enabled)
			{
				// Reverses the enum cast from SetAttributes; Round is stored as 2.
				attribs.BarRepresentationKind = (int)Representation.RepresentationKind.Value;
			}
		}

		public override void UpdateModel(PropertiesUpdateReason updateReason)
		{
			base.UpdateModel(updateReason);
		}

		/// <summary>
		/// Returns true for zero and positive integers. Within this class, that decides whether a
		/// field starts enabled.
		/// </summary>
		public bool variesifn(int value)
		{
			return value >= 0;
		}

		/// <summary>
		/// Returns true for zero and positive doubles, including 0.0.
		/// </summary>
		public bool variesrfn(double value)
		{
			return value >= 0.0;
		}

		/// <summary>
		/// Builds a fresh model per call, so no field state carries over between dialogs. Returns
		/// true only when the user confirms with OK.
		/// </summary>
		public static bool ShowDialog(MAAttributes attribs, bool withCheckbox)
		{
			MeshMASettingsModel model = new MeshMASettingsModel();
			StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(model);
			model.InitFields(builder, attribs);
			// Without checkboxes, the enabled flags are never set here. SetAttributes still fills
			// the values.
			if (withCheckbox)
			{
				model.InitCheckBoxes(attribs);
			}
			model.SetAttributes(attribs);
			bool retval = false;
			// Only an OK result triggers the write-back. Any other result leaves attribs unchanged
			// and returns false.
			if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, Strings.MeshSettings, "MeshCvSettingsDialog", false) == DialogResult.OK)
			{
				model.GetFieldValues(attribs);
				retval = true;
			}
			return retval;
		}

		/// <summary>
		/// Runs the same sequence as ShowDialog on a sample object with all three sections present
		/// and only non-negative values. Every field therefore starts enabled, and the
		/// representation list starts on Round.
		/// </summary>
		public static void Test()
		{
			MAAttributes attribs = new MAAttributes();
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
			attribs.BarRepresentationKind = 2;
			attribs.AddRepresentationKind = 2;
			bool withCheckbox = true;
			MeshMASettingsModel model = new MeshMASettingsModel();
			StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(model);
			model.InitFields(builder, attribs);
			if (withCheckbox)
			{
				model.InitCheckBoxes(attribs);
			}
			model.SetAttributes(attribs);
			if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, "Test", "TestMeshMASettings", false) == DialogResult.OK)
			{
				model.GetFieldValues(attribs);
			}
		}

		/// <summary>
		/// Holds the rectangle pen and size and the number pen and height, all filled by InitFields
		/// from the Item section.
		/// </summary>
		public class Item
		{
			public NumberField HeightPosMark;
			public StrakonPenField PenPosMark;
			public StrakonPenField PenNumber;
			public NumberField HeightNumber;
		}

		/// <summary>
		/// Pen and Linetype exist only when Repr is present. RepresentationKind is always built by
		/// InitFields.
		/// </summary>
		public class MARepresentation
		{
			public StrakonPenField Pen;
			public StrakonLineTypeField Linetype;
			public ListField<ReinforcementRepresentation> RepresentationKind;
			public ListField<MAAdditionalRepresentation> AddRepresentation;
		}
	}
}
