/*
 * Windows Forms user control that manages one tab of mesh or supporter records: a grid bound to
 * the view model's items, a property grid for the selected record, a picture box and a row of
 * action buttons. TabMeshType must be set first, since it builds the view model, the buttons and
 * the diagram; SetMeshAdministration then loads the data. A grid selection is shown in the
 * property grid through _currentDataObject, and property edits flow back into that object and its
 * grid row. Copy and delete write the whole admin data back through
 * SaveDataToStrakonAdmininstration, which also refills the grid, and several actions hand the
 * selected meshes to older host dialogs inside SwitchToOldStrakonDialog scopes. For special meshes
 * the control checks the bar layout against the dimensions and can compute weight and
 * cross-section values, keeping the earlier values in _meshTempList so it can restore them when
 * calculation is switched off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Fensarex.Imagery;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.MeshAdmin;
using Fensarex.StrakonInterfaces.Mesh;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonDialogs.PropertiesDialog;
using Fensarex.DialogsBase.PropertiesDialog;
using System.IO;
using PictureBox = System.Windows.Forms.PictureBox;

namespace Fensarex.StrakonDialogs.Controls
{
   [Designer(typeof(MeshAdminCommonControlsDesigner))]
    public partial class MeshAdminControls : Fensarex.DialogsBase.Controls.UserControl
   {
      #region Private Members

      /// <summary>
      /// The record currently shown in the property grid. Only the generic RefreshPropertyGrid sets
      /// it, and only when given a non-null object, so it keeps pointing at the last shown record
      /// even after the grid is cleared. SavePropertyValues, the special mesh checks and the
      /// calculation code all read it.
      /// </summary>
      private Fensarex.StrakonInterfaces.Core.Object _currentDataObject;
      /// <summary>
      /// Rebuilt each time TabMeshType is set, so SetMeshAdministration and every handler that uses
      /// it need TabMeshType assigned first. Its Items list is the grid's DataSource, and grid row
      /// indexes are used directly as indexes into it.
      /// </summary>
      MeshAdminControlDataViewModel _viewModel;
      /// <summary>
      ///     Side variant
      ///     A standard mesh changes in a special mesh if new mesh type 'L'
      ///     So the mesh disappears as a standard mesh and appears as a special mesh
      ///     The weight and ASX, ASY are shown with the index of stand mesh 'M'
      ///     If the new special mesh changes in the standard mesh with mesh type 'M'
      ///     The weight and ASX, ASY become nulls
      /// </summary>
      List<MeshTemp> _meshTempList;

      /// <summary>
      /// Snapshot of one special mesh's stored weight, weight per mesh and two reinforcement
      /// values, matched by Name. The property-changed handler stores values here before
      /// overwriting them with calculated ones, and reads them back when calculation is switched
      /// off.
      /// </summary>
      struct MeshTemp
      {
         public string Name;
         public double WeightM;
         public double Weight;
         public double ASX;
         public double ASY;
      }
      /// <summary>
      /// First selected wrapper from the previous selection change; comparing against it keeps the
      /// property grid from reloading when the selection changes but its first row stays the same.
      /// </summary>
      private ICoreObjectWrapper _objWPrev;
      private System.ComponentModel.IContainer components;
      #endregion Private Members

      #region Constructors and Dtor
      ///<summary>
      ///Constructor
      ///</summary>
      public MeshAdminControls()
      {
         // InitializeComponent wires most event handlers; the grid's Click handler is attached
         // here instead.
         InitializeComponent();
         _currentDataObject = null;

         _dataGridView.Click += _dataGridView_Click;
      }

      #endregion Constructors and Dtor

      #region Overrides

      #endregion Overrides

      #region Public Methods and Properties

      /// <summary>
      /// Setting the tab type rebuilds tooltips and button visibility, loads the diagram image and
      /// replaces the view model, which discards any data loaded before, so it must come before
      /// SetMeshAdministration.
      /// </summary>
      public MeshType TabMeshType
      {
         get
         {
            return _tabMeshType;
         }
         set
         {
            _tabMeshType = value;
            SetButtons();
            SetPropertyImage();
            _viewModel = new MeshAdminControlDataViewModel(_tabMeshType);
         }
      }

      /// <summary>
      /// Loads a new admin data set. It resets the current record, snapshots the special mesh
      /// values, refills the view model, builds the grid columns once, and shows the first selected
      /// row (or the first row) in the property grid.
      /// </summary>
      public void SetMeshAdministration(MeshAdminData meshAdministrationData)
      {
         _currentDataObject = null;
         // Error dialogs from CheckSpecialMeshConstruction are suppressed while loading, because
         // refilling the items can raise selection events. The flag is switched back on at the end
         // of this method.
         _testErrorSpecialMesh = false;
         //
         //Side variant see above
         //
         if (TabMeshType == MeshType.SpecialMesh)
         {
            // The snapshot list is created only on the special mesh tab, which is the only tab
            // where the property-changed code uses it.
            _meshTempList = new List<MeshTemp>();
            // The snapshot holds the values of the special subset as they stand at load time,
            // before any calculation overwrites them.
            foreach (MeshData p in meshAdministrationData.GetSubsetMeshes(MeshType.SpecialMesh))
            {
               MeshTemp mesh;
               mesh.Name = p.Identifier.Name;
               mesh.Weight = p.General.Weight;
               mesh.WeightM = p.General.WeightM;
               mesh.ASX = p.General.MainReinforceValue;
               mesh.ASY = p.General.AuxReinforceValue;
               _meshTempList.Add(mesh);
            }
         }
         //
         // Overall control data set
         //
         _viewModel.MeshAdminData = meshAdministrationData;
         // FillItems rebuilds the grid's items from the admin data just assigned.
         _viewModel.FillItems();
         // Columns are created only on the first load; later loads reuse them and only the bound
         // items change.
         if (_dataGridView.ColumnCount==0)
            InitDataGridView();

        // Returns the first selected row's wrapper, or row 0 when nothing is selected, or null for
        // an empty list, in which case the property grid is cleared.
        ICoreObjectWrapper firstRow =GetFrirstFromSelectedItems(true);
        if (firstRow == null)
        {
          RefreshPropertyGrid(null);
        }
        else
        {
          RefreshPropertyGrid(firstRow.DataSource);
        }
        _testErrorSpecialMesh = true;
      }

      /// <summary>
      /// May be null
      /// </summary>
      private ICoreObjectWrapper GetFrirstFromSelectedItems(bool getFirstIfNothingSelected = true)
      {
        // An empty item list returns null, which callers treat as nothing to show.
        if (_viewModel.Items.Count == 0)
          return null;

        int row = -1;

        // Only the first entry of SelectedRows is used; without a selection, row 0 stands in.
        if (_dataGridView.SelectedRows.Count > 0)
        {
          row = _dataGridView.SelectedRows[0].Index;
        }
        else
        {
          row = 0;
        }

        // The grid row index doubles as the index into _viewModel.Items, because the grid is bound
        // to that list.
        return (ICoreObjectWrapper)_viewModel.Items[row];
      }

      /// <summary>
      /// Makes the grid read-only with full-row selection and hand-defined columns instead of
      /// generated ones, then attaches a name filter to it.
      /// </summary>
      private void InitDataGridView()
      {
         _dataGridView.AutoGenerateColumns = false;
         _dataGridView.AllowUserToAddRows = false;
         _dataGridView.AllowUserToDeleteRows = false;
         _dataGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
         _dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

         _dataGridView.Columns.Clear();

         List<DialogsBase.Controls.GridFilter> filters = new List<DialogsBase.Controls.GridFilter>();
         string filterName = "";
         // The Supporters tab gets its own column set and filter label; the three mesh tabs share
         // one set, and None adds no columns.
         switch (TabMeshType)
         {
            case MeshType.Supporters:
               AddColumnsDataGridViewSupporters();
               filterName = Strings.SupporterName;
               break;
            case MeshType.StandardMesh:
            case MeshType.SpecialMesh:
            case MeshType.DesignedMesh:
               AddColumnsDataGridViewMeshes();
               break;
            case MeshType.None:
               break;
         }
         // Every tab except Supporters falls back to the mesh name label.
         if (filterName=="")
         {
            filterName = Strings.MeshName;
         }

         // The filter targets column index 0, which is the Name column because both column
         // builders add it first.
         filters.Add(new DialogsBase.Controls.GridFilter(filterName, filterName, new int[] { 0 }));

         _dataGridViewFilter.SetDataGridViewAndRows(_dataGridView, null); // here, we want to keep the existing rows
         // SetFilters comes after the grid has been attached and its columns exist.
         _dataGridViewFilter.SetFilters(filters);
         _dataGridViewFilter.UpdateMenuItemsCheckedState();
      }

      /// <summary>
      /// Each column binds by DataPropertyName to a property of the view model's items. The first
      /// argument is the column Name used for lookups such as Cells["Name"].
      /// </summary>
      private void AddColumnsDataGridViewSupporters()
      {
         // The length and height headers carry the abbreviation of the admin data's unit.
         string lengthUnit = GetUnitInfo(_viewModel.MeshAdminData.Unit);
         var abbrevs = BasicMeshPropertyModel.StandardAbbrevs.GetInstance();

         AddDataGridViewColumn("Name", "Name", Strings.Name, 95);
         AddDataGridViewColumn("Date", "Date", Strings.Date, 70);
         AddDataGridViewColumn("GroupName", "GroupName", Strings.Group, 100);
         AddDataGridViewColumn("Text", "DescriptionText", Strings.DescriptionText, 100);
         AddDataGridViewColumn("Length", "Length", Strings.Length + lengthUnit, 100);
         AddDataGridViewColumn("Height", "Height", Strings.Height + lengthUnit, 100);
         AddDataGridViewColumn("Weight", "Weight", Strings.Weight, 100);

         // Binding happens after the columns exist, and AutoGenerateColumns is off, so only these
         // seven columns appear.
         _dataGridView.DataSource = _viewModel.Items;
      }

      /// <summary>
      /// Shared by the standard, special and designed mesh tabs. Only the dimension headers follow
      /// the admin data's unit; the weight, cross-section and lap length headers use fixed units.
      /// </summary>
      private void AddColumnsDataGridViewMeshes()
      {
         string lengthUnit = GetUnitInfo(_viewModel.MeshAdminData.Unit);
        var abbrevs = BasicMeshPropertyModel.StandardAbbrevs.GetInstance();

         AddDataGridViewColumn("Name", "Name", Strings.Name, 95);
         AddDataGridViewColumn("Date", "Date", Strings.Date, 70);
         
         string text = Strings.Length + lengthUnit;
         AddDataGridViewColumn("Length", "MainDimension", text, 50);
         text = Strings.Width + lengthUnit;
         AddDataGridViewColumn("Width", "AuxDimension", text, 50);
         AddDataGridViewColumn("Text", "DescriptionText", Strings.DescriptionText, 100);
         AddDataGridViewColumn("PerSquareMeter", "Weight", Strings.Weight + GetUnitInfo(Util.Unit.KilogrammPerSquareMeter), 100);
         AddDataGridViewColumn("PerMesh", "WeightM", Strings.WeightPerMesh + GetUnitInfo(Util.Unit.Kilogramm), 100);
         // GetPrefix takes the part of the localized abbreviation before the '|' separator, and
         // the unit is appended to it.
         AddDataGridViewColumn("CrossSectionLongitudinal", "MainReinforceValue", Util.StringTool.GetPrefix(Strings.CrossSectionLongitudinalAbbrev, '|') + GetUnitInfo(Util.Unit.SquareCentimeterPerMeter), 100);
         AddDataGridViewColumn("CrossSectionTransverse", "AuxReinforceValue", Util.StringTool.GetPrefix(Strings.CrossSectionTransverseAbbrev, '|') + GetUnitInfo(Util.Unit.SquareCentimeterPerMeter), 100);
         AddDataGridViewColumn("LapLengthBearingDirection", "MainLapLengthBearing", Util.StringTool.GetPrefix(Strings.LapLengthBearingDirectionAbbrev, '|') + GetUnitInfo(Util.Unit.Centimeter), 100);
         AddDataGridViewColumn("LapLengthBearingJoint", "MainLapLengthSpace", Util.StringTool.GetPrefix(Strings.LapLengthBearingJointAbbrev, '|') + GetUnitInfo(Util.Unit.Centimeter), 100);
         AddDataGridViewColumn("LapLengthSpacerJoint", "AuxLapLength", Util.StringTool.GetPrefix(Strings.LapLengthSpacerJointAbbrev, '|') + GetUnitInfo(Util.Unit.Centimeter), 100);

         // The calculation flag column exists only on the special mesh tab, so column positions
         // after this point differ between tabs.
         if (TabMeshType == MeshType.SpecialMesh)
         {
            AddDataGridViewColumn("Calculation", "SCalculation", Strings.CalculationOn, 100);
         }
         AddDataGridViewColumn("Overhang1Top", "MainDirectionOverhangFirstBar", abbrevs.Overhang1Top + lengthUnit, 100);
         AddDataGridViewColumn("Overhang2Bottom", "MainDirectionOverhangLastBar", abbrevs.Overhang2Bottom + lengthUnit, 100);
         AddDataGridViewColumn("Overhang3Left", "AuxDirectionOverhangFirstBar", abbrevs.Overhang3Left + lengthUnit, 100);
         AddDataGridViewColumn("Overhang4Right", "AuxDirectionOverhangLastBar", abbrevs.Overhang4Right + lengthUnit, 100);

         _dataGridView.DataSource = _viewModel.Items;
      }

      /// <summary>
      /// Returns the Name cell of the single selected row, or an empty string when zero or several
      /// rows are selected.
      /// </summary>
      public string SelectedMesh
      {
        get
        {
          if (_dataGridView.SelectedRows.Count != 1)
            return String.Empty;

          return _dataGridView.SelectedRows[0].Cells["Name"].Value.ToString();
        }
      }

      /// <summary>
      /// Change single/multiple DefinitionSets for Meshes
      /// </summary>
      public Fensarex.DialogsBase.Controls.Button ChangeDefinitionSetButton
      {
         get
         {
            return _changeDefinitionSetButton;
         }
      }
      public Fensarex.DialogsBase.Controls.TextBox DefinitionSetTextBox
       {
       get
       {
            return _definitionSetTextBox;
         }
      }
      /// <summary>
      /// Collects Name cells in SelectedRows order, which is not sorted by row index; an empty
      /// selection gives an empty array.
      /// </summary>
      public string[] SelectedMeshes
      {
         get
         {
            if (_dataGridView.SelectedRows.Count< 1)
            {
               return new string[]{};
            }
            List<string> meshes = new List<string>();
            foreach (DataGridViewRow row in _dataGridView.SelectedRows)
            {
               meshes.Add(row.Cells["Name"].Value.ToString());
            }
            return meshes.ToArray();
         }
      }
      #endregion Public Methods and Properties
      #region EventHandler

      /// <summary>
      /// Creates a record under a name from QueryUniqueName and adds it to the view model; nothing
      /// is written to the host administration here.
      /// </summary>
      private void _newButton_Click(object sender, EventArgs e)
      {
         string name = QueryUniqueName(Action.Create, TabMeshType, _viewModel.MeshAdminData);

         // A null name means the user cancelled, left the name empty, or entered a name that is
         // already taken.
         if (name == null)
            return;

         if (TabMeshType == MeshType.Supporters)
         {
            SupporterData meshAdministrationData = NewSupporterItem();
            meshAdministrationData.Name = name;
            _viewModel.AddItem(meshAdministrationData);
         }

         else
         {
            MeshData meshObject = NewMeshItem();
            meshObject.Identifier.Name = name;
            bool createMesh = true;
            // For designed meshes the host's construction dialog fills meshObject by reference,
            // and its return value decides whether the mesh is added.
            if (TabMeshType == MeshType.DesignedMesh)
            {
               MeshAdministrationData selectedAdminData = null; // not used, the old Strakon dialog creates the new design mesh
               GetSelectedMeshesAdminData(ref selectedAdminData);
               using (new SwitchToOldStrakonDialog(true, GetForm()))
               {
                  createMesh = Strakon.DoDesignMeshConstruction(ref meshObject);
               }
            }
            if (createMesh)
            {
               _viewModel.AddItem(meshObject);
            }
            else
               return;
         }

         // Moves the current cell to the last row, where the new item is expected to appear.
         _dataGridView.CurrentCell = _dataGridView.Rows[_dataGridView.RowCount - 1].Cells[0];
      }
      /// <summary>
      /// Copies the selected records, either to another data directory or, when the chosen
      /// directory is the current one, within this admin data under new names.
      /// </summary>
      private void _copyButton_Click(object sender, EventArgs e)
      {
         // True means the selection was empty, the dialog was cancelled, or the copy to another
         // directory has finished, so the local copy is skipped.
         if (CopyIntoAnotherDataDir())
            return;

         if (TabMeshType == MeshType.Supporters)
         {
            // The selection is taken into a list before the loop, so the refill done by each save
            // does not change what is being iterated.
            IEnumerable<SupporterData> selectedSupporters = GetSelectedDataObjects<SupporterData>();
            foreach (SupporterData meshAdministrationData in selectedSupporters)
            {
               // Each copy asks for its own name. Cancelling stops the loop, but copies made
               // before that point are already saved.
               string name = QueryUniqueName(Action.Copy, TabMeshType, _viewModel.MeshAdminData);
               if (name == null)
                  return;
               SupporterData meshDataObject = NewSupporterItem();
               CopySupporterData(meshAdministrationData, meshDataObject);
               meshDataObject.Name = name;
               _viewModel.AddItem(meshDataObject);
               SaveDataToStrakonAdmininstration();
            }
         }

         else
         {
            IEnumerable<MeshData> selectedMeshes = GetSelectedDataObjects<MeshData>();
            foreach (MeshData meshAdministrationData in selectedMeshes)
            {
               string name = QueryUniqueName(Action.Copy, TabMeshType, _viewModel.MeshAdminData);
               if (name == null)
                  return;
               MeshData meshDataObject = NewMeshItem();
               // A designed mesh is first loaded in full from the host administration under its
               // old name with sign "Z", and then its general and direction data are cloned over
               // it.
               if (TabMeshType == MeshType.DesignedMesh)
               {
                  meshDataObject.Identifier.Name = meshAdministrationData.Identifier.Name;
                  meshDataObject.Identifier.MeshType = "Z";
                  Mesh.GetMeshDataFromAdministration(_viewModel.MeshAdminData.DataDirectory, ref meshDataObject);
               }
               CopyMeshData(meshAdministrationData, meshDataObject);
               meshDataObject.Identifier.Name = name;
               _viewModel.AddItem(meshDataObject);
               SaveDataToStrakonAdmininstration();
               // Designed meshes also have their mesh data written to the host separately, after
               // the admin data has been saved.
               if (TabMeshType == MeshType.DesignedMesh)
               {
                  _viewModel.MeshAdminData.SetMeshDataToStrakon(_viewModel.MeshAdminData.DataDirectory, meshDataObject);
               }
            }
         }
      }
      /// <summary>
      /// Deletion works on copies of the supporter or mesh list: the selected objects are removed
      /// from the copy, the copy is set back, and then the whole admin data is saved.
      /// </summary>
      private void _deleteButton_Click(object sender, EventArgs e)
      {
         // SelectedMeshes reads the Name cells, so an empty array means no row is selected.
         if (SelectedMeshes.Length == 0) return;

         string message = ((TabMeshType == MeshType.Supporters) ? Strings.DeleteSupporter : Strings.DeleteMesh);
         var dlgResult = NotifyDialog.ShowMessage(Strings.Delete, message, NotifyButtonSet.YesNo);

         if (dlgResult == NotifyDialogResult.Yes)
         {

            if (TabMeshType == MeshType.Supporters)
            {
               // ToList takes a separate list, so the removals below do not touch the admin data
               // until SetSupporters is called.
               List<SupporterData> supporters = _viewModel.MeshAdminData.GetSupporters().ToList();
               foreach (SupporterData supporter in GetSelectedDataObjects<SupporterData>())
               {
                  supporters.Remove(supporter);
               }
               _viewModel.MeshAdminData.SetSupporters(supporters);
            }
            else
            {
               List<MeshData> meshes = _viewModel.MeshAdminData.GetMeshes().ToList();
               foreach (MeshData mesh in GetSelectedDataObjects<MeshData>())
               {
                  meshes.Remove(mesh);
               }
               _viewModel.MeshAdminData.SetMeshes(meshes);
            }

            // After either branch, the admin data is written to the host and the grid is refilled.
            SaveDataToStrakonAdmininstration();
         }
      }
      /// <summary>
      /// Hands the selected mesh names to the host's welding point view; nothing is refreshed
      /// afterwards.
      /// </summary>
      private void _weldingButton_Click(object sender, EventArgs e)
      {
         if (SelectedMeshes.Length == 0) return;

         using (new SwitchToOldStrakonDialog())
         {
            Strakon.ShowMeshDesignedWeldingPoints(SelectedMeshes);         
         }
      }
      /// <summary>
      /// Special and designed meshes each open their own host print dialog with an admin data
      /// object that holds only the selected meshes. The goto jumps only reach the shared break,
      /// and the other tab types do nothing.
      /// </summary>
      private void _listFormButton_Click(object sender, EventArgs e)
      {
         switch (_tabMeshType)
         {
            case MeshType.SpecialMesh:
               MeshAdministrationData selectedMeshesAdmin = null;
              GetSelectedMeshesAdminData(ref selectedMeshesAdmin);
              using (new SwitchToOldStrakonDialog())
              {
                Strakon.ShowMeshSpecialPrint(ref selectedMeshesAdmin);                
              }
              goto case MeshType.StandardMesh;
            case MeshType.DesignedMesh:
                MeshAdministrationData selectedMeshesAdmin1 = null;
                GetSelectedMeshesAdminData(ref selectedMeshesAdmin1);
                using (new SwitchToOldStrakonDialog())
                {
                  Strakon.ShowMeshDesignedPrint(ref selectedMeshesAdmin1);
                }
                goto case MeshType.StandardMesh;
            case MeshType.StandardMesh:
            case MeshType.Supporters:
            case MeshType.None:
               break;
         }
      }
      /// <summary>
      /// Maps the tab to the host's construction kind, 1 for special and 2 for designed meshes.
      /// Other tabs leave -1 and return without calling the host.
      /// </summary>
      private void _meshDesignButton_Click(object sender, EventArgs e)
      {
         int constrKind = -1;
         switch (_tabMeshType)
         {
            case MeshType.SpecialMesh: // 1 mesh with main- und auxdirection
               constrKind = 1;
               break;
            case MeshType.DesignedMesh: // more than 1 mesh
               constrKind = 2;
               break;
            case MeshType.StandardMesh:
               break;
            case MeshType.Supporters:
               break;
            case MeshType.None:
               break;
         }

         if (constrKind == -1)
         {
            return;
         }
         using (new SwitchToOldStrakonDialog(true, GetForm()))
         {
            // SelectedMesh is empty unless exactly one row is selected, and it is passed on as is.
            Strakon.DoMeshConstruction(SelectedMesh, constrKind);
         }
      }
      /// <summary>
      /// Only the designed mesh tab acts here. The host edits the selected meshes, then each edited
      /// mesh is read back from the administration and its data is cloned into the matching mesh of
      /// the current admin data.
      /// </summary>
      private void _meshEditButton_Click(object sender, EventArgs e)
      {
         switch (_tabMeshType)
         {
            case MeshType.StandardMesh:
            case MeshType.SpecialMesh:
            case MeshType.Supporters:
            case MeshType.None:
               break;
            case MeshType.DesignedMesh: // 1 mesh with main und auxdirection bars
               // Same as in ListForm 
               MeshAdministrationData selectedMeshesAdmin = null;
               GetSelectedMeshesAdminData(ref selectedMeshesAdmin);
               using (new SwitchToOldStrakonDialog(true, GetForm()))
               {
                  Strakon.DoMeshDesignedEdit(ref selectedMeshesAdmin);
               }
               // selectedMeshesAdmin is non-null here, because GetSelectedMeshesAdminData only
               // skips creating it on the Supporters tab.
               foreach (MeshData meshDataObject in selectedMeshesAdmin.AllMeshes)
               {
                  // Read the edit result from the strakon administration
                  MeshData meshData = _viewModel.MeshAdminData.GetMesh(meshDataObject.Identifier.Name, MeshAdminData.GetMeshTypeToSign(meshDataObject.Identifier.MeshType));
                  Mesh.GetMeshDataFromAdministration(_viewModel.MeshAdminData.DataDirectory, ref meshData);
                  // Copy edit result to the current meshAdmin
                  CopyMeshData(meshData, _viewModel.MeshAdminData.GetMesh(meshDataObject.Identifier.Name, MeshAdminData.GetMeshTypeToSign(meshDataObject.Identifier.MeshType)));
                  
                  // UpdateItemInDataGridView repaints the grid's current row, and
                  // RefreshPropertyGrid makes the re-read mesh the shown record.
                  this.UpdateItemInDataGridView();
                  RefreshPropertyGrid(meshData);
               }
               ShowDesignMeshConstructionPicture();
               break;
         }
      }
      /// <summary>
      /// Moves the single selected mesh between the standard and special lists by changing its type
      /// sign. Any tab other than standard targets standard.
      /// </summary>
      private void _changeMeshTypeButton_Click(object sender, EventArgs e)
      {
         MeshType otherMeshType = (TabMeshType == MeshType.StandardMesh ? MeshType.SpecialMesh : MeshType.StandardMesh);
         // Returns null unless exactly one row is selected; the selection handler enables this
         // button only for a single selection.
         MeshData mesh = GetSelectedDataObject<MeshData>();
         string meshName = mesh.Identifier.Name;

          // Mesh name already exists in other area
          if (_viewModel.MeshAdminData.GetAllNames(otherMeshType).Contains(meshName))
          {
               // A name that is already used in the target list blocks the change and shows a
               // message.
               ShowErrorMessage(string.Format(Strings.MeshNameAlreadyInAdmin, "'" + meshName + "'"), false);
               return;
         }
         string titleMessage = Strings.ChangeToStandardMesh;
         string questionMessage = string.Format(Strings.QuestionChangeToStandardMesh, "'" + meshName + "'");
         // The title and question texts default to the standard direction and are swapped when the
         // target is special.
         if (otherMeshType == MeshType.SpecialMesh)
         {
            titleMessage = Strings.ChangeToSpecialMesh;
            questionMessage = string.Format(Strings.QuestionChangeToSpecialMesh, "'" + meshName + "'");
         }

         string[] infoMessage = new string[] { questionMessage, Strings.SupplementChangeMeshType };
         NotifyDialogResult dlgResult = NotifyDialog.ShowMessage(titleMessage, infoMessage, NotifyButtonSet.YesNo);
         if (dlgResult == NotifyDialogResult.No || dlgResult == NotifyDialogResult.Cancel) return;

         // Only the sign changes. RefreshMeshes then refills the items from the admin data without
         // saving anything to the host.
         mesh.Identifier.MeshType = MeshAdminData.GetSignToMeshType(otherMeshType);
         RefreshMeshes();
      }
      /// <summary>
      /// Exports the visible grid under a title chosen by tab type; the standard mesh title also
      /// serves the standard and None tabs.
      /// </summary>
      private void _listButton_Click(object sender, EventArgs e)
      {
         string title = Strings.StandardMeshes;
         if (TabMeshType == MeshType.SpecialMesh) {
            title = Strings.StockMeshes;
         }
         if (TabMeshType == MeshType.DesignedMesh) {
           title = Strings.DesignedMeshes;
         }
         if (TabMeshType == MeshType.Supporters)
         {
            title = Strings.Supporters;
         }
         ExcelExporter.ExportDataGridView(this._dataGridView, title, null);
      }
      /// <summary>
      /// A click re-enables the special mesh error dialogs after a load and rechecks the shown
      /// mesh. With only one row, selecting it may not fire a selection change, so the designed
      /// mesh picture is drawn here.
      /// </summary>
      private void _dataGridView_Click(object sender, EventArgs e)
      {
         _testErrorSpecialMesh = true;
         if (TabMeshType == MeshType.SpecialMesh)
         {
            CheckSpecialMeshConstruction(_currentDataObject as MeshData, true);
         }
         if (_dataGridView.Rows.Count == 1 && TabMeshType == MeshType.DesignedMesh)
         {
            ShowDesignMeshConstructionPicture();
         }
      }
      /// <summary>
      /// Handles a new selection. With nothing selected it clears the designed picture; otherwise
      /// it saves pending grid edits, shows the new first row, updates the picture and the
      /// type-change button, and checks special meshes.
      /// </summary>
      private void _dataGridViewMesh_SelectionChanged(object sender, EventArgs e)
      {
        if (_dataGridView.SelectedRows.Count < 1)
        {
          if (TabMeshType == MeshType.DesignedMesh)
          {
                _pictureDiagram.Image = null;
          }
          return;
        }

        // Runs before RefreshPropertyGrid, while _currentDataObject still refers to the record
        // shown so far, so edits to that record are written back before the grid shows another
        // one.
        SavePropertyValues();

        ICoreObjectWrapper firstRow =GetFrirstFromSelectedItems(true);
        // The property grid is reloaded only when the first selected row differs from the previous
        // one.
        if (!firstRow.Equals(_objWPrev))
        {
          if (firstRow == null)
            RefreshPropertyGrid(null);
          else
            RefreshPropertyGrid(firstRow.DataSource);
        }
        
        // Sign "Z" marks a designed mesh, the same sign NewMeshItem gives to new meshes on that
        // tab.
        if (_currentDataObject is MeshData && (_currentDataObject as MeshData).Identifier.MeshType == "Z")
        {
           ShowDesignMeshConstructionPicture();
        }
        _objWPrev = firstRow;

        // The type change needs exactly one mesh, which matches what GetSelectedDataObject
        // returns.
        bool enableChangeBt = (_dataGridView.SelectedRows.Count == 1);
        _changeMeshTypeButton.Enabled = enableChangeBt;

        if (TabMeshType == MeshType.SpecialMesh)
        {
           CheckSpecialMeshConstruction(_currentDataObject as MeshData, true);
        }
      }

       #endregion  EventHandler
      #region Private Methods
      /// <summary>
      /// Loads a static diagram for standard and special meshes from MeshAdminImages. The key is
      /// the tab type name, an underscore and the configured language, all lower-cased, so
      /// StandardMesh gives a key starting with "standardmesh_". Designed meshes draw a picture per
      /// mesh instead, and supporters show none.
      /// </summary>
      private void SetPropertyImage()
      {
         if (TabMeshType == MeshType.DesignedMesh || TabMeshType == MeshType.Supporters)
            return;

         _pictureDiagram.Image = (Image)MeshAdminImages.ResourceManager.GetObject((TabMeshType.ToString() + "_" + Fensarex.StrakonUtil.Config.Language.ToString()).ToLower());
         _pictureDiagram.Show();
      }
      /// <summary>
      /// Draws the host-rendered picture of the first selected designed mesh. GetMeshPicture fills
      /// in the file path by reference; the file is loaded as WMF scaled to the picture box, and
      /// the background follows the host's drawing background, which is given as a BGR integer.
      /// </summary>
      private void ShowDesignMeshConstructionPicture()
      {
         if (TabMeshType != MeshType.DesignedMesh)
            return;

         // An empty list makes GetFrirstFromSelectedItems return null, which leaves mesh null.
         MeshData mesh = GetFrirstFromSelectedItems(true)?.DataSource as MeshData;
         if (mesh == null)
            return;

         string pictureFile = string.Empty;
         if (Strakon.GetMeshPicture(ref pictureFile, mesh.Identifier.Name, mesh.General.MainDimension, mesh.General.AuxDimension) && !string.IsNullOrEmpty(pictureFile))
         {
            _pictureDiagram.Image = StrakonGraphics.GetImageByFilename(pictureFile, _pictureDiagram.Size, System.Drawing.Imaging.ImageFormat.Wmf, true);
            int background = Strakon.GetDrawingBackground();
            _pictureDiagram.BackColor = Fensarex.StrakonUtil.StrakonColor.ColorFromBgr(background);
            _pictureDiagram.Invalidate();
         }
      }
      /// <summary>
      /// Asks for a new name and returns it only if it is non-empty and not already in
      /// meshAdminData. Cancel or empty input gives null, and a duplicate gives null after a
      /// message.
      /// </summary>
      private string QueryUniqueName(Action action, MeshType meshType, MeshAdminData meshAdminData)
      {
         string title, idText, messageText;
         // Supporter names may have at most 10 characters and mesh names at most 80; the validator
         // enforces this inside the request dialog.
         int maxLength = 10;
         if (meshType == MeshType.Supporters)
         {
            title = (action == Action.Copy) ? Strings.CopySupporter : Strings.CreateSupporter;
            idText = Strings.NameOfNewSupporter;
            messageText = Strings.SupporterNameAlreadyInAdmin;
         }
         else
         {
            maxLength = 80;
            title = (action == Action.Copy) ? Strings.CopyMesh : Strings.CreateMesh;
            idText = Strings.NameOfNewMesh;
            messageText = Strings.MeshNameAlreadyInAdmin;
         }
         
         // This check runs after the texts are chosen, and no dialog is shown when the admin data
         // is missing.
         if (meshAdminData == null)
            return null;

         string name = "";
         var validator = new Fensarex.Util.StringValidator(maxLength);
         if (RequestDialogModel.ShowDialog(title, idText, "", validator, ref name))
         {
            name = name as string;
            if (string.IsNullOrEmpty(name))
               return null;
            // Uniqueness is checked against what GetAllNames returns for MeshType.None, not only
            // against the current tab's type.
            if (meshAdminData.GetAllNames(MeshType.None).Contains(name))
            {
               string message = string.Format(messageText, "'" + name + "'");
               NotifyDialog.ShowMessage(Strings.Report, message, NotifyButtonSet.Ok);
               return null;
            }
            else
               return name;
         }
         return null;
      }
      /// <summary>
      /// When okButton is true the message shows an explicit Ok button set; when false it uses the
      /// NotifyDialog overload without a button set.
      /// </summary>
      private static void ShowErrorMessage(string errorMsg, bool okButton)
      {
         if (okButton)
         {
            NotifyDialog.ShowMessage(Strings.Report, errorMsg, NotifyButtonSet.Ok);
         }
         else
         {
            NotifyDialog.ShowMessage(Strings.Report, errorMsg);
         }
      }
      /// <summary>
      /// Writes the whole admin data to the host, then refills the grid and property grid so they
      /// match what was written.
      /// </summary>
      private void SaveDataToStrakonAdmininstration()
      {
         _viewModel.MeshAdminData.SetAdminDataToStrakon();

         RefreshMeshes();
      }
      /// <summary>
      /// Opens the host's directory dialog at the current data directory and returns whatever the
      /// dialog leaves in the variable: the same path, another path, or an empty string.
      /// </summary>
      private string ChangeDataDirectory(bool storeDataDirectory)
      {
         string searchDir = _viewModel.MeshAdminData.DataDirectory;
         using (new SwitchToOldStrakonDialog())
         {
            Strakon.ShowDataDirectoryChangeDialog(ref searchDir, storeDataDirectory);
         }
         return searchDir;
      }
      /// <summary>
      /// Copies the selected records into the admin data of another data directory. It returns
      /// false only when the user picks the current directory, which tells the caller to copy
      /// locally; every other path returns true, including an empty selection, a cancel or an
      /// unreadable directory.
      /// </summary>
      private bool CopyIntoAnotherDataDir()
      {
         var listNames = new List<string>();
         
         if (TabMeshType == MeshType.Supporters)
         {
            IEnumerable<SupporterData> supportersList = GetSelectedDataObjects<SupporterData>();
            foreach (SupporterData supporter in supportersList)
            {
               listNames.Add(supporter.Name);
            }
         }
         else
         {
            IEnumerable<MeshData> meshesList = GetSelectedDataObjects<MeshData>();
            foreach (MeshData mesh in meshesList)
            {
               listNames.Add(mesh.Identifier.Name);
            }
         }

         if (listNames.Count == 0)
            return true;        //for no selected item

         var originDataDir = _viewModel.MeshAdminData.DataDirectory;
         string destDataDir = ChangeDataDirectory(false);

         if (destDataDir == originDataDir) return false; // New and origin database are the same 
         if (destDataDir.Length == 0) return true; // no new search directory

         // A separate admin data object reads the destination directory; the view model's data
         // stays as it was loaded from the origin.
         MeshAdminData newMeshAdmin = new MeshAdminData();
         if (!newMeshAdmin.GetAdminDataFromStrakon(destDataDir))  // Can't read doc file in new search directory
         {
            return true;
         }
      
         // MeshAdmin types
         IEnumerable<string> namesOfNewMeshAdmin = new List<string>();
         namesOfNewMeshAdmin = newMeshAdmin.GetAllNames(TabMeshType);

         // Copy to another document file
         foreach (string name in listNames)
         {
            bool overwrite = false;
            string newName = name;
            if (newMeshAdmin.GetAllNames(TabMeshType).Contains(name))
            {
               string askMsg; string titleMsg;
               if (TabMeshType == MeshType.Supporters)
               {
                  askMsg = Strings.OverwriteSupporterItem;
                  titleMsg = Strings.TitleSupporterAlreadyInAdmin;
               }
               else
               {
                  askMsg = Strings.OverwriteMeshItem;
                  titleMsg = Strings.TitleMeshAlreadyInAdmin;
               }
               NotifyDialogResult ask = NotifyDialog.ShowMessage(string.Format(titleMsg, "'" + name + "'"), askMsg, NotifyButtonSet.YesNoCancel);
               switch (ask)
               {
                  // Overwrite copies the source's data onto the destination's record and writes
                  // that record. For designed meshes, the destination object is first refilled
                  // from the origin administration.
                  case NotifyDialogResult.Yes:        // overwrite
                     if (TabMeshType == MeshType.Supporters)
                     {
                        SupporterData meshDataObject = newMeshAdmin.GetSupporter(name);
                        if (meshDataObject != null)
                        {
                           CopySupporterData(_viewModel.MeshAdminData.GetSupporter(name), meshDataObject);
                        }
                        newMeshAdmin.SetSupporterDataToStrakon(destDataDir, meshDataObject);
                     }
                     else
                     {
                        MeshData meshDataObject = newMeshAdmin.GetMesh(name, TabMeshType);
                        if (TabMeshType == MeshType.DesignedMesh)
                        {
                           Mesh.GetMeshDataFromAdministration(_viewModel.MeshAdminData.DataDirectory, ref meshDataObject);
                        }
                        if (meshDataObject != null)
                        {
                           CopyMeshData(_viewModel.MeshAdminData.GetMesh(name, TabMeshType), meshDataObject);
                        }
                        newMeshAdmin.SetMeshDataToStrakon(destDataDir, meshDataObject);
                     }
                     overwrite = true;
                     break;

                  case NotifyDialogResult.No:         //Not overwrite, ask for a new name
                     // The new name is checked against the destination, not the origin. A null
                     // result cancels the rest of the copy, which is handled below.
                     newName = QueryUniqueName(Action.Copy, TabMeshType, newMeshAdmin);
                     break;

                  // Cancel stops all remaining names; records written earlier in the loop stay in
                  // the destination.
                  case NotifyDialogResult.Cancel:     //not overwrite, back to oldmeshAdmin
                     newMeshAdmin.GetAdminDataFromStrakon(originDataDir);
                     return true;
               }
            }

            // Copy with non-exist name in new document file or rename copy 
            if (overwrite == false)
            {
               // newName is only null after a rename that was cancelled or rejected.
               if (newName == null)  // cancel rename operation 
               {
                  newMeshAdmin.GetAdminDataFromStrakon(originDataDir);
                  return true;
               }
               if (TabMeshType == MeshType.Supporters)
               {
                  SupporterData meshDataObject = NewSupporterItem();
                  CopySupporterData(_viewModel.MeshAdminData.GetSupporter(name), meshDataObject);
                  meshDataObject.Name = newName;
                  newMeshAdmin.AddSupporter(meshDataObject);
                  newMeshAdmin.SetSupporterDataToStrakon(destDataDir, meshDataObject);
               }
               else
               {
                  MeshData meshDataObject = NewMeshItem();
                  // A designed mesh is loaded in full from the origin administration by its old
                  // name instead of being cloned, and is then renamed.
                  if (TabMeshType == MeshType.DesignedMesh)
                  {
                     meshDataObject.Identifier.Name = name;
                     meshDataObject.Identifier.MeshType = "Z";
                     Mesh.GetMeshDataFromAdministration(_viewModel.MeshAdminData.DataDirectory, ref meshDataObject);
                  }
                  else
                  {
                     CopyMeshData(_viewModel.MeshAdminData.GetMesh(name, TabMeshType), meshDataObject);
                  }
                  meshDataObject.Identifier.Name = newName;
                  newMeshAdmin.AddMesh(meshDataObject);
                  newMeshAdmin.SetMeshDataToStrakon(destDataDir, meshDataObject);
               }
            }             
         }

         // return to original document
         newMeshAdmin.GetAdminDataFromStrakon(originDataDir);
         // As on the cancel paths, newMeshAdmin has read the origin directory again before true is
         // returned.
         return true;
      }

      /// <summary>
      /// Create warning/error message
      /// </summary>
      /// <param name="mesh">Selected mesh in data grid view</param>
      /// <param name="showErrorMsg">True if show error message</param>
      /// <returns>Error message</returns>
      private string CheckSpecialMeshConstruction(MeshData mesh, bool showErrorMsg)
      {
         // Returns null when the tab is not special, when error tests are switched off, or when
         // mesh is null, so a null result means either valid or not checked.
         if (TabMeshType != MeshType.SpecialMesh)
            return null;

         if (!_testErrorSpecialMesh)
            return null;

         if (mesh == null) return null;

         // Checks run in a fixed order: dimensions, spacings, bar counts, then back-calculated
         // dimensions. The first failure returns its message, and also shows it as a dialog when
         // showErrorMsg is true.
         string message = null;
         double meshMes1 = mesh.General.MainDimension;
         double meshMes2 = mesh.General.AuxDimension;
         if (meshMes1 == 0 || meshMes2 == 0)
         {
            message = Strings.MeshMesurementsNotNull;
            if (showErrorMsg == true)
            {
               ShowErrorMessage(Strings.MeshMesurementsNotNull, true);
            }
            return Strings.MeshMesurementsNotNull;
         }
         double wireSpacing1 = mesh.MainDirection.WireSpacing;
         double wireSpacing2 = mesh.AuxDirection.WireSpacing;
         if (wireSpacing1 == 0 || wireSpacing2 == 0)
         {
            message = Strings.MeshSpacingNotNull;
            if (showErrorMsg == true)
            {
               ShowErrorMessage(message, true);
            }
            return message;
         }
         double overhangline1 = mesh.MainDirection.OverhangFirstBar;
         double overhangline2 = mesh.MainDirection.OverhangLastBar;
         double overhangcolumn1 = mesh.AuxDirection.OverhangFirstBar;
         double overhangcolumn2 = mesh.AuxDirection.OverhangLastBar;
         int numberOfFrameBarsLeft = mesh.MainDirection.NumberOfFrameBarsLeft;      // Frame bars on the left side
         int numberOfFrameBarsRight = mesh.MainDirection.NumberOfFrameBarsRight;    // Frame bars on the right side
         int numberOfFrameBarsBelow = mesh.AuxDirection.NumberOfFrameBarsLeft;      // Frame bars below
         int numberOfFrameBarsOver = mesh.AuxDirection.NumberOfFrameBarsRight;      // Frame bars on the top
         int numberOfFrameBarsInColumn = numberOfFrameBarsLeft + numberOfFrameBarsRight;
         int numberOfFrameBarsInLine = numberOfFrameBarsBelow + numberOfFrameBarsOver;

         // Intern main bars and aux bars
         int calcWireCount1 = (int)((meshMes2 - overhangcolumn1 - overhangcolumn2) / wireSpacing1 + 1e-05) + 1 - numberOfFrameBarsInColumn;
         int calcWireCount2 = (int)((meshMes1 - overhangline2 - overhangline1) / wireSpacing2 + 1e-05) + 1 - numberOfFrameBarsInLine;
         // Zero or fewer interior bars means the frame bars use up the whole span.
         if (calcWireCount1 <= 0)
         {
            message = Strings.TooManyMainBarsBorder;
            if (showErrorMsg == true)
            {
               ShowErrorMessage(message, true);
            }
            return message;
         }
         if (calcWireCount2 <= 0)
         {
            message = Strings.TooManyAuxBarsBorder;
            if (showErrorMsg == true)
            {
               ShowErrorMessage(message, true);
            }
            return message;
         }
         // The dimensions are rebuilt from the counts, rounded to one decimal, and must exactly
         // equal the entered ones, so each span must be a whole multiple of its spacing. The
         // defaults give (19 - 1) × 12.5 + 5 = 230 and 38 × 15 + 5 = 575. An aux dimension of 231
         // still yields 19 bars, rebuilds to 230 and fails.
         double backwardMeshMeas1 = Math.Round((calcWireCount1 + numberOfFrameBarsInColumn - 1) * wireSpacing1 + overhangcolumn1 + overhangcolumn2, 1);
         double backwardMeshMeas2 = Math.Round((calcWireCount2 + numberOfFrameBarsInLine - 1) * wireSpacing2 + overhangline1 + overhangline2, 1);
         // Main spacing is laid across the aux dimension, so a mismatch here reports the aux
         // direction error, and the main direction error is reported below.
         if (backwardMeshMeas1 != meshMes2)
         {
            message = Strings.ErrorAuxDirSpecialMesh;
            if (showErrorMsg == true)
            {
               ShowErrorMessage(message, true);
            }
            return message;
         }
         if (backwardMeshMeas2 != meshMes1)
         {
            message = Strings.ErrorMainDirSpecialMesh;
            if (showErrorMsg == true)
            {
               ShowErrorMessage(message, true);
            }
            return message;
         }
         return message;
      }
      /// <summary>
      /// Appends a diameter missing from the construction list, together with a bar weight equal to
      /// a fixed factor times the diameter squared, and returns its index, which is the new last
      /// position. Both lists grow together so their indexes stay aligned.
      /// </summary>
      private int addDiameterValues(List<double> durchm, List<double> stabgew, double matld1)
      {
         int result;
         durchm.Add(matld1);
         stabgew.Add(0.006166946378996763 * matld1 * matld1);
         result = durchm.Count - 1;
         return result;
      }

      /// <summary>
      /// Computes the weight per area, weight per mesh and the two cross-section values of the
      /// current special mesh from its layout. It returns false, with all outputs zero, on another
      /// tab, with no current record, with a zero spacing or dimension, or with a negative bar
      /// count.
      /// </summary>
      private bool CalculateSpecialMeshValue(out double weight, out double weightM, out double asX, out double asY)
      {
         weight = weightM = asX = asY = 0.0;
         if (TabMeshType != MeshType.SpecialMesh)
            return false;

         if (_currentDataObject == null)
            return false;

         MeshData mesh = _currentDataObject as MeshData;
         string location = Fensarex.StrakonUtil.Config.StrakonDirectory + "\\";
         // The construction data supplies the standard diameter list and the bar weight list with
         // matching indexes; location is the host directory with a trailing backslash.
         DesignMeshConstructionData matbu = new DesignMeshConstructionData(DesignMeshCreateDialog.BarDirectionName.MainDirection, 8.0, 100.0, location);
         List<double> listConstructionDiameters = matbu.GetListConstructionDiameters();
         List<double> listBarWeights = matbu.GetListBarWeights();

         double dim1 = mesh.General.MainDimension;
         double dim2 = mesh.General.AuxDimension;
         double teil1 = mesh.MainDirection.WireSpacing;
         double teil2 = mesh.AuxDirection.WireSpacing;
         if (teil1 == 0.0 || teil2 == 0.0)
         {
            return false;
         }
         double ovtop = mesh.MainDirection.OverhangFirstBar;
         double ovbottom = mesh.MainDirection.OverhangLastBar;
         double ovleft = mesh.AuxDirection.OverhangFirstBar;
         double ovright = mesh.AuxDirection.OverhangLastBar;
         int nsrahmenl = mesh.MainDirection.NumberOfFrameBarsLeft;
         int nsrahmenr = mesh.MainDirection.NumberOfFrameBarsRight;
         int nqrahmenl = mesh.AuxDirection.NumberOfFrameBarsLeft;
         int nqrahmenr = mesh.AuxDirection.NumberOfFrameBarsRight;
         double gew_m = mesh.General.WeightM;
         double mainDiameterInside = mesh.MainDirection.DiameterInside;
         // Kinds are stored starting at 0 and are shifted to 1..3 here, where they act as a
         // multiplier on the bars per position; any value outside that range counts as 1.
         int mainKindOfDiameterInside = mesh.MainDirection.KindOfDiameterInside + 1;
         if (mainKindOfDiameterInside < 1 || mainKindOfDiameterInside > 3)
         {
            mainKindOfDiameterInside = 1;
         }
         double mainDiameterFrame = mesh.MainDirection.DiameterFrame;
         int mainKindOfDiameterFrame = mesh.MainDirection.KindOfDiameterFrame + 1;
         if (mainKindOfDiameterFrame < 1 || mainKindOfDiameterFrame > 3)
         {
            mainKindOfDiameterFrame = 1;
         }
         double auxDiameterInside = mesh.AuxDirection.DiameterInside;
         int auxKindOfDiameterInside = mesh.AuxDirection.KindOfDiameterInside + 1;
         if (auxKindOfDiameterInside < 1 || auxKindOfDiameterInside > 3)
         {
            auxKindOfDiameterInside = 1;
         }
         double auxDiameterFrame = mesh.AuxDirection.DiameterFrame;
         int auxKindOfDiameterFrame = mesh.AuxDirection.KindOfDiameterFrame + 1;
         if (auxKindOfDiameterFrame < 1 || auxKindOfDiameterFrame > 3)
         {
            auxKindOfDiameterFrame = 1;
         }
         // A positive short-bar length switches on the split into full and short bars further
         // down.
         double laenkr = mesh.MainDirection.LengthShortBars;
         if (dim1 * dim2 * teil1 * teil2 == 0.0)
         {
            return false;
         }
         int anzlinie = nsrahmenl + nsrahmenr;
         int anzspalte = nqrahmenl + nqrahmenr;
         // Interior bar counts as in CheckSpecialMeshConstruction, but without the 1e-05
         // tolerance; the defaults give i = 19 and j = 39.
         int i = (int)((dim2 - ovleft - ovright) / teil1) + 1 - anzlinie;
         int j = (int)((dim1 - ovbottom - ovtop) / teil2) + 1 - anzspalte;
         if (i < 0 || j < 0)
         {
            return false;
         }
         // Each of the four diameters gets its index in the list, and unknown diameters are
         // appended, so no index is -1 afterwards.
         int mainInsideIndex = listConstructionDiameters.IndexOf(mainDiameterInside);
         if (mainInsideIndex == -1)
         {
            mainInsideIndex = addDiameterValues(listConstructionDiameters, listBarWeights, mainDiameterInside);
         }
         int mainFrameIndex = listConstructionDiameters.IndexOf(mainDiameterFrame);
         if (mainFrameIndex == -1)
         {
            mainFrameIndex = addDiameterValues(listConstructionDiameters, listBarWeights, mainDiameterFrame);
         }
         int auxInsideIndex = listConstructionDiameters.IndexOf(auxDiameterInside);
         if (auxInsideIndex == -1)
         {
            auxInsideIndex = addDiameterValues(listConstructionDiameters, listBarWeights, auxDiameterInside);
         }
         int auxFrameIndex = listConstructionDiameters.IndexOf(auxDiameterFrame);
         if (auxFrameIndex == -1)
         {
            auxFrameIndex = addDiameterValues(listConstructionDiameters, listBarWeights, auxDiameterFrame);
         }
         if (mainInsideIndex < 0 || mainFrameIndex < 0 || auxInsideIndex < 0 || auxFrameIndex < 0)
         {
            return false;
         }
         double mainInsideWeight = 0.0;
         double mainFrameWeight = 0.0;
         double auxInsideWeight = 0.0;
         double auxFrameWeight = 0.0;
         // An index of 0 contributes no weight. Each weight is bar count × kind × bar length / 100
         // × the bar weight for that diameter; main bars run along the main dimension and aux bars
         // along the aux dimension.
         if (mainInsideIndex > 0)
         {
            mainInsideWeight = (double)i * (double)mainKindOfDiameterInside * dim1 / 100.0 * listBarWeights[mainInsideIndex];
         }
         if (mainFrameIndex > 0)
         {
            mainFrameWeight = (double)anzlinie * (double)mainKindOfDiameterFrame * dim1 / 100.0 * listBarWeights[mainFrameIndex];
         }
         if (auxInsideIndex > 0)
         {
            auxInsideWeight = (double)j * (double)auxKindOfDiameterInside * dim2 / 100.0 * listBarWeights[auxInsideIndex];
         }
         if (auxFrameIndex > 0)
         {
            auxFrameWeight = (double)anzspalte * (double)auxKindOfDiameterFrame * dim2 / 100.0 * listBarWeights[auxFrameIndex];
         }
         // With short bars, the interior main bars are split between full and short lengths. With
         // no frame bars and i = 19, fullBars = 10 and shortBars = 9. Frame bars on one side give
         // 10 short and 9 full; frame bars on both sides give 9 full and 10 short.
         if (laenkr > 0.0)
         {
            int barCount = i + anzlinie;
            if (mainKindOfDiameterInside <= 2)
            {
               int fullBars = 0;
               int shortBars = 0;
               if (nsrahmenl * nsrahmenr > 0)
               {
                  fullBars = (barCount - anzlinie) / 2;
                  shortBars = barCount - anzlinie - fullBars;
               }
               else if (nsrahmenl + nsrahmenr > 0)
               {
                  shortBars = (barCount + 1 - anzlinie) / 2;
                  fullBars = barCount - anzlinie - shortBars;
               }
               else
               {
                  fullBars = (barCount + 1) / 2;
                  shortBars = barCount - fullBars;
               }
               if (mainInsideIndex > 0)
               {
                  mainInsideWeight = (double)shortBars * (double)mainKindOfDiameterInside * laenkr / 100.0 * listBarWeights[mainInsideIndex] + (double)fullBars * (double)mainKindOfDiameterInside * dim1 / 100.0 * listBarWeights[mainInsideIndex];
               }
            }
            // Kind 3 replaces the earlier result: every bar counts once at full length and once at
            // short-bar length, without the kind multiplier.
            if (mainKindOfDiameterFrame == 3)
            {
               mainFrameWeight = (double)anzlinie * laenkr / 100.0 * listBarWeights[mainFrameIndex] + (double)anzlinie * dim1 / 100.0 * listBarWeights[mainFrameIndex];
            }
            if (mainKindOfDiameterInside == 3)
            {
               mainInsideWeight = (double)i * laenkr / 100.0 * listBarWeights[mainInsideIndex] + (double)i * dim1 / 100.0 * listBarWeights[mainInsideIndex];
            }
         }
         double totalWeight = mainInsideWeight + mainFrameWeight + auxInsideWeight + auxFrameWeight;
         double weightPerArea = 0.0;
         // The dimension product divided by 10000 (575 × 230 gives 13.225) divides the total
         // weight to give the weight per area; both weights are rounded to three decimals.
         double area = dim1 * dim2 / 10000.0;
         if (area > 0.0)
         {
            weightPerArea = totalWeight / area;
         }
         weight = Math.Round(weightPerArea, 3);
         int digits = 3;
         weightM = Math.Round(totalWeight, digits);
         double innerLength = dim2 - ovleft - ovright;
         // The cross-section uses the interior span divided into whole spacing steps, with the
         // spacing rounded to one decimal. For the defaults, 225 / 12.5 gives 18 steps and a
         // spacing of 12.5; an 8 mm bar is 0.8 cm with an area of 0.5027, so asX = 0.5027 × 100 /
         // 12.5 ≈ 4.02. A step count of 0 leaves asX at 0.
         int spacingCount = (int)Math.Round(innerLength / teil1, 1);
         double mainDiameterCm = mainDiameterInside / 10.0;
         // The main bar area counts at most two bars per position through Math.Min, while the aux
         // area below uses its kind directly.
         double mainBarArea = mainDiameterCm * mainDiameterCm * Math.PI * 0.25 * (double)Math.Min(2, mainKindOfDiameterInside);
         if (spacingCount != 0)
         {
            asX = mainBarArea * 100.0 / Math.Round(innerLength / (double)spacingCount, 1);
         }
         innerLength = dim1 - ovtop - ovbottom;
         spacingCount = (int)Math.Round(innerLength / teil2, 1);
         double auxDiameterCm = auxDiameterInside / 10.0;
         // For the defaults, 570 / 15 gives 38 steps of 15; a 6 mm bar has an area of 0.2827, so
         // asY ≈ 1.885.
         double auxBarArea = auxDiameterCm * auxDiameterCm * Math.PI * 0.25 * (double)auxKindOfDiameterInside;
         if (spacingCount != 0)
         {
            asY = auxBarArea * 100.0 / Math.Round(innerLength / (double)spacingCount, 1);
         }
         return true;
      }

      /// <summary>
      /// Writes the property grid back into _currentDataObject and refreshes the view values of the
      /// grid's current row item. It does nothing when there are no rows, no current row, or no
      /// current record.
      /// </summary>
      public void SavePropertyValues()
      {
        int row = -1;
        if (_dataGridView.RowCount > 0)
        {
          if (_dataGridView.CurrentRow == null)
            return;
          row = _dataGridView.CurrentRow.Index;
        }
        else
          return;

        if (_currentDataObject == null) return;

        FillDataFromPropertyGrid(_currentDataObject);
        (_viewModel.Items[row] as ICoreObjectWrapper).FromModelToView();
      }

      /// <summary>
      /// Copies the grid model's values into dataObject; when the model is not a
      /// BasicMeshPropertyModel, including when it is null, nothing is written.
      /// </summary>
      private void FillDataFromPropertyGrid(Fensarex.StrakonInterfaces.Core.Object dataObject)
      {
         BasicMeshPropertyModel model = _propertyGrid.Model as BasicMeshPropertyModel;
         if (model == null) return;
         model.FromModelToObject(dataObject);
      }
      /// <summary>
      /// Builds an admin data object holding only the selected meshes, in row order. On the
      /// Supporters tab the reference is left as it was passed in.
      /// </summary>
      private void GetSelectedMeshesAdminData(ref MeshAdministrationData selectedMeshesAdmin)
      {
         if (_tabMeshType == MeshType.Supporters) return;
         selectedMeshesAdmin = new MeshAdministrationData();
         var selectedMeshes = new List<MeshData>();
         selectedMeshes.AddRange(GetSelectedDataObjects<MeshData>());
         selectedMeshesAdmin.AllMeshes = (ListWrapper<MeshData>)selectedMeshes;
      }

      /// <summary>
      /// The data objects behind the selected rows, in row order.
      /// </summary>
      private List<T> GetSelectedDataObjects<T>() where T : Fensarex.StrakonInterfaces.Core.Object
      {
         List<T> objects = new List<T>();
         foreach (DataGridViewRow row in _dataGridView.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index))
         {
            // Rows whose item is not a T are skipped, and the result is a new list, so later
            // changes to the grid do not alter it.
            T data = ((ICoreObjectWrapper)_viewModel.Items[row.Index]).DataSource as T;
            if (data != null)
               objects.Add(data);
         }
         return objects;
      }

      /// <summary>
      /// Returns the single selected record of type T, or null when zero or several rows are
      /// selected.
      /// </summary>
      private T GetSelectedDataObject<T>() where T : Fensarex.StrakonInterfaces.Core.Object
      {
         List<T> objects = this.GetSelectedDataObjects<T>();
         if (objects.Count == 1)
         {
            return objects[0];
         }
         return null;
      }
      /// <summary>
      /// Builds a new mesh with defaults for the tab: sign M with 500 × 215 for standard and None,
      /// sign L with 575 × 230 for special, and sign Z with zero sizes for designed. It returns
      /// null on the Supporters tab.
      /// </summary>
      private MeshData NewMeshItem()
      {
         if (TabMeshType == MeshType.Supporters) return null;

         MeshData meshDataObject = new MeshData();

         meshDataObject.Identifier = new Identifier();
         meshDataObject.Identifier.Name = String.Empty;
         meshDataObject.Identifier.SteelGrade = String.Empty;
         // The steel grade defaults to the first grade in the admin data, or stays empty if there
         // are none.
         List<string> listSteelGrades = _viewModel.MeshAdminData.GetSteelGrades();
         if (listSteelGrades.Count > 0)
            meshDataObject.Identifier.SteelGrade = listSteelGrades[0];

         meshDataObject.General = new GenericSpecification();
         meshDataObject.MainDirection = new MainDirectionSpecification();
         meshDataObject.AuxDirection = new AuxDirectionSpecification();

         switch (TabMeshType)
         {
            case MeshType.StandardMesh:
            case MeshType.None:
               meshDataObject.Identifier.MeshType = "M";
               meshDataObject.General.MainDimension = 500.0;
               meshDataObject.General.AuxDimension = 215.0;
               meshDataObject.General.MainDiameter = 6.0;
               meshDataObject.MainDirection.DiameterInside = 6.0;
               meshDataObject.General.AuxDiameter = 6.0;
               meshDataObject.AuxDirection.DiameterInside = 6.0;
               meshDataObject.MainDirection.WireSpacing = 15.0;
               meshDataObject.AuxDirection.WireSpacing = 15.0;
               meshDataObject.MainDirection.OverhangFirstBar = 2.5;
               meshDataObject.MainDirection.OverhangLastBar = 2.5;
               meshDataObject.AuxDirection.OverhangFirstBar = 2.5;
               meshDataObject.AuxDirection.OverhangLastBar = 2.5;
               break;
            case MeshType.SpecialMesh:
               meshDataObject.Identifier.MeshType = "L";
               meshDataObject.General.MainDimension = 575.0;
               meshDataObject.General.AuxDimension = 230.0;
               meshDataObject.General.MainDiameter = 8.0;
               meshDataObject.MainDirection.DiameterInside = 8.0;
               meshDataObject.General.AuxDiameter = 6.0;
               meshDataObject.AuxDirection.DiameterInside = 6.0;
               meshDataObject.MainDirection.WireSpacing = 12.5;
               meshDataObject.AuxDirection.WireSpacing = 15.0;
               meshDataObject.MainDirection.OverhangFirstBar = 2.5;
               meshDataObject.MainDirection.OverhangLastBar = 2.5;
               meshDataObject.AuxDirection.OverhangFirstBar = 2.5;
               meshDataObject.AuxDirection.OverhangLastBar = 2.5;
               break;
            case MeshType.DesignedMesh:
               meshDataObject.Identifier.MeshType = "Z";
               meshDataObject.General.MainDimension = 0.0;
               meshDataObject.General.AuxDimension = 0.0;
               meshDataObject.General.MainDiameter = 0.0;
               meshDataObject.General.AuxDiameter = 0.0;
               meshDataObject.MainDirection.WireSpacing = 10.0;
               meshDataObject.AuxDirection.WireSpacing = 10.0;
               meshDataObject.MainDirection.KindOfDiameterInside = 0;
               meshDataObject.AuxDirection.DiameterInside = 0.0;
               meshDataObject.MainDirection.OverhangFirstBar = 0.0;
               meshDataObject.MainDirection.OverhangLastBar = 0.0;
               meshDataObject.AuxDirection.OverhangFirstBar = 0.0;
               meshDataObject.AuxDirection.OverhangLastBar = 0.0;
               break;
         }
         // The date is built as day.month.year without zero padding.
         meshDataObject.General.Date = DateTime.Now.Day.ToString() + "." + DateTime.Now.Month.ToString() + "." + DateTime.Now.Year.ToString();
         meshDataObject.General.DescriptionText = String.Empty;
         meshDataObject.General.Set = String.Empty;
         meshDataObject.General.Weight = 0.0;
         meshDataObject.General.WeightM = 0.0;
         meshDataObject.General.MainReinforceValue = 0;
         meshDataObject.General.AuxReinforceValue = 0;
         meshDataObject.General.MainLapLengthBearing = 0;
         meshDataObject.General.MainLapLengthSpace = 0;
         meshDataObject.General.AuxLapLength = 0;
         meshDataObject.General.Calculation = false;
         // The frame diameter and the frame, kind and short-bar fields are reset for every type
         // after the switch, overriding anything the switch set for them.
         meshDataObject.MainDirection.DiameterFrame = 4.0;
         meshDataObject.MainDirection.KindOfDiameterFrame = 0;
         meshDataObject.MainDirection.KindOfDiameterInside = 0;
         meshDataObject.MainDirection.NumberOfFrameBarsLeft = 0;
         meshDataObject.MainDirection.NumberOfFrameBarsRight = 0;
         meshDataObject.MainDirection.BeginShortBars = 0.0;
         meshDataObject.MainDirection.LengthShortBars = 0.0;
         meshDataObject.AuxDirection.DiameterFrame = 4.0;
         meshDataObject.AuxDirection.KindOfDiameterFrame = 0;
         meshDataObject.AuxDirection.KindOfDiameterInside = 0;
         meshDataObject.AuxDirection.NumberOfFrameBarsLeft = 0;
         meshDataObject.AuxDirection.NumberOfFrameBarsRight = 0;
         if (meshDataObject.Identifier.MeshType.Equals(MeshType.DesignedMesh))
         {
            meshDataObject.DesignMeshConstruction = new DesignMeshBars();
         }
         return meshDataObject;
      }
      /// <summary>
      /// Returns a new supporter with type "A", group "APSTA", the current date in the same format
      /// as meshes, and zero sizes; it returns null outside the Supporters tab.
      /// </summary>
      private SupporterData NewSupporterItem()
      {
         if (TabMeshType != MeshType.Supporters)
         {
            return null;
         }
         SupporterData supporterData = new SupporterData();
         supporterData.Name = String.Empty;
         supporterData.Type = "A";
         supporterData.Date = Convert.ToString(DateTime.Now.Day) + "." + Convert.ToString(DateTime.Now.Month) + "." + Convert.ToString(DateTime.Now.Year);
         supporterData.DescriptionText = String.Empty;
         supporterData.Length = 0.0;
         supporterData.Height = 0.0;
         supporterData.Weight = 0.0;
         supporterData.GroupName = "APSTA";
         return supporterData;
      }
      /// <summary>
      /// Copies the steel grade and clones General and both direction specifications; the name and
      /// mesh type stay as the caller set them on newMesh.
      /// </summary>
      private void CopyMeshData(MeshData meshToCopy, MeshData newMesh)
      {
         newMesh.Identifier.SteelGrade = meshToCopy.Identifier.SteelGrade;
         newMesh.General = meshToCopy.General.MakeClone();
         newMesh.MainDirection = meshToCopy.MainDirection.MakeClone();
         newMesh.AuxDirection = meshToCopy.AuxDirection.MakeClone();
      }
      /// <summary>
      /// Name, type and date are not copied; callers set the name afterwards.
      /// </summary>
      private void CopySupporterData(SupporterData supporterToCopy, SupporterData newSupporter)
      {
         newSupporter.DescriptionText = supporterToCopy.DescriptionText;
         newSupporter.Length = supporterToCopy.Length;
         newSupporter.Height = supporterToCopy.Height;
         newSupporter.Weight = supporterToCopy.Weight;
         newSupporter.GroupName = supporterToCopy.GroupName;
      }
      /// <summary>
      /// Refills the items and the property grid for the first selected row; it does nothing while
      /// the tab type is None.
      /// </summary>
      internal void RefreshMeshes()
      {
         if (_tabMeshType != MeshType.None)
         {
            _viewModel.FillItems();
            FillPropertyGrid();
         }
      }
      private void FillPropertyGrid()
      {
            // Both branches end up in RefreshPropertyGrid(Object), because the generic overload's
            // T2 cannot be inferred from the argument; that method then picks the model by
            // TabMeshType.
            Fensarex.StrakonInterfaces.Core.Object dataObject = (GetFrirstFromSelectedItems(true) == null) ? null : GetFrirstFromSelectedItems(true).DataSource;
            if (TabMeshType == MeshType.Supporters)
            {
                if (dataObject == null)
                {
               RefreshPropertyGrid((SupporterData)null);
                }
                else
                {
               RefreshPropertyGrid(dataObject as SupporterData);
                }
            }
            else
            {
                if (dataObject == null)
                {
               RefreshPropertyGrid((MeshData)null);
                }
                else
                {
               RefreshPropertyGrid(dataObject as MeshData);
                }
            }
      }
      /// <summary>
      /// Needs a current row: it refreshes that row's item values and repaints the row.
      /// </summary>
      private void UpdateItemInDataGridView()
      {         
         (_viewModel.Items[_dataGridView.CurrentRow.Index] as ICoreObjectWrapper).FromModelToView();
         _dataGridView.InvalidateRow(_dataGridView.CurrentRow.Index);
      }
      /// <summary>
      /// Adds a text column bound through dataPropertyName that can be sorted by clicking its
      /// header.
      /// </summary>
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
      /// <summary>
      /// Returns the unit's abbreviation appended to an empty string.
      /// </summary>
      private string GetUnitInfo(Util.Unit unit)
      {
         return unit.AddAbbreviation("");
      }

      /// <summary>
      /// Each call creates a new ToolTip. Each tab only switches the buttons it names on or off, so
      /// any button not named keeps its previous visibility.
      /// </summary>
      private void SetButtons()
      {
         ToolTip toolTip1 = new ToolTip();
         toolTip1.ShowAlways = true;
         toolTip1.SetToolTip(_newButton, Strings.New);
         toolTip1.SetToolTip(_copyButton, Strings.Copy);
         toolTip1.SetToolTip(_deleteButton, Strings.Delete);

         toolTip1.SetToolTip(_meshDesignButton, Strings.MeshSchedule + "...");
         toolTip1.SetToolTip(_meshEditButton, Strings.Edit + "...");
         toolTip1.SetToolTip(_weldingButton, Strings.Welding + "...");

         toolTip1.SetToolTip(_listFormButton, Strings.ListForm + "...");
         toolTip1.SetToolTip(_listButton, Strings.ExportToExcel + "...");
         toolTip1.SetToolTip(_changeDefinitionSetButton, Strings.OpenDefinitionSet);

         switch (_tabMeshType)
         {
            case MeshType.StandardMesh:
               toolTip1.SetToolTip(_changeMeshTypeButton, Strings.ChangeToSpecialMesh);
               _changeMeshTypeButton.Image = Images.GetIcon((IconId20X20)150);
               _changeMeshTypeButton.Visible = true;
               this._definitionSetTextBox.Visible = false;
               this._changeDefinitionSetButton.Visible = false;
               break;
            case MeshType.SpecialMesh:
               toolTip1.SetToolTip(_changeMeshTypeButton, Strings.ChangeToStandardMesh);
               _changeMeshTypeButton.Image = Images.GetIcon((IconId20X20)151);
               _changeMeshTypeButton.Visible = true;
               _meshDesignButton.Visible = true;
               _listFormButton.Visible = true;
               break;
            case MeshType.DesignedMesh:
               _changeMeshTypeButton.Visible = false;
               _meshDesignButton.Visible = true;
               _meshEditButton.Visible = true;
               _listFormButton.Visible = true;
               _weldingButton.Visible = true;
               // In the SteelFabricStatik package, the designed tab hides the buttons for creating
               // and constructing meshes.
               if (Fensarex.StrakonUtil.Config.StrakonPackage == Fensarex.StrakonUtil.StrakonPackage.SteelFabricStatik)
               {
                  _newButton.Visible = false;
                  _meshDesignButton.Visible = false;
               }
               break;
            case MeshType.Supporters:
               this._definitionSetTextBox.Visible = false;
               this._changeDefinitionSetButton.Visible = false;
               break;
            case MeshType.None:
               break;
         }
      }
      /// <summary>
      /// The Supporters tab uses the supporter model; every other tab uses the mesh model.
      /// </summary>
      private void RefreshPropertyGrid(Fensarex.StrakonInterfaces.Core.Object value)
      {
         if (TabMeshType == MeshType.Supporters)
         {
            RefreshPropertyGrid<SupporterData, SupporterPropertyModel>(value as SupporterData);
            return;
         }
         RefreshPropertyGrid<MeshData, MeshPropertyModel>(value as MeshData);
      }

      /// <summary>
      /// A null object clears the grid and, on the designed tab, blanks the picture, but leaves
      /// _currentDataObject unchanged.
      /// </summary>
      private void RefreshPropertyGrid<T1, T2>(T1 dataObject) where T1: Fensarex.StrakonInterfaces.Core.Object where T2 : BasicMeshPropertyModel
      {
         if (dataObject == null)
         {
            _propertyGrid.Model = null;
            _propertyGrid.Clear();
            if (TabMeshType == MeshType.DesignedMesh)
            {
               this._pictureDiagram.Image = null;
               this._pictureDiagram.Show();
            }
            return;
         }

         _currentDataObject = dataObject;       // set for property changed event

         // The model is created once, on the first non-null object, and loaded with OnLoadForm;
         // later calls reuse it and update it with PropertiesUpdateReason.Change.
         if (_propertyGrid.Model == null)
         {
            if (typeof(T2) == typeof(MeshPropertyModel))
            {
               _propertyGrid.Model = new MeshPropertyModel(_viewModel.MeshAdminData, _tabMeshType);
            }
            else if (typeof(T2) == typeof(SupporterPropertyModel))
            {
               _propertyGrid.Model = new SupporterPropertyModel(_viewModel.MeshAdminData);
            }
            (_propertyGrid.Model as T2).FromObjectToModel(dataObject);
            _propertyGrid.OnLoadForm();
         }
         else
         {
            (_propertyGrid.Model as T2).FromObjectToModel(dataObject);
            _propertyGrid.UpdatePropertyGrid(PropertiesUpdateReason.Change);
         }
      }

      /// <summary>
      /// Rebuilds the property model for the current record when the tab becomes active, then
      /// rechecks a special mesh with dialogs. Without a current record the grid is left alone.
      /// </summary>
      internal void OnActivate()
      {
         BasicMeshPropertyModel model = null;
         switch (_tabMeshType)
         {
            case MeshType.StandardMesh:
            case MeshType.SpecialMesh:
            case MeshType.DesignedMesh:
               if (_currentDataObject != null)
                  model = new MeshPropertyModel(_viewModel.MeshAdminData, _tabMeshType);
               break;
            case MeshType.Supporters:
               if (_currentDataObject != null)
                  model = new SupporterPropertyModel(_viewModel.MeshAdminData);
               break;
         }

         if (_currentDataObject != null)
         {
            model.FromObjectToModel(_currentDataObject);
            _propertyGrid.Model = model;
            _propertyGrid.OnLoadForm();
         }

         if (TabMeshType == MeshType.SpecialMesh)
         {
            CheckSpecialMeshConstruction(_currentDataObject as MeshData, true);
         }
      }
      /// <summary>
      /// The control must sit exactly four parents below its form; otherwise the cast fails or a
      /// null parent throws.
      /// </summary>
      private Form GetForm()
      {
         return (Form)this.Parent.Parent.Parent.Parent;
      }
      private MeshType GetTabMeshTypeFromMesh(string sMeshType)
      {
         return MeshAdminData.GetMeshTypeToSign(sMeshType);
      }
      /// <summary>
      /// Parses "day.month.year". Two-digit years above 50 map to the 1900s and the rest to the
      /// 2000s, so 99 gives 1999 and 24 gives 2024. Fewer than three parts, or non-numeric parts,
      /// throw.
      /// </summary>
      private DateTime ParseDate(string value)
      {
         string[] tokens = value.Split('.');
         int year = Int32.Parse(tokens[2]);
         int month = Int32.Parse(tokens[1]);
         int day = Int32.Parse(tokens[0]);
         if (year < 100)
         {
            if (year > 50)
            {
               year = year + 1900;
            }
            else
            {
               year = year + 2000;
            }
         }
         return new DateTime(year, month, day);
      }
      /// <summary>
      /// Predicate that matches a snapshot by the current mesh's name; _currentDataObject must be a
      /// MeshData.
      /// </summary>
      private bool getMeshName(MeshTemp mesh)
      {
         return mesh.Name.Equals((_currentDataObject as MeshData).Identifier.Name);
      }
      #endregion Private Methods
      #region Properties
      /// <summary>
      /// Stays None until TabMeshType is set, and while it is None most handlers do nothing or take
      /// their default branches.
      /// </summary>
      MeshType _tabMeshType = MeshType.None;

        /// <summary>
        /// SetMeshAdministration sets this to false while loading and back to true when it ends,
        /// and every grid click also sets it to true; while it is false,
        /// CheckSpecialMeshConstruction returns null.
        /// </summary>
        private bool _testErrorSpecialMesh = true;
        /// <summary>
        /// Test error allows meesage, don't at activate
        /// </summary>
        #endregion
      #region Event Handling for PropertyGrid
      private void _propertyGrid_PropertyChanged(object sender, VisualHint.SmartPropertyGrid.PropertyChangedEventArgs e)
      {
         // For special meshes, each edited property is validated, saved and put through the
         // calculation handling; on every tab except None, the grid values are then written into
         // the record and its row is repainted.
         if (TabMeshType == MeshType.None) return;

         // if special mesh, check whether construction is correct
         if (TabMeshType == MeshType.SpecialMesh)
         {
            // The check runs on a fresh mesh filled from the grid, so the edited but not yet saved
            // values are validated. The message is attached to the edited property instead of
            // being shown as a dialog.
            var newMesh = NewMeshItem();
            FillDataFromPropertyGrid(newMesh);
            if (_testErrorSpecialMesh)
            {
               string message = CheckSpecialMeshConstruction(newMesh, false);
               if (message != null)
               {
                  _propertyGrid.ShowValidationMessage(e.PropertyEnum, message);
                  this._propertyGrid.Focus();
               }
            }
         }

         // Show property grid
         SavePropertyValues();
         
         // Special mesh Calculation/NonCalculation
         if (TabMeshType == MeshType.SpecialMesh)
         {
            // When the changed property is SCalculation, switching it on snapshots the stored
            // values and replaces them with calculated ones, and switching it off restores the
            // snapshot.
            if ((_propertyGrid.Model as MeshPropertyModel).IsCalculation(PropertiesGrid.GetField(e.PropertyEnum)))     //SCalculation
            {
               if ((_currentDataObject as MeshData).General.Calculation == true)
               {
                  // Create new MeshTemp class for the selected mesh
                  if (CalculateSpecialMeshValue(out double weight, out double weightM, out double asX, out double asY))     // Calc. Weight, WeightM, ASX, ASY
                  {
                     Predicate<MeshTemp> compare = this.getMeshName;
                     int index = _meshTempList.FindIndex(compare);
                     // When no snapshot is found, a new one is made whose Name is null, and the
                     // code below uses that to decide between adding and replacing.
                     MeshTemp mesh = index >= 0 ? _meshTempList[index] : new MeshTemp();

                     // update the mesh from standard, not newly for calculation
                     mesh.Weight = (_currentDataObject as MeshData).General.Weight;
                     mesh.WeightM = (_currentDataObject as MeshData).General.WeightM;
                     mesh.ASX = (_currentDataObject as MeshData).General.MainReinforceValue;
                     mesh.ASY = (_currentDataObject as MeshData).General.AuxReinforceValue;
                     if (mesh.Name == null)
                     {
                        // add new name in list for special mesh
                        mesh.Name = (_currentDataObject as MeshData).Identifier.Name;
                        _meshTempList.Add(mesh);
                     }
                     else
                     {
                        _meshTempList[index] = mesh;
                     }
                     (_currentDataObject as MeshData).General.Weight = weight;
                     (_currentDataObject as MeshData).General.WeightM = weightM;
                     (_currentDataObject as MeshData).General.MainReinforceValue = asX;
                     (_currentDataObject as MeshData).General.AuxReinforceValue = asY;
                  }
               }
               else
               {
                  Predicate<MeshTemp> compare = this.getMeshName;
                  // Find returns a default MeshTemp when no snapshot matches, so the four values
                  // become zero.
                  MeshTemp mesh = _meshTempList.Find(compare);
                  (_currentDataObject as MeshData).General.Weight = mesh.Weight;
                  (_currentDataObject as MeshData).General.WeightM = mesh.WeightM;
                  (_currentDataObject as MeshData).General.MainReinforceValue = mesh.ASX;
                  (_currentDataObject as MeshData).General.AuxReinforceValue = mesh.ASY;
               }
            }
            else if ((_currentDataObject as MeshData).General.Calculation == true)
            {
               // While calculation stays on, any other edit recalculates the four values.
               if (CalculateSpecialMeshValue(out double weight, out double weightM, out double asX, out double asY))
               {
                  (_currentDataObject as MeshData).General.Weight = weight;
                  (_currentDataObject as MeshData).General.WeightM = weightM;
                  (_currentDataObject as MeshData).General.MainReinforceValue = asX;
                  (_currentDataObject as MeshData).General.AuxReinforceValue = asY;
               }
            }

            // The model is reloaded from the record so that the FillDataFromPropertyGrid call
            // below writes back the calculated values rather than the ones the grid held before.
            var model = _propertyGrid.Model as BasicMeshPropertyModel;
            if (model == null) return;
            model.FromObjectToModel(_currentDataObject);
            _propertyGrid.UpdatePropertyGrid(PropertiesUpdateReason.Change);
         }

         // Every tab except None ends the same way: the grid values go into the record, then the
         // current row is repainted.
         switch (TabMeshType)
         {
            case MeshType.StandardMesh:
            case MeshType.SpecialMesh:
            case MeshType.DesignedMesh:
               FillDataFromPropertyGrid(_currentDataObject);
               UpdateItemInDataGridView();
               break;
            case MeshType.Supporters:
               FillDataFromPropertyGrid(_currentDataObject);
               UpdateItemInDataGridView();
               break;
         }
      }
      #endregion Event Handling for PropertyGrid
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(MeshAdminControls));
         this._pictureDiagram = new PictureBox();
         this._definitionSetTextBox = new Fensarex.DialogsBase.Controls.TextBox();
         this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
         this._weldingButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
         this._meshDesignButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
         this._changeDefinitionSetButton = new Fensarex.DialogsBase.Controls.IconButtonSmall();
         this._listButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
         this._changeMeshTypeButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
         this._listFormButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
         this._deleteButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
         this._copyButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
         this._newButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
         this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
         this._meshEditButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
         this._propertyGrid = new Fensarex.StrakonDialogs.PropertiesDialog.StrakonPropertiesGrid();
         this._dataGridViewFilter = new Fensarex.DialogsBase.Controls.DataGridViewFilter();
         ((System.ComponentModel.ISupportInitialize)(this._pictureDiagram)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
         this.flowLayoutPanel1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this._propertyGrid)).BeginInit();
         this.SuspendLayout();
         // 
         // _pictureDiagram
         // 
         resources.ApplyResources(this._pictureDiagram, "_pictureDiagram");
         this._pictureDiagram.BackColor = System.Drawing.Color.Transparent;
         this._pictureDiagram.Name = "_pictureDiagram";
         this._pictureDiagram.TabStop = false;
         // 
         // _definitionSetTextBox
         // 
         resources.ApplyResources(this._definitionSetTextBox, "_definitionSetTextBox");
         this._definitionSetTextBox.Marked = false;
         this._definitionSetTextBox.MinimumSize = new System.Drawing.Size(10, 20);
         this._definitionSetTextBox.Name = "_definitionSetTextBox";
         // 
         // _dataGridView
         // 
         this._dataGridView.AllowAddRow = true;
         this._dataGridView.AllowPaste = true;
         this._dataGridView.AllowPrint = true;
         this._dataGridView.AllowUserToAddRows = false;
         this._dataGridView.AllowUserToDeleteRows = false;
         this._dataGridView.AllowUserToResizeRows = false;
         resources.ApplyResources(this._dataGridView, "_dataGridView");
         this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
         this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
         this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this._dataGridView.Name = "_dataGridView";
         this._dataGridView.QuestionOnDeleteRows = false;
         this._dataGridView.ReadOnly = true;
         this._dataGridView.RowHeadersVisible = false;
         this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
         this._dataGridView.SelectionChanged += new System.EventHandler(this._dataGridViewMesh_SelectionChanged);
         // 
         // _weldingButton
         // 
         this._weldingButton.Icon = Fensarex.Imagery.IconId20X20.ICON20X20_ID_MASCHENSERIE_NACH_SCHWEISSPUNKTEN;
         resources.ApplyResources(this._weldingButton, "_weldingButton");
         this._weldingButton.Marked = false;
         this._weldingButton.MaximumSize = new System.Drawing.Size(30, 30);
         this._weldingButton.MinimumSize = new System.Drawing.Size(30, 30);
         this._weldingButton.Name = "_weldingButton";
         this._weldingButton.Click += new System.EventHandler(this._weldingButton_Click);
         // 
         // _meshDesignButton
         // 
         this._meshDesignButton.Icon = Fensarex.Imagery.IconId20X20.ICON20X20_ID_NEU_ZEICHNUNG;
         resources.ApplyResources(this._meshDesignButton, "_meshDesignButton");
         this._meshDesignButton.Marked = false;
         this._meshDesignButton.MaximumSize = new System.Drawing.Size(30, 30);
         this._meshDesignButton.MinimumSize = new System.Drawing.Size(30, 30);
         this._meshDesignButton.Name = "_meshDesignButton";
         this._meshDesignButton.Click += new System.EventHandler(this._meshDesignButton_Click);
         // 
         // _changeDefinitionSetButton
         // 
         this._changeDefinitionSetButton.Icon = Fensarex.Imagery.IconId12X12.ICON12X12_ID_ORDNER;
         resources.ApplyResources(this._changeDefinitionSetButton, "_changeDefinitionSetButton");
         this._changeDefinitionSetButton.Marked = false;
         this._changeDefinitionSetButton.MinimumSize = new System.Drawing.Size(21, 21);
         this._changeDefinitionSetButton.Name = "_changeDefinitionSetButton";
         // 
         // _listButton
         // 
         this._listButton.Icon = Fensarex.Imagery.IconId20X20.ICON20X20_ID_EXCEL_01;
         resources.ApplyResources(this._listButton, "_listButton");
         this._listButton.Marked = false;
         this._listButton.MaximumSize = new System.Drawing.Size(30, 30);
         this._listButton.MinimumSize = new System.Drawing.Size(30, 30);
         this._listButton.Name = "_listButton";
         this._listButton.Click += new System.EventHandler(this._listButton_Click);
         // 
         // _changeMeshTypeButton
         // 
         this._changeMeshTypeButton.Icon = Fensarex.Imagery.IconId20X20.ICON20X20_ID_ZZZ151_NORMALE_MASCHE_AENDERN_83;
         resources.ApplyResources(this._changeMeshTypeButton, "_changeMeshTypeButton");
         this._changeMeshTypeButton.Marked = false;
         this._changeMeshTypeButton.MaximumSize = new System.Drawing.Size(30, 30);
         this._changeMeshTypeButton.MinimumSize = new System.Drawing.Size(30, 30);
         this._changeMeshTypeButton.Name = "_changeMeshTypeButton";
         this._changeMeshTypeButton.Click += new System.EventHandler(this._changeMeshTypeButton_Click);
         // 
         // _listFormButton
         // 
         this._listFormButton.Icon = Fensarex.Imagery.IconId20X20.ICON20X20_ID_DRUCKEN_01;
         resources.ApplyResources(this._listFormButton, "_listFormButton");
         this._listFormButton.Marked = false;
         this._listFormButton.MaximumSize = new System.Drawing.Size(30, 30);
         this._listFormButton.MinimumSize = new System.Drawing.Size(30, 30);
         this._listFormButton.Name = "_listFormButton";
         this._listFormButton.Click += new System.EventHandler(this._listFormButton_Click);
         // 
         // _deleteButton
         // 
         this._deleteButton.Icon = Fensarex.Imagery.IconId20X20.ICON20X20_ID_LOESCHEN_02;
         resources.ApplyResources(this._deleteButton, "_deleteButton");
         this._deleteButton.Marked = false;
         this._deleteButton.MaximumSize = new System.Drawing.Size(30, 30);
         this._deleteButton.MinimumSize = new System.Drawing.Size(30, 30);
         this._deleteButton.Name = "_deleteButton";
         this._deleteButton.Click += new System.EventHandler(this._deleteButton_Click);
         // 
         // _copyButton
         // 
         this._copyButton.Icon = Fensarex.Imagery.IconId20X20.ICON20X20_ID_BEARBEITEN_01;
         resources.ApplyResources(this._copyButton, "_copyButton");
         this._copyButton.Marked = false;
         this._copyButton.MaximumSize = new System.Drawing.Size(30, 30);
         this._copyButton.MinimumSize = new System.Drawing.Size(30, 30);
         this._copyButton.Name = "_copyButton";
         this._copyButton.Click += new System.EventHandler(this._copyButton_Click);
         // 
         // _newButton
         // 
         this._newButton.Icon = Fensarex.Imagery.IconId20X20.ICON20X20_ID_NEUE_LISTE_2;
         resources.ApplyResources(this._newButton, "_newButton");
         this._newButton.Marked = false;
         this._newButton.MaximumSize = new System.Drawing.Size(30, 30);
         this._newButton.MinimumSize = new System.Drawing.Size(30, 30);
         this._newButton.Name = "_newButton";
         this._newButton.Click += new System.EventHandler(this._newButton_Click);
         // 
         // flowLayoutPanel1
         // 
         this.flowLayoutPanel1.Controls.Add(this._newButton);
         this.flowLayoutPanel1.Controls.Add(this._copyButton);
         this.flowLayoutPanel1.Controls.Add(this._deleteButton);
         this.flowLayoutPanel1.Controls.Add(this._weldingButton);
         this.flowLayoutPanel1.Controls.Add(this._listFormButton);
         this.flowLayoutPanel1.Controls.Add(this._meshDesignButton);
         this.flowLayoutPanel1.Controls.Add(this._meshEditButton);
         this.flowLayoutPanel1.Controls.Add(this._changeMeshTypeButton);
         this.flowLayoutPanel1.Controls.Add(this._listButton);
         resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
         this.flowLayoutPanel1.Name = "flowLayoutPanel1";
         // 
         // _meshEditButton
         // 
         this._meshEditButton.Icon = Fensarex.Imagery.IconId20X20.ICON20X20_ID_GRID;
         resources.ApplyResources(this._meshEditButton, "_meshEditButton");
         this._meshEditButton.Marked = false;
         this._meshEditButton.MaximumSize = new System.Drawing.Size(30, 30);
         this._meshEditButton.MinimumSize = new System.Drawing.Size(30, 30);
         this._meshEditButton.Name = "_meshEditButton";
         this._meshEditButton.UseVisualStyleBackColor = true;
         this._meshEditButton.Click += new System.EventHandler(this._meshEditButton_Click);
         // 
         // _propertyGrid
         // 
         resources.ApplyResources(this._propertyGrid, "_propertyGrid");
         this._propertyGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this._propertyGrid.CategoryTree = null;
         this._propertyGrid.CommentsHeight = 69;
         this._propertyGrid.CommentsVisibility = true;
         this._propertyGrid.DrawingManager = ((VisualHint.SmartPropertyGrid.PropertyGrid.DrawManagers)((VisualHint.SmartPropertyGrid.PropertyGrid.DrawManagers.SparkleManager | VisualHint.SmartPropertyGrid.PropertyGrid.DrawManagers.GradientManager)));
         this._propertyGrid.HelpImage = null;
         this._propertyGrid.Model = null;
         this._propertyGrid.Name = "_propertyGrid";
         this._propertyGrid.NavigationKeyMode = VisualHint.SmartPropertyGrid.PropertyGrid.NavigationKeyModes.Simple;
         this._propertyGrid.ReadOnlyVisual = VisualHint.SmartPropertyGrid.PropertyGrid.ReadOnlyVisuals.View1;
         this._propertyGrid.ToolTipMode = ((VisualHint.SmartPropertyGrid.PropertyGrid.ToolTipModes)((VisualHint.SmartPropertyGrid.PropertyGrid.ToolTipModes.GridTip | VisualHint.SmartPropertyGrid.PropertyGrid.ToolTipModes.PropertyTip)));
         this._propertyGrid.PropertyChanged += new VisualHint.SmartPropertyGrid.PropertyGrid.PropertyChangedEventHandler(this._propertyGrid_PropertyChanged);
         // 
         // _dataGridViewFilter
         // 
         this._dataGridViewFilter.FilterImmediately = true;
         resources.ApplyResources(this._dataGridViewFilter, "_dataGridViewFilter");
         this._dataGridViewFilter.Name = "_dataGridViewFilter";
         this._dataGridViewFilter.ToolTip = Strings.MeshCreate_HeaderImage;
         // 
         // MeshAdminControls
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         resources.ApplyResources(this, "$this");
         this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
         this.Controls.Add(this._dataGridViewFilter);
         this.Controls.Add(this.flowLayoutPanel1);
         this.Controls.Add(this._dataGridView);
         this.Controls.Add(this._propertyGrid);
         this.Controls.Add(this._pictureDiagram);
         this.Controls.Add(this._changeDefinitionSetButton);
         this.Controls.Add(this._definitionSetTextBox);
         this.Name = "MeshAdminControls";
         ((System.ComponentModel.ISupportInitialize)(this._pictureDiagram)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
         this.flowLayoutPanel1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this._propertyGrid)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      private IconButtonLarge _meshDesignButton;
		private StrakonPropertiesGrid _propertyGrid;
		private PictureBox _pictureDiagram;
      private IconButtonSmall _changeDefinitionSetButton;
      private Fensarex.DialogsBase.Controls.TextBox _definitionSetTextBox;
      private IconButtonLarge _listButton;
      private IconButtonLarge _changeMeshTypeButton;
      private IconButtonLarge _listFormButton;
      private IconButtonLarge _deleteButton;
      private IconButtonLarge _copyButton;
      private IconButtonLarge _newButton;
      private IconButtonLarge _weldingButton;
      /// <summary>
      /// Bound to _viewModel.Items; its row indexes are used directly as item indexes throughout
      /// the control.
      /// </summary>
      private DialogsBase.Controls.DataGridView _dataGridView;
      private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
      private IconButtonLarge _meshEditButton;
      private DialogsBase.Controls.DataGridViewFilter _dataGridViewFilter;
      /// <summary>
      /// Chooses between the copy and create titles in QueryUniqueName.
      /// </summary>
      private enum Action
      {
         Copy,
         Create
      }


   }
}
