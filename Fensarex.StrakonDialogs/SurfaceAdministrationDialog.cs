/*
 * Loads surface entries from a surface.sys settings file, shows them in an editable grid and
 * writes them all back when OK is pressed. Every entry lives in _surfaceListFull, while the grid
 * is bound to _surfaceList, which a group filter can shrink to a subset of the same Surface
 * objects. The ListChanged and SortEnd handlers carry the grid's adds, deletes and sorts over to
 * the full list, so the full list is what gets saved. Catalog and group assignment is handed to
 * GroupsTools through getter and setter delegates. The static ShowSurfaceAdministrationDialog
 * opens the dialog either for editing under a soft lock or read-only to pick one surface's Id.
 */
using Fensarex.StrakonDialogs.Admin;
using Fensarex.StrakonInterfaces;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonInterfaces.TextManagement;
using Fensarex.StrakonUtil;
using Fensarex.StrakonUtil.Settings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fensarex.StrakonDialogs.Controls;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Imagery;

namespace Fensarex.StrakonDialogs
{
	public class SurfaceAdministrationDialog : Dialog
	{
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Highest surface Id known. It comes from the MAXID key, or from the largest chapter
        /// number when MAXID is 0, and WriteSurfaceList raises it to number new entries.
        /// </summary>
        private int _maxId;
        /// <summary>
        /// Data source of the grid: either all of _surfaceListFull or the subset kept by the group
        /// filter, holding the same Surface objects.
        /// </summary>
        private SortableBindingList<Fensarex.StrakonInterfaces.DrawingData.Surface> _surfaceList;
        /// <summary>
        /// Every surface entry, whatever the filter shows. WriteSurfaceList saves this list and
        /// UpdateCatalogEntries reads it.
        /// </summary>
        private SortableBindingList<Fensarex.StrakonInterfaces.DrawingData.Surface> _surfaceListFull;
        /// <summary>
        /// One catalog entry per distinct catalog name found in the surfaces; the Selected flags of
        /// these entries drive the group filter.
        /// </summary>
        private DisplayGroupsViewModel _displayGroups;
        private GroupsTools<Fensarex.StrakonInterfaces.DrawingData.Surface> _groupsTools;
        private System.Windows.Forms.Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private Fensarex.DialogsBase.Controls.DataGridViewFilter _dataGridViewFilter;
        private System.Windows.Forms.ContextMenuStrip _dgContextMenu;
        private ToolStripMenuItem _resetTextureContexMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _resetSymbolForEdgeContextMenuItem;
        private OptionButtonsPanel _optionButtonsPanel;
        private DisplayGroupsControl _displayGroupsControl;
        private DataGridViewTextBoxColumn _idColumn;
        private DataGridViewTextBoxColumn _surfaceColumn;
        private DataGridViewTextBoxColumn _descriptionColumn;
        private DataGridViewTextBoxColumn _priorityColumn;
        private DataGridViewTextBoxColumn _catalogsColumn;
        private DataGridViewCheckBoxColumn _evaluationRelevantColumn;
        private ImageColumnEmptyDefault _colorColumn;
        private DataGridViewTextBoxColumn _texture3DColumn;
        private DataGridViewTextBoxColumn _symbolForEdgeColumn;
        private ImageWithCheckBoxColumn _hatchVisibleFacesColumn;
        /// <summary>
        /// The surfaces of the grid list in its order before its last change, so that a deleted
        /// row's surface is still found by the row's index.
        /// </summary>
        private List<Fensarex.StrakonInterfaces.DrawingData.Surface> _shownSurfaces;

		/// <summary>
		/// The order matters here. FillSurfaceList must run before InitDisplayGroups and before
		/// GroupsTools, because both read _surfaceList. ListChanged is hooked only after the lists
		/// are filled, so the initial Adds are not copied a second time into the full list.
		/// </summary>
		public SurfaceAdministrationDialog()
		{
			InitializeComponent();
			SetOptionButtons();

			base.LayoutMainControl(_mainPanel);
			// Surface's static delegate now points at GetHatchBmp; each new dialog sets it again.
			Fensarex.StrakonInterfaces.DrawingData.Surface.GetHatchBmpDelegate = GetHatchBmp;

			// Columns come only from the designer and bind through DataPropertyName, so other
			// public Surface properties get no columns of their own.
			this._dataGridView.AutoGenerateColumns = false;

            (this._dataGridView.Columns[_hatchVisibleFacesColumn.Index] as ImageWithCheckBoxColumn).Action = ImageWithIconButtonAction;
            
            AutoFocusControl = _dataGridViewFilter.TextBox;

            FillSurfaceList();
            InitDisplayGroups();

            _displayGroupsControl.DataSource = _displayGroups;
            _displayGroupsControl.DisplayGroupsButtonClick += _displayGroupsControl_DisplayGroupsButtonClick;
            _displayGroupsControl.DisplayAllGroupsCheckBoxCheckedChanged += _displayGroupsControl_DisplayAllGroupsCheckBoxCheckedChanged;

            _groupsTools = new GroupsTools<Fensarex.StrakonInterfaces.DrawingData.Surface>(
                AdminModelStrings.ChooseDrawings, 
                _displayGroups, 
                _surfaceList, 
                getterSurfaceCatalogs, 
                setterSurfaceCatalogs, 
                getterSurfaceGroups, 
                setterSurfaceGroups);

            _okButton.Click += HandleOkButtonClick;
            _dataGridView.CellValueChanged += _dataGridView_CellValueChanged;

            _surfaceList.ListChanged += _surfaceList_ListChanged;
            // First snapshot of the grid list, which the delete branch of _surfaceList_ListChanged
            // indexes into.
            _shownSurfaces = _surfaceList.ToList();

            // The title is built from the path alias of surface.sys under material.sys, with a
            // bracketed marker added for a standalone project.
            UpdateTitleByPathAlias("material.sys", "surface.sys", Strakon.IsStandaloneProject() ? string.Format(" [{0}]", Strings.SelfSufficient.ToUpper()) : string.Empty);
		}

        /// <summary>
        /// Mirrors grid adds and deletes onto _surfaceListFull. Example: the full list is [A,B,C,D]
        /// and the filter shows [B,D]; deleting grid row 1 raises NewIndex 1, _shownSurfaces[1] is
        /// D, and D is found at index 3 in the full list and removed there.
        /// </summary>
        void _surfaceList_ListChanged(object sender, ListChangedEventArgs e)
        {
            // A new grid row is appended at the end of the full list, whatever its position in the
            // grid.
            if (e.ListChangedType == ListChangedType.ItemAdded)
                _surfaceListFull.Add(_surfaceList[e.NewIndex]);

            if (e.ListChangedType == ListChangedType.ItemDeleted)
            {
                // e.NewIndex counts rows of the grid list, which a text or group filter makes a
                // subset of the full list, so the surface is taken from the grid list as it was
                // before the delete and removed from the full list as that same object.
                var deleted = _shownSurfaces[e.NewIndex];
                _surfaceListFull.RemoveAt(_surfaceListFull.ToList().FindIndex(s => ReferenceEquals(s, deleted)));
            }
            // The snapshot is refreshed after every change, so the next delete sees the grid list
            // as it was just before that delete.
            _shownSurfaces = _surfaceList.ToList();
        }

