/*
 * Backs a catalog-based administration dialog: entries come from the Strakon service, each element
 * view model shows and edits its entry's catalog (group) list as comma-separated text, and changes
 * are written back through ChangeAdminEntry. Setting an element's Catalogs raises a property
 * change that StandardElementViewModel forwards to the model, which trims, de-duplicates and
 * stores the catalogs and then refreshes the view. The assign actions and the graphic picker run
 * dialogs over the selected Items indexes and feed their results into that same path.
 * AdminModelActivator creates and shows the model that matches a numeric administration type, and
 * the settings classes, utilities and preview image cache support these dialogs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonDialogs.PropertiesDialog;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonInterfaces.TextManagement;
using Fensarex.StrakonUtil;
using Form = System.Windows.Forms.Form;
using DialogResult = System.Windows.Forms.DialogResult;
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;

namespace Fensarex.StrakonDialogs.Admin
{
	//##############################################################################
	public abstract class StandardAdminModel : AdminModel, IStandardAdminModel
    {
        /// <summary>
        /// Exposed read-only through MissionMode, so only derived models can set it.
        /// </summary>
        protected MissionModes _missionMode;
        /// <summary>
        /// Returned to the caller as the source type by GetResult; it starts as
        /// ExternalWithReference until SourceType is assigned.
        /// </summary>
        protected SourceTypes _sourceType = SourceTypes.ExternalWithReference;

        #region IStandardAdminModel

        public virtual SourceTypes SourceType { get => _sourceType; set => _sourceType = value; } 
        public virtual MissionModes MissionMode { get => _missionMode; }    

        /// <summary>
        /// A null delegate restores the built-in synonym select dialog, so the selector always
        /// holds a callable delegate after this call.
        /// </summary>
        public void UpdateTargetWorkspaceSelector(Func<string> dlgt)
        {
            if(dlgt == null)
            {
                SelectTargetWorkspace = SelectTargetWorkspaceBySynonymSelectDialog;
            }
            else
            {
                SelectTargetWorkspace = dlgt;
            }
        }

        #endregion IStandardAdminModel

        //----------------------------------------------------------------------------
        protected override void UpdateAdminEntryList()
        {
            // _workspace is passed by reference, so the service may change the workspace the model
            // uses from here on.
            _adminEntryList = Services.Strakon.GetAdminEntryList((int)AdministrationType, ref _workspace, ReadOnly);

            // Any entry with no groups gets the default catalog, so every entry belongs to at
            // least one catalog; an entry with groups A and B is left unchanged.
            var entries = _adminEntryList.Items;
            for (int i = 0; i < entries.Count; i++)
            {
                if (entries[i].Groups.Count == 0)
                {
                    // Groups is copied into a new list and assigned back rather than changed in
                    // place.
                    var groups = entries[i].Groups.ToList();

                    groups.Add(new StringStruct { Text = StandardElementViewModel.DefaultCatalog });
                    entries[i].Groups = groups;
                }
            }

            // The changed entries are assigned back to the list after the loop.
            _adminEntryList.Items = entries;
        }

        /// <summary>
        /// Opens the drawing picker over every item and applies only the first picked item, either
        /// by moving the current position or, in read-only mode, by closing the admin dialog as a
        /// confirmed pick.
        /// </summary>
        protected override void GraphicSelection()
        {
            // Four parallel arrays, one slot per item in Items order; every array must have the
            // same length for the picker.
            string[] paths = new string[Items.Count];
            string[] synonyms = new string[Items.Count];
            string[] names = new string[Items.Count];
            int[] ids = new int[Items.Count];

            int index = 0;

            foreach (StandardElementViewModel item in Items)
            {
                // Each path is the workspace joined with the item name by a backslash, so
                // workspace W and item X give W\X.
                paths[index] = _workspace + "\\" + item.Name;
                synonyms[index] = item.Name;
                names[index] = item.Name;
                // The id is the item's position in Items, so a returned id can be used directly as
                // _currentIndex.
                ids[index] = index;

                index++;
            }

            // The drawing background comes from the service as a BGR value and is converted to a
            // Color for the picker.
            System.Drawing.Color backgroundColor = Fensarex.StrakonUtil.StrakonColor.ColorFromBgr(Services.Strakon.GetDrawingBackground());

            // Stays null when nothing is picked; the picker fills it through the ref parameter.
            int[] selectedIds = null;
            DrawingSelectDialog.ShowDrawingSelectDialog(160, 100, backgroundColor, 0, false,
                paths, synonyms, names, ids, ref selectedIds, 0);

            // A cancelled or empty pick leaves the current index and the dialog untouched.
            if(selectedIds == null || selectedIds.Length == 0)
            {
                return;
            }

            if(!ReadOnly)
            { 
                // In edit mode the picker only moves the selection; the notification lets bound
                // views follow the new index.
                _currentIndex = selectedIds[0];
                OnPropertyChanged(nameof(CurrentIndex));
            }
            else
            {
                // In read-only mode a pick ends the admin dialog with OK; the reference is cleared
                // after Close so no later code uses the closed form.
                _currentIndex = selectedIds[0];
                _adminDialog.DialogResult = DialogResult.OK;
                _adminDialog.Close();
                _adminDialog = null;
            }
        }

        //----------------------------------------------------------------------------
        public override void HandleElementViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // While handling is turned off, catalog and name edits made in code pass without being
            // written back to the service.
            if(!_allowHandlingElementPropertyChanged)
            {
                return;
            }

            switch(e.PropertyName)
            {
                // A catalog edit is normalised and stored by
                // StandardElementViewModelCatalogsChanged; a name edit goes to the shared rename
                // handling.
                case nameof(StandardElementViewModel.Catalogs):
                    StandardElementViewModelCatalogsChanged(sender, e);
                    break;

                case nameof(ElementViewModel.Name):
                    ElementViewModelValidatedNameChanged(sender, e);
                    break;
            }
        }

        //----------------------------------------------------------------------------
        public override void HandlePerformAction(object sender, AdminControlActionEventArgs e)
        {
            // The base actions run first; the two assign actions then get the chosen Items indexes
            // from the action's Tag as an int array.
            base.HandlePerformAction(sender, e);

            switch (e.ActionKey)
            {
                case AdminControlActionKeys.AssignReplace:
                    AssignReplace(e.Tag as int[]);
                    break;

                case AdminControlActionKeys.AssignAdd:
                    AssignAdd(e.Tag as int[]);
                    break;
            }

        }

        //----------------------------------------------------------------------------
        internal override void GetResult(out string workspace, out int sourceType, AdminEntry entry)
        {
            // The base fills workspace and source type, and the source type is then replaced by
            // this model's own _sourceType.
            base.GetResult(out workspace, out sourceType, entry);
            sourceType = (int)_sourceType;
        }

        //----------------------------------------------------------------------------
        protected void StandardElementViewModelCatalogsChanged(object sender, PropertyChangedEventArgs e)
        {
            // Turns an element's edited catalog text into its stored group list: splits on commas,
            // trims spaces, drops empty pieces, passes each name through CheckProposedName against
            // the current catalog names, removes duplicates, writes the entry back through the
            // service and reloads the view. Example: " A, ,B,A" gives the groups A and B, and text
            // with no names at all gives the default catalog.
            StandardElementViewModel elementVM = sender as StandardElementViewModel;

            AdminEntry entry = elementVM.DataSource;
            // The catalog names are read before the text is changed, so CheckProposedName compares
            // against the names as they stand at this moment.
            List<string> currentCatalogNames = GetAllCatalogNames();

            // Blank text is replaced by the default catalog so the element still belongs to a
            // catalog and stays visible; this assignment raises another Catalogs change.
            if(string.IsNullOrEmpty(elementVM.Catalogs) || string.IsNullOrWhiteSpace(elementVM.Catalogs))
            {
                // Enable non-selected entries by assigning default catalog name.
                elementVM.Catalogs = StandardElementViewModel.DefaultCatalog;
            }

            string[] newCatalogNames = elementVM.Catalogs.Split(",".ToCharArray());
            List<string> elementFinalCatalogs = new List<string>();

            for (int i = 0; i < newCatalogNames.Length; i++)
            {
                // Only space characters are trimmed, and the trimmed value is also written back
                // into the array.
                string catalogName = newCatalogNames[i] = newCatalogNames[i].TrimStart(new char[] { ' ' }).TrimEnd(new char[] { ' ' });
                // Pieces left empty by a leading, trailing or doubled comma are skipped; the
                // assign actions rely on this because their text starts with a comma.
                if (string.IsNullOrEmpty(catalogName) || string.IsNullOrWhiteSpace(catalogName))
                {
                    //none catalog-link found
                    continue;
                }

                catalogName = CheckProposedName(currentCatalogNames, catalogName);
                elementFinalCatalogs.Add(catalogName);
            }

            // Kept for the case where every piece was blank, so an entry never ends up with an
            // empty group list.
            if(elementFinalCatalogs.Count == 0)
            {
                elementFinalCatalogs.Add(StandardElementViewModel.DefaultCatalog);
            }

            // Distinct keeps the first occurrence of each name in order, so A,B,A is stored as
            // A,B.
            var temp = AdminModelUtils.StringsToStringStructs(elementFinalCatalogs.Distinct().ToList());
            entry.Groups = new List<StringStruct>(temp);

            // Only a successful service change replaces the cached entry and the element's
            // DataSource; on failure the view is still reloaded below.
            if(Services.Strakon.ChangeAdminEntry((int)elementVM.AdminType, Workspace, ref entry))
            {
                // rename in _adminEntryList will be done there
                ReplaceEntry(entry.Name, entry);
                elementVM.DataSource = entry;
            }

            // Reloading the view rebuilds Catalogs from the stored groups, so the text shows the
            // normalised form, such as "A, B".
            elementVM.FromModelToView();

            // Runs after the element is updated so the catalog display can be rebuilt from the
            // current groups.
            CatalogsChanged();
        }

        //----------------------------------------------------------------------------
        private void AssignReplace(int[] indexes)
        {
            // Lets the user choose catalogs for the selected items and replaces each item's
            // catalogs with the chosen set. The dialog starts with the catalogs the items share
            // already ticked, and choosing none gives the items the default catalog through the
            // catalog change handling.
            string pathName;
            string drawingText = GetStringChooseDrawing();

            CatalogSelectDialog dialog = new CatalogSelectDialog();

            (DisplayGroups.CatalogEntries as SortableBindingList<CatalogEntry>).SortBy(nameof(CatalogEntry.Name), System.ComponentModel.ListSortDirection.Ascending);
            // The DisplayAll value is saved before the dialog so it can be restored afterwards.
            bool displayAll = DisplayGroups.DisplayAll;

            // Entries are built from the shared catalog list with ticks only where all chosen
            // items have the same groups.
            List<CatalogEntry> catalogEntries = CreateCatalogEntries(indexes, true);
            dialog.ShowCatalogSelectDialog(true, catalogEntries, drawingText, out pathName, FirstRowStates.Normal, "", true);

            // The names are joined with a comma before each one, so ticking A and B gives ",A,B";
            // the empty first piece is dropped when the Catalogs change is processed.
            string newCatalogName = string.Empty;
            foreach (CatalogEntry entry in catalogEntries)
            {
                if (entry.Selected)
                {
                    newCatalogName = newCatalogName + "," + entry.Name;
                }
            }

            // The view models are collected first and assigned afterwards, each assignment raising
            // its own Catalogs change and service write.
            List<StandardElementViewModel> elements = new List<StandardElementViewModel>();

            foreach (int index in indexes)
            {
                elements.Add(Items[index] as StandardElementViewModel);
            }

            foreach(StandardElementViewModel element in elements)
            {
                // Every selected element gets the same text; with nothing ticked the text is empty
                // and becomes the default catalog.
                element.Catalogs = newCatalogName;
            }

            // When no catalog is left selected in the display, DisplayAll is forced on so the list
            // is not empty; otherwise the earlier value is restored.
            DisplayGroups.DisplayAll = (!DisplayGroups.HasSelected) ? true : displayAll;
        }

        //----------------------------------------------------------------------------
        private void AssignAdd(int[] indexes)
        {
            // Same flow as AssignReplace, except that the chosen catalogs are appended to each
            // item's current catalogs instead of replacing them.
            string pathName;
            string drawingText = GetStringChooseDrawing();

            CatalogSelectDialog dialog = new CatalogSelectDialog();

            (DisplayGroups.CatalogEntries as SortableBindingList<CatalogEntry>).SortBy(nameof(CatalogEntry.Name), System.ComponentModel.ListSortDirection.Ascending);
            bool displayAll = DisplayGroups.DisplayAll;

            // The ticked state shown matches AssignReplace: shared groups are ticked when every
            // chosen item has the same set.
            List<CatalogEntry> catalogEntries = CreateCatalogEntries(indexes, true);
            dialog.ShowCatalogSelectDialog(true, catalogEntries, drawingText, out pathName, FirstRowStates.Normal, "", true);

            string newCatalogName = string.Empty;
            foreach (CatalogEntry entry in catalogEntries)
            {
                if (entry.Selected)
                {
                    // The comma before each name is what separates it from the item's existing
                    // text once appended.
                    newCatalogName = newCatalogName + "," + entry.Name;
                }
            }

            List<StandardElementViewModel> elements = new List<StandardElementViewModel>();

            foreach (int index in indexes)
            {
                elements.Add(Items[index] as StandardElementViewModel);
            }

            foreach (StandardElementViewModel element in elements)
            {
                // Appending ",C" to "A" gives "A,C"; a name already present appears twice in the
                // text and is removed again by Distinct when the change is stored.
                element.Catalogs += newCatalogName;
            }

            // Same DisplayAll rule as AssignReplace.
            DisplayGroups.DisplayAll = (!DisplayGroups.HasSelected) ? true : displayAll;
        }

        //----------------------------------------------------------------------------
        private List<CatalogEntry> CreateCatalogEntries(int[] indexes, bool selectIfAllGroupsSame)
        {
            //check equal
            List<string> groupsSelected = new List<string>();

            // Finds the catalog set shared by all chosen items: the first item's comma-split
            // groups become the candidate set, and any later item with a different count or with a
            // group not in that set clears it. Example: items with "A,B" and "B,A" keep A and B;
            // items with "A,B" and "A" keep nothing. An empty index array leaves the set empty.
            for (int i = 0; i < indexes.Length; i++)
            {
                // The text is split on commas only, so each piece keeps any surrounding spaces and
                // is compared as it stands.
                string[] groupsTemp = (Items[indexes[i]] as StandardElementViewModel).Catalogs.Split(",".ToCharArray());

                if (i == 0 && groupsSelected.Count == 0)
                {
                    groupsSelected.AddRange(groupsTemp);
                }
                else if(i > 0 && groupsSelected.Count != groupsTemp.Length)
                {
                    // A different count ends the check at once with no shared set.
                    groupsSelected.Clear();
                    break;
                }
                else if (i > 0 && groupsSelected.Count == groupsTemp.Length)
                {
                    foreach (var groupTemp in groupsTemp)
                    {
                        if (!groupsSelected.Contains(groupTemp))
                        {
                            groupsSelected.Clear();
                            break;
                        }
                    }
                    // The inner break only leaves the group loop; this check also ends the item
                    // loop once the set has been cleared.
                    if (groupsSelected.Count == 0)
                    {
                        break;
                    }
                }
            }

            // The result lists every catalog from DisplayGroups in its current order, as new
            // entries, so ticking them in the dialog does not change DisplayGroups itself.
            List<CatalogEntry> entries = new List<CatalogEntry>();
            foreach (CatalogEntry entry in DisplayGroups.CatalogEntries)
            {
                // A catalog is ticked only when a shared set exists, selectIfAllGroupsSame is true
                // and the catalog's name is in that set; otherwise it starts unticked.
                bool selected = (groupsSelected.Count > 0 && selectIfAllGroupsSame != false) ? groupsSelected.Contains(entry.Name) : false;

                var entryTemp = new CatalogEntry
                {
                    Name = entry.Name,
                    Selected = selected
                };

                entries.Add(entryTemp);
            }

            return entries;
        }

        //##############################################################################
        public abstract class StandardElementViewModel : ElementViewModel
        {
            /// <summary>
            /// Fallback catalog name given to entries without groups and to elements whose catalog
            /// text has no names.
            /// </summary>
            public static string DefaultCatalog = "Standard";

            protected string _catalogs;
            /// <summary>
            /// Every assignment raises a change, even with an unchanged value, so setting Catalogs
            /// triggers storing and reloading through the admin model.
            /// </summary>
            public string Catalogs { get => _catalogs; set { _catalogs = value; OnPropertyChanged(nameof(Catalogs)); } }

            /// <summary>
            /// Catalogs and Name changes are passed on to the owning admin model after the base
            /// handling; other properties stop here.
            /// </summary>
            protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs e) 
            {
                base.HandlePropertyChanged(sender, e);

                switch (e.PropertyName)
                {
                    case nameof(Catalogs):
                        AdminModel.HandleElementViewModelPropertyChanged(this, e);
                        break;

                    case nameof(Name):
                        AdminModel.HandleElementViewModelPropertyChanged(this, e);
                        break;
                }
            }

            /// <summary>
            /// Writes the view into the entry, stores it through the service and replaces the
            /// cached entry under the name it had before the service call, because the call may
            /// change the entry through ref.
            /// </summary>
            protected void FileChanged()
            {
                // The workspace is read before the view is copied into the model.
                string workspace = Workspace;
                FromViewToModel();

                string originalName = DataSource.Name;
                AdminEntry entry = DataSource;

                // The service result is not checked; the cache and DataSource are replaced either
                // way.
                Services.Strakon.ChangeAdminEntry((int)AdminType, workspace, ref entry);

                AdminModel.ReplaceEntry(originalName, entry);
                // originalName might be different from new DataSource.Name
                DataSource = entry;
            }

            /// <summary>
            /// Fills the view from DataSource while change notifications are off, so loading values
            /// does not trigger the write-back handlers; notifications are on again afterwards.
            /// </summary>
            public override void FromModelToView()
            {
                bool raisePropertyChanged = AllowRaisePropertyChanged;
                AllowRaisePropertyChanged = false;

                Name = DataSource.Name;
				Description = DataSource.Description;
                // Only the first space-separated part of the stored date is shown.
                Date = DataSource.Date.Split(" ".ToCharArray())[0];

                // Groups are joined with ", " after a leading separator, which is cut off below:
                // groups X and Y give ", X, Y" and then "X, Y".
                Catalogs = string.Empty;

                foreach (StringStruct group in DataSource.Groups)
                {
                    Catalogs = Catalogs + ", " + group.Text;
                }

                // With no groups the text stays empty and nothing is cut.
                if (Catalogs.Length > 0)
                {
                    Catalogs = Catalogs.Remove(0, 2);
                }

                AllowRaisePropertyChanged = true;
            }

            /// <summary>
            /// Copies the view back into DataSource; the catalog text is split on commas without
            /// trimming, so "X, Y" is stored as "X" and " Y".
            /// </summary>
            public override void FromViewToModel()
            {
                DataSource.Name = Name;
				DataSource.Description = Description;
                DataSource.Date = Date;

                string[] catalogNames = Catalogs.Split(",".ToCharArray());
                List<StringStruct> catalogNamesList = new List<StringStruct>();

                foreach (string catalogName in catalogNames)
                {
                    // Empty pieces are stored as well, and empty text gives one group with empty
                    // text.
                    catalogNamesList.Add(new StringStruct { Text = catalogName });
                }

                DataSource.Groups = catalogNamesList;
            }
        }
    }

    //----------------------------------------------------------------------------
    public abstract class AdminModelSettings : StrakonPropertiesModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Base for settings shown in the properties dialog; derived classes add their fields in
        /// InitializeFields, which the constructor calls through the builder.
        /// </summary>
        protected string _id;
        protected string _dialogTitle;
        /// <summary>
        /// The BoolField fields are filled by the builder through out parameters in
        /// InitializeFields.
        /// </summary>
        public BoolField RequestBeforeDeleting;
        public BoolField RequestBeforeRename;
        public BoolField Display2dPreview;
        protected abstract void InitializeFields(StrakonPropertiesModelBuilder builder);

        /// <summary>
        /// InitializeFields is called from this constructor, so it runs before the body of any
        /// derived constructor.
        /// </summary>
        public AdminModelSettings(string id, string dialogTitle) 
        {
            _id = id;
            _dialogTitle = dialogTitle;

            var builder = new StrakonPropertiesModelBuilder(this);

            InitializeFields(builder);
        }

        //----------------------------------------------------------------------------
        public DialogResult ShowDialog()
        {
            // The dialog is identified by the id with "Dialog" appended.
            return StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure,
                this, _dialogTitle, _id + "Dialog");
        }

        //----------------------------------------------------------------------------
        public event PropertyChangedEventHandler? PropertyChanged;
        //----------------------------------------------------------------------------
        public void OnPropertyChanged(string propertyName)
        {
            // Raised only when there are subscribers.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Adds the general settings category with the delete confirmation shown and the display-all
    /// and rename options created but hidden.
    /// </summary>
    public class StandardAdminModelSettings : AdminModelSettings
    {
        public BoolField DisplayAllCatalogs;

        public StandardAdminModelSettings(string id, string dialogTitle) : base(id, dialogTitle)
        {
            // empty body
        }

        protected override void InitializeFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(Strings.GeneralSettings, null);
            builder.BoolField(out RequestBeforeDeleting, AdminModelStrings.RequestBeforeDeleting, AdminModelStrings.HelpRequestBeforeDeleting);
            // Hidden fields still exist and can be read and written in code; only the dialog does
            // not show them.
            builder.BoolField(out DisplayAllCatalogs, AdminModelStrings.DisplayAll, string.Empty).Visible = false;
            builder.BoolField(out RequestBeforeRename, AdminModelStrings.RequestBeforeRename, string.Empty).Visible = false;
        }
    }

    /// <summary>
    /// Extends the standard settings with a 3D preview option.
    /// </summary>
    public class AdminModelSettingsWith3dPreview : StandardAdminModelSettings
    {
        public BoolField Display3dPreview;

        public AdminModelSettingsWith3dPreview(string id, string dialogTitle) : base(id, dialogTitle)
        {
            // empty body
        }

        protected override void InitializeFields(StrakonPropertiesModelBuilder builder)
        {
            // The base fields are added first so the 3D option comes after them in the same
            // category.
            base.InitializeFields(builder);
            builder.BoolField(out Display3dPreview, AdminModelStrings.Display3dPreview, AdminModelStrings.HelpDisplay3dPreview);
        }
    }

    //----------------------------------------------------------------------------
    public static class AdminModelActivator
    {
        /// <summary>
        /// Returns a DialogResult as int: Cancel when editing is asked for but administration is
        /// forbidden, None for an administration type without a model, otherwise the dialog's
        /// result. Only OK writes workspace and sourceType back through the refs.
        /// </summary>
        public static int ActivateAdminModelAndShowAdminDialog(int adminType, int selectionMode, int optFlag, 
            ref string workspace, ref int sourceType, AdminEntry entry)
        {
            // Read-only selection is still allowed when administration is forbidden.
            if(selectionMode != (int)SelectionMode.ReadOnly
                && StrakonPackages.IsAdministrationForbidden())
            {
                return (int)DialogResult.Cancel;
            }

            AdminModel? am = null;

            // Most types create their model directly; some use factory methods, and the two
            // built-in parts types share one class, told apart by the type passed in.
            switch (adminType)
            {
                case (int)AdministrationTypes.Files: am = new FilesAdminModel(); break;
                case (int)AdministrationTypes.Symbols: am = new SymbolsAdminModel(); break;
                case (int)AdministrationTypes.Details: am = new DetailsAdminModel(); break;
                case (int)AdministrationTypes.AdditionalProgramms: am = new AdditionalProgrammsAdminModel(); break;
                case (int)AdministrationTypes.Macro: am = new MacroAdminModel(); break;
                case (int)AdministrationTypes.BuiltInParts: am = new BuiltInPartsAdminModel(); break;
                case (int)AdministrationTypes.ElementBreakDown: am = new ElementBreakDownAdminModel(); break;
                case (int)AdministrationTypes.FEM: am = new FEMAdminModel(); break;
                case (int)AdministrationTypes.HelpWindows: am = new HelpWindowsAdminModel(); break;
                case (int)AdministrationTypes.Derivation: am = new DerivationAdminModel(); break;
                case (int)AdministrationTypes.PatternHatching: am = new PatternHatchingAdminModel(); break;
                case (int)AdministrationTypes.WallBuiltInParts: am = new WallBuiltInPartsAdminModel(); break;
                case (int)AdministrationTypes.ReferenceView: am = new ReferenceViewAdminModel(); break;
                case (int)AdministrationTypes.MeshWeldPoints: am = new MeshWeldPointsAdminModel(); break;
                case (int)AdministrationTypes.FlexBody: am = FlexBodyAdminModel.ActivateFlexBodyAdminModel(new object[] { optFlag }); break;
                case (int)AdministrationTypes.FlexBuiltInParts: am = new FlexBuiltInPartsAdminModel(AdministrationTypes.FlexBuiltInParts); break;
                case (int)AdministrationTypes.FlexBodyLibrary: am = FlexBodyAdminModel.ActivateFlexBodyLibraryAdminModel(); break;
                case (int)AdministrationTypes.FlexBodyPrefab: am = FlexBodyAdminModel.ActivateFlexBodyPrefabAdminModel(); break;
                case (int)AdministrationTypes.Profile: am = ProfileAdminModel.ActivateProfileAdminModel(); break;
                case (int)AdministrationTypes.WallProfile: am = ProfileAdminModel.ActivateWallProfileAdminModel(); break;
                case (int)AdministrationTypes.FlexBodyStair: am = FlexBodyAdminModel.ActivateFlexBodyStairAdminModel(); break;
                case (int)AdministrationTypes.ModelReference: am = new ModelReferenceAdminModel(); break;
                case (int)AdministrationTypes.Reinforcement: am = new ReinforcementAdminModel(); break;
                case (int)AdministrationTypes.SpecialMeshes: am = new SpecialMeshesAdminModel(); break;
                case (int)AdministrationTypes.OpeningProfiles: am = new OpeningProfilesAdminModel(); break;
                case (int)AdministrationTypes.FlexBuiltInPartsProfile: am = new FlexBuiltInPartsAdminModel(AdministrationTypes.FlexBuiltInPartsProfile); break;
            }

            // Types not listed above, such as Drawing or Textures, have their own activators
            // below.
            if (am == null)
                return (int)DialogResult.None;

            // Only ReadOnly mode makes the model read-only; full selection and every other value
            // allow editing.
            switch (selectionMode)
            {
                case (int)SelectionMode.FullSelection: am!.ReadOnly = false; break;
                case (int)SelectionMode.ReadOnly: am!.ReadOnly = true; break;
                default: am!.ReadOnly = false; break;
            }

            // The model is initialised with the incoming workspace and entry before the dialog is
            // shown.
            am!.InitAdminModel(workspace, entry);

            DialogResult dialogResult = DialogResult.None;

            if (am == null)
                return (int)dialogResult;

            dialogResult = am.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
                // The entry is passed through so GetResult can fill it with the chosen item.
                am.GetResult(out workspace, out sourceType, entry);
            }

            return (int)dialogResult;
        }

        /// <summary>
        /// Returns config.Result, not the dialog result. Mode 0 is editing and is refused with None
        /// when administration is forbidden; mode 1 is read-only. Only an OK in read-only mode sets
        /// config.Result to 0 and fills drawings.
        /// </summary>
        public static int ActivateDrawingAdminModelAndShowDialog(DrawingAdminConfig config, int selectionMode, double currentVersionNr, ref DrawingList drawings)
        {
            if (selectionMode == 0
                && StrakonPackages.IsAdministrationForbidden())
            {
                return (int)DialogResult.None;
            }

            // The current version number is handed to the drawing model at construction.
            DrawingAdminModel am = new DrawingAdminModel(currentVersionNr);

            switch(selectionMode)
            {
                case 0: am.ReadOnly = false; break;
                case 1: am.ReadOnly = true; break;
                default: am.ReadOnly = false; break;
            }

			// Called after ReadOnly is set, so initialisation can depend on the mode.
			am.InitAdminModel(config);

            DialogResult dialogResult = am.ShowDialog();

            if (dialogResult == DialogResult.OK && am.ReadOnly)
            {
                config.Result = 0;
                am.GetResult(ref drawings);
            }

            return config.Result;
        }

        /// <summary>
        /// Mode 0 edits and is refused with Cancel when administration is forbidden; mode 1 passes
        /// a layer index and mode 2 a layer set name through Tag, set before InitAdminModel.
        /// </summary>
        public static int ActivateLayerAdminModelDialog(int mode = 0, int index = 0, string layerSetName = "")
        {
            if (mode == 0
                && StrakonPackages.IsAdministrationForbidden())
            {
                return (int)DialogResult.Cancel;
            }

            LayerAdminModel am = new LayerAdminModel(mode);

            if(mode == 1)
                am.Tag = index;
            if(mode == 2)
                am.Tag = layerSetName;

            am.InitAdminModel();

            DialogResult dialogResult = DialogResult.None;

            if (am == null)
                return (int)dialogResult;

            // No result is read back; the caller only gets the dialog result.
            dialogResult = am.ShowDialog();

            return (int)dialogResult;
        }

        /// <summary>
        /// Shows the polygon administration with no mode and no administration check, returning
        /// only the dialog result.
        /// </summary>
        public static int ActivatePolygonAdminModelDialog() {
            PolygonAdminModel am = new PolygonAdminModel();

            am.InitAdminModel();
            DialogResult dialogResult = DialogResult.None;

            if (am == null)
                return (int)dialogResult;

            dialogResult = am.ShowDialog();
            return (int)dialogResult;
        }

        /// <summary>
        /// Passes id in through Tag after initialisation and, on OK, writes the chosen id back
        /// through the ref; any other result leaves id unchanged.
        /// </summary>
        public static int ActivateTexturesAdminModelAndShowDialog(
            int selectionMode, ref int id)
        {
            TexturesAdminModel am = new TexturesAdminModel();

            switch (selectionMode)
            {
                case (int)SelectionMode.FullSelection: am.ReadOnly = false; break;
                case (int)SelectionMode.ReadOnly: am.ReadOnly = true; break;
                default: am.ReadOnly = false; break;
            }

            am.InitAdminModel();
            am.Tag = id;
            DialogResult dialogResult = DialogResult.None;

            if (am == null)
                return (int)dialogResult;

            dialogResult = am.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                am.GetResult(ref id);
            }

            return (int)dialogResult;
        }
		
		/// <summary>
		/// Preselects the issue at index and, on OK, returns in index the position of the chosen
		/// issue within issueList.Items, matched by issue Index; if no match is found index becomes
		/// 0.
		/// </summary>
		public static int ActivateIssueAdminModelDialog(Fensarex.StrakonInterfaces.BcfData.IssueList issueList, ref int index, bool readOnly = true)
        {
            IssueAdminModel am = new IssueAdminModel();

            am.ReadOnly = readOnly;

            am.InitAdminModel(issueList);

            DialogResult dialogResult = DialogResult.None;

            if (am == null)
                return (int)dialogResult;

            // index must be a valid position whenever the list is not empty; an empty list shows
            // the dialog without a preselected issue.
            if (issueList.Items.Count > 0)
            {
                var issue = issueList.Items[index];
                am.CurrentIssue = issue;
            }
            dialogResult = am.ShowDialog();
            if(dialogResult == DialogResult.OK)
            {
                // The chosen issue is the model's item at CurrentIndex, which may be ordered
                // differently from issueList.Items, hence the search below.
                IssueView view = am.Items[am.CurrentIndex] as IssueView;

                index = 0;
                foreach(var item in issueList.Items)
                {
                    // Returning here keeps index at the matching position, for example 2 when the
                    // third item matches.
                    if (view.DataSource.Index == item.Index)
                        return (int)dialogResult;
                    index = index + 1;
                }
                // Reached only when no item matched.
                index = 0;
            }

            return (int)dialogResult;
        }
    }
    //----------------------------------------------------------------------------
    internal static class AdminModelUtils
    {
        //----------------------------------------------------------------------------
        internal static IList<string> StringStructsToStrings(IList<StringStruct> input)
        {
            // Copies the Text of each struct in order; an empty input gives an empty list.
            List<string> output = new List<string>();
            foreach (StringStruct s in input)
            {
                output.Add(s.Text);
            }
            return output;
        }

        //----------------------------------------------------------------------------
        internal static IList<StringStruct> StringsToStringStructs(IList<string> input)
        {
            // Reverse of StringStructsToStrings: one struct per string, in order.
            List<StringStruct> output = new List<StringStruct>();
            foreach (string s in input)
            {
                output.Add(new StringStruct() { Text = s });
            }
            return output;
        }

        //----------------------------------------------------------------------------
        internal static IList<StringStruct> TextToStringStructs(string input, char separator = ',')
        {
            // Splits text into structs, trimming spaces from each piece and skipping blank ones;
            // null gives an empty list. Example: " A , ,B" gives A and B.
            List<StringStruct> output = new List<StringStruct>();

            if (input == null)
            {
                return output;
            }

            string[] arrayCatalog = input.Split(separator);
            foreach (var t in arrayCatalog)
            {
                string s = t.TrimStart(new[] { ' ' }).TrimEnd(new[] { ' ' });
                if (string.IsNullOrEmpty(s) || string.IsNullOrWhiteSpace(s))
                {
                    continue;
                }
                // The trim is repeated here on the raw piece, so the stored text equals the
                // checked value s.
                output.Add(new StringStruct() { Text = t.TrimStart(new[] { ' ' }).TrimEnd(new[] { ' ' }) });
            }
            return output;
        }

        //----------------------------------------------------------------------------
        internal static string StringStructsToText(IList<StringStruct> input, char separator = ',')
        {
            // Joins the texts with the separator: each text is prefixed with it and the first
            // character is then removed, so A and B give ",A,B" and then "A,B". An empty input
            // gives an empty string.
            StringBuilder sb = new StringBuilder();
            foreach (StringStruct s in input)
            {
                sb.Append(separator);
                sb.Append(s.Text);
            }

            if (sb.Length > 0)
            {
                sb.Remove(0, 1);
            }

            return sb.ToString();
        }

        //----------------------------------------------------------------------------
        public static string FileNameToDisplayFileName(string fileName)
        {
            // Empty or whitespace-only names are shown as the no-file text.
            if (string.IsNullOrEmpty(fileName)
                || string.IsNullOrWhiteSpace(fileName))
            {
                return AdminModelStrings.NoFile;
            }
            return fileName;
        }

        /// <summary>
        /// Reverse of FileNameToDisplayFileName: the no-file text maps back to an empty name,
        /// anything else is returned unchanged.
        /// </summary>
        public static string DisplayFileNameToFileName(string displayFileName)
        {
            if (displayFileName == AdminModelStrings.NoFile)
            {
                return string.Empty;
            }
            return displayFileName;
        }

        /// <summary>
        /// Returns one more than the last number, assuming an ascending list: 1, 2, 5 gives 6. The
        /// list must not be empty.
        /// </summary>
        public static int GenerateNewNumberFromSequence(IList<int> numbers)
        {
            return numbers[numbers.Count - 1] + 1;
        }

        /// <summary>
        /// Returns the first missing number in a list expected to hold ascending numbers starting
        /// at 1: 1, 2, 4 gives 3 and 2, 3 gives 1. With no gap, 1, 2, 3 gives 4. The list must not
        /// be empty, because the final line reads its last element.
        /// </summary>
        public static int GenerateNewNumberFromGaps(IList<int> numbers)
        {
            for (int i = 0; i < numbers.Count; ++i)
            {
                if (i + 1 != numbers[i])
                {
                    return i + 1;
                }
            }

            return numbers[numbers.Count - 1] + 1;
        }

        /// <summary>
        /// Asks for each element whether it is to be deleted. After "Yes all" or "No all" nothing
        /// more is asked and that answer holds for the rest. Escape cancels and gives null.
        /// </summary>
        internal static List<T> SelectForDeletion<T>(IEnumerable<T> elements, Func<T, string> getName)
        {
            // The dialog answers with the 1-based position of the button, 999 when closed.
            const int yes = 1, no = 2, yesAll = 3, noAll = 4;
            // The button order sets the answer codes: Yes is 1, No is 2, "Yes All" is 3 and "No
            // All" is 4.
            string[] buttons = { Strings.Yes, Strings.No, Strings.Yes + " " + Strings.All, Strings.No + " " + Strings.All };
            bool allSelected = false;
            // Starting at yes makes the dialog appear for the first element.
            int result = yes;
            var selected = new List<T>();
            foreach (T element in elements)
            {
                // After an "all" answer the dialog is skipped and that answer is reused for the
                // remaining elements.
                if (result == yes || result == no)
                {
                    string[] message = { AdminModelStrings.NamedRequestForDeletingOfEntry.Replace("%1", getName(element)) };
                    result = new NotifyDialog(AdminModelStrings.Message, message, buttons, 4, yes, no,
                                              false, "", false).ShowNotifyDialogMyButtons(ref allSelected);
                }
                // Any code outside 1 to 4, such as the closed-dialog value, stops the loop and
                // discards the choices made so far.
                if (result != yes && result != no && result != yesAll && result != noAll)
                {
                    return null;
                }
                if (result == yes || result == yesAll)
                {
                    selected.Add(element);
                }
            }
            // Empty when every element was declined or elements was empty.
            return selected;
        }

        /// <summary>
        /// Maps an administration type to the name of its administration file; some types share a
        /// file name and types without a mapping give an empty string.
        /// </summary>
        public static string GetAdminFileName(AdministrationTypes adminType)
        {
            switch (adminType)
            {
                case AdministrationTypes.Files: return "sofdat.000";
                case AdministrationTypes.Symbols: return "symdat.000";
                case AdministrationTypes.Details: return "detdat.000";
                case AdministrationTypes.AdditionalProgramms: return "prodat.000";
                case AdministrationTypes.Macro: return "macdat.000";
                case AdministrationTypes.BuiltInParts: return "mebdat.000";
                case AdministrationTypes.ElementBreakDown: return "meldat.000";
                case AdministrationTypes.Wall: return "wandsal.000";
                case AdministrationTypes.FEM: return "femdat.000";
                case AdministrationTypes.HelpWindows: return "hilfen.000";
                case AdministrationTypes.Derivation: return "bewabb.000";
                case AdministrationTypes.PatternHatching: return "muster.000";
                case AdministrationTypes.WallBuiltInParts: return "webdat.000";
                case AdministrationTypes.ReferenceView: return "plteil.000";
                case AdministrationTypes.MeshWeldPoints: return "mattschw.000";
                case AdministrationTypes.FriedrichLochnerFEM: return "femdat.000";
                case AdministrationTypes.FlexBody: return "element3d";
                case AdministrationTypes.FlexBodyLibrary: return "element3d_library";
                case AdministrationTypes.FlexBodyPrefab: return "element3d_prefab";
                case AdministrationTypes.FlexBodyStair: return "element3d";
                case AdministrationTypes.FlexBuiltInParts:
                case AdministrationTypes.FlexBuiltInPartsProfile: return "element3d_bip";
                case AdministrationTypes.ModelReference: return "model3d_reference";
                case AdministrationTypes.Profile: return "sweepprofile";
                case AdministrationTypes.WallProfile: return "wallprofile";
                case AdministrationTypes.Textures: return "texture";
                case AdministrationTypes.NotDefined: return string.Empty;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Maps an administration type to its file extension without the dot; several types share
        /// "mac", and unmapped types give an empty string.
        /// </summary>
        public static string GetFileExtension(AdministrationTypes adminType)
        {
            switch (adminType)
            {
                case AdministrationTypes.Files: return "sda";
                case AdministrationTypes.Symbols: return "mac";
                case AdministrationTypes.Details: return "mac";
                case AdministrationTypes.AdditionalProgramms: return "pro";
                case AdministrationTypes.Macro: return "mac";
                case AdministrationTypes.BuiltInParts: return "mac";
                case AdministrationTypes.ElementBreakDown: return "mac";
                case AdministrationTypes.Wall: return "tar";
                case AdministrationTypes.FEM: return "cfe";
                case AdministrationTypes.HelpWindows: return "fen";
                case AdministrationTypes.Derivation: return "abb";
                case AdministrationTypes.PatternHatching: return "mus";
                case AdministrationTypes.WallBuiltInParts: return "mac";
                case AdministrationTypes.ReferenceView: return "bil";
                case AdministrationTypes.MeshWeldPoints: return "swp";
                case AdministrationTypes.FriedrichLochnerFEM: return "asf";
                case AdministrationTypes.ModelReference: return "smrc";
                case AdministrationTypes.Drawing: return "kon";
                case AdministrationTypes.Layer: return "dia";
                case AdministrationTypes.Profile: return "smp";
                case AdministrationTypes.Textures: return "sys";
                case AdministrationTypes.NotDefined: return string.Empty;
                default: return string.Empty;
            }
        }
    }

    //----------------------------------------------------------------------------
    public static class AdminControlPreviewImageManager
    {
        /// <summary>
        /// One shared cache of preview images for all admin controls.
        /// </summary>
        private static PreviewImageManager manager;

        /// <summary>
        /// A static constructor runs once per type, so the manager is created exactly once before
        /// first use.
        /// </summary>
        static AdminControlPreviewImageManager()
        {
            if (manager == null)
            {
                manager = new PreviewImageManager();
            }
        }

        public static PreviewImageManager Manager
        {
            get
            {
                return manager;
            }
        }

        /// <summary>
        /// Only the GetImage overload with a name addition reads this; until it is set it holds a
        /// zero size.
        /// </summary>
        public static System.Drawing.Size ImageLimits { get; set; }

        /// <summary>
        /// Looks in the cache first and, on a miss, loads the image at 128 by 68 with the third
        /// argument set to the inverse of retNullIfNull; loaded images are cached and nulls are
        /// not, so a failed load is tried again on the next call.
        /// </summary>
        public static System.Drawing.Image? GetImageByImageFile(string imageFilePath, bool retNullIfNull = false)
        {
            System.Drawing.Image?  retImage = manager.GetImage(imageFilePath);

            if (retImage != null)
            {
                return retImage;
            }

            // Loaded images are cached and nulls are not, so a failed load is tried again on the
            // next call.
            retImage = StrakonGraphics.GetImageByLocationImageFile(imageFilePath, new System.Drawing.Size(128, 68), !retNullIfNull);

            if (retImage != null)
            {
                manager.AddImage(imageFilePath, retImage);
            }
            else if(retImage == null & retNullIfNull)
            {
                // Reached only when loading failed and the caller asked for null.
                return null;
            }

            return retImage;
        }

        /// <summary>
        /// Loads an image for a key directly at 128 by 68 as PNG, bypassing the cache.
        /// </summary>
        public static System.Drawing.Image? GetImage(string key)
        {
            return StrakonGraphics.GetImageByLocation(ref key, new System.Drawing.Size(128, 68), System.Drawing.Imaging.ImageFormat.Png, true);
        }

        public static System.Drawing.Image? GetImage(string key, string customNameAddition)
        {
            // A key K with addition A gives the custom name "K.A", and a PNG file at "K.A.png" is
            // deleted before and after loading.
            string customName = key + "." + customNameAddition;
            string location = key;

            // An older file under the custom name is removed first so it cannot be picked up by
            // the call below.
            if (System.IO.File.Exists(customName + ".png"))
            {
                System.IO.File.Delete(customName + ".png");
            }

            // customName is passed by reference, so the second check uses whatever name the call
            // leaves in it.
            System.Drawing.Image? ret = StrakonGraphics.GetImageByLocationCustomName(ref customName, ref location, ImageLimits, System.Drawing.Imaging.ImageFormat.Png);

            // The PNG written under the custom name is removed again, so only the returned image
            // remains.
            if (System.IO.File.Exists(customName + ".png"))
            {
                System.IO.File.Delete(customName + ".png");
            }

            return ret;
        }
    }
}
