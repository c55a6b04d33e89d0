/*
 * On Execute, creates a fresh tool, pushes it onto the editor and marks the command pushed. The
 * pushed state and the title text are cleared when the editor reports that this same tool is done.
 */
namespace Fensarex.Grape
{
    public abstract class AbstractToolCommand : AbstractCommand
    {
        protected AbstractToolCommand() : base()
        {
        }

        private ITool _tool;
        private ToolDoneEventHandler _handler;


        protected abstract ITool CreateTool();

        public override void Execute()
        {
            _tool = CreateTool();
            // The handler subscribes before PushTool runs, so ToolDone events raised while a modal
            // push pops the older tools are already seen.
            _handler = new ToolDoneEventHandler(HandleToolDone);
            Editor.ToolDone += _handler;
            IsPushed = true;
            Editor.PushTool(_tool);
            if (Editor.MessageService != null)
            {
                Editor.MessageService.SetTitleText(ID);
            }
        }

        void HandleToolDone(object sender, ToolDoneEventArgs args)
        {
            // ToolDone is raised for every popped tool, so only the tool created by this command's
            // latest Execute ends the pushed state.
            if (args.Tool == _tool)
            {
                IsPushed = false;
                Editor.ToolDone -= _handler;
                if (Editor.MessageService != null)
                {
                    Editor.MessageService.SetTitleText("");
                }
            }
        }
    }

}
