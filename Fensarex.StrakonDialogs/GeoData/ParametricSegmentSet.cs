using System.Collections.Generic;
using Fensarex.Geometry;
using System.Collections;

namespace Fensarex.StrakonDialogs.GeoData {
	/// <summary>
	/// Holds prisms as parallel bottom and top index lists into the shared point set. Entry k of
	/// the bottom list pairs with entry k of the top list.
	/// </summary>
	public class PrismSet {
		private ParametricPointSet _pointset;
		private List<List<int>> _polyPointsBottom;
		private List<List<int>> _polyPointsTop;

		public PrismSet(ParametricPointSet pointset) {
			_pointset = pointset;
			_polyPointsBottom = new List<List<int>>();
			_polyPointsTop = new List<List<int>>();
		}

		/// <summary>
		/// registers a new prism
		/// </summary>
		public void add(List<int> listBottom, List<int> listTop) {
			// Both lists must have the same length, because PrismEdgeCount uses the bottom count
			// to index the top list.
			_polyPointsBottom.Add(listBottom);
			_polyPointsTop.Add(listTop);
		}

		public int PrismCount {
			get {
				return _polyPointsBottom.Count;
			}
		}

		public int PrismEdgeCount(int prismIdx) {
			// An out-of-range prism index gives 0 edges, so PrismEdge returns null for it.
			if(prismIdx < 0 || prismIdx >= this.PrismCount) {
				return 0;
			}
			return _polyPointsBottom[prismIdx].Count;
		}

		public Segment3D PrismEdge(int prismIdx, int edgeIdx) {
			// This stays null when edgeIdx is out of range.
			Segment3D ret = null;
			if(edgeIdx >= 0 && edgeIdx < this.PrismEdgeCount(prismIdx)) {
				int idc_bot = (_polyPointsBottom[prismIdx])[edgeIdx];
				int idc_top = (_polyPointsTop[prismIdx])[edgeIdx];
				Point3D p1 = (_pointset[idc_bot]).ToPoint3D();
				Point3D p2 = (_pointset[idc_top]).ToPoint3D();
				ret = new Segment3D(p1, p2);
			}
			return ret;
		}

		/// <summary>
		/// List of point lists for the prism planes, as to be displayed
		/// </summary>
		public List<List<Point3D>> PrismPolys {
			get {
				List<List<int>> indexlists = new List<List<int>>();
				List<List<int>> indexlistsToRemove = new List<List<int>>();
				int prismCount = this.PrismCount;
				for(int prismIdx = 0; prismIdx < prismCount; prismIdx++) {
					var indexlist = new List<int>();
					int nPolyPoints = this.PrismEdgeCount(prismIdx);
					// The bottom face is listed in reverse order and the top face in forward
					// order, so the two faces have opposite winding.
					for(int pointIdx = nPolyPoints - 1; pointIdx >= 0; pointIdx--) {
						int idx = (_polyPointsBottom[prismIdx])[pointIdx];
						indexlist.Add(idx);
					}
					indexlists.Add(indexlist);
					indexlist = new List<int>();
					for(int pointIdx = 0; pointIdx < nPolyPoints; pointIdx++) {
						int idx = (_polyPointsTop[prismIdx])[pointIdx];
						indexlist.Add(idx);
					}
					indexlists.Add(indexlist);
					for(int pointIdx = 0; pointIdx < nPolyPoints; pointIdx++) {
						// The last side face wraps from the final point back to point 0.
						int j = pointIdx + 1;
						if(j == nPolyPoints) {
							j = 0;
						}
						indexlist = new List<int>();
						indexlist.Add((_polyPointsBottom[prismIdx])[pointIdx]);
						indexlist.Add((_polyPointsBottom[prismIdx])[j]);
						indexlist.Add((_polyPointsTop[prismIdx])[j]);
						indexlist.Add((_polyPointsTop[prismIdx])[pointIdx]);
						indexlistsToRemove.Add(indexlist);
					}
				}
				// Side faces are emitted with the bottom pair and the top pair each swapped. A
				// side face is dropped when another prism already produced the same four indices,
				// because such a face is shared by two adjacent prisms.
				foreach(var indexlist in indexlistsToRemove) {
					var indexlist2 = new List<int>();
					indexlist2.Add(indexlist[1]);
					indexlist2.Add(indexlist[0]);
					indexlist2.Add(indexlist[3]);
					indexlist2.Add(indexlist[2]);
					var match = false;
					foreach(var indexlist_remover in indexlistsToRemove) {
						if(indexlist_remover[0] == indexlist2[0] && indexlist_remover[1] == indexlist2[1] && indexlist_remover[2] == indexlist2[2] && indexlist_remover[3] == indexlist2[3]) {
							match = true;
							break;
						}
					}
					if(!match) {
						indexlists.Add(indexlist2);
					}
				}
				List<List<Point3D>> polypointlists = new List<List<Point3D>>();
				foreach(var indexlist in indexlists) {
					var polypointlist = new List<Point3D>();
					foreach(int idx in indexlist) {
						polypointlist.Add(_pointset[idx].ToPoint3D());
					}
					polypointlists.Add(polypointlist);
				}
				return polypointlists;
			}
		}

