/*
 * Event arguments carrying the reason a properties model is being updated.
 */
using System;
using Fensarex.DialogsBase.PropertiesDialog;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public class UpdateModelEventArgs : EventArgs
	{
		public PropertiesUpdateReason UpdateReason { get; set; }
	}
}
