/* BEGIN_BODY */
using System;
using Fensarex.StrakonDialogs;
using System.ComponentModel;

namespace Fensarex.StrakonDialogs.Admin
{
    /// <summary>
    /// Admin model for pattern-hatching entries. Its rows use PatternHatchingViewModel as the
    /// element type.
    /// </summary>
    public class PatternHatchingAdminModel : StandardAdminModel
    {
        #region Class PatternHatchingAdminModel
        public override AdministrationTypes AdministrationType
        {
            get { return AdministrationTypes.PatternHatching; }
        }

        protected override Type ElementViewModelType
        {
            get { return typeof(PatternHatchingViewModel); }
        }

        /// <summary>
        /// Activates the items and turns notifications on before attaching handlers for its own
        /// changes and for display-group changes.
        /// </summary>
        public PatternHatchingAdminModel()
            :base()
        {
            ActivateItems();
            AllowRaisePropertyChanged = true;

            this.PropertyChanged += new PropertyChangedEventHandler(HandlePropertyChanged);
            this.DisplayGroups.PropertyChanged += new PropertyChangedEventHandler(HandleDisplayGroupsPropertyChanged);
        }

        #region PatternHatchingViewModel
        /// <summary>
        /// Declared with `new`, so it hides an inherited member of the same name. It only fixes
        /// AdminType to PatternHatching.
        /// </summary>
        new public class PatternHatchingViewModel : StandardElementViewModel
        {
            public override AdministrationTypes AdminType
            {
                get
                {
                    return AdministrationTypes.PatternHatching;
                }
            }
        }
        #endregion

        #endregion
    }
}
/* END_BODY */