		/// <summary>
		/// List of segment lists for the prism, as to be displayed
		/// </summary>
		public List<List<Segment3D>> PrismEdges {
			get {
				List<List<Segment3D>> sets = new List<List<Segment3D>>();
				int finalPrismIdx = this.PrismCount;
				for(int prismIdx = 0; prismIdx < finalPrismIdx; prismIdx++) {
					List<Segment3D> list = new List<Segment3D>();
					// Edges are listed in reverse order, matching the reversed bottom face.
					for(int edgeIdx = this.PrismEdgeCount(prismIdx) - 1; edgeIdx >= 0; edgeIdx--) {
						list.Add(this.PrismEdge(prismIdx, edgeIdx));
					}
					sets.Add(list);
				}
				return sets;
			}
		}
	}

	/// <summary>
	/// a set of points representable as segments
	/// </summary>
	public class ParametricSegmentSet : IEnumerable<ParametricSegment> {
		/// <summary>
		/// Gets the title/geometril group.
		/// </summary>
		/// <value></value>
		public string Title {
			get {
				// The title is the first text. The texts list must not be empty.
				return _texts[0];
			}
		}

		/// <summary>
		/// how this set has been generated
		/// </summary>
		public SegmentSetFillMode Mode;

		/// <summary>
		/// the segments; publicly used for foreach loops and similar
		/// </summary>
		private List<ParametricSegment> _segments;

		/// <summary>
		/// private list of all points
		/// </summary>
		private ParametricPointSet _pointset;

		/// <summary>
		/// coplanarity list for the points
		/// </summary>
		private ParametricPlaneSet _coplanars;

		/// <summary>
		/// geometrical information
		/// </summary>
		private SegmentTrafo _displayTrafo;

		/// <summary>
		/// list of properties of the segments, buffered
		/// </summary>
		private List<ParametricSegmentProperty> _properties;

		/// <summary>
		/// list of point indexes as they have been provided
		/// </summary>
		private List<int> _inputPoints;

		/// <summary>
		/// group names, if any
		/// </summary>
		private List<string> _texts;

		/// <summary>
		/// lists of bottom and top points of prisms
		/// </summary>
		public PrismSet Prisms;

		/// <summary>
		/// orders the DisplayTransform object to set the defined mode and recompute all dependent values
		/// </summary>
		public void setTrafo(SegmentTrafoMode mode) {
			_displayTrafo.Init(mode);
		}

		/// <summary>
		/// the number of segments
		/// </summary>
		public int Length { //"public int Count {" would be better
			get {
				return _segments.Count;
			}
		}
		
		/// <summary>
		/// registers a further segment
		/// </summary>
		public void Add(ParametricSegment s) {
			_segments.Add(s);
		}

		/// <summary>
		/// access the segment by its index
		/// </summary>
		public ParametricSegment this[int i] {
			get {
				return _segments[i];
			}

			set {
				_segments[i] = value;
			}
		}

		/// <summary>
		/// the properties of all of the segments
		/// </summary>
		public List<ParametricSegmentProperty> getProperties() {
			// The properties list is built once and cached. Segments added later do not appear
			// until init resets the cache.
			if(_properties != null) {
				return _properties;
			}
			_properties = new List<ParametricSegmentProperty>();
			int finalIdx = _segments.Count;
			for(int i = 0; i < finalIdx; i++) {
				var props = _segments[i].getProperties(this, i);
				if(props.Count > 0) {
					_properties.AddRange(props);
				}
			}
			return _properties;
		}

