using System;
using Fensarex.Util;

namespace Fensarex.Geometry {
	/// <summary>
	/// BoundingBox3D is used to represent a 3-dimensional bounding box (usually of an Face, Edge, Vertex etc. object).
	/// </summary>
	public class BoundingBox3D {
		#region private members
		private double _minX;
		private double _maxX;
		private double _minY;
		private double _maxY;
		private double _minZ;
		private double _maxZ;
    #endregion  

		#region public static members
		public static readonly BoundingBox3D Empty = new BoundingBox3D();
		#endregion

		#region Constructor
		/// <summary>
		/// This is the empty sentinel, min 1 and max -1 on every axis.
		/// </summary>
		private BoundingBox3D() {
			_minX = _minY = _minZ =  1.0;
			_maxX = _maxY = _maxZ = -1.0;
		}
    
    /// <summary>
    /// Creates a BoundingBox3D object.
    /// </summary>
    public BoundingBox3D(double minX, double minY, double minZ, double maxX, double maxY, double maxZ) {
			_minX = Math.Min(minX,maxX);
			_maxX = Math.Max(minX,maxX);
			_minY = Math.Min(minY,maxY);
			_maxY = Math.Max(minY,maxY);
			_minZ = Math.Min(minZ,maxZ);
			_maxZ = Math.Max(minZ,maxZ);
		}

    public BoundingBox3D(Point3D p) {
			_minX = _maxX = p.X;
			_minY = _maxY = p.Y;
			_minZ = _maxZ = p.Z;
		}

    public BoundingBox3D(Point3D p1, Point3D p2) {
			_minX = Math.Min(p1.X, p2.X);
			_maxX = Math.Max(p1.X, p2.X);
			_minY = Math.Min(p1.Y, p2.Y);
			_maxY = Math.Max(p1.Y, p2.Y);
			_minZ = Math.Min(p1.Z, p2.Z);
			_maxZ = Math.Max(p1.Z, p2.Z);
		}
		#endregion

    #region operator +
    public static BoundingBox3D operator + (BoundingBox3D b1, BoundingBox3D b2) {
			// The result starts empty, so an empty operand adds nothing.
			BoundingBox3D result = new BoundingBox3D();
			result.Add(b1);
			result.Add (b2);
			return result;
		}
    #endregion

    #region private methods
    private void Add(Point3D p) {
			if (IsEmpty) {
				_minX = _maxX = p.X;
				_minY = _maxY = p.Y;
				_minZ = _maxZ = p.Z;
			} else {
				_minX = Math.Min(_minX, p.X);
				_maxX = Math.Max(_maxX, p.X);
				_minY = Math.Min(_minY, p.Y);
				_maxY = Math.Max(_maxY, p.Y);
				_minZ = Math.Min(_minZ, p.Z);
				_maxZ = Math.Max(_maxZ, p.Z);
			}
		}
    
		private void Add(BoundingBox3D b) {
			if (!b.IsEmpty) {
				Add(b.Min);
				Add(b.Max);
			}
		}
    #endregion

		#region Querry Methods
    
    /// <summary>
    /// Classifies a point as being (Side.In, Side.On or Side.Negative) this BoundingBox3D.
    /// </summary>
    public Side Classify(Point3D p) {
			if (IsEmpty) {
				return Side.Negative;
			} else {
				int compareMinX = Eps.Compare(p.X, _minX);
				int compareMaxX = Eps.Compare(p.X, _maxX);
				int compareMinY = Eps.Compare(p.Y, _minY);
				int compareMaxY = Eps.Compare(p.Y, _maxY);
				int compareMinZ = Eps.Compare(p.Z, _minZ);
				int compareMaxZ = Eps.Compare(p.Z, _maxZ);

				if (compareMinX == -1 || compareMaxX ==  1 || 
					compareMinY == -1 || compareMaxY ==  1 ||
					compareMinZ == -1 || compareMaxZ ==  1 ) {
					return Side.Negative;
				} else if (compareMinX == 1 && compareMaxX == -1 &&
									 compareMinY == 1 && compareMaxY == -1 &&
									 compareMinZ == 1 && compareMaxZ == -1) {
					return Side.In;
				} else {
					return Side.On;
				}
			}
		}
    
    /// <summary>
    /// Checks whether the provided BoundingBox3D is entirely contained in this BoundingBox3D.
    /// </summary>
    public bool Contains(BoundingBox3D b) {
			// Both boxes are checked first, because Min and Max throw on an empty box.
			if (IsEmpty || b.IsEmpty) {
				return false;
			}
			return Contains(b.Min) && Contains(b.Max);
		}
    
    /// <summary>
    /// Checks whether the provided Point3D is in (or on the edge) this BoundingBox3D.
    /// </summary>
    public bool Contains(Point3D p) {
			if (IsEmpty) {
				return false;
			}
			return Classify(p) != Side.Negative;
		}
    
    /// <summary>
    /// Checks whether the provided BoundingBox3D intersects this BoundingBox3D (or touches it's edges).
    /// </summary>
    public bool Intersects(BoundingBox3D b) {			
			if (IsEmpty || b.IsEmpty) {
				return false;
			}			
			if (Eps.IsLess(_maxX, b._minX) || Eps.IsLess(b._maxX, _minX)) {
				return false;
			}
			if (Eps.IsLess(_maxY, b._minY) || Eps.IsLess(b._maxY, _minY)) {
				return false;
			}
			if (Eps.IsLess(_maxZ, b._minZ) || Eps.IsLess(b._maxZ, _minZ)) {
				return false;
			}
			return true;
		}

