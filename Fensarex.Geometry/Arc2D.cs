using System;
using System.Collections;
using Fensarex.Util;

namespace Fensarex.Geometry {
	/// <summary>
	/// Arc2D represents an arc in 2-dimensional space.
	/// </summary>
	public class Arc2D {
		#region private members
		private Circle2D _circle;
		private double _sourceAngle;
		private double _sweepAngle;
		#endregion

		#region public construction and destruction: Arc2D()
    /// <summary>
    /// Creates an Arc2D object.
    /// </summary>
    /// <param name="sourceAngle">In radians with 0 corresponding to the positive X-direction.</param>
    /// <param name="sweepAngle">In radians.</param>
    public Arc2D(Circle2D circle, double sourceAngle, double sweepAngle) {
			// A sweep of exactly 2Pi or -2Pi is allowed and stands for a full circle.
			if (sweepAngle < -2*Math.PI || sweepAngle > 2*Math.PI) {
				throw new ArgumentException("sweepAngle not in [-2Pi, 2Pi]");
      }

      _circle = circle; 
			// Only the source angle is normalized; the sweep keeps its sign, which gives the
			// orientation.
			_sourceAngle = Angle.Normalize(sourceAngle);
			_sweepAngle = sweepAngle;
		}

    /// <summary>
    /// Creates an Arc2D object.
    /// </summary>
    public Arc2D(Point2D startPoint, Point2D pointOnCircle, Point2D endPoint) {
      _circle = new Circle2D(startPoint, pointOnCircle, endPoint);

      Point2D center = _circle.Center;
      Vector2D vec1 = new Vector2D(center, startPoint);
      Vector2D vec2 = new Vector2D(center, endPoint);
      _sourceAngle = vec1.GetAngle();
      // This is the counterclockwise sweep from start to end, in [0, 2Pi).
      _sweepAngle = Angle.Normalize(vec2.GetAngle() - _sourceAngle);
      // For a clockwise pass the complement is taken with a negative sign, for example a
      // counterclockwise sweep of Pi/2 becomes -3Pi/2.
      if (Point2D.GetOrientation(startPoint, pointOnCircle, endPoint) == Orientation.RightTurn) {
        _sweepAngle = -Angle.Normalize(2 * Math.PI - _sweepAngle);        
      }
    }

    #endregion

		#region public methods		

		#region Query Properties

		/// <summary>
		/// The Circle2D of this Arc2D
		/// <seealso cref="Fensarex.Geometry.Circle2D"/>
		/// </summary>
		public Circle2D Circle {
			get { return _circle; }
		}
	
		/// <summary>
    /// Gets the angle in radian under which the arc starts.
		/// </summary>
		public double SourceAngle {
			get { return _sourceAngle; }
		}
	
		/// <summary>
    /// Gets the angle in radian under which the arc ends.
		/// </summary>
		public double TargetAngle {
			get { return Angle.Normalize(_sourceAngle + _sweepAngle); }
		}

		/// <summary>
		/// Gets the sweep angle in radian.
		/// </summary>
		public double SweepAngle {
			get { return _sweepAngle; }
		}

    /// <summary>
    /// Gets the orientation.
    /// </summary>
    /// <seealso cref="Fensarex.Geometry.Orientation"/>
    public Orientation Orientation {
      get { return _sweepAngle >= 0 ? Orientation.LeftTurn : Orientation.RightTurn; }
    }
    #endregion

    #region Geometric Query Methods

    /// <summary>
    /// Gets a Point2D instance representing the source of this Arc2D.
    /// </summary>
    public Point2D GetSource() {
			return _circle.GetPoint(_sourceAngle);
		}

    /// <summary>
    /// Gets a Point2D instance representing the target of this Arc2D. 
    /// </summary>
    public Point2D GetTarget() {
			return _circle.GetPoint(TargetAngle);
		}