		/// <summary>
		/// returns all properties (variables) that are related to values of a given segment
		/// </summary>
		public List<ParametricSegmentProperty> FindProperties(ParametricSegment ps) {
			var properties = this.getProperties();
			List<ParametricSegmentProperty> ret = new List<ParametricSegmentProperty>();
			foreach(var p in properties) {
				// This compares references, so only this exact segment instance matches and copies
				// do not.
				if((object)p.Seg == (object)ps && p.SegIdx != SegmentVariable.Title) {
					ret.Add(p);
				}
			}
			return ret;
		}

		public ParametricSegmentProperty FindProperty(ParametricSegment ps) {
			var properties = this.getProperties();
			foreach(var p in properties) {
				if((object)p.Seg == (object)ps && p.SegIdx != SegmentVariable.Title) {
					return p;
				}
			}
			return null;
		}

		/// <summary>
		/// list of items in the window which should be updated
		/// </summary>
		private List<int> _updatedPoints;

		public List<object> UpdatedItems {
			get {
				List<object> ret = new List<object>();
				if(_updatedPoints != null) {
					foreach(int ptIdx in _updatedPoints) {
						// This uses the cached _properties and does not call getProperties. If
						// that cache was never built, it is null here.
						foreach(ParametricSegmentProperty prop in _properties) {
							if(prop.Concerns(ptIdx) && !ret.Contains(prop.GridItem)) {
								ret.Add(prop.GridItem);
							}
						}
					}
					// Reading this property clears the pending points, so each update is reported
					// only once.
					_updatedPoints.Clear();
				}
				return ret;
			}
		}

		public void ItemChanged(int idx) {
			// Measured sets do not spread edits to coplanar points.
			if(this.Mode == SegmentSetFillMode.Measured) {
				return;
			}
			if(_updatedPoints == null) {
				_updatedPoints = new List<int>();
			}
			// TouchedIndex resets itself when it is read.
			int updatedPointIdx = this[idx].TouchedIndex;
			if(updatedPointIdx >= 0) {
				// The plane set adds the touched point and its dependent points to _updatedPoints
				// for the next UpdatedItems read.
				_coplanars.AddDefiningPoint(updatedPointIdx, _updatedPoints);
			}
		}

		/// <summary>
		/// initialization
		/// </summary>
		public void init(List<string> texts) {
			_texts = texts;
			_segments = new List<ParametricSegment>();
			_pointset = new ParametricPointSet();
			_coplanars = new ParametricPlaneSet();
			_displayTrafo = new SegmentTrafo();
			_properties = null;
			Mode = SegmentSetFillMode.Unknown;
			_inputPoints = new List<int>();
			_updatedPoints = new List<int>();
			this.Prisms = new PrismSet(_pointset);
		}

		/// <summary>
		/// constructor with texts
		/// </summary>
		public ParametricSegmentSet(List<string> texts) {
			init(texts);
		}

		public ParametricSegmentSet() {
			var texts = new List<string>();
			texts.Add("Polygon-Konfiguration");
			init(texts);
		}

		private List<Point3D> generatePointPair(Point3D start, Point3D end, int mode) {
			double sx = start.X;
			double sy = start.Y;
			double sz = start.Z;
			double tx = end.X;
			double ty = end.Y;
			double tz = end.Z;
			var ret = new List<Point3D>();
			switch(mode) {
				// Modes -1 and 1 turn the edge into a vertical stub 0.2 long below or above the
				// start point. Modes -2 and 2 shift the whole edge 0.2 down or up. Mode 0 leaves
				// it unchanged.
				case -1: //floor:
					tx = sx;
					ty = sy;
					tz = sz;
					sz -= 0.2;
					break;

				case 1: //ceiling:
					tx = sx;
					ty = sy;
					tz = sz + 0.2;
					break;

				case -2: //floor:
					sz -= 0.2;
					tz -= 0.2;
					break;

				case 2: //ceiling:
					sz += 0.2;
					tz += 0.2;
					break;
			}
			ret.Add(new Point3D(sx, sy, sz));
			ret.Add(new Point3D(tx, ty, tz));
			return ret;
		}

