/*
 * Represents affine maps of 3D space as Identity3D, Translation3D, Scaling3D, Rotation3D and
 * Matrix3D, each of which maps points, vectors and directions and reports a 4x4 homogeneous matrix
 * through its indexer. t1 * t2 calls t1.Multiply(t2), which in most subclasses calls
 * t2.Compose(t1), so the overload chosen by t1's class runs with t2 as this. The result applies t2
 * first and then t1, as in a matrix product. Rotation3D has no Compose overload of its own, so as
 * a left factor it passes itself on as a Matrix3D, and mixed products mostly come out as Matrix3D.
 * Equality compares the images of fixed points, so transformations of different classes can be
 * equal.
 */
using System;

namespace Fensarex.Geometry
{
	// 3D-Transformation abstract class. Represents a transformation in a
	// 3-dimensional space. The transformation methods consistently return new
	// instances. 
	public abstract class Transformation3D
	{
		/// <summary>
		/// The Matrix3D constructors use this tolerance to reject a linear part whose nine entries
		/// are all within 1e-7 of zero, as judged by Eps.IsZero.
		/// </summary>
		protected const double EpsLinear = 1e-7;

		// Identity
		public static readonly Transformation3D Identity = new Identity3D();

		// standard 3D views
		public static readonly Transformation3D TopView = Transformation3D.Identity;
		/// <summary>
		/// Static initializers run in textual order, so Identity is set before TopView reads it.
		/// Math.Sin(Math.PI) is not exactly zero, and unlike Rotation2D, Rotation3D rounds nothing,
		/// so entries of BottomView that would be zero are only near zero.
		/// </summary>
		public static readonly Transformation3D BottomView = Transformation3D.Rotation(
			Direction3D.X, System.Math.PI);
		public static readonly Transformation3D FrontView = Transformation3D.Rotation(
			Direction3D.X, -Angle.RightAngle);
		public static readonly Transformation3D BackView = Transformation3D.Rotation(
			Direction3D.X, +Angle.RightAngle);
		public static readonly Transformation3D RightView = Transformation3D.Rotation(
			Direction3D.Y, -Angle.RightAngle);
		public static readonly Transformation3D LeftView = Transformation3D.Rotation(
			Direction3D.Y, +Angle.RightAngle);

		protected Transformation3D()
		{
		}

		#region Abstract Method Definitions
		// Inverts the transformation. Returns a new Transformation.
		public abstract Transformation3D GetInverse();

		// Indexer for the transformation matrix.
		public abstract double this[int i, int j] {get;}

		// Transforms the Point from the lower space into this space.
		internal abstract Point3D Transform(Point3D p);

		// Transforms the Vector from the lower space into this space.
		internal abstract Vector3D Transform(Vector3D v);

		// Transforms the Direction from the lower space into this space.
		internal abstract Direction3D Transform(Direction3D d);

		// Multiply with another Transformation.
		internal abstract Transformation3D Multiply(Transformation3D t);

		/// <summary>
		/// Compose(t) returns the map that applies this first and t second; t is the left factor of
		/// the * that led here.
		/// </summary>
		internal abstract Transformation3D Compose(Matrix3D t);
		internal abstract Transformation3D Compose(Translation3D t);
		internal abstract Transformation3D Compose(Scaling3D t);
		#endregion // Abstract Method Definitions

