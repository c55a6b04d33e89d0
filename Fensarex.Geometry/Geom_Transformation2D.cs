using System;
using Fensarex.Util;

namespace Fensarex.Geometry
{
	// 2D-Transformation abstract class. Represents a transformation in a
	// 2-dimensional space. The transformation methods consistently return new
	// instances. The class is immutable.
	public abstract class Transformation2D
	{
		/// <summary>
		/// Tolerance for treating a box extent or a linear matrix entry as zero, used by Fitting
		/// and by the Matrix2D constructor.
		/// </summary>
		protected const double EpsLinear = 1e-7;
		// Identity
		public static readonly Transformation2D Identity = new Identity2D();

		protected Transformation2D()
		{
		}


		// Inverts the transformation. Returns a new instance.
		public abstract Transformation2D GetInverse();

		// Indexer for the transformation matrix.
		public abstract double this[int i, int j] {get;}

		// Transforms the Point from the lower space into this space.
		internal abstract Point2D Transform(Point2D p);

		// Transforms the Vector from the lower space into this space.
		internal abstract Vector2D Transform(Vector2D v);

		// Transforms the Direction from the lower space into this space.
		internal abstract Direction2D Transform(Direction2D d);

		// Multiply with another Transformation from the right.
		internal abstract Transformation2D Multiply(Transformation2D t);

		/// <summary>
		/// Second half of a double dispatch: a * b calls a.Multiply(b), which calls b.Compose(a).
		/// The receiver is the right operand, applied first, and t is the left one. Each result is
		/// the matrix product t · this, e.g. Translation(1, 0) * Scaling(2) maps (1, 0) to (3, 0).
		/// </summary>
		internal abstract Transformation2D Compose(Matrix2D t);
		internal abstract Transformation2D Compose(Translation2D t);
		internal abstract Transformation2D Compose(Rotation2D t);
		internal abstract Transformation2D Compose(Scaling2D t);

		// operators
		public static Transformation2D operator* (Transformation2D t1, Transformation2D t2)
		{
			// A null left operand throws NullReferenceException here.
			return t1.Multiply(t2);
		}
		public static bool operator== (Transformation2D t1, Transformation2D t2)
		{
			// Also covers the case where both operands are null.
			if (System.Object.ReferenceEquals(t1,t2))
			{
				return true;
			}
			// The casts to object keep these null tests from recursing into this operator.
			if (((object)t1 == null) || ((object)t2 == null))
			{
				return false;
			}
			return t1.Equals(t2);
		}
		public static bool operator!= (Transformation2D t1,Transformation2D t2)
		{
			return !(t1 == t2);
		}
		private bool Equals(Transformation2D t)
		{
			// Equality is judged by the images of the three non-collinear points (1, 2), (2, 2)
			// and (1, 3), compared by Point2D.Equals. These fix an affine map, so two
			// transformations that map them alike count as equal, whatever their types.
			Point2D p = new Point2D(1.0, 2.0);
			Point2D q = new Point2D(2.0, 2.0);
			Point2D r = new Point2D(1.0, 3.0);
			return Transform(p).Equals(t.Transform(p)) &&
				   Transform(q).Equals(t.Transform(q)) &&
				   Transform(r).Equals(t.Transform(r));
		}
		public override bool Equals(object o)
		{
			if (!(o is Transformation2D))
			{
				return false;
			}
			return this.Equals((Transformation2D)o);
		}
		public override int GetHashCode()
		{
			// Instances of different subclasses can be equal, e.g. Identity and Matrix(1, 0, 0,
			// 1), so no field can serve as a hash. A constant never contradicts Equals, but every
			// instance lands in one hash bucket.
			return 0;
		}

		/// <summary>
		/// Indices address the 3x3 homogeneous matrix, rows and columns 0 to 2, whose row 2 is
		/// always (0, 0, 1).
		/// </summary>
		protected void CheckIndices(int i, int j)
		{
			if ((i < 0) || (i > 2))
				throw new ArgumentOutOfRangeException("i");
			if ((j < 0) || (j > 2))
				throw new ArgumentOutOfRangeException("j");
		}

