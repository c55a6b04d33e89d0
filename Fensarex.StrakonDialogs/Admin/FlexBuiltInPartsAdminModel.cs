/*
 * Administers built-in part entries whose files sit in the workspace as Name plus .smd, .psmd or
 * .fsmd, on top of the shared standard admin model. Editing actions arrive through
 * HandlePerformAction, build full file paths from each item's name and part type, call Strakon
 * services, and then reload the item from its file. Loading from the web is a chain of background
 * requests: the manufacturer request completes, the user picks one manufacturer, which starts a
 * product type request; picking product types starts the download, and the download result
 * rebuilds the entry list. Each completion handler is moved to the admin control's UI thread
 * before it opens dialogs. Deleting and renaming consult a list of part files referenced by the
 * project, which is fetched once per model and then reused. A separate settings class adds two
 * message switches to the 3D preview settings.
 */
using System;
using System.Collections.Generic;
using Fensarex.StrakonDialogs.Admin.WebApi;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Fensarex.DialogsBase;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonInterfaces.TextManagement;
using Fensarex.Util;
using Task = System.Threading.Tasks.Task;
using Strings = Fensarex.StrakonDialogs.Strings;

namespace Fensarex.StrakonDialogs.Admin
{
	/// <summary>
	/// Admin model for built-in parts. It overrides the element view model type so that each item
	/// is a FlexBuiltInPartsViewModel, which the casts on Items below depend on.
	/// </summary>
	public class FlexBuiltInPartsAdminModel : StandardAdminModel
	{
        /// <summary>
        /// Set only by the constructor. It is cast to int whenever a Strakon service needs the
        /// administration type.
        /// </summary>
        private AdministrationTypes _administrationType;

        /// <summary>Mischung aus Service-Klasse und Benutzerdialog fuer Web-Request</summary>
        private FensarexWebApiControllerStandard _webCtrl;

        /// <summary>
        /// The getter reads the base property, while the setter writes the shared _sourceType field
        /// directly and then raises the change notification by name.
        /// </summary>
        public override SourceTypes SourceType
        {
            get { return base.SourceType; }
            set{ _sourceType = value;
            OnPropertyChanged("SourceType");
            }
        }
        public override AdministrationTypes AdministrationType
        { get { return _administrationType; } }
           
        protected override Type ElementViewModelType
	    {
            get {return typeof (FlexBuiltInPartsViewModel);} 
	    }

        /// <summary>
        /// Guards the lazy project query in CheckBuiltInPartsInProject. Nothing sets it back to
        /// true, so every later check uses the list from the first query.
        /// </summary>
        private bool _isBuiltInInProjectFirstCall = true;

        /// <summary>
        /// Liste mit Strakon-Dateien (inkl. Endung) die in Projektdateien referenziert werden
        /// </summary>
        private string[] _builtInPartsInProject = {};

        /// <summary>
        /// Used only to count downloaded part files. Path.GetExtension keeps the leading dot, and
        /// the array comparison is case-sensitive, so "a.SMD" is not counted.
        /// </summary>
        private string[] extensions = {".smd", ".psmd", ".fsmd"};

		/// <summary>
		/// Sets the type fields first, then activates items, then enables notifications and
		/// subscribes handlers. The web controller and its three completion events are wired once
		/// here for the model's lifetime.
		/// </summary>
		public FlexBuiltInPartsAdminModel(AdministrationTypes administrationType = AdministrationTypes.FlexBuiltInParts)
		{
            _administrationType = administrationType;
            _sourceType = SourceTypes.ActiveProject;
            // Both type fields are assigned before this call, so any read of AdministrationType or
            // SourceType during activation already sees the final values.
            ActivateItems();
            
            AllowRaisePropertyChanged = true;
            base.PropertyChanged += HandlePropertyChanged;
            DisplayGroups.PropertyChanged += HandleDisplayGroupsPropertyChanged;

            // Each completion event below continues the chain that LoadFromWeb or
            // BuiltInPartsLoadFromWeb starts on a thread-pool task.
            _webCtrl = new FensarexWebApiControllerStandard();
		    _webCtrl.ManufacturerRequestCompleted += _webCtrl_ManufacturerRequestCompleted;
            _webCtrl.ProductTypeRequestCompleted += _webCtrl_ProductTypeRequestCompleted;
            _webCtrl.DownloadCompleted += _webCtrl_DownloadCompleted;
		}

