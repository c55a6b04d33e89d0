using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.Admin
{
	/// <summary>
	/// Layers of the current drawing (mode 0), of a drawing to print (mode 1, Tag holds the drawing
	/// index) or of a layer set file (mode 2, Tag holds the file name). Edits stay in the model
	/// until the dialog is closed with OK.
	/// </summary>
	public class LayerAdminModel : IAdminModel, INotifyPropertyChanged
	{
		public enum LayerModelMode { REGULAR = 0, FORPRINT = 1, FORLAYERSETEDIT = 2 }

		/// <summary>
		/// Layer 0 is the basic layer and can never be deleted.
		/// </summary>
		private const int BASIC_LAYER_NUMBER = 0;

		private AdminDialog _adminDialog;
		private LayerList _layerList;
		private int _inputLayerNumber = -1;
		private int _currentIndex;
		private readonly HashSet<LayerView> _storedViews = new HashSet<LayerView>();

		public LayerAdminModel(int mode)
		{
			ModelMode = (LayerModelMode)mode;
			if (ModelMode != LayerModelMode.FORPRINT)
			{
				State = ModelStates.AllowCreateNewEntry | ModelStates.AllowCreateNewLayer;
			}
			Items = new SortableBindingList<LayerView>();
			Items.ListChanged += Items_ListChanged;
		}

		#region IAdminModel Members

		public event EventHandler ResetFilter;
		public event EventHandler UpdatePreview;
		public event PropertyChangedEventHandler PropertyChanged;

		public event EventHandler DeletionOfBasicLayerNotAllowed;
		public event EventHandler DeletionOfInputLayerNotAllowed;
		public event EventHandler ModelInitialized;
		public event Func<bool> IsReadyToCreate;

		public AdministrationTypes AdministrationType => AdministrationTypes.Layer;
		public IBindingList Items { get; private set; }
		public DisplayGroupsViewModel DisplayGroups => null;
		public string Workspace { get; set; }
		public bool ReadOnly { get; set; }
		public object Tag { get; set; }
		public bool AllowRaisePropertyChanged { get; set; }

		public int CurrentIndex
		{
			get => _currentIndex;
			set
			{
				_currentIndex = value;
				OnPropertyChanged("CurrentIndex");
			}
		}

		public LayerModelMode ModelMode { get; private set; }
		public ModelStates State { get; private set; }

		public bool SortingIsRun { get; private set; }
		public bool DeletionRun { get; private set; }
		public bool FilteringRun { get; private set; }

		public string[] GetOptionsForProperty(string propertyName)
		{
			return new string[0];
		}

		public void HandleElementViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
		}

		public void HandlePerformAction(object sender, AdminControlActionEventArgs e)
		{
			if (e is LayerAdminControlActionEventArgs layerArgs)
			{
				switch (layerArgs.LayerAdminActionKey)
				{
					case LayerAdminControlActionKeys.SelectEmptyLayers:
						e.Tag = GetEmptyLayerRows();
						break;
					case LayerAdminControlActionKeys.VisibilitySwitch:
						foreach (LayerView view in GetViews(e.Tag as int[]))
							view.Visible = !view.Visible;
						break;
					case LayerAdminControlActionKeys.ActivitySwitch:
						foreach (LayerView view in GetViews(e.Tag as int[]))
							view.Active = !view.Active;
						break;
					case LayerAdminControlActionKeys.SaveCurrentStateAsGroup:
						SaveCurrentStateAsGroup(e.Tag as string);
						break;
					case LayerAdminControlActionKeys.OpenLayerTemplate:
						OpenLayerTemplate();
						break;
					case LayerAdminControlActionKeys.SaveLayerTemplate:
						SaveLayerTemplate();
						break;
				}
				return;
			}
			switch (e.ActionKey)
			{
				case AdminControlActionKeys.Delete:
					if (e.Tag is int[])
						RemoveLayers((int[])e.Tag);
					break;
				case AdminControlActionKeys.Settings:
					_adminDialog.AdminModelSettings.ShowDialog();
					break;
			}
		}

		public DialogResult ShowDialog()
		{
			return _adminDialog.ShowDialog();
		}

		#endregion

		/// <summary>
		/// The list is read before the dialog gets this model, so the grid binds to filled Items.
		/// </summary>
		public void InitAdminModel()
		{
			_adminDialog = new AdminDialog(AdministrationType, new LayerAdminControl((int)ModelMode));
			ReadLayerList();
			FillItems();
			_adminDialog.SetDataSource(this);
			_adminDialog.FormClosed += _adminDialog_FormClosed;
			ModelInitialized?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// The Number cell of a layer that already exists is read-only; only a new row takes a
		/// number.
		/// </summary>
		public bool AllowEditNumber(int rowIndex)
		{
			return rowIndex < Items.Count && _storedViews.Contains(Items[rowIndex] as LayerView);
		}

		/// <summary>
		/// Called for each row the grid adds. Once the user writes into the new row, the row's view
		/// gets a new layer with the lowest free number.
		/// </summary>
		public void AddNewEntry(bool isDirty)
		{
			if (!isDirty || !State.HasFlag(ModelStates.AllowCreateNewEntry))
				return;
			if (IsReadyToCreate != null && !IsReadyToCreate())
				return;
			var view = Items.Count > 0 ? Items[Items.Count - 1] as LayerView : null;
			if (view == null || view.DataSource != null)
				return;
			InitView(view, new Layer());
			view.Number = GetFreeNumber();
			view.Visible = true;
			State |= ModelStates.IsDirty;
		}

		/// <summary>
		/// A number is taken only if no other layer has it; otherwise nr gives back the row's
		/// current number.
		/// </summary>
		public bool ValidateNumber(int number, out int nr, int rowIndex)
		{
			var view = Items[rowIndex] as LayerView;
			nr = view.Number;
			for (int i = 0; i < Items.Count; i++)
			{
				if (i != rowIndex && (Items[i] as LayerView).Number == number)
					return false;
			}
			view.Number = number;
			State |= ModelStates.IsDirty;
			return true;
		}

		/// <summary>
		/// An empty name means no group is chosen and changes nothing.
		/// </summary>
		public void LayerGroupChanged(string layerGroupName)
		{
			if (string.IsNullOrEmpty(layerGroupName))
				return;
			WriteViewsToList();
			switch (ModelMode)
			{
				case LayerModelMode.FORLAYERSETEDIT:
					Strakon.ChangeLayerGroupForSet((string)Tag, layerGroupName, ref _layerList);
					break;
				case LayerModelMode.FORPRINT:
					Strakon.ChangeLayerGroup((int)Tag, layerGroupName, ref _layerList);
					break;
				default:
					Strakon.ChangeLayerGroup(0, layerGroupName, ref _layerList);
					break;
			}
			FillItems();
		}

		#region private methods

		private void ReadLayerList()
		{
			switch (ModelMode)
			{
				case LayerModelMode.FORLAYERSETEDIT:
					_layerList = new LayerList();
					Strakon.GetLayerListForSet((string)Tag, ref _layerList);
					break;
				case LayerModelMode.FORPRINT:
					_layerList = Strakon.GetLayerListForPrint((int)Tag);
					break;
				default:
					_layerList = Strakon.GetLayerList();
					break;
			}
			ReadInputLayer();
		}

		private void FillItems()
		{
			SortingIsRun = true;
			Items.Clear();
			_storedViews.Clear();
			foreach (Layer layer in _layerList.Items)
			{
				var view = new LayerView();
				InitView(view, layer);
				view.FromModelToView();
				Items.Add(view);
				_storedViews.Add(view);
			}
			SortingIsRun = false;
		}

		private void InitView(LayerView view, Layer layer)
		{
			view.DataSource = layer;
			view.ModelMode = ModelMode;
			view.IsInputLayer = number => number == _inputLayerNumber;
			view.SetInputLayerNumber = number =>
			{
				_inputLayerNumber = number;
				State |= ModelStates.IsDirty;
			};
		}

		/// <summary>
		/// The lowest number from 1 up that no layer has.
		/// </summary>
		private int GetFreeNumber()
		{
			var numbers = Items.Cast<LayerView>().Where(v => v.DataSource != null).Select(v => v.Number).ToList();
			int number = BASIC_LAYER_NUMBER + 1;
			while (numbers.Contains(number))
				number++;
			return number;
		}

		private void Items_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.ItemChanged && !SortingIsRun)
				State |= ModelStates.IsDirty;
		}

		private IEnumerable<LayerView> GetViews(int[] rows)
		{
			if (rows == null)
				return new LayerView[0];
			return rows.Where(r => r >= 0 && r < Items.Count).Select(r => Items[r] as LayerView).ToList();
		}

		/// <summary>
		/// Rows of layers that hold no element, as the host reports them.
		/// </summary>
		private int[] GetEmptyLayerRows()
		{
			int[] used = Strakon.GetLayerUsed() ?? new int[0];
			var rows = new List<int>();
			for (int i = 0; i < Items.Count; i++)
			{
				if (!used.Contains((Items[i] as LayerView).Number))
					rows.Add(i);
			}
			return rows.ToArray();
		}

		/// <summary>
		/// The basic layer and the input layer stay; each refusal is reported once.
		/// </summary>
		private void RemoveLayers(int[] rows)
		{
			DeletionRun = true;
			var views = GetViews(rows).ToList();
			if (views.Any(v => v.Number == BASIC_LAYER_NUMBER))
				DeletionOfBasicLayerNotAllowed?.Invoke(this, EventArgs.Empty);
			if (views.Any(v => v.InputLayer))
				DeletionOfInputLayerNotAllowed?.Invoke(this, EventArgs.Empty);
			views = views.Where(v => v.Number != BASIC_LAYER_NUMBER && !v.InputLayer).ToList();

			if (_adminDialog.AdminModelSettings.RequestBeforeDeleting.Value)
				views = AdminModelUtils.SelectForDeletion(views, v => v.Number + " " + v.Text);
			if (views != null)
			{
				foreach (LayerView view in views)
					Items.Remove(view);
				State |= ModelStates.IsDirty;
			}
			DeletionRun = false;
		}

		private void SaveCurrentStateAsGroup(string layerGroupName)
		{
			if (string.IsNullOrEmpty(layerGroupName))
				return;
			WriteViewsToList();
			if (ModelMode == LayerModelMode.FORLAYERSETEDIT)
				Strakon.SetLayerGroupForSet((string)Tag, layerGroupName, ref _layerList);
			else
				Strakon.SetLayerGroup(layerGroupName, ref _layerList);
		}

		private string GetLayerSetFolder()
		{
			Strakon.GetSystemPath(false, "diaset.000", string.Empty, out string path);
			return path;
		}

		private void OpenLayerTemplate()
		{
			string fileName = Path.Combine(GetLayerSetFolder(), "*.dia");
			string filter = string.Format("{0} (*.dia)|*.dia", AdminControlStrings.SelectLayerSet);
			if (FileDialogUtils.ShowOpenFileDialog(AdminControlStrings.OpenLayerTemplateTitle, ref fileName, filter, 1))
			{
				Strakon.OpenLayerSet(fileName, ref _layerList);
				ReadInputLayer();
				FillItems();
				State |= ModelStates.IsDirty;
			}
		}

		private void SaveLayerTemplate()
		{
			string fileName = Path.Combine(GetLayerSetFolder(), "*.dia");
			string filter = string.Format("{0} (*.dia)|*.dia", AdminControlStrings.SaveLayerTemplateTitle);
			if (FileDialogUtils.ShowSaveFileDialog(filter, ref fileName))
			{
				WriteViewsToList();
				Strakon.SaveLayerSet(fileName, ref _layerList);
			}
		}

		private void ReadInputLayer()
		{
			_inputLayerNumber = _layerList.IndexInputLayer >= 0 && _layerList.IndexInputLayer < _layerList.Items.Count
				? _layerList.Items[_layerList.IndexInputLayer].Number : -1;
		}

		/// <summary>
		/// Rows without a layer (a new row left empty) are not written.
		/// </summary>
		private void WriteViewsToList()
		{
			var layers = new List<Layer>();
			foreach (LayerView view in Items)
			{
				if (view.DataSource == null)
					continue;
				view.FromViewToModel();
				layers.Add(view.DataSource);
			}
			_layerList.Items = layers;
			_layerList.IndexInputLayer = layers.FindIndex(l => l.Number == _inputLayerNumber);
		}

		/// <summary>
		/// Only OK writes the layers back to the drawing, the print settings or the layer set.
		/// </summary>
		private void _adminDialog_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (_adminDialog.DialogResult != DialogResult.OK)
				return;
			WriteViewsToList();
			switch (ModelMode)
			{
				case LayerModelMode.FORLAYERSETEDIT:
					Strakon.SetLayerListForSet((string)Tag, ref _layerList);
					break;
				case LayerModelMode.FORPRINT:
					Strakon.SetLayerListForPrint((int)Tag, ref _layerList);
					break;
				default:
					Strakon.UpdateLayerList(ref _layerList, true);
					break;
			}
		}

		private void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion
	}
}