		// Creates a translation.
		public static Transformation2D Translation(Vector2D v)
		{
			return new Translation2D(v);
		}
		// Creates a translation.
		public static Transformation2D Translation(double dx, double dy)
		{
			return new Translation2D(dx, dy);
		}
		// Creates a scaling.
		public static Transformation2D Scaling(double factor)
		{
			return new Scaling2D(factor);
		}
		// Creates a scaling relative to a center.
		public static Transformation2D Scaling(Point2D center, double scale)
		{
			// The rightmost factor is applied first: move center to the origin, scale, move back,
			// so center stays fixed. Center (1, 1), scale 2: (2, 1) -> (1, 0) -> (2, 0) -> (3, 1).
			return Transformation2D.Translation(center - Point2D.Origin) *
				   Transformation2D.Scaling(scale) *
				   Transformation2D.Translation(Point2D.Origin - center);
		}

		// Creates a rotation.
		public static Transformation2D Rotation(double angle)
		{
			return new Rotation2D(angle);
		}

		// Creates a matrix.
		public static Transformation2D Matrix(double m11, double m12,
				 double m21, double m22)
		{
			return new Matrix2D(m11, m12, m21, m22);
		}
		// Creates a matrix.
		public static Transformation2D Matrix(double m11, double m12, double m13,
				 double m21, double m22, double m23)
		{
			return new Matrix2D(m11, m12, m13, m21, m22, m23);
		}

		/// <summary>
		/// Creates a scaling and a translation
		/// </summary>
		public static Transformation2D Fitting(BoundingBox2D box, BoundingBox2D bboxToFit)
		{
            // normalize box to fit
            double factor_x;
			// A degenerate extent of either box sets no limit: MaxValue always loses in the
			// Math.Min below.
			if (Eps.IsZero(bboxToFit.Width, EpsLinear) || Eps.IsZero(box.Width, EpsLinear))
			{
				// no scaling in x
				factor_x = double.MaxValue;
			}
			else
			{
				factor_x = box.Width / bboxToFit.Width;
			}
			double factor_y;
			if (Eps.IsZero(bboxToFit.Height, EpsLinear) || Eps.IsZero(box.Height, EpsLinear))
			{
				// no scaling in y
				factor_y = double.MaxValue;
			}
			else
			{
				factor_y = box.Height / bboxToFit.Height;
			}
			// With both extents degenerate, not even the centers are aligned.
			if (factor_x == double.MaxValue && factor_y == double.MaxValue)
			{
				// no scaling possible
				return Transformation2D.Identity;
			}
			// The smaller factor keeps all of bboxToFit inside box and keeps its aspect ratio.
			// Fitting 10x4 into 20x20 gives factors 2 and 5, so factor 2 yields 20x8. The factor
			// must be positive, because Scaling2D throws otherwise; a box of zero width scales
			// by its height alone, so fitting 10x10 into 0x100 gives factor 10.
			double factor = Math.Min(factor_x, factor_y);
            Transformation2D normalizingTrans = Transformation2D.Translation(Point2D.Origin - bboxToFit.Center);
            Transformation2D scaling = Transformation2D.Scaling(factor);
            // Read right to left: center bboxToFit on the origin, scale about the origin, then
            // move to the center of box, so both centers coincide.
            return Transformation2D.Translation(box.Center - Point2D.Origin) *
                   scaling *
                   normalizingTrans;
        }


        /// <summary>
        /// Gets the scale factor of a transformation 
        /// </summary>
        /// <returns>The scale factor.</returns>
        public double GetScaleFactor()
        {
            // Only the image of the unit x step is measured, and translations cancel in the
            // distance. For Matrix(2, 0, 0, 5) this returns 2.
            Point2D o = new Point2D(0.0, 0.0);
            Point2D x = new Point2D(1.0, 0.0);
            o = Transform(o);
            x = Transform(x);
            return o.GetDistance(x);
        }
    }


	#region Identity
	/// <summary>
	/// Multiply and every Compose return the other operand, since identity * t and t * identity
	/// both equal t.
	/// </summary>
	internal class Identity2D : Transformation2D
	{
		// Transforms the Point from the lower space into this space.
		internal override Point2D Transform(Point2D p)
		{
			// nothing to do
			return p;
		}

