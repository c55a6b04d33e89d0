/*
 * NUnit checks that Unit.ConvertTo converts a value from the receiving unit into the target unit,
 * for millimeters and meters into meters, centimeters and millimeters, including same-unit
 * conversions that must return the input.
 */
using Fensarex.Util;
using NUnit.Framework;

namespace Fensarex.DialogsBase.Test
{
   [TestFixture]
   public class TestUnit
   {
      [Test]
      public void CheckConvertTo()
      {
          // Tolerance for the floating-point comparisons.
          double delta = 0.00001;
          Assert.AreEqual(2.0, Unit.Millimeter.ConvertTo(Unit.Meter, 2000), delta);
          Assert.AreEqual(200.0, Unit.Millimeter.ConvertTo(Unit.Centimeter, 2000), delta);
          Assert.AreEqual(2000.0, Unit.Millimeter.ConvertTo(Unit.Millimeter, 2000), delta);

          Assert.AreEqual(3.0, Unit.Meter.ConvertTo(Unit.Meter, 3), delta);
          Assert.AreEqual(300.0, Unit.Meter.ConvertTo(Unit.Centimeter, 3), delta);
          Assert.AreEqual(3000.0, Unit.Meter.ConvertTo(Unit.Millimeter, 3), delta);

      }
   }
}
