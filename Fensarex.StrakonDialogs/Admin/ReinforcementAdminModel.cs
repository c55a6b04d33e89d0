/*
 * Supplies reinforcement library entries to the admin grid. UpdateAdminEntryList fetches the
 * entries for the workspace and puts every entry without a catalog into the default catalog.
 * FillAdminEntry3dView draws the current item into the native view pointer passed in by
 * ReinforcementAdminControl. The rows are ReinforcementViewModel instances.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using Fensarex.DialogsBase.Controls;
using Fensarex.GrapeUI;
using Fensarex.Imagery;
using Fensarex.StrakonDialogs.Controls;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonInterfaces.TextManagement;

namespace Fensarex.StrakonDialogs.Admin
{
    /// <summary>
    /// Model for reinforcement library entries.
    /// </summary>
    public class ReinforcementAdminModel : StandardAdminModel
    {
        #region IAdminModel implementation
        public override AdministrationTypes AdministrationType
        {
            get { return AdministrationTypes.ReinforcementLibrary; }
        }

        protected override System.Type ElementViewModelType
        {
            get { return typeof(ReinforcementViewModel); }
        }
        #endregion
        #region Data Management
        /// <summary>
        /// _currentIndex must point at an existing item, or the Items indexer fails.
        /// </summary>
        public void FillAdminEntry3dView(IntPtr ptr)
        {
            AdminEntry ae = (Items[_currentIndex] as ElementViewModel).DataSource;
            Strakon.FillAdminEntry3dView(ptr, (int)AdministrationType, Workspace, ref ae);
        }
        #endregion
        #region Constructors

        public ReinforcementAdminModel()
        {
            ActivateItems();
            AllowRaisePropertyChanged = true;
            PropertyChanged += new PropertyChangedEventHandler(HandlePropertyChanged);
            DisplayGroups.PropertyChanged += new PropertyChangedEventHandler(HandleDisplayGroupsPropertyChanged);
        }

        /// <summary>
        /// Every entry without a catalog is placed in the default catalog, so no row shows an empty
        /// catalog and group filtering finds it.
        /// </summary>
        protected override void UpdateAdminEntryList()
        {
            // The workspace is passed by ref, so the call may change it.
            _adminEntryList = Strakon.GetAdminEntryList((int)AdministrationType, ref _workspace, ReadOnly);
            // The entries are copied to a list, changed in place, and then assigned back as a
            // whole.
            List<AdminEntry> itemGroups = _adminEntryList.Items.ToList();
            for (int i = 0; i < itemGroups.Count; i++)
            {
                List<StringStruct> catalogs = itemGroups[i].Groups.ToList();
                // For example, an entry with no groups gets [DefaultCatalog], and an entry with
                // groups ["A"] keeps ["A"] unchanged.
                if(catalogs.Count == 0)
                    catalogs.Add(new StringStruct() {Text = StandardElementViewModel.DefaultCatalog });
                itemGroups[i].Groups = catalogs;
            }
            _adminEntryList.Items = itemGroups;
        }
        #endregion

        /// <summary>
        /// Overrides only AdminType. The mapping of fields to and from the entry comes from
        /// StandardElementViewModel.
        /// </summary>
        public class ReinforcementViewModel : StandardElementViewModel
        {
            #region Data properties

            public override AdministrationTypes AdminType
            {
                get { return AdministrationTypes.ReinforcementLibrary; }
            }

            #endregion
        }

    }
}
