/*
 * Defines the reference-view settings dialog, with a source section and a destination section, and
 * its loading and saving. ShowDialog builds the model. The constructor calls InitFields, which
 * creates every field through the builder and stores it in the nested Source and Destination
 * holders. The value mapper then loads stored settings into those fields, the dialog is shown, and
 * the fields are written back unless it is cancelled. UpdateModel runs the base update and then
 * recomputes which hatch fields are enabled, except when the update option is 2.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.PropertiesDialog {
	public class ReferenceViewModel : StrakonPropertiesModel {
		/// <summary>
		/// The base update runs first, and only then is the hatch enabling applied on top. When
		/// Update is 2, this method leaves the enabled state of the hatch fields untouched.
		/// </summary>
		public override void UpdateModel(PropertiesUpdateReason updateReason) {
			base.UpdateModel(updateReason);
			if (Destination.BasicSettings.Update.Value != 2) {
				UpdateLayerHatches();
			}
		}

		/// <summary>
		/// These initializers run before the constructor body. InitFields writes into
		/// Source.BasicSettings, Source.Presentation and the matching Destination holders through
		/// out arguments, so those holder objects must already exist or the writes would fail with
		/// a null reference.
		/// </summary>
		public SourceFields Source = new SourceFields();
		public DestinationFields Destination = new DestinationFields();

		public ReferenceViewModel() {
			InitFields();
		}

		/// <summary>
		/// The call order matters: GetValues fills the fields before the dialog opens, so the user
		/// starts from the stored settings rather than from empty fields.
		/// </summary>
		public static DialogResult ShowDialog() {
			var viewModel = new ReferenceViewModel();
			var mapper = new ReferenceViewValueMapper(viewModel);
			mapper.GetValues();
			var result = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, viewModel, ReferenceViewStrings.Capture, "ReferenceViewDialog");
			// PutValues runs unless the dialog was cancelled. The stored settings are written
			// back from the field values only then.
			if (result != DialogResult.Cancel) {
				mapper.PutValues();
			}
			return result;
		}

		/// <summary>
		/// This is an enable chain. LayerHatchesAssign is enabled only when ApplyHatches is true.
		/// LayerHatchLines is enabled only when LayerHatchesAssign is both enabled and checked. For
		/// example, with ApplyHatches true and LayerHatchesAssign false, the assign box stays
		/// usable but the layer field is disabled. With ApplyHatches false, both are disabled,
		/// whatever LayerHatchesAssign holds. Only Enabled is changed; the checked values are kept.
		/// </summary>
		private void UpdateLayerHatches() {
			Destination.Presentation.LayerHatchesAssign.Enabled = Destination.Presentation.ApplyHatches.Value;
			if (!Destination.Presentation.LayerHatchesAssign.Enabled || !Destination.Presentation.LayerHatchesAssign.Value) {
				Destination.Presentation.LayerHatchLines.Enabled = false;
			} else {
				Destination.Presentation.LayerHatchLines.Enabled = true;
			}
		}

		/// <summary>
		/// Each field call sits after the RootCategory and SubCategory calls it is listed under.
		/// Every out argument stores the created field in the holder that UpdateModel and the value
		/// mapper later read.
		/// </summary>
		private void InitFields() {
			var builder = new StrakonPropertiesModelBuilder(this);
			builder.RootCategory(ReferenceViewStrings.Source, ReferenceViewStrings.Source);
			builder.SubCategory(ReferenceViewStrings.BasicSettings, ReferenceViewStrings.SrcBasicSettingsHelp);
			builder.BoolField(out Source.BasicSettings.NoteTextVisible, ReferenceViewStrings.NoteTextVisible, ReferenceViewStrings.NoteTextVisibleHelp);
			builder.SubCategory(ReferenceViewStrings.Presentation, ReferenceViewStrings.SrcPresentationHelp);
			builder.BoolField(out Source.Presentation.BorderVisible, ReferenceViewStrings.BorderVisible, ReferenceViewStrings.BorderVisibleHelpSource);
			builder.BoolField(out Source.Presentation.BorderPlottable, ReferenceViewStrings.BorderPlottable, ReferenceViewStrings.BorderPlottableHelpSource);
			builder.StrakonPenField(out Source.Presentation.Pen, ReferenceViewStrings.Pen, ReferenceViewStrings.PenHelpLineSource);
			builder.StrakonLineTypeField(out Source.Presentation.LineType, ReferenceViewStrings.LineType, ReferenceViewStrings.LineTypeHelpSource);
			builder.SubCategory(ReferenceViewStrings.Text, ReferenceViewStrings.TextHelpSource);
			// Builds the font, pen and font-size fields in one call and stores them in
			// Source.Text, with the size in centimeters.
			builder.StrakonTextPenSet(
				out Source.Text,
				ReferenceViewStrings.Font,
				ReferenceViewStrings.FontHelpSource,
				ReferenceViewStrings.Pen,
				ReferenceViewStrings.PenHelpTextSource,
				ReferenceViewStrings.FontSize,
				ReferenceViewStrings.FontSizeHelpSource,
				Fensarex.Util.Unit.Centimeter);
			builder.RootCategory(ReferenceViewStrings.Destination, ReferenceViewStrings.Destination);
			builder.SubCategory(ReferenceViewStrings.BasicSettings, ReferenceViewStrings.DstBasicSettingsHelp);
			// The options come from GetUpdateOptions, and UpdateModel compares the chosen value
			// against 2.
			builder.ListField(out Destination.BasicSettings.Update, ReferenceViewStrings.Update, ReferenceViewStrings.UpdateHelp, GetUpdateOptions());
			builder.BoolField(out Destination.BasicSettings.CheckSourceLayer, ReferenceViewStrings.CheckSourceLayer, ReferenceViewStrings.CheckSourceLayerHelp);
			builder.BoolField(out Destination.BasicSettings.DisplayListAutomatically, ReferenceViewStrings.DisplayListAutomatically, ReferenceViewStrings.DisplayListAutomaticallyHelp);
			builder.SubCategory(ReferenceViewStrings.Presentation, ReferenceViewStrings.DstPresentationHelp);
			builder.BoolField(out Destination.Presentation.BorderVisible, ReferenceViewStrings.BorderVisible, ReferenceViewStrings.BorderVisibleHelpDestination);
			builder.BoolField(out Destination.Presentation.BorderPlottable, ReferenceViewStrings.BorderPlottable, ReferenceViewStrings.BorderPlottableHelpDestination);
			builder.StrakonPenField(out Destination.Presentation.Pen, ReferenceViewStrings.Pen, ReferenceViewStrings.PenHelpLineDestination);
			builder.StrakonLineTypeField(out Destination.Presentation.LineType, ReferenceViewStrings.LineType, ReferenceViewStrings.LineTypeHelpDestination);
			// Factor has no unit or range here, only three decimal places.
			builder.NumberField(out Destination.Presentation.Factor, ReferenceViewStrings.Factor, ReferenceViewStrings.FactorHelp).WithDecimalPlaces(3);
			// Angle is limited to 0–360 degrees and shown with one decimal place.
			builder.NumberField(out Destination.Presentation.Angle, ReferenceViewStrings.Angle, ReferenceViewStrings.AngleHelp).WithUnit(Fensarex.Util.Unit.Degree).WithRange(0, 360).WithDecimalPlaces(1);
			builder.BoolField(out Destination.Presentation.ApplyHatches, ReferenceViewStrings.ApplyHatches, ReferenceViewStrings.ApplyHatchesHelp);
			builder.BoolField(out Destination.Presentation.LayerHatchesAssign, ReferenceViewStrings.LayerHatchesAssign, ReferenceViewStrings.LayerHatchesAssignHelp);
			builder.StrakonLayerField(out Destination.Presentation.LayerHatchLines, ReferenceViewStrings.LayerHatchLines, ReferenceViewStrings.LayerHatchLinesHelp);
			builder.SubCategory(ReferenceViewStrings.Text, ReferenceViewStrings.TextHelpDestination);
			builder.StrakonTextPenSet(
				out Destination.Text,
				ReferenceViewStrings.Font,
				ReferenceViewStrings.FontHelpDestination,
				ReferenceViewStrings.Pen,
				ReferenceViewStrings.PenHelpTextDestination,
				ReferenceViewStrings.FontSize,
				ReferenceViewStrings.FontSizeHelpDestination,
				Fensarex.Util.Unit.Centimeter);
		}

		/// <summary>
		/// Each entry pairs a label with the integer that is stored: 0, 1 or 2. No image is given
		/// for any entry.
		/// </summary>
		private static ListFieldOptions<int> GetUpdateOptions() {
			return new ListFieldOptions<int>() {
				{ ReferenceViewStrings.Automatically, null, 0 },
				{ ReferenceViewStrings.Manual, null, 1 },
				{ ReferenceViewStrings.AutomaticallyWithoutPresentation, null, 2 },
			};
		}

		public class SourceFields {
			public class BasicSettingsFields {
				public BoolField NoteTextVisible;
			}
			public class PresentationFields {
				public BoolField BorderVisible;
				public BoolField BorderPlottable;
				public StrakonPenField Pen;
				public StrakonLineTypeField LineType;
			}
			public BasicSettingsFields BasicSettings = new BasicSettingsFields();
			public PresentationFields Presentation = new PresentationFields();
			public StrakonTextPenSet Text;
		}

		public class DestinationFields {
			public class BasicSettingsFields {
				public ListField<int> Update;	//0: Automatically 1: Manual 2: Automatically without presentation
				public BoolField CheckSourceLayer;
				public BoolField DisplayListAutomatically;
			}

			public class PresentationFields {
				public BoolField BorderVisible;
				public BoolField BorderPlottable;
				public StrakonPenField Pen;
				public StrakonLineTypeField LineType;
				public NumberField Factor;
				public NumberField Angle;
				public BoolField ApplyHatches;
				public BoolField LayerHatchesAssign;
				public StrakonLayerField LayerHatchLines;
			}

			public BasicSettingsFields BasicSettings = new BasicSettingsFields();
			public PresentationFields Presentation = new PresentationFields();
			public StrakonTextPenSet Text;
		}
	}

	/// <summary>
	/// Binds each model field to a stored setting and a converter. The model is taken in the
	/// constructor, so every mapping refers to that one model instance.
	/// </summary>
	public class ReferenceViewValueMapper : StrakonValueMapper {
		private readonly ReferenceViewModel _model;

		public ReferenceViewValueMapper(ReferenceViewModel model) {
			_model = model;	
		}

		/// <summary>
		/// Yields 23 mappings, one for each field InitFields creates. Most use the PLTKOM group,
		/// and the destination pen, line type and text keys repeat the source keys with a _Z
		/// suffix. BoolTo10 is used for check boxes. IntNumber is used for pens, line types, fonts,
		/// layers and the Update list. Number is used for text heights, Factor and Angle.
		/// </summary>
		protected override IEnumerable<IValueMapping> GetMappings() {
			yield return Mapping(_model.Source.BasicSettings.NoteTextVisible, StrasysVor("L____VAL", "Tip_Referenzsichten_speichern", "1"), BoolTo10);
			yield return Mapping(_model.Source.Presentation.BorderVisible, SdbpodDat("PLTKOM", "Q_SICHTBAR"), BoolTo10);
			yield return Mapping(_model.Source.Presentation.BorderPlottable, SdbpodDat("PLTKOM", "Q_PLOTTEN"), BoolTo10);
			yield return Mapping(_model.Source.Presentation.Pen, SdbpodDat("PLTKOM", "LIN_STI"), IntNumber);
			yield return Mapping(_model.Source.Presentation.LineType, SdbpodDat("PLTKOM", "LIN_TYP"), IntNumber);
			yield return Mapping(_model.Source.Text.Font, SdbpodDat("PLTKOM", "TEXT_TYP"), IntNumber);
			yield return Mapping(_model.Source.Text.Pen, SdbpodDat("PLTKOM", "TEXT_STI"), IntNumber);
			yield return Mapping(_model.Source.Text.Height, SdbpodDat("PLTKOM", "TEXT_HOE"), Number);
			yield return Mapping(_model.Destination.BasicSettings.CheckSourceLayer, SdbpodDat("PLTKOM", "EBENEN_UEBERNEHMEN"), BoolTo10);
			// Unlike the other destination fields, this one is stored through StrasysVor, like
			// NoteTextVisible above.
			yield return Mapping(_model.Destination.BasicSettings.DisplayListAutomatically, StrasysVor("L____VAL", "Referenzsichtendialog_anzeigen", "1"), BoolTo10);
			yield return Mapping(_model.Destination.BasicSettings.Update, SdbpodDat("PLTKOM", "UPDATE"), IntNumber);
			yield return Mapping(_model.Destination.Presentation.BorderVisible, SdbpodDat("PLTKOM", "Z_SICHTBAR"), BoolTo10);
			yield return Mapping(_model.Destination.Presentation.BorderPlottable, SdbpodDat("PLTKOM", "Z_PLOTTEN"), BoolTo10);
			yield return Mapping(_model.Destination.Presentation.Pen, SdbpodDat("PLTKOM", "LIN_STI_Z"), IntNumber);
			yield return Mapping(_model.Destination.Presentation.LineType, SdbpodDat("PLTKOM", "LIN_TYP_Z"), IntNumber);
			yield return Mapping(_model.Destination.Presentation.Factor, SdbpodDat("PLTKOM", "FAKTOR"), Number);
			yield return Mapping(_model.Destination.Presentation.Angle, SdbpodDat("PLTKOM", "WINKEL"), Number);
			yield return Mapping(_model.Destination.Presentation.ApplyHatches, SdbpodDat("PLTKOM", "SCHRAFFUR_EIN"), BoolTo10);
			yield return Mapping(_model.Destination.Presentation.LayerHatchesAssign, SdbpodDat("PLTKOM", "SCHRAFFUR_EBENE_ZUORDNEN"), BoolTo10);
			yield return Mapping(_model.Destination.Presentation.LayerHatchLines, SdbpodDat("PLTKOM", "SCHRAFFUR_EBENE"), IntNumber);
			yield return Mapping(_model.Destination.Text.Font, SdbpodDat("PLTKOM", "TEXT_TYP_Z"), IntNumber);
			yield return Mapping(_model.Destination.Text.Pen, SdbpodDat("PLTKOM", "TEXT_STI_Z"), IntNumber);
			yield return Mapping(_model.Destination.Text.Height, SdbpodDat("PLTKOM", "TEXT_HOE_Z"), Number);
		}
	}
}