		// operators
		public static Transformation3D operator * (Transformation3D t1, Transformation3D t2)
		{
			// A null t1 throws NullReferenceException here; a null t2 reaches Multiply as its
			// argument.
			return t1.Multiply(t2);
		}
		/// <summary>
		/// The reference test makes null == null true. The casts to object keep the null test from
		/// calling this operator again, and they ensure Equals is reached only with two non-null
		/// operands.
		/// </summary>
		public static bool operator ==(Transformation3D t1, Transformation3D t2)
		{
			if (System.Object.ReferenceEquals(t1,t2))
			{
				return true;
			}
			if (((object)t1 == null) || ((object)t2 == null))
			{
				return false;
			}
			return t1.Equals(t2);
		}
		public static bool operator !=(Transformation3D t1, Transformation3D t2)
		{
			return !(t1 == t2);
		}
		/// <summary>
		/// An Identity3D and a Translation3D with a zero vector map every test point to the same
		/// coordinates, so they compare equal.
		/// </summary>
		private bool Equals(Transformation3D t)
		{
			// Equality is judged by the images of the four non-coplanar points (1, 2, 3), (2, 2, 3),
			// (1, 3, 3) and (1, 2, 4), compared by Point3D.Equals. These fix an affine map.
			Point3D p = new Point3D(1.0, 2.0, 3.0);
			Point3D q = new Point3D(2.0, 2.0, 3.0);
			Point3D r = new Point3D(1.0, 3.0, 3.0);
			Point3D s = new Point3D(1.0, 2.0, 4.0);
			return this.Transform(p).Equals(t.Transform(p)) &&
				   this.Transform(q).Equals(t.Transform(q)) &&
				   this.Transform(r).Equals(t.Transform(r)) &&
				   this.Transform(s).Equals(t.Transform(s));
		}
		public override bool Equals(object o)
		{
			if (!(o is Transformation3D))
			{
				return false;
			}
			return this.Equals((Transformation3D)o);
		}
		/// <summary>
		/// Equality spans classes, for example identity and a zero translation, so any hash has to
		/// agree across them; a constant does, at the cost of putting every transformation into one
		/// hash bucket.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// Indices address the 4x4 homogeneous matrix. Rows and columns 0 to 2 hold the linear
		/// part, column 3 holds the translation, and every indexer below returns 0, 0, 0, 1 for row
		/// 3.
		/// </summary>
		protected void CheckIndices(int i, int j)
		{
			if ((i < 0) || (i > 3))
				throw new ArgumentOutOfRangeException("i");
			if ((j < 0) || (j > 3))
				throw new ArgumentOutOfRangeException("j");
		}

		//
		// Factory methods
		//

		// Creates a translation.
		public static Transformation3D Translation(Vector3D v)
		{
			return new Translation3D(v);
		}
		// Creates a translation.
		public static Transformation3D Translation(
			double dx, double dy, double dz)
		{
			return new Translation3D(dx, dy, dz);
		}

		// Creates a scaling.
		public static Transformation3D Scaling(double factor)
		{
			// Scaling3D throws ArgumentException unless factor is greater than zero, so mirroring
			// or collapsing needs Matrix.
			return new Scaling3D(factor);
		}

		// Creates a rotation.
		public static Transformation3D Rotation(Direction3D axis, double alpha)
		{
			// alpha is passed to Math.Cos and Math.Sin, so it is read in radians.
			return new Rotation3D(axis, alpha);
		}

		// Creates a matrix.
		public static Transformation3D Matrix(double m11, double m12, double m13,
						 double m21, double m22, double m23,
						 double m31, double m32, double m33)
		{
			// Sets the translation column m14, m24, m34 to zero.
			return new Matrix3D(m11, m12, m13,
								m21, m22, m23,
								m31, m32, m33);
		}

		// Creates a matrix.
		public static Transformation3D Matrix(double m11, double m12, double m13, double m14,
						 double m21, double m22, double m23, double m24,
						 double m31, double m32, double m33, double m34)
		{
			// m14, m24 and m34 form the translation column, added after the linear part.
			return new Matrix3D(m11, m12, m13, m14,
								m21, m22, m23, m24,
								m31, m32, m33, m34);
		}

		// Creates a schematic parallel matrix. Sin, cos and tan are fixed
		// to 8/10, 6/10 and 4/10; sin and cos are multiplied by fak.
		public static Transformation3D Schematic(double fak, bool keepz)
		{
			// tan_a is not multiplied by fak, so the 0.4 entry stays fixed whatever fak is.
			double sin_a = 0.8;
			double cos_a = 0.6;
			double tan_a = 0.4;
			double notz = keepz ? 1.0 : 0.0;
			sin_a *= fak;
			cos_a *= fak;
			// With fak 1 and keepz true, the x axis (1, 0, 0) maps to (0.8, 0.4, 0), the y axis
			// maps to (-0.6, 0.6, 0) and the z axis maps to (0, 0.8, 1). With keepz false, the
			// third row is all zero, so the matrix is singular.
			return new Matrix3D(sin_a, -cos_a, 0,        0,
								tan_a,  cos_a, sin_a, 0,
								0,      0,     notz,   0);
		}

