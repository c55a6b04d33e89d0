/*
 * Gives a grid property an in-place button. A left mouse release inside the button area of an
 * enabled property calls back into the owning feel. The feel then raises PerformAction with a
 * PropertyEditFeelEventArgs that carries the property enumerator and the property's Tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VisualHint.SmartPropertyGrid;

namespace Fensarex.DialogsBase.Controls
{
	/// <summary>
	/// Shows a value with a button; a click on the button raises PerformAction with the
	/// property's Tag (its field) in PropertyEditFeelEventArgs.
	/// </summary>
	public class PropertyActionFeel : PropertyFeel
	{
		bool _editable;
		bool _withButton;

		public event EventHandler PerformAction;

		public bool IsSubscribed
		{
			get { return PerformAction != null; }
		}

		public PropertyActionFeel(VisualHint.SmartPropertyGrid.PropertyGrid grid, bool editable, bool withButton)
			: base(grid)
		{
			_editable = editable;
			_withButton = withButton;
		}

		public override Control ShowControl(Rectangle valueRect, PropertyEnumerator propEnum)
		{
			// The button is built once per feel and reused; later calls only re-notify and move it
			// to the new value rectangle.
			if (mInPlaceCtrl == null)
			{
				var button = new PropInPlaceActionButton(_editable, this);
				button.Visible = false;
				button.Parent = mParentWnd;
				mInPlaceCtrl = button;
			}
			NotifyInPlaceControlCreated(propEnum);
			MoveControl(valueRect, propEnum);
			return base.ShowControl(valueRect, propEnum);
		}

		internal void OnPerformAction(PropertyEnumerator propEnum)
		{
			// Without a subscriber a click does nothing; IsSubscribed lets callers check this
			// beforehand.
			if (PerformAction != null)
				PerformAction(this, new PropertyEditFeelEventArgs(propEnum, propEnum.Property.Tag));
		}

		private class PropInPlaceActionButton : VisualHint.SmartPropertyGrid.PropInPlaceButton
		{
			PropertyActionFeel _feel;

			public PropInPlaceActionButton(bool editable, PropertyActionFeel feel) : base(editable)
			{
				_feel = feel;
			}

			protected override void OnMouseUp(MouseEventArgs e)
			{
				bool onButton;
				// The release point is tested against the button rectangle, so a release anywhere
				// else in the control raises nothing.
				using (Graphics g = CreateGraphics())
					onButton = GetButtonRect(g).Contains(e.Location);
				base.OnMouseUp(e);
				// A right click or a disabled property is ignored even when the release is on the
				// button.
				if (onButton && e.Button == MouseButtons.Left && mOwnerPropertyEnum.Property.Enabled)
					_feel.OnPerformAction(mOwnerPropertyEnum);
			}
		}
	}

	public class PropertyEditFeelEventArgs : EventArgs
	{
		public PropertyEditFeelEventArgs(PropertyEnumerator propEnum, object tag)
		{
			PropertyEnum = propEnum;
			Tag = tag;
		}

		public PropertyEnumerator PropertyEnum { get; private set; }
		public object Tag { get; private set; }
	}
}
