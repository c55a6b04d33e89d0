namespace Fensarex.Grape
{
  /// <summary>
  /// Declares an entity holding child entities that can be listed, added or removed.
  /// </summary>
  public interface ICompositeEntity : IEntity
  {
    IEntity[] GetEntities();
    void AddEntity(IEntity entity);
    void RemoveEntity(IEntity entity);
  }
}
