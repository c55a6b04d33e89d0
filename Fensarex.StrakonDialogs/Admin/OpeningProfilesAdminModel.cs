/* BEGIN_BODY */
using System;
using System.ComponentModel;
using Fensarex.StrakonDialogs;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonInterfaces.DialogConfiguration;

namespace Fensarex.StrakonDialogs.Admin
{
    /// <summary>
    /// Admin model for opening-profile entries. The Change3dPreview path of
    /// OpeningProfilesAdminControl uses it to fill the 3D view.
    /// </summary>
    public class OpeningProfilesAdminModel : StandardAdminModel
    {
        public override AdministrationTypes AdministrationType
        {
            get { return AdministrationTypes.OpeningProfiles; }
        }

        protected override Type ElementViewModelType
        {
            get { return typeof(OpeningProfilesViewModel); }
        }

        /// <summary>
        /// Expects _currentIndex to point at an OpeningProfilesViewModel. Its AdminEntry is passed
        /// by ref with the administration type as an integer and the workspace.
        /// </summary>
        public void FillAdminEntry3dView(IntPtr ptr)
        {
            AdminEntry data = (this.Items[this._currentIndex] as OpeningProfilesViewModel).DataSource;
            Strakon.FillAdminEntry3dView(ptr, (Int32)this.AdministrationType, this.Workspace, ref data);
        }

        /// <summary>
        /// Unlike ModelReferenceAdminModel, no source type is assigned here, so SourceType keeps
        /// whatever the base sets.
        /// </summary>
        public OpeningProfilesAdminModel()
            :base()
        {
            ActivateItems();
            AllowRaisePropertyChanged = true;

            this.PropertyChanged += new PropertyChangedEventHandler(HandlePropertyChanged);
            this.DisplayGroups.PropertyChanged += new PropertyChangedEventHandler(HandleDisplayGroupsPropertyChanged);
        }

        /// <summary>
        /// Only calls the base, so overriding it changes no behavior.
        /// </summary>
        protected override void UpdateAdminEntryList()
        {
            base.UpdateAdminEntryList();
        }

        #region OpeningProfilesViewModel
        public class OpeningProfilesViewModel : StandardElementViewModel
        {
            /// <summary>
            /// Auto-property that no code in this class sets.
            /// </summary>
            public bool IsBuiltIn { get; set; }
            public override AdministrationTypes AdminType
            {
                get
                {
                    return AdministrationTypes.OpeningProfiles;
                }
            }
        }

        #endregion
    }
}
/* END_BODY */
