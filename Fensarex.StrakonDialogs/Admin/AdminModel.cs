/*
 * Shared base for the administration dialogs' models. It loads the host's admin entries for one
 * workspace into _adminEntryList and shows a filtered subset of them as ElementViewModel rows in
 * the bindable Items list. DisplayGroups decides which catalog groups are shown. InitAdminModel
 * must run before ShowDialog: it creates the dialog, normalizes the workspace, loads the entries,
 * prunes the preselected groups and builds the group list. Grid actions arrive through
 * HandlePerformAction; edits to row names and descriptions come back as PropertyChanged events and
 * go to the host through the Strakon service. GetResult writes the chosen entry, the groups and
 * the SelectAll flag back to the caller's entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonInterfaces.TextManagement;
using Style = Fensarex.StrakonDialogs.Admin.BuiltInPartsAdminModel.BuiltInPartsViewModel;

namespace Fensarex.StrakonDialogs.Admin
{
    public abstract partial class AdminModel : IAdminModel
    {
        /// <summary>
        /// Set only at the end of InitAdminModel; ShowDialog throws while it is false.
        /// </summary>
        protected bool _isInitialized;
        /// <summary>
        /// Created in InitAdminModel by ActivateAdminDialog; Refresh, the settings and the window
        /// handle are read from it, so those paths need initialization first.
        /// </summary>
        protected AdminDialog _adminDialog;
        /// <summary>
        /// Position in Items, so it is in displayed (sorted and filtered) order, not in
        /// _adminEntryList order; GetResult and MakeImageFile read the row at this index.
        /// </summary>
        protected int _currentIndex;
        /// <summary>
        /// Normalized folder path with no trailing separator, except a drive root, which keeps one,
        /// e.g. "C:" is stored as "C:\".
        /// </summary>
        protected string _workspace;
        /// <summary>
        /// Master list of every entry for the workspace, refilled by the subclass's
        /// UpdateAdminEntryList; Items holds only the rows that pass the group filter.
        /// </summary>
        protected AdminEntryList _adminEntryList;
        /// <summary>
        /// Supplies the target folder for copying; a null delegate or an empty result cancels the
        /// copy.
        /// </summary>
        protected Func<string> SelectTargetWorkspace;

        #region IAdminModel
        /// <summary>
        /// Created empty by the constructor and keyed by string.
        /// </summary>
        public Dictionary<string, SetOptionsDelegate> SetOptionsDelegates { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;
        public DisplayGroupsViewModel DisplayGroups { get; protected set; }
        /// <summary>
        /// An auto-property that starts false, so OnPropertyChanged stays silent until something
        /// sets it to true.
        /// </summary>
        public bool AllowRaisePropertyChanged { get; set; }
        /// <summary>
        /// Created by ActivateItems; OnApplyFilter and OnResetFilter cast it to IBindingListView,
        /// so the list must support filtering.
        /// </summary>
        public IBindingList Items { get; protected set; }
        public int CurrentIndex
        {

            get { return _currentIndex; }
            set
            {
                // No range check; the index is stored as given and the change is raised.
                _currentIndex = value;
                OnPropertyChanged("CurrentIndex");
            }
        }

        public string Workspace
        {
            get
            {
                return _workspace;
            }
            set
            {
                // Same normalization as InitAdminModel: "D:\Data\" becomes "D:\Data", and "D:\"
                // becomes "D:", which then gets its separator back as "D:\".
                var workspaceStr = value.TrimEnd(Path.DirectorySeparatorChar);
                if (workspaceStr.EndsWith(Path.VolumeSeparatorChar.ToString()))
                {
                    workspaceStr += Path.DirectorySeparatorChar.ToString();
                }
                // On a real change, the current group selection and the SelectAll flag are first
                // saved under the old workspace, so that GetAdminUserCatalog can restore them when
                // that workspace is chosen again.
                if (!Equals(workspaceStr, _workspace))
                {
                    var adminEntry = new AdminEntry();
                    var fields = new List<StringPair>
                    {
                        new StringPair("SelectAll", DisplayGroups.DisplayAll ? "1" : "0"),
                    };
                    adminEntry.Fields = fields;

                    var groups = new List<StringStruct>();
                    foreach (var ce in DisplayGroups.CatalogEntries)
                    {
                        if (ce.Selected == true)
                        {
                            groups.Add(new StringStruct { Text = ce.Name });
                        }
                    }
                    adminEntry.Groups = groups;

                    // _workspace still holds the old path here; it is replaced only after the
                    // save.
                    Strakon.SetAdminUserCatalog(_workspace, ref adminEntry);

                    _workspace = workspaceStr;
                    // The reload happens in HandlePropertyChangedWorkspace, which runs only if
                    // this raise is let through and HandlePropertyChanged listens to
                    // PropertyChanged.
                    OnPropertyChanged("Workspace");
                }
            }
        }
        #endregion IAdminModel

        #region Event Receiver
        public event EventHandler ResetFilter;
        public event EventHandler UpdatePreview;

        /// <summary>
        /// Items is not created here; a subclass must call ActivateItems before rows are filled or
        /// filters are touched.
        /// </summary>
        public AdminModel()
        {
            DisplayGroups = new DisplayGroupsViewModel();
            SetOptionsDelegates = new Dictionary<string, SetOptionsDelegate>();
            SelectTargetWorkspace = SelectTargetWorkspaceBySynonymSelectDialog;
        }

        protected bool _allowHandlingElementPropertyChanged = true;
        /// <summary>
        /// Listens to the rows' PropertyChanged. Only a Name change leads to a rename; subclasses
        /// can set _allowHandlingElementPropertyChanged to false to mute it while they change rows
        /// themselves.
        /// </summary>
        public virtual void HandleElementViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!_allowHandlingElementPropertyChanged)
                return;

            if (e.PropertyName == "Name")
            {
                ElementViewModelValidatedNameChanged(sender, e);
            }
        }
        protected virtual void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Workspace))
            {
                HandlePropertyChangedWorkspace(sender, e);
            }
        }
        /// <summary>
        /// Notifications are off during the reload so the many intermediate changes do not re-enter
        /// this handler. The order matters: the entries must be loaded before the stored
        /// preselection can be checked against their groups, and the groups must be built before
        /// FillViewModelItems filters by them.
        /// </summary>
        private void HandlePropertyChangedWorkspace(object sender, PropertyChangedEventArgs e)
        {
            AllowRaisePropertyChanged = false;

            OnResetFilter();
            DisplayGroups.Text = string.Empty;
            UpdateAdminEntryList();
            AdminEntry config = Strakon.GetAdminUserCatalog(_workspace);
            CheckPreselectionGroupsExistence(config);
            InitDisplayGroups(_adminEntryList, config);

            FillViewModelItems(_adminEntryList);
            AllowRaisePropertyChanged = true;
        }

        /// <summary>
        /// Builds one CatalogEntry for each distinct group name over all entries, ticks those in
        /// preselection.Groups, sorts them by name, and then decides whether every row or only the
        /// rows of the ticked groups are shown.
        /// </summary>
        protected void InitDisplayGroups(AdminEntryList entries, AdminEntry preselection)
        {
            IList<string> preselectedNames = AdminModelUtils.StringStructsToStrings(preselection.Groups.ToList());

            var names = new List<string>();
            foreach (AdminEntry entry in entries.Items)
            {
                foreach (StringStruct sStr in entry.Groups)
                {
                    names.Add(sStr.Text);
                }
            }
            // Distinct compares case-sensitively, so "Walls" and "walls" stay two catalogs.
            names = names.Distinct().ToList();

            DisplayGroups.CatalogEntries.Clear();
            for (int i = 0; i < names.Count; i++)
            {
                string name = names[i];
                DisplayGroups.CatalogEntries.Add(new CatalogEntry
                {
                    Selected = preselectedNames.Contains(name),
                    Name = name
                });
            }
            (DisplayGroups.CatalogEntries as SortableBindingList<CatalogEntry>).SortBy(nameof(CatalogEntry.Name), ListSortDirection.Ascending);

            // Only the options and selected indexes are used, to build the summary text of the
            // ticked catalogs.
            CatalogSelectDialog.CatalogEntriesToArrays(DisplayGroups.CatalogEntries.ToList(), out _, out string[] options, out int[] selected);
            DisplayGroups.Text = CatalogSelectDialog.DisplaytextFromSelection(options, selected);
            // Example: no ticked catalog and a Fields list with SelectAll "0": this line sets
            // DisplayAll true, and the SelectAll branch below sets it false again.
            if (selected.Length == 0)
            {
                DisplayGroups.DisplayAll = true;
            }
            // In preselect mode with at least one ticked catalog, filtering is forced. Otherwise a
            // missing Fields list or a missing SelectAll key means show all, "0" means filter, and
            // any other value means show all.
            bool validate = DisplayGroups.IsPreselectCatalogs && DisplayGroups.HasSelected;
            if (validate)
            {
                DisplayGroups.DisplayAll = false;
            }
            else
            {
                if (preselection.Fields == null && validate == false)
                {
                    DisplayGroups.DisplayAll = true;
                }
                else if (preselection.Fields != null && validate == false)
                {
                    var element = preselection.Fields.Where((StringPair v) => v._key == "SelectAll").FirstOrDefault();
                    if (element != null)
                    {
                        DisplayGroups.DisplayAll = !(element._value == "0");
                    }
                    else
                    {
                        DisplayGroups.DisplayAll = true;
                    }
                }
            }
        }
        /// <summary>
        /// Opens the catalog selection dialog over the current entries. If the returned text is
        /// empty nothing more changes, apart from the first catalog being ticked when none was.
        /// </summary>
        protected void UpdateDisplayGroups()
        {
            if (DisplayGroups.CatalogEntries.Count == 0)
            {
                return;
            }

            int count = DisplayGroups.CatalogEntries.Where(ce => ce.Selected).Count();
            if (count == 0)
            {
                // Makes sure the dialog opens with at least one ticked catalog.
                DisplayGroups.CatalogEntries[0].Selected = true;
            }
            string text;
            string chooseDrawingString = GetStringChooseDrawing();
            CatalogSelectDialog csd = new CatalogSelectDialog();
            (DisplayGroups.CatalogEntries as SortableBindingList<CatalogEntry>).SortBy(nameof(CatalogEntry.Name), ListSortDirection.Ascending);
            // ToList copies only references, so ticks changed in the dialog land on the same
            // CatalogEntry objects that are added back below.
            List<CatalogEntry> entries = DisplayGroups.CatalogEntries.ToList();
            csd.ShowCatalogSelectDialog(true, entries, chooseDrawingString, out text, false);
            if (!string.IsNullOrEmpty(text))
            {
                OnResetFilter();

                DisplayGroups.CatalogEntries.Clear();
                // A confirmed choice always switches to filtered display by the ticked catalogs.
                DisplayGroups.DisplayAll = false;
                foreach (var ce in entries)
                {
                    DisplayGroups.CatalogEntries.Add(ce);
                }
                DisplayGroups.Text = text;

                FillViewModelItems(_adminEntryList);
            }
        }

        /// <summary>
        /// Lists the style files of one kind in the workspace folder by name without extension,
        /// e.g. "a.dia" and "b.dia" give [NoFile, "a", "b"]; any other property name gives an empty
        /// array.
        /// </summary>
        public string[] GetOptionsForProperty(string propertyName)
        {
            string pattern = string.Empty;
            switch (propertyName)
            {
                case nameof(Style.LayerFile):
                    pattern = "*.dia";
                    break;
                case nameof(Style.PenFile):
                    pattern = "*.stl";
                    break;
                case nameof(Style.DimensionFile):
                    pattern = "*.abm";
                    break;
                case nameof(Style.TextFile):
                    pattern = "*.mtx";
                    break;
                default:
                    return new string[0];
            }

            // Workspace must name an existing folder for GetFiles to succeed.
            var directory = new DirectoryInfo(Workspace);
            FileInfo[] files = directory.GetFiles(pattern);
            List<string> options = new List<string>();
            foreach (var fi in files)
            {
                var extLength = fi.Extension.Length;
                var nameLength = fi.Name.Length;
                // Cuts the extension off the end: "plan.dia" is 8 characters long with a
                // 4-character extension, which leaves "plan".
                var name = fi.Name.Remove(nameLength - extLength, extLength);
                options.Add(name);
            }
            // The "no file" choice is offered only when at least one file exists.
            if (options.Count > 0) options.Insert(0, AdminModelStrings.NoFile);
            return options.ToArray();
        }

        /// <summary>
        /// Title for the catalog selection dialog; subclasses override it with their own wording.
        /// </summary>
        protected virtual string GetStringChooseDrawing()
        {
            return AdminModelStrings.ChooseDrawings;
        }

        /// <summary>
        /// Reads one entry from a file into a fresh AdminEntry and puts it into the row at
        /// itemIndex, then refreshes the row and the dialog; _adminEntryList is not changed.
        /// </summary>
        protected void UpdateItemDataSource(string dataSourcePath, int itemIndex)
        {
            var newDataSource = new AdminEntry();
            Strakon.ReadAdminEntry(dataSourcePath, ref newDataSource);
            (Items[itemIndex] as ElementViewModel).DataSource = newDataSource;
            (Items[itemIndex] as ElementViewModel).FromModelToView();
            _adminDialog.Refresh();
        }

        /// <summary>
        /// Items is a sortable list of the model's own row type, so the grid binds to that type's properties.
        /// </summary>
        protected void ActivateItems()
        {
            // Must run before FillViewModelItems, OnApplyFilter or OnResetFilter, since those use
            // Items.
            Items = (IBindingList)Activator.CreateInstance(typeof(SortableBindingList<>).MakeGenericType(ElementViewModelType));
        }

        /// <summary>
        /// Rebuilds every row from the given entries: it remembers the current sort, clears Items,
        /// adds a row for each entry that passes AllowdisplayEntry, and sorts again the same way.
        /// </summary>
        protected virtual void FillViewModelItems(AdminEntryList entries)
        {
            bool prevIsSorted = Items.IsSorted;
            PropertyDescriptor prevSortProperty = Items.SortProperty;
            ListSortDirection prevSortDirection = Items.SortDirection;

            Items.Clear();

            foreach (AdminEntry entry in entries.Items)
            {
                if (!AllowdisplayEntry(entry))
                    continue;
                // Befüllt Items mit werten aus entries.Items
                ElementViewModel viewModel =
                    (ElementViewModel)Activator.CreateInstance(ElementViewModelType);
                viewModel.DataSource = entry;
                viewModel.AdminModel = this;
                viewModel.Workspace = _workspace;
                // Numbers follow insertion order among the shown rows, 1-based: the third entry
                // that passes the filter gets 3, however many entries were skipped before it.
                viewModel.SerialNumber = Items.Count + 1;
                viewModel.FromModelToView();
                Items.Add(viewModel);
            }

            // New rows arrive in list order, so the user's column sort is applied again.
            if (prevIsSorted)
                Items.ApplySort(prevSortProperty, prevSortDirection);
        }

        /// <summary>
        /// An entry is shown as soon as one of its groups is allowed by DisplayGroups; an entry
        /// with no groups is never shown by this version.
        /// </summary>
        protected virtual bool AllowdisplayEntry(AdminEntry entry)
        {
            bool show = false;
            foreach (StringStruct ss in entry.Groups)
            {
                if (DisplayGroups.AllowDisplay(ss.Text))
                {
                    show = true;
                    break;
                }
            }

            return show;
        }

        /// <summary>
        /// Asks the shared preview manager to build the image for the entry's name in the current
        /// workspace.
        /// </summary>
        protected virtual void CreateEntryPreviewImageFromPath(AdminEntry entry)
        {
            AdminControlPreviewImageManager.Manager.CreateImageFromPath(_workspace, entry.Name);
        }

        /// <summary>
        /// Renames the entry behind a row after its Name was edited. The trimmed name is made
        /// unique against all names in the master list, which include the entry's own old name, so
        /// " Door " with "Door" present becomes "Door (1)". On success the master list gets the
        /// renamed entry under the old name's slot; the row is refreshed from DataSource either
        /// way.
        /// </summary>
        protected void ElementViewModelValidatedNameChanged(object sender, PropertyChangedEventArgs e)
        {
            ElementViewModel elmVM = sender as ElementViewModel;
            var dataSource = elmVM.DataSource;

            var names = new List<string>();
            foreach (AdminEntry entry in _adminEntryList.Items)
            {
                names.Add(entry.Name);
            }
            // Only spaces are trimmed; tabs and other whitespace stay.
            string proposedName = elmVM.Name.TrimStart(" ".ToCharArray()).TrimEnd(" ".ToCharArray());
            string newName = CheckProposedName(names, proposedName);

            var oldName = dataSource.Name;
            if (Strakon.RenameAdminEntry((int)elmVM.AdminType, Workspace, newName, ref dataSource))
            {
                ReplaceEntry(oldName, dataSource);
                elmVM.DataSource = dataSource;
            }
            elmVM.FromModelToView();
        }

        /// <summary>
        /// With the confirmation setting off, renaming is always allowed. Otherwise a three-line
        /// Yes/No message is shown, and any answer other than Yes refuses.
        /// </summary>
        protected virtual bool IsRenameAllowed(string name)
        {
            if (!_adminDialog.AdminModelSettings.RequestBeforeRename.Value)
            {
                return true;
            }
            else
            {
                string[] msg = new string[3]
                {
                    string.Empty,
                    string.Empty,
                    string.Empty,
                };
                msg[0] = AdminModelStrings.RequestBeforeRename;
                msg[1] = AdminModelStrings.RenamingCanAffectDifferentAreas;
                msg[2] = "(" + AdminModelStrings.DifferentAreas + ").";

                NotifyDialogResult result = NotifyDialog.ShowMessage(AdminModelStrings.Message,
                    msg,
                    NotifyButtonSet.YesNo);
                switch (result)
                {
                    case NotifyDialogResult.Yes:
                        break;
                    case NotifyDialogResult.No:
                        return false;
                    default:
                        return false;
                }
            }
            
            return true;
        }

        /// <summary>
        /// Rebuilds the catalog list after entries changed. Names still in use keep their tick, new
        /// names start unticked, and names no longer used by any entry drop out. If no kept catalog
        /// was ticked, the first after sorting is ticked, e.g. ticked "B" removed, remaining
        /// "A","C" leaves "A" ticked.
        /// </summary>
        protected void CatalogsChanged()
        {
            // Catalog Entries Update

            var catalogEntriesToBind = new List<CatalogEntry>();
            var allNames = GetAllCatalogNames();

            bool someSelected = false;
            for (int i = 0; i < allNames.Count; i++)
            {
                string name = allNames[i];
                CatalogEntry catalogEntry = DisplayGroups.GetCatalogByName(name);

                if (catalogEntry == null)
                {
                    catalogEntriesToBind.Add(new CatalogEntry { Selected = false, Name = name });
                }
                else
                {
                    if (!someSelected && catalogEntry.Selected)
                    {
                        someSelected = true;
                    }
                    catalogEntriesToBind.Add(new CatalogEntry { Selected = catalogEntry.Selected, Name = name });
                }
            }

            DisplayGroups.CatalogEntries.Clear();
            foreach (CatalogEntry catalogEntry in catalogEntriesToBind)
            {
                DisplayGroups.CatalogEntries.Add(catalogEntry);
            }

            (DisplayGroups.CatalogEntries as SortableBindingList<CatalogEntry>).SortBy(nameof(CatalogEntry.Name), ListSortDirection.Ascending);

            // Checked after sorting so the catalog ticked by default is the first by name.
            if (someSelected == false && DisplayGroups.CatalogEntries.Count > 0)
            {
                someSelected = DisplayGroups.CatalogEntries[0].Selected = true;
            }

            DisplayGroups.Text = CatalogSelectDialog.DisplaytextFromSelection(DisplayGroups.CatalogEntries.ToList());  
        }
        /// <summary>
        /// Same distinct, case-sensitive collection of group names as InitDisplayGroups, over the
        /// current master list.
        /// </summary>
        protected List<string> GetAllCatalogNames()
        {
            var names = new List<string>();
            foreach (AdminEntry entry in _adminEntryList.Items)
            {
                foreach (StringStruct sStr in entry.Groups)
                {
                    names.Add(sStr.Text);
                }
            }
            names = names.Distinct().ToList();
            return names;
        }

        /// <summary>
        /// Only Name is checked; every other property is accepted with an empty message.
        /// </summary>
        public virtual (bool, string) ValidateElementViewModelProperty(string propertyName, object propertyValue)
        {
            if (propertyName != nameof(ElementViewModel.Name))
                return (true, string.Empty);

            return ValidateElementViewName(propertyValue as string);
        }

        /// <summary>
        /// Adds flags: 2 for an empty name, 4 for a forbidden character, 8 for more than 80
        /// characters, and picks the message from the sum. Example: an 81-character name containing
        /// ":" gives 12 and the combined message. A name that passes all checks may still show the
        /// rename confirmation, and a refusal there returns invalid with an empty message.
        /// </summary>
        protected (bool, string) ValidateElementViewName(string value)
        {
            bool isValid = false;
            string errorMessage = string.Empty;
            ushort opt = 0;

            string pattern;
            // The first group of types allows "," and "." in names; all other types forbid them as
            // well, e.g. "Plan.v2" passes for FlexLines and fails for FlexText.
            switch (AdministrationType)
            {
                case AdministrationTypes.FlexLines:
                case AdministrationTypes.FlexPolyline:
                case AdministrationTypes.FlexTable:
                case AdministrationTypes.FlexSymbols:
                case AdministrationTypes.FlexPlotFrame:
                case AdministrationTypes.FlexBuiltInPartsProfile:
                    pattern = @"[\\/:*?""<>]";
                    break;
                case AdministrationTypes.FlexText:
                case AdministrationTypes.FlexSpecialText:
                case AdministrationTypes.FlexSchematicMacro:
                case AdministrationTypes.FlexBomSheetsetting:
                case AdministrationTypes.ConnectionPoints:
                case AdministrationTypes.FlexBomColumns:
                    pattern = @"[\\/:*?""<>,.]";
                    break;
                case AdministrationTypes.FlexBomCarrier:
                case AdministrationTypes.FlexComponent:
                default:
                    pattern = @"[\\/:*?""<>,.]";
                    break;
            }

            Regex chars = new Regex(pattern);
            // A null name counts as empty and so gets flag 2.
            value = value ?? string.Empty;

            // Both tests must hold, so flag 2 is set only for the empty string.
            if (string.IsNullOrEmpty(value) && string.IsNullOrWhiteSpace(value))
            {
                opt += 2;
            }
            if (chars.IsMatch(value))
            {
                opt += 4;
            }
            if (value.Length > 80)
            {
                opt += 8;
            }

            if (opt > 0)
            {
                switch (opt)
                {
                    case 2:
                        errorMessage = AdminModelStrings.NameIsEmpty;
                        break;
                    case 4:
                        errorMessage = AdminModelStrings.NameHasBadSymbols;
                        break;
                    case 8:
                        errorMessage = AdminModelStrings.NameIsLongerAsAllowed;
                        break;
                    case 8 + 4:
                        errorMessage = AdminModelStrings.NameIsLongerAsAllowedAndHasBadSymbols;
                        break;
                    default:
                        break;
                }
                isValid = false;
            }

            if (opt == 0)
            {
                if (IsRenameAllowed(value))
                {
                    isValid = true;
                }
            }

            return (isValid, errorMessage);
        }

        /// <summary>
        /// Shows the settings dialog; RequestBeforeRename and RequestBeforeDeleting are read from
        /// these settings when renaming and deleting.
        /// </summary>
        protected void UpdateSettings()
        {
            _adminDialog.AdminModelSettings.ShowDialog();
        }
        #endregion Event Receiver

        #region AdminEntryList
        /// <summary>
        /// Replaces the first entry whose name matches exactly (case-sensitive) and returns whether
        /// one was found; the list is written back in both cases, and the rows in Items are not
        /// touched.
        /// </summary>
        public bool ReplaceEntry(string name, AdminEntry entry)
        {
            var list = _adminEntryList.Items.ToList();
            for (int i = list.Count, j = 0; j < i; j++)
            {
                if (list[j].Name == name)
                {
                    list[j] = entry;
                    _adminEntryList.Items = list;
                    return true;
                }

            }
            _adminEntryList.Items = list;
            return false;
        }
        #endregion AdminEntryList

        /// <summary>
        /// Modes and views of the layer administration, as passed to ActivateLayerAdminModelDialog.
        /// </summary>
        public enum EditingModeEnum { LayerSetSpecific = 2 }
        public enum AdministrationViewEnum { LayerAdmin_LayerView = 0 }

        /// <summary>
        /// Selects the kind of host entries: it is passed to the host calls and the dialog and
        /// decides the name pattern in validation.
        /// </summary>
        public abstract AdministrationTypes AdministrationType { get; }
        /// <summary>
        /// Must be a concrete ElementViewModel subclass with a parameterless constructor, because
        /// rows are created with Activator and cast to ElementViewModel.
        /// </summary>
        protected abstract Type ElementViewModelType { get; }
        /// <summary>
        /// Must refill _adminEntryList from the host for _workspace; it runs on initialization, on
        /// workspace change, after copying and on cache refresh.
        /// </summary>
        protected abstract void UpdateAdminEntryList(); 
        protected abstract void GraphicSelection();

        /// <summary>
        /// Set to the caller's entry name during InitAdminModel.
        /// </summary>
        public object Tag { get; set; }

        public bool ReadOnly { get; set; }

        #region IAdminControlModel
        protected virtual void ActivateAdminDialog()
        {
            _adminDialog = new AdminDialog(AdministrationType);
        }
        /// <summary>
        /// The dialog is created first because later steps and the final SetDataSource use it. The
        /// workspace gets the same normalization as the Workspace setter, but nothing is saved and
        /// nothing is raised. The caller's entry is changed in place: groups that no loaded entry
        /// uses are removed from it.
        /// </summary>
        public virtual void InitAdminModel(string workspace, AdminEntry entry)
        {
            _currentIndex = 0;
            ActivateAdminDialog();

            string wsTmp = workspace.TrimEnd(Path.DirectorySeparatorChar);
            if (wsTmp.EndsWith(Path.VolumeSeparatorChar.ToString()))
            {
                wsTmp += Path.DirectorySeparatorChar.ToString();
            }
            _workspace = wsTmp;

            if (!string.IsNullOrEmpty(entry.Description))
            {
                // A description starting with "PRESELECT-CATALOGS" in any letter case turns on
                // preselect mode; an empty description leaves the mode as it was.
                DisplayGroups.IsPreselectCatalogs = entry.Description.ToUpper().StartsWith("PRESELECT-CATALOGS");
            }

            UpdateAdminEntryList();
            CheckPreselectionGroupsExistence(entry);
            InitDisplayGroups(_adminEntryList, entry);
            Tag = entry.Name;

            _isInitialized = true;
            _adminDialog.SetDataSource(this);
        }

        /// <summary>
        /// Keeps only the preselected group names that some loaded entry uses, e.g. preselection
        /// ["A","X"] with entries using only "A" and "B" leaves ["A"]; the entry's Groups is
        /// replaced.
        /// </summary>
        protected void CheckPreselectionGroupsExistence(AdminEntry entry)
        {
            var allNames = new List<string>();
            foreach (AdminEntry bufEty in _adminEntryList.Items)
            {
                allNames.AddRange(AdminModelUtils.StringStructsToStrings(bufEty.Groups.ToList()));
            }
            allNames = allNames.Distinct().ToList();

            IList<string> preselectedNames = AdminModelUtils.StringStructsToStrings(entry.Groups.ToList());
            var validPreselectedNames = new List<string>();
            foreach (string testName in preselectedNames)
            {
                if (allNames.Contains(testName))
                {
                    validPreselectedNames.Add(testName);
                }
            }
            entry.Groups = new List<StringStruct>(AdminModelUtils.StringsToStringStructs(validPreselectedNames));
        }

        public DialogResult ShowDialog()
        {
            if (!_isInitialized)
                throw new Exception("AdminModel isn't initialized");

            return _adminDialog.ShowDialog();
        }

        /// <summary>
        /// Returns the workspace, a source type that is always 0, and fills the caller's entry with
        /// the current row's name, the ticked catalogs and the SelectAll flag. entry.Fields must
        /// not be null, since ToList is called on it.
        /// </summary>
        internal virtual void GetResult(out string workspace, out int sourceType, AdminEntry entry)
        {
            workspace = _workspace;
            sourceType = 0;
            entry.Name = (Items[_currentIndex] as ElementViewModel).DataSource.Name;

            List<StringStruct> groups = new List<StringStruct>();
            foreach (CatalogEntry ce in DisplayGroups.CatalogEntries)
            {
                if (ce.Selected == true)
                {
                    groups.Add(new StringStruct { Text = ce.Name });
                }
            }
            entry.Groups = groups;

            var fields = entry.Fields.ToList();
            var selectAll = fields.Where((StringPair v) => v._key == "SelectAll").FirstOrDefault();
            var selectAllValue = DisplayGroups.DisplayAll ? "1" : "0";
            if (selectAll == null)
            {
                // The SelectAll key is added when it is missing and updated otherwise: "1" shows
                // all rows, "0" filters by the ticked catalogs.
                fields.Add(selectAll = new StringPair("SelectAll", selectAllValue));
            }
            else
            {
                selectAll._value = selectAllValue;
            }
            entry.Fields = fields;
        }
        #endregion IAdminControlModel

        #region AdminControl
        /// <summary>
        /// Routes the grid's actions. For Delete the Tag is an int[] of positions in Items; for
        /// Copy it is a string[] of entry names. Unknown keys are ignored.
        /// </summary>
        public virtual void HandlePerformAction(object sender, AdminControlActionEventArgs e)
        {
            switch (e.ActionKey)
            {
                case AdminControlActionKeys.Delete:
                    DeleteElements(e.Tag as int[]);
                    break;
                case AdminControlActionKeys.UpdateDisplayGroups:
                    UpdateDisplayGroups();
                    break;
                case AdminControlActionKeys.Settings:
                    UpdateSettings();
                    break;
                case AdminControlActionKeys.CurrentItemChanged:
                    CurrentItemChanged(e as CurrentItemChangedEventArgs);
                    break;
                case AdminControlActionKeys.MakeImageFile:
                    MakeImageFile();
                    break;
                case AdminControlActionKeys.UpdateCash:
                    UpdateCash();
                    break;
                case AdminControlActionKeys.Copy:
                    CopyElements(e.Tag as string[]);
                    break;
                case AdminControlActionKeys.GraphicSelection:
                    GraphicSelection();
                    break;
                default:
                    break;
            }
        }

        private void MakeImageFile()
        {
            // The using block disposes the switch object after the host call, even if that call
            // throws.
            using (new SwitchToOldStrakonDialog(true, _adminDialog))
            {
                Strakon.GetAdminEntryPicture(_workspace, (Items[_currentIndex] as IElementViewModel).Name);
            }
        }
        /// <summary>
        /// Lets the user pick a copy target among the host's synonyms for this admin type, with an
        /// extra last choice that opens a folder browser. Returns the folder path, or an empty
        /// string when there is no synonym, the user cancels, or the folder browser is closed
        /// without a result.
        /// </summary>
        protected string SelectTargetWorkspaceBySynonymSelectDialog()
        {
            string synonym = AdminModelUtils.GetAdminFileName(AdministrationType);
            if (synonym == null)
            {
                return string.Empty;
            }
            Strakon.GetAllSynonyms(synonym.ToString(), out string[] synonyms, out string[] synonymDescriptions, out int index);
            var synonymsList = new List<string>(synonyms);
            var synonymDescriptionsList = new List<string>(synonymDescriptions);
            synonymsList.Add(AdminModelStrings.Explorer);
            synonymDescriptionsList.Add(AdminModelStrings.SearchFolder);

            string selected = string.Empty;
            if (SynonymSelectDialog.ShowSynonymSelectDialog(synonymsList.ToArray(), synonymDescriptionsList.ToArray(), ref index))
            {
                // The dialog's index is used as 1-based, so index 1 is synonymsList[0]; choosing
                // the last, appended item leads to the folder browser.
                if (synonymsList[index - 1] == AdminModelStrings.Explorer)
                {
                    FolderSelectionDialog folderSelectionDialog = new FolderSelectionDialog();
                    bool? result = folderSelectionDialog.ShowDialog(_adminDialog.Handle, false);
                    if (result != null && result == true)
                        selected = folderSelectionDialog.ResultPath;
                    else
                        selected = string.Empty;
                }
                else
                    selected = Strakon.GetSystemPathFromSynonym(synonym.ToString(), synonymsList[index - 1]); 
            }
            return selected;
        }

        /// <summary>
        /// Copy selected elements, calls <see cref="SelectTargetWorkspace"/> to select the target workspace
        /// </summary>
        private void CopyElements(int[] indexes)
        {
            // The target is chosen before anything is collected; an empty result skips the whole
            // copy.
            string workspaceToCopyTo = SelectTargetWorkspace == null ? string.Empty : SelectTargetWorkspace();
            if (!string.IsNullOrEmpty(workspaceToCopyTo))
            {
                var list = new List<AdminEntry>();
                // The target always ends with a backslash before it goes to the host.
                workspaceToCopyTo = workspaceToCopyTo.EndsWith("\\") ? workspaceToCopyTo : workspaceToCopyTo + "\\";
                for (int i = 0; i < Items.Count; i++)
                {
                    // Indexes are positions in Items, in displayed order.
                    if (indexes.Contains(i))
                    {
                        AdminEntry bufferedDS = (Items[i] as ElementViewModel).DataSource;
                        list.Add(bufferedDS);
                    }
                }
                var adminEntryList = new AdminEntryList() { Items = list };
                // After the host copies, the master list is reloaded and the rows are rebuilt,
                // because the target can be the current workspace; the existing filter is then
                // applied again.
                Strakon.CopyAdminEntries((int)AdministrationType, _workspace, workspaceToCopyTo, ref adminEntryList);
                UpdateAdminEntryList();
                FillViewModelItems(_adminEntryList);
                OnApplyFilter();
            }
        }
        /// <summary>
        /// Same flow as the index-based overload, but it picks the rows whose entry name is in
        /// entryNames; this is the overload that the Copy action calls.
        /// </summary>
        private void CopyElements(string[] entryNames)
        {
            string workspaceToCopyTo = SelectTargetWorkspace == null ? string.Empty : SelectTargetWorkspace();
            if (!string.IsNullOrEmpty(workspaceToCopyTo))
            {
                var adminEntryList = new AdminEntryList();
                var list = new List<AdminEntry>();
                workspaceToCopyTo = workspaceToCopyTo.EndsWith("\\") ? workspaceToCopyTo : workspaceToCopyTo + "\\";
                for (int i = 0; i < Items.Count; i++)
                {
                    if (entryNames.Contains((Items[i] as ElementViewModel).DataSource.Name))
                    {
                        AdminEntry bufferedDS = (Items[i] as ElementViewModel).DataSource;
                        list.Add(bufferedDS);
                    }
                }
                adminEntryList.Items = list;
                Strakon.CopyAdminEntries((int)AdministrationType, _workspace, workspaceToCopyTo, ref adminEntryList);
                UpdateAdminEntryList();
                FillViewModelItems(_adminEntryList);
                OnApplyFilter();
            }
        }
        /// <summary>
        /// Tells the host to drop its cache for this admin type, reloads the entries and the rows
        /// with notifications off, and then applies the filter again.
        /// </summary>
        private void UpdateCash()
        {
            AllowRaisePropertyChanged = false;
            Strakon.InvalidateAdminEntryCache((int)AdministrationType);
            UpdateAdminEntryList();
            FillViewModelItems(_adminEntryList);
            AllowRaisePropertyChanged = true;
            OnApplyFilter();
        }

        protected virtual void CurrentItemChanged(CurrentItemChangedEventArgs e)
        {
            // An index equal to the row count has no row behind it and is ignored.
            if (Items.Count == e.NewIndex)
                return;

            // Update preview image
            var previewKey = _workspace + "\\" + (Items[e.NewIndex] as ElementViewModel).Name;
            // The preview key is the workspace and the row name joined by a backslash, e.g.
            // "C:\Styles" and "Wall" give "C:\Styles\Wall".
            e.PreviewImageKey = previewKey;
            _currentIndex = e.NewIndex;
        }
        /// <summary>
        /// Collects the rows first and only then deletes, so removing rows does not shift the
        /// indexes still being checked. Afterwards the catalogs are rebuilt from the remaining
        /// entries.
        /// </summary>
        protected virtual void DeleteElements(int[] indexes)
        {
            var evmsToDelete = new List<IElementViewModel>();
            for (int i = 0; i < Items.Count; i++)
            {
                if (indexes.Contains(i))
                    evmsToDelete.Add(Items[i] as IElementViewModel);
            }

            if (_adminDialog.AdminModelSettings.RequestBeforeDeleting.Value == true)
            {
                DeleteElementWithRequest(evmsToDelete);
            }
            else
            {
                DeleteElementWithoutRequest(evmsToDelete);
            }
            // DisplayAll is read before and written back after CatalogsChanged so the show-all
            // state stays the same after the rebuild.
            var allItems = DisplayGroups.DisplayAll;
            CatalogsChanged();
            DisplayGroups.DisplayAll = allItems;
        }

        protected void DeleteElementWithRequest(List<IElementViewModel> evms)
        {
            // A null result from the selection means nothing is deleted; otherwise only the chosen
            // subset is.
            var selected = AdminModelUtils.SelectForDeletion(evms, evm => evm.Name);
            if (selected != null)
            {
                DeleteElementWithoutRequest(selected);
            }
        }

        /// <summary>
        /// An element the host refuses to delete stays in the list.
        /// </summary>
        protected void DeleteElementWithoutRequest(List<IElementViewModel> evms)
        {
            // Works on a copy of the master list and writes it back once at the end.
            var entries = _adminEntryList.Items.ToList();
            foreach (IElementViewModel evm in evms)
            {
                if (DeleteElement(evm))
                {
                    // Removes the row's own AdminEntry object from the master list and the row
                    // from Items.
                    entries.Remove((evm as ElementViewModel).DataSource);
                    Items.Remove(evm);
                }
            }
            _adminEntryList.Items = entries;
        }

        /// <summary>
        /// True only when the host reports that it deleted the entry.
        /// </summary>
        protected virtual bool DeleteElement(IElementViewModel evm)
        {
            string workspace = _workspace;
            var dataSource = (evm as ElementViewModel).DataSource;

            if (!Strakon.DelAdminEntry((int)AdministrationType, workspace, ref dataSource))
                return false;

            return true;
        }


        /// <summary>
        /// Toggling show-all rebuilds the rows under the new rule and applies the text filter
        /// again.
        /// </summary>
        public virtual void HandleDisplayGroupsPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(DisplayGroups.DisplayAll))
            {
                FillViewModelItems(_adminEntryList);
                OnApplyFilter();
            }
        }
        #endregion IAdminControlModel

        #region property events
        public void OnPropertyChanged(string propertyName)
        {
            // Raised only when someone listens and notifications are allowed.
            if ((PropertyChanged != null) && (AllowRaisePropertyChanged))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        protected void OnApplyFilter()
        {
            // Assigning the current filter string again makes the list evaluate it over the
            // rebuilt rows; without a filter nothing happens.
            string bufferedFilter = ((IBindingListView)Items).Filter;
            if (!string.IsNullOrEmpty(bufferedFilter))
            {
                ((IBindingListView)Items).Filter = bufferedFilter;
            }
        }
        /// <summary>
        /// Clears the list filter and then tells ResetFilter listeners, so the filter input can be
        /// cleared too.
        /// </summary>
        protected void OnResetFilter()
        {
            ((IBindingListView)Items).RemoveFilter();
            if (ResetFilter != null)
            {
                ResetFilter(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Raises UpdatePreview for any listener.
        /// </summary>
        protected void OnUpdatePreview()
        {
            if (UpdatePreview != null)
            {
                UpdatePreview(this, EventArgs.Empty);
            }
        }
        #endregion property events

        #region helper
        /// <summary>
        /// Проверяет, существуют ли имена уже в списке.
        /// </summary>
        /// <param name="names">Список уже существующих имен</param>
        /// <param name="proposedName">Предлагаемое имя</param>
        /// <param name="i">Число - которое будет введено при вызове метода, игнорируется вызывающими функциями. По умолчанию = 0. Предназначено для рекурсивных функций метода</param>
        /// <returns>Проверенное имя</returns>
        public static string CheckProposedName(List<string> names, string proposedName, int i = 0, bool replaceWithExisted=false)
        {
            // Tries the name itself, then "name (1)", "name (2)" and so on, comparing
            // case-insensitively. Example: names "Pen" and "PEN (1)" with "pen" proposed gives
            // "pen (2)". With replaceWithExisted true, a match returns the stored name in its own
            // casing, e.g. "Pen", and no numbered name is tried.
            string _name = i == 0 ? proposedName : proposedName + ' ' + '(' + i + ')';
            int max_i = i;
            foreach (string name in names)
            {
                if (name.ToUpper() == _name.ToUpper()&& !replaceWithExisted)
                {
                    max_i++;
                    break;
                }
                else
                if (name.ToUpper() == _name.ToUpper())
                
                    if(replaceWithExisted)
                    {
                        return name;  
                    }
                
                


            }

            // Recurses with the next number only after a clash was found.
            if (max_i > i)
                _name = CheckProposedName(names, proposedName, max_i);


            return _name;
        }
        #endregion helper
        /// <summary>
        /// Base for one grid row: it wraps an AdminEntry as DataSource, and subclasses copy its
        /// fields to and from their properties through FromModelToView and FromViewToModel. Name
        /// edits reach the model's HandleElementViewModelPropertyChanged; Description edits are
        /// saved by the row itself.
        /// </summary>
        public abstract class ElementViewModel : INotifyPropertyChanged, IElementViewModel
        {
            #region IElementViewModel
            protected string _name;
            protected string _description;
            protected string _date;
            public AdminModel AdminModel { get; set; }

            public string Name
            {
                get { return _name; }
                set
                {
                    // Setting the same name raises nothing, so it does not start a rename.
                    if (value == _name) return;
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }

            public string Description
            {
                get { return _description; }
                set
                {
                    // Raised on every set, even with the same text, so each set sends the entry to
                    // the host again.
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }

            public string Date
            {
                get { return _date; }
                protected set
                {
                    _date = value;
                    OnPropertyChanged("Date");
                }
            }
            public abstract AdministrationTypes AdminType { get; }

            /// <summary>
            /// Set true by the constructor; setting it false mutes both the row's own Description
            /// handling and the model's rename handling.
            /// </summary>
            public bool AllowRaisePropertyChanged { get; set; }
            public string Workspace { get; set; }
            public int SerialNumber { get; set; }
            public AdminEntry DataSource { get; set; }

            public event PropertyChangedEventHandler PropertyChanged;

            public ElementViewModel()
            {
                AllowRaisePropertyChanged = true;
                // The row listens to its own event so Description edits are saved at once.
                PropertyChanged += HandlePropertyChanged;
            }
            public abstract void FromModelToView();
            public abstract void FromViewToModel();


            protected virtual void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (e.PropertyName == "Description")
                {
                    DescriptionChanged();
                }
            }
            protected virtual void OnPropertyChanged(string propertyName)
            {
                if (AllowRaisePropertyChanged && PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            #endregion IElementViewModel

            protected string GetFieldValue(string key)
            {
                // DataSource.Fields must contain the key, because First throws when nothing
                // matches.
                var element = (from v in DataSource.Fields where v._key == key select v).First();
                if (element != null)
                {
                    return element._value;
                }
                return string.Empty;
            }
            /// <summary>
            /// Changes the matching field in place; like GetFieldValue it needs the key to exist.
            /// </summary>
            protected void SetFieldValue(string key, string value)
            {
                var element = (from v in DataSource.Fields where v._key == key select v).First();
                if (element != null)
                {
                    element._value = value;
                }
            }
            /// <summary>
            /// Saves an edited description: it is copied into the entry, sent to the host, and the
            /// master list entry with the same name is replaced by the result. The name is read
            /// before the host call, because the entry passed by ref may come back changed.
            /// </summary>
            private void DescriptionChanged()
            {
                string wname = Workspace;
                string name = DataSource.Name;
                AdminEntry newEntry = DataSource;
                newEntry.Description = Description;
                Strakon.ChangeAdminEntry((int)AdminType, wname, ref newEntry);
                AdminModel.ReplaceEntry(name, newEntry);
                DataSource = newEntry;
            }
        }
    }
}
