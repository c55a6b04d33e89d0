using System;

namespace Fensarex.Geometry {
  /// <summary>
  /// Class to encapsulate common operations relating to angles.
  /// </summary>
  public sealed class Angle {
    public const double RightAngle = Math.PI / 2;

    /// <summary>
    /// Checks if the provided angles are equal in the range [0, 2Pi]
    /// </summary>
    /// <param name="a1">in radian</param>
    /// <param name="a2">in radian</param>
    /// <returns>true if angles are equal</returns>
    static public bool Equals(double a1, double a2) {
      // Both angles are brought into [0, 2Pi) first, so 0 and 2Pi compare equal.
      a1 = Normalize(a1);
      a2 = Normalize(a2);
      return Eps.Equals(a1, a2, Eps.Metric);
    }

    /// <summary>
    /// Checks if the angle is within a clockwise or counterclockwise range starting at startAngle and going sweepAngle.
    /// </summary>
    /// An angle can be within the range (startAngle, startAngle+sweepAngle) and beyond.
    /// This function treats "angle+n*2*Pi" equally, where n is an integer. Eg. if the range is (30, 210) then angle=15
    /// also means the angle 15 + 360 = 375 degree.
    /// @param angle the angle to check (in radian)
    /// @param startAngle begin of range (in radian)
    /// @param sweepAngle extent of range (in radian), either positive or negative
    /// @return whether angle refers to a direction that is within the range (with approximation handling)
    static public bool IsInRange(double angle, double startAngle, double sweepAngle) {
      double a, b;
      // A full turn covers every angle; normalizing its end would shrink it to the start alone.
      if (Math.Abs(sweepAngle) > 2*Math.PI - Eps.Metric) {
        return true;
      }
      // A zero sweep goes to the else branch, which gives the same empty range as a positive one.
      if ( sweepAngle > 0)  {
        a = startAngle;
        b = startAngle + sweepAngle;
      } else {
        a = startAngle + sweepAngle;
        b = startAngle;
      }
      angle = Normalize(angle);
      a = Normalize(a);
      b = Normalize(b);
      // The angle is shifted past a, so one test against b covers a range that wraps through 0.
      if (angle < a) {
        angle += 2*Math.PI;
      }
      if (b < a) {
        b += 2*Math.PI;
      }
      // Only the upper bound is tested; the lower bound already holds, because angle was moved to
      // at least a.
      return !Eps.IsGreater(angle, b, Eps.Metric);
    }

    /// <summary>
    /// Normalizes an angle so that it lies within the range [0 .. 2*PI).
    /// </summary>
    /// <param name="a">the angle in radians</param>
    /// <returns>Normalized angle</returns>
    static public double Normalize(double a) {
      for (; a < 0.0; a += 2*Math.PI) {}
      // Values within Eps.Metric below 2Pi wrap round to about zero, so results near a full turn
      // land near 0.
      for ( ; a > (2*Math.PI)-Eps.Metric; a -= 2*Math.PI) {}
      // The subtraction above can leave a tiny negative value, which is clamped to 0.
      if (a < 0.0) {
        a = 0.0;
      }
      return a;
    }

    static public double DegreeToRadiant(double a) {
      return a * (System.Math.PI / 180);
    }
    static public double RadiantToDegree(double a) {
      return a * (180 / System.Math.PI);
    }
  }
}