        #region Web

        /// <summary>Asynchroner Aufruf ist beendet</summary>
        void _webCtrl_DownloadCompleted(object sender, FensarexWebApiControllerStandard.DownloadCompletedEventArgs e)
        {
            // The event can arrive on a background thread. Invoke runs the processing
            // synchronously on the control's thread. Without a dialog, the processing runs on the
            // raising thread.
            if (_adminDialog != null && _adminDialog.AdminControl.InvokeRequired)
            {
                _adminDialog.AdminControl.Invoke(new System.Action(() => ProcDownloadResult(e.FileNames)));
                return;
            }

            ProcDownloadResult(e.FileNames);
        }

        /// <summary>Asynchroner Aufruf ist beendet</summary>
        void _webCtrl_ProductTypeRequestCompleted(object sender, FensarexWebApiControllerStandard.ProductTypeRequestCompletedEventArgs e)
        {
            // The same thread marshalling is used here, because ProcProductTypeList opens modal
            // dialogs.
            if (_adminDialog != null && _adminDialog.AdminControl.InvokeRequired)
            {
                _adminDialog.AdminControl.Invoke(new System.Action(() => ProcProductTypeList(e.Catalogs)));
                return;
            }

            ProcProductTypeList(e.Catalogs);
        }

        /// <summary>Asynchroner Aufruf ist beendet</summary>
        void _webCtrl_ManufacturerRequestCompleted(object sender, FensarexWebApiControllerStandard.ManufacturerRequestCompletedEventArgs e)
        {
            // The same marshalling is used here; the manufacturer selection dialog must run on the
            // UI thread.
            if (_adminDialog != null && _adminDialog.AdminControl.InvokeRequired)
            {
                _adminDialog.AdminControl.Invoke(new System.Action(() => ProcManufacturerList(e.Manufacturers)));
                return;
            }

            ProcManufacturerList(e.Manufacturers);
        }

        /// <summary>Manufactururer-Abfrage wurde beendet, lokale Dialoge starten</summary>
        private void ProcManufacturerList(IList<Manufacturer> manufacturers)
        {
            int[] selectedIds;
            // The selected ids come back through the out argument. The chain continues only on OK
            // with exactly one id. Cancelling, selecting nothing or selecting several ends it
            // silently.
            var dlgResult = FlexBuiltInPartsManufacturerSelectionDialog.ShowDialog(manufacturers, out selectedIds);

            if (dlgResult == DialogResult.OK && selectedIds.Length == 1)
            {
                // Runs on the thread pool. Its result returns through
                // _webCtrl_ProductTypeRequestCompleted.
                Task.Run(() => _webCtrl.ExecuteProductTypeRequest(selectedIds[0]));
            }
        }

        /// <summary>ProduktTypen-Abfrage wurde beendet, lokale Dialoge starten</summary>
        private void ProcProductTypeList(IList<ProductType> catalogs)
        {
            //catalog does not contain items to load
            if (catalogs.Count == 0)
            {
                // With an empty catalog list the user gets a notice, and no selection dialog is
                // shown.
                NotifyDialog.ShowMessage(Strings.Message,
                                         AdminModelStrings.NothingIsCurrentlyAvailableForDownload,
                                         NotifyButtonSet.Ok);
                return;
            }

            ProductType[] selectedForDownload;
            var dlgResult = FlexBuiltInPartsProductTypeSelectionDialog.ShowDialog(catalogs, out selectedForDownload);

            // A null or empty selection ends the chain without a download.
            if (dlgResult == DialogResult.OK && selectedForDownload != null && selectedForDownload.Length > 0)
            {
                // The files are stored in the DownloadFolder set before the manufacturer request.
                // Completion arrives in _webCtrl_DownloadCompleted.
                Task.Run(() => _webCtrl.ExecuteDownload(selectedForDownload));
            }
        }

