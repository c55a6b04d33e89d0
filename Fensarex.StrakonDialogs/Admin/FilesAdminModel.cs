/*
 * Files administration model. Items are activated before notifications are switched on, and its
 * view model only reports the Files type.
 */
using System;
using Fensarex.StrakonInterfaces;

namespace Fensarex.StrakonDialogs.Admin
{
public class FilesAdminModel : StandardAdminModel
{
	public override AdministrationTypes AdministrationType => AdministrationTypes.Files;

	protected override Type ElementViewModelType => typeof(FilesViewModel);

	public FilesAdminModel()
	{
		ActivateItems();
		base.AllowRaisePropertyChanged = true;
		base.PropertyChanged += HandlePropertyChanged;
		base.DisplayGroups.PropertyChanged += HandleDisplayGroupsPropertyChanged;
	}

	public class FilesViewModel : StandardElementViewModel
	{
		public override AdministrationTypes AdminType => AdministrationTypes.Files;
	}
}
}
