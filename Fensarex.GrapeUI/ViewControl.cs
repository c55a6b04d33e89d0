	/*
	 * Hosts one IView in a double-buffered user control, translating WinForms mouse, paint and
	 * resize events into calls on the view and its editor. Mouse positions are flipped to a
	 * bottom-up Y and transformed into drawing coordinates before reaching the editor. The middle
	 * button pans and the wheel zooms through Zoomer, while double-click and resize run the
	 * zoom-to-fit command. The static ActiveViewControl holds the most recently constructed
	 * control or the one whose view became active, and EditorForm uses it to map wheel events.
	 */
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Fensarex.Geometry;
	using Fensarex.Grape;

	namespace Fensarex.GrapeUI
	{
	   public class ViewControl : System.Windows.Forms.UserControl
	   {
		  private IView _view;
		  private MouseEventArgs _lastMouseDown;
		  private MouseEventArgs _lastMouseMove;
		  public static ViewControl ActiveViewControl;

		  private System.ComponentModel.Container components = null;

		  public ViewControl()
		  {
			    InitializeComponent();
			    SetStyle(ControlStyles.Selectable, true);
			    SetStyle(ControlStyles.DoubleBuffer, true);
			    SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			    SetStyle(ControlStyles.UserPaint, true);
			    Cursor = Cursors.Cross;
			    // Each new control claims ActiveViewControl until an ActiveViewChanged event
			    // selects another.
			    ActiveViewControl=this;
			    MouseWheel += new MouseEventHandler(this.HandleMouseWheel);
		  }
		  
		  public IView View
		  {
			    get { return _view; }

			    set
			    {
				      _view = value;
				      if (_view != null)
				      {
					      _view.Invalidated += HandleViewInvalidated;
					      _view.Editor.ActiveViewChanged += HandleActiveViewChanged;
					      Rectangle r = Screen.PrimaryScreen.Bounds;
					      // ScreenSize is the full primary screen, independent of the control's
					      // own size.
					      _view.ScreenSize = new IntSize2D(r.Width, r.Height);
				      }
			    }
		  }

		  protected override void Dispose(bool disposing)
		  {
			    if (disposing)
			    {
				      if (components != null) 
				      {
					      components.Dispose();
				      }
			    }
			    base.Dispose(disposing);
		  }

		  private void InitializeComponent()
		  {
				this.Name = "ViewControl";
				this.Resize += new System.EventHandler(this.HandleResize);
				this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.HandleMouseUp);
				this.Paint += new System.Windows.Forms.PaintEventHandler(this.HandlePaint);
				this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.HandleMouseMove);
				this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HandleMouseDown);
				this.DoubleClick += new System.EventHandler(this.HandleDoubleClick);

		  }

		  private void HandleViewInvalidated(object sender, InvalidatedEventArgs args)
		  {
			    BoundingBox2D damage = args.Damage;
			    Invalidate();
		  }

		  private MouseEvent ToMouseEvent(MouseEventArgs e)
		  {
			    // Y is flipped against the control height, then mapped through the
			    // display-to-drawing transform; the Ctrl state is read live from the keyboard, not
			    // from the event.
			    return new MouseEvent(new Point2D(e.X, Height - e.Y).Transform(_view.DisplayToDrawing), _view, (Control.ModifierKeys & Keys.Control) != 0);
		  }

		  private void HandleMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		  {
			    if (_view != null)
			    {
				      if (e.Button == MouseButtons.Left)
				      {
					      _view.Editor.OnMouseDown(ToMouseEvent(e));
				      }
				      _lastMouseDown = e;
				      // Resetting _lastMouseMove here makes a middle-button drag pan measure from
				      // the press point.
				      _lastMouseMove = e;
			    }
		  }

		  private void HandleMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		  {
			    if (_view != null) 
			    {
			       if (e.Button == MouseButtons.Left || e.Button == MouseButtons.None)
				       {
				          _view.Editor.OnMouseMove(ToMouseEvent(e));
			    }
				      else if (e.Button == MouseButtons.Middle)
				      {
					      HandlePan(e);
				      }
				      // Updated after each move so HandlePan gets deltas from the previous event.
				      _lastMouseMove = e;
			    }
		  }

		  private void HandleMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		  {
			    if (_view != null && e.Button == MouseButtons.Left)
			    {
				      _view.Editor.OnMouseUp(ToMouseEvent(e));
			    }
		  }

		  private void HandlePaint(object sender, System.Windows.Forms.PaintEventArgs e)
		  {
			    if (_view != null)
			    {
				      // DisplaySize is refreshed before every draw so the GraphicsDisplay built
				      // next sees the current size.
				      _view.DisplaySize = new IntSize2D(Width, Height);
				      using (GraphicsDisplay display = new GraphicsDisplay(_view, e.Graphics))
				      {
					      _view.Draw(display);
				      }
				      if (_view.Name != null)
				      {
				         // The name tag is darker (alpha 166 versus 64) when this view is the
				         // editor's active one.
				         using (Brush activeBrush = new SolidBrush(_view.Editor.ActiveView == _view ? Color.FromArgb(166, 0, 0, 255) : Color.FromArgb(64, 0, 0, 255)))
				         {
						    e.Graphics.FillRectangle(activeBrush, 0, 0, 60, 20);
				   }
						    e.Graphics.DrawString(" " + _view.Name, new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold), System.Drawing.Brushes.White, 2, 2);
				      }
			    }
		  }

		  private void HandlePan(MouseEventArgs e)
		  {
			     int dx = e.X - _lastMouseMove.X;
			    int dy = e.Y - _lastMouseMove.Y;
			    if (dx != 0 || dy != 0 || _view != null)
			    {
				      // Screen dy is negated because view Y grows upward.
				      new Zoomer(_view).Pan(dx, -dy);
			    }
		  }

		  private void HandleMouseWheel(object sender, MouseEventArgs e)
		  {
			    if (e.Delta != 0)
			    {
				      Zoomer zoomer = new Zoomer(_view);
				      double wheelResolution = 0.1;
				      // Each wheel event scales by 1.1 or 0.9 whatever the delta's size; e.g. a
				      // delta of -120 gives 0.9.
				      double scaleFactor = 1.0 + Math.Sign(e.Delta) * wheelResolution;
				      // Zooming out stops once the resulting scale would fall to 1e-7 or below.
				      if (scaleFactor * _view.DrawingToDisplay.GetScaleFactor() <= 1e-7)
				      {
					      // Maximal possible zoom
					      return;
				      }
				      zoomer.ZoomAt(e.X, Height - e.Y, scaleFactor);
			    }
		  }
		  
		  private void HandleDoubleClick(object sender, EventArgs e)
		  {
			    if (_view != null)
			    {
				      _view.Editor.OnCommand(typeof(ZoomToFitCommand));
			    }
		  }

		  private void HandleResize(object sender, EventArgs e)
		  {
			    if (_view != null)
			    {
				      _view.DisplaySize = new IntSize2D(Width, Height);
				      _view.Editor.OnCommand(typeof(ZoomToFitCommand));
			    }
		  }

		  private void HandleActiveViewChanged(object sender, ActiveViewChangedEventArgs args)
		  {
			 // Only the control whose view became active claims ActiveViewControl; the others
			 // leave it as it is.
			 if (args.NewActiveView == _view) ActiveViewControl = this;
		  }

		  /// <summary>
		  /// Wires a new StandardEditor with a single StandardView as its only and active view,
		  /// attaches that view to the control, and sizes the view to the control.
		  /// </summary>
		  public static void SetupEditorAndView(ViewControl viewControl, out IEditor editor, out IView view)
		  {
		        editor = new StandardEditor();
		        view = new StandardView(editor);
		        editor.Views = new IView[] { view };
		        editor.ActiveView = view;
		        viewControl.View = view;
		        view.DisplaySize = new IntSize2D(viewControl.Width, viewControl.Height);
		  }
	   }
	}
