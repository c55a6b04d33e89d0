/*
 * Admin model for mesh weld points. It reports the MeshWeldPoints administration type, names
 * MeshWeldPointsViewModel as its element type, and uses the same start-up order as the macro
 * model: ActivateItems, then notification, then handlers.
 */
using Fensarex.StrakonInterfaces.TextManagement;
using System;
namespace Fensarex.StrakonDialogs.Admin
{
    public class MeshWeldPointsAdminModel : StandardAdminModel
    {
        public override AdministrationTypes AdministrationType
        {
            get
            {
                return AdministrationTypes.MeshWeldPoints;
            }
        }
        protected override Type ElementViewModelType
        {
            get
            {
                return typeof(MeshWeldPointsViewModel);
            }
        }
        public MeshWeldPointsAdminModel() : base()
        {
            ActivateItems();
            AllowRaisePropertyChanged = true;
            PropertyChanged += HandlePropertyChanged;
            DisplayGroups.PropertyChanged += HandleDisplayGroupsPropertyChanged;
        }
        /// <summary>
        /// Adds nothing beyond the admin type; every other member is inherited from
        /// StandardElementViewModel.
        /// </summary>
        public class MeshWeldPointsViewModel : StandardAdminModel.StandardElementViewModel
        {
            public override AdministrationTypes AdminType { get { return AdministrationTypes.MeshWeldPoints; } }
            public MeshWeldPointsViewModel()
            {
            }
        }
    }
}
