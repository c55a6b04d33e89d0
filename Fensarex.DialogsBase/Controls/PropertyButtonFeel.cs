/*
 * Provides a SmartPropertyGrid feel that shows a custom in-place button for a property. Read-only
 * properties get no control unless the feel was built as editable. One button is created on first
 * use and reused for every property afterwards. The button draws an icon taken from a
 * MeasurementField tag, or EditPage otherwise, and passes clicks on the value icon to the
 * PropertiesGrid.
 */
using System.Drawing;
using System.Windows.Forms;

using VisualHint.SmartPropertyGrid;

using Fensarex.Imagery;
using Fensarex.DialogsBase.PropertiesDialog;

namespace Fensarex.DialogsBase.Controls
{
	public class PropertyButtonFeel : PropertyFeel
	{
		bool _editable;

		public PropertyButtonFeel(VisualHint.SmartPropertyGrid.PropertyGrid grid, bool editable)
			: base(grid)
		{
			_editable = editable;
		}

		public override bool DontShowInPlaceCtrl(PropertyEnumerator propEnum)
		{
			if (propEnum.Property.Value.IsReadOnly(propEnum) && !_editable)
				return true;
			return false;
		}

		public override Control ShowControl(Rectangle valueRect, PropertyEnumerator propEnum)
		{
			if (propEnum.Property.Value.IsReadOnly(propEnum) && !_editable)
				return null;

			PropInPlaceButton prop;
			// The button is parented to the grid window, starts hidden, and is kept in
			// mInPlaceCtrl for reuse.
			if (mInPlaceCtrl == null)
			{
				prop = new PropInPlaceButton(_editable);
				prop.Visible = false;
				prop.Parent = mParentWnd;
				mInPlaceCtrl = prop;
			}
			else
			{
				prop = ((PropInPlaceButton)mInPlaceCtrl);
			}

			if (propEnum.Property.Tag is MeasurementField)
			{
				prop.IconId = (propEnum.Property.Tag as MeasurementField).IconId;
			}
			else
			{
				prop.IconId = IconId.EditPage;
			}

			// The owner enumerator and font are set before MoveControl and the base ShowControl
			// call, so the button is bound to the current property before it is shown.
			NotifyInPlaceControlCreated(propEnum);

			prop.OwnerPropertyEnumerator = propEnum;
			prop.Font = propEnum.Property.Value.Font;
			MoveControl(valueRect, propEnum);

			return base.ShowControl(valueRect, propEnum);
		}
	}

	public class PropInPlaceButton : VisualHint.SmartPropertyGrid.PropInPlaceButton
	{
		Rectangle _valueIconRect;

		public IconId IconId
		{
			get
			{
				return _iconId;
			}

			set
			{
				_iconId = value;
			}
		}

		IconId _iconId = IconId.EditPage;

		public PropInPlaceButton(bool editable) : base(editable)
		{
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			
			Rectangle bRect = base.GetButtonRect(e.Graphics);

			Bitmap refreshImage = Fensarex.Imagery.Images.GetIcon(IconSize.Standard, _iconId);

			// Centers the icon. The subtraction and division are in integers: a 20 px button with
			// a 15 px icon gives (20 - 15) / 2 = 2.
			float offsetX = (bRect.Width - refreshImage.Width) / 2;
			float offsetY = (bRect.Height - refreshImage.Height) / 2;
			e.Graphics.DrawImage(refreshImage, bRect.X + offsetX, bRect.Y + offsetY, refreshImage.Width, refreshImage.Height);

			// The drawn value-icon rectangle is kept for the hit test in OnMouseUp.
			_valueIconRect = mOwnerPropertyEnum.Property.Value.DrawIcon(e.Graphics, ClientRectangle, VisualHint.SmartPropertyGrid.PropertyValue.DrawValueIn.Value);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);

			// Only releases inside the value icon raise OnValueIconClick on the owning
			// PropertiesGrid.
			if (_valueIconRect.Contains(e.Location))
			{
				PropertyButtonClickedEventArgs args = new PropertyButtonClickedEventArgs(mOwnerPropertyEnum);
				(mOwnerPropertyEnum.Property.ParentGrid as PropertiesDialog.PropertiesGrid).OnValueIconClick(args);
			}
		}
	}
}