		// Transforms the Vector from the lower space into this space.
		internal override Vector2D Transform(Vector2D v)
		{
			// nothing to do
			return v;
		}

		// Transforms the Direction from the lower space into this space.
		internal override Direction2D Transform(Direction2D d)
		{
			// nothing to do
			return d;
		}

		// Multiply with another Transformation.
		internal override Transformation2D Multiply(Transformation2D t)
		{
			// other transformation simply overrides this
			return t;
		}

		internal override Transformation2D Compose(Matrix2D t)
		{
			return t;
		}

		internal override Transformation2D Compose(Translation2D t)
		{
			return t;
		}

		internal override Transformation2D Compose(Rotation2D t)
		{
			return t;
		}

		internal override Transformation2D Compose(Scaling2D t)
		{
			return t;
		}

		// Gets the inverse of this transformation.
		public override Transformation2D GetInverse()
		{
			// the inverse is identity
			return this;
		}
		public override double this[int i, int j]
		{
			get
			{
				this.CheckIndices(i, j);
				if (j == i)
					return 1.0;
				return 0.0;
			}
		}
        override public string ToString()
		{
			return "Transformation2D.Identity";
		}
	}
	#endregion // Identity

	#region Translation
	/// <summary>
	/// The offset forms column 2 of the homogeneous matrix.
	/// </summary>
	internal class Translation2D : Transformation2D
	{
		internal Vector2D _vector;

		internal Translation2D(Vector2D v)
		{
			_vector = v;
		}

		internal Translation2D(double dx, double dy)
		{
			_vector = new Vector2D(dx, dy);
		}


		// Transforms the Point from the lower space into this space.
		internal override Point2D Transform(Point2D p)
		{
			return p + _vector;
		}

		// Transforms the Vector from the lower space into this space.
		internal override Vector2D Transform(Vector2D v)
		{
			// a vector can't be translated
			return v;
		}

		// Transforms the Direction from the lower space into this space.
		internal override Direction2D Transform(Direction2D d)
		{
			// a direction can't be translated
			return d;
		}

		/// <summary>
		/// Lets the runtime type of t pick the matching Compose overload.
		/// </summary>
		internal override Transformation2D Multiply(Transformation2D t)
		{
			return t.Compose(this);
		}

		/// <summary>
		/// M · T: the linear part of t is applied to the offset, then the own translation of t is
		/// added.
		/// </summary>
		internal override Transformation2D Compose(Matrix2D t)
		{
			double vectorx = _vector.X;
			double vectory = _vector.Y;
			return Transformation2D.Matrix(
				t._m11, t._m12, t._m11 * vectorx + t._m12 * vectory + t._m13,
				t._m21, t._m22, t._m21 * vectorx + t._m22 * vectory + t._m23);
		}

		/// <summary>
		/// Translations commute, so the order of the sum does not matter.
		/// </summary>
		internal override Transformation2D Compose(Translation2D t)
		{
			return new Translation2D(this._vector + t._vector);
		}

		/// <summary>
		/// R · T: the offset is rotated into the translation column.
		/// </summary>
		internal override Transformation2D Compose(Rotation2D t)
		{
			double vectorx = _vector.X;
			double vectory = _vector.Y;
			return Transformation2D.Matrix(
				t._cos, -t._sin, t._cos * vectorx - t._sin * vectory,
				t._sin,  t._cos, t._sin * vectorx + t._cos * vectory);
		}

		/// <summary>
		/// S · T: the offset is scaled along with the rest.
		/// </summary>
		internal override Transformation2D Compose(Scaling2D t)
		{
			return Transformation2D.Matrix(
				t._factor, 0.0, t._factor * _vector.X,
				0.0, t._factor, t._factor * _vector.Y);
		}

		// Gets the inverse of this transformation.
		public override Transformation2D GetInverse()
		{
			return new Translation2D(-_vector);
		}
		public override double this[int i, int j]
		{
			get
			{
				this.CheckIndices(i, j);
				if (j == i)
					return 1.0;
				// Reached only for i = 0 or 1, because (2, 2) already returned 1.
				if (j == 2)
					return _vector[i];
                return 0.0;
			}
		}