        /// <summary>Daten sind geholt wuorden, lokale Daten aufbereiten</summary>
        private void ProcDownloadResult(string[] fileNames)
        {
            // Only part files are counted for the final message. For example, {"a.smd", "a.png",
            // "b.psmd"} gives 2.
            var builtInsDownloaded = fileNames.Where(v => extensions.Contains(Path.GetExtension(v))).ToArray();
            //Filter auf inital setzen, damit der neu hinzugefuegte Eintrag sichtbar ist
            AllowRaisePropertyChanged = false;
            OnResetFilter();

            // Clears the group text so the rebuilt display groups start from an empty selection.
            DisplayGroups.Text = string.Empty;

            // ReadOnly is lifted only around the reload. It is restored only if it was on before
            // and is still off afterwards. For example, true → false → reload → true, while an
            // initial false is left untouched.
            var readOnly = ReadOnly;

            if (readOnly)
            {
                ReadOnly = false;
            }

            UpdateAdminEntryList();

            if (readOnly && !ReadOnly)
            {
                ReadOnly = true;
            }

            // The user catalog is needed both to check the preselected groups and to rebuild the
            // display groups before the items are refilled.
            var currentUserCatalog = Services.Strakon.GetAdminUserCatalog(Workspace);

            CheckPreselectionGroupsExistence(currentUserCatalog);
            InitDisplayGroups(_adminEntryList, currentUserCatalog);
            FillViewModelItems(_adminEntryList);

            // Notifications are re-enabled only after the whole rebuild. The count message comes
            // last so that it appears over the refreshed list.
            AllowRaisePropertyChanged = true;
            NotifyDialog.ShowMessage(Strings.Message, String.Format(AdminModelStrings.FlexBuiltPartsDownloaded, builtInsDownloaded.Length), NotifyButtonSet.Ok);
        }
        #endregion Web

        /// <summary>
        /// Reloads the entry list and gives every entry without groups the single default catalog
        /// group. For example, an entry with zero groups ends up with one. The workspace is passed
        /// by ref, so the service can change it.
        /// </summary>
        protected void UpdateAdminEntryList1()
        {
            _adminEntryList = Services.Strakon.GetAdminEntryList((int)AdministrationType, ref _workspace, ReadOnly);
            var items = _adminEntryList.Items;

            for (var i = 0; i < items.Count; i++)
            {
                if (items[i].Groups.Count == 0)
                {
                    // Groups is copied to a list, extended and assigned back, rather than changed
                    // in place.
                    var groups = items[i].Groups.ToList();
                    groups.Add(new StringStruct { Text = StandardAdminModel.StandardElementViewModel.DefaultCatalog });
                    items[i].Groups = groups;
                }
            }

            _adminEntryList.Items = items;
        }

        protected override void ActivateAdminDialog()
        {
            base.ActivateAdminDialog();

        }

        /// <summary>
        /// Fills _builtInPartsInProject on the first call only. Both rename checks and delete or
        /// select filtering go through here.
        /// </summary>
        private void CheckBuiltInPartsInProject()
        {
            if (!_isBuiltInInProjectFirstCall)
                return;
            Services.Strakon.UsedBuiltInPartsInProject(ref _builtInPartsInProject);
            _isBuiltInInProjectFirstCall = false;
        }

        /// <summary>
        /// When the rename request setting is off, the rename is allowed without asking. Otherwise
        /// the user must answer Yes to a three-line warning.
        /// </summary>
        protected override bool IsRenameAllowed(string name)
        {
            if (!_adminDialog.AdminModelSettings.RequestBeforeRename.Value)
                return true;
            CheckBuiltInPartsInProject();

            string[] msg = new string[3];
            msg[0] = AdminModelStrings.RequestBeforeRename;
            msg[1] = AdminModelStrings.RenamingCanAffectDifferentAreas;
            msg[2] = "(" + AdminModelStrings.DifferentAreas + ").";
            // Only the .smd form of the name is looked up here. A match adds three lines, growing
            // the message to six.
            if (_builtInPartsInProject.Contains(name + ".smd"))
            {
                Array.Resize(ref msg, 6);
                msg[3] = AdminModelStrings.RenamingCanAffectDifferentAreas2;
                msg[4] = AdminModelStrings.RenamingCanAffectDifferentAreas3;
                msg[5] = AdminModelStrings.RenamingCanAffectDifferentAreas4;
            }

            if (NotifyDialog.ShowMessage(AdminModelStrings.Message, msg, NotifyButtonSet.YesNo) == NotifyDialogResult.Yes)
                return true;
            return false;
        }