    /// <summary>
    /// Checks whether this Arc2D is degenerate.
    /// </summary>
    public bool IsDegenerate {
      // The sweep is compared without normalizing, so a sweep of 2Pi stays a full circle and is
      // not degenerate.
      get { return Fensarex.Geometry.Eps.Equals(_sweepAngle, 0, Fensarex.Geometry.Eps.Metric); }
    }

    /// <summary>
    /// Checks whether the Arc2D is contains the provided point.
    /// </summary>
    public bool Contains(Point2D p) {
			// The circle test comes first; the angle test alone would accept any point on the ray
			// from the center.
			if (_circle.Classify(p) != Side.On) {
				return false;
			} else {
				Vector2D vec = new Vector2D(_circle.Center, p);
        return Fensarex.Geometry.Angle.IsInRange(vec.GetAngle(), _sourceAngle, _sweepAngle);
			}
		}

    /// <summary>
    /// Gets the distance of the provided point to this Arc2D.
    /// </summary>
    /// <remarks>
    /// If the point is on the circle but not within the arc, the source and target points are tested.
    /// </remarks>
    public double GetDistance(Point2D p) {      
			Point2D center = _circle.Center;
			double  radius = _circle.Radius;
			// Every point of the circle is at the same distance from the center, so the radius is
			// returned before the vector gets no angle.
			if (p == center) {
				return radius;
			}
			Vector2D vec = new Vector2D(center, p);
			if (Fensarex.Geometry.Angle.IsInRange(vec.GetAngle(), _sourceAngle, _sweepAngle)) {
				return Math.Abs(center.GetDistance(p) - radius);
			} else {
        // Outside the angular range the nearest point is one of the two end points.
        return Math.Min(p.GetDistance(GetSource()), p.GetDistance(GetTarget()));
			}
		}

    /// <summary>
    /// Gets the length of this Arc2D.
    /// </summary>
    public double GetLength() {
      if (IsDegenerate) {
        return 0;
      } else {
        return Math.Abs(_sweepAngle) * _circle.Radius;
      }
    }

    /// <summary>
    /// Gets the intersection(s) of this Arc2D with the provided line.
    /// </summary>
    public ArrayList GetIntersection(Line2D line) {
      ArrayList intersect = new ArrayList();
      Point2D[] intersection = _circle.GetIntersection(line);
      foreach (Point2D p in intersection) {
        if (Contains(p)) {
          intersect.Add(p);
        }
      }
      return intersect;
		}

    /// <summary>
    /// Gets the intersection(s) of this Arc2D with the provided line segment.
    /// </summary>
    public ArrayList GetIntersection(Segment2D s) {
      ArrayList intersect = new ArrayList();
      Point2D[] intersection  = _circle.GetIntersection(s);
      foreach (Point2D p in intersection) {
        if (Contains(p)) {
          intersect.Add(p);
        }
      }
      return intersect;
		}

    /// <summary>
    /// Gets the intersection(s) of this Arc2D with the provided circle.
    /// </summary>
    public ArrayList GetIntersection(Circle2D c) {
      ArrayList intersect  = new ArrayList();
      Point2D[] intersection  = _circle.GetIntersection(c);
      foreach (Point2D p in intersection) {
        if (Contains(p)) {
          intersect.Add(p);
        }
      }
      return intersect;
		}

    /// <summary>
    /// Gets the intersection(s) of this Arc2D with the provided arc.
    /// </summary>
    public ArrayList GetIntersection(Arc2D a) {
      ArrayList intersect = new ArrayList();
      Point2D[] intersection  = _circle.GetIntersection(a.Circle);
      foreach (Point2D p in intersection) {
        // A point must lie on both arcs, not only on both circles.
        if (Contains(p) && a.Contains(p)) {
          intersect.Add(p);
        }
      }
      return intersect;
		}

