/*
 * Zoom commands on the active view. The plus and minus commands scale about the center by a factor
 * that each subclass supplies, and ZoomToFit fits the drawing's bounding box.
 */
namespace Fensarex.Grape
{
    public abstract class ZoomCommand : AbstractCommand
    {

        public override void Execute()
        {
            Zoomer zoomer = new Zoomer(Editor.ActiveView);
            zoomer.ZoomCenter(Factor);
        }

        public abstract double Factor
        {
            get;
        }
        
    }

    [Command("ZoomPlus", Shortcut = "Next")]
    public class ZoomPlusCommand : ZoomCommand
    {

        public override double Factor
        {
            get { return 1.25; }
        }
    }

    [Command("ZoomMinus", Shortcut = "Prior")]
    public class ZoomMinusCommand : ZoomCommand
    {

        public override double Factor
        {
            // 1 / 1.25 = 0.8, so one minus step followed by one plus step restores the original
            // scale.
            get { return 1 / 1.25; }
        }
    }

    [Command("ZoomToFit", Shortcut = "Ctrl+A")]
    public class ZoomToFitCommand : AbstractCommand
    {

        public override void Execute()
        {
            Zoomer zoomer = new Zoomer(Editor.ActiveView);
            // The active view's drawing bounding box is passed together with the value 25.
            zoomer.ZoomToFit(Editor.ActiveView.Drawing.GetBoundingBox(), 25);
        }
    }

}