        /// <summary>
        /// Entries referenced in the project are kept out of the deletion. For example, with
        /// indexes {1,3,4} of which only 3 is referenced, the base deletes {1,4} and the message
        /// lists item 3.
        /// </summary>
        protected override void DeleteElements(int[] indexes)
        {
            var builtInIndexes = GetIndexes(true);

            var notDeletedIndexes = indexes.Where(v => !builtInIndexes.Contains(v)).ToArray();
            // deletedIndexes holds the referenced indexes, which are not passed to the base
            // deletion.
            var deletedIndexes = indexes.Where(v => builtInIndexes.Contains(v)).ToArray();

            NotifyDialog notifyDialog = null;

            if (deletedIndexes.Length > 0)
            {
                var message = new List<String>();
                message.Add(AdminModelStrings.FollowingBuiltInPartsNotDeleted);
                foreach (var index in deletedIndexes)
                {
                    message.Add((Items[index] as FlexBuiltInPartsViewModel).Name);
                }
                // The dialog is built before the base deletion because the names are read by index
                // from Items, and those positions can shift once items are removed. It is shown
                // afterwards.
                notifyDialog = new NotifyDialog(Strings.Message, message.ToArray(), NotifyButtonSet.Ok);
            }

            base.DeleteElements(notDeletedIndexes);

            if (notifyDialog != null)
            {
                notifyDialog.ShowDialog();
            }
        }

        /// <summary>Liefert die indexe von Bounit-in Bauteilen/von nicht Built-in Bauteilen
        /// </summary>
        /// <param name="builtIn">Built-In Bauteile Indizes/ nicht Built-in Bauteile</param>
        private int[] GetIndexes(bool builtIn)
        {
            CheckBuiltInPartsInProject();

            var indexes = new List<int>();
            int index = 0;
            foreach (FlexBuiltInPartsViewModel item in Items)
            {
                // A negative result is treated as "not referenced in the project".
                var builtInIndex = EnumerableHelpers.IndexOf(_builtInPartsInProject,
                                                             v =>
                                                             string.Equals(v, item.Name + ".smd") ||
                                                             string.Equals(v, item.Name + ".psmd") ||
                                                             string.Equals(v, item.Name + ".fsmd"));
                if (builtInIndex >= 0 && builtIn)
                {
                    indexes.Add(index);
                }
                else if (builtInIndex < 0 && !builtIn)
                {
                    indexes.Add(index);
                }

                index++;
            }

            return indexes.ToArray();
        }

        /// <summary>
        /// Passes the current item's data source, as a local copy, to the service, together with
        /// the given window handle.
        /// </summary>
        public void FillAdminEntry3dView(IntPtr ptr)
        {
            AdminEntry tmpAdminEntry = (Items[_currentIndex] as FlexBuiltInPartsViewModel).DataSource;
            Services.Strakon.FillAdminEntry3dView(ptr, (int)AdministrationType, Workspace, ref tmpAdminEntry);
        }

        /// <summary>
        /// Opens the service editor for the entry at itemIndex, which is a position in Items.
        /// </summary>
        public void PerformActionP(int itemIndex)
        {
            AdminEntry tmpAdminEntry = (Items[itemIndex] as FlexBuiltInPartsViewModel).DataSource;
            Services.Strakon.EditAdminEntry((int)AdministrationType, Workspace, ref tmpAdminEntry);
        }

        /// <summary>
        /// Only a non-PerformAction key with extension 0 goes to the base. A PerformAction key is
        /// handled here even with extension 0. Undefined extension values map to NotDefined and do
        /// nothing.
        /// </summary>
        public override void HandlePerformAction(object sender, AdminControlActionEventArgs e)
        {
            if (e.ActionKey != AdminControlActionKeys.PerformAction && e.KeyExtension == 0)
            {
                base.HandlePerformAction(sender, e);
                return;
            }

            var extension = FlexBuiltInPartsAdminControl.ControlActionKeyExtensions.NotDefined;

            if (Enum.IsDefined(typeof(FlexBuiltInPartsAdminControl.ControlActionKeyExtensions), e.KeyExtension))
            {
                extension = (FlexBuiltInPartsAdminControl.ControlActionKeyExtensions)e.KeyExtension;
            }


            switch (extension)
            {
                case FlexBuiltInPartsAdminControl.ControlActionKeyExtensions.NotDefined:
                    break;
                case FlexBuiltInPartsAdminControl.ControlActionKeyExtensions.ModifyPart:
                    ModifyPart();
                    break;
                case FlexBuiltInPartsAdminControl.ControlActionKeyExtensions.ModifyData:
                    // ModifyData expects the selected indexes as an int[] in Tag. Any other value
                    // arrives as null and is ignored.
                    ModifyData(e.Tag as int[]);
                    break;
                case FlexBuiltInPartsAdminControl.ControlActionKeyExtensions.ModifyView:
                    // ModifyView expects Tag to be a Tuple of the editor handle and the selected
                    // indexes.
                    ModifyView((e.Tag as Tuple<IntPtr, int[]>).Item1, (e.Tag as Tuple<IntPtr, int[]>).Item2);
                    break;
                case FlexBuiltInPartsAdminControl.ControlActionKeyExtensions.LoadFromWeb:
                    LoadFromWeb();
                    break;
                case FlexBuiltInPartsAdminControl.ControlActionKeyExtensions.SelectNotBuiltIn:
                    // This branch answers through the event arguments: the caller reads the
                    // non-referenced indexes back from e.Tag.
                    e.Tag = GetIndexes(false);
                    break;
            }
        }

