/*
 * Declares a command attached to an editor, with an identifier, icon and keyboard shortcut, pushed
 * and enabled flags, execution, selection-change handling and a Changed event.
 */
namespace Fensarex.Grape
{
  public interface ICommand
  {
    #region properties
    IEditor Editor { get; set; } 
    string ID { get; }
    string Icon { get; }
    string Shortcut { get; }
    bool IsPushed { get; set; }
    bool IsEnabled { get; set; }
    #endregion

    #region functions
    void Execute();
    void HandleSelectionChanged(SelectionChangedEventArgs args);
    #endregion

    #region events
    event System.EventHandler Changed;
    #endregion
  }
}
