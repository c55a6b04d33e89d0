/*
 * Pushes a select tool; the editor also runs this command whenever its tool stack becomes empty.
 */
namespace Fensarex.Grape
{
    [Command("Select")]
    public class SelectCommand : AbstractToolCommand
    {

        protected override ITool CreateTool()
        {
            return new SelectTool(Editor);
        }
    }

}
