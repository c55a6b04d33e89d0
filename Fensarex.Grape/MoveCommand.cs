/*
 * Pushes a move tool. It is enabled only while the newest selection holds at least one entity, and
 * this is re-checked on every selection change.
 */
namespace Fensarex.Grape
{
    [Command("Move", Shortcut="Ctrl+M")]
    public class MoveCommand : AbstractToolCommand
    {
        protected override ITool CreateTool()
        {
            return new MoveTool(Editor);
        }
        
        public override void HandleSelectionChanged(SelectionChangedEventArgs args)
        {
            IsEnabled = (args.NewSelection.Length != 0);
        }
    }

}