		// Creates a Cavalieri parallel matrix, where the returned matrix depends
		// on the steepness. Sin and cos are fixed to 6/10 and 8/10 and
		// multiplied by zfak.
		public static Transformation3D Cavalieri(double zfak, bool steep, bool keepz)
		{
			double sin_a = 0.6;
			double cos_a = 0.8;
			double notz = keepz ? 1.0 : 0.0;
			sin_a *= zfak;
			cos_a *= zfak;
			// The steep form shears z into x and y. With zfak 0.5, (0, 0, 1) maps to (0.3, 0.4,
			// notz).
			if (steep)
			{
				return new Matrix3D(1.0, 0.0, sin_a, 0.0,
									0.0, 1.0, cos_a, 0.0,
									0.0, 0.0, notz,  0.0);
			}
			else
			{
				// The non-steep form shears y instead: (0, 1, 0) maps to (0.8, 0.6, notz) for zfak
				// 1, and z moves onto the result's y axis. With keepz false, the third row is zero
				// and the matrix is singular.
				return new Matrix3D(1.0,  cos_a, 0.0, 0.0,
									0.0,  sin_a, 1.0,  0.0,
									0.0,  notz,  0.0, 0.0);
			}
		}
	}


	#region Identity
	/// <summary>
	/// Multiply and every Compose return their argument unchanged, so the identity is neutral on
	/// either side of a product.
	/// </summary>
	internal class Identity3D : Transformation3D
	{

		#region Overriden Method Implementations
		// Transforms the Point from the lower space into this space.
		internal override Point3D Transform(Point3D p)
		{
			// nothing to do
			return p;
		}

		// Transforms the Vector from the lower space into this space.
		internal override Vector3D Transform(Vector3D v)
		{
			// nothing to do
			return v;
		}

		// Transforms the Direction from the lower space into this space.
		internal override Direction3D Transform(Direction3D d)
		{
			// nothing to do
			return d;
		}

		// Multiply with another Transformation.
		internal override Transformation3D Multiply(Transformation3D t)
		{
			// other transformation simply overrides this
			return t;
		}

		/// <summary>
		/// Applying the identity first and then t is just t, so the same instance comes back.
		/// </summary>
		internal override Transformation3D Compose(Matrix3D t)
		{
			return t;
		}

		internal override Transformation3D Compose(Translation3D t)
		{
			return t;
		}

		internal override Transformation3D Compose(Scaling3D t)
		{
			return t;
		}

		// Gets the inverse of this transformation.
		public override Transformation3D GetInverse()
		{
			// the inverse is identity
			return this;
		}
		public override double this[int i, int j]
		{
			get
			{
				this.CheckIndices(i, j);
				// The diagonal includes (3, 3), which completes the homogeneous identity.
				if (j == i)
					return 1.0;
				return 0.0;
			}
		}
		override public string ToString()
		{
			return "Transformation3D.Identity";
		}
		#endregion // Overriden Method Implementations
	}
	#endregion // Identity

	#region Translation
	internal class Translation3D : Transformation3D
	{
		/// <summary>
		/// Other classes read this field directly in their Compose methods.
		/// </summary>
		internal Vector3D _vector;

		internal Translation3D(Vector3D v)
		{
			_vector = v;
		}

		internal Translation3D(double dx, double dy, double dz)
		{
			_vector = new Vector3D(dx, dy, dz);
		}


		// Transforms the Point from the lower space into this space.
		internal override Point3D Transform(Point3D p)
		{
			return new Point3D(p.X + _vector.X, p.Y + _vector.Y, p.Z + _vector.Z);
		}

		// Transforms the Vector from the lower space into this space.
		internal override Vector3D Transform(Vector3D v)
		{
			// a vector can't be translated
			return v;
		}

		// Transforms the Direction from the lower space into this space.
		internal override Direction3D Transform(Direction3D d)
		{
			// a direction can't be translated
			return d;
		}

		internal override Transformation3D Multiply(Transformation3D t)
		{
			return t.Compose(this);
		}

		internal override Transformation3D Compose(Matrix3D t)
		{
			// With t as the left factor, the map is p to M(p + v) + m14, so the linear part is
			// kept and the translation column becomes M times v plus the old column.
			return Transformation3D.Matrix(
				t._m11, t._m12, t._m13, t._m11 * _vector[0] + t._m12 * _vector[1] + t._m13 * _vector[2] + t._m14,
				t._m21, t._m22, t._m23, t._m21 * _vector[0] + t._m22 * _vector[1] + t._m23 * _vector[2] + t._m24,
				t._m31, t._m32, t._m33, t._m31 * _vector[0] + t._m32 * _vector[1] + t._m33 * _vector[2] + t._m34);
		}

