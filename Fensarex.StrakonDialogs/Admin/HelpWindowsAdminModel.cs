/*
 * Provides the admin model for help windows. It names HelpWindowsViewModel as its element
 * view-model type, and on construction activates its items, enables property-change notifications
 * and subscribes to its own and DisplayGroups' PropertyChanged events.
 */
using System;
using Fensarex.Util;
using static Fensarex.StrakonInterfaces.Services;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.StrakonDialogs.Controls;
using Strings = Fensarex.StrakonDialogs.Strings;
using System.Security.Cryptography;

namespace Fensarex.StrakonDialogs.Admin
{
	public class HelpWindowsAdminModel : StandardAdminModel
	{
		#region AdminModel implementation

		public override AdministrationTypes AdministrationType { get { return AdministrationTypes.HelpWindows; } }
		protected override Type ElementViewModelType { get { return typeof(HelpWindowsViewModel); } }

		#endregion // AdminModel Implementation

		#region constructor

		public HelpWindowsAdminModel()
		{
			// Items are activated before AllowRaisePropertyChanged is switched on and before the
			// handlers are attached.
			this.ActivateItems();
			AllowRaisePropertyChanged = true;

			this.PropertyChanged += HandlePropertyChanged;
			DisplayGroups.PropertyChanged += HandleDisplayGroupsPropertyChanged;
		}

		#endregion // constructor

		/// <summary>
		/// This is the type that ElementViewModelType returns, and it reports the same HelpWindows
		/// administration type as the model.
		/// </summary>
		public class HelpWindowsViewModel : StandardElementViewModel
		{
			public override AdministrationTypes AdminType
			{ get { return AdministrationTypes.HelpWindows; } }

			#region constructors

			public HelpWindowsViewModel()
			{
			}
			#endregion
		}
	}
}
