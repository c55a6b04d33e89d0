/*
 * Checks text typed into a NumberField: it must parse as a double and, after rounding to the
 * field's decimal places, lie within min and max. Null means valid; otherwise the string from the
 * failing base check is returned.
 */
using System;
namespace Fensarex.DialogsBase.PropertiesDialog
{
   public class NumberFieldValidator : Fensarex.Util.DoubleValidator
   {
      NumberField _field;

      public NumberFieldValidator(NumberField field, double min, double max) : base (min, max)
      {
         _field = field;
      }

      public override string Validate(string input)
      {
         double doubleInput;
         string baseValidateResult = Fensarex.Util.DoubleValidator.IsConvertibleToDouble(input, out doubleInput);
         if (null != baseValidateResult)
            return baseValidateResult;
         double outVal = System.Math.Round(doubleInput, _field.DecimalPlaces);

         double minToTestAgainst = _min;
         double maxToTestAgainst = _max;

         // Limits are held in the field's Unit; when a different DisplayedUnit is shown they are
         // converted and rounded to the same places, e.g. a 500 mm minimum becomes 0.5 when meters
         // are displayed, while MinValue and MaxValue stay as open bounds.
         if (_field.Unit != null && _field.DisplayedUnit != null && _field.DisplayedUnit != _field.Unit)
         {
            if (minToTestAgainst != double.MinValue)
            {
               minToTestAgainst = _field.Unit.ConvertTo(_field.DisplayedUnit, minToTestAgainst);
               minToTestAgainst = System.Math.Round(minToTestAgainst, _field.DecimalPlaces);
            }
            if (maxToTestAgainst != double.MaxValue)
            {
               maxToTestAgainst = _field.Unit.ConvertTo(_field.DisplayedUnit, maxToTestAgainst);
               maxToTestAgainst = System.Math.Round(maxToTestAgainst, _field.DecimalPlaces);
            }
         }

         baseValidateResult = Fensarex.Util.DoubleValidator.IsBetweenMinMax(outVal, minToTestAgainst, maxToTestAgainst, minToTestAgainst, maxToTestAgainst);
         if (null != baseValidateResult)
            return baseValidateResult;

         return null;
      }
   }
}
