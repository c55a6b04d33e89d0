using System;
using Fensarex.Util;

namespace Fensarex.Geometry {
	/// <summary>
	/// BoundingBox2D is used to represent a 2-dimensional bounding box (usually of an Arc2D, Segment2D or Point2D object).
	/// </summary>
	public class BoundingBox2D {
		#region private members
		private double _minX;
		private double _maxX;
		private double _minY;
		private double _maxY;
    #endregion  

		#region public static members
  	/// <summary>
  	/// Empty is marked by min greater than max, which IsEmpty checks only on X.
  	/// </summary>
  	public static readonly BoundingBox2D Empty = new BoundingBox2D();
		#endregion

		#region Constructor

		/// <summary>
		/// This is the empty state, with min greater than max.
		/// </summary>
		private BoundingBox2D() {
			_minX = _minY =  1.0;
			_maxX = _maxY = -1.0;
		}
    
    /// <summary>
    /// Creates a BoundingBox2D object.
    /// </summary>
    public BoundingBox2D(double minX, double minY, double maxX, double maxY) {
			_minX = Math.Min(minX,maxX);
			_maxX = Math.Max(minX,maxX);
			_minY = Math.Min(minY,maxY);
			_maxY = Math.Max(minY,maxY);
		}

    /// <summary>
    /// Creates a BoundingBox2D object.
    /// </summary>
    public BoundingBox2D(Point2D p) {
			_minX = _maxX = p.X;
			_minY = _maxY = p.Y;
		}

    /// <summary>
    /// Creates a BoundingBox2D object.
    /// </summary>
    public BoundingBox2D(Point2D p1, Point2D p2) {
			_minX = Math.Min(p1.X,p2.X);
			_maxX = Math.Max(p1.X,p2.X);
			_minY = Math.Min(p1.Y,p2.Y);
			_maxY = Math.Max(p1.Y,p2.Y);
		}

    /// <summary>
    /// Creates a BoundingBox2D object.
    /// </summary>
    public BoundingBox2D(Point2D[] points) : this() {
			// The box starts empty, so an empty array gives Empty.
			foreach (Point2D p in points) {
				Add(p);
			}
		}
		#endregion

    #region operator +
    public static BoundingBox2D operator + (BoundingBox2D b1, BoundingBox2D b2) {
			// The result starts empty, so Empty + b gives a copy of b.
			BoundingBox2D result = new BoundingBox2D();
			result.Add(b1);
			result.Add (b2);
			return result;
		}
    #endregion

    #region Querry Methods

    /// <summary>
    /// Classifies a point as being (Side.In, Side.On or Side.Negative) this BoundingBox2D.
    /// </summary>
    public Side Classify(Point2D p) {
			if (IsEmpty) {
				return Side.Negative;
			} else {
				int compareMinX = Eps.Compare(p.X, _minX);
				int compareMaxX = Eps.Compare(p.X, _maxX);
				int compareMinY = Eps.Compare(p.Y, _minY);
				int compareMaxY = Eps.Compare(p.Y, _maxY);

				// A coordinate clearly outside on any axis puts the point outside.
				if (compareMinX == -1 || compareMaxX ==  1 || 
					compareMinY == -1 || compareMaxY ==  1 ) {
					return Side.Negative;
				} else if (compareMinX == 1 && compareMaxX == -1 &&
									 compareMinY == 1 && compareMaxY == -1) {
					return Side.In;
				} else {
					return Side.On;
				}
			}
		}

    /// <summary>
    /// Checks whether the provided BoundingBox2D is entirely contained in this BoundingBox2D.
    /// </summary>
    public bool Contains(BoundingBox2D b) {
			// An empty b makes Min throw here, unlike BoundingBox3D.Contains, which returns false.
			return Contains(b.Min) && Contains(b.Max);
		}
    
    /// <summary>
    /// Checks whether the provided Point2D is in (or on the edge) this BoundingBox2D.
    /// </summary>
    public bool Contains(Point2D p) {
			return Classify(p) != Side.Negative;
		}
    
    /// <summary>
    /// Checks whether the provided BoundingBox2D intersects this BoundingBox2D (or touches it's edges).
    /// </summary>
    public bool Intersects(BoundingBox2D b) {			
			if (IsEmpty || b.IsEmpty) {
				return false;
			}			
			// Eps.IsLess leaves room for the tolerance, so boxes that only touch still intersect.
			if (Eps.IsLess(_maxX, b._minX) || Eps.IsLess(b._maxX, _minX)) {
				return false;
			}
			if (Eps.IsLess(_maxY, b._minY) || Eps.IsLess(b._maxY, _minY)) {
				return false;
			}
			return true;
		}

    /// <summary>
    /// Gets the Point2D instance representing the minimum (top left) point of this BoundingBox2D.
    /// </summary>
    public Point2D Min {
			get  {
				if (IsEmpty) {
					throw new InvalidOperationException("IsEmpty");
				}
				return new Point2D(_minX, _minY);
			}
		}