    /// <summary>
    /// Gets the 2-dimensional bounding box of this Arc2D.
    /// </summary>
    public BoundingBox2D GetBoundingBox()	{
			// The end points alone miss any axis extreme that the arc passes through, so the
			// quarter angles below are added.
			BoundingBox2D bound = new BoundingBox2D(GetSource(),GetTarget());

      for (int i=0; i<4; ++i) {
        double angle = _quaterAngles[i];        
        if (Fensarex.Geometry.Angle.IsInRange(angle, _sourceAngle, _sweepAngle)) {
          bound = bound + new BoundingBox2D(_circle.GetPoint(angle));
        }
      }
			return bound;
		}

    /// <summary>
    /// Transforms the Arc2D.
    /// </summary>
    public Arc2D Transform(Transformation2D t) {
      // Three distinct points are needed to rebuild the arc, so a zero sweep keeps the transformed
      // circle and takes its angle from the transformed source point.
      if (IsDegenerate) {
        // Special case: degenerate arc
        Point2D center = _circle.Center.Transform(t);
        Point2D p      = GetSource().Transform(t);
        Vector2D radius = new Vector2D (center, p);
        double angle = radius.GetAngle();
        return new Arc2D(_circle.Transform(t), angle, 0); 
      } else if (Fensarex.Geometry.Angle.Equals(_sweepAngle, 0)) {
        // A full circle has equal end points, so its first half is transformed and doubled.
        Arc2D half = new Arc2D(_circle, _sourceAngle, _sweepAngle/2).Transform(t);
        return new Arc2D(half.Circle, half.SourceAngle, half.SweepAngle > 0 ? 2*Math.PI : -2*Math.PI);
      } else {
        // Transform 3 points
        double middleAngle = _sourceAngle + _sweepAngle/2;

        Point2D p1 = GetSource().Transform(t);
        Point2D p2 = _circle.GetPoint(middleAngle).Transform(t);        
        Point2D p3 = GetTarget().Transform(t);

        // Rebuilding from three transformed points keeps the direction right under mirroring,
        // where the sweep sign flips.
        return new Arc2D(p1, p2, p3);
      }
		}
    
    /// <summary>
    /// Returns the inverted Arc2D.
    /// </summary>
		public Arc2D GetInverse() {
			// The new source is the old target, and the sweep is run backwards.
			return new Arc2D(_circle, _sourceAngle+_sweepAngle, -_sweepAngle);
		}
    
    /// <summary>
    /// Gets the parallel Arc2D at the provided distance.
    /// </summary>
    public Arc2D GetParallel(double distance) {
      return new Arc2D(_circle.GetParallel(distance), _sourceAngle, _sweepAngle);
    }
		#endregion

		#endregion

    #region Operator overloads: == !=
    public static bool operator == (Arc2D a1, Arc2D a2) {
      if ((object)a1 == null && (object)a2 == null) {
        return true;
      } else if ((object)a1 == null || (object)a2 == null) {
        return false;
      } else {
        return a1.Equals(a2);
      }		
    }
    public static bool operator != (Arc2D a1, Arc2D a2) {
      return !(a1 == a2);
    }
    #endregion

    #region Eqals(), GetHashCode(), ToString()
    private bool Equals(Arc2D a) {
      return _circle.Equals(a._circle) && 
        Fensarex.Geometry.Angle.Equals( _sourceAngle, a._sourceAngle) && 
        Fensarex.Geometry.Eps.Equals(_sweepAngle, a._sweepAngle, Fensarex.Geometry.Eps.Metric);
		}
		
		public override bool Equals(object o) {
			// o must not be null; o.GetType() throws on null.
			if (GetType() != o.GetType()) {
				return false;
			}
	    return Equals((Arc2D)o);
	  }

    public override int GetHashCode() {
      // Equality is approximate, so all instances share one hash code.
      return 0;
    }

    public override string ToString() {
      return StringTool.Format("Arc2D({0}, {1:G6}, {2:G6})", _circle, _sourceAngle, TargetAngle);
    }
    #endregion

    /// <summary>
    /// These are the angles where the circle reaches its minimum or maximum x or y.
    /// </summary>
    private static double[] _quaterAngles = {0, Math.PI/2, Math.PI, 3*Math.PI/2 };
	}
}