		internal override Transformation3D Compose(Translation3D t)
		{
			// Translations commute, so adding the vectors gives the same result in either order.
			return new Translation3D(_vector + t._vector);
		}

		internal override Transformation3D Compose(Scaling3D t)
		{
			// Scaling after translating gives f(p + v), so the vector is scaled too. Translating
			// by (1, 0, 0) and then scaling by 2 gives p to 2p + (2, 0, 0).
			return Transformation3D.Matrix(
				t._factor, 0.0, 0.0, t._factor * _vector.X,
				0.0, t._factor, 0.0, t._factor * _vector.Y,
				0.0, 0.0, t._factor, t._factor * _vector.Z);
		}

		// Gets the inverse of this transformation.
		public override Transformation3D GetInverse()
		{
			return Transformation3D.Translation(-_vector);
		}
		public override double this[int i, int j]
		{
			get
			{
				this.CheckIndices(i, j);
				// This covers (3, 3) as well, so row 3 reads 0, 0, 0, 1.
				if (j == i)
					return 1.0;
				// Rows 0 to 2 of column 3 return the vector components; row 3 never gets here
				// because the diagonal test catches (3, 3).
				if (j == 3)
					return _vector[i];
				return 0.0;
			}
		}

		override public string ToString()
		{
			return String.Format("Transformation3D.Translation({0:G6}, {1:G6}, {2:G6})", _vector.X, _vector.Y, _vector.Z);
		}
	}
	#endregion // Translation

	#region Scaling
	internal class Scaling3D : Transformation3D
	{
		internal double _factor;

		internal Scaling3D(double factor)
		{
			// Zero and negative factors are rejected, which also keeps 1.0 / _factor in GetInverse
			// positive.
			if (factor <= 0.0)
				throw new ArgumentException("factor <= 0.0");
			_factor = factor;
		}


		// Transforms the Point from the lower space into this space.
		internal override Point3D Transform(Point3D p)
		{
			return new Point3D(p.X * _factor, p.Y * _factor, p.Z * _factor);
		}

		// Transforms the Vector from the lower space into this space.
		internal override Vector3D Transform(Vector3D v)
		{
			// a vector can be scaled
			return (v * _factor);
		}

		// Transforms the Direction from the lower space into this space.
		internal override Direction3D Transform(Direction3D d)
		{
			// a direction can't be scaled
			return d;
		}

		internal override Transformation3D Multiply(Transformation3D t)
		{
			return t.Compose(this);
		}
		internal override Transformation3D Compose(Matrix3D t)
		{
			// Scaling runs before t, so only t's columns of the linear part scale, and t's
			// translation column is unchanged. For t a translation by (1, 0, 0) held as a matrix,
			// scaling by 2 gives p to 2p + (1, 0, 0).
			return Transformation3D.Matrix(
				_factor * t._m11, _factor * t._m12, _factor * t._m13, t._m14,
				_factor * t._m21, _factor * t._m22, _factor * t._m23, t._m24,
				_factor * t._m31, _factor * t._m32, _factor * t._m33, t._m34);
		}

		internal override Transformation3D Compose(Translation3D t)
		{
			// The translation acts after the scaling, so its vector goes into column 3 unscaled.
			return Transformation3D.Matrix(_factor, 0.0, 0.0, t._vector.X,
				0.0, _factor, 0.0, t._vector.Y,
				0.0, 0.0, _factor, t._vector.Z);
		}

		internal override Transformation3D Compose(Scaling3D t)
		{
			// Two uniform scalings merge into one, with their factors multiplied.
			return Transformation3D.Scaling(_factor * t._factor);
		}

		// Gets the inverse of this transformation.
		public override Transformation3D GetInverse()
		{
			return Transformation3D.Scaling(1.0/_factor);
		}
		public override double this[int i, int j]
		{
			get
			{
				this.CheckIndices(i, j);
				if (i != j)
					return 0.0;
				// Rows 0 to 2 of the diagonal hold the factor, and (3, 3) stays 1.
				if (i <= 2)
					return _factor;
				return 1.0;
			}
		}

		
		override public string ToString()
		{
			return String.Format("Transformation3D.Scaling({0:G6})", _factor);
		}
	}
	#endregion // Scaling