        override public string ToString()
		{
			return StringTool.Format("Transformation2D.Translation({0:G6}, {1:G6})", _vector.X, _vector.Y);
		}
	}
	#endregion // Translation

	#region Scaling
	/// <summary>
	/// Holds a single positive factor, so GetInverse never divides by zero and a direction keeps
	/// its sense.
	/// </summary>
	internal class Scaling2D : Transformation2D
	{
		internal double _factor;

		internal Scaling2D(double factor)
		{
			if (factor <= 0.0)
				throw new ArgumentException("factor <= 0.0");
			_factor = factor;
		}


		// Transforms the Point from the lower space into this space.
		internal override Point2D Transform(Point2D p)
		{
			return new Point2D(p.X * _factor, p.Y * _factor);
		}

		// Transforms the Vector from the lower space into this space.
		internal override Vector2D Transform(Vector2D v)
		{
			// a vector can be scaled
			return (v * _factor);
		}

		// Transforms the Direction from the lower space into this space.
		internal override Direction2D Transform(Direction2D d)
		{
			// a direction can't be scaled
			return d;
		}

		internal override Transformation2D Multiply(Transformation2D t)
		{
			return t.Compose(this);
		}

		/// <summary>
		/// M · S: only the linear part of t is scaled; S has no offset to add.
		/// </summary>
		internal override Transformation2D Compose(Matrix2D t)
		{
			return Transformation2D.Matrix(
				_factor * t._m11, _factor * t._m12, t._m13,
				_factor * t._m21, _factor * t._m22, t._m23);
		}

		/// <summary>
		/// T · S: points are scaled first, then the offset is added.
		/// </summary>
		internal override Transformation2D Compose(Translation2D t)
		{
			return Transformation2D.Matrix(_factor, 0.0, t._vector.X,
				0.0, _factor, t._vector.Y);
		}

		internal override Transformation2D Compose(Rotation2D t)
		{
			return Transformation2D.Matrix(
				_factor *  t._cos, _factor * -t._sin,
				_factor *  t._sin, _factor *  t._cos);
		}

		internal override Transformation2D Compose(Scaling2D t)
		{
			return Transformation2D.Scaling(_factor * t._factor);
		}

		// Gets the inverse of this transformation.
		public override Transformation2D GetInverse()
		{
			return Transformation2D.Scaling(1.0/_factor);
		}
		public override double this[int i, int j]
		{
			get
			{
				this.CheckIndices(i, j);
				if (i != j)
					return 0.0;
				// Diagonal entries 0 and 1 carry the factor; the homogeneous corner stays 1.
				if (i <= 1)
					return _factor;
                return 1.0;
			}
		}

		
        override public string ToString()
		{
			return Fensarex.Util.StringTool.Format("Transformation2D.Scaling({0:G6})", _factor);
		}
	}
	#endregion // Scaling

	#region Rotation
	/// <summary>
	/// Kept as a sin/cos pair, never as an angle.
	/// </summary>
	internal class Rotation2D : Transformation2D
	{
		internal double _sin;
		internal double _cos;


		// Creates a rotation where the rotation angle is given in rad,
		// counter clockwise in x-pointing to y-pointing direction.
		internal Rotation2D(double angle)
		{
			// Snapping values within 1e-15 of -1, 0 and 1 makes quarter turns exact.
			// Math.Cos(Math.PI / 2) is about 6.1e-17 and becomes 0, so Rotation(π/2) maps (1, 0)
			// exactly to (0, 1).
			_sin = RoundIfNearToInteger(Math.Sin(angle));
			_cos = RoundIfNearToInteger(Math.Cos(angle));
		}
		/// <summary>
		/// Stores already computed values without snapping; used by Compose and GetInverse.
		/// </summary>
		private Rotation2D(double sin, double cos)
		{
			_sin = sin;
			_cos = cos;
		}

		private static double RoundIfNearToInteger(double d)
		{
			if (Eps.Equals(d, -1.0, 1e-15))
			{
				return -1.0;
			}
			if (Eps.Equals(d, 0.0, 1e-15))
			{
				return 0.0;
			}
			if (Eps.Equals(d, 1.0, 1e-15))
			{
				return 1.0;
			}
			return d;
		}