    /// <summary>
    /// Gets the Point3D instance representing the minimum point of this BoundingBox3D.
    /// </summary>
    public Point3D Min {
			get  {
				if (IsEmpty) {
					throw new InvalidOperationException("IsEmpty");
				}
				return new Point3D(_minX, _minY, _minZ);
			}
		}
    
    /// <summary>
    /// Gets the Point3D instance representing the maximum point of this BoundingBox3D.
    /// </summary>
    public Point3D Max {
			get  {
				if (IsEmpty) {
					throw new InvalidOperationException("IsEmpty");
				}
				return new Point3D(_maxX, _maxY, _maxZ);
			}
		}
    
    /// <summary>
    /// Gets the Point3D instance representing the center point of this BoundingBox3D.
    /// </summary>
    public Point3D Center {
			get {	
				if (IsEmpty) {
					throw new InvalidOperationException("IsEmpty");
				}
				return new Point3D((_minX + _maxX)/2, (_minY + _maxY)/2, (_minZ + _maxZ)/2);
			}
		}

		
		public Point3D GetVertex(int index)	{
			if (IsEmpty) {
				throw new InvalidOperationException("IsEmpty");
			}
			// Vertices 0 to 3 lie on the minZ face and 4 to 7 on the maxZ face, each face going
			// counterclockwise from min x and min y.
			switch (index%8) { 
			case 0:
				return new Point3D(_minX, _minY, _minZ);
			case 1:
				return new Point3D(_maxX, _minY, _minZ);
			case 2:
				return new Point3D(_maxX, _maxY, _minZ);
			case 3:
				return new Point3D(_minX, _maxY, _minZ);
			case 4:
				return new Point3D(_minX, _minY, _maxZ);
			case 5:
				return new Point3D(_maxX, _minY, _maxZ);
			case 6:
				return new Point3D(_maxX, _maxY, _maxZ);
			case 7:
				return new Point3D(_minX, _maxY, _maxZ);
			default:
				return Point3D.Origin;
			} 
		}

    /// <summary>
    /// Gets the width (along the x-axis) of this BoundingBox3D.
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
    /// Gets the height (along the z-axis) of this BoundingBox3D.    
    /// </summary>
    public double Height {
			get {
				if (IsEmpty) {
					return 0.0;
				}
				// In this class Height is along z and Depth along y, unlike BoundingBox2D, where
				// Height is along y.
				return _maxZ - _minZ;
			}
		}
    
    /// <summary>
    /// Gets the depth (along the y-axis) of this BoundingBox3D.
    /// </summary>    
    public double Depth {
			get {
				if (IsEmpty) {
					return 0.0;
				}
				return _maxY - _minY;
			}
		}
    
    /// <summary>
    /// Gets the volume of the this BoundingBox3D.    
    /// </summary>
    public double Volume {
			get  {
				return Width * Height * Depth;
			}
		}

    /// <summary>
    /// Transforms the BoundingBox3D.
    /// </summary>
    public BoundingBox3D Transform(Transformation3D t)	{
			if (IsEmpty) {
				return this;
			}
			// Adding the transformed corners one at a time sorts min and max again, which matters
			// when the transformation mirrors an axis.
			BoundingBox3D result = new BoundingBox3D();
			for (int i = 0; i < 8; i++) {
				result.Add(GetVertex(i).Transform(t));
			}
			return result;
		}
    #endregion

		#region Properties
    
    /// <summary>
    /// Checks whether the BoundingBox3D is degenerate.
    /// </summary>        
    /// <remarks>
    /// A degenerate BoundingBox3D is an empty or
    /// a box with zero width, height or depth.
    /// </remarks>
		public bool IsDegenerate {
			get	{
				return IsEmpty || 
					Eps.Equals(_minX, _maxX) || 
					Eps.Equals(_minY, _maxY) || 
					Eps.Equals(_minZ, _maxZ);
			}
		}

    /// <summary>
    /// Checks whether the BoundingBox3D is empty.
    /// </summary>
    public bool IsEmpty {
			get	{
				// Only X is tested; the sentinel sets all axes the same way.
				return _maxX < _minX;
			}
		}
		#endregion  

    #region Operator overloads: == !=
    
		public static bool operator == (BoundingBox3D b1, BoundingBox3D b2) {
      if ((object)b1 == null && (object)b2 == null) {
        return true;
      } else if ((object)b1 == null || (object)b2 == null) {
        return false;
      } else {
        return b1.Equals(b2);
      }		
    }
    public static bool operator != (BoundingBox3D b1, BoundingBox3D b2) {
      return !(b1 == b2);
    }
    #endregion

    #region Eqals(), GetHashCode(), ToString()
    private bool Equals(BoundingBox3D b) {
      return Eps.Equals(_minX, b._minX) && 
             Eps.Equals(_maxX, b._maxX) && 
             Eps.Equals(_minY, b._minY) && 
             Eps.Equals(_maxY, b._maxY) && 
             Eps.Equals(_minZ, b._minZ) && 
             Eps.Equals(_maxZ, b._maxZ);
		}
		
    
		public override bool Equals(object o) {
			if (GetType() != o.GetType()) {
				return false;
			}
    	return Equals((BoundingBox3D)o);
    }

    public override int GetHashCode() {
      // Equality is approximate, so all instances share one hash code.
      return 0;
    }

    public override string ToString() {
			if (IsEmpty) {
				return "BoundingBox3D.Empty";
			} else {
				return StringTool.Format("BoundingBox3D({0:G6}, {1:G6}, {2:G6}, {3:G6}, {4:G6}, {5:G6})", 
					_minX, _minY, _minZ, _maxX, _maxY, _maxZ);
			}
		}
		#endregion
  }
}
