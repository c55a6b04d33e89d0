/*
 * Holds the geometry tolerances and the comparison helpers that apply them to doubles. The
 * overloads without an `eps` argument use `Distance` (1e-7). The `Direction` tolerances (1e-5)
 * apply to unit-vector components and normal coefficients, and the `Squared` constants let callers
 * compare squared lengths without taking a square root.
 */
namespace Fensarex.Geometry
{
    using System;

    public sealed class Eps
    {
        public const double Distance = 1e-7;
        public const double SquaredDistance = Distance * Distance;
        public const double Direction = 1e-5;
        public const double SquaredDirection = Direction * Direction;
        public const double Metric = 1e-5;

        public static bool IsLess(double d1, double d2)
        {
            return IsLess(d1, d2, Distance);
        }

        public static bool IsGreater(double d1, double d2)
        {
            return IsGreater(d1, d2, Distance);
        }

        public static bool Equals(double d1, double d2)
        {
            return Equals(d1, d2, Distance);
        }

        public static int Compare(double d1, double d2)
        {
            return Compare(d1, d2, Distance);
        }

        /// <summary>
        /// Returns true only when d1 is below d2 by more than eps. For example, IsLess(1,
        /// 1.00000005) is false with the default 1e-7.
        /// </summary>
        public static bool IsLess(double d1, double d2, double eps)
        {
            return d1 + eps < d2;
        }

        /// <summary>
        /// Returns true only when d1 exceeds d2 by more than eps, mirroring IsLess.
        /// </summary>
        public static bool IsGreater(double d1, double d2, double eps)
        {
            return d1 - eps > d2;
        }

        public static bool Equals(double d1, double d2, double eps)
        {
            return Math.Abs(d1 - d2) < eps;
        }

        public static bool IsZero(double d, double eps)
        {
            return Equals(d, 0, eps);
        }
        
        /// <summary>
        /// Values within eps of each other compare as 0. Outside that band the plain ordering
        /// decides, so Compare(1, 1.5) returns -1.
        /// </summary>
        public static int Compare(double d1, double d2, double eps)
	    {
		    if (Eps.Equals(d1, d2, eps)) return 0;
		    if (d1 < d2) return -1; else return 1;
	    }
    }
}