	#region Rotation
	internal class Rotation3D : Transformation3D
	{
		/// <summary>
		/// Holds the 3x3 linear part row by row; a rotation has no translation column.
		/// </summary>
		internal double _m11;
		internal double _m12;
		internal double _m13;
		internal double _m21;
		internal double _m22;
		internal double _m23;
		internal double _m31;
		internal double _m32;
		internal double _m33;


		// Creates a rotation where the rotation angle is given in rad,
		// counter clockwise in x-pointing to y-pointing direction.
		internal Rotation3D(Direction3D axis, double angle)
		{
			// The entries follow the axis-angle (Rodrigues) rotation formula, which assumes a
			// unit-length axis; DX, DY and DZ are used as given. For the axis (0, 0, 1), this
			// gives m11 = m22 = cos, m12 = -sin, m21 = sin and m33 = 1.
			double cos_a = Math.Cos(angle);
			double sin_a = Math.Sin(angle);
			double d_x = axis.DX;
			double d_y = axis.DY;
			double d_z = axis.DZ;
			_m11 =  cos_a + (1.0 - cos_a) * d_x * d_x; 
			_m12 = -sin_a * d_z + (1.0 - cos_a) * d_x * d_y;
			_m13 =  sin_a * d_y + (1.0 - cos_a) * d_x * d_z;
			_m21 =  sin_a * d_z + (1.0 - cos_a) * d_x * d_y;
			_m22 =  cos_a + (1.0 - cos_a) * d_y * d_y;
			_m23 = -sin_a * d_x + (1.0 - cos_a) * d_y * d_z;
			_m31 = -sin_a * d_y + (1.0 - cos_a) * d_x * d_z;
			_m32 =  sin_a * d_x + (1.0 - cos_a) * d_y * d_z;
			_m33 =  cos_a + (1.0 - cos_a) * d_z * d_z;
		}

		/// <summary>
		/// Takes cos before sin and does not check that they satisfy cos² + sin² = 1.
		/// </summary>
		internal Rotation3D(Direction3D axis, double cos_a, double sin_a)
		{
			double d_x = axis.DX;
			double d_y = axis.DY;
			double d_z = axis.DZ;
			_m11 =  cos_a + (1.0 - cos_a) * d_x * d_x; 
			_m12 = -sin_a * d_z + (1.0 - cos_a) * d_x * d_y;
			_m13 =  sin_a * d_y + (1.0 - cos_a) * d_x * d_z;
			_m21 =  sin_a * d_z + (1.0 - cos_a) * d_x * d_y;
			_m22 =  cos_a + (1.0 - cos_a) * d_y * d_y;
			_m23 = -sin_a * d_x + (1.0 - cos_a) * d_y * d_z;
			_m31 = -sin_a * d_y + (1.0 - cos_a) * d_x * d_z;
			_m32 =  sin_a * d_x + (1.0 - cos_a) * d_y * d_z;
			_m33 =  cos_a + (1.0 - cos_a) * d_z * d_z;
		}

		// Transforms the Point from the lower space into this space.
		internal override Point3D Transform(Point3D p)
		{
			return new Point3D(_m11 * p.X + _m12 * p.Y + _m13 * p.Z,
				_m21 * p.X + _m22 * p.Y + _m23 * p.Z, _m31 * p.X + _m32 * p.Y + _m33 * p.Z);
		}

		// Transforms the Vector from the lower space into this space.
		internal override Vector3D Transform(Vector3D v)
		{
			return new Vector3D(_m11 * v.X + _m12 * v.Y + _m13 * v.Z,
				_m21 * v.X + _m22 * v.Y + _m23 * v.Z, _m31 * v.X + _m32 * v.Y + _m33 * v.Z);
		}

		// Transforms the Direction from the lower space into this space.
		internal override Direction3D Transform(Direction3D d)
		{
			return new Direction3D(_m11 * d.DX + _m12 * d.DY + _m13 * d.DZ,
								   _m21 * d.DX + _m22 * d.DY + _m23 * d.DZ, _m31 * d.DX + _m32 * d.DY + _m33 * d.DZ);
		}