		/// <summary>
		/// fills with a polygonal line
		/// </summary>
		public List<int> FillFromPointlistByPolygon(List<Point3D> pointlist, SegmentSetFillMode mode, int pos) {
			List<int> retIndices = new List<int>();
			int finalIdx = pointlist.Count - 1;
			// At least two points are needed to form a segment. An empty or single-point list
			// yields no segments.
			if(finalIdx <= 0) {
				return retIndices;
			}
			for(int i = 0; i < finalIdx; i++) {
				var pair = generatePointPair(pointlist[i], pointlist[i + 1], pos);
				var start = pair[0];
				var end = pair[1];
				ParametricSegmentNames names = new ParametricSegmentNames(mode, _texts, i);
				var s = new ParametricSegment(start.X, start.Y, start.Z, end.X, end.Y, end.Z, _pointset, names, _displayTrafo);
				_segments.Add(s);
				// Only source indices are collected. For a closed polygon this gives one index per
				// distinct vertex.
				retIndices.Add(s.SourceIndex);
			}
			return retIndices;
		}

		private void addInputPoints(List<int> pointIdcs) {
			_inputPoints.AddRange(pointIdcs);
			// The first index is repeated at the end, which marks the polygon as closed for
			// Polylist.
			_inputPoints.Add(pointIdcs[0]);
		}

		/// <summary>
		/// fills with an parametric polygonal line
		/// </summary>
		private List<int> fillFromParametricPointlist(List<ParametricPoint> pointlist) {
			List<int> arret = new List<int>();
			int nPts = pointlist.Count;
			int segment = 0;
			// Points come in groups of four: a base pair, then a dimensioning pair.
			for(int pointIdx = 0; pointIdx < nPts; pointIdx += 4) {
				//the basement:
				Point3D start = pointlist[pointIdx].ToPoint3D();
				Point3D end = pointlist[pointIdx + 1].ToPoint3D();
				ParametricSegmentNames names = new ParametricSegmentNames(SegmentSetFillMode.Unknown, _texts, pointIdx);
				ParametricSegment s = new ParametricSegment(start.X, start.Y, start.Z, end.X, end.Y, end.Z, _pointset, names, _displayTrafo);
				_segments.Add(s);
				// A trailing group with fewer than four points emits only its base segment. The
				// group still needs a second point at pointIdx+1.
				if(pointIdx > nPts - 4) {
					break;
				}
				//the dimensioning:
				start = pointlist[pointIdx + 2].ToPoint3D();
				end = pointlist[pointIdx + 3].ToPoint3D();
				names = new ParametricSegmentNames(pointlist[pointIdx + 2], pointlist[pointIdx + 3], _texts, segment++);
				s = new ParametricSegment(start.X, start.Y, start.Z, end.X, end.Y, end.Z, _pointset, names, _displayTrafo);
				_segments.Add(s);
				// The first dimensioning segment adds both its ends. Every later one adds only its
				// target, which forms a continuous chain of indices.
				if(segment == 1) {
					arret.Add(s.SourceIndex);
				}
				arret.Add(s.TargetIndex);
			}
			return arret;
		}

		/// <summary>
		/// fills from the point list, generating parametric segemnts and co-planarity information
		/// </summary>
		private void FillDimensioning() {
			List<ParametricPoint> lxpoints = _pointset.DimensioningPoints(Axis.X);
			List<ParametricPoint> lypoints = _pointset.DimensioningPoints(Axis.Y);
			List<ParametricPoint> lzpoints = _pointset.DimensioningPoints(Axis.Z);
			List<int> xIdcs = this.fillFromParametricPointlist(lxpoints);
			List<int> yIdcs = this.fillFromParametricPointlist(lypoints);
			List<int> zIdcs = this.fillFromParametricPointlist(lzpoints);
			List<List<int>> xpoints = _pointset.DimensionedPointIndices(Axis.X);
			List<List<int>> ypoints = _pointset.DimensionedPointIndices(Axis.Y);
			List<List<int>> zpoints = _pointset.DimensionedPointIndices(Axis.Z);
			_coplanars.fill(_pointset, xpoints, xIdcs, Axis.X);
			_coplanars.fill(_pointset, ypoints, yIdcs, Axis.Y);
			_coplanars.fill(_pointset, zpoints, zIdcs, Axis.Z);
			// Planes are frozen and coordinates linked only after all three axes are filled.
			_coplanars.FreezeNiveauAxes();
			_pointset.LinkCoordinates();
		}

