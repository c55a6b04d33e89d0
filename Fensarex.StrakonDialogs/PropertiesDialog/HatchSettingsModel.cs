/*
 * Backs a properties dialog for hatch settings. The static ShowDialog builds a model for one Mode,
 * creates the fields through a StrakonPropertiesModelBuilder, copies a HatchData into them and
 * shows the dialog; on OK it copies the edited values and enable states back into the model's
 * HatchData. The Mode decides which field groups get built (general, standard hatch, design hatch,
 * info), and the methods that read or write fields repeat the same mode tests so that fields never
 * built are not touched. UpdateModel reacts to edits: it rescales design distances when the symbol
 * factor changes, loads design defaults when the design name changes, and recomputes which fields
 * are enabled on initialization or when the hatch type changes. Enable states are persisted in the
 * Enable* flags of HatchData, which the PrepareEnabling wrapper reads and updates.
 */
using System.Drawing;
using System;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Geometry;
using Fensarex.StrakonDialogs.PropertiesDialog;
using System.Windows.Forms;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	/// <summary>
	/// The field groups are public nested holders so the builder can fill them through out
	/// parameters; a field stays null when its group is not built for the current mode.
	/// </summary>
	public class HatchSettingsModel : StrakonPropertiesModel
	{
		/// <summary>
		/// Describes the purpose of the dialog.
		/// </summary>
		public enum Mode
		{
			/// <summary>
			/// Special hatching is worked on; enables only registered too args.
			/// </summary>
			Input = 1,
			/// <summary>
			/// The dialog is shown after hatching was already there
			/// </summary>
			Selection = 2,
			/// <summary>
			/// Dialog shows hatching arguments of a surface that is surrounded by multiple layers.
			/// It allows to change arguments of all those layers (without color because this value is not stored in the database).
			/// </summary>
			Correction = 3,
			/// <summary>
			/// Shows data but does not allow changes
			/// </summary>
			Show = 4,
			/// <summary>
			/// Special dialog opened while designing hatch styles
			/// </summary>
			DesignHatchWhilePainting = 5,
			/// <summary>
			/// Dialog shows hatching arguments but only allows to change the color value (to change the color of several layers at once)
			/// </summary>
			GlobalCorrection = 6,
			/// <summary>
			/// The dialog is shown during hatching of material zones; padding is the material character index, color is not visible and may not be changed
			/// </summary>
			MaterialInput = 7,
		}
		
		/// <summary>
		/// Describes the data to be shown.
		/// </summary>
		public enum HatchType
		{
			/// <summary>
			/// These values match the int stored in HatchData.Type, and the code casts in both
			/// directions, so a stored Type of 2 is read as Design.
			/// </summary>
			Standard = 1,
			Design = 2,
			Color = 3
		}
		
		/// <summary>
		/// hatchdata must not be null, because its Factor is read here; the root action groups are
		/// set up only after the mode is stored, since they depend on it.
		/// </summary>
		public HatchSettingsModel(Mode mode, HatchData hatchdata)
		{
			_hatchData = hatchdata;
			_mode = mode;
			// Seeds the factor that design distances are assumed to be scaled to, so the first
			// factor edit in UpdateModel divides by the loaded factor.
			_lastFactor = hatchdata.Factor;
			InitializeRootActionGroups();
		}
		
		#region Fields
		
		public class HatchFields
		{
			public StrakonHatchStylesField Name;
			public NumberWithDefaultValuesField Distance;
			public NumberWithDefaultValuesField LengthLine;
			public NumberWithDefaultValuesField LengthGap;
		}
		/// <summary>
		/// Starts as Input, but the constructor overwrites it with the caller's mode.
		/// </summary>
		private Mode _mode = Mode.Input;
		/// <summary>
		/// Standard (line) hatch fields; built in every mode except DesignHatchWhilePainting, and
		/// in Show mode only when the data is of Standard type.
		/// </summary>
		public HatchFields Hatch = new HatchFields();
		
		public class HatchGeneralFields
		{
			public ListField<HatchType> Type;
			public BoolField BackgroundColored;
			public StrakonColorField Color;
			public NumberWithDefaultValuesField Angle;
			public StrakonLayerField Layer;
			public StrakonLayerField OverallLayer;
			public StrakonPenField Pen;
		}
		/// <summary>
		/// Fields built in every mode whenever hatch data exists; OverallLayer replaces Layer in
		/// MaterialInput, so exactly one of the two is non-null after InitFields.
		/// </summary>
		public HatchGeneralFields General = new HatchGeneralFields();
		
		public class DesignFields
		{
			public StrakonDesignHatchField Name;
			public NumberField SymbolDistanceInX;
			public NumberField SymbolDistanceInY;
			public NumberField SymbolFactor;
			public NumberField Offset;
			public NumberField ReferenceCorrectionInX;
			public NumberField ReferenceCorrectionInY;
		}
		/// <summary>
		/// Design hatch fields; the two reference-correction fields exist only in Correction and
		/// DesignHatchWhilePainting.
		/// </summary>
		public DesignFields Design = new DesignFields();
		
		public class HatchInfoFields
		{
			public NumberField Area;
			public NumberField Number;
		}
		/// <summary>
		/// Read-only information built only in Correction mode.
		/// </summary>
		public HatchInfoFields Infos = new HatchInfoFields();
		private HatchData _hatchData;
		
		#endregion
		#region Properties
		
		/// <summary>
		/// Describes the purpose of the dialog and the operation to call.
		/// </summary>
		public Mode DialogMode
		{
			get{ return _mode; }
			set{ _mode = value; }
		}
		
		/// <summary>
		/// Data to be shown
		/// </summary>
		public HatchData HatchData
		{
			get{ return _hatchData; }
			set{ _hatchData = value; }
		}
		/// <summary>
		/// Factor that the current X/Y symbol distances belong to; updated whenever the distances
		/// are rescaled or reloaded, and used as the divisor in UpdateModel.
		/// </summary>
		private double _lastFactor;
		
		#endregion
		#region Initialization
		
		protected override void InitializeRootActionGroups()
		{
			// default(Mode) is 0, which is not a named member, so a model without a valid mode
			// gets no right-hand action group at all.
			if(_mode == default(Mode))
				return;
			
			RootActionsGroup1 = null;
			PropertiesModel.RightGroupType rightGroupType;
			
			if(_mode == Mode.Selection || _mode == Mode.GlobalCorrection)
				rightGroupType = PropertiesModel.RightGroupType.Search;
			else if(_mode == Mode.Show)
				rightGroupType = PropertiesModel.RightGroupType.Search;
			else
				rightGroupType = PropertiesModel.RightGroupType.Search;
			
			// Every branch above yields the Search group type; GetOtherHatchData is handed over as
			// the action run from that group.
			RootActionsGroup2 = StandardRightGroup(rightGroupType, GetOtherHatchData);
		}
		
		public void InitFields(StrakonPropertiesModelBuilder builder, string layerSetName)
		{
			// The root category is created even when there is no hatch data; in that case no field
			// is built and all field references stay null.
			builder.RootCategory(HatchSettingsStrings.Hatch).WithHelpImage(HelpImageId.HatchingeConfigurationHelpHatching);
				
			if(_hatchData == null)
				return;
			
			// Show mode
			if(_mode == Mode.Show)
			{
				// only one part is filled with data; the other one will be hidden
				InitGeneralFields(builder, layerSetName);
				// HatchData.Type is an int, so it is compared against the enum values cast to int;
				// a Color type in Show mode builds neither the standard nor the design group.
				if(_hatchData.Type == (int)HatchType.Standard)
					InitHatchFields(builder);
				else if(_hatchData.Type == (int)HatchType.Design)
					InitDesignFields(builder);
				return;
			}

			// In every other mode the general group and the design group are built
			// unconditionally, and the type list decides which of them the user edits.
			InitGeneralFields(builder, layerSetName);
			
			if(_mode != Mode.DesignHatchWhilePainting)
				InitHatchFields(builder);
			
			InitDesignFields(builder);
			
			if(_mode == Mode.Correction)
				InitInfoFields(builder);
		}
		
		private void InitGeneralFields(StrakonPropertiesModelBuilder builder, string layerSetName)
		{
			builder.SubCategory(HatchSettingsStrings.General);

			// The selectable types depend on whether the area is well defined and on the mode; see
			// GetHatchTypeOptions. The type cannot be changed in Show mode.
			builder.ListField(out General.Type, HatchSettingsStrings.Type, HatchSettingsStrings.TypeHelp, GetHatchTypeOptions(_hatchData.AreaWellDefined, _mode))
				.WithEnabled(_mode != Mode.Show);
			builder.BoolField(out General.BackgroundColored, HatchSettingsStrings.Colored, HatchSettingsStrings.ColoredHelp);
			// The indentation here uses the type value at build time; UpdateModel resets it from
			// the current type on initialization and on every type change.
			builder.StrakonColorField(out General.Color, HatchSettingsStrings.Color, HatchSettingsStrings.ColorHelp)
				.WithIndentation(General.Type.Value != HatchType.Color);
			
			// MaterialInput uses the separate OverallLayer field, which allows additional layers;
			// all later reads and writes choose between OverallLayer and Layer with the same mode
			// test.
			if(_mode == Mode.MaterialInput)
				builder.StrakonLayerField(out General.OverallLayer, HatchSettingsStrings.Layer, HatchSettingsStrings.LayerHelp).AdditionalAllowed(true)
					.WithEnabled(_mode != Mode.Show && _mode != Mode.Input);
			else
			{
				builder.StrakonLayerField(out General.Layer, HatchSettingsStrings.Layer, HatchSettingsStrings.LayerHelp)
					.WithEnabled(_mode != Mode.Show && _mode != Mode.Input);
				// layerSetName defaults to an empty string in ShowDialog, so the layer list is
				// narrowed to a layer set only in Selection mode when the caller passes a set
				// name.
				if(_mode == Mode.Selection && layerSetName != String.Empty)
				{
					General.Layer.WithLayerListForSet(layerSetName);
				}
			}
			
			builder.StrakonPenField(out General.Pen, HatchSettingsStrings.Pen, HatchSettingsStrings.PenHelp);
			
			// The angle is limited to one full turn in either direction, shown with two decimals.
			builder.NumberWithDefaultValuesField(out General.Angle, HatchSettingsStrings.Angle, HatchSettingsStrings.AngleHelp, "REAL*4_VORBELEGUNGEN", "Winkel_Schraf").WithEnabled(_mode != Mode.Show)
				.WithDecimalPlaces(2).WithRange(-360.0, 360.0).WithUnit(Unit.Degree);
		}
		
		private void InitHatchFields(StrakonPropertiesModelBuilder builder)
		{
			builder.SubCategory(HatchSettingsStrings.Standard);

			builder.StrakonHatchStylesDialogField(out Hatch.Name, HatchSettingsStrings.Name, HatchSettingsStrings.NameHelp);

			// Stored in centimeters but shown in millimeters; the lower bound of 0.001 cm keeps
			// the spacing strictly positive.
			builder.NumberWithDefaultValuesField(out Hatch.Distance, HatchSettingsStrings.Distance, HatchSettingsStrings.DistanceHelp, "REAL*4_VORBELEGUNGEN", "Schraffurabst")
				.WithDecimalPlaces(2).WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithRange(0.001, double.MaxValue)
				.WithHelpImage(HatchSettingsImages.StandardHatchSpacing);

			// Dash and gap lengths use the same centimeter storage and millimeter display, with a
			// minimum of 0.01 cm.
			builder.NumberWithDefaultValuesField(out Hatch.LengthLine, HatchSettingsStrings.LengthLine, HatchSettingsStrings.LengthLineHelp, "REAL*4_VORBELEGUNGEN", "Strichllänge")
				.WithDecimalPlaces(1).WithRange(0.01, double.MaxValue).WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter)
				.WithHelpImage(HatchSettingsImages.StandardHatchSpacing);

			builder.NumberWithDefaultValuesField(out Hatch.LengthGap, HatchSettingsStrings.LengthGap, HatchSettingsStrings.LengthGapHelp, "REAL*4_VORBELEGUNGEN", "Zwischenlänge")
				.WithDecimalPlaces(1).WithRange(0.01, double.MaxValue).WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter)
				.WithHelpImage(HatchSettingsImages.StandardHatchSpacing);
		}
		
		private void InitDesignFields(StrakonPropertiesModelBuilder builder)
		{
			// Design distances are displayed in the system's standard length unit, with as many
			// decimals as that unit needs to resolve one millimeter.
			var systemUnit = StrakonUnit.GetStandardLengthUnit();
			int decimalPlaces = systemUnit.GetDecimalPlacesForPrecisionOf(Unit.Millimeter);
			
			builder.SubCategory(HatchSettingsStrings.Design);
			
			builder.StrakonDesignHatchDialogField(out Design.Name, HatchSettingsStrings.DesignName, HatchSettingsStrings.DesignNameHelp);
			
			// The factor has no unit; UpdateModel uses changes to it to rescale both symbol
			// distances.
			builder.NumberField(out Design.SymbolFactor, HatchSettingsStrings.Factor, HatchSettingsStrings.FactorHelp)
				.WithIncrement(1).WithRange(0.001, 10000).WithDecimalPlaces(4);
			
			builder.NumberField(out Design.SymbolDistanceInX, HatchSettingsStrings.DistanceInX, HatchSettingsStrings.DistanceInXHelp)
				.WithDecimalPlaces(decimalPlaces).WithUnit(Unit.Centimeter).WithDisplayedUnit(systemUnit)
				.WithRange(0.01, 10000)
				.WithIndentation(true).WithHelpImage(HatchSettingsImages.PatternHatchSpacing);
			
			builder.NumberField(out Design.SymbolDistanceInY, HatchSettingsStrings.DistanceInY, HatchSettingsStrings.DistanceInYHelp)
				.WithDecimalPlaces(decimalPlaces).WithUnit(Unit.Centimeter).WithDisplayedUnit(systemUnit)
				.WithRange(0.01, 10000)
				.WithIndentation(true).WithHelpImage(HatchSettingsImages.PatternHatchSpacing);
			
			// Offset is a unitless value between 0 and 1.
			builder.NumberField(out Design.Offset, HatchSettingsStrings.Offset, HatchSettingsStrings.OffsetHelp)
				.WithRange(0, 1).WithDecimalPlaces(4).WithHelpImage(HatchSettingsImages.PatternHatchOffset);
			
			// Reference corrections are built only in these two modes, and are enabled only when
			// the hatch data is referenced.
			if(_mode == Mode.Correction || _mode == Mode.DesignHatchWhilePainting)
			{
				builder.NumberField(out Design.ReferenceCorrectionInX, HatchSettingsStrings.ReferenceCorrectionInX, HatchSettingsStrings.ReferenceCorrectionInXHelp)
					.WithUnit(Unit.Centimeter).WithDisplayedUnit(systemUnit).WithDecimalPlaces(decimalPlaces).WithEnabled(_hatchData.Referenced);

				builder.NumberField(out Design.ReferenceCorrectionInY, HatchSettingsStrings.ReferenceCorrectionInY, HatchSettingsStrings.ReferenceCorrectionInYHelp)
					.WithUnit(Unit.Centimeter).WithDisplayedUnit(systemUnit).WithDecimalPlaces(decimalPlaces).WithEnabled(_hatchData.Referenced);
			}
		}
		
		private void InitInfoFields(StrakonPropertiesModelBuilder builder)
		{
			builder.SubCategory(HatchSettingsStrings.HatchInfo);

			// Area is stored in square centimeters and shown in square meters; it is enabled only
			// when the area is well defined.
			builder.NumberField(out Infos.Area, HatchSettingsStrings.Area, null).WithUnit(Unit.SquareCentimeter)
				.WithDisplayedUnit(Unit.SquareMeter).WithEnabled(_hatchData.AreaWellDefined).WithReadOnly(_hatchData.AreaWellDefined)
				.WithDecimalPlaces(3);
			
			// The hatch number is always disabled and shown as an integer.
			builder.NumberField(out Infos.Number, HatchSettingsStrings.HatchNumber, null).WithEnabled(false).WithDecimalPlaces(0);
		}
		
		/// <summary>
		/// Builds the choices for the type list. In DesignHatchWhilePainting only Design is
		/// offered.
		/// </summary>
		private static ListFieldOptions<HatchType> GetHatchTypeOptions(bool areaValid, Mode mode)
		{
			ListFieldOptions<HatchType> options = new ListFieldOptions<HatchType>();
			
			// only design mode and input mode are allowed for in painting hatching
			if(Mode.DesignHatchWhilePainting == mode)
				options.Add(HatchSettingsStrings.Design, null, HatchType.Design);
			else
			{
				// Standard and Design are always offered here. Because && binds tighter than ||,
				// areaValid gates pure color only in Correction: Correction with an undefined area
				// gets two options, while Selection, Show, Input, MaterialInput and
				// GlobalCorrection always get three.
				options.Add(HatchSettingsStrings.Standard, null, HatchType.Standard);
				options.Add(HatchSettingsStrings.Design, null, HatchType.Design);
				
				// Pure color is not stored inside the database, so only in modes correction and show it is known which hatching looks like
				// The Correction mode needs the color to determine whether things will change at all
				// add more modes for plain color if needed
				if(areaValid && Mode.Correction == mode || Mode.Selection == mode || Mode.Show == mode ||
				   Mode.Input == mode || Mode.MaterialInput == mode  || Mode.GlobalCorrection == mode)
					options.Add(HatchSettingsStrings.PureColor, null, HatchType.Color);
			}
			
			return options;
		}
		#endregion
		#region Value sender and receiver

		/// <summary>
		/// The data the user has inserted.
		/// </summary>
		public HatchData GetHatchValues()
		{
			// Writes the field values into the model's own HatchData and returns that same object,
			// so the result reflects whatever data the model currently holds.
			GetFieldValues(true, HatchData);
			return HatchData;
		}

		/// <summary>
		/// Shows current field values on dialog.
		/// </summary>
		public void SetFieldValues(HatchData hatchData)
		{
			// A null argument leaves all fields unchanged. Every field written below must already
			// exist, so InitFields has to run first.
			if(hatchData != null)
			{
				// The int type is cast straight to the enum, so it must be one of the values 1 to
				// 3 for the list to show a valid choice.
				General.Type.Value = (HatchType)hatchData.Type;
				if(_mode == Mode.MaterialInput)
					General.OverallLayer.Value = hatchData.Layer;
				else
					General.Layer.Value = hatchData.Layer;
				General.Pen.Value = hatchData.Pen;
				General.Angle.Value = hatchData.Angle;
				General.BackgroundColored.Value = hatchData.BackgroundColored;
				General.Color.Value = hatchData.Color;
				// Standard hatch fields are not built in DesignHatchWhilePainting, so they are
				// skipped there.
				if(_mode != Mode.DesignHatchWhilePainting)
				{
					// show interface values from database or factory
					if(_mode != Mode.Show || hatchData.Type == (int)HatchType.Standard)
					{
						Hatch.Name.Value = hatchData.Style;
						Hatch.Distance.Value = hatchData.Distance;
						Hatch.LengthGap.Value = hatchData.LengthGap;
						Hatch.LengthLine.Value = hatchData.LengthLine;
					}
				}
				// In Show mode the design group exists only for Design-type data, mirroring the
				// branch in InitFields.
				if(_mode != Mode.Show || hatchData.Type == (int)HatchType.Design)
				{
					Design.Name.Value = hatchData.DesignName;
					Design.Offset.Value = hatchData.Offset;
					Design.SymbolDistanceInX.Value = hatchData.DistanceInX;
					Design.SymbolDistanceInY.Value = hatchData.DistanceInY;
					Design.SymbolFactor.Value = hatchData.Factor;
				}
				// The loaded factor becomes the base for later rescaling, even when the design
				// fields were not filled.
				_lastFactor = hatchData.Factor;
				// Same mode test that decides whether InitDesignFields built the
				// reference-correction fields.
				if(_mode == Mode.Correction || _mode == Mode.DesignHatchWhilePainting)
				{
					Design.ReferenceCorrectionInX.Value = hatchData.ReferenceCorrectionInX;
					Design.ReferenceCorrectionInY.Value = hatchData.ReferenceCorrectionInY;
				}
				// Info fields exist only in Correction mode.
				if(_mode == Mode.Correction)
				{
					Infos.Area.Value = hatchData.Area;
					Infos.Number.Value = hatchData.Number;
				}
			}
		}

		/// <summary>
		/// The current values entered into the controls.
		/// </summary>
		public void GetFieldValues(bool all, HatchData hatchData)
		{
			// A null argument is ignored. Values are copied only from fields that were built, so
			// data for hidden groups keeps what it already held.
			if(hatchData != null)
			{
				// data common with all modes
				#region DeclareValues
				
				if(General.Type != null)
				{
					hatchData.Type = (int)General.Type.Value;
				}
				if(General.Layer != null)
				{
					hatchData.Layer = General.Layer.Value;
				}
				// Only one of Layer and OverallLayer is built for a given mode, so at most one of
				// these two assignments runs.
				if(General.OverallLayer != null)
				{
					hatchData.Layer = General.OverallLayer.Value;
				}
				if(General.Pen != null)
				{
					hatchData.Pen = General.Pen.Value;
				}
				if(General.Angle != null)
				{
					hatchData.Angle = General.Angle.Value;
				}
				if(General.BackgroundColored != null)
				{
					hatchData.BackgroundColored = General.BackgroundColored.Value;
				}
				if(General.Color != null)
				{
					hatchData.Color = General.Color.Value;
				}

				// Standard hatch values are left untouched in DesignHatchWhilePainting.
				if(_mode != Mode.DesignHatchWhilePainting)
				{
					if(Hatch.Name != null)
					{
						hatchData.Style = Hatch.Name.Value;
					}
					if(Hatch.Distance != null)
					{
						hatchData.Distance = Hatch.Distance.Value;
					}
					if(Hatch.LengthGap != null)
					{
						hatchData.LengthGap = Hatch.LengthGap.Value;
					}
					if(Hatch.LengthLine != null)
					{
						hatchData.LengthLine = Hatch.LengthLine.Value;
					}
				}
				#endregion
				// data shown on both modes
				
				#region DeclareValues
				
				if(Design.Name != null)
				{
					hatchData.DesignName = Design.Name.Value;
				}
				if(Design.SymbolDistanceInX != null)
				{
					hatchData.DistanceInX = Design.SymbolDistanceInX.Value;
				}
				if(Design.SymbolDistanceInY != null)
				{
					hatchData.DistanceInY = Design.SymbolDistanceInY.Value;
				}
				if(Design.SymbolFactor != null)
				{
					hatchData.Factor = Design.SymbolFactor.Value;
				}
				if(Design.Offset != null)
				{
					hatchData.Offset = Design.Offset.Value;
				}
				if(Design.ReferenceCorrectionInX != null)
				{
					hatchData.ReferenceCorrectionInX = Design.ReferenceCorrectionInX.Value;
					
					// The enable flag is copied only when the user can switch the field off
					// manually; otherwise the stored flag is kept.
					if(Design.ReferenceCorrectionInX.CanBeDisabledManually)
					{
						hatchData.EnableReferenceCorrectionInX = Design.ReferenceCorrectionInX.Enabled;
					}
				}
				if(Design.ReferenceCorrectionInY != null)
				{
					hatchData.ReferenceCorrectionInY = Design.ReferenceCorrectionInY.Value;
					
					if(Design.ReferenceCorrectionInY.CanBeDisabledManually)
					{
						hatchData.EnableReferenceCorrectionInY = Design.ReferenceCorrectionInY.Enabled;
					}
				}
				
				#endregion
				// enable states

				#region Enablestates
				if(General.Angle.CanBeDisabledManually)
				{
					// Unlike the value section, these enable reads do not check for null, so they
					// rely on InitFields having built the general fields. The same rule holds here
					// as above: only fields the user can disable manually overwrite the stored
					// Enable* flag.
					hatchData.EnableAngle = General.Angle.Enabled;
				}
				if(General.BackgroundColored.CanBeDisabledManually)
				{
					hatchData.EnableBackgroundColored = General.BackgroundColored.Enabled;
				}
				if(General.Color.CanBeDisabledManually)
				{
					hatchData.EnableColor = General.Color.Enabled;
				}
				// The layer enable flag comes from whichever layer field this mode built.
				if(_mode == Mode.MaterialInput)
				{
					if(General.OverallLayer.CanBeDisabledManually)
					{
						hatchData.EnableLayer = General.OverallLayer.Enabled;
					}
				}
				else if(General.Layer.CanBeDisabledManually)
				{
					hatchData.EnableLayer = General.Layer.Enabled;
				}
				if(General.Pen.CanBeDisabledManually)
				{
					hatchData.EnablePen = General.Pen.Enabled;
				}

				// Uses the same Show-mode test as InitFields, so enable states are read only from
				// design fields that were built.
				if(_mode != Mode.Show || hatchData.Type == (int)HatchType.Design) // data shown
				{
					if(Design.Name.CanBeDisabledManually)
					{
						hatchData.EnableDesignName = Design.Name.Enabled;
					}
					if(Design.SymbolDistanceInX.CanBeDisabledManually)
					{
						hatchData.EnableDistanceInX = Design.SymbolDistanceInX.Enabled;
					}
					if(Design.SymbolDistanceInY.CanBeDisabledManually)
					{
						hatchData.EnableDistanceInY = Design.SymbolDistanceInY.Enabled;
					}
					if(Design.SymbolFactor.CanBeDisabledManually)
					{
						hatchData.EnableFactor = Design.SymbolFactor.Enabled;
					}
					if(Design.Offset.CanBeDisabledManually)
					{
						hatchData.EnableOffset = Design.Offset.Enabled;
					}
				}
				
				// Uses the same mode tests that decided whether the standard hatch fields were
				// built.
				if(_mode != Mode.DesignHatchWhilePainting)
				{
					if(_mode != Mode.Show || hatchData.Type == (int)HatchType.Standard) // data shown
					{
						if(Hatch.Name.CanBeDisabledManually)
						{
							hatchData.EnableStyle = Hatch.Name.Enabled;
						}
						if(Hatch.LengthGap.CanBeDisabledManually)
						{
							hatchData.EnableLengthGap = Hatch.LengthGap.Enabled;
						}
						if(Hatch.LengthLine.CanBeDisabledManually)
						{
							hatchData.EnableLengthLine = Hatch.LengthLine.Enabled;
						}
						if(Hatch.Distance.CanBeDisabledManually)
						{
							hatchData.EnableDistance = Hatch.Distance.Enabled;
						}
					}
				}
				#endregion
			}
		}
		
		/// <summary>
		/// Run from the right-hand action group. It first copies the current field values into
		/// HatchData, so the lookup starts from what the user has entered.
		/// </summary>
		public void GetOtherHatchData()
		{
			HatchData tmpHatchData = GetHatchValues();
			// The using block keeps the dialog switched off only while the external lookup runs,
			// and restores it when the block ends.
			using(new SwitchToStrakonInput())	// Dialog should be switched off while using the overview form
			{
				// Fields are refreshed only when the lookup reports success; otherwise the dialog
				// keeps the user's entries.
				if(Strakon.GetHatchDataWithIdent(ref tmpHatchData))
				{
					// it is intended that only the hatch data and the read values are updated, other settings like enable state may not change
					SetFieldValues(tmpHatchData);
					// The flag is set on the model's own _hatchData, which GetHatchValues later
					// returns to the caller.
					if(tmpHatchData.Type == (int)HatchType.Design)
					{
						// but the result must show that this data came from database
						_hatchData.ReadDesign = true;
					}
				}
			}
		}
		#endregion
		#region Reactions
		
		/// <summary>
		/// Runs for each dialog update. The factor and design-name reactions apply only to real
		/// changes, while the enable logic also runs on initialization; the base class is called
		/// last.
		/// </summary>
		public override void UpdateModel(PropertiesUpdateReason updateReason)
		{
			// changing the symbol factor should not change layout of hatching
			// but generates huge values when inserting from multiplier factors
			// to avoid these, the distances must adapt with the factor
			if(Design.SymbolFactor != null)
			{
				// Example: with a last factor of 2, an X distance of 10 and a new factor of 3, X
				// becomes 10 / 2 * 3 = 15. If either factor is 0, nothing is rescaled and
				// _lastFactor keeps its old value.
				if(Design.SymbolFactor.Changed && updateReason == PropertiesUpdateReason.Change)
					if(_lastFactor != 0 && Design.SymbolFactor.Value != 0) // check for senseful values, supposing valid values are never 0.0
					{
						Design.SymbolDistanceInX.Value = Design.SymbolDistanceInX.Value / _lastFactor * Design.SymbolFactor.Value;
						Design.SymbolDistanceInY.Value = Design.SymbolDistanceInY.Value / _lastFactor * Design.SymbolFactor.Value;
						// Storing the new factor makes the next edit divide by it, so repeated
						// edits do not compound.
						_lastFactor = Design.SymbolFactor.Value;
					}
			}
			
			// if the design was changed by the editbox, the distances will be changed and the infos must be read
			if(Design.Name != null && Design.Name.Changed && updateReason == PropertiesUpdateReason.Change)
			{
				// Filled by GetDesignHatchParameter; if that call fails, the design fields keep
				// the user's values.
				double distX;
				double distY;
				double factor;
				double offset;
				// Design defaults are to be received for this file in project association context
				if(Strakon.GetDesignHatchParameter(Design.Name.Value, out distX, out distY, out factor, out offset))
				{
					// Marks the result as read from a stored design, as GetOtherHatchData does.
					_hatchData.ReadDesign = true;
					Design.SymbolDistanceInX.Value = distX;
					Design.SymbolDistanceInY.Value = distY;
					// _lastFactor is set together with the factor field so that the loaded
					// distances and their base factor stay consistent for the next factor edit.
					_lastFactor = factor;
					Design.SymbolFactor.Value = factor;
					Design.Offset.Value = offset;
				}
			}
			
			// True only in Selection, Show and GlobalCorrection (and the unnamed 0 value). It is
			// passed on as the permission for the user to disable fields manually.
			var pointHatchableProperties = _mode != Mode.Input && _mode != Mode.MaterialInput 
				&& _mode != Mode.Correction && _mode != Mode.DesignHatchWhilePainting;
			var showProperties = _mode == Mode.Show;
			
			// enable for doublefield_colors must be implemented in subfunction, so it surely is called at every event change
			bool colorEnableByRegisteredTable = General.Type.Value == HatchType.Color;
			// Color enabling also depends on the background checkbox, so it is recomputed here
			// even when the type did not change.
			if(General.BackgroundColored.Changed)
			{
				// The stored flag goes in by reference, and whatever PrepareEnabling leaves in it
				// is written back to the hatch data.
				bool initialEnabling = _hatchData.EnableColor;
				PrepareEnabling(General.Color, colorEnableByRegisteredTable, colorEnableByRegisteredTable && pointHatchableProperties,
				                ref initialEnabling, 
				                (colorEnableByRegisteredTable || General.BackgroundColored.Value && General.BackgroundColored.Enabled) && !showProperties);
				_hatchData.EnableColor = initialEnabling;
			}
			
			// All enable states are rebuilt on initialization and on every type change, using the
			// same field groups that were built for the mode.
			if(General.Type.Changed || updateReason == PropertiesUpdateReason.Initialize)
			{
				// On initialization save is false, so the flags stored in HatchData are applied to
				// the fields; on later type changes the user's current manual toggles are kept
				// instead.
				bool save = updateReason != PropertiesUpdateReason.Initialize;
				bool designModeActive = General.Type.Value == HatchType.Design;
				bool standardModeActive = General.Type.Value == HatchType.Standard;
				
				bool actInitialEnabling = _hatchData.EnableBackgroundColored;
				// Background coloring and pen apply only to non-color types, and for those types
				// manual disabling also requires a point-hatchable mode.
				PrepareEnabling(General.BackgroundColored, !colorEnableByRegisteredTable, !colorEnableByRegisteredTable && pointHatchableProperties,
				                ref actInitialEnabling, !colorEnableByRegisteredTable && !showProperties);
				_hatchData.EnableBackgroundColored = actInitialEnabling;

				// The color field is indented under the background checkbox unless pure color is
				// the selected type.
				General.Color.WithIndentation(!colorEnableByRegisteredTable);
				
				actInitialEnabling = _hatchData.EnableAngle;
				// The angle is enabled by design for any type except pure color, and never in Show
				// mode.
				PrepareEnabling(General.Angle, save, pointHatchableProperties,
				                ref actInitialEnabling, !colorEnableByRegisteredTable && !showProperties);
				_hatchData.EnableAngle = actInitialEnabling;
				
				actInitialEnabling = _hatchData.EnableColor;
				PrepareEnabling(General.Color, colorEnableByRegisteredTable, colorEnableByRegisteredTable && pointHatchableProperties,
				                ref actInitialEnabling,
				                (colorEnableByRegisteredTable || General.BackgroundColored.Value && General.BackgroundColored.Enabled) && !showProperties);
				_hatchData.EnableColor = actInitialEnabling;
				
				actInitialEnabling = _hatchData.EnablePen;
				PrepareEnabling(General.Pen, !colorEnableByRegisteredTable, !colorEnableByRegisteredTable && pointHatchableProperties,
				                ref actInitialEnabling, !colorEnableByRegisteredTable && !showProperties);
				_hatchData.EnablePen = actInitialEnabling;
				
				if(_mode == Mode.MaterialInput)
				{
					actInitialEnabling = _hatchData.EnableLayer;
					// Layer fields may be disabled manually only when the hatch data does not
					// forbid layer selection; the plain Layer field is also design-disabled in
					// Input mode.
					PrepareEnabling(General.OverallLayer,
					                save, pointHatchableProperties && ! _hatchData.DisableLayerSelection, ref actInitialEnabling, !showProperties);
					_hatchData.EnableLayer = actInitialEnabling;
				} else
				{
					actInitialEnabling = _hatchData.EnableLayer;
					PrepareEnabling(General.Layer,
					                save, pointHatchableProperties && ! _hatchData.DisableLayerSelection, ref actInitialEnabling, !showProperties && _mode != Mode.Input);
					_hatchData.EnableLayer = actInitialEnabling;
				}
				
				if(_mode != Mode.DesignHatchWhilePainting)
				{
					// Standard fields are enabled by design only while the Standard type is
					// selected.
					if(_mode != Mode.Show || _hatchData.Type == (int)HatchType.Standard) // data shown
					{
						actInitialEnabling = _hatchData.EnableDistance;
						PrepareEnabling(Hatch.Distance, save, pointHatchableProperties,
						                ref actInitialEnabling, standardModeActive && ! showProperties);
						_hatchData.EnableDistance = actInitialEnabling;
						
						actInitialEnabling = _hatchData.EnableLengthGap;
						PrepareEnabling(Hatch.LengthGap, save, pointHatchableProperties,
						                ref actInitialEnabling, standardModeActive && ! showProperties);
						_hatchData.EnableLengthGap = actInitialEnabling;
						
						actInitialEnabling = _hatchData.EnableLengthLine;
						PrepareEnabling(Hatch.LengthLine, save, pointHatchableProperties,
						                ref actInitialEnabling, standardModeActive && ! showProperties);
						_hatchData.EnableLengthLine = actInitialEnabling;
						
						actInitialEnabling = _hatchData.EnableStyle;
						PrepareEnabling(Hatch.Name, save, pointHatchableProperties,
						                ref actInitialEnabling, standardModeActive && ! showProperties);
						_hatchData.EnableStyle = actInitialEnabling;
					}
				}
				
				// Design fields are enabled by design only while the Design type is selected.
				if(_mode != Mode.Show || _hatchData.Type == (int)HatchType.Design) // data shown
				{
					actInitialEnabling = _hatchData.EnableDesignName;
					PrepareEnabling(Design.Name, save, pointHatchableProperties,
					                ref actInitialEnabling, designModeActive && ! showProperties);
					_hatchData.EnableDesignName = actInitialEnabling;
					
					actInitialEnabling = _hatchData.EnableDistanceInX;
					PrepareEnabling(Design.SymbolDistanceInX, save, pointHatchableProperties,
					                ref actInitialEnabling, designModeActive && ! showProperties);
					_hatchData.EnableDistanceInX = actInitialEnabling;
					
					actInitialEnabling = _hatchData.EnableDistanceInY;
					PrepareEnabling(Design.SymbolDistanceInY, save, pointHatchableProperties,
					                ref actInitialEnabling, designModeActive && ! showProperties);
					_hatchData.EnableDistanceInY = actInitialEnabling;
					
					// The factor's enable state is never saved or user-disableable; the throwaway
					// flag only satisfies the ref parameter.
					bool dummy = false;
					PrepareEnabling(Design.SymbolFactor, false, false,
					                ref dummy, designModeActive && ! showProperties);
					
					actInitialEnabling = _hatchData.EnableOffset;
					PrepareEnabling(Design.Offset, save, pointHatchableProperties,
					                ref actInitialEnabling, designModeActive && ! showProperties);
					_hatchData.EnableOffset = actInitialEnabling;
				}
			}
			
			// Called after the local reactions so the base class sees the adjusted values and
			// enable states.
			base.UpdateModel(updateReason);
		}
		
		/// <summary>
		/// Wraps field.PrepareEnabling. When save is true and the field can be disabled manually,
		/// the field's current Enabled value is captured first and returned through initialEnabled;
		/// otherwise initialEnabled keeps the value that was passed in.
		/// </summary>
		private void PrepareEnabling(PropertiesField field, bool save,
		                             bool userDisablingAllowed, ref bool initialEnabled, bool enabledByDesign)
		{
			bool tmpInitialEnable = false;
			bool afterwardAssignment = false;
			if(save && field.CanBeDisabledManually)
			{
				tmpInitialEnable = field.Enabled;
				afterwardAssignment = true;
			}
			// Example: when the user has switched a field off and then changes the type,
			// initialEnabled comes back as false even if the stored flag was true, so the caller
			// writes false back to HatchData.
			field.PrepareEnabling(userDisablingAllowed, initialEnabled, enabledByDesign);
			if(afterwardAssignment)
			{
				initialEnabled = tmpInitialEnable;
			}
		}
		#endregion
		#region Main function
		
		/// <summary>
		/// This function creates and fills a `HatchSettingsModel` to show a dialog to the user.
		/// A `HatchData` will be passed as new settings.
		/// </summary>
		public static bool ShowDialog(Mode mode, HatchData hatchData, string layerSetName = "")
		{
			// The order matters: InitFields creates the fields that SetFieldValues then fills.
			HatchSettingsModel model = new HatchSettingsModel(mode, hatchData);
			var tempBuilder = new StrakonPropertiesModelBuilder(model);
			model.InitFields(tempBuilder, layerSetName);
			model.SetFieldValues(hatchData);
			DialogResult dialogResult;
			
			// The normal dialog gets a hatch preview and StopHatchCalculation as its cancel
			// handler; the design-while-painting variant has neither and uses its own title and
			// settings key.
			if(mode != Mode.DesignHatchWhilePainting)
				dialogResult = StrakonPropertiesDialog.ShowDialog(
					PropertiesDialogStyle.Pure, model,
					new HatchPreview(),
					StopHatchCalculation,
					GetTitle(mode), "HatchSettingsDialog");
			else
				dialogResult = StrakonPropertiesDialog.ShowDialog(
					PropertiesDialogStyle.Pure, model,
					HatchSettingsStrings.TitleModeDesignHatchWhilePainting, "DesignHatchSettingsDialog", false);

			// Show mode never reports success. On OK in any other mode, the edited values are
			// written into the model's HatchData.
			if(dialogResult == DialogResult.OK && mode != Mode.Show)
			{
				hatchData = model.GetHatchValues();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Event-handler signature, so it can be passed to the dialog; it tells Strakon that the
		/// dialog was cancelled.
		/// </summary>
		public static void StopHatchCalculation(object sender, EventArgs e)
		{
			Strakon.SetNotifyDialogCancelled();
		}

		/// <summary>
		/// Input and MaterialInput share one title.
		/// </summary>
		public static string GetTitle(Mode mode)
		{
			// find the right title for dialog
			if(mode == Mode.Input || mode == Mode.MaterialInput)
				return HatchSettingsStrings.TitleModeInput;
			if(mode == Mode.Selection)
				return HatchSettingsStrings.TitleModeSelection;
			if(mode == Mode.Correction)
				return HatchSettingsStrings.TitleModeCorrection;
			if(mode == Mode.GlobalCorrection)
				return HatchSettingsStrings.TitleModeGlobalCorrection;
			// Show, DesignHatchWhilePainting and any value not matched above fall through to the
			// Show title.
			return HatchSettingsStrings.TitleModeShow;
		}
		#endregion
	}
}
