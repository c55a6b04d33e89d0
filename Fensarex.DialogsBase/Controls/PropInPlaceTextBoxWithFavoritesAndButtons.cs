/*
 * Lets F4 in the in-place text box run the field's first action. The box raises PerformAction with
 * that action's delegate and tag, and the handler does the actual running.
 */
using System;
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using VisualHint.SmartPropertyGrid;

namespace Fensarex.DialogsBase.Controls
{
	/// <summary>
	/// In-place text box of a field with actions: F4 runs the field's first action through
	/// PerformAction.
	/// </summary>
	public class PropInPlaceTextBoxWithFavoritesAndButtons : PropInPlaceTextbox
	{
		public event EventHandler<PerformActionEventArgs> PerformAction;

		public PropInPlaceTextBoxWithFavoritesAndButtons(bool isPassword) : base(isPassword)
		{
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.F4)
			{
				// The field is the Tag of the property being edited; any null link in this chain
				// leaves field null.
				IFieldWithActions field = OwnerPropertyEnumerator?.Property?.Tag as IFieldWithActions;
				if (field != null && field.ActionDescriptors != null && field.ActionDescriptors.Count > 0 && field.ActionDescriptors[0] != null && PerformAction != null)
				{
					ActionDescriptor descriptor = field.ActionDescriptors[0];
					PerformAction(this, new PerformActionEventArgs(descriptor.ActionDelegate, descriptor.Tag));
				}
				// F4 counts as handled even when no action was raised, so the base class never
				// sees it.
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}
	}
}
