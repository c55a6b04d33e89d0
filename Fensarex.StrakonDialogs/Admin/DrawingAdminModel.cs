/*
 * Backs the drawing administration dialog. It loads the drawing list for a workspace, wraps each
 * drawing in a DrawingViewModel row inside a sortable binding list, and carries out the actions
 * the dialog reports. The expected order is the constructor, then InitAdminModel (which creates
 * the dialog, loads the list, builds the rows and binds the dialog), then ShowDialog. After that,
 * HandlePerformAction routes each action key to a private handler. Marks are kept twice, as the
 * row's Marked and the drawing's Marked. Handlers copy row marks into the drawings before passing
 * the list to Strakon2, then rebuild the rows from what comes back. Static members turn a drawing
 * list into grid data for an Excel export.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;

using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;


using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;

namespace Fensarex.StrakonDialogs.Admin
{
	public partial class DrawingAdminModel : IAdminModel, INotifyPropertyChanged
	{
		private AdminDialog _adminDialog;
		private string _workspace;
		/// <summary>
		/// Position of the current row in Items. It is set by row changes, by SortEnd and by
		/// GraphicSelection, and FillDrawing3dView reads it.
		/// </summary>
		private int _currentIndex;

		private DrawingList _drawings;
		private DrawingAdminConfig _config;

		public double CurrentVersionNr { get; private set; }
		public bool SortingIsRun { get; private set; }

		/// <summary>
		/// Copies the marked positions into an array, so later changes to the source list do not
		/// change the event data.
		/// </summary>
		public class MarkedChangedEventArgs : EventArgs
		{
			public MarkedChangedEventArgs(IList<int> markedIndexes)
			{
				MarkedIndexes = markedIndexes.ToArray();
			}

			public int[] MarkedIndexes { get; protected set; }
		}

		/// <summary>
		/// Record numbers of the rows that were marked when a sort began. These are record numbers,
		/// not positions, because positions change during the sort.
		/// </summary>
		private List<int> _markedRecordsBeforeSortBegin;


		/// <summary>
		/// Runs before the binding list sorts. It clears the previous snapshot and keeps the Record
		/// of every marked row, so the marks can be given back by identity once the rows have
		/// moved.
		/// </summary>
		private void Items_SortBegin(object sender, EventArgs e)
		{
			SortingIsRun = true;

			_markedRecordsBeforeSortBegin.Clear();

			foreach (DrawingViewModel ov in Items)
			{
				if (ov.Marked)
				{
					_markedRecordsBeforeSortBegin.Add(ov.Record);
				}
			}		
		}

		/// <summary>
		/// Runs after the sort. It re-marks rows by Record, pushes each mark into its drawing, and
		/// moves the current row to the first marked position. Example: if records 7 and 3 were
		/// marked and now sit at positions 4 and 1, positions [1, 4] are collected and
		/// _currentIndex becomes 1. With no marks, _currentIndex stays unchanged.
		/// </summary>
		private void Items_SortEnd(object sender, EventArgs e)
		{            
			List<int> markedIndex = new List<int>();

			int j = 0;
			foreach (DrawingViewModel ov in Items)
			{
				ov.Marked = _markedRecordsBeforeSortBegin.Contains(ov.Record);
				ov.MarkedFromViewToModel();
				if (ov.Marked)
				{
					markedIndex.Add(j);
				}
				j++;
			}
			if (markedIndex.Count > 0)
			{
				_currentIndex = markedIndex[0];
			}

			SortingIsRun = false;
		}

		/// <summary>
		/// Sorts rows by the Date property and then by the Time property. Both are strings parsed
		/// with the given culture. The constructor registers it for the "Date" column only.
		/// </summary>
		public class StringDateTimeComparer : MultipropComparer
		{
			private const int ASCENDING = 1;
			private const int DESCENDING = -1;

			int _sortDirectionKey;
			Comparer<DateTime> _comparer;
			CultureInfo _cultureInfo;

			PropertyDescriptor _pdDate;
			PropertyDescriptor _pdTime;

			public StringDateTimeComparer(CultureInfo cultureInfo)
				: base(new PropertyDescriptor[]
					{
						TypeDescriptor.GetProperties(typeof(DrawingViewModel)).Find("Date", false),
						TypeDescriptor.GetProperties(typeof(DrawingViewModel)).Find("Time", false)
					}
				)
			{
				this._pdDate = this._properties[0];
				this._pdTime = this._properties[1];
				this._cultureInfo = cultureInfo;
				this._sortDirectionKey = ASCENDING;

				// DateTime comparison gives -1, 0 or 1. Compare relies on this when it tests
				// timeCompareResult against exactly 1 and -1.
				this._comparer = Comparer<DateTime>.Default;
			}

			// Stores the sort direction that was last applied
			public override ListSortDirection SortDirection
			{
				get
				{
					if(this._sortDirectionKey != ASCENDING)
						return ListSortDirection.Descending;
					else
						return ListSortDirection.Ascending;
				}
				set
				{
					if(value == ListSortDirection.Ascending)
						this._sortDirectionKey = ASCENDING;
					else
						this._sortDirectionKey = DESCENDING;
				}
			}

			public override int Compare(object x, object y)
			{
				object xDate = this._pdDate.GetValue(x);
				object xTime = this._pdTime.GetValue(x);
				object yDate = this._pdDate.GetValue(y);
				object yTime = this._pdTime.GetValue(y);

				// A string that TryParse cannot read leaves the out value at DateTime.MinValue.
				// Such a row therefore sorts as the earliest when ascending and as the latest when
				// descending.
				DateTime xDateParsed;
				DateTime.TryParse(xDate as string, this._cultureInfo.DateTimeFormat, DateTimeStyles.None, out xDateParsed);
				DateTime xTimeParsed;
				DateTime.TryParse(xTime as string, this._cultureInfo.DateTimeFormat, DateTimeStyles.None, out xTimeParsed);
				DateTime yDateParsed;
				DateTime.TryParse(yDate as string, this._cultureInfo.DateTimeFormat, DateTimeStyles.None, out yDateParsed);
				DateTime yTimeParsed;
				DateTime.TryParse(yTime as string, this._cultureInfo.DateTimeFormat, DateTimeStyles.None, out yTimeParsed);

				// Multiplying by the direction key (1 or -1) reverses both results for a
				// descending sort, so the caller does not need to invert anything.
				int dateCompareResult = this._sortDirectionKey * this._comparer.Compare(xDateParsed, yDateParsed);
				int timeCompareResult = this._sortDirectionKey * this._comparer.Compare(xTimeParsed, yTimeParsed);

				// The time decides only when the dates are equal. Example: for the same date with
				// times 10:00 against 09:00, ascending gives 1 and descending gives -1. Otherwise
				// the date result is returned and the time is ignored.
				if (dateCompareResult == 0 && timeCompareResult == 0)
					return 0;

				if (dateCompareResult == 0 && timeCompareResult == 1)
					return 1;

				if (dateCompareResult == 0 && timeCompareResult == -1)
					return -1;

				return dateCompareResult;
			}
		}

		
		#region IAdminModel_Memebers
		public AdministrationTypes AdministrationType
		{
			get { return AdministrationTypes.Drawing; } 
		}

		public string Workspace
		{
			get { return _workspace; }
			// Raises PropertyChanged only while AllowRaisePropertyChanged is true. InitAdminModel
			// writes the field directly and raises nothing.
			set { _workspace = value; OnPropertyChanged("Workspace"); }
		}

		public IBindingList Items { get; protected set; }

		public int CurrentIndex
		{
			get { return _currentIndex; }
			set { _currentIndex = value; OnPropertyChanged("CurrentIndex"); }
		}

		public bool ReadOnly { get; set; }
		public object Tag { get; set; }

		public bool AllowRaisePropertyChanged { get; set;  }

		/// <summary>
		/// Returns false until InitAdminModel has supplied a config.
		/// </summary>
		public bool SingleSelect
		{
			get 
			{
				if (_config == null)
				{
					return false;
				}
				return _config.SingleSelect;
			}
		}

		public bool PathChangeAllowed
		{
			get 
			{
				if (_config == null)
				{
					return false;
				}
				return _config.PathChangeAllowed;
			}
		}
		#endregion

		/// <summary>
		/// Sends nothing when AllowRaisePropertyChanged is false, even if handlers are attached.
		/// </summary>
		public void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null && AllowRaisePropertyChanged)
			{
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        public event EventHandler ResetFilter;
        public event EventHandler UpdatePreview;
        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<MarkedChangedEventArgs> MarkedChanged;

        public DisplayGroupsViewModel DisplayGroups { get; protected set; }

        protected void OnResetFilter()
        {
            if (ResetFilter != null)
            {
                ResetFilter(this, EventArgs.Empty);
            }
        }

        protected void OnUpdatePreview()
        {
            if (UpdatePreview != null)
            {
                UpdatePreview(this, EventArgs.Empty);
            }
        }


        /// <summary>
        /// Copies each drawing's mark onto its row, collects the positions of the marked rows in
        /// list order, and passes them to MarkedChanged listeners. Handlers call this after
        /// rebuilding the rows, so the dialog's selection follows the model.
        /// </summary>
        public void OnMarkedChanged()
        {
            List<int> markedIndexes= new List<int>();

            int i = 0;
            foreach (DrawingViewModel ov in Items)
            {
                ov.MarkedFromModelToView();
                if (ov.Marked)
                {
                    markedIndexes.Add(i);
                }
                i++;
            }

            if (MarkedChanged != null)
            {
                MarkedChanged(this, new MarkedChangedEventArgs(markedIndexes));
            }
        }

        public DialogResult ShowDialog()
        {
        	return _adminDialog.ShowDialog();
        }

		/// <summary>
		/// Offers no option list for any property.
		/// </summary>
		public string[] GetOptionsForProperty(string propertyName)
        {
        	return null;
        }


		/// <summary>
		/// Has to run before ShowDialog, because it creates the dialog that ShowDialog uses. It
		/// sets config.Result to 1, which DrawingPreview later sets to 0 when Escape was pressed.
		/// The workspace comes from Strakon's admin drawing directory. The list must be filled
		/// before the rows are built, and the rows must exist before the dialog is bound.
		/// </summary>
		public void InitAdminModel( DrawingAdminConfig config)
		{
			_config = config;
			_config.Result = 1;

			_adminDialog = new AdminDialog( AdministrationTypes.Drawing ); 
			string adminDrawingDir = string.Empty;
			Fensarex.StrakonInterfaces.Services.Strakon.GetAdminDrawingDir(ref adminDrawingDir);
			_workspace = adminDrawingDir;

			UpdateDrawingList();

			FillViewModelItems();
			_adminDialog.SetDataSource(this);
		}


		/// <summary>
		/// Date columns sort by date and time, and marks survive a sort (SortBegin/SortEnd).
		/// </summary>
		public DrawingAdminModel(double currentVersionNr)
		{
			CurrentVersionNr = currentVersionNr;
			// The snapshot list is created once here. SortBegin clears and reuses it.
			_markedRecordsBeforeSortBegin = new List<int>();
			_drawings = new DrawingList();
			DisplayGroups = new DisplayGroupsViewModel();

			var items = new SortableBindingList<DrawingViewModel>();
			items.SpecialComparers.Add("Date", new StringDateTimeComparer(CultureInfo.CurrentCulture));
			items.SortBegin += Items_SortBegin;
			items.SortEnd += Items_SortEnd;
			Items = items;
			AllowRaisePropertyChanged = true;
		}

		/// <summary>
		/// Rebuilds the rows from the drawings, keeping a column sort.
		/// </summary>
		private void FillViewModelItems()
		{
			// The sort state is read before Clear, and the same property and direction are applied
			// again after the rows are added.
			bool prevIsSorted = Items.IsSorted;
			PropertyDescriptor prevSortProperty = Items.SortProperty;
			ListSortDirection prevSortDirection = Items.SortDirection;

			Items.Clear();
			foreach (Drawing drawing in _drawings.Drawings)
			{
				// Each row gets its drawing and a back reference to this model. The drawing's
				// values and its mark are copied into the row before it is added.
				var viewModel = new DrawingViewModel();
				viewModel.DataSource = drawing;
				viewModel.AdminModel = this;
				viewModel.FromModelToView();
				viewModel.MarkedFromModelToView();
				Items.Add(viewModel);
			}

			if (prevIsSorted)
				Items.ApplySort(prevSortProperty, prevSortDirection);
		}

		private void UpdateDrawingList()
		{
			Fensarex.StrakonInterfaces.Services.Strakon.FillDrawingList(_workspace, ref _drawings );
		}

		private void UpdateSettings()
		{
			_adminDialog.AdminModelSettings.ShowDialog();
		}

		// Message in AdminDialog method
		public void HandlePerformAction(object sender, AdminControlActionEventArgs e)
		{
			switch(e.ActionKey)
			{
				case AdminControlActionKeys.Delete:
					DeleteElements();
					break;
				case AdminControlActionKeys.Settings:
					UpdateSettings();
					break;
				case AdminControlActionKeys.CurrentItemChanged:
					CurrentItemChanged(e as CurrentItemChangedEventArgs);
					break;
				case AdminControlActionKeys.SaveSession:
					SaveSession((sender as Control).FindForm());
					break;
				case AdminControlActionKeys.ReadSession:
					ReadSession((sender as Control).FindForm());
					break;
				case AdminControlActionKeys.TransferAutomatic:
					TransferAutomatic((sender as Control).FindForm());
					break;
				case AdminControlActionKeys.TransferManual:
					TransferManual((sender as Control).FindForm());
					break;
				case AdminControlActionKeys.ModifyDrawingData:
					ModifyDrawingData((sender as Control).FindForm());
					break;
				case AdminControlActionKeys.Unlock:
					Unlock((sender as Control).FindForm());
					break;
				case AdminControlActionKeys.DrawingPreview:
					DrawingPreview((sender as Control).FindForm());
					break;
				case AdminControlActionKeys.GraphicSelection:
					GraphicSelection();
					break;
				case AdminControlActionKeys.UpdateCash:
					UpdateCash();
					break;
				case AdminControlActionKeys.Copy:
					CopyElements((sender as Control).FindForm());
					break;
				case AdminControlActionKeys.SelectionChanged:
					SelectionChanged(((SelectionChangedEventArgs)e).SelectedRowIndexes);
					break;
				case AdminControlActionKeys.ChangeWorkingDirectory:
					ChangeWorkingDirectory((sender as Control).FindForm());
					break;  
			}
		}



		/// <summary>
		/// Skips the event when NewIndex equals the row count. Otherwise it builds the preview key
		/// as workspace plus a backslash plus the row's Name, returns it through the event
		/// arguments, and stores the new index.
		/// </summary>
		protected virtual void CurrentItemChanged(CurrentItemChangedEventArgs e)
		{
			if (Items.Count == e.NewIndex) return;
			
			string imageKey = _workspace + "\\" + (Items[e.NewIndex] as DrawingViewModel).Name;
			e.PreviewImageKey = imageKey;

			_currentIndex = e.NewIndex;
		}

        /// <summary>
        /// Builds the same key format as CurrentItemChanged. It returns null when Items is null or
        /// the index is not below the row count.
        /// </summary>
        public string GetImageKey(int index)
        {
            if (Items != null && Items.Count > index)
            {
                return _workspace + "\\" + (Items[index] as DrawingViewModel).Name;
            }
            return null;
        }

		/// <summary>
		/// The RequestBeforeDeleting setting decides whether each marked drawing is confirmed
		/// before the list goes to Strakon2.DoWieLoesc.
		/// </summary>
		protected void DeleteElements()
		{
            if (_adminDialog.AdminModelSettings.RequestBeforeDeleting.Value == true)
			{
				DeleteElementWithRequest();
			}
			else
			{
				DeleteElementWithoutRequest();
			}
			return;

		}

		private void DeleteElementWithoutRequest()
		{
			// Copies every row's mark into its drawing, so the call below sees the dialog's
			// current selection.
			foreach (DrawingViewModel ov in Items)
			{
				ov.MarkedFromViewToModel();
			}
			Strakon2.DoWieLoesc(ref _workspace, ref _drawings);
			// Update Items
			FillViewModelItems();
		}

		/// <summary>
		/// Asks about each marked row in list order. Because result starts as yes, the first marked
		/// drawing is always asked about.
		/// </summary>
		private void DeleteElementWithRequest()
		{
			string[] message = { string.Empty, string.Empty, string.Empty };
			string[] buttons = { Strings.No + " " + Strings.All, Strings.Yes + " " + Strings.All, Strings.No, Strings.Yes };
			bool allSelected = false;
			// The dialog answers with the 1-based position of the button in buttons.
			const int noAll = 1, yesAll = 2, no = 3, yes = 4;

			int result = yes;

			foreach (DrawingViewModel ov in Items)
			{
				ov.MarkedFromViewToModel();
				if (!ov.Marked) continue;
				var od = ov.DataSource;

			    // Only a previous answer of No or Yes opens the next question. After "Yes All" or
			    // "No All", the second switch applies that same answer to every remaining marked
			    // drawing without asking again.
			    switch (result)
			    {
                    case no:
			        case yes:
			            {
			                message[0] = AdminModelStrings.NamedRequestForDeletingOfDrawing1;
			                message[1] = ov.Name;
			                message[2] = AdminModelStrings.NamedRequestForDeletingOfDrawing2;

			                result =
			                    new NotifyDialog(AdminModelStrings.Message, message, buttons, 3, 0, 0,
			                                     false, "", false).ShowNotifyDialogMyButtons(ref allSelected);

			                break;
			            }

			    }
                switch (result)
                {
                    case yesAll:
                    case yes:
                        {
                            od.Marked = true;
                            break;
                        }
                    case noAll:
                    case no:
                        {
                            od.Marked = false;
                            break;
                        }
                    // Escape leaves the method before DoWieLoesc and before the rows are rebuilt.
                    // Drawings already answered keep the marks set so far. Any other result value
                    // stops further questions and leaves the remaining marks as the rows set them.
                    case (int)NotifyDialogResult.Escape:
                        {
                            return;
                        }
                }

			}
			Strakon2.DoWieLoesc(ref _workspace, ref _drawings);	
			// Update Items
			FillViewModelItems();
		}

		/// <summary>
		/// Unmarks every drawing first and then copies the row marks. Drawings without a row
		/// therefore go out unmarked, and the marks sent with the session match the dialog.
		/// </summary>
		private void SaveSession(Form parentForm)
		{
			foreach (Drawing od in _drawings.Drawings)
			{
				od.Marked = false;
			}

			foreach (DrawingViewModel ov in Items)
			{
				ov.MarkedFromViewToModel();
			}

			using (new SwitchToOldStrakonDialog())
			{
				Strakon2.DoWriteSession(_workspace, ref _drawings);
			}

			FillViewModelItems();

			OnMarkedChanged();
		}


		/// <summary>
		/// Rebuilds the rows from the list that DoReadSession returns, then shows the drawings'
		/// marks in the dialog.
		/// </summary>
		private void ReadSession(Form parentForm)
		{
			using (new SwitchToOldStrakonDialog())
			{
				Strakon2.DoReadSession(_workspace, ref _drawings);
			}

			FillViewModelItems();

			foreach (DrawingViewModel ov in Items)
			{
				ov.MarkedFromModelToView();
			}
			OnMarkedChanged();
		}

		/// <summary>
		/// Unlike TransferManual, this reloads the list from Strakon for the workspace after the
		/// call, instead of using only the list passed back by reference.
		/// </summary>
		private void TransferAutomatic(Form parentForm)
		{
			using (new SwitchToOldStrakonDialog())
			{
				Strakon2.DoPlanUebe(_workspace, ref _drawings);
			}

			UpdateDrawingList();
			FillViewModelItems();
			OnMarkedChanged();
		}

		/// <summary>
		/// Builds the rows from the list that DoPlanUebeManuell returns through the reference.
		/// </summary>
		private void TransferManual(Form parentForm)
		{
			using (new SwitchToOldStrakonDialog())
			{
				Strakon2.DoPlanUebeManuell(_workspace, ref _drawings);
			}
			FillViewModelItems();
            OnMarkedChanged();
		}

		private void ModifyDrawingData(Form parentForm)
		{
			foreach (DrawingViewModel ov in Items)
			{
				ov.MarkedFromViewToModel();
			}

			using (new SwitchToOldStrakonDialog())
			{
				Strakon2.ModifyDrawingData(_workspace, ref _drawings);
			}

			FillViewModelItems();
			OnMarkedChanged();
		}

		private void Unlock(Form parentForm)
		{
			foreach (DrawingViewModel ov in Items)
			{
				ov.MarkedFromViewToModel();
			}

			using(new SwitchToOldStrakonDialog())
			{
				Strakon2.DoPlanEnts(_workspace, ref _drawings);				
			}
			FillViewModelItems();
			OnMarkedChanged();
		}

		/// <summary>
		/// Loads the drawing list from Strakon again and rebuilds the rows. No marks are pushed or
		/// reported.
		/// </summary>
		private void UpdateCash()
		{
			UpdateDrawingList();
			FillViewModelItems();
		}

		/// <summary>
		/// Sends the row marks with the list, then reloads the list from Strakon. This makes new
		/// drawings appear as rows. No MarkedChanged event follows.
		/// </summary>
		private void CopyElements(Form parentForm)
		{
			foreach (DrawingViewModel ov in Items)
			{
				ov.MarkedFromViewToModel();
			}

			using(new SwitchToOldStrakonDialog())
			{
				Strakon2.DoWieKopie(_workspace, ref _drawings);
			}
			
			UpdateDrawingList();
			FillViewModelItems();
		}

		/// <summary>
		/// Sets only the row marks: a row is marked exactly when its position is in indexes.
		/// Drawings pick up these marks only when a later action copies marks from view to model.
		/// </summary>
		private void SelectionChanged(int[] indexes)
		{
			int count = Items.Count;
			for (int j = 0; j < count; j++)
			{
				(Items[j] as DrawingViewModel).Marked = indexes.Contains(j);
			}
		}
        
		/// <summary>
		/// Starts the directory dialog with the currently marked drawings. When the dialog returns
		/// false, the list and workspace it passes back replace the current ones. Setting Workspace
		/// through its property raises PropertyChanged. On true, nothing changes.
		/// </summary>
		private void ChangeWorkingDirectory(Form parentForm)
		{
			string SWorkspace = _workspace;
			DrawingList Drawings = new DrawingList();
			Drawings.Drawings = new List<Drawing>();
			GetResult(ref Drawings);
			if (!DialogsShared.ShowChangeWorkingDirectoryDialog(ref Drawings, parentForm, ref SWorkspace))
			{
				_drawings = Drawings;
				FillViewModelItems();
				Workspace = SWorkspace;
                foreach (DrawingViewModel ov in Items)
				{
					ov.MarkedFromModelToView();
				}
                OnMarkedChanged();
			}
		}

		private void DrawingPreview(Form parentForm)
		{
			bool pressedEsc = false;
			// multiView is the inverse of the config's BatchSelect and is passed to DoGrVorsch by
			// reference.
			bool multiView = !(_config.BatchSelect);

            foreach (DrawingViewModel ov in Items)
			{
				ov.MarkedFromViewToModel();
			}

			using(new SwitchToOldStrakonDialog())
			{
				Strakon2.DoGrVorsch(_workspace, ref multiView, ref pressedEsc, ref _drawings);
			}

			// If Escape was pressed in the preview, config.Result becomes 0 and the parent form
			// closes with DialogResult.OK. The rows are still rebuilt afterwards.
			if (pressedEsc)
			{
				_config.Result = 0;
				parentForm.DialogResult = DialogResult.OK;
				parentForm.Close();
			}

			FillViewModelItems();
            OnMarkedChanged();
		}

		protected void GraphicSelection()
		{
			// All four arrays share the row order. recordNumbers holds row positions, not Record
			// values, so the result from the selection dialog can be used directly as row
			// positions.
			string [] absoluteFilenames = new string[Items.Count];
			string [] displayNames = new string[Items.Count];
			string [] fileNames = new string[Items.Count];
			int [] recordNumbers = new int[Items.Count];
			int[] result = null;

			int i = 0;
			foreach (DrawingViewModel ov in Items)
			{
				absoluteFilenames[i] = _workspace + "\\" + ov.Name;
				displayNames[i] = ov.Name;
				fileNames[i] = ov.Name;
				recordNumbers[i] = i;
				i++;
			}

			Color backColor = StrakonColor.ColorFromBgr(Fensarex.StrakonInterfaces.Services.Strakon.GetDrawingBackground());
			DrawingSelectDialog.ShowDrawingSelectDialog(160, 100, backColor, 1, false, absoluteFilenames, displayNames, fileNames, recordNumbers, ref result, 0);
			// An empty or null result changes nothing. Otherwise the first selected position
			// becomes current, every drawing is marked exactly when its position was selected, and
			// the rows are refreshed from the drawings.
			if (result != null && result.Length != 0)
			{
				// clear all selected entries
				_currentIndex = result[0];
				int count = Items.Count;
				for (int j = 0; j < count; j++)
				{
					(Items[j] as DrawingViewModel).DataSource.Marked = result.Contains(j);
					(Items[j] as DrawingViewModel).FromModelToView();
				}

                if (MarkedChanged != null)
                {
                    MarkedChanged(this, new MarkedChangedEventArgs(result));
                }

			}

		}

		// Message from DrawingViewModel
		public void HandleElementViewModelPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
            
        }

		/// <summary>
		/// Looks at the rows whose positions appear in indexes. It returns true on the first one
		/// whose row Locker is non-empty, and false for an empty indexes.
		/// </summary>
		public bool ContainLocked(int[] indexes)
		{
			for (int i = 0; i < Items.Count; i++)
			{
				if (!indexes.Contains(i))
				{
					continue;
				}
				if (!string.IsNullOrEmpty((Items[i] as DrawingViewModel).Locker))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns true when any listed drawing is locked, is not stored in one file, is in
		/// process, or has a Version other than CurrentVersionNr or CurrentVersionNr + 0.01. The
		/// doubles are compared exactly. The drawing's own Locker is checked, not the row's.
		/// </summary>
		public bool HasConditioned(int[] indexes)
		{
			for (int i = 0; i < Items.Count; i++)
			{
				if (!indexes.Contains(i))
				{
					continue;
				}
				var ov = Items[i] as DrawingViewModel;
				var od = ov.DataSource;
				if (!string.IsNullOrEmpty(od.Locker))
				{
					return true;
				}
				if (!od.InOneFile)
				{
					return true;
				}
				if (od.InProcess)
				{
					return true;
				}
				if ((CurrentVersionNr != od.Version) && (CurrentVersionNr + 0.01 != od.Version))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Fills result with the drawings of the marked rows in row order. Each included drawing
		/// has its mark copied from the row first. Drawings of unmarked rows keep whatever mark
		/// they had.
		/// </summary>
		internal void GetResult(ref DrawingList result)
		{
			List<Drawing> drawingResult = new List<Drawing>();
			foreach (DrawingViewModel ov in Items)
			{
				if (ov.Marked)
				{
					ov.MarkedFromViewToModel();
					drawingResult.Add(ov.DataSource);
				}
			}

			result.Drawings = drawingResult;
		}


		/// <summary>
		/// Returns false for an empty list. Otherwise it passes the handle, the workspace and the
		/// current row's drawing name to Strakon, with _currentIndex taken as a valid position.
		/// </summary>
		public bool FillDrawing3dView(IntPtr ptr)
		{
			if (Items.Count == 0)
			{
				return false;
			}

			Drawing currentDrawing = (Items[_currentIndex] as DrawingViewModel).DataSource;

			Fensarex.StrakonInterfaces.Services.Strakon.GetModelReferencesPath();
			return Fensarex.StrakonInterfaces.Services.Strakon.FillDrawing3dView(ptr, Workspace, currentDrawing.Name);
		}


		/// <summary>
		/// Works on a copy sorted by Record, so the caller's list keeps its order. It makes one row
		/// per drawing with ten text columns whose order matches headerNames. Column 9 holds "*"
		/// when a picture exists and an empty string otherwise.
		/// </summary>
		public static ExcelExporter.GridData DrawingListToGridData(DrawingList drawingList)
		{
			List<Drawing> result = new List<Drawing>(drawingList.Drawings);
			result.Sort(CompareDrawingsByRecord);

			// Name
			string tableName = AdminModelStrings.DrawingAdmin;

			string[] headerNames = new string[10];
			headerNames[0] = ExcelExporter.RemoveBadCharsFromHeader(AdminControlStrings.SequenceNumber);
			headerNames[1] = ExcelExporter.RemoveBadCharsFromHeader(AdminControlStrings.LockedBy);
			headerNames[2] = ExcelExporter.RemoveBadCharsFromHeader(Strings.Name);
			headerNames[3] = ExcelExporter.RemoveBadCharsFromHeader(AdminControlStrings.Index1);
			headerNames[4] = ExcelExporter.RemoveBadCharsFromHeader(AdminControlStrings.DrawingDescription);
			headerNames[5] = ExcelExporter.RemoveBadCharsFromHeader(Strings.Date);
			headerNames[6] = ExcelExporter.RemoveBadCharsFromHeader(Strings.Time);
			headerNames[7] = ExcelExporter.RemoveBadCharsFromHeader(AdminControlStrings.FileSize);
            headerNames[8] = ExcelExporter.RemoveBadCharsFromHeader(AdminControlStrings.PpcOutput);
            headerNames[9] = ExcelExporter.RemoveBadCharsFromHeader(AdminControlStrings.HasImage);
			string[,] gridData = new string[result.Count,10];
			for (int i = 0; i < result.Count; i++)
			{
				gridData[i, 0] = result[i].Record.ToString();
				gridData[i, 1] = result[i].Locker;
				gridData[i, 2] = result[i].Name;
				gridData[i, 3] = result[i].Index;
				gridData[i, 4] = result[i].Description;
				gridData[i, 5] = result[i].Date;
				gridData[i, 6] = result[i].Time;
				gridData[i, 7] = result[i].FileSize.ToString();
                gridData[i, 8] = result[i].PpcOutput;
                gridData[i, 9] = result[i].PictureExists ? "*" : string.Empty;
			}
			Dictionary<int, string> exceptionQuestionTexts = null;

			return new ExcelExporter.GridData(tableName, headerNames, gridData, exceptionQuestionTexts);
		}

		/// <summary>
		/// Orders drawings by Record, with null entries placed before any drawing.
		/// </summary>
		private static int CompareDrawingsByRecord(Drawing x, Drawing y)
		{
			if (x == null && y == null)
			{
				return 0;
			}
			if (x == null && y != null)
			{
				return -1;
			}
			if (x != null && y == null)
			{
				return 1;
			}
			if (x.Record > y.Record)
			{
				return 1;
			}
			if (x.Record < y.Record)
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Loads the list for Strakon's working directory without showing a dialog and writes it to
		/// fileName. It returns false for a database or IO exception. Other exceptions reach the
		/// caller.
		/// </summary>
		public static bool ExportToExcelWithoutDlg(string fileName)
		{
			DrawingList drawingList = new DrawingList();
			string workspace = string.Empty;
			Fensarex.StrakonInterfaces.Services.Strakon.GetWorkingDir(ref workspace);
			Fensarex.StrakonInterfaces.Services.Strakon.FillDrawingList(workspace, ref drawingList);

			var gridData = DrawingListToGridData(drawingList);

			try
			{
				ExcelExporter.ExportGridData(fileName, gridData);
			}
			catch (DbException)
			{
				return false;
			}
			catch (IOException)
			{
				return false;
			}
			
			return true;
		}
	}
}
