/*
 * Backs a properties dialog for editing radius, diameter and slope dimensions, where the Mode
 * decides which field groups are built and whether they can be edited or switched off by hand.
 * ShowDialog builds the model, loads a RadialDimensionData into the fields with SetFieldValues and
 * shows the dialog with a RadialDimensionPreview. On OK it writes the fields back into the same
 * data object with GetFieldValues. The preview and the Search action read the fields through
 * GetDimensionValues. The "diameter symbol before text" checkbox is stored in the parity of the
 * terminator type, so the load and read-back steps must adjust that value in matching pairs.
 */
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonDialogs.TableSelect;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public class RadialDimensionCorrectionModel : StrakonPropertiesModel
	{
		/// <summary>
		/// Members start at 2, so the default value 0 matches no mode.
		/// </summary>
		public enum Mode
		{
			Selection = 2,
			Correction = 3,
			Show = 4,
			GlobalCorrection = 5,
			LayerSelection = 6
		}

		public class InfoFields
		{
			public TextField DimensionType;

			public NumberField DimensionNumber;

			public TextField Name;
		}

		public class RadialDimensionPreview : Preview
		{
			/// <summary>
			/// Stops Update from running again while a preview is still being built.
			/// </summary>
			private bool _creatingPreview;

			public override void Update(PropertiesModel model, PropertiesField field)
			{
				if (_creatingPreview)
				{
					return;
				}
				RadialDimensionCorrectionModel radialDimensionCorrectionModel = model as RadialDimensionCorrectionModel;
				_creatingPreview = true;
				// Cleared first, so a failed render leaves the preview with no image location.
				base.Location = null;
				string loc = null;
				RadialDimensionData dimensionValues = radialDimensionCorrectionModel.GetDimensionValues();
				switch (radialDimensionCorrectionModel._dimensionType)
				{
				case DimensionsSettingsModel.DimensionType.Radius:
					// Radius and diameter map to the same value here, and slope maps to a
					// different one; the field values themselves are left alone.
					dimensionValues.Parameter.DimensionType = 5;
					break;
				case DimensionsSettingsModel.DimensionType.Diameter:
					dimensionValues.Parameter.DimensionType = 5;
					break;
				case DimensionsSettingsModel.DimensionType.Slope:
					dimensionValues.Parameter.DimensionType = 7;
					break;
				}
				// Passed through a GeneralDimensionData variable because GetDimensionWmf takes its
				// argument by ref.
				GeneralDimensionData generalData = dimensionValues;
				if (Fensarex.StrakonInterfaces.Services.Strakon.GetDimensionWmf(ref generalData, out loc))
				{
					base.Location = loc;
				}
				_creatingPreview = false;
			}
		}

		private Mode _mode;

		/// <summary>
		/// Remembers whether the active decimal-places field was enabled, so the state carries over
		/// when a unit change swaps between metric and Anglo-American decimal places.
		/// </summary>
		private bool _saveEnableDecimalPlaces;

		/// <summary>
		/// Filled only in Correction and Show modes, where InitInfoFields builds these read-only
		/// fields.
		/// </summary>
		private InfoFields Info = new InfoFields();

		private DimensionsSettingsModel.DimensionType _dimensionType;

		/// <summary>
		/// Assigned only in Selection mode; the other modes never touch it.
		/// </summary>
		private StrakonDimensionTypesFields DimensionTypes;

		private StrakonDimensionParameterFields DimensionParameter;

		private StrakonDimensionTextFields TextParameter;

		/// <summary>
		/// Fields are built before the action groups, and mode and type must be set before either
		/// step.
		/// </summary>
		public RadialDimensionCorrectionModel(Mode mode, DimensionsSettingsModel.DimensionType dimensionType)
		{
			_mode = mode;
			_dimensionType = dimensionType;
			InitFields();
			InitializeRootActionGroups();
		}

		protected override void InitializeRootActionGroups()
		{
			// Returns while _mode still holds its default 0, which is not a named Mode, so the
			// group is built only once the constructor has assigned a real mode.
			if (_mode == 0)
			{
				return;
			}
			base.RootActionsGroup1 = null;
			RightGroupType type;
			if (_mode == Mode.Selection || _mode == Mode.GlobalCorrection || _mode == Mode.LayerSelection)
				type = RightGroupType.Search;
			else if (_mode != Mode.Show)
				type = RightGroupType.Search;
			else
				type = RightGroupType.Search;
			// The right-hand group's action is GetOtherDimensionData, which takes settings from a
			// dimension picked in the drawing.
			base.RootActionsGroup2 = StandardRightGroup(type, GetOtherDimensionData);
		}

		private void InitFields()
		{
			StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
			if (_mode == Mode.Selection)
			{
				InitDimensionTypesFields(builder);
			}
			InitParameterFields(builder);
			InitTextsFields(builder);
			if (_mode == Mode.Correction || _mode == Mode.Show)
			{
				InitInfoFields(builder);
			}
		}

		private void InitDimensionTypesFields(StrakonPropertiesModelBuilder builder)
		{
			builder.RootCategory(RadialDimensionCorrectionStrings.DimensionType, null);
			builder.StrakonDimensionTypesFields(out DimensionTypes);
		}

		private void InitParameterFields(StrakonPropertiesModelBuilder builder)
		{
			// Correction and Show load existing values rather than defaults, and only Show makes
			// the fields read-only.
			bool init = _mode != Mode.Correction && _mode != Mode.Show;
			builder.StrakonDimensionParameterFields(out DimensionParameter, _dimensionType, init)
				.WithEnabled(_mode != Mode.Show)
				.WithCanBeDisabledManually(_mode != Mode.Correction && _mode != Mode.Show);
			if (_mode == Mode.LayerSelection)
			{
				// In LayerSelection the layer field must stay active, even though other parameter
				// fields can still be switched off by hand.
				DimensionParameter.Layer.CanBeDisabledManually = false;
			}
			// Slope dimensions use a unit list and their own decimal places, while radius and
			// diameter use a unit, a unit-on-text flag and metric or Anglo-American decimal
			// places.
			if (_dimensionType == DimensionsSettingsModel.DimensionType.Slope)
			{
				DimensionParameter.UnitList.HelpText = DimensionsSettingsStrings.DimensionUnitSlope_Help;
				DimensionParameter.SlopeDecimalPlaces.HelpText = DimensionsSettingsStrings.DecimalPlacesSlope_Help;
			}
			else
			{
				DimensionParameter.Unit.HelpText = DimensionsSettingsStrings.Unit_Help;
				DimensionParameter.WriteUnitOnText.HelpText = DimensionsSettingsStrings.WriteUnitOnDimensionText_Help;
				DimensionParameter.DecimalPlaces.HelpText = DimensionsSettingsStrings.DecimalPlaces_Help;
				DimensionParameter.AngloAmericanDecimalPlaces.HelpText = DimensionsSettingsStrings.DecimalPlacesAngloAmerican_Help;
			}
		}

		private void InitTextsFields(StrakonPropertiesModelBuilder builder)
		{
			bool init = _mode == Mode.Correction || _mode == Mode.Show;
			bool layerSelection = _mode == Mode.LayerSelection;
			builder.StrakonDimensionTextFields(out TextParameter, init, layerSelection, _dimensionType)
				.WithEnabled(_mode != Mode.Show, layerSelection)
				.WithCanBeDisabledManually(_mode != Mode.Correction && _mode != Mode.Show, layerSelection);
		}

		private void InitInfoFields(StrakonPropertiesModelBuilder builder)
		{
			builder.RootCategory(RadialDimensionCorrectionStrings.DimensionInfo, null);
			builder.TextField(out Info.DimensionType, RadialDimensionCorrectionStrings.DimensionType, null).WithEnabled(false);
			builder.NumberField(out Info.DimensionNumber, RadialDimensionCorrectionStrings.DimensionNumber, null).WithEnabled(false);
			builder.TextField(out Info.Name, RadialDimensionCorrectionStrings.Name, null).WithEnabled(false);
		}

		public override void UpdateModel(PropertiesUpdateReason updateReason)
		{
			base.UpdateModel(updateReason);
			// The unit-on-text option is only meaningful when a unit can be set, so its enabled
			// state follows the unit field.
			if (!DimensionParameter.LessUnits)
			{
				DimensionParameter.WriteUnitOnText.Enabled = DimensionParameter.Unit.Enabled;
			}
			if (_dimensionType == DimensionsSettingsModel.DimensionType.Slope)
			{
				return;
			}
			// Ignored during initialization so that loading values does not overwrite the saved
			// enable state.
			if (DimensionParameter.Unit.Changed && updateReason != PropertiesUpdateReason.Initialize)
			{
				bool disableFields = _mode == Mode.Show;
				bool enableManually = _mode != Mode.Correction;
				bool angloAmericanDimension = DimensionUnitDialog.IsDimensionAngloAmerican(DimensionParameter.Unit.Value);
				// Only one decimal-places field is active at a time. For example, choosing an
				// Anglo-American unit in Selection mode activates AngloAmericanDecimalPlaces and
				// deactivates DecimalPlaces. In Show mode neither becomes active.
				DimensionParameter.DecimalPlaces.PrepareEnabling(enableManually, _saveEnableDecimalPlaces, !angloAmericanDimension && !disableFields);
				if (DimensionParameter.AngloAmericanDecimalPlaces != null)
				{
					DimensionParameter.AngloAmericanDecimalPlaces.PrepareEnabling(enableManually, _saveEnableDecimalPlaces, angloAmericanDimension && !disableFields);
				}
			}
			if (!DimensionParameter.DecimalPlaces.Changed && !DimensionParameter.AngloAmericanDecimalPlaces.Changed || updateReason == PropertiesUpdateReason.Initialize)
			{
				return;
			}
			if (DimensionParameter.DecimalPlaces.CanBeDisabledManually)
			{
				_saveEnableDecimalPlaces = DimensionParameter.DecimalPlaces.Enabled;
			}
			// Checked after the metric field, so when both can be switched off by hand the
			// Anglo-American state is the one saved.
			if (DimensionParameter.AngloAmericanDecimalPlaces.CanBeDisabledManually)
			{
				_saveEnableDecimalPlaces = DimensionParameter.AngloAmericanDecimalPlaces.Enabled;
			}
		}

		private void SetFieldValues(RadialDimensionData data)
		{
			// Seeds the saved state from the data, so UpdateModel's first unit change restores it.
			_saveEnableDecimalPlaces = data.Parameter.EnableDecimalPlaces;
			if (_mode == Mode.Selection)
			{
				DimensionTypes.SetFieldValues(data.Types);
			}
			if (_mode == Mode.Correction || _mode == Mode.Show)
			{
				Info.DimensionType.Value = GetDimensionType();
				Info.DimensionNumber.Value = data.DimensionNumber;
				Info.Name.Value = data.TextParameter.Name;
			}
			// Correction and Show edit one existing dimension, so the per-field enabled flags used
			// for selections are not applied.
			bool considerEnabled = _mode != Mode.Correction && _mode != Mode.Show;
			bool layerListSelection = _mode == Mode.LayerSelection;
			DimensionParameter.SetFieldValues(data.Parameter, data.Layer, considerEnabled, layerListSelection);
			if (considerEnabled)
			{
				TextParameter.DiametersymbolBeforeText.Value = false;
				// An even terminator type means the diameter symbol comes before the text. For
				// example, 4 is shown as terminator 3 with the checkbox ticked, and GetFieldValues
				// adds the 1 back.
				if (DimensionParameter.TerminatorType.Value % 2 == 0)
				{
					DimensionParameter.TerminatorType.Value--;
					TextParameter.DiametersymbolBeforeText.Value = true;
				}
			}
			TextParameter.SetFieldValues(data.TextParameter, considerEnabled, layerListSelection);
		}

		private void GetFieldValues(RadialDimensionData data)
		{
			if (_mode == Mode.Selection)
			{
				DimensionTypes.GetFieldValues(data.Types);
			}
			bool considerEnabled = _mode != Mode.Correction && _mode != Mode.Show;
			bool layerListSelection = _mode == Mode.LayerSelection;
			if (considerEnabled && TextParameter.DiametersymbolBeforeText.Value && TextParameter.DiametersymbolBeforeText.Enabled)
			{
				// Turns the odd value shown in the field back into the even stored value before
				// reading. This changes the field itself, so callers that keep the dialog open
				// must subtract 1 again.
				DimensionParameter.TerminatorType.Value++;
			}
			DimensionParameter.GetFieldValues(data.Parameter, out var layer, considerEnabled, layerListSelection);
			data.Layer = layer;
			TextParameter.GetFieldValues(data.TextParameter, considerEnabled, layerListSelection);
		}

		internal RadialDimensionData GetDimensionValues()
		{
			RadialDimensionData radialDimensionData = new RadialDimensionData();
			radialDimensionData.Parameter = new DimensionParameter();
			radialDimensionData.TextParameter = new DimensionTextParameter();
			radialDimensionData.Types = new DimensionTypes();
			GetFieldValues(radialDimensionData);
			// Undoes the increment made in GetFieldValues, so the field keeps showing the odd
			// value while the dialog is open.
			if (_mode != Mode.Correction && _mode != Mode.Show && TextParameter.DiametersymbolBeforeText.Value && TextParameter.DiametersymbolBeforeText.Enabled)
			{
				DimensionParameter.TerminatorType.Value--;
			}
			return radialDimensionData;
		}

		private string GetDimensionType()
		{
			switch (_dimensionType)
			{
			case DimensionsSettingsModel.DimensionType.Radius:
				return RadialDimensionCorrectionStrings.RadiusDimension;
			case DimensionsSettingsModel.DimensionType.Diameter:
				return RadialDimensionCorrectionStrings.DiameterDimension;
			case DimensionsSettingsModel.DimensionType.Slope:
				return RadialDimensionCorrectionStrings.SlopeDimension;
			default:
				return "";
			}
		}

		public void GetOtherDimensionData()
		{
			RadialDimensionData radialDimensionData = new RadialDimensionData();
			radialDimensionData.Parameter = new DimensionParameter();
			radialDimensionData.TextParameter = new DimensionTextParameter();
			radialDimensionData.Types = new DimensionTypes();
			GetFieldValues(radialDimensionData);
			if (_mode != Mode.Correction && _mode != Mode.Show && TextParameter.DiametersymbolBeforeText.Value && TextParameter.DiametersymbolBeforeText.Enabled)
			{
				DimensionParameter.TerminatorType.Value--;
			}
			// Hands input to the host while the user picks a dimension, and returns it when the
			// using block ends.
			using (new SwitchToStrakonInput())
			{
				GeneralDimensionData generalData = radialDimensionData;
				// Starts from the current field values. The call may give back a different object,
				// so the picked values are copied back member by member.
				if (Strakon.GetDimensionDataWithIdent(ref generalData))
				{
					radialDimensionData.Parameter = generalData.Parameter;
					radialDimensionData.TextParameter = generalData.TextParameter;
					radialDimensionData.Layer = generalData.Layer;
					radialDimensionData.Name = generalData.Name;
					// In Correction the picked dimension only supplies settings; the number and
					// name of the dimension being corrected are kept.
					if (_mode == Mode.Correction)
					{
						radialDimensionData.DimensionNumber = (int)Info.DimensionNumber.Value;
						radialDimensionData.TextParameter.Name = Info.Name.Value;
					}
					// Reloads the fields, including the terminator-type split, from the merged
					// data.
					SetFieldValues(radialDimensionData);
				}
			}
		}

		public static bool ShowDialog(Mode mode, RadialDimensionData data)
		{
			// The dimension type is cast straight from the stored parameter value, so the data
			// must carry a Radius, Diameter or Slope value that the fields and title recognise.
			RadialDimensionCorrectionModel radialDimensionCorrectionModel = new RadialDimensionCorrectionModel(mode, (DimensionsSettingsModel.DimensionType)data.Parameter.DimensionType);
			radialDimensionCorrectionModel.SetFieldValues(data);
			if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, radialDimensionCorrectionModel, new RadialDimensionPreview(), null, GetTitle(mode, radialDimensionCorrectionModel.GetDimensionType()), "RadialDimensionCorrection") == DialogResult.OK)
			{
				// The caller's data object is updated only on OK. Cancel leaves it unchanged and
				// returns false.
				radialDimensionCorrectionModel.GetFieldValues(data);
				return true;
			}
			return false;
		}

		private static string GetTitle(Mode mode, string dimension)
		{
			string result = "";
			// Only Correction puts the dimension name into the title; a mode outside the enum
			// gives an empty title.
			switch (mode)
			{
			case Mode.Selection:
				result = RadialDimensionCorrectionStrings.DimensionSelection;
				break;
			case Mode.Correction:
				result = string.Format(RadialDimensionCorrectionStrings.Correction, dimension);
				break;
			case Mode.Show:
				result = RadialDimensionCorrectionStrings.DimensionInfo;
				break;
			case Mode.GlobalCorrection:
				result = RadialDimensionCorrectionStrings.SpecificDimensionCorrection;
				break;
			case Mode.LayerSelection:
				result = RadialDimensionCorrectionStrings.LayerSelection;
				break;
			}
			return result;
		}
	}
}
