/*
 * Supplies a property-grid feel that shows one in-place editor with favorites and action buttons,
 * created on the first ShowControl and reused afterwards. Each show rebinds the editor to the
 * current property, sets its font and edit rights, positions it, then defers to the base. Action
 * requests raised by the editor are re-raised from this feel with the feel as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using VisualHint.SmartPropertyGrid;

namespace Fensarex.DialogsBase.Controls
{
	public class PropertyTypedWithFavoritesAndActionsFeel : PropertyFeel
	{
		bool _password;
		public event EventHandler<Fensarex.DialogsBase.PropertiesDialog.PerformActionEventArgs> PerformAction;
		/// <summary>
		/// True when at least one handler is attached to PerformAction.
		/// </summary>
		public bool IsSubscribed
		{
			get
			{
				return null != PerformAction;
			}
		}
		public PropertyTypedWithFavoritesAndActionsFeel(PropertyGrid grid, bool password)
			: base(grid)
		{
            _password = password;
		}

		public override Control ShowControl(Rectangle valueRect, PropertyEnumerator propEnum)
		{
            PropInPlaceControlWithFavoritesAndButtons ipc;
			if (null == mInPlaceCtrl)
			{
                ipc = new PropInPlaceControlWithFavoritesAndButtons(true);
				ipc.Visible = false;
				ipc.Parent = mParentWnd;
				// The forwarding handler is attached only when the control is created, so reusing
				// the control never subscribes it twice.
				mInPlaceCtrl = ipc;
                (mInPlaceCtrl as PropInPlaceControlWithFavoritesAndButtons).PerformAction +=
                    new EventHandler<Fensarex.DialogsBase.PropertiesDialog.PerformActionEventArgs>(PropertyEditWithFavoritesAndActionsFeel_PerformAction);
			}
			else
			{
                ipc = (PropInPlaceControlWithFavoritesAndButtons)mInPlaceCtrl;
			}
			NotifyInPlaceControlCreated(propEnum);
			ipc.OwnerPropertyEnumerator = propEnum;
			ipc.Font = propEnum.Property.Value.Font;
            // Edit rights apply only when the tag carries them; otherwise the editor is editable, as
            // it was created.
            if( propEnum.Property.Tag is IFieldWithOptionalUserRigths )
            {
                // ReSharper disable PossibleNullReferenceException
                ipc.Editable = (propEnum.Property.Tag as IFieldWithOptionalUserRigths).Editable;
                // ReSharper restore PossibleNullReferenceException
            }
            else
            {
                ipc.Editable = true;
            }

            // Font and edit rights are set before the control is moved and handed to the base.
            MoveControl(valueRect, propEnum);
			return base.ShowControl(valueRect, propEnum);
		}
        void PropertyEditWithFavoritesAndActionsFeel_PerformAction(object sender, Fensarex.DialogsBase.PropertiesDialog.PerformActionEventArgs e)
        {
            // With no subscribers, the editor's action request is dropped.
            if (null != PerformAction)
            {
                PerformAction(this, e);
            }
        }
	}
}