		// Transforms the Point from the lower space into this space.
		internal override Point2D Transform(Point2D p)
		{
			return new Point2D(_cos * p.X - _sin * p.Y,
							   _sin * p.X + _cos * p.Y);
		}

		// Transforms the Vector from the lower space into this space.
		internal override Vector2D Transform(Vector2D v)
		{
			return new Vector2D(_cos * v.X - _sin * v.Y,
								_sin * v.X + _cos * v.Y);
		}

		// Transforms the Direction from the lower space into this space.
		internal override Direction2D Transform(Direction2D d)
		{
			return new Direction2D(_cos * d.DX - _sin * d.DY,
								   _sin * d.DX + _cos * d.DY);
		}

		internal override Transformation2D Multiply(Transformation2D t)
		{
			return t.Compose(this);
		}

		/// <summary>
		/// M · R: the linear columns of t mix by the rotation; its translation column stays.
		/// </summary>
		internal override Transformation2D Compose(Matrix2D t)
		{
			return Transformation2D.Matrix(
				_cos * t._m11 + _sin * t._m12, -_sin * t._m11 + _cos * t._m12,  t._m13,
				_cos * t._m21 + _sin * t._m22, -_sin * t._m21 + _cos * t._m22,  t._m23);
		}

		/// <summary>
		/// T · R: rotate first, then add the offset.
		/// </summary>
		internal override Transformation2D Compose(Translation2D t)
		{
			return Transformation2D.Matrix(_cos, -_sin, t._vector.X,
				_sin,  _cos, t._vector.Y);
		}

		/// <summary>
		/// Angle-sum identities: sin(a+b) = sin a·cos b + cos a·sin b, cos(a+b) = cos a·cos b − sin
		/// a·sin b.
		/// </summary>
		internal override Transformation2D Compose(Rotation2D t)
		{
			return new Rotation2D(
				t._sin * _cos + t._cos * _sin,
				t._cos * _cos - t._sin * _sin);
		}

		internal override Transformation2D Compose(Scaling2D t)
		{
			return Transformation2D.Matrix(
				t._factor * _cos, t._factor * -_sin,
				t._factor * _sin, t._factor *  _cos);
		}

		// Gets the inverse of this transformation.
		public override Transformation2D GetInverse()
		{
			// the inverse of a rotation is its transposed
			return new Rotation2D(-_sin, _cos);
		}

		public override double this[int i, int j]
		{
			get
			{
				this.CheckIndices(i, j);
				if (i == 0)
				{
					if (j == 0)
						return _cos;
					if (j == 1)
						return -_sin;
					if (j == 2)
						return 0.0;
				}
				if (i ==  1)
				{
					if (j == 0)
						return _sin;
					if (j == 1)
						return _cos;
					if (j == 2)
						return 0.0;
				}
				if (i == 2)
				{
					if (j == 0)
						return 0.0;
					if (j == 1)
						return 0.0;
					if (j == 2)
						return 1.0;
				}
                // Unreachable after CheckIndices; required so every path returns.
                return 0.0;
			}
		}

        override public string ToString()
		{
			return StringTool.Format("Transformation2D.Rotation({0:G6}, {1:G6})", _sin, _cos);
		}
	}
	#endregion // Rotation

	#region Matrix
	/// <summary>
	/// Rows (m11 m12 m13) and (m21 m22 m23) of an affine map; the third row is always (0, 0, 1).
	/// </summary>
	internal class Matrix2D : Transformation2D
	{
		internal double _m11;
		internal double _m12;
		internal double _m13;
		internal double _m21;
		internal double _m22;
		internal double _m23;

		internal Matrix2D(double m11, double m12,
					 double m21, double m22) : this(m11, m12, 0.0, m21, m22, 0.0)
		{
		}

		internal Matrix2D(double m11, double m12, double m13,
					 double m21, double m22, double m23)
		{
			_m11 = m11;
			_m12 = m12;
			_m13 = m13;
			_m21 = m21;
			_m22 = m22;
			_m23 = m23;
			if (Eps.IsZero(_m11, EpsLinear) && Eps.IsZero(_m12, EpsLinear) &&
				Eps.IsZero(_m21, EpsLinear) && Eps.IsZero(_m22, EpsLinear))
			{
				throw new ArgumentException("Matrix components m11, m12, m21 and m22 are all zero.");
			}
		}


