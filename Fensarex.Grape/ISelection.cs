namespace Fensarex.Grape
{
  /// <summary>
  /// Declares the selected entities, which can be cleared, replaced or toggled, with a Changed
  /// event.
  /// </summary>
  public interface ISelection
  {
    event SelectionChangedEventHandler Changed;

    void Clear();
    IEntity[] Entities {get; set;}
    void ToggleEntity(IEntity entity);
  }
}
