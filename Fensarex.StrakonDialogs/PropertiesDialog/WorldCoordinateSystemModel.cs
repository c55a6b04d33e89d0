/*
 * Builds a properties-dialog model that displays a world coordinate system record and lets the
 * user change only its mode and inactive flag. ShowDialog creates the model, whose constructor
 * registers every field, then SetFieldValues copies the record into the fields and the dialog is
 * shown. Only when the user confirms with OK does GetFieldValues write anything back, and the only
 * value it writes is the signed coordinate system mode. A negative mode stands for an inactive
 * system, and the list holds its absolute value.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public class WorldCoordinateSystemModel : StrakonPropertiesModel
	{
		public WorldCoordinateSystemModel()
		{
			InitFields();
		}

		#region General fields class
		public class GeneralFields
		{
			public NumberField Segment;
			public BoolField Inactive;
			public ListField<int> WorldCoordinateSystem;
			public TextField NameOfGlobalCRS;
			public NumberField ZeroPointX;
			public NumberField ZeroPointY;
			public NumberField Angle;
			public NumberField ReferencePoint1DrawingX;
			public NumberField ReferencePoint1DrawingY;
			public NumberField ReferencePoint2DrawingX;
			public NumberField ReferencePoint2DrawingY;
			public NumberField ReferencePoint1WorldX;
			public NumberField ReferencePoint1WorldY;
			public NumberField ReferencePoint2WorldX;
			public NumberField ReferencePoint2WorldY;
		}
		#endregion

		/// <summary>
		/// Field initializers run before the constructor body, so this instance exists by the time
		/// InitFields fills its members through out parameters.
		/// </summary>
		public GeneralFields General = new GeneralFields();

		private void InitFields()
		{
			StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
			// Every numeric field except Segment uses this precision.
			int decimalDigits = 5;

			//general
			builder.RootCategory(WorldCoordinateSystemStrings.General);
			// All fields start disabled, and SetFieldValues later enables only the Inactive
			// checkbox when the mode is not zero.
			builder.NumberField(out General.Segment, WorldCoordinateSystemStrings.Segment).WithEnabled(false);
			builder.NumberField(out General.Angle, WorldCoordinateSystemStrings.Angle).WithEnabled(false).WithUnit(Unit.Degree).WithDecimalPlaces(decimalDigits);

			builder.SubCategory(WorldCoordinateSystemStrings.WorldCoordinateSystem);
			builder.BoolField(out General.Inactive, WorldCoordinateSystemStrings.Inactive).WithEnabled(false);
			// The list offers the three modes from GetCoordinateSystems, and the field's value is
			// one of their ints.
			builder.ListField<int>(out General.WorldCoordinateSystem, WorldCoordinateSystemStrings.WorldCoordinateSystem, GetCoordinateSystems()).WithEnabled(false).WithIndentation(true);
			builder.TextField(out General.NameOfGlobalCRS, WorldCoordinateSystemStrings.NameOfGlobalCRS).WithEnabled(false);

			builder.SubCategory(WorldCoordinateSystemStrings.ZeroPoint);
			builder.NumberField(out General.ZeroPointX, WorldCoordinateSystemStrings.CoordinateX).WithEnabled(false).WithDecimalPlaces(decimalDigits);
			builder.NumberField(out General.ZeroPointY, WorldCoordinateSystemStrings.CoordinateY).WithEnabled(false).WithDecimalPlaces(decimalDigits);

			builder.SubCategory(WorldCoordinateSystemStrings.ReferencePoint1Drawing);
			builder.NumberField(out General.ReferencePoint1DrawingX, WorldCoordinateSystemStrings.CoordinateX).WithEnabled(false).WithDecimalPlaces(decimalDigits);
			builder.NumberField(out General.ReferencePoint1DrawingY, WorldCoordinateSystemStrings.CoordinateY).WithEnabled(false).WithDecimalPlaces(decimalDigits);

			builder.SubCategory(WorldCoordinateSystemStrings.ReferencePoint2Drawing);
			builder.NumberField(out General.ReferencePoint2DrawingX, WorldCoordinateSystemStrings.CoordinateX).WithEnabled(false).WithDecimalPlaces(decimalDigits);
			builder.NumberField(out General.ReferencePoint2DrawingY, WorldCoordinateSystemStrings.CoordinateY).WithEnabled(false).WithDecimalPlaces(decimalDigits);

			builder.SubCategory(WorldCoordinateSystemStrings.ReferencePoint1World);
			builder.NumberField(out General.ReferencePoint1WorldX, WorldCoordinateSystemStrings.CoordinateX).WithEnabled(false).WithDecimalPlaces(decimalDigits);
			builder.NumberField(out General.ReferencePoint1WorldY, WorldCoordinateSystemStrings.CoordinateY).WithEnabled(false).WithDecimalPlaces(decimalDigits);

			builder.SubCategory(WorldCoordinateSystemStrings.ReferencePoint2World);
			builder.NumberField(out General.ReferencePoint2WorldX, WorldCoordinateSystemStrings.CoordinateX).WithEnabled(false).WithDecimalPlaces(decimalDigits);
			builder.NumberField(out General.ReferencePoint2WorldY, WorldCoordinateSystemStrings.CoordinateY).WithEnabled(false).WithDecimalPlaces(decimalDigits);
		}

		#region Coordinate system list
		/// <summary>
		/// Option values 0, 1 and 2 are the absolute values of the stored mode, and the sign is
		/// handled separately by Inactive.
		/// </summary>
		private ListFieldOptions<int> GetCoordinateSystems()
		{
			var options = new ListFieldOptions<int>
			{
				{ WorldCoordinateSystemStrings.None, null, 0 },
				{ WorldCoordinateSystemStrings.PointAndAngle, null, 1 },
				{ WorldCoordinateSystemStrings.ReferencePoints, null, 2 }
			};

			return options;
		}
		#endregion

		public void SetFieldValues(WorldCoordinateSystemData data)
		{
			General.Segment.Value = data.Segment;
			General.Angle.Value = data.Angle;

			// The sign of the stored mode carries the inactive state. For example, -2 sets
			// Inactive to true and selects option 2.
			General.Inactive.Value = data.WorldCoordinateSystem < 0;
			// Mode 0 has no negative form, so Inactive stays disabled and cannot be set for it.
			General.Inactive.Enabled = data.WorldCoordinateSystem != 0;
			General.WorldCoordinateSystem.Value = System.Math.Abs(data.WorldCoordinateSystem);
			General.NameOfGlobalCRS.Value = data.NameOfGlobalCRS;

			General.ZeroPointX.Value = data.ZeroPointX;
			General.ZeroPointY.Value = data.ZeroPointY;

			General.ReferencePoint1DrawingX.Value = data.ReferencePoint1DrawingX;
			General.ReferencePoint1DrawingY.Value = data.ReferencePoint1DrawingY;
			General.ReferencePoint2DrawingX.Value = data.ReferencePoint2DrawingX;
			General.ReferencePoint2DrawingY.Value = data.ReferencePoint2DrawingY;

			General.ReferencePoint1WorldX.Value = data.ReferencePoint1WorldX;
			General.ReferencePoint1WorldY.Value = data.ReferencePoint1WorldY;
			General.ReferencePoint2WorldX.Value = data.ReferencePoint2WorldX;
			General.ReferencePoint2WorldY.Value = data.ReferencePoint2WorldY;
		}

		/// <summary>
		/// Writes back only the mode, combining the list choice and the checkbox into one signed
		/// int. Every other field is display-only and leaves data unchanged.
		/// </summary>
		public void GetFieldValues(WorldCoordinateSystemData data)
		{
			// The list field itself is negated, not a copy. Each call with Inactive set therefore
			// flips the value held in the field again, so it is called once per dialog run.
			if (General.Inactive.Value)
				General.WorldCoordinateSystem.Value = General.WorldCoordinateSystem.Value * -1;

			data.WorldCoordinateSystem = General.WorldCoordinateSystem.Value;
		}

		/// <summary>
		/// Returns true and updates data only when the dialog closes with OK. Any other result
		/// leaves data untouched and returns false.
		/// </summary>
		public static bool ShowDialog(WorldCoordinateSystemData data)
		{
			var model = new WorldCoordinateSystemModel();
			// This must run before the dialog opens so the fields show the record's values and the
			// Inactive checkbox gets its enabled state.
			model.SetFieldValues(data);
			var dlgResult = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, WorldCoordinateSystemStrings.WorldCoordinateSystem, "WorldCoordinateSystem");
			if (dlgResult == System.Windows.Forms.DialogResult.OK)
			{
				model.GetFieldValues(data);
				return true;
			}
			return false;
		}
	}
}
