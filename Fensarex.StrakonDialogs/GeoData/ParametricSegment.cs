/*
 * Each segment is a view onto two points, a source and a target, held by index in a
 * ParametricPointSet that other segments can share, so writing through one segment moves that
 * point for every holder of the index. Coordinate writes record the point index they changed, and
 * TouchedIndex hands that index out once. The indexer maps each SegmentVariable to a source
 * coordinate, a target coordinate or a signed target-minus-source delta, but only for variables
 * listed in Names.Accessibles. ParametricSegmentProperty binds one such variable of one segment
 * for display, showing deltas as magnitudes and keeping their sign when written.
 */
using System;
using System.Collections.Generic;
using Fensarex.Geometry;

namespace Fensarex.StrakonDialogs.GeoData {
	/// <summary>
	/// a single segment
	/// </summary>
	public class ParametricSegment {
		private SegmentTrafo _displayTrafo;
		public bool DrawDashed;
		private ParametricPointSet _pointset;
		private int _sourceIdx;
		private int _targetIdx;
		/// <summary>
		/// Point index last written by a coordinate setter; TouchedIndex resets it to -1 after
		/// reading.
		/// </summary>
		private int _touchedIdx;
		public ParametricSegmentNames Names;

		public int SourceIndex {
			get {
				return _sourceIdx;
			}
		}

		public int TargetIndex {
			get {
				return _targetIdx;
			}
		}

		/// <summary>
		/// Reading is destructive: a second read with no coordinate write in between yields -1.
		/// </summary>
		public int TouchedIndex {
			get {
				int ret = _touchedIdx;
				_touchedIdx = -1;
				return ret;
			}
		}

		// accessors for the data values; they are converted into numbers
		private double sx {
			get {
				return (_pointset[_sourceIdx]).X;
			}
			set {
				_touchedIdx = _sourceIdx;
				(_pointset[_sourceIdx]).X = value;
			}
		}

		private double sy {
			get {
				return (_pointset[_sourceIdx]).Y;
			}
			set {
				_touchedIdx = _sourceIdx;
				(_pointset[_sourceIdx]).Y = value;
			}
		}

		private double sz {
			get {
				return (_pointset[_sourceIdx]).Z;
			}
			set {
				_touchedIdx = _sourceIdx;
				(_pointset[_sourceIdx]).Z = value;
			}
		}

		private double tx {
			get {
				return (_pointset[_targetIdx]).X;
			}
			set {
				_touchedIdx = _targetIdx;
				(_pointset[_targetIdx]).X = value;
			}
		}

		private double ty {
			get {
				return (_pointset[_targetIdx]).Y;
			}
			set {
				_touchedIdx = _targetIdx;
				(_pointset[_targetIdx]).Y = value;
			}
		}

		private double tz {
			get {
				return (_pointset[_targetIdx]).Z;
			}
			set {
				_touchedIdx = _targetIdx;
				(_pointset[_targetIdx]).Z = value;
			}
		}

		private double dx {
			get {
				return tx - sx;
			}
			// The value is the new signed delta in both branches; only the endpoint moved differs.
			// With sx=5, tx=2 (delta -3), setting -4 keeps the target and gives sx = 2 - (-4) = 6,
			// so tx - sx = -4. With a zero or positive delta the source stays and the target
			// moves.
			set {
				if((tx - sx) < 0) {
					this.sx = tx - value;
					return;
				}
				this.tx = sx + value;
			}
		}

		private double dy {
			get {
				return ty - sy;
			}
			// Same rule as dx: a negative dy moves the source, otherwise the target.
			set {
				if((ty - sy) < 0) {
					this.sy = ty - value;
					return;
				}
				this.ty = sy + value;
			}
		}

		private double dz {
			get {
				return tz - sz;
			}
			// Same rule as dx: a negative dz moves the source, otherwise the target.
			set {
				if((tz - sz) < 0) {
					sz = tz - value;
					return;
				}
				this.tz = sz + value;
			}
		}