		public bool newPoints(List<int> pointIdcs, int maxIdx) {
			foreach(int idx in pointIdcs) {
				if(idx > maxIdx) {
					return true;
				}
			}
			return false;
		}

		public void FillFromPointlist(List<Point3D> pointlist, SegmentSetFillMode mode) {
			// Indices above this value were created during this call and were not reused from
			// earlier points.
			int __maxIdx = _pointset.MaxPointIdx;
			bool _newIndicesA = false;
			bool _newIndicesB = false;
			switch(mode) {
				case SegmentSetFillMode.Unknown: {
					break;
				}

				case SegmentSetFillMode.EdgeLength:
				case SegmentSetFillMode.Measured:
				case SegmentSetFillMode.PolygonInsertion: {
					var pointIdcs = FillFromPointlistByPolygon(pointlist, mode, 0);
					addInputPoints(pointIdcs);
					break;
				}

                case SegmentSetFillMode.SlabHeights:
				case SegmentSetFillMode.PolygonMeasuredBranches: {
					break;
				}

				case SegmentSetFillMode.PolygonHeights:
				case SegmentSetFillMode.ExtrusionHeights: {
                    List<int> pointIdcsA, pointIdcsB;
					pointIdcsA = FillFromPointlistByPolygon(pointlist, SegmentSetFillMode.Unknown, 0);
					// Position 2 is the same outline raised by 0.2. Index set A is the base
					// outline and B is the raised one.
					pointIdcsB = FillFromPointlistByPolygon(pointlist, SegmentSetFillMode.Unknown, 2);
					_newIndicesA = newPoints(pointIdcsA, __maxIdx);
					_newIndicesB = newPoints(pointIdcsB, __maxIdx);
					if(_newIndicesA || _newIndicesB) {
						// A vertical stub is added at each vertex only when new points were
						// created.
						var pIdcs = FillFromPointlistByPolygon(pointlist, mode, 1); //generate a plane at niveau 0
					}
					if(mode == SegmentSetFillMode.ExtrusionHeights && _newIndicesA){
						_coplanars.AddPointlistAsPlane(_pointset, pointIdcsA, Axis.Z);
					}
					if(_newIndicesB) {
						_coplanars.AddPointlistAsPlane(_pointset, pointIdcsB, Axis.Z);
					}
					if(mode == SegmentSetFillMode.ExtrusionHeights) {
						addInputPoints(pointIdcsA);
					}
					addInputPoints(pointIdcsB);
					if(mode == SegmentSetFillMode.ExtrusionHeights) {
						// The bottom and top index lists line up vertex by vertex, because both
						// come from the same point list.
						this.Prisms.add(pointIdcsA, pointIdcsB);
					}
					break;
				}
			}
		}

		/// <summary>
		/// constructor
		/// </summary>
		public ParametricSegmentSet(List<string> texts, List<Point3D> pointlist, SegmentSetFillMode mode, SegmentTrafo trafo) {
			init(texts);
			_displayTrafo = trafo;
			this.Mode = mode;
			List<Point3D> polygon = new List<Point3D>();
			Point3D closure = null;
			// Points are grouped into polygons that end when the first point appears again.
			// Trailing points without that closing point are dropped.
			foreach(Point3D p in pointlist) {
				polygon.Add(p);
				if(closure == null) {
					closure = p;
				}
				else if(closure == p) {
					if(mode != SegmentSetFillMode.SlabHeights) {
						FillFromPointlist(polygon, mode);
					}
					closure = null;
					polygon.Clear();
				}
			}
			if(mode == SegmentSetFillMode.Measured) {
				FillDimensioning();
				this.Mode = SegmentSetFillMode.Measured;
			}
		}

		public ParametricSegmentSet(ParametricSegmentSet other) {
			this.CopyFrom(other);
		}

