using System;
using System.Collections;
using Fensarex.Util;

namespace Fensarex.Geometry {
	/// <summary>
	/// Circle2D represents a circle or point if Radius is 0.
	/// </summary>
	public class Circle2D {
		#region private members
		private Point2D _center;
		private double _radius;
		#endregion
		
		#region public construction and destruction: Circle2D()
    /// <summary>
    /// Creates a Circle2D object
    /// </summary>
    /// <param name="center">the center of the circle or point if radius is 0</param>
    /// <param name="radius">the radius of the circle or 0 if point is provided</param>
    public Circle2D(Point2D center, double radius) {
			if (radius < 0) {
				throw new ArgumentException("radius < 0.0"); 
      }
			_center = center;
			_radius = radius;
		}

    /// <summary>
    /// Creates a Circle2D object.
    /// </summary>
    /// <param name="p1">first Point2D of circle</param>
    /// <param name="p2">second Point2D of circle</param>
    /// <param name="p3">third Point2D of circle</param>
    public Circle2D(Point2D p1, Point2D p2, Point2D p3) {
			Vector2D vec1 = new Vector2D(p1, p2);
			Vector2D vec2 = new Vector2D(p2, p3);

			// This catches repeated points only; true collinear points are caught when the
			// bisectors fail to meet below.
			if (vec1.IsZero() || vec2.IsZero()) {
				throw new ArgumentException("collinear points");
      }

			// Each line is the perpendicular bisector of one chord, and the center lies where they
			// meet.
			Line2D l1 = new Line2D(p1 + vec1*0.5, vec1.GetDirection().GetOrthogonal());
			Line2D l2 = new Line2D(p2 + vec2*0.5, vec2.GetDirection().GetOrthogonal());

			_center = l1.GetIntersection(l2);
			// Parallel bisectors mean collinear points, so no circle exists.
			if (_center == null) {
        throw new ArgumentException("collinear points"); 
      }
			_radius = _center.GetDistance(p1);	
		}

    /// <summary>
    /// Creates a Circle2D object.
    /// </summary>
    /// <param name="center">the center point of the circle</param>
    /// <param name="pointOnCircle">a point on the circle</param>
    public Circle2D(Point2D center, Point2D pointOnCircle) {
			_center = center;
			_radius = center.GetDistance(pointOnCircle);
		}
		#endregion
		
		#region public methods

		#region Query Properties

		/// <summary>
		/// Gets the center.
		/// </summary>
		public Point2D Center {
			get { return _center;	}
		}
	
		/// <summary>
		/// Gets the radius.
		/// </summary>
		public double Radius {
			get { return _radius; }
		}

    #endregion

		#region Geometric Query Methods

    /// <summary>
    /// Classifies a point as being (Side.In, Side.On or Side.Negative).
    /// </summary>
		public Side Classify(Point2D p) {
			// The comparison uses Eps's default tolerance, so points within it of the rim count as
			// On.
			switch (Eps.Compare(_center.GetDistance(p), _radius)) {
			case -1:
        // Point is inside the circle
				return Side.In;
			case  0:
        // Point is on the circle
				return Side.On;
			case  1:
        // Point is outside the circle
				return Side.Negative;
			default:
				return Side.On;
			}			
		}

    /// <summary>
    /// Checks whether the provided Point2D is in (or on the edge) this Circle2D.
    /// </summary>
    public bool Contains(Point2D p) {
			return Classify(p) != Side.Negative;
		}

    /// <summary>
    /// Gets the distance of the provided Point2D to this Circle2D.
    /// </summary>
    public double GetDistance(Point2D p) {
			// The result is negative inside the circle, zero on it, and positive outside.
			return _center.GetDistance(p) - _radius;
		}

    /// <summary>
    /// Gets the intersection(s) of this Circle2D with the provided Line2D.
    /// </summary>
    public Point2D[] GetIntersection(Line2D line) {
      ArrayList intersect = new ArrayList();
      // dir has unit length, so r is the parameter of the foot of the perpendicular from the
      // center, and t is the squared half-chord.
      Vector2D dir = line.GetDirection().ToVector();
      Point2D  p   = line.GetPoint();
      Vector2D m   = p - _center;
      double lambda = m.GetSquaredLength() - _radius*_radius;
      double r = dir.Dot(m);
      double t = r*r - lambda;
            
      // t is a squared length, so the tolerance is squared as well.
      if (Eps.IsLess(t, 0, Eps.Metric*Eps.Metric) ) {
        // no intersection
        return new Point2D[0];
      } 
      
      Point2D q = p + dir*-r;

      if (Eps.IsZero(t, Eps.Metric*Eps.Metric)) {
        // one common point        
        intersect.Add(q);
      } else {
        // two common points
        double s = Math.Sqrt(t);
        Point2D i1 = p + dir*(-r - s);
        Point2D i2 = p + dir*(-r + s);
        // Points that come out equal within tolerance are reported once, as the foot point q.
        if (i1 == i2) {
          intersect.Add(q);
        } else {
          intersect.Add (i1);
          intersect.Add (i2);
        }
      }

      return (Point2D[])intersect.ToArray(typeof(Point2D));
		}

