using System;

namespace Fensarex.StrakonDialogs.Admin
{
	/// <summary>
	/// Reference views of the drawings. The catalogues of the entries are the drawings they belong
	/// to, so the chosen drawings come back as the groups of the result entry.
	/// </summary>
	public class ReferenceViewAdminModel : StandardAdminModel
	{
		public override AdministrationTypes AdministrationType => AdministrationTypes.ReferenceView;

		protected override Type ElementViewModelType => typeof(ReferenceViewViewModel);

		public ReferenceViewAdminModel()
		{
			ActivateItems();
			base.AllowRaisePropertyChanged = true;
			base.PropertyChanged += HandlePropertyChanged;
			base.DisplayGroups.PropertyChanged += HandleDisplayGroupsPropertyChanged;
		}

		protected override string GetStringChooseDrawing()
		{
			return ReferenceViewAdminControlStrings.DisplayPlanSelected;
		}

		public class ReferenceViewViewModel : StandardElementViewModel
		{
			public override AdministrationTypes AdminType => AdministrationTypes.ReferenceView;
		}
	}
}
