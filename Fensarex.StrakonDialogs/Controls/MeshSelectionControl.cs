/*
 * A list control that shows the meshes of one mesh type in a grid and reports the picked mesh name
 * to its host. Setting TabMeshType creates a fresh view model, and SetMeshAdministration then
 * fills that view model and, on first use, builds the columns and binds the grid to its Items. The
 * "Name" column links everything: SelectedMesh reads it and writes it back, and the sort handlers
 * use it to find the chosen rows again after a re-sort. SortBegin and SortEnd bracket a sort
 * through SortingIsRun, which keeps SelectionChanged quiet in between.
 */
using Fensarex.DialogsBase.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace Fensarex.StrakonDialogs.Controls
{
  public partial class MeshSelectionControl : Fensarex.DialogsBase.Controls.UserControl
  {
    #region Fields

    private MeshAdminControlDataViewModel _viewModel;
    private MeshType _tabMeshType = MeshType.None;
    private bool _showDesignMeshPicture;

    /// <summary>
    /// Grid row that Items_SortEnd marks as the first reselected row; _dataGridView_Sorted makes it
    /// current. It is 0 when nothing was matched.
    /// </summary>
    private int selectedInDataGrid;

    /// <summary>
    /// Records that were selected when a sort began, kept by reference so that Items_SortEnd can
    /// find them at their new positions.
    /// </summary>
    private List<MeshDataPresentationWrapper> _selectedRecordsBeforeSortBegin = new List<MeshDataPresentationWrapper>();
    #endregion

    #region properties

    public bool SortingIsRun { get; private set; }

    public MeshType TabMeshType
    {
      get { return _tabMeshType; }
      // Every assignment replaces the view model, which drops its MeshAdminData and Items. Set
      // this before calling SetMeshAdministration, because until then _viewModel is null.
      set { _tabMeshType = value; _viewModel = new MeshAdminControlDataViewModel(_tabMeshType); }
    }

    public bool ShowDesignMeshPicture
    {
      get { return ((TabMeshType == MeshType.DesignedMesh) && _showDesignMeshPicture); }
      // Writes are ignored unless TabMeshType is already DesignedMesh, so TabMeshType must be set
      // first.
      set
      {
        if (TabMeshType == MeshType.DesignedMesh)
        {
          _showDesignMeshPicture = value;
        }
      }
    }

    public Fensarex.DialogsBase.Controls.DataGridView MeshDataGridView
    {
      get { return _dataGridView; }
    }

    public MeshAdminControlDataViewModel ViewModel
    {
      get { return _viewModel; }
    }

    public string SelectedMesh
    {
      get
      {
        // Returns an empty string when no row or more than one row is selected.
        if (_dataGridView.SelectedRows.Count != 1)
        {
          return string.Empty;
        }

        return _dataGridView.SelectedRows[0].Cells["Name"].Value.ToString();
      }
      set
      {
        // Finds the first row whose "Name" text equals the value exactly (case-sensitive) and
        // makes it current. If no row matches, the selection is left as it was.
        if (_dataGridView.Rows.Count > 0)
        {
          int row = 0;
          foreach (DataGridViewRow r in _dataGridView.Rows)
          {
            if (r.Cells["Name"].Value.ToString() == value)
            {
              _dataGridView.ClearSelection();
              _dataGridView.CurrentCell = _dataGridView.Rows[row].Cells[0];
              _dataGridView.Invalidate();
              break;
            }
            row++;
          }
        }
      }
    }
    #endregion

    #region ctor

    public MeshSelectionControl()
    {
      InitializeComponent();

      _dataGridView.Sorted += _dataGridView_Sorted;
    }



    private void InitDataGridView()
    {
      #region Setzen der allgemeinen Einstellungen
      _dataGridView.AutoGenerateColumns = false;
      _dataGridView.AllowUserToAddRows = false;
      _dataGridView.AllowUserToDeleteRows = false;
      _dataGridView.MultiSelect = false;
      _dataGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
      _dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      #endregion

      _dataGridView.Columns.Clear();

      // Only these three types get columns. For any other type ColumnCount stays 0, so every later
      // SetMeshAdministration call runs this method again.
      switch (TabMeshType)
      {
        case MeshType.DesignedMesh:
        case MeshType.StandardMesh:
        case MeshType.SpecialMesh:
          {
            AddColumnsDataGridViewMeshes();
            break;
          }
      }
    }

    /// <summary>
    /// The selection shows the mesh's name, date, size, text and weight; the column "Name" is what
    /// SelectedMesh reads.
    /// </summary>
    private void AddColumnsDataGridViewMeshes()
    {
      AddDataGridViewColumn("Name", "Name", Strings.Name, 95);
      AddDataGridViewColumn("Date", "Date", Strings.Date, 70);
      AddDataGridViewColumn("Length", "MainDimension", Strings.Length, 50);
      AddDataGridViewColumn("Width", "AuxDimension", Strings.Width, 50);
      AddDataGridViewColumn("Text", "DescriptionText", Strings.DescriptionText, 100);
      AddDataGridViewColumn("PerMesh", "WeightM", Strings.WeightPerMesh, 100);

      // Binding happens only when the columns are first built. A view model created later by
      // TabMeshType is not bound by this path while columns exist.
      _dataGridView.DataSource = _viewModel.Items;
    }

    private void AddDataGridViewColumn(string name, string dataPropertyName, string headerText, int width = 100)
    {
      DataGridViewColumn column = new DataGridViewColumn(new DataGridViewTextBoxCell());
      column.Name = name;
      column.DataPropertyName = dataPropertyName;
      column.HeaderText = headerText;
      column.Width = width;
      column.SortMode = DataGridViewColumnSortMode.Automatic;

      _dataGridView.Columns.Add(column);
    }
    #endregion

    #region EventHandling

    private void _dataGridView_SelectionChanged(object sender, EventArgs e)
    {
      // Selection changes raised while rows are being reselected after a sort must not trigger the
      // picture event.
      if (SortingIsRun)
        return;

      if (TabMeshType != MeshType.DesignedMesh)
      {
        return;
      }

      if (ShowDesignMeshPicture && ShowDesignMeshConstructionPicture != null)
      {
        ShowDesignMeshConstructionPicture(this, EventArgs.Empty);
      }
    }

    private void _dataGridView_Sorted(object sender, EventArgs e)
    {
      // selectedInDataGrid may point past the end if the list shrank, so it is used only when that
      // row exists.
      if (_dataGridView.Rows.Count > selectedInDataGrid)
      {
        _dataGridView.CurrentCell = _dataGridView.Rows[selectedInDataGrid].Cells[0];
      }
    }

    private void Items_SortBegin(object sender, EventArgs e)
    {
      SortingIsRun = true;
      
      _selectedRecordsBeforeSortBegin.Clear();
      foreach (DataGridViewRow r in _dataGridView.SelectedRows)
      {
        // Uses the grid row index as an index into Items, so the grid is expected to show Items in
        // their own order.
        _selectedRecordsBeforeSortBegin.Add(_viewModel.Items[r.Index] as MeshDataPresentationWrapper);
      }
    }

    private void Items_SortEnd(object sender, EventArgs e)
    {
      List<int> indices = new List<int>();
      for (int i = 0; i < _viewModel.Items.Count; i++)
      {
        MeshDataPresentationWrapper wr = _viewModel.Items[i] as MeshDataPresentationWrapper;

        // Names are compared case-insensitively, so "q188" matches "Q188". Every row whose name
        // matches a stored record is reselected, duplicates included.
        MeshDataPresentationWrapper found = _selectedRecordsBeforeSortBegin.FirstOrDefault(v => v.Name.ToUpper() == wr.Name.ToUpper());
        if (found != null)
        {
          indices.Add(i);
        }
      }

      // Example: "Q188" was selected at row 4 and sorts to row 1, so indices is {1}, row 1 is
      // reselected and selectedInDataGrid becomes 1.
      selectedInDataGrid = 0; 
      bool first = false;
      foreach (DataGridViewRow r in _dataGridView.Rows)
      {
        bool isSelected = indices.Contains(r.Index);
        if (isSelected && !first)
        {
          first = true;
          selectedInDataGrid = r.Index;
        }

        r.Cells[0].Selected = isSelected;
        _dataGridView.InvalidateRow(r.Index);
      }

      SortingIsRun = false;
    }


    #endregion

    /// <summary>
    /// Stores the data, rebuilds the view model's Items and then, if the grid has no columns yet,
    /// creates them and binds the grid.
    /// </summary>
    public void SetMeshAdministration(MeshAdminData meshAdministrationData)
    {
      _viewModel.MeshAdminData = meshAdministrationData;

      _viewModel.FillItems();

      if (_dataGridView.ColumnCount == 0)
      {
        InitDataGridView();
      }
    }

    public event EventHandler ShowDesignMeshConstructionPicture;

    private void _dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      // SelectedMesh is empty when not exactly one row is selected. Subscribers get that empty
      // string as well.
      MeshSelectionControl.MeshEventArgs args = new MeshSelectionControl.MeshEventArgs();
      args.SelectedMesh = SelectedMesh;
      if (DLGCloseByCellDoubleClick != null)
      {
        DLGCloseByCellDoubleClick.Invoke(this, args);
      }
    }

    public event EventHandler<MeshEventArgs> DLGCloseByCellDoubleClick;

    public class MeshEventArgs : EventArgs
    {
      public string SelectedMesh { get; set; }
    }

    private string GetUnitInfo(Util.Unit unit)
    {
      return unit.AddAbbreviation("");
    }
  }
}
