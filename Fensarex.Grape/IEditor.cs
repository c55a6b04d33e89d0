/*
 * Declares the editor contract: it takes commands as objects or types, plus mouse, text and key
 * input, where OnKey returns a bool. Tools are pushed onto and popped off it. It owns the model,
 * selection, views, command registry, point constrainer and message service. It refreshes or
 * removes entity shapes and raises ToolDone and ActiveViewChanged.
 */
using System;

namespace Fensarex.Grape
{
  public interface IEditor
  {
    string Name { get; set; }
    void OnCommand(ICommand command);
    void OnCommand(Type commandType);

    void OnMouseDown(MouseEvent evt);
    void OnMouseUp(MouseEvent evt);
    void OnMouseMove(MouseEvent evt);
    void OnString(string line);
    bool OnKey(string key);

    void UpdateShapes();
    void UpdateShapes(IEntity entity);
    void RemoveShapes(IEntity entity);
    void Invalidate();

    void PushTool(ITool tool);
    ITool PopTool();

    IView ActiveView {get; set;}
    IView[] Views { get; set; }
    ICompositeEntity Model { get; set; }
    ISelection Selection { get; }
    ICommandRegistry CommandRegistry { get; }
    IPointConstrainer PointConstrainer { get; set; }
    IMessageService MessageService { get; set; }

    event ToolDoneEventHandler ToolDone;
    event ActiveViewChangedEventHandler ActiveViewChanged;
  }
}
