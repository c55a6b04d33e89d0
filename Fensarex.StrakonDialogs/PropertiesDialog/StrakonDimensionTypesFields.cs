/*
 * Copies seven dimension-type flags between a DimensionTypes object and the matching BoolFields.
 * SetFieldValues loads the object into the fields and GetFieldValues writes them back. The fields
 * are not created here, so they must be assigned before either method is called.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces.DialogConfiguration;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public class StrakonDimensionTypesFields
	{
		public BoolField UseStraightDimensions;
		public BoolField UseArcDimensions;
		public BoolField UseRadialDimensions;
		public BoolField UseAngleDimensions;
		public BoolField UseDiameterDimension;
		public BoolField UseSlopeDimension;
		public BoolField UseCurveDimension;

		/// <summary>
		/// Copies each flag into its field's Value. UseDiameterDimension takes the plural
		/// UseDiameterDimensions property from the object.
		/// </summary>
		public void SetFieldValues(DimensionTypes types)
		{
			UseStraightDimensions.Value = types.UseStraightDimensions;
			UseArcDimensions.Value = types.UseArcDimensions;
			UseRadialDimensions.Value = types.UseRadialDimensions;
			UseAngleDimensions.Value = types.UseAngleDimensions;
			UseDiameterDimension.Value = types.UseDiameterDimensions;
			UseSlopeDimension.Value = types.UseSlopeDimension;
			UseCurveDimension.Value = types.UseCurveDimension;
		}

		/// <summary>
		/// Mirror of SetFieldValues: overwrites all seven flags on the given object with the
		/// current field values.
		/// </summary>
		public void GetFieldValues(DimensionTypes types)
		{
			types.UseStraightDimensions = UseStraightDimensions.Value;
			types.UseArcDimensions = UseArcDimensions.Value;
			types.UseRadialDimensions = UseRadialDimensions.Value;
			types.UseAngleDimensions = UseAngleDimensions.Value;
			types.UseDiameterDimensions = UseDiameterDimension.Value;
			types.UseSlopeDimension = UseSlopeDimension.Value;
			types.UseCurveDimension = UseCurveDimension.Value;
		}
	}
}