    /// <summary>
    /// Gets the intersection(s) of this Circle2D with the provided Segment2D.
    /// </summary>
    public Point2D[] GetIntersection(Segment2D s) {  
      ArrayList intersect = new ArrayList();
		  BoundingBox2D bound1 = s.GetBoundingBox();
      Point2D[] intersection  = GetIntersection(s.GetLine());
      foreach (Point2D p in intersection) {
        // The line hits are cut to the segment's bounding box; since they lie on the line, this
        // keeps the ones on the segment.
        if (bound1.Contains(p)) {
          intersect.Add(p);
        }  
      }

      return (Point2D[])intersect.ToArray(typeof(Point2D));
		}

    /// <summary>
    /// Gets the intersection(s) of this Circle2D with the provided Circle2D.
    /// </summary>
    public Point2D[] GetIntersection(Circle2D c) {
      ArrayList intersect = new ArrayList();

			// same circle?
			if (this == c) {
				return new Point2D[0];
			}
			
      // find centers of these circles
			Vector2D centers = c._center - _center;
  		double squared_distance = centers.GetSquaredLength();
			double distance = Math.Sqrt(squared_distance);
  		
  		// if they are too far away or contain the other the intersection is empty/infinity
			double r_sum = _radius + c._radius;
			if (Eps.IsGreater(distance, Math.Abs(r_sum))) {
				return new Point2D[0];
			}
			
			double r_diff = _radius - c._radius;
			if (Eps.IsLess(distance, Math.Abs(r_diff))) {
				return new Point2D[0];
			}
			
			if (Eps.IsLess(distance, Math.Abs(r_sum))) {	
				// the circles have two common points
				if (Eps.IsLess(Math.Abs(r_diff), distance)) {
					double distance2_inv = 1/squared_distance;
					// lambda2 is the fraction of the center distance at which the chord crosses
					// the center line; for radii 5 and 5 at distance 8 it is 0.5.
					double lambda2 = 0.5*((  _radius * _radius - c._radius * c._radius) * distance2_inv + 1);
					Point2D q = _center + centers*lambda2;
					// The half-chord is scaled by the distance, because centers is not normalized.
					double  lambda1 =  Math.Sqrt(_radius*_radius*distance2_inv - lambda2*lambda2);
					Vector2D delta = centers.GetOrthogonal()*lambda1;
					intersect.Add(q-delta);
					intersect.Add(q+delta);
				} else {
					// one circle contains the other
					intersect.Add(_center + centers*(_radius/r_diff));
				}
			} else {
				// the circles have one common point
				intersect.Add(_center + centers*(_radius/r_sum));
			}
      return (Point2D[])intersect.ToArray(typeof(Point2D));
		}

    /// <summary>
    /// Gets the 2-dimensional bounding box of this Circle2D.
    /// </summary>
    public BoundingBox2D GetBoundingBox() {
			double x = _center.X;
			double y = _center.Y;
			return new BoundingBox2D(x-_radius, y-_radius, x+_radius, y+_radius);
		}
    
    /// <summary>
    /// Gets a Point2D for the provided angle (in radians) on the circle.
    /// </summary>
    /// <param name="alpha">the angle in radians</param>
		public Point2D GetPoint(double alpha) {
			return new Point2D(_center.X + Math.Cos(alpha)*_radius, _center.Y + Math.Sin(alpha)*_radius);
		}
		
    /// <summary>
    /// Transforms the Circle2D.
    /// </summary>
    public Circle2D Transform(Transformation2D t) {
			Vector2D v = new Vector2D(1, 0);
			// The scale is measured along x only, so it holds for uniform scaling; a non-uniform
			// transformation would not give a circle.
			double scale = v.Transform(t).GetLength();
			return new Circle2D(_center.Transform(t), _radius * scale);
		}
		
    /// <summary>
    /// Gets the Circle2D parallel to this at the provided distance.
    /// </summary>
    public Circle2D GetParallel(double distance) {
			// A negative distance larger than the radius throws in the constructor.
			return new Circle2D(_center, _radius+distance);
		}
		#endregion
		#endregion

		#region Operator overloads: == !=
    public static bool operator == (Circle2D c1, Circle2D c2) {
      if ((object)c1 == null && (object)c2 == null) {
        return true;
      } else if ((object)c1 == null || (object)c2 == null) {
        return false;
      } else {
        return c1.Equals(c2);
      }		
    }
    // !=()
    public static bool operator != (Circle2D c1, Circle2D c2) {
      return !(c1 == c2);
    }
		#endregion

    #region Eqals(), GetHashCode(), ToString()
    private bool Equals(Circle2D c) {
      // The centers are compared with Point2D's own ==.
      return _center == c._center &&
        Eps.Equals(_radius, c._radius);
    }
		
		public override bool Equals(Object o) {
			if (GetType() != o.GetType()) {
				return false;
			}
      return Equals((Circle2D)o);
		}

    public override int GetHashCode() {
      // Equality is approximate, so all instances share one hash code.
      return 0;
    }
    
    public override string ToString(){
			return StringTool.Format("Circle2D({0:G6}, {1:G6})", _center.ToString(), _radius);
		}  
    #endregion  
  }
}
