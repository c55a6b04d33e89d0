/*
 * Model for the special-mesh admin list. On the first fill it asks Strakon which meshes the
 * project uses, then marks each item IsBuiltIn when its name plus ".ssm" appears there; later
 * fills reuse that first list. It handles the action extensions raised by
 * SpecialMeshesAdminControl, returning item indexes or editing .ssm files in Workspace through
 * Strakon, and then reloads the affected items from disk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fensarex.StrakonInterfaces;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using System.ComponentModel;
using System.IO;

namespace Fensarex.StrakonDialogs.Admin
{
    public class SpecialMeshesAdminModel : StandardAdminModel
    {
        /// <summary>
        /// Makes the project query in FillViewModelItems run once per model instance.
        /// </summary>
        private bool _isSpecialMeshesInProjectFirstCall = true;
        private string[] _specialMeshesInProject = new string[0];

        public override AdministrationTypes AdministrationType
        {
            get { return AdministrationTypes.SpecialMeshes; }
        }

        protected override Type ElementViewModelType
        {
            get
            {
                return typeof(SpecialMeshViewModel);
            }
        }

        public void FillAdminEntry3dView(IntPtr ptr)
        {
            // The current item's entry is passed by reference together with the admin type as an
            // int and the workspace.
            AdminEntry entry = (Items[_currentIndex] as ElementViewModel).DataSource;
            Strakon.FillAdminEntry3dView(ptr, (int)AdministrationType, Workspace, ref entry);
        }

        public SpecialMeshesAdminModel()
        {
            ActivateItems();
            AllowRaisePropertyChanged = true;
            this.PropertyChanged += new PropertyChangedEventHandler(HandlePropertyChanged);
            this.DisplayGroups.PropertyChanged += new PropertyChangedEventHandler(HandleDisplayGroupsPropertyChanged);
        }

        protected override void FillViewModelItems(AdminEntryList entries)
        {
            if (_isSpecialMeshesInProjectFirstCall)
            {
                // Filled by reference with the file names of the meshes the project uses.
                Strakon.UsedSpecialMeshesInProject(ref _specialMeshesInProject);
                _isSpecialMeshesInProjectFirstCall = false;
            }
            base.FillViewModelItems(entries);
            // A name that appears in the project list marks the item as built in. If that list
            // holds "Beam.ssm", the item named "Beam" gets IsBuiltIn true.
            foreach (SpecialMeshViewModel item in Items)
                item.IsBuiltIn = _specialMeshesInProject.Contains(item.Name + ".ssm");
        }

        protected override void UpdateAdminEntryList()
        {
            base.UpdateAdminEntryList();
        }

        public override void HandlePerformAction(object sender, AdminControlActionEventArgs e)
        {
            // A standard action with no extension goes to the base handler. Everything else is
            // decided by KeyExtension alone.
            if(e.ActionKey != AdminControlActionKeys.NotDefined && e.KeyExtension == (int)SpecialMeshesAdminControl.ControlActionKeyExtensions.NotDefined)
            {
                base.HandlePerformAction(sender, e);
                return;
            }

            SpecialMeshesAdminControl.ControlActionKeyExtensions keyExtension = SpecialMeshesAdminControl.ControlActionKeyExtensions.NotDefined;
            // An int that is not a defined value, such as 7, stays NotDefined and the action does
            // nothing.
            if (Enum.IsDefined(typeof(SpecialMeshesAdminControl.ControlActionKeyExtensions), e.KeyExtension))
                keyExtension = (SpecialMeshesAdminControl.ControlActionKeyExtensions)e.KeyExtension;

            switch(keyExtension)
            {
                case SpecialMeshesAdminControl.ControlActionKeyExtensions.NotDefined:
                    break;
                case SpecialMeshesAdminControl.ControlActionKeyExtensions.SelectNotBuiltIn:
                    e.Tag = GetIndexes(false);
                    break;
                case SpecialMeshesAdminControl.ControlActionKeyExtensions.ModifySpecialMesh:
                    ModifySpecialMesh();
                    break;
                case SpecialMeshesAdminControl.ControlActionKeyExtensions.ModifyData:
                    ModifyData(e.Tag as int[]);
                    break;
            }
        }

        /// <summary>
        /// Returns positions in Items order whose IsBuiltIn equals the argument. Passing false
        /// gives the rows that the select button marks.
        /// </summary>
        private int[] GetIndexes(bool builtIn)
        {
            List<int> list = new List<int>();
            for(int i = 0; i < Items.Count; i++)
            {
                if ((Items[i] as SpecialMeshViewModel).IsBuiltIn == builtIn)
                    list.Add(i);
            }
            return list.ToArray();
        }

        private void ModifySpecialMesh()
        {
            string name = (Items[_currentIndex] as AdminModel.ElementViewModel).Name;
            // The mesh file is the item's name with ".ssm" inside Workspace. When that file is
            // missing, nothing is opened.
            string fileName = Workspace + "\\" + name + ".ssm";

            if (!File.Exists(fileName))
                return;

            Strakon.ShowCubeEditSpecialWireMesh(fileName);
            // After the edit, the preview is redrawn and the item is reloaded from the changed
            // file.
            OnUpdatePreview();
            UpdateItemDataSource(fileName, _currentIndex);
        }

        private void ModifyData(int[] indexes)
        {
            // A null or empty selection does nothing.
            if (indexes == null || indexes.Length == 0)
                return;

            string[] names = new string[indexes.Length];
            for(int i = 0; i < indexes.Length; i++)
            {
                string name = (Items[indexes[i]] as AdminModel.ElementViewModel).Name;
                names[i] = Workspace + "\\" + name + ".ssm";
            }
            string headerString = string.Empty;
            Strakon.ShowSpecialWireMeshDataDialog(names, headerString);

            // Each listed item is reloaded from its file after the dialog, pairing names[i] with
            // indexes[i].
            for (int i = 0; i < indexes.Length; i++)
            {
                UpdateItemDataSource(names[i], indexes[i]);
            }
        }

        public class SpecialMeshViewModel : StandardElementViewModel
        {
            /// <summary>
            /// Set by FillViewModelItems when the project uses this mesh. The control uses it to
            /// block deleting the row.
            /// </summary>
            public bool IsBuiltIn { get; set; }

            public override AdministrationTypes AdminType
            {
                get { return AdministrationTypes.SpecialMeshes; }
            }

            public SpecialMeshViewModel()
            {
            }
        }
    }
}
