/*
 * Admin model for additional programs that fixes the administration type and names the nested view
 * model as the element type. The nested view model reports the same administration type.
 */
using System;

namespace Fensarex.StrakonDialogs.Admin
{
    public class AdditionalProgrammsAdminModel : StandardAdminModel
    {
        public override AdministrationTypes AdministrationType
        {
            get
            {
                return AdministrationTypes.AdditionalProgramms;
            }
        }

        protected override Type ElementViewModelType
        {
            get { return typeof(AdditionalProgrammsViewModel); }
        }

        public AdditionalProgrammsAdminModel()
        {
            // ActivateItems runs before the handlers below are attached, so changes it makes reach
            // neither HandlePropertyChanged nor HandleDisplayGroupsPropertyChanged.
            ActivateItems();
            AllowRaisePropertyChanged = true;
            this.PropertyChanged += HandlePropertyChanged;
            this.DisplayGroups.PropertyChanged += HandleDisplayGroupsPropertyChanged;
        }

        public class AdditionalProgrammsViewModel : StandardElementViewModel
        {
            public override AdministrationTypes AdminType
            {
                get
                {
                    return AdministrationTypes.AdditionalProgramms;
                }
            }
        }
    }
}
