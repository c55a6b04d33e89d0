/*
 * A text field with one action button. The button's handler passes the current value through the
 * exported date selection call and stores whatever comes back.
 */
using System;
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class DateSelectionField : TextWithFavoritesAndActionsField
    {
        public DateSelectionField(PropertiesCategory category, string label, string help) : base(category, label, help, (ActionDescriptor)null)
        {
            ActionDescriptors = new[]
            {
                new ActionDescriptor(Imagery.IconId12X12.Image, new EventHandler(ShowDialog))
            };
            Editable = true;
        }
		
		/// <summary>
		/// Value is handed over by reference through a local copy, and whatever the call leaves in
		/// the string becomes the new Value, even if it is unchanged.
		/// </summary>
		public void ShowDialog(object sender, EventArgs e)
        {
			string dateStr = Value;
            Exports.ShowDateSelectionDialog(ref dateStr);
			Value = dateStr;
        }
    }
}
