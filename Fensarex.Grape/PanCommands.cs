/*
 * Arrow-key commands that pan the active view by a tenth along a fixed unit direction; each
 * subclass supplies only the direction.
 */
using Fensarex.Geometry;


namespace Fensarex.Grape
{
    public abstract class PanCommand : AbstractCommand
    {

        public override void Execute()
        {
            Zoomer zoomer = new Zoomer(Editor.ActiveView);
            // Each component is scaled by 0.1. For example, PanLeft's direction (-1, 0) becomes
            // (-0.1, 0), passed as a fraction relative to the view size.
            zoomer.PanRelativeToViewSize(Direction.DX * 0.1, Direction.DY * 0.1);
        }

        public abstract Direction2D Direction
        {
            get;
        }
        
    }

    [Command("PanRight", Shortcut = "Right")]
    public class PanRightCommand : PanCommand
    {

        public override Direction2D Direction
        {
            get { return Direction2D.X; }
        }
    }

    [Command("PanLeft", Shortcut = "Left")]
    public class PanLeftCommand : PanCommand
    {

        public override Direction2D Direction
        {
            // The negated unit vector points toward negative X.
            get { return -Direction2D.X; }
        }
    }


    [Command("PanUp", Shortcut = "Up")]
    public class PanUpCommand : PanCommand
    {

        public override Direction2D Direction
        {
            get { return Direction2D.Y; }
        }
    }

    [Command("PanDown", Shortcut = "Down")]
    public class PanDownCommand : PanCommand
    {

        public override Direction2D Direction
        {
            // The negated unit vector points toward negative Y.
            get { return -Direction2D.Y; }
        }
    }

}