        /// <summary>
        /// Edits the current item. The path is Workspace\Name plus the extension for its type.
        /// Standard parts open the part editor and profiles the profile editor. Face parts only get
        /// a path, and Unknown keeps an empty path. The item is then reloaded from that path and
        /// the preview refreshed.
        /// </summary>
        private void ModifyPart()
        {

            string tmpName = (Items[_currentIndex] as FlexBuiltInPartsViewModel).Name;
            string tmpFileNameFull = string.Empty;

            if ((Items[_currentIndex] as FlexBuiltInPartsViewModel).InternalBuiltInPartType == BuiltInPartTypes.Standard)
            {
                tmpFileNameFull = String.Format("{0}\\{1}{2}", Workspace, tmpName, ".smd");
                Services.Strakon.ShowCubeEditPart(tmpFileNameFull);
            }
            else if ((Items[_currentIndex] as FlexBuiltInPartsViewModel).InternalBuiltInPartType == BuiltInPartTypes.Profile)
            {
                tmpFileNameFull = String.Format("{0}\\{1}{2}", Workspace, tmpName, ".psmd");
                Services.Strakon.ShowCubeEditProfile(tmpFileNameFull, 25);
            }
            else if ((Items[_currentIndex] as FlexBuiltInPartsViewModel).InternalBuiltInPartType == BuiltInPartTypes.Face)
            {
                tmpFileNameFull = String.Format("{0}\\{1}{2}", Workspace, tmpName, ".fsmd");
            }

            UpdateItemDataSource(tmpFileNameFull, _currentIndex);
            OnUpdatePreview();
        }

        /// <summary>
        /// Builds one path per selected index and opens the data dialog for all of them at once.
        /// Afterwards each item is reloaded from its file, in the same order. For example, Name
        /// "Bolt" with type Profile gives Workspace\Bolt.psmd.
        /// </summary>
        private void ModifyData(int[] indexes)
        {
            if (indexes == null || indexes.Length == 0)
            {
                return;
            }

            var tmpFileNamesFull = new string[indexes.Length];
            for (int i = 0; i < indexes.Length; i++)
            {

                string tmpName = (Items[indexes[i]] as FlexBuiltInPartsViewModel).Name;
                // Standard and Unknown types both keep the .smd default.
                string tmpExt = ".smd";

                if ((Items[indexes[i]] as FlexBuiltInPartsViewModel).InternalBuiltInPartType == BuiltInPartTypes.Profile)
                {
                    tmpExt = ".psmd";
                }
                else if ((Items[indexes[i]] as FlexBuiltInPartsViewModel).InternalBuiltInPartType == BuiltInPartTypes.Face)
                {
                    tmpExt = ".fsmd";
                }

                tmpFileNamesFull[i] = Workspace + "\\" + tmpName + tmpExt;
            }

            var catalog = string.Empty;
            // A catalog synonym is passed only for external sources with reference. Otherwise the
            // catalog argument stays empty.
            if (SourceType == SourceTypes.ExternalWithReference)
            {
                catalog = Services.Strakon.GetSystemSynonym("element3d_bip");
            }



            Services.Strakon.ShowFlexPartsDataDialog(3, tmpFileNamesFull, catalog);

            //update of part data
            for (int i = 0; i < indexes.Length; i++)
            {
                UpdateItemDataSource(tmpFileNamesFull[i], indexes[i]);
            }
            OnUpdatePreview();
        }

