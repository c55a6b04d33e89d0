/*
 * NUnit tests for the static Angle helpers. They cover conversion between degrees and radians,
 * equality of angles modulo a full turn within a small absolute tolerance, and whether an angle
 * lies in a range given by a start angle and a signed sweep. The cached radian constants are built
 * with DegreeToRadiant itself, so the range tests also depend on that conversion being right.
 */
using System;
using NUnit.Framework;

namespace Fensarex.Geometry.Test
{
    [TestFixture]
    public class TestAngle
    {
        /// <summary>
        /// Radian values computed once with the converter under test. The range tests pass them and
        /// their negatives, so -Deg270 points the same way as Deg90.
        /// </summary>
        private static readonly double Deg45 = Angle.DegreeToRadiant(45);
        private static readonly double Deg90 = Angle.DegreeToRadiant(90);
        private static readonly double Deg135 = Angle.DegreeToRadiant(135);
        private static readonly double Deg180 = Angle.DegreeToRadiant(180);
        private static readonly double Deg270 = Angle.DegreeToRadiant(270);
        private static readonly double Deg315 = Angle.DegreeToRadiant(315);

        [Test]
        public void TestDegreeToRadiant()
        {
            Assert.AreEqual(0, Angle.DegreeToRadiant(0), 1e-5);
            Assert.AreEqual(Math.PI/2, Angle.DegreeToRadiant(90), 1e-5);
            Assert.AreEqual(0, Angle.RadiantToDegree(0), 1e-5);
            Assert.AreEqual(90, Angle.RadiantToDegree(Math.PI/2), 1e-5);
        }

        [Test]
        public void TestEquality()
        {
            Assert.IsTrue(Angle.Equals(0,0));
            Assert.IsTrue(!Angle.Equals(0, Math.PI));
            // Equality ignores whole turns in either direction, so 0 equals 2π, 10π, -2π and -10π.
            Assert.IsTrue(Angle.Equals(0, Math.PI*2));
            Assert.IsTrue(Angle.Equals(0, Math.PI*10));
            // The tolerance wraps around the turn: offsets of 9e-6 on either side of 0 or of 2π
            // still match, while the 20e-6 offsets below do not, so the bound lies between those
            // two values.
            Assert.IsTrue(Angle.Equals(0, 9e-6));
            Assert.IsTrue(Angle.Equals(0, 2*Math.PI- 9e-6));
            Assert.IsTrue(Angle.Equals(0, 2*Math.PI+ 9e-6));
            Assert.IsTrue(Angle.Equals(0, -2*Math.PI));
            Assert.IsTrue(Angle.Equals(0, -10*Math.PI));
            Assert.IsTrue(Angle.Equals(0, -9e-6));
            Assert.IsTrue(Angle.Equals(0, -2*Math.PI-9e-6));
            Assert.IsTrue(Angle.Equals(0, -2*Math.PI+9e-6));
            Assert.IsTrue(!Angle.Equals(0, 20e-6));
            Assert.IsTrue(!Angle.Equals(0, -20e-6));
            // Wrapping also holds when the first angle is not zero: 10e-6 and 2π+10e-6 are exactly
            // one turn apart.
            Assert.IsTrue(Angle.Equals(10e-6, 2*Math.PI+10e-6));
            Assert.IsTrue(Angle.Equals(-10e-6, 2*Math.PI-10e-6));
        }

        [Test]
        public void TestIsInRange()
        {
            // The third argument acts as a signed sweep from the second: 90° plus 135° covers 90°
            // to 225° counterclockwise. So 180° and -180° are inside, 0° and 270° (also -90°) are
            // outside, and the start angle itself counts.
            Assert.IsTrue(!Angle.IsInRange(0, Deg90, Deg135));
            Assert.IsTrue(Angle.IsInRange(Deg90, Deg90, Deg135));
            Assert.IsTrue(Angle.IsInRange(Deg180, Deg90, Deg135));
            Assert.IsTrue(!Angle.IsInRange(Deg270, Deg90, Deg135));
            Assert.IsTrue(Angle.IsInRange(-Deg270, Deg90, Deg135));
            Assert.IsTrue(Angle.IsInRange(-Deg180, Deg90, Deg135));
            Assert.IsTrue(!Angle.IsInRange(-Deg90, Deg90, Deg135));

            // A negative sweep runs clockwise: 90° by -135° covers 90° down to -45°, so 0° and
            // -270° (the same as 90°) are inside while 180° and 270° are not.
            Assert.IsTrue(Angle.IsInRange(0, Deg90, -Deg135));
            Assert.IsTrue(Angle.IsInRange(Deg90, Deg90, -Deg135));
            Assert.IsTrue(!Angle.IsInRange(Deg180, Deg90, -Deg135));
            Assert.IsTrue(!Angle.IsInRange(Deg270, Deg90, -Deg135));
            Assert.IsTrue(Angle.IsInRange(-Deg270, Deg90, -Deg135));
            Assert.IsTrue(!Angle.IsInRange(-Deg180, Deg90, -Deg135));
            Assert.IsTrue(!Angle.IsInRange(-Deg90, Deg90, -Deg135));
            
            // Both ends still accept angles that lie 9e-6 past them, the same margin Equals
            // accepts.
            Assert.IsTrue(Angle.IsInRange(-9e-6, 0, Deg90));
            Assert.IsTrue(Angle.IsInRange(Deg90+9e-6, 0, Deg90));
        }
    }
}
