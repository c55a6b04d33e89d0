/*
 * Entity for an unbounded 3D line. Each view gets a shape from the line projected to 2D through
 * that view's model-to-drawing transformation. Transform replaces the stored line with a
 * transformed copy, and there are no grip points.
 */
using Fensarex.Geometry;

namespace Fensarex.Grape
{
    public class InfiniteLineEntity : AbstractEntity
    {

        public InfiniteLineEntity(IEditor editor, Line3D line, DrawStyle style) : base(editor, style)
        {
            _line = line;
        }

        private Line3D _line;

        public override IShape CreateShape(IView view)
        {
            return new InfiniteLineShape(this, _line.To2D(view.ModelToDrawing), _style);
        }

        public override void Transform(Transformation3D transformation)
        {
            _line = _line.Transform(transformation);
        }

    }

}
