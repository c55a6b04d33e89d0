/*
 * Builds a horizontal row of icon buttons. The bar itself fills the width, keeps its minimum
 * height and packs its children toward the front. Add(IconId) creates an ImageButton at the bar's
 * icon size whose width stays at its minimum, so icons do not stretch along the row. The
 * Add(IBoxedControl) override pins each child it receives to the top-left with a zero height
 * share.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Fensarex.Imagery;
using Fensarex.StrakonInterfaces;

using Fensarex.DialogsBase.Controls;

namespace Fensarex.DialogsBase.Controls
{
	[System.Diagnostics.DebuggerDisplay( "IconBar ( {_rows} )" )]
	public class IconBar : HBox
	{
		Border _border;

		IconSize _iconSize;

		public IconBar() : this( IconSize.Small ) {}

		public IconBar( IconSize iconSize )
		{
			_border   = new Border();

			_iconSize = iconSize;

			this.InnerAlignment = InnerControlAlignment.Front;

			base.BoxedConfig.HeightExtention.Adaption   = ControlExtAdaption.MinimumSize;
			base.BoxedConfig.HeightExtention.ShareFactor = 0;

			base.BoxedConfig.WidthExtention.Adaption    = ControlExtAdaption.Fill;

			base.BoxedConfig.Alignment = ControlAlignment.TopLeft;
		}

		public Border Border
		{
			get { return _border; }
			// Replacing the border triggers a minimum-size recalculation, so the new border takes
			// effect in the layout.
			set { _border = value; UpdateMinimumSize(); }
		}

		public ImageButton Add( Fensarex.Imagery.IconId id )
		{
			ImageButton but = new ImageButton();

			but.Kind						= _iconSize;

			but.Icon						= id;
			// The button's width follows its minimum size with a zero share, so it stays
			// icon-sized while the bar fills.
			but.BoxedConfig.WidthExtention.Adaption     = ControlExtAdaption.MinimumSize;
			but.BoxedConfig.WidthExtention.ShareFactor  = 0;

			((Box)this).Add( but );

			return but;
		}

		public override void Add( IBoxedControl control )
		{
			// The child is configured before the base Add runs, so the container sees the final
			// alignment.
			control.BoxedConfig.Alignment		= ControlAlignment.TopLeft;
			control.BoxedConfig.HeightExtention.ShareFactor = 0;

			base.Add( control );
		}

		/// <summary>
		/// These are empty hooks for subclasses; nothing in this class attaches them to events.
		/// </summary>
		protected virtual void OnSelect( object sender, EventArgs e )
		{
		}

		protected virtual void OnDoubleClick( object sender, EventArgs e )
		{
		}
	}
}