		internal override Transformation3D Multiply(Transformation3D t)
		{
			// There is no Compose(Rotation3D) overload for t to pick, so the rotation first
			// becomes a Matrix3D with zero translation and the matrix path is used.
			return t.Compose(new Matrix3D(_m11, _m12, _m13, _m21, _m22, _m23, _m31, _m32, _m33));
		}

		internal override Transformation3D Compose(Matrix3D t)
		{
			// The product takes t's linear part times this rotation. The rotation adds no
			// translation, so t's column 3 carries over unchanged.
			return Transformation3D.Matrix(
				t._m11 * _m11 + t._m12 * _m21 + t._m13 * _m31,
			    t._m11 * _m12 + t._m12 * _m22 + t._m13 * _m32,
			    t._m11 * _m13 + t._m12 * _m23 + t._m13 * _m33,
			    t._m14,

			    t._m21 * _m11 + t._m22 * _m21 + t._m23 * _m31,
			    t._m21 * _m12 + t._m22 * _m22 + t._m23 * _m32,
			    t._m21 * _m13 + t._m22 * _m23 + t._m23 * _m33,
			    t._m24,

			    t._m31 * _m11 + t._m32 * _m21 + t._m33 * _m31,
			    t._m31 * _m12 + t._m32 * _m22 + t._m33 * _m32,
			    t._m31 * _m13 + t._m32 * _m23 + t._m33 * _m33,
			    t._m34);
		}

		internal override Transformation3D Compose(Translation3D t)
		{
			double vectorx = t._vector.X;
			double vectory = t._vector.Y;
			double vectorz = t._vector.Z;
			// The translation acts after the rotation, so its vector becomes column 3 unchanged.
			return Transformation3D.Matrix(
				_m11, _m12, _m13, vectorx,
				_m21, _m22, _m23, vectory,
				_m31, _m32, _m33, vectorz);
		}

		internal override Transformation3D Compose(Scaling3D t)
		{
			// The nine-argument factory leaves the translation column zero.
			return Transformation3D.Matrix(
				t._factor * _m11, t._factor * _m12, t._factor * _m13,
				t._factor * _m21, t._factor * _m22, t._factor * _m23,
				t._factor * _m31, t._factor * _m32, t._factor * _m33);
		}

		// Gets the inverse of this transformation.
		public override Transformation3D GetInverse()
		{
			// the inverse of a rotation is its transposed
			return Transformation3D.Matrix(
				_m11, _m21, _m31,
				_m12, _m22, _m32,
				_m13, _m23, _m33);
		}

		public override double this[int i, int j]
		{
			get
			{
				this.CheckIndices(i, j);
				if (i == 0)
				{
					if (j == 0)
						return _m11;
					if (j == 1)
						return _m12;
					if (j == 2)
						return _m13;
					if (j == 3)
						return 0.0;
				}
				if (i == 1)
				{
					if (j == 0)
						return _m21;
					if (j == 1)
						return _m22;
					if (j == 2)
						return _m23;
					if (j == 3)
						return 0.0;
				}
				if (i == 2)
				{
					if (j == 0)
						return _m31;
					if (j == 1)
						return _m32;
					if (j == 2)
						return _m33;
					if (j == 3)
						return 0.0;
				}
				if (i == 3)
				{
					if (j == 0)
						return 0.0;
					if (j == 1)
						return 0.0;
					if (j == 2)
						return 0.0;
					if (j == 3)
						return 1.0;
				}
				return 0.0;
			}
		}

