/*
 * Supplies the profile and wall profile admin lists: each AdminEntry is wrapped in a
 * ProfileViewModel that flattens it into grid text, and edits are written back by the reverse
 * mapping. The two factory methods differ only in the AdministrationType they set. That type is
 * passed as an int to every Strakon call and selects the editor mode. Control actions carrying the
 * ModifyProfile extension open the current profile file in the editor, then reload that item and
 * the preview.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.GrapeUI;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonInterfaces.TextManagement;

namespace Fensarex.StrakonDialogs.Admin
{
    internal class ProfileAdminModel : StandardAdminModel
    {
        #region Private fields
        private AdministrationTypes _administrationType;
        #endregion

        #region IAdminModel implementation
        public override AdministrationTypes AdministrationType
        {
            get { return _administrationType; }
        }

        protected override System.Type ElementViewModelType
        {
            get { return typeof(ProfileViewModel); }
        }
        #endregion

        /// <summary>
        /// AdminType always reports Profile, even for items of a wall profile model, whose type
        /// comes from the model's AdministrationType.
        /// </summary>
        public class ProfileViewModel : StandardElementViewModel
        {
            #region Data properties

            public override AdministrationTypes AdminType
            {
                get { return AdministrationTypes.Profile; }
            }

            #endregion

            #region Helpers

            public override void FromModelToView()
            {
                // Notifications are switched off while the properties are filled, and the caller's
                // previous setting is restored at the end, so the copy raises no change events.
                bool arpc = AllowRaisePropertyChanged;
                AllowRaisePropertyChanged = false;
                Name = DataSource.Name;
                Description = DataSource.Description;
                // Only the text before the first space is kept. A Date of "d t" shows as "d" in
                // the grid, and FromViewToModel writes back just that part.
                string[] dt = DataSource.Date.Split(" ".ToCharArray());
                Date = dt[0];
                Catalogs = String.Empty;
                // Groups are joined with a leading comma that is then removed: groups A and B
                // build ",A,B" and end as "A,B". With no groups, Catalogs stays empty.
                foreach (StringStruct ss in DataSource.Groups)
                {
                    Catalogs = Catalogs + "," + ss.Text;
                }
                if (Catalogs.Length > 0)
                    Catalogs = Catalogs.Remove(0, 1);
                AllowRaisePropertyChanged = arpc;
            }
 
            public override void FromViewToModel()
            {
                DataSource.Name = Name;
                DataSource.Description = Description;
                DataSource.Date = Date;
                // Splitting an empty Catalogs yields one empty string, so the model then gets a
                // single group with empty text rather than no groups.
                string[] groups = Catalogs.Split(",".ToCharArray());
                List<StringStruct> stringStructs = new List<StringStruct>();
                foreach (string s in groups)
                {
                    stringStructs.Add(new StringStruct() { Text = s });
                }
                DataSource.Groups = stringStructs;
            }

            #endregion
        }

        #region Constructors

        /// <summary>
        /// Private, so instances come from the factory methods, which set _administrationType
        /// through an object initializer after this constructor has run.
        /// </summary>
        private ProfileAdminModel()
        {
            ActivateItems();
            AllowRaisePropertyChanged = true;
            PropertyChanged += new PropertyChangedEventHandler(HandlePropertyChanged);
            DisplayGroups.PropertyChanged += new PropertyChangedEventHandler(HandleDisplayGroupsPropertyChanged);
        }

        public static ProfileAdminModel ActivateProfileAdminModel()
        {
            return new ProfileAdminModel() { _administrationType = AdministrationTypes.Profile };
        }

        public static ProfileAdminModel ActivateWallProfileAdminModel()
        {
            return new ProfileAdminModel() { _administrationType = AdministrationTypes.WallProfile };
        }
        #endregion

        /// <summary>
        /// Draws the entry at _currentIndex into the view behind ptr, using the model's type and
        /// workspace.
        /// </summary>
        public void FillAdminEntry3dView(IntPtr ptr)
        {
            AdminEntry ae = (Items[_currentIndex] as ElementViewModel).DataSource;
            Strakon.FillAdminEntry3dView(ptr, (int)AdministrationType, Workspace, ref ae);
        }

        public void PerformActionP(int itemIndex)
        {
            AdminEntry ae = (Items[itemIndex] as ElementViewModel).DataSource;
            Strakon.EditAdminEntry((int)AdministrationType, Workspace, ref ae);
        }

        /// <summary>
        /// Standard keys with no extension go to the base handler; everything else is decoded from
        /// KeyExtension. Values not in ControlActionKeyExtensions fall back to NotDefined and are
        /// ignored, so 1 runs ModifyProfile and 7 does nothing.
        /// </summary>
        public override void HandlePerformAction(object sender, AdminControlActionEventArgs e)
        {
            if ((e.ActionKey != AdminControlActionKeys.NotDefined) && (e.KeyExtension == 0))
            {
                base.HandlePerformAction(sender, e);
                return;
            }
            // action also for the control specific action keys
            ProfileAdminControl.ControlActionKeyExtensions ake = ProfileAdminControl.ControlActionKeyExtensions.NotDefined;
            if (Enum.IsDefined(typeof(ProfileAdminControl.ControlActionKeyExtensions), e.KeyExtension)) ake =
                (ProfileAdminControl.ControlActionKeyExtensions)e.KeyExtension;
            switch (ake)
            {
                case ProfileAdminControl.ControlActionKeyExtensions.NotDefined:
                    return;
                case ProfileAdminControl.ControlActionKeyExtensions.ModifyProfile:
                    ModifyProfile();
                    break;
            }
        }

        private void ModifyProfile()
        {
            string profileName = (Items[_currentIndex] as ElementViewModel).Name;
            // The profile file is expected as the item name plus ".smp" inside the workspace
            // directory.
            string filePath = Workspace + "\\" + profileName + ".smp";
            EditorMode editorMode = (AdministrationType == AdministrationTypes.WallProfile ? 
                EditorMode.WallProfile : EditorMode.SweepProfile);
            // After the editor call returns, the item is reloaded from the same file and the
            // preview is refreshed, so the list shows the file's contents after editing.
            Strakon.ShowCubeEditProfile(filePath, (int)editorMode);
            UpdateItemDataSource(filePath, _currentIndex);
            OnUpdatePreview();
        }
    }
}
