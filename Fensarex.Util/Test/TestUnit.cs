/*
 * Checks decimal places for a precision, both rounding orders, abbreviation lookup and label
 * suffixes.
 */
using NUnit.Framework;

namespace Fensarex.Util.Test
{
    [TestFixture]
    public class TestUnit
    {
        [Test]
        public void TestConvertAndRound()
        {
            // Millimetre precision means 3 decimal places in metres, 1 in centimetres, 2 in inches.
            Assert.AreEqual(3, Unit.Meter.GetDecimalPlacesForPrecisionOf(Unit.Millimeter));
            Assert.AreEqual(1, Unit.Centimeter.GetDecimalPlacesForPrecisionOf(Unit.Millimeter));
            Assert.AreEqual(2, Unit.Inch.GetDecimalPlacesForPrecisionOf(Unit.Millimeter));
            // 123.456 cm is 1.23456 m; millimetre precision in metres is 3 places, giving 1.235.
            Assert.AreEqual(1.235, Unit.Centimeter.ConvertToAndRound(123.456, Unit.Meter, Unit.Millimeter), 1e-9);
            // 12.34567 m is first rounded to 3 places, giving 12.346, and times 100 that gives
            // 1234.6 cm.
            Assert.AreEqual(1234.6, Unit.Meter.RoundAndConvertTo(12.34567, Unit.Centimeter, Unit.Millimeter), 1e-9);
            Assert.AreSame(Unit.Foot, Unit.ByAbbreviation("foot"));
            Assert.AreEqual("Length [cm]", Unit.Centimeter.AddAbbreviation("Length"));
        }
    }
}