        /// <summary>
        /// Uses the same path rule as ModifyData, but nothing is reloaded after the view settings
        /// dialog closes.
        /// </summary>
        private void ModifyView(IntPtr editorPointer, int[] indexes)
        {
            var tmpFiles = new List<string>();

            foreach (int i in indexes)
            {
                string tmpName = (Items[i] as FlexBuiltInPartsViewModel).Name;
                string tmpExt = ".smd";
                if ((Items[i] as FlexBuiltInPartsViewModel).InternalBuiltInPartType == BuiltInPartTypes.Profile)
                {
                    tmpExt = ".psmd";
                }
                else if ((Items[i] as FlexBuiltInPartsViewModel).InternalBuiltInPartType == BuiltInPartTypes.Face)
                {
                    tmpExt = ".fsmd";
                }

                string tmpFileNameFull = Workspace + "\\" + tmpName + tmpExt;
                tmpFiles.Add(tmpFileNameFull);
            }

            Services.Strakon.ShowPartsViewSettingsModelDialog(editorPointer, tmpFiles.ToArray());

        }

        /// <summary>
        /// Setting DownloadFolder before the request makes the final download land in the current
        /// workspace.
        /// </summary>
        private void LoadFromWeb()
        {
            _webCtrl.DownloadFolder = Workspace;
            System.Threading.Tasks.Task.Run(() => _webCtrl.ExecuteManufacturerRequest());
        }

        /// <summary>
        /// Also starts the web chain, but for a given workspace, and may show an info message
        /// first. That message's switch comes from an XML file in the user's application data
        /// folder. When the file is missing, defaults are used.
        /// </summary>
        public void BuiltInPartsLoadFromWeb(string workspace)
        {
            var currentSettings = new Settings();
            //Settings messages settings
            var settingsFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\FENSAREX_Systeme_GmbH\\Strakon\\Settings\\FlexBuiltInPartsAdminDialog.xml";
            if (File.Exists(settingsFile))
            {
                currentSettings = Settings.Read(settingsFile);
            }

            // The stored key means "show". It defaults to true, so a missing key shows the
            // message.
            var dontShowInfoMessageBeforeLoadFromWeb = !currentSettings.GetBool("ShowInfoMessageBeforeLoadFromWeb", true);

            if (!dontShowInfoMessageBeforeLoadFromWeb)
            {
                string[] msg = new string[1] { AdminModelStrings.DownloadOf3DBuiltInParts };
                // The value passed by ref is what gets stored back, inverted, under the same key.
                NotifyDialog.ShowMessage(Strings.Message, msg, NotifyButtonSet.Ok, "FlexBuiltInPartsAdminModelBeforeLoadFromWebMessage", true, Strings.DontShowMessageAnymore, ref dontShowInfoMessageBeforeLoadFromWeb);
                currentSettings.SetBool("ShowInfoMessageBeforeLoadFromWeb", !dontShowInfoMessageBeforeLoadFromWeb);
                // The choice is written only to an existing file. Without the file it is not kept
                // for the next call.
                if (File.Exists(settingsFile))
                {
                    currentSettings.Write(settingsFile);
                }
            }

            _webCtrl.DownloadFolder = workspace;
            System.Threading.Tasks.Task.Run(() => _webCtrl.ExecuteManufacturerRequest());
        }

        /// <summary>
        /// View model for one built-in part entry, mapping an AdminEntry to name, description,
        /// date, catalogs and part type.
        /// </summary>
        public class FlexBuiltInPartsViewModel : StandardAdminModel.StandardElementViewModel
        {
            /// <summary>
            /// Falls back to NotDefined while the item is not attached to an admin model.
            /// </summary>
            public override AdministrationTypes AdminType
            {
                get
                {
                    if (AdminModel == null)
                    {
                        return AdministrationTypes.NotDefined;
                    }
                    return AdminModel.AdministrationType;
                }
            }

            internal BuiltInPartTypes InternalBuiltInPartType { get; set; }

            /// <summary>
            /// Display text for the part type. Unknown and any undefined value show as empty.
            /// </summary>
            public string BuiltInPartType
            {
                get
                {
                    switch (InternalBuiltInPartType)
                    {
                        case BuiltInPartTypes.Unknown:
                            return string.Empty;
                        case BuiltInPartTypes.Standard:
                            return Strings.Standard;
                        case BuiltInPartTypes.Profile:
                            return Strings.Profile;
                        case BuiltInPartTypes.Face:
                            return Strings.Face;
                        default:
                            return string.Empty;
                    }
                }
            }

