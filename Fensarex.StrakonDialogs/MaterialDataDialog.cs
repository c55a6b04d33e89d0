/*
 * Lets the user edit a list of materials in a data grid and writes the edited list back into a
 * MaterialList only when the dialog closes with OK. ShowMaterialDataDialog wraps the materials in
 * a bindable list, keeps the hatch and pen presets and shows the form; the Load handler binds the
 * grid, attaches the column actions and defines filters. Cell actions open hatch, pen, color,
 * texture or group dialogs and copy the result to every selected row, and new rows are filled from
 * the presets. MaterialData.NextNumberOfChapter is shared static state, recomputed from the rows
 * and advanced per added row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Linq;

using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonInterfaces;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonDialogs.Admin;
using Fensarex.StrakonDialogs.Controls;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonUtil;
using Fensarex.DialogsBase.Controls;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using DataGridView = Fensarex.DialogsBase.Controls.DataGridView;


namespace Fensarex.StrakonDialogs
{
    public partial class MaterialDataDialog : Dialog
    {
        /// <summary>
        /// Rows shown by the grid. Grid row indexes are used throughout as indexes into this list,
        /// so the two must stay in step. When UnfilteredList is not null it holds the complete set
        /// of rows, and that set is what ShowMaterialDataDialog writes back on OK.
        /// </summary>
        private SortableBindingList<MaterialData> _materialDataList;
        /// <summary>
        /// Rows taken by the context menu's copy item. It holds references to the listed
        /// MaterialData objects, and their materials are cloned only at paste time. Edits made to a
        /// copied row before pasting therefore show up in the pasted copy. It stays null until the
        /// first copy.
        /// </summary>
        private List<MaterialData> _materialDataTmpBuffer;
        /// <summary>
        /// Read first by _dataGridView_CellValueChanged, which ignores every change while this is
        /// true.
        /// </summary>
        bool _updateIsRunning = false;

        /// <summary>
        /// Grid column positions used to find columns and cells by index. They must match the
        /// column order the designer sets up, or the casts in the Load handler and the column
        /// checks in the click handlers reach the wrong columns.
        /// </summary>
        const int TypeColumn = 0;
        const int NameColumn = 1;
        const int DescriptionColumn = 2;
        const int PriorityColumn = 3;
        /// <summary>
        /// The three per-scale hatch columns are cast with as to DoubleHatchWithIconButtonColumn
        /// and the reinforcement column to HatchWithIconButtonColumn. A column of another type
        /// gives null, and setting a property on it throws, so these positions must hold those
        /// column types.
        /// </summary>
        const int HatchColorInScale1Column = 4;
        const int HatchColorInScale2Column = 5;
        const int HatchColorInScale3Column = 6;
        const int HatchColorInReinforcementDrawingColumn = 7;
        /// <summary>
        /// The visible faces and hidden cutting faces columns must be ImageWithCheckBoxColumn
        /// instances, because the Load handler casts them to attach ImageWithIconButtonAction.
        /// </summary>
        const int VisibleFacesColumn = 8;
        const int HiddenCuttingFacesColumn = 9;
        const int Color3DColumn = 10;
        const int Transparency3DColumn = 11;
        const int Texture3DColumn = 12;
        /// <summary>
        /// This column and columns 17 to 19 are the ones CellValidating checks: text that does not
        /// parse as a double cancels the edit.
        /// </summary>
        const int SpecificWeightColumn = 13;
        const int GroupStringColumn = 14;
        const int GroupNumberColumn = 15;
        const int ClassificationColumn = 16;
        const int ModulusElasticityColumn = 17;
        const int PoissonsRatioColumn = 18;
        const int CoefficientThermalExpansionColumn = 19;
        /// <summary>
        /// DefaultValuesNeeded writes MaterialData.NextNumberOfChapter into this column when the
        /// grid creates a new row.
        /// </summary>
        const int IdColumn = 20;
        const int BrickColumn = 21;

        /// <summary>
        /// Presets passed to ShowMaterialDataDialog and kept for DefaultValuesNeeded. The hatch
        /// preset is copied into every hatch of a new row; the four pen presets feed the pen data
        /// for scales 1 to 3 and the reinforcement drawing. All must be non-null by the time a new
        /// row is created, since their properties are read directly.
        /// </summary>
        private HatchData _hatchPreset;
        private MaterialAndScaleData _penDataPreset1;
        private MaterialAndScaleData _penDataPreset2;
        private MaterialAndScaleData _penDataPreset3;
        private MaterialAndScaleData _penDataPresetReinforcement;
        /// <summary>
        /// Decides whether the three per-scale hatch columns show a second hatch. It is read from
        /// the profile in LoadSettings, changed through the settings button and saved back in
        /// SaveSettings.
        /// </summary>
        private bool _moreAsOneHatchAllowed = false;

        /// <summary>
        /// Sets up the form once: the second-hatch property names, the settings button, the OK
        /// handler, the main layout and the title. The title receives a suffix made of the
        /// upper-cased SelfSufficient string in brackets only for a standalone project; otherwise
        /// the suffix is empty.
        /// </summary>
        public MaterialDataDialog()
        {
            InitializeComponent();

            // Each per-scale hatch column reads its second image from the matching ImageHatch2
            // property of the bound row, one property per scale.
            HatchInScale1.DataProperty2Name = "ImageHatch2InScale1";
            HatchInScale2.DataProperty2Name = "ImageHatch2InScale2";
            HatchInScale3.DataProperty2Name = "ImageHatch2InScale3";

            SetOptionButtons();

            // The OK button does not close the form by itself; HandleOkButtonClick sets
            // DialogResult, which ShowMaterialDataDialog checks.
            this._okButton.Click += new EventHandler(HandleOkButtonClick);

            this.LayoutMainControl(this._mainPanel);
            UpdateTitleByPathAlias("material.sys", "material.sys",
                StrakonInterfaces.Services.Strakon.IsStandaloneProject() ? string.Format(" [{0}]", Strings.SelfSufficient.ToUpper()) : string.Empty);

            // Attached to a handler with an empty body, so key releases in the grid cause no
            // action here.
            this._dataGridView.KeyUp += new KeyEventHandler(_dataGridView_KeyUp);
        }

        void _dataGridView_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Returns false at once, without showing anything, when administration is forbidden, and
        /// also when the form closes without OK; only the OK path changes materialList. The presets
        /// are stored in fields because the grid creates new rows later, during the modal loop, and
        /// DefaultValuesNeeded needs them then.
        /// </summary>
        public bool ShowMaterialDataDialog(MaterialList materialList, HatchData hatchPreset, MaterialAndScaleData penDataPreset1, MaterialAndScaleData penDataPreset2, MaterialAndScaleData penDataPreset3, MaterialAndScaleData penDataPresetReinforcement)
        {
            if (StrakonPackages.IsAdministrationForbidden())
            {
                return false;
            }
            // The bindable list is rebuilt from materialList on every call, and the grid works on
            // these wrapper objects, so materialList stays untouched until OK. Add, remove and
            // edit are all enabled so the grid offers a new row and allows deletion.
            _materialDataList = MaterialData.BindingMaterialDataList(materialList, hatchPreset);
            _materialDataList.AllowNew = true;
            _materialDataList.AllowRemove = true;
            _materialDataList.AllowEdit = true;

            _hatchPreset = hatchPreset;
            _penDataPreset1 = penDataPreset1;
            _penDataPreset2 = penDataPreset2;
            _penDataPreset3 = penDataPreset3;
            _penDataPresetReinforcement = penDataPresetReinforcement;

            // ShowDialog blocks until the form closes; only HandleOkButtonClick sets
            // DialogResult.OK, which leads into the write-back below.
            if (ShowDialog() == DialogResult.OK)
            {
                // Orders materials by NumberOfChapter ascending. Comparing instead of subtracting
                // cannot overflow; for 3 and 8 it returns -1, for 8 and 3 it returns 1. List.Sort
                // is not stable, so materials with the same number keep no fixed order relative to
                // each other.
                Comparison<Material> c = delegate(Material m0,
                    Material m1)
                {
                    return m0.NumberOfChapter == m1.NumberOfChapter ? 0 : m0.NumberOfChapter < m1.NumberOfChapter ? -1 : 1;
                };

                // Uses the unfiltered set when there is one, so rows hidden by the grid filter are
                // written back as well. Each wrapper contributes its Material; rows deleted in the
                // dialog are absent and pasted rows are included.
                List<Material> newMaterialList = (_materialDataList.UnfilteredList ?? ((IList<MaterialData>)_materialDataList)).Select(delegate(MaterialData md)
                               {
                                    return md.Material;
                               }
                ).ToList();
                newMaterialList.Sort(c);
                // The caller's list receives the sorted result as a whole; its previous items are
                // replaced, not merged.
                materialList.Items= (ListWrapper<Material>)newMaterialList;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hands the grid to the filter control, then defines three filters in this order: name,
        /// description and material group, which filters on the type column. LoadSettings selects
        /// filter indexes 0, 1 and 2, which refer to these positions, so reordering the list here
        /// changes what those indexes mean.
        /// </summary>
        private void DefineFilters()
        {
            _dataGridViewFilter.SetDataGridViewAndRows(_dataGridView,null);
            List<GridFilter> filters = new List<GridFilter>();
            filters.Add(new GridFilter(Strings.Name, Strings.Name, new int[] { NameColumn }));
            filters.Add(new GridFilter(Strings.Description, Strings.Description, new int[] { DescriptionColumn }));
            filters.Add(new GridFilter(Strings.MaterialGroup, Strings.MaterialGroup, new int[] { TypeColumn }));
            _dataGridViewFilter.SetFilters(filters);
            _dataGridViewFilter.UpdateMenuItemsCheckedState();
        }

        /// <summary>
        /// Adds one settings button to the option panel; its click handler opens the settings that
        /// switch the second hatch on or off.
        /// </summary>
        private void SetOptionButtons()
        {
            _optionButtonsPanel.AddButton("settingsButton", Fensarex.Imagery.IconId20X20.Settings, Strings.Settings,
                new EventHandler(settingsButton_Click), false);
        }

        /// <summary>
        /// Shows the settings dialog preset with the current second-hatch option and keeps the new
        /// value only on OK. The three columns are updated in either case; after a cancel the value
        /// is unchanged, so this simply reapplies it. Refresh redraws the form so the second hatch
        /// appears or disappears at once.
        /// </summary>
        protected void settingsButton_Click(object sender, EventArgs e)
        {
            MaterialDataModelSettings settingsDialog = new MaterialDataModelSettings("MaterialDataSettingsDialog", MaterialDataStrings.SettingsMaterialAdmin);
            settingsDialog.MoreAsOneHatchAllowed.Value = _moreAsOneHatchAllowed;
            if (settingsDialog.ShowDialog() == DialogResult.OK)
            {
                _moreAsOneHatchAllowed = settingsDialog.MoreAsOneHatchAllowed.Value;
            }
            DoubleHatchWithIconButtonColumn dcolumn = _dataGridView.Columns[HatchColorInScale1Column] as DoubleHatchWithIconButtonColumn;
            dcolumn.SecondHatchVisible = _moreAsOneHatchAllowed;

            dcolumn = _dataGridView.Columns[HatchColorInScale2Column] as DoubleHatchWithIconButtonColumn;
            dcolumn.SecondHatchVisible = _moreAsOneHatchAllowed;
            
            dcolumn = _dataGridView.Columns[HatchColorInScale3Column] as DoubleHatchWithIconButtonColumn;
            dcolumn.SecondHatchVisible = _moreAsOneHatchAllowed;

            Refresh();
        }

        /// <summary>
        /// The second-hatch option comes from the profile with a default of false, not from the
        /// settings object passed in, whereas the filter state is read from settings under the key
        /// GridFilter.
        /// </summary>
        protected override void LoadSettings(Fensarex.Util.Settings settings)
        {
            base.LoadSettings(settings);

            _moreAsOneHatchAllowed = Profile.GetBool("MaterialData_MoreAsOneHatchAllowed",false);
            DoubleHatchWithIconButtonColumn dcolumn = _dataGridView.Columns[HatchColorInScale1Column] as DoubleHatchWithIconButtonColumn;
            dcolumn.SecondHatchVisible = _moreAsOneHatchAllowed;

            dcolumn = _dataGridView.Columns[HatchColorInScale2Column] as DoubleHatchWithIconButtonColumn;
            dcolumn.SecondHatchVisible = _moreAsOneHatchAllowed;

            dcolumn = _dataGridView.Columns[HatchColorInScale3Column] as DoubleHatchWithIconButtonColumn;
            dcolumn.SecondHatchVisible = _moreAsOneHatchAllowed;
            // Immediate filtering is switched on and all three filter indexes, matching the three
            // filters from DefineFilters, are added before the stored filter settings are loaded
            // under the key GridFilter.
            _dataGridViewFilter.FilterImmediately = true;

            _dataGridViewFilter.SelectedFilterIndexes.Add(0);
            _dataGridViewFilter.SelectedFilterIndexes.Add(1);
            _dataGridViewFilter.SelectedFilterIndexes.Add(2);

            ControlSettings.LoadGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
            _dataGridViewFilter.Refresh();
            Refresh();
        }

        /// <summary>
        /// Mirrors LoadSettings: the option goes to the profile under the same key, the filter
        /// state to settings under GridFilter. Changing a key on one side and not the other loses
        /// the stored value.
        /// </summary>
        protected override void SaveSettings(Fensarex.Util.Settings settings)
        {
            base.SaveSettings(settings);

            Profile.SetBool("MaterialData_MoreAsOneHatchAllowed", _moreAsOneHatchAllowed);

            ControlSettings.SaveGridFilterSettings(settings, "GridFilter", this._dataGridViewFilter);
        }

        /// <summary>
        /// Runs when the form loads, after ShowMaterialDataDialog has built _materialDataList, so
        /// the grid is bound to the current list. It then sets the delete question, the header
        /// texts with their scale ranges, the column actions, the next chapter number, groups,
        /// textures and finally the filters.
        /// </summary>
        private void MaterialDataDialog_Load(object sender, EventArgs e)
        {
            this._dataGridView.DataSource = _materialDataList;

            // With this on, the grid asks using the given question and title before it deletes
            // rows.
            _dataGridView.QuestionOnDeleteRows = true;
            _dataGridView.QuestionStringOnDelete = MaterialDataStrings.QuestionOnDelete;
            _dataGridView.QuestionTitleOnDelete = MaterialDataStrings.TitleOnDelete;

            this._dataGridView.BehaviorOnEnter = DataGridView.BehaviorKindsOnEnter.Standard;

            // The scale limits come from the profile with defaults 10 and 50. With the defaults
            // the header lines read (> 1:0 Through 1:10), (> 1:10 Through 1:50) and (> 1:50),
            // where Through is the localized MaterialDataStrings.Through. ToString uses the
            // current culture, so a limit of 12.5 may show with a comma.
            double cube_scale1ToScale1 = Profile.GetFloat("cube_scale1ToScale1", 10);
            double cube_scale2ToScale1 = Profile.GetFloat("cube_scale2ToScale1", 50);
            string cube_scale1 = "1:" + cube_scale1ToScale1.ToString();
            string cube_scale2 = "1:" + cube_scale2ToScale1.ToString();

            // Each header gets a second line after a CR LF break. Scale 3 passes an empty lower
            // limit, so ScaleSubHeader prints only its upper one.
            _dataGridView.Columns[HatchInScale1.Index].HeaderText = MaterialDataStrings.HatchInScale1 + "\r\n" + ScaleSubHeader("1:0", cube_scale1);
            _dataGridView.Columns[HatchInScale2.Index].HeaderText = MaterialDataStrings.HatchInScale2 + "\r\n" + ScaleSubHeader(cube_scale1, cube_scale2);
            _dataGridView.Columns[HatchInScale3.Index].HeaderText = MaterialDataStrings.HatchInScale3 + "\r\n" + ScaleSubHeader("", cube_scale2);

            (_dataGridView.Columns[HatchColorInScale1Column] as DoubleHatchWithIconButtonColumn).Action = DoubleHatchWithIconButtonAction;
            (_dataGridView.Columns[HatchColorInScale2Column] as DoubleHatchWithIconButtonColumn).Action = DoubleHatchWithIconButtonAction;
            (_dataGridView.Columns[HatchColorInScale3Column] as DoubleHatchWithIconButtonColumn).Action = DoubleHatchWithIconButtonAction;
            (_dataGridView.Columns[HatchColorInReinforcementDrawingColumn] as HatchWithIconButtonColumn).Action = HatchWithIconButtonAction;

            (_dataGridView.Columns[VisibleFacesColumn] as ImageWithCheckBoxColumn).Action = ImageWithIconButtonAction;
            (_dataGridView.Columns[HiddenCuttingFacesColumn] as ImageWithCheckBoxColumn).Action = ImageWithIconButtonAction;
            // The per-scale hatch columns were just wired to DoubleHatchWithIconButtonAction, the
            // reinforcement column to HatchWithIconButtonAction and both face columns to
            // ImageWithIconButtonAction. The next chapter number is computed only now, once the
            // list is bound, so new rows start above the highest existing Id.
            SetNextNumberOfChapter();
            // GetGroups and UpdateTextures are static MaterialData calls made once per load;
            // DefineFilters comes last and hands the already bound grid to the filter control.
            MaterialData.GetGroups();
            MaterialData.UpdateTextures();
            DefineFilters();
        }

        /// <summary>
        /// Builds the second header line. An empty scale1 gives only the upper limit: empty and
        /// 1:50 yield (&gt; 1:50). Otherwise 1:10 and 1:50 yield (&gt; 1:10 Through 1:50) with the
        /// localized Through. The test is against string.Empty, so a null scale1 takes the
        /// two-limit branch.
        /// </summary>
        private string ScaleSubHeader(string scale1, string scale2)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("(> ");
            if (scale1 == string.Empty)
            {
                sb.Append(scale2);
            }
            else
            {
                sb.Append(scale1);
                sb.Append(" " + MaterialDataStrings.Through + " ");
                sb.Append(scale2);
            }
            sb.Append(")");
            return sb.ToString();
        }

        /// <summary>
        /// Sets the shared static MaterialData.NextNumberOfChapter to one more than the highest row
        /// Id. For Ids 3, 7 and 5 it becomes 8. An empty list gives 1, and so do Ids that are all
        /// zero or negative, because the search starts from 0.
        /// </summary>
        private void SetNextNumberOfChapter()
        {
            MaterialData.NextNumberOfChapter = 0;
            foreach (MaterialData row in _materialDataList)
            {
                if (row.Id > MaterialData.NextNumberOfChapter)
                    MaterialData.NextNumberOfChapter = row.Id;
            }
            MaterialData.NextNumberOfChapter++;
        }

        /// <summary>
        /// Handles clicks on a per-scale hatch cell. With Ctrl held, the clicked row is added to
        /// the selection and the user confirms applying the action to several rows; otherwise the
        /// selection is reduced to the clicked row. The cell's flags then choose one path: toggle
        /// hatch 1, toggle hatch 2, edit hatch 1, edit hatch 2, or, when none is set, edit the pen
        /// data.
        /// </summary>
        private void DoubleHatchWithIconButtonAction(DoubleHatchWithIconButtonCell sender)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                if (!sender.Selected)
                {
                    _dataGridView.Rows[sender.RowIndex].Selected = true;
                }
                // A cancel here returns without changes, but the clicked row stays selected.
                if (NotifyDialog.ShowMessage(Strings.MessageBox_Hint, MaterialDataStrings.NotifyTextForMultiSelect, NotifyButtonSet.OkCancel) == NotifyDialogResult.Cancel)
                {
                    return;
                }
            }
            else
            {
                _dataGridView.ClearSelection();
                _dataGridView.Rows[sender.RowIndex].Selected = true;
            }

            // Every selected row gets the inverse of the clicked cell's state, not the inverse of
            // its own. If the clicked cell is enabled, all selected rows end disabled, including
            // rows that were disabled already. The column index picks which scale's flag changes.
            if (sender.ToggleHatch1)
            {
                foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                {
                    if (sender.ColumnIndex == HatchColorInScale1Column)
                    {
                        _materialDataList[row.Index].Material.EnabledHatchDataInScale1 = !sender.Hatch1Enabled;
                    }
                    else if (sender.ColumnIndex == HatchColorInScale2Column)
                    {
                        _materialDataList[row.Index].Material.EnabledHatchDataInScale2 = !sender.Hatch1Enabled;
                    }
                    else if (sender.ColumnIndex == HatchColorInScale3Column)
                    {
                        _materialDataList[row.Index].Material.EnabledHatchDataInScale3 = !sender.Hatch1Enabled;
                    }

                    // Only the changed cells are redrawn, since the flags were changed on the
                    // Material objects and not through the grid.
                    _dataGridView.InvalidateCell(sender.ColumnIndex, row.Index);
                }
            }
            else if (sender.ToggleHatch2)
            {
                // Same as the hatch 1 toggle, using the second hatch's enabled flags and the
                // clicked cell's Hatch2Enabled.
                foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                {
                    if (sender.ColumnIndex == HatchColorInScale1Column)
                    {
                        _materialDataList[row.Index].Material.EnabledHatch2DataInScale1 = !sender.Hatch2Enabled;
                    }
                    else if (sender.ColumnIndex == HatchColorInScale2Column)
                    {
                        _materialDataList[row.Index].Material.EnabledHatch2DataInScale2 = !sender.Hatch2Enabled;
                    }
                    else if (sender.ColumnIndex == HatchColorInScale3Column)
                    {
                        _materialDataList[row.Index].Material.EnabledHatch2DataInScale3 = !sender.Hatch2Enabled;
                    }

                    _dataGridView.InvalidateCell(sender.ColumnIndex, row.Index);
                }
            }
            else if (sender.ShowHatch1Dialog)
            {
                // The preset is the clicked row's own hatch for that column; scale 2 uses
                // Material.HatchData. A null hatch or a cancelled dialog ends the action with no
                // change. ShowHatchDialog receives the object itself, and the result is read back
                // from that same object afterwards.
                HatchData hatchPreset = null;
                if (sender.ColumnIndex == HatchColorInScale1Column)
                {
                    hatchPreset = _materialDataList[sender.RowIndex].Material.HatchDataInScale1;
                }
                else if (sender.ColumnIndex == HatchColorInScale2Column)
                {
                    hatchPreset = _materialDataList[sender.RowIndex].Material.HatchData;
                }
                else if (sender.ColumnIndex == HatchColorInScale3Column)
                {
                    hatchPreset = _materialDataList[sender.RowIndex].Material.HatchDataInScale3;
                }

                if (hatchPreset == null)
                {
                    return;
                }
                bool result = Exports.ShowHatchDialog(7, hatchPreset);
                if (result == false)
                {
                    return;
                }
                // The stored cell color is the hatch color only when the hatch is
                // background-colored or its Type is 3; any other hatch stores the fixed value
                // 16777215. A Type 1 hatch without background color, for example, stores 16777215
                // whatever its Color is.
                int c = hatchPreset.BackgroundColored || hatchPreset.Type == 3 ? hatchPreset.Color : 16777215;

                // Every selected row, the clicked one included, receives the matching color value
                // and the result of its own MakeClone call rather than the shared hatchPreset
                // reference.
                foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                {
                    if (sender.ColumnIndex == HatchColorInScale1Column)
                    {
                        _materialDataList[row.Index].ColorHatchInScale1 = c;
                        _materialDataList[row.Index].Material.HatchDataInScale1 = hatchPreset.MakeClone();
                    }
                    else if (sender.ColumnIndex == HatchColorInScale2Column)
                    {
                        _materialDataList[row.Index].ColorHatchInScale2 = c;
                        _materialDataList[row.Index].Material.HatchData = hatchPreset.MakeClone();
                    }
                    else if (sender.ColumnIndex == HatchColorInScale3Column)
                    {
                        _materialDataList[row.Index].ColorHatchInScale3 = c;
                        _materialDataList[row.Index].Material.HatchDataInScale3 = hatchPreset.MakeClone();
                    }
                    else if (sender.ColumnIndex == HatchColorInReinforcementDrawingColumn)
                    {
                        _materialDataList[row.Index].ColorHatchInReinforcementDrawing = c;
                        _materialDataList[row.Index].Material.HatchDataInReinforcementDrawing = hatchPreset.MakeClone();
                    }
                    _dataGridView.InvalidateCell(sender.ColumnIndex, row.Index);

                }
            }
            else if (sender.ShowHatch2Dialog)
            {
                // Mirror of the hatch 1 edit for the second hatch: it reads Hatch2DataInScale1,
                // Hatch2Data or Hatch2DataInScale3, applies the same color rule and stores the
                // ColorHatch2 values.
                HatchData hatchPreset = null;
                if (sender.ColumnIndex == HatchColorInScale1Column)
                {
                    hatchPreset = _materialDataList[sender.RowIndex].Material.Hatch2DataInScale1;
                }
                else if (sender.ColumnIndex == HatchColorInScale2Column)
                {
                    hatchPreset = _materialDataList[sender.RowIndex].Material.Hatch2Data;
                }
                else if (sender.ColumnIndex == HatchColorInScale3Column)
                {
                    hatchPreset = _materialDataList[sender.RowIndex].Material.Hatch2DataInScale3;
                }

                if (hatchPreset == null)
                {
                    return;
                }
                bool result = Exports.ShowHatchDialog(7, hatchPreset);
                if (result == false)
                {
                    return;
                }
                int c = hatchPreset.BackgroundColored || hatchPreset.Type == 3 ? hatchPreset.Color : 16777215;

                foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                {
                    if (sender.ColumnIndex == HatchColorInScale1Column)
                    {
                        _materialDataList[row.Index].ColorHatch2InScale1 = c;
                        _materialDataList[row.Index].Material.Hatch2DataInScale1 = hatchPreset.MakeClone();
                    }
                    else if (sender.ColumnIndex == HatchColorInScale2Column)
                    {
                        _materialDataList[row.Index].ColorHatch2InScale2 = c;
                        _materialDataList[row.Index].Material.Hatch2Data = hatchPreset.MakeClone();
                    }
                    else if (sender.ColumnIndex == HatchColorInScale3Column)
                    {
                        _materialDataList[row.Index].ColorHatch2InScale3 = c;
                        _materialDataList[row.Index].Material.Hatch2DataInScale3 = hatchPreset.MakeClone();
                    }
                    _dataGridView.InvalidateCell(sender.ColumnIndex, row.Index);

                }
            }
            else
            {
                // No flag set means the pen part of the cell was clicked. The scale columns open
                // the pen dialog with model 0, the reinforcement column with model 1; a cancelled
                // dialog leaves every row unchanged.
                MaterialAndScaleData penDataPreset = null;
                int dialogModel = 0;
                if (sender.ColumnIndex == HatchColorInScale1Column)
                {
                    penDataPreset = _materialDataList[sender.RowIndex].Material.PenDataInScale1;
                }
                else if (sender.ColumnIndex == HatchColorInScale2Column)
                {
                    penDataPreset = _materialDataList[sender.RowIndex].Material.PenDataInScale2;
                }
                else if (sender.ColumnIndex == HatchColorInScale3Column)
                {
                    penDataPreset = _materialDataList[sender.RowIndex].Material.PenDataInScale3;
                }
                else if (sender.ColumnIndex == HatchColorInReinforcementDrawingColumn)
                {
                    penDataPreset = _materialDataList[sender.RowIndex].Material.PenDataInReinforcementDrawing;
                    dialogModel = 1;
                }

                if (!Exports.ShowMaterialAndScaleDependentSettingsDialog(dialogModel, penDataPreset))
                {
                    return;
                }
                // The grid's new row is skipped, since it has no committed entry to receive pen
                // data. Unlike the hatch paths, the clone is set on the MaterialData wrapper's pen
                // property, not on Material directly.
                foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                {
                    if (row.IsNewRow) continue;
                    if (sender.ColumnIndex == HatchColorInScale1Column)
                    {
                        _materialDataList[row.Index].PenDataInScale1 = penDataPreset.MakeClone();
                    }
                    else if (sender.ColumnIndex == HatchColorInScale2Column)
                    {
                        _materialDataList[row.Index].PenDataInScale2 = penDataPreset.MakeClone();
                    }
                    else if (sender.ColumnIndex == HatchColorInScale3Column)
                    {
                        _materialDataList[row.Index].PenDataInScale3 = penDataPreset.MakeClone();
                    }
                    else if (sender.ColumnIndex == HatchColorInReinforcementDrawingColumn)
                    {
                        _materialDataList[row.Index].PenDataInReinforcementDrawing = penDataPreset.MakeClone();
                    }
                    _dataGridView.InvalidateCell(sender.ColumnIndex, row.Index);
                }
            }
        }

        /// <summary>
        /// Single-hatch counterpart of DoubleHatchWithIconButtonAction, wired to the reinforcement
        /// column; its column checks also cover the three scale columns. Selection handling and the
        /// Ctrl confirmation work the same way.
        /// </summary>
        private void HatchWithIconButtonAction(HatchWithIconButtonCell sender)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                if (!sender.Selected)
                {
                    _dataGridView.Rows[sender.RowIndex].Selected = true;
                }
                if (NotifyDialog.ShowMessage(Strings.MessageBox_Hint, MaterialDataStrings.NotifyTextForMultiSelect, NotifyButtonSet.OkCancel) == NotifyDialogResult.Cancel)
                {
                    return;
                }
            }
            else
            {
                _dataGridView.ClearSelection();
                _dataGridView.Rows[sender.RowIndex].Selected = true;
            }

            // The toggle sets every selected row to the inverse of the clicked cell's
            // HatchEnabled, with the reinforcement drawing flag included.
            if (sender.ToggleHatch)
            {
                foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                {
                    if (sender.ColumnIndex == HatchColorInScale1Column)
                    {
                        _materialDataList[row.Index].Material.EnabledHatchDataInScale1 = !sender.HatchEnabled;
                    }
                    else if (sender.ColumnIndex == HatchColorInScale2Column)
                    {
                        _materialDataList[row.Index].Material.EnabledHatchDataInScale2 = !sender.HatchEnabled;
                    }
                    else if (sender.ColumnIndex == HatchColorInScale3Column)
                    {
                        _materialDataList[row.Index].Material.EnabledHatchDataInScale3 = !sender.HatchEnabled;
                    }
                    else if (sender.ColumnIndex == HatchColorInReinforcementDrawingColumn)
                    {
                        _materialDataList[row.Index].Material.EnabledHatchDataInReinforcementDrawing = !sender.HatchEnabled;
                    }

                    _dataGridView.InvalidateCell(sender.ColumnIndex, row.Index);
                }
            }
            else if (sender.ShowHatchDialog)
            {
                // The preset is the clicked row's hatch for the column, with scale 2 again using
                // Material.HatchData; the dialog edits that object, and a cancel returns with no
                // change.
                HatchData hatchPreset = null;
                if (sender.ColumnIndex == HatchColorInScale1Column)
                {
                    hatchPreset = _materialDataList[sender.RowIndex].Material.HatchDataInScale1;
                }
                else if (sender.ColumnIndex == HatchColorInScale2Column)
                {
                    hatchPreset = _materialDataList[sender.RowIndex].Material.HatchData;
                }
                else if (sender.ColumnIndex == HatchColorInScale3Column)
                {
                    hatchPreset = _materialDataList[sender.RowIndex].Material.HatchDataInScale3;
                }
                else if (sender.ColumnIndex == HatchColorInReinforcementDrawingColumn)
                {
                    hatchPreset = _materialDataList[sender.RowIndex].Material.HatchDataInReinforcementDrawing;
                }

                bool result = Exports.ShowHatchDialog(7, hatchPreset);
                if (result == false)
                {
                    return;
                }
                // Same color rule as the double-hatch path: the hatch color when
                // background-colored or Type 3, otherwise 16777215.
                int c = hatchPreset.BackgroundColored || hatchPreset.Type == 3 ? hatchPreset.Color : 16777215;

                foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                {
                    if (sender.ColumnIndex == HatchColorInScale1Column)
                    {
                        _materialDataList[row.Index].ColorHatchInScale1 = c;
                        _materialDataList[row.Index].Material.HatchDataInScale1 = hatchPreset.MakeClone();
                    }
                    else if (sender.ColumnIndex == HatchColorInScale2Column)
                    {
                        _materialDataList[row.Index].ColorHatchInScale2 = c;
                        _materialDataList[row.Index].Material.HatchData = hatchPreset.MakeClone();
                    }
                    else if (sender.ColumnIndex == HatchColorInScale3Column)
                    {
                        _materialDataList[row.Index].ColorHatchInScale3 = c;
                        _materialDataList[row.Index].Material.HatchDataInScale3 = hatchPreset.MakeClone();
                    }
                    else if (sender.ColumnIndex == HatchColorInReinforcementDrawingColumn)
                    {
                        _materialDataList[row.Index].ColorHatchInReinforcementDrawing = c;
                        _materialDataList[row.Index].Material.HatchDataInReinforcementDrawing = hatchPreset.MakeClone();
                    }
                    _dataGridView.InvalidateCell(sender.ColumnIndex, row.Index);
                }
            }
            else
            {
                // Pen path identical to the double-hatch one: model 1 only for the reinforcement
                // column, model 0 otherwise, and the new row skipped.
                MaterialAndScaleData penDataPreset = null;
                int dialogModel = 0;
                if (sender.ColumnIndex == HatchColorInScale1Column)
                {
                    penDataPreset = _materialDataList[sender.RowIndex].Material.PenDataInScale1;
                }
                else if (sender.ColumnIndex == HatchColorInScale2Column)
                {
                    penDataPreset = _materialDataList[sender.RowIndex].Material.PenDataInScale2;
                }
                else if (sender.ColumnIndex == HatchColorInScale3Column)
                {
                    penDataPreset = _materialDataList[sender.RowIndex].Material.PenDataInScale3;
                }
                else if (sender.ColumnIndex == HatchColorInReinforcementDrawingColumn)
                {
                    penDataPreset = _materialDataList[sender.RowIndex].Material.PenDataInReinforcementDrawing;
                    dialogModel = 1;
                }
                if (!Exports.ShowMaterialAndScaleDependentSettingsDialog(dialogModel,penDataPreset))
                {
                    return;
                }
                foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                {
                    if (row.IsNewRow) continue;
                    if (sender.ColumnIndex == HatchColorInScale1Column)
                    {
                        _materialDataList[row.Index].PenDataInScale1 = penDataPreset.MakeClone();
                    }
                    else if (sender.ColumnIndex == HatchColorInScale2Column)
                    {
                        _materialDataList[row.Index].PenDataInScale2 = penDataPreset.MakeClone();
                    }
                    else if (sender.ColumnIndex == HatchColorInScale3Column)
                    {
                        _materialDataList[row.Index].PenDataInScale3 = penDataPreset.MakeClone();
                    }
                    else if (sender.ColumnIndex == HatchColorInReinforcementDrawingColumn)
                    {
                        _materialDataList[row.Index].PenDataInReinforcementDrawing = penDataPreset.MakeClone();
                    }
                    _dataGridView.InvalidateCell(sender.ColumnIndex, row.Index);
                }
            }
        }

        /// <summary>
        /// Finds where a row would stand if rows were ordered by type, then name, then description.
        /// The grid's new row gives -1. It returns the first other row, in list order, that sorts
        /// after the given one, so it is the insertion point only when the rest is already ordered;
        /// with none, it returns the index of the last grid row.
        /// </summary>
        private int GetIndexForNewRow(int rowIndex)
        {
            if (_dataGridView.Rows[rowIndex].IsNewRow)
                return -1;
            string name = _materialDataList[rowIndex].Name;
            string desc = _materialDataList[rowIndex].Description;
            int type = _materialDataList[rowIndex].Type;

            for (int i = 0; i < _materialDataList.Count; i++)
            {
                if (i != rowIndex)
                {
                    string newName = _materialDataList[i].Name;
                    string newDesc = _materialDataList[i].Description;
                    int newType = _materialDataList[i].Type;
                    // Example: the given row has type 2, name B; row 0 has type 1, name A, and row
                    // 1 has type 2, name C. Row 0 sorts lower and is skipped; row 1 has the same
                    // type and a greater name, so 1 is returned. String comparison is
                    // culture-sensitive, and a null Name or Description on another row throws when
                    // reached.
                    int typeSign = newType.CompareTo(type);

                    if (typeSign > 0)
                        return i;
                    else if (typeSign == 0)
                    {
                        int nameSign = newName.CompareTo(name);
                        if (nameSign > 0)
                            return i;
                        else if (nameSign == 0)
                        {
                            if (newDesc.CompareTo(desc) > 0)
                                return i;
                        }
                    }
                }
            }
            return _dataGridView.Rows.Count - 1;
        }

        /// <summary>
        /// Handles the visible faces and hidden cutting faces columns, with the same selection
        /// handling and Ctrl confirmation as the hatch actions. Toggle and dialog are separate if
        /// statements, so a cell with both flags set runs both, toggle first.
        /// </summary>
        private void ImageWithIconButtonAction(ImageWithIconButtonCell sender)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                if (!sender.Selected)
                {
                    _dataGridView.Rows[sender.RowIndex].Selected = true;
                }
                if (NotifyDialog.ShowMessage(Strings.MessageBox_Hint, MaterialDataStrings.NotifyTextForMultiSelect, NotifyButtonSet.OkCancel) == NotifyDialogResult.Cancel)
                {
                    return;
                }
            }
            else
            {
                _dataGridView.ClearSelection();
                _dataGridView.Rows[sender.RowIndex].Selected = true;
            }

            // Every selected row gets the inverse of the clicked cell's ImageEnabled, so all end
            // with the same value.
            if (sender.ToggleImage)
            {
                foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                {
                    if (sender.ColumnIndex == VisibleFacesColumn)
                    {
                        _materialDataList[row.Index].Material.EnabledHatchDataVisibleFaces = !sender.ImageEnabled;
                    }
                    else if (sender.ColumnIndex == HiddenCuttingFacesColumn)
                    {
                        _materialDataList[row.Index].Material.EnabledHatchDataHiddenCuttingFaces = !sender.ImageEnabled;
                    }
                    _dataGridView.InvalidateCell(sender.ColumnIndex, row.Index);
                }
            }
            // The dialog preset comes from the grid's current row, not from sender.RowIndex as in
            // the hatch actions.
            if (sender.ShowImageDialog)
            {
                HatchData hatchPreset = null;
                if (sender.ColumnIndex == VisibleFacesColumn)
                {
                    hatchPreset = _materialDataList[_dataGridView.CurrentRow.Index].Material.HatchDataVisibleFaces;
                }
                else if (sender.ColumnIndex == HiddenCuttingFacesColumn)
                {
                    hatchPreset = _materialDataList[_dataGridView.CurrentRow.Index].Material.HatchDataHiddenCuttingFaces;
                }

                bool result = Exports.ShowHatchDialog(7, hatchPreset);
                if (result == false)
                {
                    return;
                }
                // Same color rule as the hatch actions, but here the value is written into each
                // row's cloned hatch Color after the clone is stored, so the edited preset object
                // keeps its own color.
                int c = hatchPreset.BackgroundColored || hatchPreset.Type == 3 ? hatchPreset.Color : 16777215;

                foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                {
                    if (sender.ColumnIndex == VisibleFacesColumn)
                    {
                        _materialDataList[row.Index].Material.HatchDataVisibleFaces = hatchPreset.MakeClone();
                        _materialDataList[row.Index].Material.HatchDataVisibleFaces.Color = c;
                    }
                    else if (sender.ColumnIndex == HiddenCuttingFacesColumn)
                    {
                        _materialDataList[row.Index].Material.HatchDataHiddenCuttingFaces = hatchPreset.MakeClone();
                        _materialDataList[row.Index].Material.HatchDataHiddenCuttingFaces.Color = c;
                    }
                    _dataGridView.InvalidateCell(sender.ColumnIndex, row.Index);
                }
            }
        }

        /// <summary>
        /// Runs only while the current cell is in edit mode. For columns 13 and 17 to 19, text that
        /// double.TryParse rejects in the current culture makes CancelEdit restore the old value
        /// instead of keeping the user in the cell; 2.5 may be rejected where the decimal separator
        /// is a comma. A type entry containing a space shows a message and keeps the editor open
        /// through e.Cancel.
        /// </summary>
        private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (_dataGridView.CurrentCell.IsInEditMode)
            {
                if ((e.ColumnIndex >= ModulusElasticityColumn && e.ColumnIndex <= CoefficientThermalExpansionColumn) || e.ColumnIndex == SpecificWeightColumn)
                {
                    double num;
                    if (!double.TryParse(e.FormattedValue.ToString(), out num))
                    {
                        _dataGridView.CancelEdit();
                        return;
                    }
                }
                else if (e.ColumnIndex == TypeColumn && e.FormattedValue.ToString().Contains(' '))
                {
                    MessageBox.Show(" ");
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Returns early while an update is running, with no current cell, for header indexes below
        /// 0 and for the grid's new row; no further work follows the guards.
        /// </summary>
        private void _dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_updateIsRunning)
                return;
            if (_dataGridView.CurrentCell == null)
                return;

            if (e.RowIndex < 0)
            {
                return;
            }
            if (_dataGridView.Rows[e.RowIndex].IsNewRow)
            {
                return;
            }
        }
    

        /// <summary>
        /// Handles clicks on the 3D color, 3D texture and type columns; header clicks with negative
        /// indexes are ignored. The three checks are separate ifs, but only one column index can
        /// match.
        /// </summary>
        private void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;

            // The color dialog starts from the clicked row's Color3d and returns the choice
            // through ref. On OK the clicked row is added to the selection without clearing it,
            // and the color goes to every selected row.
            if (e.ColumnIndex == Color3DColumn)
            {
                int color3D;
                color3D = _materialDataList[e.RowIndex].Color3d;
                if (!Exports.ShowColorDialog(ref color3D))
                {
                    return;
                }

                if (!_dataGridView.Rows[e.RowIndex].Selected)
                {
                    _dataGridView.Rows[e.RowIndex].Selected = true;
                }
                foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                {
                    _materialDataList[row.Index].Color3d = color3D;
                    _dataGridView.InvalidateCell(e.ColumnIndex, row.Index);

                }
            }
            // With Ctrl the clicked row is added and the user confirms. Without Ctrl this code
            // does not touch the selection, so the chosen texture goes to whatever rows are
            // currently selected.
            if (e.ColumnIndex == Texture3DColumn)
            {
                if (Control.ModifierKeys == Keys.Control)
                {
                    _dataGridView.Rows[e.RowIndex].Selected = true;
                    _dataGridView.Refresh();
                    if (NotifyDialog.ShowMessage(Strings.MessageBox_Hint, MaterialDataStrings.NotifyTextForMultiSelect, NotifyButtonSet.OkCancel) == NotifyDialogResult.Cancel)
                    {
                        return;
                    }
                }

                int textureId = _materialDataList[e.RowIndex].TextureId;
                // The texture dialog starts from the clicked row's TextureId and changes it
                // through ref. Only a return value of 1 counts as OK; then all selected rows get
                // the id and the grid is redrawn.
                if (AdminModelActivator.ActivateTexturesAdminModelAndShowDialog(1, ref textureId) == 1) // == Ok
                {
                    foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                    {
                        _materialDataList[row.Index].TextureId = textureId;
                    }
                    _dataGridView.Refresh();
                }
            }
            // SelectMaterialGroup may register a new group and returns true only with a usable
            // group number; the number then goes to the clicked row, which is added to the
            // selection, and to every other selected row.
            if (e.ColumnIndex == TypeColumn)
            {
                int savedType;
                savedType = _materialDataList[e.RowIndex].Type;
                int selectedType = savedType;

                if (SelectMaterialGroup(ref selectedType))
                {
                    if (!_dataGridView.Rows[e.RowIndex].Selected)
                    {
                        _dataGridView.Rows[e.RowIndex].Selected = true;
                    }
                    foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                    {
                        _materialDataList[row.Index].Type = selectedType;
                        _dataGridView.InvalidateCell(e.ColumnIndex, row.Index);
                    }
                }
            }
        }

        /// <summary>
        /// A right-click on a texture cell shows only the reset item; a right-click on a row
        /// header, column -1, shows copy, paste and delete. Both open the shared context menu at
        /// the mouse position, found by adding the event's cell-relative X and Y to the cell's
        /// display rectangle.
        /// </summary>
        private void _dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == Texture3DColumn && e.Button == MouseButtons.Right)
            {
                Rectangle rectangle;
                // Moving CurrentCell can change the selection, so the selected row indexes are
                // saved first and selected again afterwards; the reset item acts on SelectedRows
                // and on the current cell's column.
                List<int> indexes = new List<int>();
                foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                {
                    indexes.Add(row.Index);
                }
                _dataGridView.CurrentCell = _dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];

                foreach (int index in indexes)
                {
                    _dataGridView.Rows[index].Selected = true;
                }

                rectangle = _dataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);

                foreach (ToolStripItem mnuItem in _dgContextMenu.Items)
                {
                    if (mnuItem.Name == "_resetTextureCntMnuItem")
                    {
                        mnuItem.Visible = true;
                    }
                    else
                    {
                        mnuItem.Visible = false;
                    }
                }
                _dgContextMenu.Show(_dataGridView, rectangle.X + e.X, rectangle.Y + e.Y);
            }
            else if (e.ColumnIndex == -1 && e.RowIndex >= 0 && e.Button == MouseButtons.Right)
            {
                // For column -1 the display rectangle is that of the row header, so the menu opens
                // where the header was clicked.
                Rectangle rectangle = _dataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);

                foreach (ToolStripItem mnuItem in _dgContextMenu.Items)
                {
                    if (mnuItem.Name == "_materialsToBufferCntMnuItem")
                    {
                        mnuItem.Visible = true;
                    }
                    else if (mnuItem.Name == "_materialsFromBufferCntMnuItem")
                    {
                        mnuItem.Visible = true;
                        // Paste is enabled only when the buffer holds rows, the clicked header
                        // belongs to the grid's new row and exactly one row is selected, which is
                        // the case the paste handler prepares for.
                        mnuItem.Enabled = _materialDataTmpBuffer != null && _materialDataTmpBuffer.Count > 0 &&
                            _dataGridView.Rows[e.RowIndex].IsNewRow && _dataGridView.SelectedRows.Count == 1;
                    }
                    else if (mnuItem.Name == "_deleteMaterialsCntMnuItem")
                    {
                        mnuItem.Visible = true;
                    }
                    else
                    {
                        mnuItem.Visible = false;
                    }
                }
                _dgContextMenu.Show(_dataGridView, rectangle.X + e.X, rectangle.Y + e.Y);
            }
        }

        private void _dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills a row the grid creates: the Id cell gets the current NextNumberOfChapter, and
        /// every hatch of the row's Material receives each property of _hatchPreset one by one. The
        /// list already holds the new item at e.Row.Index, which these lines rely on. Values are
        /// assigned onto the row's existing hatch and pen objects rather than replacing them.
        /// </summary>
        private void _dataGridView_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            e.Row.Cells[IdColumn].Value = MaterialData.NextNumberOfChapter;
            // Hatch 1 and hatch 2 of scale 1 are both set from the same preset, so a new row
            // starts with identical first and second hatches.
            _materialDataList[e.Row.Index].Material.HatchDataInScale1.Angle = _hatchPreset.Angle;
            _materialDataList[e.Row.Index].Material.HatchDataInScale1.Area = _hatchPreset.Area;
            _materialDataList[e.Row.Index].Material.HatchDataInScale1.AreaWellDefined = _hatchPreset.AreaWellDefined;
            _materialDataList[e.Row.Index].Material.HatchDataInScale1.BackgroundColored = _hatchPreset.BackgroundColored;
            _materialDataList[e.Row.Index].Material.HatchDataInScale1.Color = _hatchPreset.Color;
            _materialDataList[e.Row.Index].Material.HatchDataInScale1.DesignName = _hatchPreset.DesignName;
            _materialDataList[e.Row.Index].Material.HatchDataInScale1.DisableLayerSelection = _hatchPreset.DisableLayerSelection;
            _materialDataList[e.Row.Index].Material.HatchDataInScale1.Distance = _hatchPreset.Distance;
            _materialDataList[e.Row.Index].Material.HatchDataInScale1.DistanceInX = _hatchPreset.DistanceInX;
            _materialDataList[e.Row.Index].Material.HatchDataInScale1.DistanceInY = _hatchPreset.DistanceInY;
            _materialDataList[e.Row.Index].Material.HatchDataInScale1.Factor = _hatchPreset.Factor;
            _materialDataList[e.Row.Index].Material.HatchDataInScale1.Layer = _hatchPreset.Layer;
            _materialDataList[e.Row.Index].Material.HatchDataInScale1.LengthGap = _hatchPreset.LengthGap;
            _materialDataList[e.Row.Index].Material.HatchDataInScale1.LengthLine = _hatchPreset.LengthLine;
            _materialDataList[e.Row.Index].Material.HatchDataInScale1.Offset = _hatchPreset.Offset;
            _materialDataList[e.Row.Index].Material.HatchDataInScale1.Pen = _hatchPreset.Pen;
            _materialDataList[e.Row.Index].Material.HatchDataInScale1.ReadDesign = _hatchPreset.ReadDesign;
            _materialDataList[e.Row.Index].Material.HatchDataInScale1.ReferenceCorrectionInX = _hatchPreset.ReferenceCorrectionInX;
            _materialDataList[e.Row.Index].Material.HatchDataInScale1.ReferenceCorrectionInY = _hatchPreset.ReferenceCorrectionInY;
            _materialDataList[e.Row.Index].Material.HatchDataInScale1.Referenced = _hatchPreset.Referenced;
            _materialDataList[e.Row.Index].Material.HatchDataInScale1.Style = _hatchPreset.Style;
            _materialDataList[e.Row.Index].Material.HatchDataInScale1.Type = _hatchPreset.Type;
            _materialDataList[e.Row.Index].Material.HatchDataInScale1.Layer = _hatchPreset.Layer;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale1.Angle = _hatchPreset.Angle;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale1.Area = _hatchPreset.Area;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale1.AreaWellDefined = _hatchPreset.AreaWellDefined;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale1.BackgroundColored = _hatchPreset.BackgroundColored;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale1.Color = _hatchPreset.Color;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale1.DesignName = _hatchPreset.DesignName;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale1.DisableLayerSelection = _hatchPreset.DisableLayerSelection;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale1.Distance = _hatchPreset.Distance;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale1.DistanceInX = _hatchPreset.DistanceInX;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale1.DistanceInY = _hatchPreset.DistanceInY;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale1.Factor = _hatchPreset.Factor;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale1.Layer = _hatchPreset.Layer;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale1.LengthGap = _hatchPreset.LengthGap;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale1.LengthLine = _hatchPreset.LengthLine;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale1.Offset = _hatchPreset.Offset;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale1.Pen = _hatchPreset.Pen;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale1.ReadDesign = _hatchPreset.ReadDesign;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale1.ReferenceCorrectionInX = _hatchPreset.ReferenceCorrectionInX;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale1.ReferenceCorrectionInY = _hatchPreset.ReferenceCorrectionInY;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale1.Referenced = _hatchPreset.Referenced;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale1.Style = _hatchPreset.Style;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale1.Type = _hatchPreset.Type;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale1.Layer = _hatchPreset.Layer;
            
            // Scale 2 uses HatchData and Hatch2Data, the same properties that the scale 2 column
            // edits.
            _materialDataList[e.Row.Index].Material.HatchData.Angle = _hatchPreset.Angle;
            _materialDataList[e.Row.Index].Material.HatchData.Area = _hatchPreset.Area;
            _materialDataList[e.Row.Index].Material.HatchData.AreaWellDefined = _hatchPreset.AreaWellDefined;
            _materialDataList[e.Row.Index].Material.HatchData.BackgroundColored = _hatchPreset.BackgroundColored;
            _materialDataList[e.Row.Index].Material.HatchData.Color = _hatchPreset.Color;
            _materialDataList[e.Row.Index].Material.HatchData.DesignName = _hatchPreset.DesignName;
            _materialDataList[e.Row.Index].Material.HatchData.DisableLayerSelection = _hatchPreset.DisableLayerSelection;
            _materialDataList[e.Row.Index].Material.HatchData.Distance = _hatchPreset.Distance;
            _materialDataList[e.Row.Index].Material.HatchData.DistanceInX = _hatchPreset.DistanceInX;
            _materialDataList[e.Row.Index].Material.HatchData.DistanceInY = _hatchPreset.DistanceInY;
            _materialDataList[e.Row.Index].Material.HatchData.Factor = _hatchPreset.Factor;
            _materialDataList[e.Row.Index].Material.HatchData.Layer = _hatchPreset.Layer;
            _materialDataList[e.Row.Index].Material.HatchData.LengthGap = _hatchPreset.LengthGap;
            _materialDataList[e.Row.Index].Material.HatchData.LengthLine = _hatchPreset.LengthLine;
            _materialDataList[e.Row.Index].Material.HatchData.Offset = _hatchPreset.Offset;
            _materialDataList[e.Row.Index].Material.HatchData.Pen = _hatchPreset.Pen;
            _materialDataList[e.Row.Index].Material.HatchData.ReadDesign = _hatchPreset.ReadDesign;
            _materialDataList[e.Row.Index].Material.HatchData.ReferenceCorrectionInX = _hatchPreset.ReferenceCorrectionInX;
            _materialDataList[e.Row.Index].Material.HatchData.ReferenceCorrectionInY = _hatchPreset.ReferenceCorrectionInY;
            _materialDataList[e.Row.Index].Material.HatchData.Referenced = _hatchPreset.Referenced;
            _materialDataList[e.Row.Index].Material.HatchData.Style = _hatchPreset.Style;
            _materialDataList[e.Row.Index].Material.HatchData.Type = _hatchPreset.Type;
            _materialDataList[e.Row.Index].Material.HatchData.Layer = _hatchPreset.Layer;
            _materialDataList[e.Row.Index].Material.Hatch2Data.Angle = _hatchPreset.Angle;
            _materialDataList[e.Row.Index].Material.Hatch2Data.Area = _hatchPreset.Area;
            _materialDataList[e.Row.Index].Material.Hatch2Data.AreaWellDefined = _hatchPreset.AreaWellDefined;
            _materialDataList[e.Row.Index].Material.Hatch2Data.BackgroundColored = _hatchPreset.BackgroundColored;
            _materialDataList[e.Row.Index].Material.Hatch2Data.Color = _hatchPreset.Color;
            _materialDataList[e.Row.Index].Material.Hatch2Data.DesignName = _hatchPreset.DesignName;
            _materialDataList[e.Row.Index].Material.Hatch2Data.DisableLayerSelection = _hatchPreset.DisableLayerSelection;
            _materialDataList[e.Row.Index].Material.Hatch2Data.Distance = _hatchPreset.Distance;
            _materialDataList[e.Row.Index].Material.Hatch2Data.DistanceInX = _hatchPreset.DistanceInX;
            _materialDataList[e.Row.Index].Material.Hatch2Data.DistanceInY = _hatchPreset.DistanceInY;
            _materialDataList[e.Row.Index].Material.Hatch2Data.Factor = _hatchPreset.Factor;
            _materialDataList[e.Row.Index].Material.Hatch2Data.Layer = _hatchPreset.Layer;
            _materialDataList[e.Row.Index].Material.Hatch2Data.LengthGap = _hatchPreset.LengthGap;
            _materialDataList[e.Row.Index].Material.Hatch2Data.LengthLine = _hatchPreset.LengthLine;
            _materialDataList[e.Row.Index].Material.Hatch2Data.Offset = _hatchPreset.Offset;
            _materialDataList[e.Row.Index].Material.Hatch2Data.Pen = _hatchPreset.Pen;
            _materialDataList[e.Row.Index].Material.Hatch2Data.ReadDesign = _hatchPreset.ReadDesign;
            _materialDataList[e.Row.Index].Material.Hatch2Data.ReferenceCorrectionInX = _hatchPreset.ReferenceCorrectionInX;
            _materialDataList[e.Row.Index].Material.Hatch2Data.ReferenceCorrectionInY = _hatchPreset.ReferenceCorrectionInY;
            _materialDataList[e.Row.Index].Material.Hatch2Data.Referenced = _hatchPreset.Referenced;
            _materialDataList[e.Row.Index].Material.Hatch2Data.Style = _hatchPreset.Style;
            _materialDataList[e.Row.Index].Material.Hatch2Data.Type = _hatchPreset.Type;
            _materialDataList[e.Row.Index].Material.Hatch2Data.Layer = _hatchPreset.Layer;
            
            // Scale 3 hatches, both again taken from the single hatch preset.
            _materialDataList[e.Row.Index].Material.HatchDataInScale3.Angle = _hatchPreset.Angle;
            _materialDataList[e.Row.Index].Material.HatchDataInScale3.Area = _hatchPreset.Area;
            _materialDataList[e.Row.Index].Material.HatchDataInScale3.AreaWellDefined = _hatchPreset.AreaWellDefined;
            _materialDataList[e.Row.Index].Material.HatchDataInScale3.BackgroundColored = _hatchPreset.BackgroundColored;
            _materialDataList[e.Row.Index].Material.HatchDataInScale3.Color = _hatchPreset.Color;
            _materialDataList[e.Row.Index].Material.HatchDataInScale3.DesignName = _hatchPreset.DesignName;
            _materialDataList[e.Row.Index].Material.HatchDataInScale3.DisableLayerSelection = _hatchPreset.DisableLayerSelection;
            _materialDataList[e.Row.Index].Material.HatchDataInScale3.Distance = _hatchPreset.Distance;
            _materialDataList[e.Row.Index].Material.HatchDataInScale3.DistanceInX = _hatchPreset.DistanceInX;
            _materialDataList[e.Row.Index].Material.HatchDataInScale3.DistanceInY = _hatchPreset.DistanceInY;
            _materialDataList[e.Row.Index].Material.HatchDataInScale3.Factor = _hatchPreset.Factor;
            _materialDataList[e.Row.Index].Material.HatchDataInScale3.Layer = _hatchPreset.Layer;
            _materialDataList[e.Row.Index].Material.HatchDataInScale3.LengthGap = _hatchPreset.LengthGap;
            _materialDataList[e.Row.Index].Material.HatchDataInScale3.LengthLine = _hatchPreset.LengthLine;
            _materialDataList[e.Row.Index].Material.HatchDataInScale3.Offset = _hatchPreset.Offset;
            _materialDataList[e.Row.Index].Material.HatchDataInScale3.Pen = _hatchPreset.Pen;
            _materialDataList[e.Row.Index].Material.HatchDataInScale3.ReadDesign = _hatchPreset.ReadDesign;
            _materialDataList[e.Row.Index].Material.HatchDataInScale3.ReferenceCorrectionInX = _hatchPreset.ReferenceCorrectionInX;
            _materialDataList[e.Row.Index].Material.HatchDataInScale3.ReferenceCorrectionInY = _hatchPreset.ReferenceCorrectionInY;
            _materialDataList[e.Row.Index].Material.HatchDataInScale3.Referenced = _hatchPreset.Referenced;
            _materialDataList[e.Row.Index].Material.HatchDataInScale3.Style = _hatchPreset.Style;
            _materialDataList[e.Row.Index].Material.HatchDataInScale3.Type = _hatchPreset.Type;
            _materialDataList[e.Row.Index].Material.HatchDataInScale3.Layer = _hatchPreset.Layer;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale3.Angle = _hatchPreset.Angle;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale3.Area = _hatchPreset.Area;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale3.AreaWellDefined = _hatchPreset.AreaWellDefined;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale3.BackgroundColored = _hatchPreset.BackgroundColored;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale3.Color = _hatchPreset.Color;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale3.DesignName = _hatchPreset.DesignName;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale3.DisableLayerSelection = _hatchPreset.DisableLayerSelection;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale3.Distance = _hatchPreset.Distance;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale3.DistanceInX = _hatchPreset.DistanceInX;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale3.DistanceInY = _hatchPreset.DistanceInY;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale3.Factor = _hatchPreset.Factor;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale3.Layer = _hatchPreset.Layer;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale3.LengthGap = _hatchPreset.LengthGap;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale3.LengthLine = _hatchPreset.LengthLine;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale3.Offset = _hatchPreset.Offset;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale3.Pen = _hatchPreset.Pen;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale3.ReadDesign = _hatchPreset.ReadDesign;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale3.ReferenceCorrectionInX = _hatchPreset.ReferenceCorrectionInX;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale3.ReferenceCorrectionInY = _hatchPreset.ReferenceCorrectionInY;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale3.Referenced = _hatchPreset.Referenced;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale3.Style = _hatchPreset.Style;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale3.Type = _hatchPreset.Type;
            _materialDataList[e.Row.Index].Material.Hatch2DataInScale3.Layer = _hatchPreset.Layer;
            
            // The reinforcement drawing hatch, which has no second hatch, also starts as the
            // preset.
            _materialDataList[e.Row.Index].Material.HatchDataInReinforcementDrawing.Angle = _hatchPreset.Angle;
            _materialDataList[e.Row.Index].Material.HatchDataInReinforcementDrawing.Area = _hatchPreset.Area;
            _materialDataList[e.Row.Index].Material.HatchDataInReinforcementDrawing.AreaWellDefined = _hatchPreset.AreaWellDefined;
            _materialDataList[e.Row.Index].Material.HatchDataInReinforcementDrawing.BackgroundColored = _hatchPreset.BackgroundColored;
            _materialDataList[e.Row.Index].Material.HatchDataInReinforcementDrawing.Color = _hatchPreset.Color;
            _materialDataList[e.Row.Index].Material.HatchDataInReinforcementDrawing.DesignName = _hatchPreset.DesignName;
            _materialDataList[e.Row.Index].Material.HatchDataInReinforcementDrawing.DisableLayerSelection = _hatchPreset.DisableLayerSelection;
            _materialDataList[e.Row.Index].Material.HatchDataInReinforcementDrawing.Distance = _hatchPreset.Distance;
            _materialDataList[e.Row.Index].Material.HatchDataInReinforcementDrawing.DistanceInX = _hatchPreset.DistanceInX;
            _materialDataList[e.Row.Index].Material.HatchDataInReinforcementDrawing.DistanceInY = _hatchPreset.DistanceInY;
            _materialDataList[e.Row.Index].Material.HatchDataInReinforcementDrawing.Factor = _hatchPreset.Factor;
            _materialDataList[e.Row.Index].Material.HatchDataInReinforcementDrawing.Layer = _hatchPreset.Layer;
            _materialDataList[e.Row.Index].Material.HatchDataInReinforcementDrawing.LengthGap = _hatchPreset.LengthGap;
            _materialDataList[e.Row.Index].Material.HatchDataInReinforcementDrawing.LengthLine = _hatchPreset.LengthLine;
            _materialDataList[e.Row.Index].Material.HatchDataInReinforcementDrawing.Offset = _hatchPreset.Offset;
            _materialDataList[e.Row.Index].Material.HatchDataInReinforcementDrawing.Pen = _hatchPreset.Pen;
            _materialDataList[e.Row.Index].Material.HatchDataInReinforcementDrawing.ReadDesign = _hatchPreset.ReadDesign;
            _materialDataList[e.Row.Index].Material.HatchDataInReinforcementDrawing.ReferenceCorrectionInX = _hatchPreset.ReferenceCorrectionInX;
            _materialDataList[e.Row.Index].Material.HatchDataInReinforcementDrawing.ReferenceCorrectionInY = _hatchPreset.ReferenceCorrectionInY;
            _materialDataList[e.Row.Index].Material.HatchDataInReinforcementDrawing.Referenced = _hatchPreset.Referenced;
            _materialDataList[e.Row.Index].Material.HatchDataInReinforcementDrawing.Style = _hatchPreset.Style;
            _materialDataList[e.Row.Index].Material.HatchDataInReinforcementDrawing.Type = _hatchPreset.Type;
            _materialDataList[e.Row.Index].Material.HatchDataInReinforcementDrawing.Layer = _hatchPreset.Layer;
            
            // Visible faces and hidden cutting faces start as the hatch preset too, color
            // included.
            _materialDataList[e.Row.Index].Material.HatchDataVisibleFaces.Angle = _hatchPreset.Angle;
            _materialDataList[e.Row.Index].Material.HatchDataVisibleFaces.Area = _hatchPreset.Area;
            _materialDataList[e.Row.Index].Material.HatchDataVisibleFaces.AreaWellDefined = _hatchPreset.AreaWellDefined;
            _materialDataList[e.Row.Index].Material.HatchDataVisibleFaces.BackgroundColored = _hatchPreset.BackgroundColored;
            _materialDataList[e.Row.Index].Material.HatchDataVisibleFaces.Color = _hatchPreset.Color;
            _materialDataList[e.Row.Index].Material.HatchDataVisibleFaces.DesignName = _hatchPreset.DesignName;
            _materialDataList[e.Row.Index].Material.HatchDataVisibleFaces.DisableLayerSelection = _hatchPreset.DisableLayerSelection;
            _materialDataList[e.Row.Index].Material.HatchDataVisibleFaces.Distance = _hatchPreset.Distance;
            _materialDataList[e.Row.Index].Material.HatchDataVisibleFaces.DistanceInX = _hatchPreset.DistanceInX;
            _materialDataList[e.Row.Index].Material.HatchDataVisibleFaces.DistanceInY = _hatchPreset.DistanceInY;
            _materialDataList[e.Row.Index].Material.HatchDataVisibleFaces.Factor = _hatchPreset.Factor;
            _materialDataList[e.Row.Index].Material.HatchDataVisibleFaces.Layer = _hatchPreset.Layer;
            _materialDataList[e.Row.Index].Material.HatchDataVisibleFaces.LengthGap = _hatchPreset.LengthGap;
            _materialDataList[e.Row.Index].Material.HatchDataVisibleFaces.LengthLine = _hatchPreset.LengthLine;
            _materialDataList[e.Row.Index].Material.HatchDataVisibleFaces.Offset = _hatchPreset.Offset;
            _materialDataList[e.Row.Index].Material.HatchDataVisibleFaces.Pen = _hatchPreset.Pen;
            _materialDataList[e.Row.Index].Material.HatchDataVisibleFaces.ReadDesign = _hatchPreset.ReadDesign;
            _materialDataList[e.Row.Index].Material.HatchDataVisibleFaces.ReferenceCorrectionInX = _hatchPreset.ReferenceCorrectionInX;
            _materialDataList[e.Row.Index].Material.HatchDataVisibleFaces.ReferenceCorrectionInY = _hatchPreset.ReferenceCorrectionInY;
            _materialDataList[e.Row.Index].Material.HatchDataVisibleFaces.Referenced = _hatchPreset.Referenced;
            _materialDataList[e.Row.Index].Material.HatchDataVisibleFaces.Style = _hatchPreset.Style;
            _materialDataList[e.Row.Index].Material.HatchDataVisibleFaces.Type = _hatchPreset.Type;
            _materialDataList[e.Row.Index].Material.HatchDataVisibleFaces.Layer = _hatchPreset.Layer;
            _materialDataList[e.Row.Index].Material.HatchDataHiddenCuttingFaces.Angle = _hatchPreset.Angle;
            _materialDataList[e.Row.Index].Material.HatchDataHiddenCuttingFaces.Area = _hatchPreset.Area;
            _materialDataList[e.Row.Index].Material.HatchDataHiddenCuttingFaces.AreaWellDefined = _hatchPreset.AreaWellDefined;
            _materialDataList[e.Row.Index].Material.HatchDataHiddenCuttingFaces.BackgroundColored = _hatchPreset.BackgroundColored;
            _materialDataList[e.Row.Index].Material.HatchDataHiddenCuttingFaces.Color = _hatchPreset.Color;
            _materialDataList[e.Row.Index].Material.HatchDataHiddenCuttingFaces.DesignName = _hatchPreset.DesignName;
            _materialDataList[e.Row.Index].Material.HatchDataHiddenCuttingFaces.DisableLayerSelection = _hatchPreset.DisableLayerSelection;
            _materialDataList[e.Row.Index].Material.HatchDataHiddenCuttingFaces.Distance = _hatchPreset.Distance;
            _materialDataList[e.Row.Index].Material.HatchDataHiddenCuttingFaces.DistanceInX = _hatchPreset.DistanceInX;
            _materialDataList[e.Row.Index].Material.HatchDataHiddenCuttingFaces.DistanceInY = _hatchPreset.DistanceInY;
            _materialDataList[e.Row.Index].Material.HatchDataHiddenCuttingFaces.Factor = _hatchPreset.Factor;
            _materialDataList[e.Row.Index].Material.HatchDataHiddenCuttingFaces.Layer = _hatchPreset.Layer;
            _materialDataList[e.Row.Index].Material.HatchDataHiddenCuttingFaces.LengthGap = _hatchPreset.LengthGap;
            _materialDataList[e.Row.Index].Material.HatchDataHiddenCuttingFaces.LengthLine = _hatchPreset.LengthLine;
            _materialDataList[e.Row.Index].Material.HatchDataHiddenCuttingFaces.Offset = _hatchPreset.Offset;
            _materialDataList[e.Row.Index].Material.HatchDataHiddenCuttingFaces.Pen = _hatchPreset.Pen;
            _materialDataList[e.Row.Index].Material.HatchDataHiddenCuttingFaces.ReadDesign = _hatchPreset.ReadDesign;
            _materialDataList[e.Row.Index].Material.HatchDataHiddenCuttingFaces.ReferenceCorrectionInX = _hatchPreset.ReferenceCorrectionInX;
            _materialDataList[e.Row.Index].Material.HatchDataHiddenCuttingFaces.ReferenceCorrectionInY = _hatchPreset.ReferenceCorrectionInY;
            _materialDataList[e.Row.Index].Material.HatchDataHiddenCuttingFaces.Referenced = _hatchPreset.Referenced;
            _materialDataList[e.Row.Index].Material.HatchDataHiddenCuttingFaces.Style = _hatchPreset.Style;
            _materialDataList[e.Row.Index].Material.HatchDataHiddenCuttingFaces.Type = _hatchPreset.Type;
            _materialDataList[e.Row.Index].Material.HatchDataHiddenCuttingFaces.Layer = _hatchPreset.Layer;
            // The 3D color starts as the preset hatch's color.
            _materialDataList[e.Row.Index].Material.Color3d = _hatchPreset.Color;

            // Pen data per target: scale 1 from _penDataPreset1, scale 2 from _penDataPreset2,
            // scale 3 from _penDataPreset3 and the reinforcement drawing from
            // _penDataPresetReinforcement, each with the same eighteen line type and pen
            // properties.
            _materialDataList[e.Row.Index].Material.PenDataInScale1.CubeViewCuttingEdgesLineType = _penDataPreset1.CubeViewCuttingEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInScale1.CubeViewCuttingEdgesPen = _penDataPreset1.CubeViewCuttingEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInScale1.CubeViewHiddenEdgesLineType = _penDataPreset1.CubeViewHiddenEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInScale1.CubeViewHiddenEdgesPen = _penDataPreset1.CubeViewHiddenEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInScale1.CubeViewHidEdgBehPlaneLineType = _penDataPreset1.CubeViewHidEdgBehPlaneLineType;
            _materialDataList[e.Row.Index].Material.PenDataInScale1.CubeViewHidEdgBehPlanePen = _penDataPreset1.CubeViewHidEdgBehPlanePen;
            _materialDataList[e.Row.Index].Material.PenDataInScale1.CubeViewVisibleEdgesLineType = _penDataPreset1.CubeViewVisibleEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInScale1.CubeViewVisibleEdgesPen = _penDataPreset1.CubeViewVisibleEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInScale1.CubeViewCutBoundaryEdgesPen = _penDataPreset1.CubeViewCutBoundaryEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInScale1.CubeViewCutBoundaryEdgesLineType = _penDataPreset1.CubeViewCutBoundaryEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInScale1.CubeViewHidBoundaryEdgesPen = _penDataPreset1.CubeViewHidBoundaryEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInScale1.CubeViewHidBoundaryEdgesLineType = _penDataPreset1.CubeViewHidBoundaryEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInScale1.CubeViewVisBoundaryEdgesPen = _penDataPreset1.CubeViewVisBoundaryEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInScale1.CubeViewVisBoundaryEdgesLineType = _penDataPreset1.CubeViewVisBoundaryEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInScale1.ElementHiddenEdgesLineType = _penDataPreset1.ElementHiddenEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInScale1.ElementHiddenEdgesPen = _penDataPreset1.ElementHiddenEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInScale1.ElementVisibleEdgesLineType = _penDataPreset1.ElementVisibleEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInScale1.ElementVisibleEdgesPen = _penDataPreset1.ElementVisibleEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInScale2.CubeViewCuttingEdgesLineType = _penDataPreset2.CubeViewCuttingEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInScale2.CubeViewCuttingEdgesPen = _penDataPreset2.CubeViewCuttingEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInScale2.CubeViewHiddenEdgesLineType = _penDataPreset2.CubeViewHiddenEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInScale2.CubeViewHiddenEdgesPen = _penDataPreset2.CubeViewHiddenEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInScale2.CubeViewHidEdgBehPlaneLineType = _penDataPreset2.CubeViewHidEdgBehPlaneLineType;
            _materialDataList[e.Row.Index].Material.PenDataInScale2.CubeViewHidEdgBehPlanePen = _penDataPreset2.CubeViewHidEdgBehPlanePen;
            _materialDataList[e.Row.Index].Material.PenDataInScale2.CubeViewVisibleEdgesLineType = _penDataPreset2.CubeViewVisibleEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInScale2.CubeViewVisibleEdgesPen = _penDataPreset2.CubeViewVisibleEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInScale2.CubeViewCutBoundaryEdgesPen = _penDataPreset2.CubeViewCutBoundaryEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInScale2.CubeViewCutBoundaryEdgesLineType = _penDataPreset2.CubeViewCutBoundaryEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInScale2.CubeViewHidBoundaryEdgesPen = _penDataPreset2.CubeViewHidBoundaryEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInScale2.CubeViewHidBoundaryEdgesLineType = _penDataPreset2.CubeViewHidBoundaryEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInScale2.CubeViewVisBoundaryEdgesPen = _penDataPreset2.CubeViewVisBoundaryEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInScale2.CubeViewVisBoundaryEdgesLineType = _penDataPreset2.CubeViewVisBoundaryEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInScale2.ElementHiddenEdgesLineType = _penDataPreset2.ElementHiddenEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInScale2.ElementHiddenEdgesPen = _penDataPreset2.ElementHiddenEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInScale2.ElementVisibleEdgesLineType = _penDataPreset2.ElementVisibleEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInScale2.ElementVisibleEdgesPen = _penDataPreset2.ElementVisibleEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInScale3.CubeViewCuttingEdgesLineType = _penDataPreset3.CubeViewCuttingEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInScale3.CubeViewCuttingEdgesPen = _penDataPreset3.CubeViewCuttingEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInScale3.CubeViewHiddenEdgesLineType = _penDataPreset3.CubeViewHiddenEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInScale3.CubeViewHiddenEdgesPen = _penDataPreset3.CubeViewHiddenEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInScale3.CubeViewHidEdgBehPlaneLineType = _penDataPreset3.CubeViewHidEdgBehPlaneLineType;
            _materialDataList[e.Row.Index].Material.PenDataInScale3.CubeViewHidEdgBehPlanePen = _penDataPreset3.CubeViewHidEdgBehPlanePen;
            _materialDataList[e.Row.Index].Material.PenDataInScale3.CubeViewVisibleEdgesLineType = _penDataPreset3.CubeViewVisibleEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInScale3.CubeViewVisibleEdgesPen = _penDataPreset3.CubeViewVisibleEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInScale3.CubeViewCutBoundaryEdgesPen = _penDataPreset3.CubeViewCutBoundaryEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInScale3.CubeViewCutBoundaryEdgesLineType = _penDataPreset3.CubeViewCutBoundaryEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInScale3.CubeViewHidBoundaryEdgesPen = _penDataPreset3.CubeViewHidBoundaryEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInScale3.CubeViewHidBoundaryEdgesLineType = _penDataPreset3.CubeViewHidBoundaryEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInScale3.CubeViewVisBoundaryEdgesPen = _penDataPreset3.CubeViewVisBoundaryEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInScale3.CubeViewVisBoundaryEdgesLineType = _penDataPreset3.CubeViewVisBoundaryEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInScale3.ElementHiddenEdgesLineType = _penDataPreset3.ElementHiddenEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInScale3.ElementHiddenEdgesPen = _penDataPreset3.ElementHiddenEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInScale3.ElementVisibleEdgesLineType = _penDataPreset3.ElementVisibleEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInScale3.ElementVisibleEdgesPen = _penDataPreset3.ElementVisibleEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInReinforcementDrawing.CubeViewCuttingEdgesLineType = _penDataPresetReinforcement.CubeViewCuttingEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInReinforcementDrawing.CubeViewCuttingEdgesPen = _penDataPresetReinforcement.CubeViewCuttingEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInReinforcementDrawing.CubeViewHiddenEdgesLineType = _penDataPresetReinforcement.CubeViewHiddenEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInReinforcementDrawing.CubeViewHiddenEdgesPen = _penDataPresetReinforcement.CubeViewHiddenEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInReinforcementDrawing.CubeViewHidEdgBehPlaneLineType = _penDataPresetReinforcement.CubeViewHidEdgBehPlaneLineType;
            _materialDataList[e.Row.Index].Material.PenDataInReinforcementDrawing.CubeViewHidEdgBehPlanePen = _penDataPresetReinforcement.CubeViewHidEdgBehPlanePen;
            _materialDataList[e.Row.Index].Material.PenDataInReinforcementDrawing.CubeViewVisibleEdgesLineType = _penDataPresetReinforcement.CubeViewVisibleEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInReinforcementDrawing.CubeViewVisibleEdgesPen = _penDataPresetReinforcement.CubeViewVisibleEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInReinforcementDrawing.CubeViewCutBoundaryEdgesPen = _penDataPresetReinforcement.CubeViewCutBoundaryEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInReinforcementDrawing.CubeViewCutBoundaryEdgesLineType = _penDataPresetReinforcement.CubeViewCutBoundaryEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInReinforcementDrawing.CubeViewHidBoundaryEdgesPen = _penDataPresetReinforcement.CubeViewHidBoundaryEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInReinforcementDrawing.CubeViewHidBoundaryEdgesLineType = _penDataPresetReinforcement.CubeViewHidBoundaryEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInReinforcementDrawing.CubeViewVisBoundaryEdgesPen = _penDataPresetReinforcement.CubeViewVisBoundaryEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInReinforcementDrawing.CubeViewVisBoundaryEdgesLineType = _penDataPresetReinforcement.CubeViewVisBoundaryEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInReinforcementDrawing.ElementHiddenEdgesLineType = _penDataPresetReinforcement.ElementHiddenEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInReinforcementDrawing.ElementHiddenEdgesPen = _penDataPresetReinforcement.ElementHiddenEdgesPen;
            _materialDataList[e.Row.Index].Material.PenDataInReinforcementDrawing.ElementVisibleEdgesLineType = _penDataPresetReinforcement.ElementVisibleEdgesLineType;
            _materialDataList[e.Row.Index].Material.PenDataInReinforcementDrawing.ElementVisibleEdgesPen = _penDataPresetReinforcement.ElementVisibleEdgesPen;
        }

        /// <summary>
        /// Advances the shared number once the user's row is added, so the next new row gets a
        /// different Id. Example: highest Id 7 gives 8 on load; the first new row gets 8 and the
        /// counter moves to 9.
        /// </summary>
        private void _dataGridView_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            MaterialData.NextNumberOfChapter++;
        }

        private void _dataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
        }

        private void _dataGridView_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {

        }

        /// <summary>
        /// Any data error reverts the cell with CancelEdit; handling the event also keeps the grid
        /// from raising its default error dialog.
        /// </summary>
        private void _dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            _dataGridView.CancelEdit();
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
        /// </summary>
        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void _dataGridView_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        /// <summary>
        /// Dispatches on the clicked item's Name, so these strings must match the names of the menu
        /// items and the names tested in _dataGridView_CellMouseClick.
        /// </summary>
        private void _dgContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "_resetTextureCntMnuItem":
                    {
                        // Reset writes -1 to the TextureId of each selected row, and only while
                        // the current cell is in the texture column; the right-click handler moves
                        // the current cell there before opening the menu.
                        if (_dataGridView.CurrentCell.ColumnIndex == Texture3DColumn)
                        {
                            foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                            {
                                _materialDataList[row.Index].TextureId = -1;
                            }
                            _dataGridView.Refresh();
                        }
                    }
                    break;
                case "_materialsToBufferCntMnuItem":
                    {
                        // The buffer is created on first use and cleared each time, so a copy
                        // replaces the previous one; the grid's new row is never added.
                        if (_materialDataTmpBuffer == null)
                        {
                            _materialDataTmpBuffer = new List<MaterialData>();
                        }
                        _materialDataTmpBuffer.Clear();
                        foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                        {
                            if (!row.IsNewRow)
                            {
                                _materialDataTmpBuffer.Add(_materialDataList[row.Index]);
                            }
                        }
                    }
                    break;
                case "_materialsFromBufferCntMnuItem":
                    {
                        // When the new row is the only selected row, the selection moves to the
                        // last data row and list index i - 1 is removed before pasting. Example:
                        // five data rows plus the new row give RowCount 6, so row 4 is selected
                        // and RemoveAt(5) is called.
                        if (_dataGridView.SelectedRows.Count == 1 && _dataGridView.SelectedRows[0].IsNewRow)
                        {
                            _dataGridView.SelectedRows[0].Selected = false;
                            int i = _dataGridView.RowCount;
                            _dataGridView.SelectRows(new int[] { i - 2 });
                            _materialDataList.RemoveAt(i - 1);
                        }
                        // The buffer is sorted by name in place, so pasted rows follow
                        // MaterialData.ComparisonName and the buffer keeps that order for later
                        // pastes.
                        _materialDataTmpBuffer.Sort(MaterialData.ComparisonName);
                        foreach (MaterialData mData in _materialDataTmpBuffer)
                        {
                            // Each buffered material is cloned at paste time, renamed to a free
                            // name through CheckDesiredName and numbered with a
                            // NextNumberOfChapter recomputed from the rows then in the list,
                            // before its new wrapper is appended.
                            Material material = mData.Material.MakeClone();
                            string m = CheckDesiredName(material.ShortName);
                            material.ShortName = m;
                            SetNextNumberOfChapter();
                            material.NumberOfChapter = MaterialData.NextNumberOfChapter;
                            MaterialData mdata = new MaterialData(material);
                            _materialDataList.Add(mdata);
                        }
                    }
                    break;
                case "_deleteMaterialsCntMnuItem":
                    {
                        // Rows to delete are collected first, because removing items while walking
                        // SelectedRows would shift the row indexes being read. List change events
                        // are switched off during the removals and restored with a single Reset
                        // notice, so the grid rebinds once instead of once per item.
                        List<MaterialData> materialDataToBeDeleted = new List<MaterialData>();
                        foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                        {
                            if (!row.IsNewRow)
                            {
                                materialDataToBeDeleted.Add(_materialDataList[row.Index]);
                            }
                        }
                        // oldRaise defaults to true and is overwritten with the previous setting
                        // when events are switched off.
                        bool oldRaise = true;
                        if (_materialDataList!=null)
                        {
                            _materialDataList.SetRaiseListChangedEvents(false, out oldRaise, null);
                        }
                        
                        foreach (MaterialData mData in materialDataToBeDeleted)
                        {
                            _materialDataList.Remove(mData);
                        }
                        if (_materialDataList!=null)
                        {
                            _materialDataList.SetRaiseListChangedEvents(oldRaise,new ListChangedEventArgs(ListChangedType.Reset,-1));
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Shows the group picker with a new-group entry first, value -1, followed by the existing
        /// groups. It returns true only when exactly one entry is picked and the resulting type is
        /// not -1; otherwise it returns false, and type may already hold the picked entry.
        /// </summary>
        private bool SelectMaterialGroup(ref int type)
        {
            bool result = false;
            string title = MaterialDataStrings.MaterialGroups;

            // Only DuplicateEntriesNotAllowed is added on top of Null.
            StringSelectionFlags strSelFlags = StringSelectionFlags.Null | StringSelectionFlags.Null;
            strSelFlags |= StringSelectionFlags.Null;
            strSelFlags |= StringSelectionFlags.DuplicateEntriesNotAllowed;
            strSelFlags |= StringSelectionFlags.Null;

            int count;
            string[] groups;
            int[] indices;

            // MaterialData supplies groups, indices and count; names and values are made one
            // longer so position 0 can hold the new-group entry, and the existing groups are
            // copied in from position 1.
            MaterialData.GetGroups(out groups, out indices, out count);

            string[] names = new string[groups.Length + 1];
            int[] values = new int[indices.Length + 1];

            names[0] = MaterialDataStrings.NewMaterialGroup;
            values[0] = -1;

            groups.CopyTo(names, 1);
            indices.CopyTo(values, 1);

            // selectedIndices, selectedID and firstType are passed by ref and come back filled or
            // changed by the dialog.
            var selectedIndices = new int[0];
            var selectedID=new int[0];
            var firstType = FirstRowStates.ReadyToEdit;
            if (Exports.ShowStringSelectValueIDialog(title, "SelectMaterialGroup", values, names, (int)strSelFlags, ref selectedIndices, ref selectedID, ref firstType))
            {
                if (selectedIndices.Length == 1)
                {
                    type = selectedIndices[0];
                    // When firstType is Normal or ReadyToEdit, the picked value is looked up in
                    // values, with ArgumentException if no entry has it. Spaces in that entry's
                    // name become underscores after a notice, and the group count rises by one;
                    // the new count becomes both the returned type and the first entry's value.
                    // Example: with 4 groups the new type is 5. The lists are then stored through
                    // Strakon and in MaterialData.
                    if (firstType == FirstRowStates.Normal || firstType == FirstRowStates.ReadyToEdit)
                    {
                        int selectedType = type;
                        int selIndex0 = EnumerableHelpers.IndexOf(values, delegate(int v)
                        {
                            return v == selectedType;
                        }
                            );
                        if (selIndex0 < 0) throw new ArgumentException();
                        if (names[selIndex0].Contains(' '))
                        {
                            NotifyDialog.ShowMessage(Strings.MessageBox_Hint, MaterialDataStrings.ContainedSpacesReplaced, NotifyButtonSet.OkCancel);
                            // Example: Light Concrete becomes Light_Concrete, matching
                            // CellValidating, which rejects type entries containing spaces.
                            names[selIndex0] = names[selIndex0].Replace(' ', '_');
                        }
                        count++;
                        type = count;
                        values[0] = type;
                        StrakonInterfaces.Services.Strakon.SetMaterialGroups(names, values, count);
                        MaterialData.SetGroups(in names, in values, in count);
                    }
                    if (type != -1)
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns dName with the lowest free numbered suffix, starting at (1); the name is never
        /// returned unchanged. For Steel with Steel (1) already present the result is Steel (2).
        /// Each candidate is compared with every row's Material.ShortName using ordinal,
        /// case-sensitive equality, so Steel (1) and steel (1) count as different.
        /// </summary>
        private string CheckDesiredName(string dName)
        {
            int i = 1;
            string freeName = string.Format("{0} ({1})", dName, i);
            MaterialData md = _materialDataList.FirstOrDefault(delegate(MaterialData t)
            {
                return t.Material.ShortName == freeName;
            });
            // The loop raises i until no row has the candidate name; with k consecutive suffixes
            // taken, the list is scanned k + 1 times.
            while (md!=null)
            {
                i++;
                freeName = string.Format("{0} ({1})", dName, i);
                md = _materialDataList.FirstOrDefault(delegate(MaterialData t)
            {
                return t.Material.ShortName == freeName;
            });
            } 
            return freeName;
        }
    }
}
