/*
 * Base class for model entities. It keeps the owning editor, the draw style handed to the shapes
 * that subclasses create, a draw status that the editor sets when the selection changes, a free
 * tag, and a selectable flag. Subclasses must build one shape per view and apply transformations;
 * grip points are optional.
 */
using Fensarex.Geometry;

namespace Fensarex.Grape
{
    public abstract class AbstractEntity : IEntity
    {
        IEditor _editor;
        protected DrawStyle _style;

        /// <summary>
        /// Entities are selectable unless this flag is cleared.
        /// </summary>
        bool _isSelectable = true;

        public AbstractEntity(IEditor editor, DrawStyle style)
        {
            _editor = editor;
            _style = style;
        }


        DrawStatus _status;

        public IEditor Editor
        {
            get { return _editor; }
        }

        public virtual DrawStatus Status
        {
            get { return _status; }
            set
            {
                _status = value;
            }
        }

        public abstract IShape CreateShape(IView view);

        public abstract void Transform(Transformation3D t);

        public virtual Point3D[] GetGripPoints()
        {
            // Null means the entity has no grip points, so callers must check before iterating.
            return null;
        }


        public virtual void MoveGripPoints(Line3D ray, Vector3D translation)
		{
		}

		private object _tag;
        public object Tag
        {
            get { return _tag; }
			set { _tag = value; }
		}

		public bool IsSelectable
		{
			get { return _isSelectable; }
			set { _isSelectable = value; }
		}

	}

}
