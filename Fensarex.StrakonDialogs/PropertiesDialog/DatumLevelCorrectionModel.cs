/*
 * Builds a properties dialog for datum level settings, whose fields, enabled states and data path
 * depend on the Mode fixed at construction. The constructor stores the mode, lets InitFields
 * create the field groups in category order through a builder, and then sets up the right-hand
 * action group. ShowDialog is the entry point. In Input and InputWithReferenceLevels it loads and
 * saves values through DatumLevelSettingsValueMapper. In any other mode it copies a caller's
 * DatumLevelData into the fields with SetFieldValues and back with GetFieldValues after OK.
 * UpdateModel ties the enabled state of dependent fields to their leading fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.StrakonDialogs.TableSelect;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Fensarex.Util;
using Fensarex.StrakonInterfaces;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	/// <summary>
	/// Model für den Dialog zum Setzen der Höhenkotenparameter.
	/// </summary>
	public class DatumLevelCorrectionModel : StrakonPropertiesModel
	{
		#region own types

		/// <summary>
		/// Bedienungsmodus für den Dialog.
		/// </summary>
		public enum Mode
		{
			/// <summary>
			/// Im Modus Eingabe können alle Felder editiert werden.
			/// </summary>
			Input = 1,
			/// <summary>
			/// 1. Im Modus Selektion sind nur die bereits zugewiesenen Felder aktiviert. Alle anderen sind deaktiviert.
			/// 2. In der Korrektur sind alle unteren Felder aktiviert; Listen und Favoriten.
			/// </summary>
			Selection = 2,
			/// <summary>
			/// Im Modus Korrektur sind alle Felder editierbar, die Infofelder werden zusätzlich belegt.
			/// </summary>
			Correction = 3,
			/// <summary>
			/// Im Modus Anzeige sind nur die Infofelder aktiviert - alles Andere deaktiviert.
			/// </summary>
			Show = 4,
			/// <summary>
			/// Im Modus Korrekturen sind alle Felder aktiver.
			/// </summary>
			GlobalCorrection = 5,
			LayerSelection = 6,
			/// <summary>
			/// Wie Eingabe, aber mit den Feldern der Höhenkoten.
			/// </summary>
			InputWithReferenceLevels = 7
		}
		#endregion

		#region fields

		/// <summary>
		/// Read by the constructor, the Init methods, UpdateModel, SetFieldValues and
		/// GetFieldValues. Which fields exist differs per mode, so code that reads a field must
		/// test the same mode condition that created it.
		/// </summary>
		private Mode _mode;
		#endregion

		#region fields

		/// <summary>
		/// The group classes are plain holders that the builder fills through out parameters. A
		/// member stays null when its mode skips it; for example, Layer is never created in Input
		/// mode.
		/// </summary>
		private RepresentationFields Representation = new RepresentationFields();
		public class RepresentationFields
		{
			public StrakonLayerField Layer;
			public DatumLevelTypeField Type;
			public ListField<int> Triangle;
			public StrakonPenField TrianglePen;
			public StrakonPenField LinePen;
		}
		private UnitsFields Units = new UnitsFields();
		public class UnitsFields
		{
			public DimensionUnitField Unit;
			public BoolField WriteUnitOnDimensionText;
			public DecimalPlacesField DecimalPlaces;
		}
		/// <summary>
		/// Created only in Input and InputWithReferenceLevels, the two modes whose values go
		/// through the value mapper.
		/// </summary>
		private ReferenceDatumLevelsFields ReferenceDatumLevels = new ReferenceDatumLevelsFields();
		public class ReferenceDatumLevelsFields
		{
			public NumberField Reference1;
			public BoolField UseReference2;
			public NumberField Reference2;
		}
		/// <summary>
		/// DecimalSeparator and the three Inquiry flags exist only in the Input modes. TextFront,
		/// TextCenter and TextBack are skipped in LayerSelection.
		/// </summary>
		private TextsFields Texts = new TextsFields();
		public class TextsFields
		{
			public ListField<int> DecimalSeparator;
			public BoolField Overlain;
			public StrakonTextPenSet TextPenSet;
			public ListField<int> TextPosition;
			public TextField TextFront;
			public BoolField InquiryTextFront;
			public TextField TextCenter;
			public BoolField InquiryTextCenter;
			public TextField TextBack;
			public BoolField InquiryTextBack;
		}
		/// <summary>
		/// Created only in Correction and Show mode, and always read-only.
		/// </summary>
		private InfoFields Info = new InfoFields();
		public class InfoFields
		{
			public NumberField Number;
			public NumberField Angle;
			public NumberField ReferenceLevel1;
			public NumberField ReferenceLevel2;
		}
		#endregion

		#region c'tor

		public DatumLevelCorrectionModel(Mode mode, string layerSetName)
		{
			// The mode must be stored before the field setup because both later calls read it.
			// InitializeRootActionGroups does nothing while _mode still holds its default 0, which
			// no Mode member uses.
			_mode = mode;
			InitFields(layerSetName);
			InitializeRootActionGroups();
		}
		#endregion

		#region PropertiesModel overrides

		protected override void InitializeRootActionGroups()
		{
			if (_mode == 0)
				return;

			// Clears the first group and binds the second to GetOtherDatumLevelData, so that
			// action refills the fields from another datum level. Each branch of the mode test
			// picks the Search group type.
			RootActionsGroup1 = null;
			PropertiesModel.RightGroupType groupType;
			if (_mode == Mode.Selection || _mode == Mode.GlobalCorrection || _mode == Mode.LayerSelection)
				groupType = PropertiesModel.RightGroupType.Search;
			else if (_mode != Mode.Show)
				groupType = PropertiesModel.RightGroupType.Search;
			else
				groupType = PropertiesModel.RightGroupType.Search;
			RootActionsGroup2 = StandardRightGroup(groupType, GetOtherDatumLevelData);
		}
		#endregion

		#region fields

		private void InitFields(string layerSetName)
		{
			var builder = new StrakonPropertiesModelBuilder(this);

			// canBeDisabledManually is true only in Selection, GlobalCorrection and
			// LayerSelection, and enabled is false only in Show. For example, Correction gives
			// false and true and builds the Representation, Units, Texts and Info categories, in
			// that order.
			bool canBeDisabledManually = _mode == Mode.Selection || _mode == Mode.GlobalCorrection || _mode == Mode.LayerSelection;
			bool enabled = _mode != Mode.Show;
			InitRepresentationFields(builder, canBeDisabledManually, enabled, layerSetName);
			InitUnitsFields(builder, canBeDisabledManually, enabled);
			if (_mode == Mode.Input || _mode == Mode.InputWithReferenceLevels)
				InitReferenceDatumLevelsFields(builder);
			InitTextsFields(builder, canBeDisabledManually, enabled);
			if (_mode == Mode.Correction || _mode == Mode.Show)
				InitInfoFields(builder);
		}

		private void InitRepresentationFields(StrakonPropertiesModelBuilder builder, bool canBeDisabledManually, bool enabled, string layerSetName)
		{
			PropertiesCategory rootCategory;
			// The root category is kept in a local because DatumLevelTypeField is constructed
			// directly on it rather than through the builder.
			builder.RootCategory(out rootCategory, DatumLevelCorrectionStrings.Representation, null);
			if (_mode != Mode.Input)
			{
				// Only Selection and GlobalCorrection let the layer be disabled manually, so in
				// LayerSelection the layer field always stays active.
				builder.StrakonLayerField(out Representation.Layer, DatumLevelCorrectionStrings.Layer, DatumLevelCorrectionStrings.LayerHelp).
				                        WithEnabled(enabled).
				                        WithCanBeDisabledManually(_mode == Mode.Selection || _mode == Mode.GlobalCorrection);
				// The layer list is limited to the named set only in LayerSelection with a
				// non-empty name. ShowDialog's default "" leaves the list unrestricted.
				if (_mode == Mode.LayerSelection && layerSetName != string.Empty)
					Representation.Layer.WithLayerListForSet(layerSetName);
			}
			// Because this field is not built by the builder, its options are set by separate
			// calls instead of a fluent chain.
			Representation.Type = new DatumLevelTypeField(rootCategory, DatumLevelCorrectionStrings.Type, DatumLevelCorrectionStrings.TypeHelp);
			Representation.Type.WithCanBeDisabledManually(canBeDisabledManually);
			Representation.Type.WithEnabled(enabled);
			// Triangle gets indentation instead of a manual-disable option, because UpdateModel
			// copies Type's enabled state onto it. WriteUnitOnDimensionText, TextCenter and
			// TextBack follow the same pattern with Unit and TextFront.
			builder.ListField(out Representation.Triangle, DatumLevelCorrectionStrings.TriangleRepresentation, DatumLevelCorrectionStrings.TriangleRepresentationHelp, GetTriangleRepresentations()).
			        WithEnabled(enabled).
					WithIndentation(canBeDisabledManually);
			builder.StrakonPenField(out Representation.TrianglePen, DatumLevelCorrectionStrings.TrianglePen, DatumLevelCorrectionStrings.TrianglePenHelp).
					WithEnabled(enabled).
			        WithCanBeDisabledManually(canBeDisabledManually);
			builder.StrakonPenField(out Representation.LinePen, DatumLevelCorrectionStrings.LinePen, DatumLevelCorrectionStrings.LinePenHelp).
					WithEnabled(enabled).
			        WithCanBeDisabledManually(canBeDisabledManually);
		}

		private void InitUnitsFields(StrakonPropertiesModelBuilder builder, bool canBeDisabledManually, bool enabled)
		{
			builder.RootCategory(DatumLevelCorrectionStrings.Units, null);
			builder.DimensionUnitField(out Units.Unit, DatumLevelCorrectionStrings.Unit, DatumLevelCorrectionStrings.UnitHelp).
					WithEnabled(enabled).
			        WithCanBeDisabledManually(canBeDisabledManually);
			builder.BoolField(out Units.WriteUnitOnDimensionText, DatumLevelCorrectionStrings.WriteUnitOnDimensionText, DatumLevelCorrectionStrings.WriteUnitOnDimensionTextHelp).
					WithEnabled(enabled).
					WithIndentation(canBeDisabledManually);
			builder.DecimalPlacesField(out Units.DecimalPlaces, DatumLevelCorrectionStrings.DecimalPlaces, DatumLevelCorrectionStrings.DecimalPlacesHelp, false).
					WithEnabled(enabled).
			        WithCanBeDisabledManually(canBeDisabledManually);
		}

		private void InitReferenceDatumLevelsFields(StrakonPropertiesModelBuilder builder)
		{
			// The reference levels are stored in centimetres but shown in the standard length
			// unit, with as many decimals as that unit needs to express millimetre precision.
			var standardLengthUnit = StrakonUnit.GetStandardLengthUnit();
			int decimalPlaces = standardLengthUnit.GetDecimalPlacesForPrecisionOf(Unit.Millimeter);
			// True in Input and false in InputWithReferenceLevels, so the second mode shows the
			// reference levels read-only.
			bool enabled = _mode == Mode.Input;
			builder.RootCategory(DatumLevelCorrectionStrings.ReferenceDatumLevels, null);
			builder.NumberField(out ReferenceDatumLevels.Reference1, DatumLevelCorrectionStrings.ReferenceDatumLevel1, DatumLevelCorrectionStrings.ReferenceDatumLevel1Help).
			        WithUnit(Unit.Centimeter).
			        WithDisplayedUnit(standardLengthUnit).
			        WithDecimalPlaces(decimalPlaces).
			        WithEnabled(enabled);
			// UseReference2 gets no enabled setting, so it stays editable in both Input modes.
			builder.BoolField(out ReferenceDatumLevels.UseReference2, DatumLevelCorrectionStrings.UseReferenceDatumLevel2, DatumLevelCorrectionStrings.UseReferenceDatumLevel2Help);
			builder.NumberField(out ReferenceDatumLevels.Reference2, DatumLevelCorrectionStrings.ReferenceDatumLevel2, DatumLevelCorrectionStrings.ReferenceDatumLevel2Help).
			        WithUnit(Unit.Centimeter).
			        WithDisplayedUnit(standardLengthUnit).
			        WithDecimalPlaces(decimalPlaces).
			        WithEnabled(enabled);
		}

		private void InitTextsFields(StrakonPropertiesModelBuilder builder, bool canBeDisabledManually, bool enabled)
		{
			builder.RootCategory(DatumLevelCorrectionStrings.Texts, null);
			if (_mode == Mode.Input || _mode == Mode.InputWithReferenceLevels)
			{
				// Only the Input modes show the separator. Its option values 0 and 1 are written
				// to the KOMMA key as integers.
				builder.ListField(out Texts.DecimalSeparator , DatumLevelCorrectionStrings.DecimalSeparator, DatumLevelCorrectionStrings.DecimalSeparatorHelp, GetDecimalSeparators());
			}
			builder.BoolField(out Texts.Overlain, DatumLevelCorrectionStrings.Overlain, DatumLevelCorrectionStrings.OverlainHelp).
			        WithEnabled(enabled).
			        WithCanBeDisabledManually(canBeDisabledManually);
			builder.SubCategory(DatumLevelCorrectionStrings.DatumLevelText, null);
			builder.StrakonTextPenSet(out Texts.TextPenSet, DatumLevelCorrectionStrings.Font, DatumLevelCorrectionStrings.FontHelp, DatumLevelCorrectionStrings.Pen, DatumLevelCorrectionStrings.PenHelp, DatumLevelCorrectionStrings.Height, DatumLevelCorrectionStrings.HeightHelp, Unit.Centimeter);
			// Both setters take font, pen and height in that order, matching the three data flags
			// SetFieldValues passes in.
			Texts.TextPenSet.SetCanBeDisabledManually(canBeDisabledManually, canBeDisabledManually, canBeDisabledManually);
			Texts.TextPenSet.SetEnabled(enabled, enabled, enabled);
			builder.ListField(out Texts.TextPosition, DatumLevelCorrectionStrings.TextPosition, DatumLevelCorrectionStrings.TextPositionHelp, GetTextPositions()).
			        WithEnabled(enabled).
			        WithCanBeDisabledManually(canBeDisabledManually);
			// LayerSelection omits the additional texts, and UpdateModel, SetFieldValues and
			// GetFieldValues skip the same fields under the same condition.
			if (_mode != Mode.LayerSelection)
			{
				builder.SubCategory(DatumLevelCorrectionStrings.AdditionalTexts, null);
				builder.TextField(out Texts.TextFront, DatumLevelCorrectionStrings.TextFront, DatumLevelCorrectionStrings.TextFrontHelp).
						WithEnabled(enabled).
						WithCanBeDisabledManually(canBeDisabledManually);
				// These inquiry flags exist only in the Input modes and are read and written
				// solely through the value mapper's ABFRAGE mappings.
				if (_mode == Mode.Input || _mode == Mode.InputWithReferenceLevels)
					builder.BoolField(out Texts.InquiryTextFront, DatumLevelCorrectionStrings.InquiryTextFront, DatumLevelCorrectionStrings.InquiryTextFrontHelp);
				builder.TextField(out Texts.TextCenter, DatumLevelCorrectionStrings.TextCenter, DatumLevelCorrectionStrings.TextCenterHelp).
						WithEnabled(enabled).
						WithIndentation(canBeDisabledManually);
				if (_mode == Mode.Input || _mode == Mode.InputWithReferenceLevels)
					builder.BoolField(out Texts.InquiryTextCenter, DatumLevelCorrectionStrings.InquiryTextCenter, DatumLevelCorrectionStrings.InquiryTextCenterHelp);
				builder.TextField(out Texts.TextBack, DatumLevelCorrectionStrings.TextBack, DatumLevelCorrectionStrings.TextBackHelp).
						WithEnabled(enabled).
						WithIndentation(canBeDisabledManually);
				if (_mode == Mode.Input || _mode == Mode.InputWithReferenceLevels)
					builder.BoolField(out Texts.InquiryTextBack, DatumLevelCorrectionStrings.InquiryTextBack, DatumLevelCorrectionStrings.InquiryTextBackHelp);
			}
		}

		private void InitInfoFields(StrakonPropertiesModelBuilder builder)
		{
			// All four info fields are display-only. SetFieldValues fills them only in Correction
			// or Show, and only when setInfoFields is true.
			builder.RootCategory(DatumLevelCorrectionStrings.DatumLevelInfo, null);
			builder.NumberField(out Info.Number, DatumLevelCorrectionStrings.DatumLevelNumber).
			        WithEnabled(false);
			builder.NumberField(out Info.Angle, DatumLevelCorrectionStrings.Angle).
			        WithUnit(Unit.Degree).
			        WithEnabled(false);
			builder.NumberField(out Info.ReferenceLevel1, DatumLevelCorrectionStrings.ReferenceLevel1).
			        WithDecimalPlaces(3).
			        WithEnabled(false);
			builder.NumberField(out Info.ReferenceLevel2, DatumLevelCorrectionStrings.ReferenceLevel2).
			        WithDecimalPlaces(3).
			        WithEnabled(false);
		}

		/// <summary>
		/// Option value 0 is listed first and 1 second. The selected int is stored under the LEER
		/// key.
		/// </summary>
		private ListFieldOptions<int> GetTriangleRepresentations()
		{
			return new ListFieldOptions<int>
			{
				{DatumLevelCorrectionStrings.Empty, null, 0 },
				{DatumLevelCorrectionStrings.Filled, null, 1}
			};
		}
		private ListFieldOptions<int> GetTextPositions()
		{
			// Positions use 1 and 2 with no 0 entry, so a stored 0 matches neither option.
			return new ListFieldOptions<int>
			{
				{DatumLevelCorrectionStrings.Up, null, 1},
				{DatumLevelCorrectionStrings.Down, null, 2}
			};
		}

		private ListFieldOptions<int> GetDecimalSeparators()
		{
			return new ListFieldOptions<int>
			{
				{DatumLevelCorrectionStrings.Comma, null, 0},
				{DatumLevelCorrectionStrings.Point, null, 1}
			};
		}
		#endregion

		#region PropertiesModel overrides

		public override void UpdateModel(PropertiesUpdateReason updateReason)
		{
			// The base update runs first, then the dependent fields take over their leading
			// field's enabled state. For example, when a user disables Type in Selection mode,
			// Triangle is disabled too. DatumLevelData has no flag of its own for Triangle,
			// WriteUnitOnDimensionText, TextCenter or TextBack, so their state is carried only by
			// the leading field.
			base.UpdateModel(updateReason);
			Representation.Triangle.Enabled = Representation.Type.Enabled;
			Units.WriteUnitOnDimensionText.Enabled = Units.Unit.Enabled;
			if (_mode != Mode.LayerSelection)
			{
				Texts.TextCenter.Enabled = Texts.TextFront.Enabled;
				Texts.TextBack.Enabled = Texts.TextFront.Enabled;
			}
		}
		#endregion

		#region other methods

		/// <summary>
		/// Belegen der Felder mit Werten aus dem Modell.
		/// </summary>
		public void SetFieldValues(DatumLevelData data, bool setInfoFields = true)
		{
			// Layer exists in every mode except Input, so this guard mirrors
			// InitRepresentationFields.
			if (_mode != Mode.Input)
				Representation.Layer.Value = data.Layer;
			Representation.Type.Value = data.Type;
			Representation.Triangle.Value = data.Triangle;
			Representation.TrianglePen.Value = data.TrianglePen;
			Representation.LinePen.Value = data.LinePen;
			Units.Unit.Value = data.Unit;
			Units.WriteUnitOnDimensionText.Value = data.WriteUnitOnDimensionText;
			Units.DecimalPlaces.Value = data.DecimalPlaces;
			Texts.Overlain.Value = data.Overlain;
			Texts.TextPenSet.Font.Value = data.TextFont;
			Texts.TextPenSet.Pen.Value = data.TextPen;
			Texts.TextPenSet.Height.Value = data.TextHeight;
			Texts.TextPosition.Value = data.TextPosition;
			if (_mode != Mode.LayerSelection)
			{
				Texts.TextFront.Value = data.AdditionalTextFront;
				Texts.TextCenter.Value = data.AdditionalTextCenter;
				Texts.TextBack.Value = data.AdditionalTextBack;
				// TextBack is shown or hidden by the data's UseReferenceLevel2 flag rather than by
				// the mode.
				Texts.TextBack.Visible = data.UseReferenceLevel2;
			}
			// GetOtherDatumLevelData passes false here, so taking over another datum level's
			// settings keeps the current object's number, angle and levels.
			if ((_mode == Mode.Correction || _mode == Mode.Show) && setInfoFields)
			{
				Info.Number.Value = data.Number;
				Info.Angle.Value = data.Angle;
				Info.ReferenceLevel1.Value = data.ReferenceLevel1;
				Info.ReferenceLevel2.Value = data.ReferenceLevel2;
			}
			// In the search modes the data's enable flags override the enabled state set at
			// construction. The next UpdateModel then spreads them to the dependent fields.
			if (_mode == Mode.Selection || _mode == Mode.GlobalCorrection || _mode == Mode.LayerSelection)
			{
				if (_mode != Mode.LayerSelection)
					Representation.Layer.Enabled = data.EnableLayer;
				Representation.Type.Enabled = data.EnableType;
				Representation.TrianglePen.Enabled = data.EnableTrianglePen;
				Representation.LinePen.Enabled = data.EnableLinePen;
				Units.Unit.Enabled = data.EnableUnit;
				Units.DecimalPlaces.Enabled = data.EnableDecimalPlaces;
				Texts.Overlain.Enabled = data.EnableOverlain;
				Texts.TextPenSet.SetEnabled(data.EnableTextFont, data.EnableTextPen, data.EnableTextHeight);
				Texts.TextPosition.Enabled = data.EnableTextPosition;
				if (_mode != Mode.LayerSelection)
					Texts.TextFront.Enabled = data.EnableAdditionalTextFront;
			}
		}
		/// <summary>
		/// Belegen der Felder in der Parameterstruktur.
		/// </summary>
		public void GetFieldValues(DatumLevelData data)
		{
			// Show mode writes nothing, so the caller's data stays unchanged and
			// GetDatumLevelValues returns a fresh default object.
			if (_mode == Mode.Show)
				return;

			if (_mode != Mode.Input)
				data.Layer = Representation.Layer.Value;
			data.Type = Representation.Type.Value;
			data.Triangle = Representation.Triangle.Value;
			data.TrianglePen = Representation.TrianglePen.Value;
			data.LinePen = Representation.LinePen.Value;
			data.Unit = Units.Unit.Value;
			data.WriteUnitOnDimensionText = Units.WriteUnitOnDimensionText.Value;
			data.DecimalPlaces = Units.DecimalPlaces.Value;
			data.Overlain = Texts.Overlain.Value;
			data.TextFont = Texts.TextPenSet.Font.Value;
			data.TextPen = Texts.TextPenSet.Pen.Value;
			data.TextHeight = Texts.TextPenSet.Height.Value;
			data.TextPosition = Texts.TextPosition.Value;
			if (_mode != Mode.LayerSelection)
			{
				data.AdditionalTextFront = Texts.TextFront.Value;
				data.AdditionalTextCenter = Texts.TextCenter.Value;
				data.AdditionalTextBack = Texts.TextBack.Value;
			}

			// Enable flags are written back only in the modes that offer manual disabling. For
			// other modes the data's flags keep whatever they held.
			if (_mode == Mode.Selection || _mode == Mode.GlobalCorrection || _mode == Mode.LayerSelection)
			{
				if (_mode != Mode.LayerSelection)
					data.EnableLayer = Representation.Layer.Enabled;
				data.EnableType = Representation.Type.Enabled;
				data.EnableTrianglePen = Representation.TrianglePen.Enabled;
				data.EnableLinePen = Representation.LinePen.Enabled;
				data.EnableUnit = Units.Unit.Enabled;
				data.EnableDecimalPlaces = Units.DecimalPlaces.Enabled;
				data.EnableOverlain = Texts.Overlain.Enabled;
				data.EnableTextFont = Texts.TextPenSet.Font.Enabled;
				data.EnableTextPen = Texts.TextPenSet.Pen.Enabled;
				data.EnableTextHeight = Texts.TextPenSet.Height.Enabled;
				data.EnableTextPosition = Texts.TextPosition.Enabled;
				if (_mode != Mode.LayerSelection)
					data.EnableAdditionalTextFront = Texts.TextFront.Enabled;
			}
		}

		/// <summary>
		/// Abrufen der externen Höhenkotenparameter
		/// </summary>
		public void GetOtherDatumLevelData()
		{
			// The current field values are placed in the data first, so the ref call starts from
			// them. The fields are refilled only when that call reports success. In Show mode the
			// data starts out default, because GetFieldValues returns early.
			DatumLevelData data = new DatumLevelData();
			GetFieldValues(data);
			// The lookup runs inside the SwitchToStrakonInput scope, which is disposed as soon as
			// the call returns.
			using (new SwitchToStrakonInput())
			{
				if (Strakon.GetDatumLevelDataWithIdent(ref data))
				{
					SetFieldValues(data, false);
				}
			}
		}

		public class DatumLevelSettingsValueMapper : StrakonValueMapper
		{
			/// <summary>
			/// Holds the model to reach its private field groups, which the nested class can
			/// access.
			/// </summary>
			private readonly DatumLevelCorrectionModel _model;

			public DatumLevelSettingsValueMapper(DatumLevelCorrectionModel model)
			{
				_model = model;
			}

			public override void PutValues()
			{
				// The unit and the write-unit flag share one stored value through its sign. For
				// example, unit 3 with the flag set is saved as -3. This negates the model's own
				// field, so after PutValues the field holds -3.
				if (_model.Units.WriteUnitOnDimensionText.Value)
					_model.Units.Unit.Value *= -1;
				base.PutValues();
			}

			public override void GetValues()
			{
				base.GetValues();
				// Reading -3 restores unit 3 and sets the flag. A positive value leaves the flag
				// as it was.
				if (_model.Units.Unit.Value < 0)
				{
					_model.Units.WriteUnitOnDimensionText.Value = true;
					_model.Units.Unit.Value *= -1;
				}
			}

			/// <summary>
			/// These mappings include ReferenceDatumLevels, DecimalSeparator and the Inquiry flags,
			/// which exist only in the Input modes. ShowDialog creates the mapper's read and write
			/// calls only in those modes. Layer, WriteUnitOnDimensionText and the info fields have
			/// no key of their own.
			/// </summary>
			protected override IEnumerable<IValueMapping> GetMappings()
			{
				yield return Mapping(_model.Representation.Type, SdbpodDat("HOEHKO", "TYP"), IntNumber);
				yield return Mapping(_model.Representation.Triangle, SdbpodDat("HOEHKO", "LEER"), IntNumber);
				yield return Mapping(_model.Representation.TrianglePen, SdbpodDat("HOEHKO", "D_STI"), IntNumber);
				yield return Mapping(_model.Representation.LinePen, SdbpodDat("HOEHKO", "STI"), IntNumber);
				yield return Mapping(_model.Units.Unit, SdbpodDat("HOEHKO", "DIM"), IntNumber);
				yield return Mapping(_model.Units.DecimalPlaces, SdbpodDat("HOEHKO", "NAKO"), IntNumber);
				yield return Mapping(_model.ReferenceDatumLevels.Reference1, SdbpodDat("HOEHKO", "1BEZKO"), Number);
				yield return Mapping(_model.ReferenceDatumLevels.UseReference2, SdbpodDat("HOEHKO", "ABFRAGEB"), BoolTo10);
				yield return Mapping(_model.ReferenceDatumLevels.Reference2, SdbpodDat("HOEHKO", "2BEZKO"), Number);
				yield return Mapping(_model.Texts.DecimalSeparator, SdbpodDat("HOEHKO", "KOMMA"), IntNumber);
				yield return Mapping(_model.Texts.TextPenSet.Font, SdbpodDat("HOEHKO", "TTYP"), IntNumber);
				yield return Mapping(_model.Texts.TextPenSet.Pen, SdbpodDat("HOEHKO", "TSTI"), IntNumber);
				yield return Mapping(_model.Texts.TextPenSet.Height, SdbpodDat("HOEHKO", "THOE"), Number);
				yield return Mapping(_model.Texts.TextPosition, SdbpodDat("HOEHKO", "TLAG"), IntNumber);
				yield return Mapping(_model.Texts.TextFront, SdbpodDat("HOEHKO", "VORNE"));
				yield return Mapping(_model.Texts.InquiryTextFront, SdbpodDat("HOEHKO", "ABFRAGEV"), BoolTo10);
				yield return Mapping(_model.Texts.TextCenter, SdbpodDat("HOEHKO", "MITTE"));
				yield return Mapping(_model.Texts.InquiryTextCenter, SdbpodDat("HOEHKO", "ABFRAGEM"), BoolTo10);
				yield return Mapping(_model.Texts.TextBack, SdbpodDat("HOEHKO", "HINTEN"));
				yield return Mapping(_model.Texts.InquiryTextBack, SdbpodDat("HOEHKO", "ABFRAGEH"), BoolTo10);
				yield return Mapping(_model.Texts.Overlain, SdbpodDat("HOEHKO", "DECKEND"), BoolTo10);
			}
		}
		#endregion

		#region field types

		public class DatumLevelTypeField : DialogField<int>
		{
			public DatumLevelTypeField(PropertiesCategory category, string label, string help)
				: base(category, label, help)
			{
			}

			public override object GetValueToDisplay()
			{
				// Shows the text from LevelTypesDialog for the stored int rather than the number
				// itself.
				return LevelTypesDialog.GetTriangleTypeString(Value);
			}

			public override void ShowDialog()
			{
				// A property cannot be passed by ref, so the value goes through a local. Whatever
				// the dialog leaves in it becomes the new Value.
				int type = Value;
				Exports.ShowLevelTypesDialog(ref type);
				Value = type;
			}
		}
		#endregion

		internal DatumLevelData GetDatumLevelValues()
		{
			// Returns a new object filled only with the fields the current mode writes back.
			var data = new DatumLevelData();
			GetFieldValues(data);
			return data;
		}
		
		public static bool ShowDialog(Mode mode, DatumLevelData data, string layerSetName = "")
		{
			// In the Input modes the data argument is neither read nor written; values come from
			// and return to the mapper. Every other mode fills the fields from data beforehand and
			// copies them back after OK.
			var model = new DatumLevelCorrectionModel(mode, layerSetName);
			var valueMapper = new DatumLevelSettingsValueMapper(model);
			if (mode == Mode.Input || mode == Mode.InputWithReferenceLevels)
				valueMapper.GetValues();
			else
				model.SetFieldValues(data);
			// Returns true only when the dialog closes with OK, and only then are values saved.
			if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model,
												   new DatumLevelCorrectionPreview(), null, GetTitle(mode), "DatumLevelCorrection") == DialogResult.OK)
			{
				if (mode == Mode.Input || mode == Mode.InputWithReferenceLevels)
				{
					valueMapper.PutValues();
				}
				else
					model.GetFieldValues(data);
				return true;
			}

			return false;
		}

		private static string GetTitle(Mode mode)
		{
			// Both Input modes share one title, and Show uses the info caption. A value outside
			// the listed cases leaves the title empty.
			string title = "";
			switch (mode)
			{
				case Mode.Input:
				case Mode.InputWithReferenceLevels:
					title = DatumLevelCorrectionStrings.DatumLevelSettings;
					break;
				case Mode.Selection:
					title = DatumLevelCorrectionStrings.DatumLevelSelection;
					break;
				case Mode.Correction:
					title = DatumLevelCorrectionStrings.DatumLevelCorrection;
					break;
				case Mode.Show:
					title = DatumLevelCorrectionStrings.DatumLevelInfo;
					break;
				case Mode.GlobalCorrection:
					title = DatumLevelCorrectionStrings.DatumLevelGlobalCorrection;
					break;
				case Mode.LayerSelection:
					title = DatumLevelCorrectionStrings.LayerSelection;
					break;
			}
			return title;
		}
	}
}
