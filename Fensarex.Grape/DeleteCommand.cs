/*
 * Removes each selected entity from the model and then clears the selection. The command is
 * enabled only while the selection is non-empty.
 */
namespace Fensarex.Grape
{
    [Command("Delete", Shortcut = "Del")]
    public class DeleteCommand : AbstractCommand
    {
        public override void Execute()
        {
            if (Editor.Selection != null)
            {
                // StandardSelection returns a new array on each read, so removing entities during
                // the loop does not disturb it.
                foreach (IEntity e in Editor.Selection.Entities)
                    Editor.Model.RemoveEntity(e);
                // Clear raises Changed, which disables this command again.
                Editor.Selection.Clear();
            }
        }

        public override void HandleSelectionChanged(SelectionChangedEventArgs args)
        {
            // For example, a new selection of 0 entities disables the command and 1 or more
            // enables it.
            IsEnabled = (args.NewSelection.Length != 0);
        }
    }
}