		/// <summary>
		/// retrieval/setting of the parameters
		/// </summary>
		/// <value></value>
		public double this[SegmentVariable v] {
			get {
				// Variables not in Accessibles read as 0. So do accessible ones the switch does
				// not handle, such as Title, through the final return.
				if(Names.Accessibles.Contains(v)) {
					switch(v) {
						case SegmentVariable.Sx: {
							return this.sx;
						}

						case SegmentVariable.Sy: {
							return this.sy;
						}

						case SegmentVariable.Sz: {
							return this.sz;
						}

						case SegmentVariable.Tx: {
							return this.tx;
						}

						case SegmentVariable.Ty: {
							return this.ty;
						}

						case SegmentVariable.Tz: {
							return this.tz;
						}

						case SegmentVariable.Dx: {
							return this.dx;
						}

						case SegmentVariable.Dy: {
							return this.dy;
						}

						case SegmentVariable.Dz: {
							return this.dz;
						}
					}
				}
				else {
					return 0;
				}
				return 0;
			}

			set {
				// Writes to variables not in Accessibles, or not handled by the switch, are
				// silently dropped.
				if(Names.Accessibles.Contains(v)) {
					switch(v) {
						case SegmentVariable.Sx: {
							this.sx = value;
							break;
						}

						case SegmentVariable.Sy: {
							this.sy = value;
							break;
						}

						case SegmentVariable.Sz: {
							this.sz = value;
							break;
						}

						case SegmentVariable.Tx: {
							this.tx = value;
							break;
						}

						case SegmentVariable.Ty: {
							this.ty = value;
							break;
						}

						case SegmentVariable.Tz: {
							this.tz = value;
							break;
						}

						case SegmentVariable.Dx: {
							this.dx = value;
							break;
						}

						case SegmentVariable.Dy: {
							this.dy = value;
							break;
						}

						case SegmentVariable.Dz: {
							this.dz = value;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// build a segment from the values given
		/// </summary>
		/// <value></value>
		public Segment3D Segment {
			get {
				Point3D source = new Point3D(sx, sy, sz);
				Point3D target = new Point3D(tx, ty, tz);
				// Only the returned copy is transformed; the stored points keep their
				// untransformed coordinates.
				return new Segment3D(source.Transform(_displayTrafo.Trafo), target.Transform(_displayTrafo.Trafo));
			}
		}

		/// <summary>
		/// constructor with all parameters
		/// </summary>
		public ParametricSegment(double x1, double y1, double z1, double x2, double y2, double z2, ParametricPointSet pointset, ParametricSegmentNames names, SegmentTrafo displayTrafo) {
			_pointset = pointset;
			// The indices come from pointset.Add, and every later read and write of this segment
			// goes through them.
			_sourceIdx = pointset.Add(new ParametricPoint(x1, y1, z1));
			_targetIdx = pointset.Add(new ParametricPoint(x2, y2, z2));
			Names = names;
			_displayTrafo = displayTrafo;
			DrawDashed = false;
		}

		public ParametricSegment(ParametricSegment other) {
			CopyFrom(other);
		}

		/// <summary>
		/// Copies references rather than points. The copy edits the same shared points as the
		/// original and uses the same names and transform. The touched index is not copied.
		/// </summary>
		public void CopyFrom(ParametricSegment other) {
			_pointset = other._pointset;
			_sourceIdx = other._sourceIdx;
			_targetIdx = other._targetIdx;
			Names = other.Names;
			_displayTrafo = other._displayTrafo;
			DrawDashed = other.DrawDashed;
		}

		/// <summary>
		/// generates a list of parameters belonging to this pair of points
		/// </summary>
		public List<ParametricSegmentProperty> getProperties(ParametricSegmentSet set, int setIdx) {
			List<ParametricSegmentProperty> ret = new List<ParametricSegmentProperty>();
			List<SegmentVariable> accessibles = Names.Accessibles;
			// A segment with no accessible variables yields an empty list, without even a title
			// row. Otherwise the title comes first, followed by one property per accessible
			// variable in list order.
			if(accessibles.Count > 0) {
				ret.Add(new ParametricSegmentProperty(this, SegmentVariable.Title, set, setIdx));
				foreach(SegmentVariable var in accessibles) {
					ret.Add(new ParametricSegmentProperty(this, var, set, setIdx));
				}
			}
			return ret;
		}
	}

	/// <summary>
	/// a structure to keep track of a parameter name, value and the respective parameter object;
	/// </summary>
	public class ParametricSegmentProperty {
		public ParametricSegment Seg;
		public SegmentVariable SegIdx;
		public ParametricSegmentSet Set;
		public int SetIdx;
		/// <summary>
		/// Both start as null; GridItem is what the set's UpdatedItems collects for properties
		/// affected by a changed point.
		/// </summary>
		public object GraphEntity;
		public object GridItem;

		public ParametricSegmentProperty(ParametricSegment seg, SegmentVariable segIdx, ParametricSegmentSet set, int setIdx) {
			Seg = seg;
			SegIdx = segIdx;
			Set = set;
			SetIdx = setIdx;
			GraphEntity = null;
			GridItem = null;
		}

		/// <summary>
		/// retrieves the segment name
		/// </summary>
		public string GetName() {
			return Seg.Names[SegIdx];
		}

		public bool IsTitle() {
			return SegIdx == SegmentVariable.Title ? true : false;
		}

		/// <summary>
		/// tests wether the property under investigation is linked with the point idxPoint
		/// </summary>
		public bool Concerns(int idxPoint) {
			// A delta depends on both endpoints, so it concerns either index. Source or target
			// coordinates concern only their own point. Title and any other variable concern none.
			switch(SegIdx) {
				case SegmentVariable.Dx:
				case SegmentVariable.Dy:
				case SegmentVariable.Dz: {
					return (Seg.SourceIndex == idxPoint || Seg.TargetIndex == idxPoint);
				}

				case SegmentVariable.Sx:
				case SegmentVariable.Sy:
				case SegmentVariable.Sz: {
					return (Seg.SourceIndex == idxPoint);
				}

				case SegmentVariable.Tx:
				case SegmentVariable.Ty:
				case SegmentVariable.Tz: {
					return (Seg.TargetIndex == idxPoint);
				}

				default: {
					return false;
				}
			}
		}

		/// <summary>
		/// the payload similar to PropertyGridEx.PropertyData.Value
		/// </summary>
		/// <value></value>
		public double Pty {
			get {
				var v = Seg[this.SegIdx];
				var ret = 0.0;
				// Deltas are shown as magnitudes, so a dx of -3 displays as 3.
				if(SegIdx == SegmentVariable.Dx || SegIdx == SegmentVariable.Dy || SegIdx == SegmentVariable.Dz) {
					ret = Math.Abs(v);
				}
				else {
					ret = v;
				}
				return ret;
			}

			set {
				var v = value;
				if(SegIdx == SegmentVariable.Dx || SegIdx == SegmentVariable.Dy || SegIdx == SegmentVariable.Dz) {
					// A displayed magnitude cannot be negative. If the stored delta is negative,
					// the input is negated so the direction is kept: with a stored delta of -3,
					// entering 4 writes -4.
					if(v < 0) {
						//ignore invalid input, stay with previous value
						return;
					}
					if(Seg[SegIdx] < 0) {
						v = -v;
					}
				}
				Seg[this.SegIdx] = v;
			}
		}
	}
}
