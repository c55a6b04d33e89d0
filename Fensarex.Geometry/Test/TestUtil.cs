using System.Collections.Generic;

namespace Fensarex.Geometry.Test
{
    /// <summary>
    /// Rotations that rotated variants of the tests run through.
    /// </summary>
    public static class TestUtil
    {
        private static readonly double[] Degrees = { 0, 30, 90, 135, 270 };

        public static IEnumerable<Transformation2D> Rotations2D
        {
            get
            {
                foreach (double a in Degrees)
                    yield return Transformation2D.Rotation(Angle.DegreeToRadiant(a));
            }
        }

        public static IEnumerable<Transformation3D> Rotations3D
        {
            get
            {
                // The oblique axis (1, 2, 3) makes each rotation mix all three coordinates.
                var axes = new[] { Direction3D.X, Direction3D.Y, Direction3D.Z, new Direction3D(1, 2, 3) };
                // Yields 4 axes × 5 angles = 20 rotations, with 0 degrees giving the identity for
                // each axis.
                foreach (Direction3D axis in axes)
                    foreach (double a in Degrees)
                        yield return Transformation3D.Rotation(axis, Angle.DegreeToRadiant(a));
            }
        }
    }
}
