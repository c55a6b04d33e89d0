using System;
using Fensarex.Util;

namespace Fensarex.Geometry {
	/// <summary>
	/// Represents a 2 dimensional vector with length =1
	/// </summary>
	public class Direction2D {

    #region Default members: X() and Y()  
    /// <value>(1, 0)</value>
    public static readonly Direction2D X = new Direction2D(1,-0);
    /// <value>(0, 1)</value>
    public static readonly Direction2D Y = new Direction2D(0, 1);
    #endregion	

    #region private members
    private double _dx;
    private double _dy;
    #endregion

		#region public construction and destruction: Direction2D()
    /// <summary>
    /// Creates a normalized Direction2D object.
    /// </summary>
    /// <param name="dx">dx of (dx, dy) nonzero</param>
    /// <param name="dy">dy of (dx, dy) nonzero</param>    
    public Direction2D(double dx, double dy) {
      Initialize(dx, dy, false);
    }

    /// <summary>
    /// Creates a normalized Direction2D object.
    /// </summary>
    /// <param name="v">nonzero vector</param>
    public Direction2D(Vector2D v) {
      Initialize(v.X, v.Y, false);
		}

    /// <summary>
    /// Creates a Direction2D object from an angle.
    /// </summary>
    /// <param name="angle">the angle in radians</param>
    public Direction2D(double angle) {
      // Cos and sin already give unit length, so no normalizing is needed.
      _dx = Math.Cos(angle);
      _dy = Math.Sin(angle);
    }

    /// <summary>
    /// With normalized true the values are kept as they are; the caller must pass a unit vector.
    /// </summary>
    internal Direction2D(double dx, double dy, bool normalized) {
      Initialize(dx, dy, normalized);
    }
		#endregion

    #region public methods
    #region Query Properties
    /// <summary>
    /// Gets the ith component of the direction (i=0: x and i=1: y) .
    /// </summary>
    /// <remarks>
    /// Read-only indexer.
    /// </remarks>
    public double this[int index] {
      get {
        // Any even index gives x and any odd index gives y; a negative odd index gives -1 and so
        // returns x.
        return ((index%2) == 0) ? _dx : _dy;
      }
    }

    /// <summary>
    /// Gets the x-component of this Direction2D.
    /// </summary>
    public double DX {
      get { return _dx; }
    }

    /// <summary>
    /// Gets the y-component of this Direction2D.
    /// </summary>
    public double DY {
      get { return _dy; }
    }

    /// <summary>
    /// Gets the angle as atan2(y, x) with values in the range -pi .. pi.
    /// </summary>
    /// <seealso cref="Math.Atan2(double, double)"/>
    public double GetAngle() {
      return Math.Atan2(_dy, _dx);
    }
    #endregion

    #region arithmetic methods
    
    /// <summary>
    /// Gets the inverted Direction2D.
    /// </summary>
    /// <remarks>
    /// unary minus operator.
    /// </remarks>
    public static Direction2D operator -(Direction2D d) {
      // Negating a unit vector keeps it unit, so normalizing is skipped.
      return new Direction2D(-d._dx, -d._dy, true);
		}

    /// <summary>
    /// Gets the left handed orthogonal Direction2D.
    /// </summary>
    public Direction2D GetOrthogonal() {
      // The result is turned 90 degrees counterclockwise, for example (1, 0) becomes (0, 1).
      return new Direction2D(-_dy, _dx, true);
		}
    #endregion

    #region geometric methods

    /// <summary>
    /// Gets the transformed direction.
    /// </summary>
    public Direction2D Transform(Transformation2D t) {
      return t.Transform(this);
		}    

    /// <summary>
    /// Gets a Vector2D representing the same values as the Direction2D.
    /// </summary>    
    public Vector2D ToVector() {
      return new Vector2D(_dx, _dy);
    }

    /// <summary>
    /// Checks whether the provided Direction2D is orthogonal to this Direction2D.
    /// </summary>
    public bool IsOrthogonal(Direction2D d) {
      // Both are unit vectors, so the dot product is the cosine of the angle between them.
      return Math.Abs(_dx * d._dx + _dy * d._dy) < Eps.Metric;
		}
		
		public static Vector2D operator *(Direction2D d, double scalar) {
			return new Vector2D(d._dx*scalar, d._dy*scalar);
		}
    #endregion
    #endregion

    private void Initialize(double dx, double dy, bool normalized) {
      // if normalized = true don't try to normalize it
      if (normalized) {
        _dx = dx;
        _dy = dy;
        return;
      }
      Vector2D v = new Vector2D(dx, dy);
      if (v.IsZero()) {
        throw new ArgumentException("new Vector2D(dx, dy).IsZero");
      }
      // Normalize
      double l = 1/v.GetLength();
      _dx = dx * l;
      _dy = dy * l;
    }

    #region Operator overloads: == !=
    public static bool operator == (Direction2D d1, Direction2D d2) {
      if ((object)d1 == null && (object)d2 == null) {
        return true;
      } else if ((object)d1 == null || (object)d2 == null) {
        return false;
      } else {
        return d1.Equals(d2);
      }		
    }
    // !=()
    public static bool operator != (Direction2D d1, Direction2D d2) {
      return !(d1 == d2);
    }
    #endregion

    #region Eqals(), GetHashCode(), ToString()
    private bool Equals(Direction2D d) {
      double dx = _dx - d._dx;
      double dy = _dy - d._dy;
      // The squared distance is compared with the squared tolerance, so no square root is needed.
      return Math.Abs(dx*dx + dy*dy) < Eps.Metric*Eps.Metric;
    }
    public override bool Equals(Object o) {
			if (GetType() != o.GetType()) {
				return false;
			}
      return Equals((Direction2D)o);
		}

    public override int GetHashCode() {
      // Equality is approximate, so all instances share one hash code.
      return 0;
    }

    public override string ToString() {
      return StringTool.Format("Direction2D({0:G6}, {1:G6})", _dx, _dy);
		}    
    #endregion
  }
}