    /// <summary>
    /// Gets the Point2D instance representing the maximum (bottom right) point of this BoundingBox2D.
    /// </summary>
    public Point2D Max {
			get  {
				if (IsEmpty) {
					throw new InvalidOperationException("IsEmpty");
				}
				return new Point2D(_maxX, _maxY);
			}
		}

    /// <summary>
    /// Gets the Point2D instance representing the center point of this BoundingBox2D.
    /// </summary>
    public Point2D Center {
			get {	
				if (IsEmpty) {
					throw new InvalidOperationException("IsEmpty");
				}
				return new Point2D((_minX + _maxX)/2, (_minY + _maxY)/2);
			}
		}

		public Point2D GetVertex(int index)	{
			if (IsEmpty) {
				throw new InvalidOperationException("IsEmpty");
			}
			// The index wraps, so 4 gives vertex 0 again; a negative index goes to the default
			// case and gives the origin.
			switch (index%4) { 
			case 0:
				return Min;
			case 1:
				return new Point2D(_maxX, _minY);
			case 2:
				return Max;
			case 3:
				return new Point2D(_minX, _maxY);
			default:
				return Point2D.Origin;
			} 
		}

    /// <summary>
    /// Gets the width (along the x-axis) of this BoundingBox2D.
    /// </summary>		
    public double Width {
			get	{
				if (IsEmpty) {
					return 0.0;
				}
				return _maxX - _minX;
			}
		}
    
    /// <summary>
    /// Gets the height (along the y-axis) of this BoundingBox2D.    
    /// </summary>
    public double Height {
			get {
				if (IsEmpty) {
					return 0.0;
				}
				return _maxY - _minY;
			}
		}
    
    /// <summary>
    /// Gets the area of the this BoundingBox2D.
    /// </summary>
    public double Area {
			get  {
				return Width * Height;
			}
		}
    
    /// <summary>
    /// Transforms the BoundingBox2D.
    /// </summary>
    public BoundingBox2D Transform(Transformation2D t) {
			if (IsEmpty) {
				return this;
			}
			// All four corners are transformed, so under a rotation the result holds
			// the whole rotated box.
			return new BoundingBox2D(new Point2D[] {
				GetVertex(0).Transform(t), GetVertex(1).Transform(t),
				GetVertex(2).Transform(t), GetVertex(3).Transform(t) });
		}
    #endregion

		#region Properties
    /// <summary>
    /// Checks whether the BoundingBox2D is degenerate.
    /// </summary>        
    /// <remarks>
    /// A degenerate BoundingBox2D is an empty or
    /// a line with zero width or height.
    /// </remarks>
		public bool IsDegenerate {
			get	{
				return IsEmpty || 
					Eps.Equals(_minX, _maxX) || 
					Eps.Equals(_minY, _maxY);
			}
		}

    /// <summary>
    /// Checks whether the BoundingBox2D is empty.
    /// </summary>
    public bool IsEmpty {
			get	{
				// Only X is checked, so every constructor must keep min no greater than max on X
				// unless the box is meant to be empty.
				return _maxX < _minX;
			}
		}
		#endregion  
	
		#region private methods
		private void Add(Point2D p)	{
			if (IsEmpty) {
				_minX = _maxX = p.X;
				_minY = _maxY = p.Y;
			} else {
				_minX = Math.Min(_minX, p.X);
				_maxX = Math.Max(_maxX, p.X);
				_minY = Math.Min(_minY, p.Y);
				_maxY = Math.Max(_maxY, p.Y);
			}
		}

		/// <summary>
		/// Adding Min and Max is enough, because they hold the extremes of every axis.
		/// </summary>
		private void Add(BoundingBox2D b) {
			if (!b.IsEmpty) {
				Add(b.Min);
				Add(b.Max);
			}
		}
		#endregion

    #region Operator overloads: == !=
    public static bool operator == (BoundingBox2D b1, BoundingBox2D b2) {
      if ((object)b1 == null && (object)b2 == null) {
        return true;
      } else if ((object)b1 == null || (object)b2 == null) {
        return false;
      } else {
        return b1.Equals(b2);
      }		
    }
    public static bool operator != (BoundingBox2D b1, BoundingBox2D b2) {
      return !(b1 == b2);
    }
    #endregion

    #region Eqals(), GetHashCode(), ToString()
    private bool Equals(BoundingBox2D b) {
      // Empty boxes compare equal, because they all share the same sentinel values.
      return Eps.Equals(_minX, b._minX) && 
             Eps.Equals(_maxX, b._maxX) && 
             Eps.Equals(_minY, b._minY) && 
             Eps.Equals(_maxY, b._maxY);
		}
		
		public override bool Equals(object o) {
			if (GetType() != o.GetType()) {
				return false;
			}
    	return Equals((BoundingBox2D)o);
    }

    public override int GetHashCode() {
      // Equality is approximate, so all instances share one hash code.
      return 0;
    }

		public override string ToString(){
			if (IsEmpty) {
				return "BoundingBox2D.Empty";
			} else {
				return StringTool.Format("BoundingBox2D({0:G6}, {1:G6}, {2:G6}, {3:G6})", 
					_minX, _minY, _maxX, _maxY);
			}
		}
		#endregion
  }
}
