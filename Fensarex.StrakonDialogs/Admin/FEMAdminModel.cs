/*
 * FEM administration model. It activates items, then enables notifications, and adds no fields
 * beyond the standard element view model.
 */
using System;
using Fensarex.StrakonInterfaces;

namespace Fensarex.StrakonDialogs.Admin
{
public class FEMAdminModel : StandardAdminModel
{
	public override AdministrationTypes AdministrationType => AdministrationTypes.FEM;

	protected override Type ElementViewModelType => typeof(FEMViewModel);

	public FEMAdminModel()
	{
		ActivateItems();
		base.AllowRaisePropertyChanged = true;
		base.PropertyChanged += HandlePropertyChanged;
		base.DisplayGroups.PropertyChanged += HandleDisplayGroupsPropertyChanged;
	}

	public class FEMViewModel : StandardElementViewModel
	{
		public override AdministrationTypes AdminType => AdministrationTypes.FEM;
	}
}
}