        /// <summary>
        /// Rebuilds the grid list when the show-all check box changes. With no catalogs there is
        /// nothing to filter, so the list is left alone.
        /// </summary>
        void _displayGroupsControl_DisplayAllGroupsCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            if (_displayGroups.CatalogEntries.Count == 0)
                return;

            // The handler is detached while the list is rebuilt; otherwise each Add would append
            // the surface to the full list a second time.
            _surfaceList.ListChanged -= _surfaceList_ListChanged;

            // Keeps a surface when any of its groups has the same text as a selected catalog entry
            // name. Example: groups [Wall, Roof] with only Roof selected is kept on the second
            // group; a surface with no groups is never kept.
            if (!_displayGroups.DisplayAll)
            {
                //update filter
                _surfaceList.Clear();
                foreach (var surface in _surfaceListFull)
                {
                    bool symbolfound = false;
                    foreach (var gr in surface.Groups)
                    {
                        symbolfound = _displayGroups.CatalogEntries.Where(v => v.Name == gr.Text && v.Selected).ToArray().Length != 0;
                        if (symbolfound) break;
                    }
                    if (symbolfound) _surfaceList.Add(surface);
                }
            }
            else
            {
                // Show-all restores every surface, in the order of the full list.
                _surfaceList.Clear();
                foreach (var surface in _surfaceListFull)
                    _surfaceList.Add(surface);
            }

            _surfaceList.ListChanged += _surfaceList_ListChanged;
            // Snapshot taken after the handler is reattached, so that later deletes index into the
            // rebuilt list.
            _shownSurfaces = _surfaceList.ToList();
        }

        /// <summary>
        /// Lets the user pick catalogs through GroupsTools and then applies the same group filter
        /// as the unchecked show-all case, without looking at DisplayAll. Nothing changes when
        /// SelectCatalogs returns false or there are no catalogs.
        /// </summary>
        void _displayGroupsControl_DisplayGroupsButtonClick(object sender, EventArgs e)
        {
            if (_displayGroups.CatalogEntries.Count == 0)
                return;

            if (!_groupsTools.SelectCatalogs())
                return;

            _surfaceList.ListChanged -= _surfaceList_ListChanged;

            //update filter
            _surfaceList.Clear();
            foreach (var surface in _surfaceListFull)
            {
                bool symbolfound = false;
                foreach (var gr in surface.Groups)
                {
                    symbolfound = _displayGroups.CatalogEntries.Where(v => v.Name == gr.Text && v.Selected).ToArray().Length != 0;
                    if (symbolfound) break;
                }
                if (symbolfound) _surfaceList.Add(surface);
            }

            _surfaceList.ListChanged += _surfaceList_ListChanged;
            _shownSurfaces = _surfaceList.ToList();
        }