            /// <summary>
            /// Copies the data source into the view with notifications suppressed, then restores
            /// the previous setting.
            /// </summary>
            public override void FromModelToView()
            {
                var allowRaisePropertyChanged = AllowRaisePropertyChanged;
                AllowRaisePropertyChanged = false;

                Name = DataSource.Name;
                Description = DataSource.Description;
                // Keeps only the text before the first space, so a value "day time" becomes "day".
                Date = DataSource.Date.Split(" ".ToCharArray())[0];

                Catalogs = string.Empty;
                // Each group adds a leading comma. For example, X and Y give ",X,Y", and the
                // Remove below trims it to "X,Y". No groups leaves an empty string.
                foreach (StringStruct group in DataSource.Groups)
                {
                    Catalogs = Catalogs + "," + group.Text;
                }
                if (Catalogs.Length > 0)
                {
                    Catalogs = Catalogs.Remove(0, 1);
                }

                // The type is probed only while Unknown, checking .smd, then .psmd, then .fsmd;
                // the first existing file wins. If none exists, the type stays Unknown and is
                // probed again on the next call.
                if (InternalBuiltInPartType == BuiltInPartTypes.Unknown)
                {
                    if (File.Exists(Workspace + "\\" + Name + ".smd"))
                    {
                        InternalBuiltInPartType = BuiltInPartTypes.Standard;
                    }
                    else if (File.Exists(Workspace + "\\" + Name + ".psmd"))
                    {
                        InternalBuiltInPartType = BuiltInPartTypes.Profile;
                    }
                    else if (File.Exists(Workspace + "\\" + Name + ".fsmd"))
                    {
                        InternalBuiltInPartType = BuiltInPartTypes.Face;
                    }
                }

                AllowRaisePropertyChanged = allowRaisePropertyChanged;
            }

            /// <summary>
            /// Writes the view back into the data source. The date is stored in its shortened form.
            /// </summary>
            public override void FromViewToModel()
            {
                DataSource.Name = Name;
                DataSource.Description = Description;
                DataSource.Date = Date;

                // Split on commas is the reverse of the join in FromModelToView. "X,Y" gives two
                // groups, while an empty Catalogs gives one group with empty text.
                var catalogNames = Catalogs.Split(",".ToCharArray());
                var groups = new List<StringStruct>();
                foreach (var catalogName in catalogNames)
                {
                    groups.Add(new StringStruct { Text = catalogName });
                }
                DataSource.Groups = groups;
            }

            public FlexBuiltInPartsViewModel()
            {
            }
        }

        /// <summary>
        /// Unknown is 0, so a new view model starts as Unknown until FromModelToView detects a
        /// file.
        /// </summary>
        internal enum BuiltInPartTypes
        {
            Unknown = 0,
            Standard = 1,
            Profile = 2,
            Face = 3,
        }
	}



    /// <summary>
    /// Settings for this admin dialog: the 3D preview settings plus two message switches.
    /// </summary>
    public class FlexBuiltInPartsAdminModelSettings : StrakonDialogs.Admin.AdminModelSettingsWith3dPreview
    {
        public DialogsBase.PropertiesDialog.BoolField ShowInfoMessageAfterLoad;

        public DialogsBase.PropertiesDialog.BoolField ShowInfoMessageBeforeLoadFromWeb;

        public FlexBuiltInPartsAdminModelSettings(string id, string dialogTitle)
            : base(id, dialogTitle)
        {
        }

        /// <summary>
        /// The base fields are registered first, then the two switches. Each switch uses the same
        /// string as label and description.
        /// </summary>
        protected override void InitializeFields(StrakonDialogs.PropertiesDialog.StrakonPropertiesModelBuilder builder)
        {
            base.InitializeFields(builder);
            builder.BoolField(out ShowInfoMessageAfterLoad, AdminModelStrings.ShowInfoMessageAfterLoad,
                              AdminModelStrings.ShowInfoMessageAfterLoad);
           builder.BoolField(out ShowInfoMessageBeforeLoadFromWeb, AdminModelStrings.ShowInfoMessageBeforeLoadFromWeb,
                              AdminModelStrings.ShowInfoMessageBeforeLoadFromWeb);
        }

    }
}
