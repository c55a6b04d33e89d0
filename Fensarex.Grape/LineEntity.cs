/*
 * Segment entity whose two end points serve as grip points. Moving grips rebuilds the segment and
 * refreshes its shapes in every view.
 */
using System;
using Fensarex.Geometry;

namespace Fensarex.Grape
{

	public class LineEntity : AbstractEntity
	{

		public LineEntity(IEditor editor, Segment3D segment, DrawStyle style) : base(editor, style)
        {
            _segment = segment;
        }

        private Segment3D _segment;

        public override IShape CreateShape(IView view)
        {
            return new LineShape(this, _segment.To2D(view.ModelToDrawing), _style);
        }

        public override void Transform(Transformation3D transformation)
        {
            _segment = _segment.Transform(transformation);
        }

        public override Point3D[] GetGripPoints()
        {
            return new Point3D[] { _segment.Source, _segment.Target };
        }

        /// <summary>
        /// An end point moves only if it lies on the ray. For example, if the ray passes through
        /// the source only, the source shifts by the translation and the target stays; if both lie
        /// on it, the whole segment shifts.
        /// </summary>
        public override void MoveGripPoints(Line3D ray, Vector3D translation)
        {
            Point3D newSource = _segment.Source;
            Point3D newTarget = _segment.Target;

            if (ray.Contains(_segment.Source))
            {
                newSource += translation;
            }
            if (ray.Contains(_segment.Target))
            {
                newTarget += translation;
            }

            // A new segment is built from the moved points, and the editor then updates this
            // entity's shapes in all views.
            _segment = new Segment3D(newSource, newTarget);

            Editor.UpdateShapes(this);
        }
    }
}