        void _dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The catalog entries are rebuilt from the full list, so that catalogs of surfaces
            // hidden by the filter still count.
            if (e.ColumnIndex == this._catalogsColumn.Index)
                _groupsTools.UpdateCatalogEntries(_surfaceListFull);
        }

        /// <summary>
        /// Adds the replace and add group-assignment buttons to the option panel, each wired to its
        /// handler below.
        /// </summary>
        protected void SetOptionButtons()
        {
            _optionButtonsPanel.AddButton("assignReplaceButton", IconId20X20.group_exchange, AdminControlStrings.AssignReplace, assignReplaceButton_Click, true);
            _optionButtonsPanel.AddButton("assignAddButton", IconId20X20.group_add, AdminControlStrings.AssignAdd, assignAddButton_Click, true);
        }

        /// <summary>
        /// The selected rows are grid-list indexes, which match the list GroupsTools was built
        /// with. After the assignment the catalog entries are recomputed from the full list and the
        /// grid repaints to show the new values.
        /// </summary>
        protected void assignReplaceButton_Click(object sender, EventArgs e)
        {
            int[] rowscol = GetRowIndexesOfSelectedCells();
            _groupsTools.AssignReplace(rowscol);
            _groupsTools.UpdateCatalogEntries(_surfaceListFull);
            _dataGridView.Refresh();
        }

        protected void assignAddButton_Click(object sender, EventArgs e)
        {
            int[] rowscol = GetRowIndexesOfSelectedCells();
            _groupsTools.AssignAdd(rowscol);
            _groupsTools.UpdateCatalogEntries(_surfaceListFull);
            _dataGridView.Refresh();
        }

        /// <summary>
        /// Two text filters, one on the name column and one on the description column. Each takes
        /// the column's header text for both of its first two arguments.
        /// </summary>
        private void DefineFilters()
        {
            String filterName;
            List<GridFilter> filters = new List<GridFilter>();

            //name filter
            filterName = this._dataGridView.Columns[this._surfaceColumn.Index].HeaderText;
            filters.Add(new GridFilter(filterName, filterName, new[] { this._surfaceColumn.Index }));
            
            //description filter
            filterName = this._dataGridView.Columns[this._descriptionColumn.Index].HeaderText;
            filters.Add(new GridFilter(filterName, filterName, new[] { this._descriptionColumn.Index }));

            _dataGridViewFilter.SetFilters(filters);
            _dataGridViewFilter.UpdateMenuItemsCheckedState();
        }

        /// <summary>
        /// Splits each non-empty Catalogs string at commas, drops duplicates and sorts the entries
        /// by Name. Example: "A,B" and "B,C" give A, B, C. No trimming happens, so "A, B" gives "A"
        /// and " B".
        /// </summary>
        protected void InitDisplayGroups()
        {
            _displayGroups = new DisplayGroupsViewModel();

            List<string> catalogs = new List<string>();

            foreach (var surface in _surfaceList)
            {
                if (!String.IsNullOrEmpty(surface.Catalogs))
                    catalogs.AddRange(surface.Catalogs.Split(','));
            }

            catalogs = catalogs.Distinct().ToList();

            for (int i = 0; i < catalogs.Count; i++)
            {
                string item = catalogs[i];
                _displayGroups.CatalogEntries.Add(new CatalogEntry() { Name = item });
            }
            (_displayGroups.CatalogEntries as SortableBindingList<CatalogEntry>).SortBy("Name", ListSortDirection.Ascending);
        }

        protected override void LoadSettings(Fensarex.Util.Settings settings)
        {
            base.LoadSettings(settings);
            // Filter settings are stored under the key "GridFilter". They are loaded after the
            // base settings and saved before them.
            ControlSettings.LoadGridFilterSettings(settings, "GridFilter", this._dataGridViewFilter);
        }

        protected override void SaveSettings(Fensarex.Util.Settings settings)
        {
            ControlSettings.SaveGridFilterSettings(settings, "GridFilter", this._dataGridViewFilter);
            base.SaveSettings(settings);
        }

		/// <summary>
		/// The grid is bound here, at Load, rather than in the constructor. The filter is attached
		/// after binding so that it sees the bound columns, and DefineFilters then reads their
		/// header texts.
		/// </summary>
		private void SurfaceAdministrationDialog_Load(object sender, EventArgs e)
		{
			_dataGridView.DataSource = _surfaceList;

			_surfaceList.AllowNew = true;
			_surfaceList.AllowRemove = true;
			_surfaceList.AllowEdit = true;

            _dataGridViewFilter.SetDataGridViewAndRows(this._dataGridView, null);
            DefineFilters();
		}

        /// <summary>
        /// A click on the color cell opens the color dialog with the surface's color. Whatever
        /// value the dialog leaves is written back; nothing happens when the grid is read-only.
        /// </summary>
        private void _dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;

            //color column
            if (e.ColumnIndex == this._colorColumn.Index && !this._dataGridView.ReadOnly)
            {
                int color = _surfaceList[e.RowIndex].Color;
				Exports.ShowColorDialog(ref color);
                _surfaceList[e.RowIndex].Color = color; 
            }
        }

		/// <summary>
		/// In read-only mode any left click on a cell closes the dialog with OK, and the caller
		/// then reads the selected row. Otherwise the texture and edge-symbol columns open a reset
		/// menu on right click and their picker dialog on left click.
		/// </summary>
		private void _dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (this._dataGridView.ReadOnly && e.Button == MouseButtons.Left && e.RowIndex >= 0 && e.ColumnIndex >= 0)
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
				return;
			}

			// Context menu for reset texture or symbol
			if (e.ColumnIndex == this._texture3DColumn.Index && e.Button == MouseButtons.Right && e.RowIndex >= 0)
			{
				// The right-clicked cell becomes current because _dgContextMenu_ItemClicked finds
				// its row and column through CurrentCell.
				this._dataGridView.CurrentCell = this._dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];

				Rectangle r = this._dataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
				// Item 0 is the texture reset and item 1 the edge-symbol reset, following the
				// order in InitializeComponent; only the item for this column is shown.
				this._dgContextMenu.Items[0].Visible = true;
				this._dgContextMenu.Items[1].Visible = false;
				this._dgContextMenu.Show(this._dataGridView, r.X + e.X, r.Y + e.Y);
			}
			else if (e.ColumnIndex == this._texture3DColumn.Index && e.Button == MouseButtons.Left && e.RowIndex >= 0)
			{
                int surfaceTextureID = this._surfaceList[e.RowIndex].Texture;
                // The texture is stored, and OnTextureChanged called, only when the texture dialog
                // returns 1.
                if (AdminModelActivator.ActivateTexturesAdminModelAndShowDialog(1, ref surfaceTextureID) == 1)
                {
                    this._surfaceList[e.RowIndex].Texture = surfaceTextureID;
                    this._surfaceList[e.RowIndex].OnTextureChanged();
                }
			}
			else if (e.ColumnIndex == this._symbolForEdgeColumn.Index && e.Button == MouseButtons.Right && e.RowIndex >= 0)
			{
				this._dataGridView.CurrentCell = this._dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];

				Rectangle r = this._dataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
				this._dgContextMenu.Items[0].Visible = false;
				this._dgContextMenu.Items[1].Visible = true;
				this._dgContextMenu.Show(this._dataGridView, r.X + e.X, r.Y + e.Y);
			}
			else if (e.ColumnIndex == this._symbolForEdgeColumn.Index && e.Button == MouseButtons.Left && e.RowIndex >= 0)
            {
                string symbolForEdge = this._surfaceList[e.RowIndex].SymbolForEdge;
                // Unlike the texture picker, the returned symbol is assigned without checking the
                // dialog's result.
                Strakon.ShowSymbolAdministrationDialog(true, ref symbolForEdge);
                this._surfaceList[e.RowIndex].SymbolForEdge = symbolForEdge;
            }
		}

		/// <summary>
		/// A new grid row gets the hatch preset, enabled hatching and an empty group list, so that
		/// the filter and GroupsTools find a list in Groups.
		/// </summary>
		private void _dataGridView_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e) 
		{
			this._surfaceList[e.Row.Index].HatchDataVisibleFaces = ActivateHatch();
			this._surfaceList[e.Row.Index].EnabledHatchDataVisibleFaces = true;
            this._surfaceList[e.Row.Index].Groups = new List<StringStruct>();
		}

        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            // The file is written before DialogResult is set, so it is already saved by the time
            // the dialog closes.
            WriteSurfaceList();
            DialogResult = DialogResult.OK;
        }

		/// <summary>
		/// Refills the static Surface.Textures list, creating it only when it is null and otherwise
		/// clearing the existing list. The surfaceId passed by ref is thrown away afterwards.
		/// </summary>
		public static void UpdateTextures()
		{
			if (Fensarex.StrakonInterfaces.DrawingData.Surface.Textures == null)
				Fensarex.StrakonInterfaces.DrawingData.Surface.Textures = new List<Texture>();
			else
				Fensarex.StrakonInterfaces.DrawingData.Surface.Textures.Clear();

			int surfaceId = 0;
			TexturesAdminModel.LoadTextures(Fensarex.StrakonInterfaces.DrawingData.Surface.Textures, ref surfaceId);
		}

        /// <summary>
        /// Builds the path of surface.sys from the system path alias of material.sys. A relative
        /// alias is placed under Config.StrakonDirectory; for example the alias "sys" gives
        /// StrakonDirectory\sys\surface.sys.
        /// </summary>
        public static string GetSurfaceAdministrationPath()
        {
            string surfacePathAlias;
            string absPath = "";
            Strakon.GetSystemPath(false, "material.sys", absPath, out surfacePathAlias);
            if (!Path.IsPathRooted(surfacePathAlias))
            {
                surfacePathAlias = Path.Combine(Config.StrakonDirectory, surfacePathAlias);
            }
            surfacePathAlias =Path.Combine(surfacePathAlias, "surface.sys");
            return surfacePathAlias;
        }

		/// <summary>
		/// The nameless root chapter holds MAXID, and every other chapter is one surface whose
		/// chapter name is its Id. A value that is missing or does not parse keeps its default:
		/// priority 0, color 0, texture -1, and the preset for each hatch field.
		/// </summary>
		public static void ReadSurfaceList(out List<Fensarex.StrakonInterfaces.DrawingData.Surface> surfaceList, out int maxId)
		{
			maxId = 0;
			surfaceList = new List<Fensarex.StrakonInterfaces.DrawingData.Surface>();
			bool retrieveMaxId;
			string configPath = GetSurfaceAdministrationPath();
			FileInfo surfaceFile=new FileInfo(configPath);
			// If the file is missing but its folder exists, the file is first seeded from the copy
			// in strdbemp, when one is there.
			if (!surfaceFile.Exists && surfaceFile.Directory.Exists)
			{
				string copyPath = Config.StrakonDirectory + "\\strdbemp\\surface.sys";
                if (System.IO.File.Exists(copyPath))
                    System.IO.File.Copy(copyPath, configPath);
			}
			if (System.IO.File.Exists(configPath))
			{
				int id = -1;
				bool evalRel = false;
				string strtemp = "";
				string symbolForEdge = "";
				string catalog = "";
				bool hatchVisibleFacesEnabled = true;
				SysFile stgFile = new SysFile(configPath);

				SysFileChapter chap = stgFile.GetChapter("");
				if (chap != null)
					int.TryParse(chap.GetValue("MAXID"), out maxId);
				// MAXID 0, whether absent or stored as 0, makes the loop compute maxId as the
				// largest chapter Id.
				retrieveMaxId = (maxId == 0);

				// The static texture list is refreshed before any Surface of this read is created.
				UpdateTextures();

				foreach (string chaptername in stgFile.Chapters)
				{
					if (chaptername != "")
					{
						chap = stgFile.GetChapter(chaptername);
						if (chap != null)
						{
							// A chapter name that is not a number fails TryParse and leaves id at
							// 0.
							int.TryParse(chaptername, out id);
							if (retrieveMaxId)
								maxId = Math.Max(id, maxId);
						}
						else id = -1;
						int priority = 0;
						strtemp = chap.GetValue("Priority");
						int.TryParse(strtemp, out priority);
						int symbolColor = 0;
						int textureId = -1;
						strtemp = chap.GetValue("Color");
						int.TryParse(strtemp, out symbolColor);
						bool.TryParse(chap.GetValue("EvaluationRelevant"), out evalRel);

                        strtemp = chap.GetValue("Texture");
                        if (!int.TryParse(strtemp, out textureId))
                        {
                            textureId = -1;
                        }

                        int visibleFacesColor = 0;
						bool visibleFacesHasColor = false;
						// hasHatch is true only when both VisibleFacesColor and
						// VisibleFacesHasColor parse. If the first fails, the second is never read
						// and visibleFacesHasColor stays false.
						bool hasHatch = int.TryParse(chap.GetValue("VisibleFacesColor"), out visibleFacesColor) &&
							bool.TryParse(chap.GetValue("VisibleFacesHasColor"), out visibleFacesHasColor);
						symbolForEdge = chap.GetValue("SymbolForEdge");
						catalog = chap.GetValue("Catalogs");
						// Without a parsable EnabledHatchDataVisibleFaces key, the flag follows
						// VisibleFacesHasColor when both of those keys parse, and is true
						// otherwise.
						if (!bool.TryParse(chap.GetValue("EnabledHatchDataVisibleFaces"), out hatchVisibleFacesEnabled))
							hatchVisibleFacesEnabled = (hasHatch ? visibleFacesHasColor : true);

						//HatchData
						string strValue;
						int intValue;
						double dblValue;
						// The entry starts from the preset, and each Hatch key below overrides a
						// field only when its value parses.
						HatchData hatchData = ActivateHatch();
						
						#region ReadHatchData
						
						strValue = chap.GetValue("HatchType");
						if (int.TryParse(strValue, out intValue))
							hatchData.Type = intValue;
						
						strValue = chap.GetValue("HatchStyle");
						if (int.TryParse(strValue, out intValue))
							hatchData.Style = intValue;
						
						strValue = chap.GetValue("HatchPen");
						if (int.TryParse(strValue, out intValue))
							hatchData.Pen = intValue;
						
						strValue = chap.GetValue("HatchAngle");
						if (double.TryParse(strValue, out dblValue))
							hatchData.Angle = dblValue;
						
						strValue = chap.GetValue("HatchDistance");
						if (double.TryParse(strValue, out dblValue))
							hatchData.Distance = dblValue;
						
						strValue = chap.GetValue("HatchLengthLine");
						if (double.TryParse(strValue, out dblValue))
							hatchData.LengthLine = dblValue;
						
						strValue = chap.GetValue("HatchLengthGap");
						if (double.TryParse(strValue, out dblValue))
							hatchData.LengthGap = dblValue;
						
						strValue = chap.GetValue("HatchFactor");
						if (double.TryParse(strValue, out dblValue))
							hatchData.Factor = dblValue;
						
						strValue = chap.GetValue("HatchOffset");
						if (double.TryParse(strValue, out dblValue))
							hatchData.Offset = dblValue;

						strValue = chap.GetValue("HatchDistanceInX");
						if (double.TryParse(strValue, out dblValue))
							hatchData.DistanceInX = dblValue;

						strValue = chap.GetValue("HatchDistanceInY");
						if (double.TryParse(strValue, out dblValue))
							hatchData.DistanceInY = dblValue;
						
						strValue = chap.GetValue("HatchReferenceCorrectionInX");
						if (double.TryParse(strValue, out dblValue))
							hatchData.ReferenceCorrectionInX = dblValue;

						strValue = chap.GetValue("HatchReferenceCorrectionInY");
						if (double.TryParse(strValue, out dblValue))
							hatchData.ReferenceCorrectionInY = dblValue;
						
						strValue = chap.GetValue("HatchDesignName");
						// An empty or whitespace-only design name keeps the preset's name.
						if (!String.IsNullOrEmpty(strValue) && !String.IsNullOrWhiteSpace(strValue))
							hatchData.DesignName = strValue;
						
						strValue = chap.GetValue("HatchColor");
						if (int.TryParse(strValue, out intValue))
							hatchData.Color = intValue;
						// Example: Type 1 with HatchColor -1 gives BackgroundColored false and
						// Color stays -1. Type 3 with HatchColor -1, where VisibleFacesColor 255
						// and VisibleFacesHasColor parse, gives Color 255 and BackgroundColored
						// true.
						hatchData.BackgroundColored = true;
						if (hatchData.Type != 3 && hatchData.Color == -1)
						{
							hatchData.BackgroundColored = false;
						}
						else if(hasHatch)
						{
							hatchData.Color = visibleFacesColor;
						}
						strValue = chap.GetValue("HatchLayer");
						if (int.TryParse(strValue, out intValue))
							hatchData.Layer = intValue;
						
						#endregion ReadHatchData

						surfaceList.Add(
							new Fensarex.StrakonInterfaces.DrawingData.Surface(
								id, 
								chap.GetValue("Name"), 
								chap.GetValue("Description"), 
								priority, 
								evalRel, 
								symbolColor, 
								textureId, 
								symbolForEdge, 
								catalog, 
								hatchVisibleFacesEnabled, 
								hatchData));
					}
				}
			}
		}

		/// <summary>
		/// Builds a new SysFile from the full list, or from its UnfilteredList when one is set, and
		/// writes the whole file. Surfaces that are not in that list are therefore not in the
		/// written file.
		/// </summary>
		private void WriteSurfaceList()
		{
			string configPath = GetSurfaceAdministrationPath();
			SysFile stgFile = new SysFile();

			//update entries
			ICollection<Fensarex.StrakonInterfaces.DrawingData.Surface> surfaces =_surfaceListFull.UnfilteredList == null ? 
				_surfaceListFull : 
				_surfaceListFull.UnfilteredList;
			
			if (surfaces.Count > 0)
			{
				foreach (Fensarex.StrakonInterfaces.DrawingData.Surface entry in surfaces)
				{
					// omit uninitialized chains
					if (entry.Name != null)
					{
						// Each new entry takes the next number. Example: with _maxId 12, two new
						// entries get 13 and 14, and MAXID is written as 14.
						if (entry.Id == -1)
						{
							_maxId++;
							entry.Id = _maxId;
						}

						#region SetStgValues
						
						stgFile.SetValue(entry.Id.ToString(), "Name", entry.Name);
						stgFile.SetValue(entry.Id.ToString(), "Color", entry.Color.ToString());
						stgFile.SetValue(entry.Id.ToString(), "Description", entry.Description);
						stgFile.SetValue(entry.Id.ToString(), "Priority", entry.Priority.ToString());
						stgFile.SetValue(entry.Id.ToString(), "EvaluationRelevant", entry.EvaluationRelevant.ToString());
						stgFile.SetValue(entry.Id.ToString(), "Texture", entry.Texture.ToString());
						stgFile.SetValue(entry.Id.ToString(), "SymbolForEdge", entry.SymbolForEdge);
						stgFile.SetValue(entry.Id.ToString(), "Catalogs", entry.Catalogs);
						stgFile.SetValue(entry.Id.ToString(), "EnabledHatchDataVisibleFaces", entry.EnabledHatchDataVisibleFaces.ToString());

						// Missing hatch data is replaced by the preset, so every saved entry has
						// all of its hatch keys.
						if (entry.HatchDataVisibleFaces == null)
							entry.HatchDataVisibleFaces = ActivateHatch();

						stgFile.SetValue(entry.Id.ToString(), "HatchType", entry.HatchDataVisibleFaces.Type.ToString());
						stgFile.SetValue(entry.Id.ToString(), "HatchStyle", entry.HatchDataVisibleFaces.Style.ToString());
						stgFile.SetValue(entry.Id.ToString(), "HatchPen", entry.HatchDataVisibleFaces.Pen.ToString());
						stgFile.SetValue(entry.Id.ToString(), "HatchAngle", entry.HatchDataVisibleFaces.Angle.ToString());
						stgFile.SetValue(entry.Id.ToString(), "HatchDistance", entry.HatchDataVisibleFaces.Distance.ToString());
						stgFile.SetValue(entry.Id.ToString(), "HatchLengthLine", entry.HatchDataVisibleFaces.LengthLine.ToString());
						stgFile.SetValue(entry.Id.ToString(), "HatchLengthGap", entry.HatchDataVisibleFaces.LengthGap.ToString());
						stgFile.SetValue(entry.Id.ToString(), "HatchFactor", entry.HatchDataVisibleFaces.Factor.ToString());
						stgFile.SetValue(entry.Id.ToString(), "HatchOffset", entry.HatchDataVisibleFaces.Offset.ToString());
						stgFile.SetValue(entry.Id.ToString(), "HatchDistanceInX", entry.HatchDataVisibleFaces.DistanceInX.ToString());
						stgFile.SetValue(entry.Id.ToString(), "HatchDistanceInY", entry.HatchDataVisibleFaces.DistanceInY.ToString());
						stgFile.SetValue(entry.Id.ToString(), "HatchReferenceCorrectionInX", entry.HatchDataVisibleFaces.ReferenceCorrectionInX.ToString());
						stgFile.SetValue(entry.Id.ToString(), "HatchReferenceCorrectionInY", entry.HatchDataVisibleFaces.ReferenceCorrectionInY.ToString());
						stgFile.SetValue(entry.Id.ToString(), "HatchDesignName", entry.HatchDataVisibleFaces.DesignName);
						string colorValue = entry.HatchDataVisibleFaces.Color.ToString();
						// The counterpart of the read rule: a non-type-3 hatch without a colored
						// background is saved as -1, which ReadSurfaceList turns back into
						// BackgroundColored false.
						if (entry.HatchDataVisibleFaces.Type != 3 && !entry.HatchDataVisibleFaces.BackgroundColored)
						{
							colorValue = "-1";
						}
						stgFile.SetValue(entry.Id.ToString(), "HatchColor", colorValue);
						stgFile.SetValue(entry.Id.ToString(), "HatchLayer", entry.HatchDataVisibleFaces.Layer.ToString());

						#endregion SetStgValues
					}
				}
			}

			// MAXID goes into the root chapter even when there are no surfaces to write.
			SysFileChapter chp = stgFile.GetOrAddChapter("");
			if (chp != null)
				chp.SetValue("MAXID", _maxId.ToString());

			//write settings
			stgFile.Write(configPath);
		}

		/// <summary>
		/// Reads the file and puts each Surface object into both lists, giving missing hatch data
		/// the preset first. SortEnd is hooked before the lists are filled.
		/// </summary>
		public void FillSurfaceList()
		{
			_surfaceList = new SortableBindingList<Fensarex.StrakonInterfaces.DrawingData.Surface>();
			_surfaceListFull = new SortableBindingList<Fensarex.StrakonInterfaces.DrawingData.Surface>();
			_surfaceList.SortEnd += new EventHandler(_surfaceList_SortEnd);

			int maxId;
			List<Fensarex.StrakonInterfaces.DrawingData.Surface> surfaceList;
			ReadSurfaceList(out surfaceList, out maxId);
			_maxId = maxId;

			foreach (Fensarex.StrakonInterfaces.DrawingData.Surface surface in surfaceList)
			{
				if (surface.HatchDataVisibleFaces == null)
					surface.HatchDataVisibleFaces = ActivateHatch();
				_surfaceList.Add(surface);
				_surfaceListFull.Add(surface);
			}
		}

		/// <summary>
		/// Only a Descending grid sort maps to descending; any other SortOrder sorts the full list
		/// ascending.
		/// </summary>
		private void _surfaceList_SortEnd(object sender, EventArgs e)
		{
			// Mirrors the grid sort onto the full list so that both lists keep the same order.
			_surfaceListFull.SortBy(_dataGridView.SortedColumn.DataPropertyName, _dataGridView.SortOrder == System.Windows.Forms.SortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending);
		}

		/// <summary>
		/// Returns the hatch data that Strakon.GetHatchPresetData gives out; it is used wherever a
		/// surface has no hatch data yet.
		/// </summary>
		private static HatchData ActivateHatch()
		{
			HatchData data;
			Strakon.GetHatchPresetData(out data);
			return data;
		}
		
		/// <summary>
		/// Read-only mode turns the dialog into a picker. The Id, texture, edge-symbol and hatch
		/// columns are hidden, editing is off and the buttons become OK and Cancel. In edit mode
		/// the file is soft-locked while the dialog is open and unlocked on both exits. preselected
		/// is written only in read-only mode after OK.
		/// </summary>
		public static bool ShowSurfaceAdministrationDialog(ref int preselected, bool readOnly = false)
		{
			SurfaceAdministrationDialog dlg = new SurfaceAdministrationDialog();
			if (readOnly)
			{
				dlg.Text = Strings.SurfaceSelection;
				dlg._dataGridView.ReadOnly = readOnly;
				dlg._dataGridView.AllowUserToAddRows = false;
                dlg._dataGridView.AllowUserToDeleteRows = false;
				dlg._dataGridView.MultiSelect = false;

                dlg._dataGridView.Columns[dlg._idColumn.Index].Visible = false;
                dlg._dataGridView.Columns[dlg._surfaceColumn.Index].Visible = true;
                dlg._dataGridView.Columns[dlg._descriptionColumn.Index].Visible = true;
                dlg._dataGridView.Columns[dlg._catalogsColumn.Index].Visible = true;
                dlg._dataGridView.Columns[dlg._evaluationRelevantColumn.Index].Visible = true;
                dlg._dataGridView.Columns[dlg._colorColumn.Index].Visible = true;
                dlg._dataGridView.Columns[dlg._texture3DColumn.Index].Visible = false;
                dlg._dataGridView.Columns[dlg._symbolForEdgeColumn.Index].Visible = false;
                dlg._dataGridView.Columns[dlg._hatchVisibleFacesColumn.Index].Visible = false;

				dlg._optionButtonsPanel.Enabled = false;

				dlg.ButtonSet = StandardButtonSets.OkCancel;
			}

			// When SoftLock returns true the dialog is never shown and the call returns false.
			if (!readOnly && Strakon.SoftLock(SurfaceAdministrationDialog.GetSurfaceAdministrationPath(), dlg.Text))
				return false;

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				if (!readOnly)
					Strakon.SoftUnlock(SurfaceAdministrationDialog.GetSurfaceAdministrationPath());

				if (dlg._dataGridView.ReadOnly)
				{
					// Example: one selected row at grid index 4 gives preselected =
					// _surfaceList[4].Id. With no selection and no current cell the result is -1.
					int[] rows = dlg.GetRowIndexesOfSelectedCells();
					if (rows != null && rows.Length > 0)
						preselected = dlg._surfaceList[rows[0]].Id;
					else
						preselected = -1;
				}
				return true;
			}

			if (!readOnly)
				Strakon.SoftUnlock(SurfaceAdministrationDialog.GetSurfaceAdministrationPath());
			return false;
		}

		/// <summary>
		/// Acts only when the clicked item belongs to the column of the current cell. A texture is
		/// reset to -1, and an edge symbol to an empty string. InvalidateCell repaints that cell.
		/// </summary>
		private void _dgContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			string selectedName = e.ClickedItem.Name;
			if (selectedName == this._resetTextureContexMenuItem.Name && this._dataGridView.CurrentCell.ColumnIndex == this._texture3DColumn.Index)
			{
				this._surfaceList[this._dataGridView.CurrentCell.RowIndex].Texture = -1;
                this._surfaceList[this._dataGridView.CurrentCell.RowIndex].OnTextureChanged();

                this._dataGridView.InvalidateCell(this._dataGridView.CurrentCell);
			}
			else if (selectedName == this._resetSymbolForEdgeContextMenuItem.Name && this._dataGridView.CurrentCell.ColumnIndex == this._symbolForEdgeColumn.Index)
			{
				this._surfaceList[this._dataGridView.CurrentCell.RowIndex].SymbolForEdge = string.Empty;
				this._dataGridView.InvalidateCell(this._dataGridView.CurrentCell);
			}
		}

        #region DataGridView

        /// <summary>
        /// returns the row indexes of all selected cells
        /// </summary>
        /// <returns>Row indexes of all selected cells.</returns>
        private int[] GetRowIndexesOfSelectedCells(bool useCurrentAsDefault = true)
        {
            // With FullRowSelect each row shows up once per column among the selected cells, so
            // duplicates are dropped and the order of first sight is kept. Example: rows 3 and 5
            // across ten columns give 20 cells and the result {3, 5}. When nothing is selected but
            // a current cell exists, the current row is selected first, which changes the grid's
            // selection.
            var result = new List<int>();

            if ((this._dataGridView.CurrentCell != null && _dataGridView.SelectedCells.Count == 0) && useCurrentAsDefault)
                this._dataGridView.CurrentRow.Selected = true;

            foreach (DataGridViewCell cell in this._dataGridView.SelectedCells)
            {
                if (!result.Contains(cell.RowIndex))
                    result.Add(cell.RowIndex);
            }

            return result.ToArray();
        }

        /// <summary>
        /// Draws a 15 by 15 swatch filled with the color, which is converted from a BGR int. Type 2
        /// adds three small black circles and type 1 three black diagonal lines; any other type
        /// stays a plain fill.
        /// </summary>
        public static Image GetHatchBmp(int type, int color)
        {
            Bitmap bmp = new Bitmap(15, 15);
            Graphics g = Graphics.FromImage(bmp);
            //background color
            SolidBrush brush = new SolidBrush(StrakonColor.ColorFromBgr(color));
            g.FillRectangle(brush, 0, 0, 15, 15);
            if (type == 2)
            {
                Pen penOutline = new Pen(System.Drawing.Color.Black);

                g.DrawEllipse(penOutline,
                                6, 1, 3, 3);
                g.DrawEllipse(penOutline,
                                2, 6, 3, 3);
                g.DrawEllipse(penOutline,
                                9, 9, 3, 3);
            }
            else if (type == 1)
            {
                Pen penOutline = new Pen(System.Drawing.Color.Black);

                g.DrawLine(penOutline, 7, 0, 0, 7);
                g.DrawLine(penOutline, 15, 0, 0, 15);
                g.DrawLine(penOutline, 15, 8, 8, 15);
            }

            return bmp;
        }

        /// <summary>
        /// With Ctrl held the clicked row joins the selection, and the user must confirm the
        /// multi-row change. Without Ctrl only the clicked row is selected. Row indexes of the grid
        /// are used as indexes into _surfaceList.
        /// </summary>
        void ImageWithIconButtonAction(ImageWithIconButtonCell sender)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                if (!sender.Selected)
                    _dataGridView.Rows[sender.RowIndex].Selected = true;
                if (NotifyDialog.ShowMessage(Strings.MessageBox_Hint, MaterialDataStrings.NotifyTextForMultiSelect, NotifyButtonSet.OkCancel) == NotifyDialogResult.Cancel)
                    return;
            }
            else
            {
                //deselect all other
                _dataGridView.ClearSelection();
                _dataGridView.Rows[sender.RowIndex].Selected = true;
            }

            //if hatch column is toggled, update data
            if (sender.ToggleImage)
            {
                // Every selected row gets the same value, the inverse of the clicked cell's
                // ImageEnabled, rather than having its own flag flipped.
                foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                {
                    if (sender.ColumnIndex == this._hatchVisibleFacesColumn.Index)
                        this._surfaceList[row.Index].EnabledHatchDataVisibleFaces = !sender.ImageEnabled;

                    _dataGridView.InvalidateCell(sender.ColumnIndex, row.Index);
                }
            }
            //if image is toggled, show image dialog
            if (sender.ShowImageDialog)
            {
                // Only the clicked row's hatch data is edited in the dialog; when ShowHatchDialog
                // returns false, no row is changed.
                HatchData hatchDataLast = this._surfaceList[sender.RowIndex].HatchDataVisibleFaces;
                if (!Exports.ShowHatchDialog(7, hatchDataLast))
                    return;
                // A hatch that is neither background colored nor type 3 gets the color 0xFFFFFF.
                // The edited data then goes to every selected row through MakeClone.
                int color = hatchDataLast.BackgroundColored || hatchDataLast.Type == 3 ? hatchDataLast.Color : 0xFFFFFF;
                foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                {
                    _surfaceList[row.Index].HatchDataVisibleFaces.Color = color;
                    _surfaceList[row.Index].HatchDataVisibleFaces = hatchDataLast.MakeClone();
                    _dataGridView.InvalidateCell(sender.ColumnIndex, row.Index);
                }
            }
        }

		/// <summary>
		/// When a cell other than the name cell is entered in the new row, focus moves to the name
		/// cell. BeginInvoke defers the move until the event is over, because the grid rejects a
		/// CurrentCell change made from inside CellEnter; it also needs a created handle.
		/// </summary>
		private void _dataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (_dataGridView.Rows[e.RowIndex].IsNewRow && _dataGridView.IsHandleCreated)
				if (e.ColumnIndex != _surfaceColumn.Index)
					_dataGridView.BeginInvoke(new Action<int, int>(SetAsCurrent), _surfaceColumn.Index, e.RowIndex);
		}

		private void SetAsCurrent(int columnIndex, int rowIndex)
		{
			_dataGridView.CurrentCell = _dataGridView[columnIndex, rowIndex];
		}

		/// <summary>
		/// Makes the cell current and selected and opens it for editing, with its text selected. A
		/// value that is not null is placed into the cell.
		/// </summary>
		private void CellReadyToInput(int rowIndex, int cellIndex, object value)
		{
			_dataGridView.CurrentCell = _dataGridView.Rows[rowIndex].Cells[cellIndex];
			_dataGridView.CurrentCell.Selected = true;
			_dataGridView.BeginEdit(true);
			if (value != null)
				_dataGridView.CurrentCell.Value = value;
		}


		/// <summary>
		/// An empty or whitespace-only name shows a message and cancels validation, which keeps the
		/// user in the name cell. Which button was pressed makes no difference.
		/// </summary>
		private void ValidateName(int rowIndex, string formattedValue, System.ComponentModel.CancelEventArgs e)
		{
            if (String.IsNullOrEmpty(formattedValue) || String.IsNullOrWhiteSpace(formattedValue))
			{
				string message = Strings.EmptyNameOfEntryNotAllowed;
				NotifyDialog.ShowMessage(Strings.Message, message, NotifyButtonSet.OkCancel);
				e.Cancel = true;
				CellReadyToInput(rowIndex, _surfaceColumn.Index, null);
			}
		}

		private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Only the name column is validated; the cast relies on its formatted value being a
			// string.
			if (e.ColumnIndex == _surfaceColumn.Index)
				ValidateName(e.RowIndex, (string)e.FormattedValue, e);
		}

        /// <summary>
        /// These four delegates let GroupsTools read and write Catalogs and Groups on a Surface.
        /// </summary>
        string getterSurfaceCatalogs(Fensarex.StrakonInterfaces.DrawingData.Surface surface)
        {
            return surface.Catalogs;
        }

        void setterSurfaceCatalogs(Fensarex.StrakonInterfaces.DrawingData.Surface surface, string catalogs)
        {
            surface.Catalogs = catalogs;
        }

        List<StringStruct> getterSurfaceGroups(Fensarex.StrakonInterfaces.DrawingData.Surface surface)
        {
            return surface.Groups;
        }

        void setterSurfaceGroups(Fensarex.StrakonInterfaces.DrawingData.Surface surface, List<StringStruct> groups)
        {
            surface.Groups = groups;
        }

        #endregion /DataGridView

        #region Designer
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code generated by the Windows Form Designer

        /// <summary>
        /// The column order here sets the column indexes, and the context menu order sets Items[0]
        /// and Items[1] used by _dataGridView_CellMouseClick. The hatch column's Action is set to
        /// null here and assigned in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SurfaceAdministrationDialog));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._displayGroupsControl = new Fensarex.StrakonDialogs.Admin.DisplayGroupsControl();
            this._optionButtonsPanel = new Fensarex.StrakonDialogs.Admin.OptionButtonsPanel();
            this._dataGridViewFilter = new Fensarex.DialogsBase.Controls.DataGridViewFilter();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._dgContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._resetTextureContexMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._resetSymbolForEdgeContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._surfaceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._descriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._priorityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._catalogsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._evaluationRelevantColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this._colorColumn = new Fensarex.DialogsBase.ImageColumnEmptyDefault();
            this._texture3DColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._symbolForEdgeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._hatchVisibleFacesColumn = new Fensarex.StrakonDialogs.Controls.ImageWithCheckBoxColumn();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this._dgContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this._displayGroupsControl);
            this._mainPanel.Controls.Add(this._optionButtonsPanel);
            this._mainPanel.Controls.Add(this._dataGridViewFilter);
            this._mainPanel.Controls.Add(this._dataGridView);
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Name = "_mainPanel";
            // 
            // _displayGroupsControl
            // 
            resources.ApplyResources(this._displayGroupsControl, "_displayGroupsControl");
            this._displayGroupsControl.DataSource = null;
            this._displayGroupsControl.FocusAfterActions = null;
            this._displayGroupsControl.Name = "_displayGroupsControl";
            // 
            // _optionButtonsPanel
            // 
            resources.ApplyResources(this._optionButtonsPanel, "_optionButtonsPanel");
            this._optionButtonsPanel.Name = "_optionButtonsPanel";
            // 
            // _dataGridViewFilter
            // 
            resources.ApplyResources(this._dataGridViewFilter, "_dataGridViewFilter");
            this._dataGridViewFilter.FilterImmediately = false;
            this._dataGridViewFilter.Name = "_dataGridViewFilter";
            this._dataGridViewFilter.ToolTip = "";
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowAddRow = true;
            this._dataGridView.AllowPaste = true;
            this._dataGridView.AllowPrint = true;
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            this._dataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._idColumn,
            this._surfaceColumn,
            this._descriptionColumn,
            this._priorityColumn,
            this._catalogsColumn,
            this._evaluationRelevantColumn,
            this._colorColumn,
            this._texture3DColumn,
            this._symbolForEdgeColumn,
            this._hatchVisibleFacesColumn});
            this._dataGridView.GetIndexesForPasteClipboard = null;
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellContentClick);
            this._dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellEnter);
            this._dataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._dataGridView_CellMouseClick);
            this._dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this._dataGridView_CellValidating);
            this._dataGridView.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this._dataGridView_DefaultValuesNeeded);
            // 
            // _dgContextMenu
            // 
            this._dgContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this._dgContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._resetTextureContexMenuItem,
            this._resetSymbolForEdgeContextMenuItem});
            this._dgContextMenu.Name = "_dgContextMenu";
            resources.ApplyResources(this._dgContextMenu, "_dgContextMenu");
            this._dgContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this._dgContextMenu_ItemClicked);
            // 
            // _resetTextureContexMenuItem
            // 
            this._resetTextureContexMenuItem.Name = "_resetTextureContexMenuItem";
            resources.ApplyResources(this._resetTextureContexMenuItem, "_resetTextureContexMenuItem");
            // 
            // _resetSymbolForEdgeContextMenuItem
            // 
            this._resetSymbolForEdgeContextMenuItem.Name = "_resetSymbolForEdgeContextMenuItem";
            resources.ApplyResources(this._resetSymbolForEdgeContextMenuItem, "_resetSymbolForEdgeContextMenuItem");
            // 
            // _idColumn
            // 
            this._idColumn.DataPropertyName = "Id";
            resources.ApplyResources(this._idColumn, "_idColumn");
            this._idColumn.Name = "_idColumn";
            // 
            // _surfaceColumn
            // 
            this._surfaceColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._surfaceColumn.DataPropertyName = "Name";
            this._surfaceColumn.FillWeight = 80F;
            resources.ApplyResources(this._surfaceColumn, "_surfaceColumn");
            this._surfaceColumn.Name = "_surfaceColumn";
            // 
            // _descriptionColumn
            // 
            this._descriptionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._descriptionColumn.DataPropertyName = "Description";
            this._descriptionColumn.FillWeight = 80F;
            resources.ApplyResources(this._descriptionColumn, "_descriptionColumn");
            this._descriptionColumn.Name = "_descriptionColumn";
            // 
            // _priorityColumn
            // 
            this._priorityColumn.DataPropertyName = "Priority";
            resources.ApplyResources(this._priorityColumn, "_priorityColumn");
            this._priorityColumn.Name = "_priorityColumn";
            // 
            // _catalogsColumn
            // 
            this._catalogsColumn.DataPropertyName = "Catalogs";
            resources.ApplyResources(this._catalogsColumn, "_catalogsColumn");
            this._catalogsColumn.Name = "_catalogsColumn";
            // 
            // _evaluationRelevantColumn
            // 
            this._evaluationRelevantColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this._evaluationRelevantColumn.DataPropertyName = "EvaluationRelevant";
            resources.ApplyResources(this._evaluationRelevantColumn, "_evaluationRelevantColumn");
            this._evaluationRelevantColumn.Name = "_evaluationRelevantColumn";
            // 
            // _colorColumn
            // 
            this._colorColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this._colorColumn.DataPropertyName = "Image3D";
            resources.ApplyResources(this._colorColumn, "_colorColumn");
            this._colorColumn.Name = "_colorColumn";
            // 
            // _texture3DColumn
            // 
            this._texture3DColumn.DataPropertyName = "TextureName";
            resources.ApplyResources(this._texture3DColumn, "_texture3DColumn");
            this._texture3DColumn.Name = "_texture3DColumn";
            this._texture3DColumn.ReadOnly = true;
            // 
            // _symbolForEdgeColumn
            // 
            this._symbolForEdgeColumn.DataPropertyName = "SymbolForEdge";
            resources.ApplyResources(this._symbolForEdgeColumn, "_symbolForEdgeColumn");
            this._symbolForEdgeColumn.Name = "_symbolForEdgeColumn";
            this._symbolForEdgeColumn.ReadOnly = true;
            // 
            // _hatchVisibleFacesColumn
            // 
            this._hatchVisibleFacesColumn.Action = null;
            this._hatchVisibleFacesColumn.DataPropertyName = "ImageHatchVisibleFaces";
            this._hatchVisibleFacesColumn.Enabled = false;
            resources.ApplyResources(this._hatchVisibleFacesColumn, "_hatchVisibleFacesColumn");
            this._hatchVisibleFacesColumn.Image = Fensarex.Imagery.IconId12X12.HatchDataVisibleFacesColumnImage;
            this._hatchVisibleFacesColumn.Name = "_hatchVisibleFacesColumn";
            this._hatchVisibleFacesColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this._hatchVisibleFacesColumn.ToggleProperty = null;
            // 
            // SurfaceAdministrationDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkClose;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "SurfaceAdministrationDialog";
            this.Load += new System.EventHandler(this.SurfaceAdministrationDialog_Load);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this._dgContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }

}