		override public string ToString()
		{
			// Prints in Matrix form with a zero translation column, so the text does not show that
			// this is a rotation.
			return String.Format(@"Transformation3D.Matrix({0:G6}, {1:G6}, {2:G6}, {3:G6},
						{4:G6}, {5:G6}, {6:G6}, {7:G6},
						{8:G6}, {9:G6}, {10:G6}, {11:G6})",
				_m11, _m12, _m13, 0.0, _m21, _m22, _m23, 0.0, _m31, _m32, _m33, 0.0);
		}
	}
	#endregion // Rotation

	#region Matrix
	internal class Matrix3D : Transformation3D
	{
		/// <summary>
		/// Entries m11 to m33 form the linear part and m14, m24, m34 the translation column; row 4
		/// is implied as 0, 0, 0, 1.
		/// </summary>
		internal double _m11;
		internal double _m12;
		internal double _m13;
		internal double _m14;
		internal double _m21;
		internal double _m22;
		internal double _m23;
		internal double _m24;
		internal double _m31;
		internal double _m32;
		internal double _m33;
		internal double _m34;

		internal Matrix3D(double m11, double m12, double m13,
					 double m21, double m22, double m23,
					 double m31, double m32, double m33)  : this(m11, m12, m13, 0.0,
					 m21,  m22,  m23, 0.0,
					 m31,  m32,  m33, 0.0)
		{
		}

		internal Matrix3D(double m11, double m12, double m13, double m14,
					 double m21, double m22, double m23, double m24,
					 double m31, double m32, double m33, double m34)
		{
			_m11 = m11;
			_m12 = m12;
			_m13 = m13;
			_m14 = m14;
			_m21 = m21;
			_m22 = m22;
			_m23 = m23;
			_m24 = m24;
			_m31 = m31;
			_m32 = m32;
			_m33 = m33;
			_m34 = m34;
			// Only a linear part that is entirely near zero is rejected. A singular but nonzero
			// linear part, such as Schematic with keepz false, passes, and the translation entries
			// are not checked.
			if (Eps.IsZero(_m11, EpsLinear) && Eps.IsZero(_m12, EpsLinear) && Eps.IsZero(_m13, EpsLinear) &&
				Eps.IsZero(_m21, EpsLinear) && Eps.IsZero(_m22, EpsLinear) && Eps.IsZero(_m23, EpsLinear) &&
				Eps.IsZero(_m31, EpsLinear) && Eps.IsZero(_m32, EpsLinear) && Eps.IsZero(_m33, EpsLinear))
			{
				throw new ArgumentException("Matrix components m11, m12, m13, m21, m22, m23, m31, m32, m33 are all zero.");
			}
		}


		// Transforms the Point from the lower space into this space.
		internal override Point3D Transform(Point3D p)
		{
			return new Point3D(_m11 * p.X + _m12 * p.Y + _m13 * p.Z + _m14,
							   _m21 * p.X + _m22 * p.Y + _m23 * p.Z + _m24,
							   _m31 * p.X + _m32 * p.Y + _m33 * p.Z + _m34);
		}

		// Transforms the Vector from the lower space into this space.
		internal override Vector3D Transform(Vector3D v)
		{
			// Vectors and directions skip m14, m24 and m34, because a translation does not move
			// them.
			return new Vector3D(_m11 * v.X + _m12 * v.Y + _m13 * v.Z,
								_m21 * v.X + _m22 * v.Y + _m23 * v.Z,
								_m31 * v.X + _m32 * v.Y + _m33 * v.Z);
		}

		// Transforms the Direction from the lower space into this space.
		internal override Direction3D Transform(Direction3D d)
		{
			return new Direction3D(_m11 * d.DX + _m12 * d.DY + _m13 * d.DZ,
								   _m21 * d.DX + _m22 * d.DY + _m23 * d.DZ,
								   _m31 * d.DX + _m32 * d.DY + _m33 * d.DZ);
		}

		internal override Transformation3D Multiply(Transformation3D t)
		{
			// Passes this on unchanged so that t's Compose overload runs with this as the right
			// factor.
			return t.Compose(this);
		}
		internal override Transformation3D Compose(Matrix3D t)
		{
			// This is the full product t * this: t's rows times this matrix's columns, with t's
			// own translation added to column 3.
			return Transformation3D.Matrix(
				t._m11 * _m11 + t._m12 * _m21 + t._m13 * _m31,
			    t._m11 * _m12 + t._m12 * _m22 + t._m13 * _m32,
			    t._m11 * _m13 + t._m12 * _m23 + t._m13 * _m33,
			    t._m11 * _m14 + t._m12 * _m24 + t._m13 * _m34 + t._m14,

			    t._m21 * _m11 + t._m22 * _m21 + t._m23 * _m31,
			    t._m21 * _m12 + t._m22 * _m22 + t._m23 * _m32,
			    t._m21 * _m13 + t._m22 * _m23 + t._m23 * _m33,
			    t._m21 * _m14 + t._m22 * _m24 + t._m23 * _m34 + t._m24,

			    t._m31 * _m11 + t._m32 * _m21 + t._m33 * _m31,
			    t._m31 * _m12 + t._m32 * _m22 + t._m33 * _m32,
			    t._m31 * _m13 + t._m32 * _m23 + t._m33 * _m33,
			    t._m31 * _m14 + t._m32 * _m24 + t._m33 * _m34 + t._m34);
	}

		internal override Transformation3D Compose(Translation3D t)
		{
			double vectorx = t._vector.X;
			double vectory = t._vector.Y;
			double vectorz = t._vector.Z;
			// The translation applies after this matrix, so it is only added to column 3.
			return Transformation3D.Matrix(_m11, _m12, _m13, _m14 + vectorx,
				_m21, _m22, _m23, _m24 + vectory,
				_m31, _m32, _m33, _m34 + vectorz);
		}

		internal override Transformation3D Compose(Scaling3D t)
		{
			// A scaling after this matrix scales every entry, translation included.
			return Transformation3D.Matrix(
				t._factor * _m11, t._factor * _m12, t._factor * _m13, t._factor * _m14,
			    t._factor * _m21, t._factor * _m22, t._factor * _m23, t._factor * _m24,
			    t._factor * _m31, t._factor * _m32, t._factor * _m33, t._factor * _m34);
		}
		
		// Gets the inverse of this transformation.
		public override Transformation3D GetInverse()
		{
			// adjIJ holds the cofactor of entry JI, so the nine values form the adjugate of the
			// linear part.
			double adj11 = _m22 * _m33 - _m23 * _m32;
			double adj12 = _m13 * _m32 - _m12 * _m33;
			double adj13 = _m12 * _m23 - _m13 * _m22;
			double adj21 = _m23 * _m31 - _m21 * _m33;
			double adj22 = _m11 * _m33 - _m13 * _m31;
			double adj23 = _m13 * _m21 - _m11 * _m23;
			double adj31 = _m21 * _m32 - _m22 * _m31;
			double adj32 = _m12 * _m31 - _m11 * _m32;
			double adj33 = _m11 * _m22 - _m12 * _m21;
			// The determinant is expanded along the first row, as m11·adj11 + m12·adj21 +
			// m13·adj31. It must not be zero; a singular linear part gives an infinite invdet.
			double invdet = 1.0 / (adj11 * _m11 + adj21 * _m12 + adj31 * _m13);
			// The inverse linear part is adj/det and the inverse translation is that part times
			// the negated column. For a diagonal of 2 with translation (4, 0, 0), det is 8, giving
			// 0.5 on the diagonal and translation -2.
			return Transformation3D.Matrix(
				invdet * adj11, invdet * adj12, invdet * adj13, -invdet * (adj11 * _m14 + adj12 * _m24 + adj13 * _m34),
				invdet * adj21, invdet * adj22, invdet * adj23, -invdet * (adj21 * _m14 + adj22 * _m24 + adj23 * _m34),
				invdet * adj31, invdet * adj32, invdet * adj33, -invdet * (adj31 * _m14 + adj32 * _m24 + adj33 * _m34));
		}

		public override double this[int i, int j]
		{
			get
			{
				this.CheckIndices(i, j);
				if (i == 0)
				{
					if (j == 0)
						return _m11;
					if (j == 1)
						return _m12;
					if (j == 2)
						return _m13;
					if (j == 3)
						return _m14;
				}
				if (i == 1)
				{
					if (j == 0)
						return _m21;
					if (j == 1)
						return _m22;
					if (j == 2)
						return _m23;
					if (j == 3)
						return _m24;
				}
				if (i == 2)
				{
					if (j == 0)
						return _m31;
					if (j == 1)
						return _m32;
					if (j == 2)
						return _m33;
					if (j == 3)
						return _m34;
				}
				if (i == 3)
				{
					if (j == 0)
						return 0.0;
					if (j == 1)
						return 0.0;
					if (j == 2)
						return 0.0;
					if (j == 3)
						return 1.0;
				}
				return 0.0;
			}
		}

		override public string ToString()
		{
			// All twelve stored entries are printed with six significant digits, and row 4 is left
			// out.
			return String.Format(@"Transformation3D.Matrix({0:G6}, {1:G6}, {2:G6}, {3:G6},
						{4:G6}, {5:G6}, {6:G6}, {7:G6},
						{8:G6}, {9:G6}, {10:G6}, {11:G6})",
				_m11, _m12, _m13, _m14, _m21, _m22, _m23, _m24, _m31, _m32, _m33, _m34);
		}
	}
	#endregion // Matrix
}
