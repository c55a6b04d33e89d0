/*
 * Entity that holds child entities in insertion order. When it is the editor's model, adding or
 * removing a child updates or removes that child's shapes in every view. Shape creation and
 * transformation recurse into each child.
 */
using System.Collections;
using Fensarex.Geometry;

namespace Fensarex.Grape
{
	public class CompositeEntity : AbstractEntity, ICompositeEntity
	{

		public CompositeEntity(IEditor editor) : base(editor, DrawStyle.None)
		{
		}

		private ArrayList _entities = new ArrayList();

		public void AddEntity(IEntity entity)
		{
			_entities.Add(entity);
			// Only the editor's top-level model triggers view updates; a nested composite changes
			// without refreshing any view.
			if (Editor.Model == this)
				Editor.UpdateShapes(entity);
		}

		public void RemoveEntity(IEntity entity)
		{
			// ArrayList.Remove removes only the first occurrence and does nothing if the entity is
			// absent.
			_entities.Remove(entity);
			if (Editor.Model == this)
				Editor.RemoveShapes(entity);
		}

		public IEntity[] GetEntities()
		{
			return (IEntity[])_entities.ToArray(typeof(IEntity));
		}

		public override IShape CreateShape(IView view)
		{
			ICompositeShape shape = new CompositeShape();
			foreach (IEntity entity in _entities)
			{
				shape.AddShape(entity.CreateShape(view));
			}
			// The composite shape points back to this entity, not to any child.
			shape.Entity = this;
			return shape;
		}

		public override void Transform(Transformation3D transformation)
		{
			foreach (IEntity entity in _entities)
				entity.Transform(transformation);
		}

	}

}
