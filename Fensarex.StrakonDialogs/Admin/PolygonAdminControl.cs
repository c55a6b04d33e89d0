/*
 * Shows the polygon rows of an admin model in an editable grid, with a filter bar and a panel of
 * option buttons for delete, sum all, sum selected group and settings. The constructor builds the
 * buttons, the columns and the settings object, and wires the grid events. Setting DataSource
 * binds the model's Items to the grid. From then on, changes to the current cell, the selection
 * and the items keep the model's current index and the enabled state of the sum buttons up to
 * date. Button clicks and settings changes do no work here. Each is wrapped in an
 * AdminControlActionEventArgs and raised through PerformAction for the host to handle.
 * LoadSettings and SaveSettings persist the grid layout, the filter choice and two boolean model
 * options.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Fensarex.Imagery;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Util;
using UserControl = Fensarex.DialogsBase.Controls.UserControl;

namespace Fensarex.StrakonDialogs.Admin
{
  public partial class PolygonAdminControl : UserControl, IAdminControl, IAdminControlSettingsContainer
  {
    /// <summary>
    /// The model bound through DataSource; it stays null until the host assigns one.
    /// </summary>
    IAdminModel _dataSource;
    /// <summary>
    /// Extra action codes, sent as the integer second argument next to
    /// AdminControlActionKeys.NotDefined, so the host tells actions apart by number: SumAllPolygons
    /// is 1, SumSelectedPolygons 2, SettingsPropertyChanged 3.
    /// </summary>
    public enum ControlActionKeyExtensions { NotDefined = 0, SumAllPolygons, /*Polygons of the same group*/ SumSelectedPolygons, SettingsPropertyChanged }

    public PolygonAdminControl()
    {
      // The designer controls must exist before buttons and columns are added to them.
      InitializeComponent();

      SetOptionButtons();
      InitDataGridView();

      // Every property change on these settings is relayed to the host as an action, through
      // AdminModelSettings_PropertyChanged.
      this.AdminModelSettings = new PolygonAdminModelSettings("PolygonAdminModelSettings", AdminModelStrings.PolygonAdmin);
      this.AdminModelSettings.PropertyChanged += AdminModelSettings_PropertyChanged;
      _dataGridView.SelectionChanged += _dataGridView_SelectionChanged;
      _dataGridView.CurrentCellChanged += _dataGridView_CurrentCellChanged;

      // Cells start editing as soon as they get focus; columns marked ReadOnly stay read-only
      // despite the grid-level false.
      _dataGridView.EditMode = DataGridViewEditMode.EditOnEnter;
      _dataGridView.ReadOnly = false;
    }

    /// <summary>
    /// Tag carries the changed property name, so the host can tell which option changed without a
    /// separate event.
    /// </summary>
    void AdminModelSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      var ea = new AdminControlActionEventArgs(AdminControlActionKeys.NotDefined, (int)ControlActionKeyExtensions.SettingsPropertyChanged);
      ea.Tag = e.PropertyName;            //offering changed property name
      OnPerformAction(ea);
    }

    void _dataGridView_CurrentCellChanged(object sender, EventArgs e)
    {
      // CurrentCell is null when the grid has no current cell, and the model index is written only
      // when it differs, so the model follows the grid's current row.
      if (_dataGridView.CurrentCell != null && _dataGridView.CurrentCell.RowIndex != _dataSource.CurrentIndex) { _dataSource.CurrentIndex = _dataGridView.CurrentCell.RowIndex; }
    }

    void _dataGridView_SelectionChanged(object sender, EventArgs e)
    {
      SwitchButtons();
    }

    /// <summary>
    /// The filter is attached to the grid only once the control loads, and the three column filters
    /// are registered after that.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      _dataGridViewFilter.SetDataGridViewAndRows(_dataGridView, null);
      DefineFilters();
    }

    /* IAdminControl & IAdminControlSettingsContainer Implementation ------------------------------------------ */

    public AdminModelSettings AdminModelSettings { get; private set; }

    public IAdminModel DataSource
    {
      get { return _dataSource; }
      set
      {
        if (_dataSource != null)
        {
          // Detaches from the previous model so its filter resets no longer reach this control.
          _dataSource.ResetFilter -= _dataSource_ResetFilter;
        }
        _dataSource = value;
        if (_dataSource != null)
        {
          // Removing the handlers from the new model before adding them keeps a single
          // subscription each, even if the same model is assigned twice.
          if (_dataSource != null && _dataSource.Items != null) { _dataSource.Items.ListChanged -= Items_ListChanged; _dataSource.PropertyChanged -= _dataSource_PropertyChanged; }
          // The grid binds directly to Items, so row indexes in the grid are indexes into Items.
          _dataGridView.DataSource = _dataSource.Items;
          if (_dataSource != null && _dataSource.Items != null) { _dataSource.Items.ListChanged += Items_ListChanged; _dataSource.PropertyChanged += _dataSource_PropertyChanged; }
          _dataSource.ResetFilter += _dataSource_ResetFilter;
          // The sum buttons are recomputed for the newly bound rows.
          SwitchButtons();

        }
      }
    }

    void _dataSource_PropertyChanged(object sender, PropertyChangedEventArgs e)
    { }

    void Items_ListChanged(object sender, ListChangedEventArgs e)
    {
      // Only edits to an existing item refresh the buttons; added or removed rows do not.
      if (e.ListChangedType == ListChangedType.ItemChanged)
      {
        SwitchButtons();
      }
    }

    void _dataSource_ResetFilter(object sender, EventArgs e)
    {
    }

    public string DialogIdAdditions
    {
      get { return string.Empty; }
    }

    /// <summary>
    /// Always reports editable and ignores assigned values.
    /// </summary>
    public bool ReadOnly { get { return false; } set { } }

    public event EventHandler<AdminControlActionEventArgs> PerformAction;

    public Control AutoFocusControl
    {
      get { return _dataGridView; }
    }

    public void LoadSettings(Settings settings)
    {
      // Restores the stored grid layout under the "Grid" key before the fixed widths below
      // override it.
      ControlSettings.LoadGridSettings(settings, "Grid", _dataGridView);
      //set columns that are narrowed in dependence on resolution:
      _dataGridView.Columns["LengthModePlus"].Width = 20;
      // The four flag columns are forced to 20 pixels whatever width was stored.
      _dataGridView.Columns["LengthModeMinus"].Width = 20;
      _dataGridView.Columns["AreaModePlus"].Width = 20;
      _dataGridView.Columns["AreaModeMinus"].Width = 20;

      // The two boolean options are read into the model settings before the filter is restored.
      LoadAdminModelSettings(settings);

      _dataGridViewFilter.FilterImmediately = true;

      // 1, 2 and 11 are the same numbers DefineFilters gives its Group, Polygon and Material
      // filters, matching those columns' positions in Columns. They are preset before the stored
      // filter settings are loaded.
      _dataGridViewFilter.SelectedFilterIndexes.Add(1);
      _dataGridViewFilter.SelectedFilterIndexes.Add(2);
      _dataGridViewFilter.SelectedFilterIndexes.Add(11);
      ControlSettings.LoadGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
    }

    public void SaveSettings(Settings settings)
    {
      // Uses the same keys as LoadSettings, so a save followed by a load round-trips.
      ControlSettings.SaveGridSettings(settings, "Grid", _dataGridView);
      SaveAdminModelSettings(ref settings);
      ControlSettings.SaveGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
    }

    /// <summary>
    /// Returns the distinct row indexes of the selected cells in enumeration order, skipping the
    /// new-row placeholder. For example, cells in rows 3, 3 and 5 give {3, 5}.
    /// </summary>
    int[] GetRowIndexesOfSelectedCells(bool useCurrentAsDefault = true)
    {
      var rows = new List<int>();
      if (_dataGridView.CurrentCell != null && _dataGridView.SelectedCells.Count == 0 && useCurrentAsDefault)
      {
        // With no selection, the whole current row is selected first. That raises SelectionChanged
        // and so SwitchButtons again, but the second call finds a selection and does not select
        // anything.
        _dataGridView.CurrentRow.Selected = true;
      }
      foreach (DataGridViewCell cell in _dataGridView.SelectedCells)
      {
        if (!_dataGridView.Rows[cell.RowIndex].IsNewRow && !rows.Contains(cell.RowIndex))
        {
          rows.Add(cell.RowIndex);
        }
      }
      return rows.ToArray();
    }

    /* Protected methods --------------------------------------------------------------------- */

    protected virtual void DefineFilters()
    {
      var filters = new List<GridFilter>();

      // Each filter names the Columns position it filters: Material is 11, PolygonName 2, Group 1.
      // Its place in this list is the filter index noted at the end of the line.
      filters.Add(new GridFilter(Strings.Material, Strings.Material, new[] { 11 })); //index 0
      filters.Add(new GridFilter(Strings.Polygon, Strings.Polygon, new[] { 2 })); //index 1
      filters.Add(new GridFilter(Strings.Group, Strings.Group, new[] { 1 })); //index 2

      _dataGridViewFilter.SetFilters(filters);
      // Makes the filter menu checks reflect the selected filter indexes after the filter list is
      // replaced.
      _dataGridViewFilter.UpdateMenuItemsCheckedState();
    }

    protected void LoadAdminModelSettings(Settings settings)
    {
      // Both options default to false when no value is stored. The cast below holds because the
      // constructor always creates a PolygonAdminModelSettings.
      var requestBeforeDeleting = settings.GetBool("RequestBeforeDeleting", false);
      var showSelectedPolygons = settings.GetBool("ShowSelectedPolygons", false);
      (AdminModelSettings as PolygonAdminModelSettings).RequestBeforeDeleting.SetFromDisplayedValue(requestBeforeDeleting);
      (AdminModelSettings as PolygonAdminModelSettings).ShowSelectedPolygons.SetFromDisplayedValue(showSelectedPolygons);
    }

    protected void SaveAdminModelSettings(ref Settings settings)
    {
      if (AdminModelSettings == null) return;

      // Stores the displayed values, the inverse of SetFromDisplayedValue in
      // LoadAdminModelSettings.
      bool requestBeforeDeleting = (bool)(AdminModelSettings as PolygonAdminModelSettings).RequestBeforeDeleting.GetValueToDisplay();
      bool showSelectedPolygons = (bool)(AdminModelSettings as PolygonAdminModelSettings).ShowSelectedPolygons.GetValueToDisplay();
      settings.SetBool("RequestBeforeDeleting", requestBeforeDeleting);
      settings.SetBool("ShowSelectedPolygons", showSelectedPolygons);
    }


    protected void SetOptionButtons()
    {
      // These button names must match the strings that SwitchButtons uses to enable or disable the
      // buttons.
      _optionButtonsPanel.AddButton("deleteButton", IconId20X20.Delete, AdminControlStrings.DeleteSelectedPolygons, deleteButton_Click, true);
      _optionButtonsPanel.AddButton("sumAllPolygonsButton", IconId20X20.PolySum, AdminControlStrings.SumAllDisplayedPolygons, sumAllPolygonsButton_Click, true);
      _optionButtonsPanel.AddButton("sumSelectedPolygonsButton", IconId20X20.PolySumSelected, AdminControlStrings.SumSelectedGroup, sumSelectedPolygonsButton_Click, true);
      _optionButtonsPanel.AddButton("settingsButton", IconId20X20.Settings, AdminControlStrings.Settings, settingsButton_Click);
    }

    /// <summary>
    /// Sum all is enabled when any item HasPlusOrMinus. Sum selected is enabled only when the first
    /// selected row has a non-empty group, every selected row shares that group and at least one
    /// selected row HasPlusOrMinus. The delete and settings buttons are not touched.
    /// </summary>
    void SwitchButtons(int[] selectedRows = null)
    {
      if (selectedRows == null)
      {
        selectedRows = GetRowIndexesOfSelectedCells(true);
      }

      if (DataSource == null)
      {
        _optionButtonsPanel.SetEnabledButtonByName("sumAllPolygonsButton", false);
        _optionButtonsPanel.SetEnabledButtonByName("sumSelectedPolygonsButton", false);
        return;
      }

      // The first index comes from SelectedCells order, not necessarily the lowest row, but since
      // every selected row must match it, the outcome is the same.
      string selectedGroup = selectedRows.Length > 0 ? (DataSource.Items[selectedRows[0]] as PolygonDataView).Group : string.Empty;

      bool thereIsPolyWithPlusOrMinus = false;
      bool thereArePolyWithPlusOrMinusInSelectedGroup = false;

      // An empty group disables summing the selection from the start.
      var sumSelected = !(selectedGroup == string.Empty);

      for (int i = 0; i < DataSource.Items.Count; i++)
      {
        if (!thereIsPolyWithPlusOrMinus) { thereIsPolyWithPlusOrMinus = (DataSource.Items[i] as PolygonDataView).HasPlusOrMinus; };

        // Once a selected row has another group, sumSelected stays false. For example, selected
        // rows with groups "A" and "B" disable the button, while "A" and "A" with one flagged row
        // enable it.
        if (sumSelected && selectedRows.Contains(i)) { sumSelected = (selectedGroup == (DataSource.Items[i] as PolygonDataView).Group); }

        if (sumSelected && selectedRows.Contains(i) && !thereArePolyWithPlusOrMinusInSelectedGroup)
        { thereArePolyWithPlusOrMinusInSelectedGroup = (DataSource.Items[i] as PolygonDataView).HasPlusOrMinus; };

      }

      _optionButtonsPanel.SetEnabledButtonByName("sumAllPolygonsButton", thereIsPolyWithPlusOrMinus);
      _optionButtonsPanel.SetEnabledButtonByName("sumSelectedPolygonsButton", thereArePolyWithPlusOrMinusInSelectedGroup & sumSelected);

    }

    /// <summary>
    /// The columns are built by hand with AutoGenerateColumns off, so only these twelve appear.
    /// Their Name values are used by LoadSettings, CellClick and the filter positions. The numeric
    /// formats take their decimal places from the precision of each physical unit relative to its
    /// display unit.
    /// </summary>
    void InitDataGridView()
    {

      var columns = new DataGridViewColumn[]
        {
          new DataGridViewTextBoxColumn
          {
            // Hidden, and DisplayIndex 11 places it last; Group comes first on screen.
            Name = "Number", DataPropertyName = "Number",
            HeaderText = Strings.Number, ToolTipText = Strings.Number, ReadOnly = true, DisplayIndex = 11, Visible = false
          },
          new DataGridViewTextBoxColumn
          {
            Name = "Group", DataPropertyName = "Group",
            HeaderText = Strings.Group, ToolTipText = Strings.Group, DisplayIndex = 0
          },
          new DataGridViewTextBoxColumn
          {
            Name = "PolygonName", DataPropertyName = "Name",
            HeaderText = AdminControlStrings.Polygon, ToolTipText = AdminControlStrings.Polygon, DisplayIndex = 1,
          },
          new DataGridViewTextBoxColumn
          {
            Name = "Thickness", DataPropertyName = "Thickness",
            HeaderText = AdminControlStrings.Thickness, ToolTipText = AdminControlStrings.Thickness, DisplayIndex = 2,
            CellTemplate = { Style = { Format = "F" + PolygonDataView.LengthPU.GetDecimalPlacesForPrecisionOf(PolygonDataView.LengthDU).ToString()}}
          },
          new ImageBooleanColumn(IconId12X12.RectanglePlus,IconId12X12.RectanglePlus)
          {
            Name = "LengthModePlus", DataPropertyName = "LengthModePlus", ImageVisibility = DialogsBase.ImageBooleanColumn.ImageVisibilityOptions.OnlyImageOnChecked,
            HeaderText = "+", ToolTipText = "+", Resizable = DataGridViewTriState.False, DisplayIndex = 3
          },
          new ImageBooleanColumn(IconId12X12.RectangleMinus, IconId12X12.RectangleMinus)
          {
            Name = "LengthModeMinus", DataPropertyName = "LengthModeMinus", ImageVisibility = DialogsBase.ImageBooleanColumn.ImageVisibilityOptions.OnlyImageOnChecked,
            HeaderText =  "-", ToolTipText = "-", Resizable = DataGridViewTriState.False, DisplayIndex = 4
          },
          new DataGridViewTextBoxColumn
          {
            Name = "Length", DataPropertyName = "Length",
            HeaderText = AdminControlStrings.Length, ToolTipText = AdminControlStrings.Length, ReadOnly = true, DisplayIndex = 5,
            CellTemplate = { Style = { Format = "F" + PolygonDataView.LengthPU.GetDecimalPlacesForPrecisionOf(PolygonDataView.LengthDU).ToString()}}
          },
          new ImageBooleanColumn(IconId12X12.RectanglePlus,IconId12X12.RectanglePlus)
          {
            Name = "AreaModePlus", DataPropertyName = "AreaModePlus", ImageVisibility = DialogsBase.ImageBooleanColumn.ImageVisibilityOptions.OnlyImageOnChecked,
            HeaderText = "+", ToolTipText = "+", Resizable = DataGridViewTriState.False, DisplayIndex = 6
          },
          new ImageBooleanColumn(IconId12X12.RectangleMinus, IconId12X12.RectangleMinus)
          {
            Name = "AreaModeMinus", DataPropertyName = "AreaModeMinus", ImageVisibility = DialogsBase.ImageBooleanColumn.ImageVisibilityOptions.OnlyImageOnChecked,
            HeaderText =  "-", ToolTipText = "-", Resizable = DataGridViewTriState.False, DisplayIndex = 7
          },
          new DataGridViewTextBoxColumn
          {
            Name = "Area", DataPropertyName = "Area",
            HeaderText = AdminControlStrings.Area, ToolTipText = AdminControlStrings.Area, ReadOnly = true, DisplayIndex = 8,
            CellTemplate = { Style = { Format = "F" + PolygonDataView.AreaPU.GetDecimalPlacesForPrecisionOf(PolygonDataView.AreaDU).ToString()}}
          },
          new DataGridViewTextBoxColumn
            {
              Name = "Volume", DataPropertyName = "Volume",
              HeaderText = AdminControlStrings.Volume, ToolTipText = AdminControlStrings.Volume, ReadOnly = true, DisplayIndex = 9,
              CellTemplate = { Style = { Format = "F" + PolygonDataView.VolumePU.GetDecimalPlacesForPrecisionOf(PolygonDataView.VolumeDU).ToString()}}
            },
          new DataGridViewTextBoxColumn
            {
              Name = "Material", DataPropertyName = "MaterialName",
              HeaderText = Strings.Material, ToolTipText = Strings.Material, ReadOnly = true, DisplayIndex = 10
            },
        };


      _dataGridView.Columns.Clear();
      _dataGridView.AutoGenerateColumns = false;
      foreach (var column in columns)
      {
        _dataGridView.Columns.Add(column);
      }

      // Clicks drive both the flag toggling and the material dialog.
      _dataGridView.CellClick += _dataGridView_CellClick;
    }

    void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      // A row-header click reports column index -1, which the range check discards.
      if (e.ColumnIndex < 0 || e.ColumnIndex >= _dataGridView.ColumnCount) { return; }
      // Flag columns handle the toggle themselves through OnCellClick.
      if (_dataGridView.Columns[e.ColumnIndex] is ImageBooleanColumn)
      {
        (_dataGridView.Columns[e.ColumnIndex] as ImageBooleanColumn).OnCellClick(sender, e);
      }
      else if (_dataGridView.Columns[e.ColumnIndex].Name == "Material" && e.RowIndex >= 0)
      {
        // The material dialog edits the number by ref, and the result is written back to the row
        // even when it is unchanged. RowIndex of at least 0 excludes the column header.
        int mat = (_dataSource.Items[e.RowIndex] as PolygonDataView).MaterialNumber;
        Strakon.ShowMaterialDialog(ref mat);
        (_dataSource.Items[e.RowIndex] as PolygonDataView).MaterialNumber = mat;
      }
    }

    protected void deleteButton_Click(object sender, EventArgs e)
    {
      // The host performs the deletion; Tag holds the int[] of whole-row indexes to delete.
      var ea = new AdminControlActionEventArgs(AdminControlActionKeys.Delete); //for whole row
      ea.Tag = GetRowIndexesOfSelectedCells(true);                              //for whole row
      OnPerformAction(ea);
    }

    protected void sumAllPolygonsButton_Click(object sender, EventArgs e)
    {
      // No Tag is sent, so the host sums over its own displayed items.
      var ea = new AdminControlActionEventArgs(AdminControlActionKeys.NotDefined, (int)ControlActionKeyExtensions.SumAllPolygons);
      OnPerformAction(ea);
    }

    protected void sumSelectedPolygonsButton_Click(object sender, EventArgs e)
    {
      var ea = new AdminControlActionEventArgs(AdminControlActionKeys.NotDefined, (int)ControlActionKeyExtensions.SumSelectedPolygons);
      // Tag holds the selected row indexes, which SwitchButtons ensured share one group when the
      // button was enabled.
      ea.Tag = GetRowIndexesOfSelectedCells(true);                              //for whole row
      OnPerformAction(ea);
    }

    protected void settingsButton_Click(object sender, EventArgs e)
    {
      // Asks the host to show the settings.
      OnPerformAction(new AdminControlActionEventArgs(AdminControlActionKeys.Settings));
    }

    /// <summary>
    /// Nothing is raised without subscribers or with null arguments.
    /// </summary>
    public void OnPerformAction(AdminControlActionEventArgs ea)
    { if (PerformAction != null && ea != null) { PerformAction(this, ea); } }

    public void OwnerShown() { }
  }
}