		// Transforms the Point from the lower space into this space.
		internal override Point2D Transform(Point2D p)
		{
			return new Point2D(_m11 * p.X + _m12 * p.Y + _m13,
				_m21 * p.X + _m22 * p.Y + _m23);
		}

		// Transforms the Vector from the lower space into this space.
		internal override Vector2D Transform(Vector2D v)
		{
			// Vectors are differences of points, so the translation column drops out.
			return new Vector2D(_m11 * v.X + _m12 * v.Y,
				_m21 * v.X + _m22 * v.Y);
		}

		// Transforms the Direction from the lower space into this space.
		internal override Direction2D Transform(Direction2D d)
		{
			return new Direction2D(_m11 * d.DX + _m12 * d.DY,
				_m21 * d.DX + _m22 * d.DY);
		}

		internal override Transformation2D Multiply(Transformation2D t)
		{
			return t.Compose(this);
		}

		/// <summary>
		/// t · this: the linear part of t also acts on the translation column of this, then the
		/// offset of t is added.
		/// </summary>
		internal override Transformation2D Compose(Matrix2D t)
		{
			return Transformation2D.Matrix(
				t._m11 * _m11 + t._m12 * _m21,
				t._m11 * _m12 + t._m12 * _m22,
				t._m11 * _m13 + t._m12 * _m23 + t._m13,

				t._m21 * _m11 + t._m22 * _m21,
				t._m21 * _m12 + t._m22 * _m22,
				t._m21 * _m13 + t._m22 * _m23 + t._m23);
		}

		/// <summary>
		/// T · M: the offset is only added to the translation column.
		/// </summary>
		internal override Transformation2D Compose(Translation2D t)
		{
			return Transformation2D.Matrix(_m11, _m12, _m13 + t._vector.X,
				_m21, _m22, _m23 + t._vector.Y);
		}

		/// <summary>
		/// R · M: the translation column is rotated as well.
		/// </summary>
		internal override Transformation2D Compose(Rotation2D t)
		{
			return Transformation2D.Matrix(
				t._cos * _m11 - t._sin * _m21, t._cos * _m12 - t._sin * _m22, t._cos * _m13 - t._sin * _m23,
				t._sin * _m11 + t._cos * _m21, t._sin * _m12 + t._cos * _m22, t._sin * _m13 + t._cos * _m23);
		}

		/// <summary>
		/// S · M: the translation column is scaled as well.
		/// </summary>
		internal override Transformation2D Compose(Scaling2D t)
		{
			return Transformation2D.Matrix(
				t._factor * _m11, t._factor * _m12, t._factor * _m13,
				t._factor * _m21, t._factor * _m22, t._factor * _m23);
		}

		// Gets the inverse of this transformation.
		public override Transformation2D GetInverse()
		{
			// The determinant must be non-zero. Example: rows (2, 0, 4) and (0, 2, 6) give det 4
			// and inverse rows (0.5, 0, -2) and (0, 0.5, -3).
			double invdet = 1.0 / (_m11 * _m22 - _m12 * _m21);
			return Transformation2D.Matrix(
				invdet * _m22,     invdet * -_m12,    invdet * (_m12 * _m23 - _m13 * _m22),
				invdet * -_m21,    invdet *  _m11,    invdet * (_m13 * _m21 - _m11 * _m23));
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
				}
				if (i ==  1)
				{
					if (j == 0)
						return _m21;
					if (j == 1)
						return _m22;
					if (j == 2)
						return _m23;
				}
				if (i == 2)
				{
					if (j == 0)
						return 0.0;
					if (j == 1)
						return 0.0;
					if (j == 2)
						return 1.0;
				}
                // Unreachable after CheckIndices; required so every path returns.
                return 0.0;
			}
		}

        override public string ToString()
		{
			return StringTool.Format("Transformation2D.Matrix({0:G6}, {1:G6}, {2:G6},\n                        {3:G6}, {4:G6}, {5:G6})", _m11, _m12, _m13, _m21, _m22, _m23);
		}
	}
	#endregion // Matrix
}