		public void CopyFrom(ParametricSegmentSet other) {
			this.Mode = other.Mode;
			_segments = new List<ParametricSegment>();
			foreach(ParametricSegment s in other._segments) {
				_segments.Add(new ParametricSegment(s));
			}
			// The point set and Prisms are shared with the other set. The properties cache and the
			// updated-points list are not copied here. The copied segments still refer to the other set's point set.
			_pointset = other._pointset;
			this.Prisms = other.Prisms;
			_coplanars = new ParametricPlaneSet(other._coplanars);
			_displayTrafo = other._displayTrafo;
			_texts = other._texts;
			_inputPoints = new List<int>();
			foreach(int i in other._inputPoints) {
				_inputPoints.Add(i);
			}
		}

		/// <summary>
		/// returns a point list build from this.._inputPoints
		/// </summary>
		public List<Point3D> Pointlist {
			get {
				List<Point3D> ret = new List<Point3D>();
				foreach(int i in _inputPoints) {
					ret.Add((_pointset[i]).ToPoint3D());
				}
				return ret;
			}
		}

		/// <summary>
		/// returns a list of lists of points
		/// </summary>
		public List<List<Point3D>> Polylist {
			get {
				List<List<Point3D>> list_of_lists = new List<List<Point3D>>();
				List<Point3D> list = new List<Point3D>();
				// The first index repeated again closes the current polygon, which matches the
				// format written by addInputPoints.
				int closure = -1;
				foreach(int i in _inputPoints) {
					if(closure == -1) {
						closure = i;
					}
					else if(closure == i) {
						closure = -1;
					}
					list.Add((_pointset[i]).ToPoint3D());
					if(closure == -1) {
						list_of_lists.Add(list);
						list = new List<Point3D>();
					}
				}
				return list_of_lists;
			}
		}

		/// <summary>
		/// returns a list of booleans, indicating wether the point of the input list is an independent point.
		/// </summary>
		public List<bool> DefiningInPointlist {
			get {
				List<int> defining = _coplanars.DefiningPoints;
				List<bool> ret = new List<bool>();
				foreach(int i in _inputPoints) {
					ret.Add(defining.Contains(i));
				}
				return ret;
			}
		}

		public IEnumerator<ParametricSegment> GetEnumerator() {
			foreach(ParametricSegment seg in _segments) {
				yield return seg;
			}
		}

		IEnumerator IEnumerable.GetEnumerator() {
			foreach(ParametricSegment seg in _segments) {
				yield return seg;
			}
		}
	}

	/// <summary>
	/// this is a stub right now and not fully implemented
	/// </summary>
	public class PolygonJunctionCirclePoint {
		private ParametricPointSet _points;
		private List<List<int>> _polys;
		private Point3D _circlePoint;
		private int _inPolyIdx;
		private int _outPolyIdx;
		private int _pointIdx;

		/// <summary>
		/// retrieves a sort criterion from the quadrant of the circle point and its position within it;
		/// the value grows counterclockwise, starting at the positive x axis.
		/// </summary>
		public double Ordinate() {
			double x = _circlePoint.X;
			double y = _circlePoint.Y;
			double quadrant = 0;
			double z = 0;
			double zrest = 0;
			// Each quadrant contributes a base value of 0 to 3, plus a fraction between 0 and 1
			// for unit-circle points. For (0,1), quadrant 1 is chosen, z=0 and zrest=0, giving
			// 1.0.
			if(x > 0 && y >= 0) {
				quadrant = 0;
				z = y;
				zrest = 1.0 - x;
			}
			else if(x <= 0 && y > 0) {
				quadrant = 1;
				z = -x;
				zrest = 1.0 - y;
			}
			else if(x < 0 && y <= 0) {
				quadrant = 2;
				z = -y;
				zrest = 1.0 + x;
			}
			else if(x >= 0 && y < 0) {
				quadrant = 3;
				z = x;
				zrest = 1.0 + y;
			}
			return quadrant + (z + zrest) * 0.5;
		}

		public PolygonJunctionCirclePoint(ParametricPointSet points, List<List<int>> polys, Point3D circlePoint, int inPolyIdx, int outPolyIdx, int pointIdx) {
			_points = points;
			_polys = polys;
			_circlePoint = circlePoint;
			_inPolyIdx = inPolyIdx;
			_outPolyIdx = outPolyIdx;
			_pointIdx = pointIdx;
		}
	}
}
