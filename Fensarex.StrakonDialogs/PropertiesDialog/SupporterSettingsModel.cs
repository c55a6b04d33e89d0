/*
 * Builds a tree-style properties dialog model for two optional settings groups, NA and EA, and
 * copies values between those groups and the dialog fields. The constructor first has a builder
 * create the fields, but only for groups that are non-null, and then loads the current values into
 * them. A stored number above zero means the field starts enabled, and its absolute value is what
 * gets shown. ShowDialog runs the dialog and, on OK, writes back only the enabled fields into the
 * same AllSettings objects, so the order is create, load, then write back.
 */
using System;
using System.Windows.Forms;

using Fensarex.Util;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;

using Fensarex.StrakonInterfaces.UKorbSetting;
using Fensarex.StrakonInterfaces.DrawingData;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public class SupporterSettingsModel : StrakonPropertiesModel
	{
		#region Strukturen
		/// <summary>
		/// Groups the text settings of one group; Text is filled only by InitEAFields and only when
		/// withCheckBoxes is false, so for NA it always stays null.
		/// </summary>
		public class SupporterText
		{
			public StrakonTextPenSet TextPenSet;
			public StrakonSupporterTextField Text;
		}
		/// <summary>
		/// Field references for the NA representation; each one is assigned by the builder through
		/// an out parameter in InitNAFields.
		/// </summary>
		public class SupporterNAIllustration
		{
			public StrakonPenField DiagonalPen;
			public StrakonLineTypeField DiagonalLinetyp;
			public StrakonPenField HatchPen;
			public NumberField HatchDistance;
			public NumberField HatchAngle;
		}
		public class SupporterEAIllustration
		{
			public StrakonPenField Pen;
			public StrakonLineTypeField Linetype;
		}
		#endregion

		#region fields
		/// <summary>
		/// The containers exist from construction, but their field references stay null until
		/// InitFields runs, and they stay null for good if the matching group in AllSettings is
		/// null.
		/// </summary>
		public SupporterText NAText = new SupporterText();
		public SupporterText EAText = new SupporterText();
		public SupporterNAIllustration NAIllustration = new SupporterNAIllustration();
		public SupporterEAIllustration EAIllustration = new SupporterEAIllustration();
		#endregion

		/// <summary>
		/// InitFields must come first, because the Set methods dereference the field references
		/// that the builder assigns; the same null checks guard both steps so that they stay in
		/// step.
		/// </summary>
		public SupporterSettingsModel(AllSettings allAttributes, bool withCheckBoxes)
		{
			InitFields(allAttributes, withCheckBoxes);

			if (allAttributes.NA != null)
			{
				SetNAAttributesFields(allAttributes.NA);
			}
			if (allAttributes.EA != null)
			{
				SetEAAttributesFields(allAttributes.EA);
			}

		}

		/// <summary>
		/// Registers the NA fields under one root category with nested sub-categories;
		/// withCheckBoxes is passed to every field so that each one can be switched off by the
		/// user.
		/// </summary>
		public void InitNAFields(StrakonPropertiesModelBuilder builder, bool withCheckBoxes)
		{
			builder.RootCategory(
				Strings.CountView, null).WithHelpImage(HelpImageId.SupporterCountBar);
			builder.SubCategory(Strings.ReinforcementText);
			builder.StrakonTextPenSet(
				out NAText.TextPenSet,
				Strings.Font, SupporterSettingsStrings.SupporterFont_help,
				Strings.Pen, SupporterSettingsStrings.SupporterPen_help,
				Strings.Height, SupporterSettingsStrings.SupporterHeight_help, Unit.Millimeter);
			// The three flags apply to font, pen and height in turn, all set from the same
			// withCheckBoxes value.
			NAText.TextPenSet.SetCanBeDisabledManually(withCheckBoxes, withCheckBoxes, withCheckBoxes);

			builder.SubCategory(Strings.Representation);
			builder.SubSubCategory(SupporterSettingsStrings.Diagonal);
			builder.StrakonPenField(
				out NAIllustration.DiagonalPen,
				Strings.Pen, SupporterSettingsStrings.SupporterDiaPen_help).WithCanBeDisabledManually(withCheckBoxes);
			builder.StrakonLineTypeField(
				out NAIllustration.DiagonalLinetyp,
				Strings.LineType, SupporterSettingsStrings.SupporterDiaLinetype_help).WithCanBeDisabledManually(withCheckBoxes);
			builder.SubSubCategory(SupporterSettingsStrings.Hatch);
			builder.StrakonPenField(
				out NAIllustration.HatchPen,
				Strings.Pen, SupporterSettingsStrings.SupporterHatchPen_help).WithCanBeDisabledManually(withCheckBoxes);
			builder.NumberField(
				out NAIllustration.HatchDistance,
				Strings.Distance, SupporterSettingsStrings.SupporterHatchDistance_help).WithCanBeDisabledManually(withCheckBoxes).WithCanBeDisabledManually(withCheckBoxes);
			builder.NumberField(
				out NAIllustration.HatchAngle,
				Strings.Angle, SupporterSettingsStrings.SupporterHatchAngle_help).WithCanBeDisabledManually(withCheckBoxes);
		}
		/// <summary>
		/// Registers the EA fields in the same way as InitNAFields, but with a flat representation
		/// section of just a pen and a line type.
		/// </summary>
		public void InitEAFields(StrakonPropertiesModelBuilder builder, bool withCheckBoxes)
		{
			builder.RootCategory(
				Strings.BarRepresentation, null).WithHelpImage(HelpImageId.SupporterCountBar);

			builder.SubCategory(Strings.ReinforcementText);
			// In check-box mode the supporter text field is not created, so EAText.Text stays
			// null; GetFieldValues never reads it.
			if (!withCheckBoxes) builder.StrakonSupporterTextField(out EAText.Text, SupporterSettingsStrings.SupporterText, SupporterSettingsStrings.SupporterTextHelp);
			builder.StrakonTextPenSet(
				out EAText.TextPenSet,
				Strings.Font, SupporterSettingsStrings.SupporterFont_help,
				Strings.Pen, SupporterSettingsStrings.SupporterPen_help,
				Strings.Height, SupporterSettingsStrings.SupporterHeight_help, Unit.Millimeter);
			EAText.TextPenSet.SetCanBeDisabledManually(withCheckBoxes, withCheckBoxes, withCheckBoxes);

			builder.SubCategory(Strings.Representation);
			builder.StrakonPenField(
				out EAIllustration.Pen,
				Strings.Representation, SupporterSettingsStrings.SupporterEAPen_help).WithCanBeDisabledManually(withCheckBoxes);
			builder.StrakonLineTypeField(
				out EAIllustration.Linetype,
				Strings.LineType, SupporterSettingsStrings.SupporterEALinetype_help).WithCanBeDisabledManually(withCheckBoxes);
		}

		/// <summary>
		/// A single builder serves both groups, so when both are present the EA root category is
		/// added after the NA one in the same model.
		/// </summary>
		public void InitFields(AllSettings allAttributes, bool withCheckBoxes)
		{
			StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);

			if (allAttributes.NA != null) InitNAFields(builder, withCheckBoxes);
			if (allAttributes.EA != null) InitEAFields(builder, withCheckBoxes);
		}

		/// <summary>
		/// Maps each stored number to a field: Enabled is true only when the number is above zero,
		/// and Value is its absolute value. For example, a FontIndex of -8 shows 8 with the field
		/// disabled, and 0 shows 0 disabled.
		/// </summary>
		public void SetNAAttributesFields(NAAttributes NAattribs)
		{
			if (NAText != null)
			{
				// The SetEnabled arguments follow the font, pen and height order, matching the
				// three Value assignments below.
				NAText.TextPenSet.SetEnabled(NAattribs.Text.FontIndex > 0, NAattribs.Text.Pen > 0, NAattribs.Text.Height > 0);
				NAText.TextPenSet.Font.Value = Math.Abs( NAattribs.Text.FontIndex );
				NAText.TextPenSet.Pen.Value = Math.Abs( NAattribs.Text.Pen );
				NAText.TextPenSet.Height.Value = Math.Abs( NAattribs.Text.Height );
			}
			if (NAIllustration != null)
			{
				NAIllustration.DiagonalPen.Enabled = NAattribs.Diagonale.Pen > 0;
				NAIllustration.DiagonalPen.Value = Math.Abs( NAattribs.Diagonale.Pen);
				NAIllustration.DiagonalLinetyp.Enabled = NAattribs.Diagonale.Linetype > 0;
				NAIllustration.DiagonalLinetyp.Value = Math.Abs( NAattribs.Diagonale.Linetype);
				NAIllustration.HatchPen.Enabled = NAattribs.NrPenSchraffur > 0;
				NAIllustration.HatchPen.Value = Math.Abs( NAattribs.NrPenSchraffur);
				NAIllustration.HatchDistance.Enabled = NAattribs.AbstandSchraffur > 0;
				NAIllustration.HatchDistance.Value = Math.Abs( NAattribs.AbstandSchraffur);
				NAIllustration.HatchAngle.Enabled = NAattribs.WinkelSchraffur > 0;
				NAIllustration.HatchAngle.Value = Math.Abs( NAattribs.WinkelSchraffur);
			}
		}

		/// <summary>
		/// Applies the same sign rule as SetNAAttributesFields to the EA text and representation
		/// fields.
		/// </summary>
		public void SetEAAttributesFields(EAAttributes EAattribs)
		{
			if (EAText != null)
			{
				EAText.TextPenSet.SetEnabled(EAattribs.Text.FontIndex > 0, EAattribs.Text.Pen > 0, EAattribs.Text.Height > 0);
				EAText.TextPenSet.Font.Value = Math.Abs( EAattribs.Text.FontIndex );
				EAText.TextPenSet.Pen.Value = Math.Abs( EAattribs.Text.Pen );
				EAText.TextPenSet.Height.Value = Math.Abs( EAattribs.Text.Height );
			}
			if (EAIllustration != null)
			{
				EAIllustration.Pen.Enabled = EAattribs.Darstellung.Pen > 0;
				EAIllustration.Pen.Value = Math.Abs( EAattribs.Darstellung.Pen);
				EAIllustration.Linetype.Enabled = EAattribs.Darstellung.Linetype > 0;
				EAIllustration.Linetype.Value = Math.Abs( EAattribs.Darstellung.Linetype);
			}
		}


		/// <summary>
		/// Writes the dialog values back into the objects held by allAttributes. A disabled field
		/// is skipped, so the stored number keeps its original value and sign; for example,
		/// FontIndex -8 left disabled stays -8.
		/// </summary>
		public void GetFieldValues(AllSettings allAttributes)
		{
			if (allAttributes.NA != null)
			{
				NAAttributes NAattribs = allAttributes.NA;
				if (NAText.TextPenSet.Pen.Enabled) NAattribs.Text.Pen = NAText.TextPenSet.Pen.Value;
				if (NAText.TextPenSet.Font.Enabled) NAattribs.Text.FontIndex = NAText.TextPenSet.Font.Value;
				if (NAText.TextPenSet.Height.Enabled) NAattribs.Text.Height = NAText.TextPenSet.Height.Value;

				if (NAIllustration.DiagonalPen.Enabled) NAattribs.Diagonale.Pen = NAIllustration.DiagonalPen.Value;
				if (NAIllustration.DiagonalLinetyp.Enabled) NAattribs.Diagonale.Linetype = NAIllustration.DiagonalLinetyp.Value;
				if (NAIllustration.HatchPen.Enabled) NAattribs.NrPenSchraffur = NAIllustration.HatchPen.Value;
				if (NAIllustration.HatchDistance.Enabled) NAattribs.AbstandSchraffur = NAIllustration.HatchDistance.Value;
				if (NAIllustration.HatchAngle.Enabled) NAattribs.WinkelSchraffur = NAIllustration.HatchAngle.Value;
			}
			if (allAttributes.EA != null)
			{
				EAAttributes EAattribs = allAttributes.EA;
				if (EAText.TextPenSet.Pen.Enabled) EAattribs.Text.Pen = EAText.TextPenSet.Pen.Value;
				if (EAText.TextPenSet.Font.Enabled) EAattribs.Text.FontIndex = EAText.TextPenSet.Font.Value;
				if (EAText.TextPenSet.Height.Enabled) EAattribs.Text.Height = EAText.TextPenSet.Height.Value;

				if (EAIllustration.Pen.Enabled) EAattribs.Darstellung.Pen = EAIllustration.Pen.Value;
				if (EAIllustration.Linetype.Enabled) EAattribs.Darstellung.Linetype = EAIllustration.Linetype.Value;
			}
		}

		/// <summary>
		/// Adds nothing beyond the base behaviour; it only passes the reason on.
		/// </summary>
		public override void UpdateModel(PropertiesUpdateReason updateReason)
		{
			base.UpdateModel(updateReason);
		}

		/// <summary>
		/// Returns true and applies the edits only when the dialog ends with OK. On any other
		/// result allAttributes is left untouched, because GetFieldValues is not called.
		/// </summary>
		public static bool ShowDialog(AllSettings allAttributes, bool withCheckBoxes)
		{
			SupporterSettingsModel model = new SupporterSettingsModel(allAttributes, withCheckBoxes);
			if (StrakonPropertiesDialog.ShowDialog(
				PropertiesDialogStyle.WithTree, model, SupporterSettingsStrings.SupporterSettings, "SupporterCvSettingsDialog") == DialogResult.OK)
			{
				model.GetFieldValues(allAttributes);
				return true;
			}
			else return false;
		}

		/// <summary>
		/// Builds sample data for both groups and opens the dialog in check-box mode. The NA
		/// FontIndex of -8 shows as 8 with the field disabled, while the EA Height of 0.3 shows
		/// enabled.
		/// </summary>
		public static void Test()
		{
			AllSettings allAttributes = new AllSettings();

			NAAttributes NAattribs = new NAAttributes();
			NAattribs.Text = new TextAttrib();
			NAattribs.Text.Pen = 5; NAattribs.Text.FontIndex = -8;
			NAattribs.Diagonale = new LineAttrib();
			NAattribs.Diagonale.Linetype = 1; NAattribs.Diagonale.Pen = 3; 
			NAattribs.NrPenSchraffur = 4;
			NAattribs.AbstandSchraffur = 5;
			// A positive value of 45.0, so the hatch angle field starts enabled and shows 45.
			NAattribs.WinkelSchraffur = 45.0;
			EAAttributes EAattribs = new EAAttributes();
			EAattribs.Text = new TextAttrib();
			EAattribs.Text.Pen = 4; EAattribs.Text.FontIndex = 12; EAattribs.Text.Height = 0.3;
			EAattribs.Darstellung = new LineAttrib();
			EAattribs.Darstellung.Linetype = 3; EAattribs.Darstellung.Pen = 6;

			allAttributes.NA = NAattribs;
			allAttributes.EA = EAattribs;
			bool withCheckBoxes = true;
			SupporterSettingsModel model = new SupporterSettingsModel(allAttributes, withCheckBoxes);
			if (StrakonPropertiesDialog.ShowDialog(
				PropertiesDialogStyle.WithTree, model, "Unterstützungskörbe", "TestSupporterCvSettings") == DialogResult.OK)
			{
				// Unlike ShowDialog, the OK result is not returned; the updated allAttributes is
				// simply left in place.
				model.GetFieldValues(allAttributes);
			}
		}

	}
}
