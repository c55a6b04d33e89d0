/*
 * Declares a tool owned by an editor that is either modal or transparent, is activated and
 * deactivated, handles commands and mouse events, and supplies a cursor. The ZoomWindow tests show
 * a transparent tool running inside an unfinished line.
 */
using Fensarex.Geometry;
namespace Fensarex.Grape
{
  public enum ToolMode
  {
    Modal,
    Transparent
  }

	public interface ITool
	{
		IEditor Editor { get; }
    ISelection Selection { get; }
		ToolMode Mode { get; }

		bool OnCommand(ICommand cmd);
		void OnMouseDown(MouseEvent evt);
		void OnMouseUp(MouseEvent evt);
		void OnMouseMove(MouseEvent evt);
		void Activate();
		void Deactivate();
		IDrawable GetCursor(MouseEvent evt);
	}
}
