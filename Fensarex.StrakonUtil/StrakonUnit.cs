using System;
using static Fensarex.StrakonInterfaces.Services;
using ILengthUnit = Fensarex.Util.Unit;
using LengthUnit = Fensarex.Util.Unit;
using MetricLengthUnit = Fensarex.Util.Unit;
using NonMetricLengthUnit = Fensarex.Util.Unit;

namespace Fensarex.StrakonUtil
{
	/// <summary>
	/// defines some Strakon unit helpers
	/// </summary>
	public class StrakonUnit
	{
		/// <summary>
		/// defines constant references for various Strakon unit allocations
		/// </summary>
		public enum ReinforcementUnitIndex
		{
			Dimensions = 0,
			EdgeDistance = 1,
			HookSankLengths = 2,
			IronDistance = 3,
			LapLength = 4
		}

		/// <summary>
		/// Converts a length in cm into the standard unit, rounded to millimetre precision.
		/// </summary>
		public static double ConvertAndRoundLength(double length)
		{
			return MetricLengthUnit.Centimeter.ConvertToAndRound(length, GetStandardLengthUnit(), MetricLengthUnit.Millimeter);
		}

		/// <summary>
		/// The reverse direction: standard unit to cm, rounded first.
		/// </summary>
		public static double RoundAndConvertLengthTo(double length)
		{
			return GetStandardLengthUnit().RoundAndConvertTo(length, MetricLengthUnit.Centimeter, MetricLengthUnit.Millimeter);
		}

		public static int GetDecimalPlacesForStandardLengthUnit()
		{
			return GetStandardLengthUnit().GetDecimalPlacesForPrecisionOf(MetricLengthUnit.Millimeter);
		}

		public static int GetDecimalPlacesForReinforcementLengthUnit(ILengthUnit unit)
		{
			// One decimal place fewer than millimetre precision, but never below zero.
			return Math.Max(0, unit.GetDecimalPlacesForPrecisionOf(MetricLengthUnit.Millimeter) - 1);
		}

		/// <summary>
		/// returns the standard length unit which is selected in the options dialog
		/// </summary>
		/// <returns>standard length unit</returns>
		public static ILengthUnit GetStandardLengthUnit()
		{
			string unitName = Strakon.GetInputUnit();
			// "ftin" has no ILengthUnit, so it is read as feet.
			if (unitName == "ftin")
			{
				unitName = "foot";
			}
			// Falls back to cm when the abbreviation is not known.
			return LengthUnit.ByAbbreviation(unitName) ?? MetricLengthUnit.Centimeter;
		}

		public static ILengthUnit GetLengthUnit(int value)
		{
			return LengthUnit.ByAbbreviation(GetLengthUnit(value, false)) ?? MetricLengthUnit.Centimeter;
		}

		/// <summary>
		/// return an unit for special case values that are distributed widely
		/// </summary>
		/// <param name="value">unit value (Profile INT*2__VORBELEGUNGEN,INPUT_UNIT)</param>
		/// <param name="ftinAllowed">if false, return "foot" instead of "ftin"</param>
		/// <returns>unit abbreviation</returns>
		/// <see>Strakon.GetLengthUnit(int)</see>
		public static string GetLengthUnit(int value, bool ftinAllowed)
		{
			string unitName = Strakon.GetLengthUnit(value);
			if (unitName == "ftin" && !ftinAllowed)
			{
				unitName = "foot";
			}
			return unitName;
		}

		public static ILengthUnit GetLocationPlanLengthUnit()
		{
			// standardUnit is not used in the result; the fallback is always cm.
			ILengthUnit standardUnit = GetStandardLengthUnit();

			int unitValue;
			// If the setting is missing, unitValue passes on whatever GetInt returns.
			return
				LengthUnit.ByAbbreviation(GetLengthUnit(Fensarex.StrakonInterfaces.Services.Settings.GetInt("POSITIONSPLAN", "EINHEIT", out unitValue), false)) ??
				MetricLengthUnit.Centimeter;
		}

		/// <summary>
		/// returns the reinforcement length unit which is defined by the given abbreviation
		/// </summary>
		/// <param name="abbrev">reinforcement length unit's abbreviation</param>
		/// <returns>reinforcement length unit</returns>
		public static ILengthUnit GetReinforcementLengthUnit(string abbrev)
		{
			switch (abbrev)
			{
				case "m":
					return MetricLengthUnit.Meter;
				case "cm":
					return MetricLengthUnit.Centimeter;
				case "mm":
					return MetricLengthUnit.Millimeter;
				case "inch":
					return NonMetricLengthUnit.Inch;
				case "foot":
					return NonMetricLengthUnit.Foot;
				case "yard":
					return NonMetricLengthUnit.Yard;
				default:
					return GetStandardLengthUnit();
			}
		}

		/// <summary>
		/// returns the reinforcement length unit which is defined by the given value
		/// </summary>
		/// <param name="value">reinforcement length unit's value</param>
		/// <returns>reinforcement length unit</returns>
		public static ILengthUnit GetReinforcementLengthUnit(int value)
		{
			switch (value)
			{
				case 1:
					return MetricLengthUnit.Meter;
				case 2:
					return MetricLengthUnit.Centimeter;
				case 3:
					return MetricLengthUnit.Millimeter;
				case 4:
					return NonMetricLengthUnit.Inch;
				case 5:
					return NonMetricLengthUnit.Foot;
				case 6:
					return NonMetricLengthUnit.Yard;
				// 7 means "use the standard input unit", the same as any unknown value.
				case 7:
				default:
					return GetStandardLengthUnit();
			}
		}

		/// <summary>
		/// returns the predefined reinforcement unit (Profile INT*2__VORBELEGUNGEN,BEW_DIM_EG)
		/// </summary>
		/// <param name="index">index of wanted value</param>
		/// <returns>length unit and given decimal places</returns>
		/// <see>GetDecimalPlacesForReinforcementLengthUnit(ILengthUnit)</see>
		public static ILengthUnit GetReinforcementUnit(int index, out int decimalPlaces)
		{
			// The default "2 2 2 2 2" gives cm for all five ReinforcementUnitIndex entries.
			string valueString = Profile.GetValue(
				"INT*2__VORBELEGUNGEN",
				"BEW_DIM_EG",
				"2 2 2 2 2"
				);
			valueString = StrakonUnitValueAccessor.GetValueAtIndex(index, valueString, "2");
			// int.Parse throws when the profile entry is not numeric.
			ILengthUnit unit = GetReinforcementLengthUnit(int.Parse(valueString));
			decimalPlaces = GetDecimalPlacesForReinforcementLengthUnit(unit);
			return unit;
		}

		public static double ConvertFromToAndRound(double value, ILengthUnit valueUnit, ILengthUnit targetUnit)
		{
			// Returns 0 when either unit is null.
			double convertedValue = 0;
			if (valueUnit != null && targetUnit != null)
			{
				convertedValue = valueUnit.ConvertTo(targetUnit, value);
				int decimalPlaces = GetDecimalPlacesForReinforcementLengthUnit(targetUnit);
				convertedValue = Math.Round(convertedValue, decimalPlaces);
			}
			return convertedValue;
		}
	}
}
