using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Fensarex.DialogsBase.Controls
{
	/// <summary>
	/// Summary description for PictureBox.
	/// </summary>
	public class PictureBox : System.Windows.Forms.UserControl, IBoxedControl, ISupportInitialize
	{
		protected Fensarex.DialogsBase.Controls.BoxedConfig _config;
		protected Fensarex.DialogsBase.Controls.Border _border;
		protected ToolTip _toolTip;
		ControlAlignment _imageAlignment;

		/// <summary>
		/// When true, the border lies inside the content area and is not added to the minimum size.
		/// </summary>
		protected bool _innerBorder;
		protected Image bc;

		protected Rectangle _workRectangle;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region constructors/initialization

		public PictureBox() : this( null, false )
		{}

		public PictureBox( Border border, bool innerBorder ) : base()
		{
			_config		= new BoxedConfig();
			// A null border becomes a zero-width one, so border arithmetic never needs a null
			// check.
			_border		= border == null ? new Border() : border;
			_innerBorder = innerBorder;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			_imageAlignment = ControlAlignment.MiddleCenter;
			((IBoxedControl)this).UpdateMinimumSize();
		}

		#endregion

		#region public properties (IBoxedControl, ImageAlignment, Border, Image)

        public bool FitImageToControl { get; set; }

        
		/// <summary>
		/// The (visible) Border around the control
		/// </summary>
		public Border Border
		{
			get{ return _border; }
			set
			{
				_border = value;
				UpdateImage( this.CreateGraphics() );
				((IBoxedControl)this).UpdateMinimumSize();
				((IBoxedControl)this).Positionize();
			}
		}

		/// <summary>
		/// The PictureBox's Image property
		/// </summary>
		public Image Image
		{
			get{ return bc; }
			set 
			{ 
				bc = value;
				// Without fitting, the control resizes to the image and the parent re-sums its
				// minimums; with fitting, the size is kept and only the image is redrawn.
				if( !FitImageToControl )
				{
					((IBoxedControl)this).UpdateMinimumSize();
					((IBoxedControl)this).Positionize();

					// Runs after this control's own minimum is updated, so the parent sums the new
					// value.
					if( _config.Parent != null )
					{
						_config.Parent.UpdateMinimumSize();
					}

					UpdateImage( this.CreateGraphics());
				}
				else
				{
					((IBoxedControl)this).Positionize();
					// will update the _workRectangle:
					UpdateImage( this.CreateGraphics() );
				}
			}
		}

		/// <summary>
		/// Transparent by default
		/// </summary>
		public virtual Color ImageBackground
		{
			get
			{
				return Color.Transparent;
			}
		}

		/// <summary>
		/// Gets or sets the string to display as the box-control's tool tip.
		/// </summary>
		public virtual string ToolTip
		{
			get
			{
				// The tool tip is created on first set; before that the getter returns null.
				if( _toolTip == null ){ return null; }
				return _toolTip.GetToolTip( this );
			}
			set
			{
				if( _toolTip == null )
				{
					_toolTip = new ToolTip();
				}
				
				_toolTip.SetToolTip( this, value );
			}
		}

		/// <summary>
		/// The alignment of the Image to be displayed
		/// </summary>
		public ControlAlignment ImageAlignment
		{
			get{ return _imageAlignment; }
			set
			{
				_imageAlignment = value;
			}
		}

		public BoxedConfig BoxedConfig
		{
			get{ return _config; }
		}

		public virtual void Positionize()
		{
		}

		#endregion

		/// <summary>
		/// Example: a 32x32 image with padding 2 on every side gives 36x36; a border of 1 on every
		/// side makes it 38x38.
		/// </summary>
		protected void AddBorder( ref int x, ref int y )
		{
			if( _innerBorder ){ return; }

			x = x + (_border.Left + _border.Right);
			y = y + (_border.Top + _border.Bottom);
		}

		/// <summary>
		/// Despite its name, this yields the content size that UpdateMinimumSize uses as the
		/// minimum.
		/// </summary>
		protected virtual void MaximumSize( out int x, out int y )
		{
			if( bc != null )
			{
				x = bc.Width + this.Padding.Left + Padding.Right;
				y = bc.Height + this.Padding.Top + Padding.Bottom;
			}
			else
			{
				x = this.Padding.Left + this.Padding.Right;
				y = this.Padding.Top + this.Padding.Bottom;
			}
		}

		virtual public void UpdateMinimumSize()
		{
			int x, y;
			MaximumSize( out x, out y );
			AddBorder( ref x, ref y );

			MinimumSize = new Size( x, y );
			// ATTENTION VERY IMPORTANT:

			// Unfortunately .NET may return this.Size BELOW the value assigned to
			// this.MinimumSize in certain cases. I.e. setting this.Size to a smaller
			// value does not decrease the sizze below MinimumSize.
			// This is actually the CORRECT behaviour as DesignTime creates all kind
			// of problems otherwise. But it causes some trouble here as the 
			// minimum-size-calculation of IIconBar Controls is based on the accumulated
			// minimum size of all contained controls. Unfortunately the "correct" 
			// .NET behaviour causes this.Size to describe a size > the minimum required
			// for this control. In consequence the assignment of relative height
			// (i.e. in IconBar's context) of all rows is NOT done CORRECTLY.

			// To "avoid" this situation, the this.Size is adjusted to the same size
			// as this.MinimumSize at the end of UpdateMinimumSize
			// (which is called in IBoxedContainer->UpdateMinumSize())
			// Size is required at a later stage, when calculating the group-size
			// required to encompass the boxed controls in the container's work rectangle.

			this.Size = MinimumSize;

			// Must follow the Size assignment, since the work rectangle is derived from Width and
			// Height.
			UpdateWorkRectangle();
		}

		#region IMarkableBoxControl Members

		public bool Marked
		{
			get { return _config.Marked; }
			set { _config.Marked = value; }
		}

		#endregion

		#region ISupportInitialize Members

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		#endregion

		protected void UpdateWorkRectangle() // called within UpdateMinimumSize
		{
			// Example: width 38, border 1 and padding 2 on each side give a width of 32 at X = 3.
			_workRectangle.Width = Width - Border.Left - Border.Right - Padding.Left - Padding.Right;
			_workRectangle.Height = Height - Border.Top - Border.Bottom - Padding.Top - Padding.Bottom;
			_workRectangle.X = Border.Left + Padding.Left;
			_workRectangle.Y = Border.Top + Padding.Top;
		}

		protected override void OnPaddingChanged(EventArgs e)
		{
			base.OnPaddingChanged (e);
			UpdateWorkRectangle();
		}

		protected virtual Point GetImagePosition()
		{
			Point p = new Point( _workRectangle.X, _workRectangle.Y );

			switch( ImageAlignment )
			{
				case ControlAlignment.TopCenter:
					// Halved by shifting: a 40-wide work area and a 32-wide image give an offset
					// of 4. Alignments not listed keep the image at the work rectangle's top-left.
					p.X += (_workRectangle.Width - bc.Width) >> 1;
					break;
				case ControlAlignment.MiddleCenter:
					p.X += (_workRectangle.Width - bc.Width) >> 1;
					p.Y += (_workRectangle.Height - bc.Height) >> 1;
					break;
				case ControlAlignment.BottomCenter:
					p.X += (_workRectangle.Width - bc.Width) >> 1;
					p.Y += _workRectangle.Height - bc.Height;
					break;
			}

			return p;
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			// Layout can change Size without going through UpdateMinimumSize, so the rectangle is
			// recomputed before every paint.
			UpdateWorkRectangle();
			base.OnPaint( e );
			Graphics g = e.Graphics;
			UpdateImage( g );
		}

		private void UpdateImage( Graphics g )
		{
			// Transparent leaves the background the base class painted.
			if( ImageBackground != Color.Transparent )
			{
				g.Clear( ImageBackground );
			}

			if( bc != null )
			{
				Point pos = GetImagePosition();

				g.DrawImage( bc, new Rectangle( pos, bc.Size ));
			}
		}

		public void AddKeyPressHandler( KeyPressEventHandler evth )
		{
			KeyPress += evth;
		}

		public void AddClickHandler( EventHandler evth ) 
		{
			Click += evth;
		}

		public void AddDoubleClickHandler( EventHandler evth )
		{
			DoubleClick += evth;
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// PictureBox
			// 
			this.Name = "PictureBox";
			this.ResumeLayout(false);
		}
		#endregion
	}

	/// <summary>
	/// a PictureBox with Selection- and HoverOver effects
	/// </summary>
	public class HoverPictureBox : PictureBox, IMarkableBoxControl, INotifyPropertyChanged
	{
		protected bool _selected;
		protected bool _mouseHover;

		public HoverPictureBox() : this( null, false )
		{}

		public HoverPictureBox( Border border, bool innerBorder ) : base( border, innerBorder)
		{
			_selected	= false;
			_mouseHover = false;
		}

		/// <summary>
		/// Only sides with a nonzero width get a band.
		/// </summary>
		protected void DrawSelectionBorder( Graphics g, Color color )
		{
			using( Brush b = new SolidBrush( color ) )
			{
				if( Border.Top > 0 )
				{
					g.FillRectangle( b, 0, 0, Width, Border.Top );
				}

				if( Border.Bottom > 0 )
				{
					g.FillRectangle( b, 0, Height - Border.Bottom, Width, Height );
				}

				if( Border.Left > 0 )
				{
					g.FillRectangle( b, 0, 0, Border.Left, Height );
				}

				if( Border.Right > 0 )
				{
					g.FillRectangle( b, Width - Border.Right, 0, Width, Height );
				}
			}
		}

		protected void DrawBorder( Graphics g, Color color)
		{
			using( Brush b = new SolidBrush( color ) )
			{
				if( Border.Top > 0 )
				{
					g.FillRectangle( b, 0, 0, Width, Border.Top );
				}

				if( Border.Bottom > 0 )
				{
					g.FillRectangle( b, 0, Height - Border.Bottom, Width, Height );
				}

				if( Border.Left > 0 )
				{
					g.FillRectangle( b, 0, 0, Border.Left, Height );
				}

				if( Border.Right > 0 )
				{
					g.FillRectangle( b, Width - Border.Right, 0, Width, Height );
				}
			}
		}



		#region graphics

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint( e );
			Graphics g = e.Graphics;
			// Hover outranks selection, and both replace the plain border; the background colour
			// has its own order in ImageBackground.
			if( _mouseHover )
			{
				DrawSelectionBorder( g, Color.FromArgb(255, 231, 170, 117) );	
			}
			else if ( _selected )
			{
				DrawSelectionBorder( g, Color.FromArgb ( 255, 177, 197, 222) );
			}
			else if( !_mouseHover && !_selected && ShowBorder )
			{
				DrawBorder ( g, Color.FromArgb( 255, 177, 197, 222 ) );
			}
		}

		public bool ShowBorder { get; set; }

		public override Color ImageBackground
		{
			get 
			{
				// Selection outranks marking and hover for the background.
				if( _selected )
				{
					return Color.FromArgb( 255, 177, 197, 222 );
				}

				if( _config.Marked || _mouseHover )
				{
					return Color.FromArgb( 255, 212, 222, 236 );
				}

				return base.ImageBackground;
			}
		}

		#endregion

		#region IMarkableBoxControl Members

		/// <summary>
		/// Hides the base member, so a set through a PictureBox reference neither repaints nor
		/// notifies the parent container.
		/// </summary>
		public new bool Marked
		{
			get { return _config.Marked; }
			set
			{ 
				_config.Marked = value;
				Invalidate();
				// The parent is told after the flag changes, so it sees the new state.
				if( BoxedConfig.Parent is IMarkableBoxContainer )
				{
					(BoxedConfig.Parent as IMarkableBoxContainer).Mark( this, value );
				}

				if( PropertyChanged != null )
				{
					PropertyChanged( this, new System.ComponentModel.PropertyChangedEventArgs( "Marked" ));
				}
			}
		}

		public bool Checked
		{
			get{ return _selected; }
			set 
			{ 
				_selected = value;
				Invalidate();
				if( BoxedConfig.Parent is IMarkableBoxContainer )
				{
					(BoxedConfig.Parent as IMarkableBoxContainer).Check( this, value );
				}

				if( PropertyChanged != null )
				{
					PropertyChanged( this, new System.ComponentModel.PropertyChangedEventArgs( "Checked" ));
				}
			}
		}

		#endregion

		#region INotifyPropertyChanged Members

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The base is not called, so MouseEnter handlers attached to this control are not raised.
		/// </summary>
		protected override void OnMouseEnter(EventArgs e)
		{
			_mouseHover = true;
			this.Invalidate();
		}

		/// <summary>
		/// The base is not called, so MouseLeave handlers attached to this control are not raised.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			_mouseHover = false;
			this.Invalidate();
		}

		#endregion
	}

	/// <summary>
	/// a picturebox with a label below (i.e. for Icons with text under)
	/// </summary>
	public class TitledPictureBox : HoverPictureBox
	{
		protected string _label;
		protected Size _labelSize;
		bool _ignoreTextLength = false;

		#region IBoxedControl Members

		public Size LabelSize
		{
			get{ return _labelSize; }
		}

		public bool IgnoreTextLength
		{
			get
			{
				return _ignoreTextLength;
			}
			set
			{
				_ignoreTextLength = value;
			}
		}

		public override void Positionize(){}

		#endregion

		protected override void MaximumSize( out int x, out int y )
		{
			base.MaximumSize( out x, out y );

			if( _label != null )
			{
				// Measured once before the first paint; after that only OnPaint updates
				// _labelSize, so a new Text keeps the old size until a repaint.
				if( _labelSize.Width == 0 ) // paint event not invoked (yet?)
				{
					_labelSize = this.CreateGraphics().MeasureString( _label, Font ).ToSize();
				}

				// With IgnoreTextLength set, the label may be wider than the box, and the x
				// computed in OnPaint turns negative.
				if( !IgnoreTextLength )
				{
					if( _labelSize.Width > x )
					{
						x = _labelSize.Width;
					}
				}

				// The label height is always added beneath the image.
				y = y + _labelSize.Height;
			}
		}

		public TitledPictureBox()
		{}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint( e );
			_labelSize = e.Graphics.MeasureString( _label, Font ).ToSize();
			// Example: width 60, border 1 on each side and a label 40 wide give x = 9.
			float x = ((float)Width - Border.Left - Border.Right - _labelSize.Width) / 2;
			// The label sits at the bottom, above the padding unless the image fits the control,
			// and above the border unless it is inner.
			float y = Height - _labelSize.Height;

			if( !FitImageToControl )
			{
				y -= Padding.Bottom;
			}

			if( !_innerBorder )
			{
				y -= Border.Bottom;
			}

			using( Brush b = new SolidBrush( StrakonInterfaces.ColorManagement.Ambience.
				Standard.BackWindow.Normal.Text.ToColor() ))
			{
				e.Graphics.DrawString( _label, Font, b, x, y );
			}
		}

		protected override Point GetImagePosition()
		{
			Point p = base.GetImagePosition();
			
			switch( ImageAlignment )
			{
				case ControlAlignment.MiddleCenter:
					// Lifts the image by half the label height so that image and label are centred
					// together; a 14-pixel label moves it up 7.
					p.Y -= _labelSize.Height >> 1;
					break;
				case ControlAlignment.BottomCenter:
					p.Y -= _labelSize.Height;
					break;
				case ControlAlignment.TopCenter:
					break;
			}

			return p;
		}

		public override string Text
		{
			get
			{
				// Never null, as Control.Text: the window is made with this caption (Mono throws on null).
				return _label ?? string.Empty;
			}
			set
			{
				_label = value;
				Invalidate();
			}
		}
	}

	[System.Diagnostics.DebuggerDisplay( "Border ( L:{_left} R:{_right} T:{_top} B:{_bottom} )" )]
	public class Border
	{
		int _left;
		int _right;
		int _top;
		int _bottom;

		public Border()
		{
			_left = _right = _top = _bottom = 0;
		}

		public Border ( int border )
		{
			_left = _right = _top = _bottom = border;
		}

		/// <summary>
		/// The parameter order is left, top, right, bottom.
		/// </summary>
		public Border( int left, int top, int right, int bottom )
		{
			_left = left;
			_right = right;
			_top = top;
			_bottom = bottom;
		}

		public int Bottom
		{
			get{ return _bottom; }
			set{ _bottom = value; }
		}

		public int Top
		{
			get{ return _top; }
			set{ _top = value; }
		}

		public int Right
		{
			get{ return _right; }
			set{ _right = value; }
		}

		public int Left
		{
			get{ return _left; }
			set{ _left = value; }
		}

		public System.Drawing.Size Size
		{
			get{ return new Size( Right - Left, Bottom - Top ); }
		}

		/// <summary>
		/// A single shared instance, so changing its sides affects every holder of Empty.
		/// </summary>
		public static Border Empty = new Border();
	}

	// Class to store info about icons
	[System.Diagnostics.DebuggerDisplay( "IconConfigItem ( {DebugView()} )" )]
	public class IconConfigItem
	{
		public Bitmap Bitmap;
		public string Text;
		public string ToolTip;
		public object Tag;
		public ControlAlignment Alignment;

		public ControlExtention WidthAdaption;
		public ControlExtention HeightAdaption;

		/// <summary>
		/// Alignment defaults to Center.
		/// </summary>
		public IconConfigItem( Bitmap bitmap, string text, string toolTip, object tag ) :
			this( bitmap, text, toolTip, tag, ControlAlignment.MiddleCenter)
		{}

		/// <summary>
		/// Both axes get the same default extension settings.
		/// </summary>
		public IconConfigItem( Bitmap bitmap, string text, string toolTip, object tag, ControlAlignment alignment ) :
			this( bitmap, text, toolTip, tag, alignment, new ControlExtention(ControlExtAdaption.MinimumSize,50,25), 
			new ControlExtention(ControlExtAdaption.MinimumSize,50,25) )
		{}

		public IconConfigItem( Bitmap bitmap, string text, string toolTip, object tag, ControlAlignment alignment,
								ControlExtention width, ControlExtention height )
		{
			Bitmap		= bitmap;
			Text		= text;
			ToolTip		= toolTip;
			Tag			= tag;
			Alignment	= alignment;
			WidthAdaption = new ControlExtention();
			HeightAdaption = new ControlExtention();
			WidthAdaption	= width;
			HeightAdaption	= height;
		}

		public string DebugView()
		{
			return Text + ": " + Alignment.ToString() + " Wdt: " + WidthAdaption.DebugView() +
				", Hgt: " + HeightAdaption.DebugView();
		}
	}
}
