/*
 * Three commands that each push a new drawing tool bound to the editor. The pushed state and title
 * text are handled by AbstractToolCommand, and the IDs and shortcuts come from the attributes.
 */
namespace Fensarex.Grape
{
    [Command("Line", Shortcut = "Ctrl+L")]
    public class LineCommand : AbstractToolCommand
    {
        protected override ITool CreateTool()
        {
            return new LineTool(Editor);
        }
    }

    [Command("ConstructionLine", Shortcut = "Ctrl+X")]
    public class ConstructionLineCommand : AbstractToolCommand
    {
        protected override ITool CreateTool()
        {
            return new ConstructionLineTool(Editor);
        }
    }

    [Command("Polyline", Shortcut = "Ctrl+P")]
    public class PolylineCommand : AbstractToolCommand
    {
        protected override ITool CreateTool()
        {
            return new PolylineTool(Editor);
        }
    }

}
