/*
 * Lists the named chapters that differ between a set file and the sdbpod.dat file in the
 * configured work directory, and copies the chapters the user leaves checked from one file to the
 * other. The constructor builds the short-name-to-display-name dictionary, compares both files
 * chapter by chapter in the direction given by Mode, and binds one checked SetElement row per
 * differing chapter to the grid. Clicking a check box toggles every selected row at once. The
 * static Show methods run the dialog modally and, on OK, call SaveChosenChanges, which copies the
 * accepted chapters from source to target and writes only the target file.
 */
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonUtil;
using Fensarex.StrakonUtil.Settings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Each instance reads both files once, during construction; SaveChosenChanges later works on
    /// those same in-memory SysFile objects and writes one of them out whole, so edits made to the
    /// files on disk after the dialog opened are overwritten.
    /// </summary>
    public class SaveSetChangesDialog : Dialog
    {
        //Mode (to or from .pod/.dat container)
        public enum Mode
        {
            /// <summary>
            /// sdbpod.dat is the source and the set file is the target; this is also the
            /// constructor's default.
            /// </summary>
            FromSdbpodDat = 0,
            /// <summary>
            /// The set file is the source and sdbpod.dat is the target.
            /// </summary>
            ToSdbpodDat = 1
        }

        /// <summary>
        /// Built by the field initializer, so the path is fixed before the constructor body runs
        /// and stays the same for the whole life of the instance.
        /// </summary>
        private readonly string _sdbpodDatPath = System.IO.Path.Combine(Config.StrakonWorkDirDirectory, "sdbpod.dat");
        private Mode _mode;
        private System.Windows.Forms.SplitContainer _mainPanel;
        private DialogsBase.Controls.DataGridView _dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn _nameColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn _acceptColumn;
        private DialogsBase.Controls.TextBox _infoBox;
        private IBindingList _bindingList;
        private Dictionary<string, string> _elementsSet;
        /// <summary>
        /// Assigned only in GetSetDifferences when both files exist; otherwise this and _sdbpodDat
        /// stay null, and SaveChosenChanges then returns without writing.
        /// </summary>
        private SysFile _setFile;
        private SysFile _sdbpodDat;
        private string _setPath;
        /// <summary>
        /// Stays null unless something assigns it; Dispose only disposes it when it is non-null.
        /// </summary>
        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// One grid row: the chapter key used to look up chapters in both files, its display name,
        /// and whether the user wants it copied.
        /// </summary>
        public class SetElement: INotifyPropertyChanged
        {
            /// <summary>
            /// Hidden from the property browser; the grid shows only the columns InitDataGridView
            /// binds by name.
            /// </summary>
            [Browsable(false)]
            public string ChapterName { get { return _chapterName; } }

            public string Name { get { return _name; } }

            /// <summary>
            /// The setter raises PropertyChanged so that the bound grid redraws the check box when
            /// Accept is changed from code, as the cell click handler does.
            /// </summary>
            public bool Accept { get { return _accept; }
                set
                {
                    _accept = value;
                    OnPropertyChanged("Accept");
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            private string _chapterName;
            private string _name;
            private bool _accept;

            /// <summary>
            /// Holds the values as given; Name may be null if no display name was found for
            /// chapterName.
            /// </summary>
            public SetElement(string chapterName, string name, bool accept)
            {
                _chapterName = chapterName;
                _name = name;
                _accept = accept;
            }

            /// <summary>
            /// Raises the event only when at least one handler is attached, because invoking a null
            /// event would throw.
            /// </summary>
            public void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged == null)
                    return;
                else
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// setPath is the full path of the set file; the static Show methods pass their setName
        /// argument straight through as this path.
        /// </summary>
        public SaveSetChangesDialog(string setPath, Mode mode = Mode.FromSdbpodDat)
        {
            InitializeComponent();
            base.LayoutMainControl(_mainPanel);
            this.AutoFocusControl = _dataGridView;
            // Giving the text box the dialog's background color makes the information text look
            // like a label.
            _infoBox.BackColor = this.BackColor;
            if (mode == Mode.ToSdbpodDat)
                _infoBox.Text = SaveSetChangesDialogStrings.InfoBoxTextToSdbpodDat;
            else
                _infoBox.Text = SaveSetChangesDialogStrings.InfoBoxTextFromSdbpodDat;
            _okButton.Click += new EventHandler(_okButton_Click);
            _cancelButton.Click += new EventHandler(_cancelButton_Click);
            // The steps from here on must keep this order: GetSetDifferences walks the
            // dictionary's keys and reads _mode and _setPath, so all three must be set before it
            // runs, and FillBindingList needs its result.
            FillDictionary();
            _mode = mode;
            _setPath = setPath;
            List<string> chaptersNames = GetSetDifferences();
            FillBindingList(chaptersNames);
            InitDataGridView();
        }
        /// <summary>
        /// AutoGenerateColumns is turned off before DataSource is set, so only the two designer
        /// columns appear. The columns are bound to the SetElement properties by name string, so
        /// renaming Name or Accept breaks the binding without any compile error.
        /// </summary>
        public void InitDataGridView()
        {
            _dataGridView.AutoGenerateColumns = false;
            _dataGridView.DataSource = _bindingList;
            _dataGridView.Columns[_nameColumn.Index].DataPropertyName = "Name";
            _dataGridView.Columns[_acceptColumn.Index].DataPropertyName = "Accept";
        }

        /// <summary>
        /// Every row starts out accepted, so pressing OK without touching the grid copies every
        /// differing chapter. Each name passed in comes from the dictionary's keys, so the
        /// display-name lookup finds an entry for each one.
        /// </summary>
        public void FillBindingList(List<string> chaptersNames)
        {
            _bindingList = new SortableBindingList<SetElement>();
            foreach (string chapterName in chaptersNames)
            {
                _bindingList.Add(new SetElement(chapterName, GetChapterNameFromDictionary(chapterName), true));
            }
        }

        //Maps the short chapter names to their display names. Only chapters listed here are compared.
        public void FillDictionary()
        {
            _elementsSet = new Dictionary<string, string>();
            _elementsSet.Add("STIFTE", SaveSetChangesDialogStrings.PenAssignment);
            _elementsSet.Add("LINIENDATEN", SaveSetChangesDialogStrings.LineData);
            _elementsSet.Add("LINIEN", SaveSetChangesDialogStrings.Lines);
            _elementsSet.Add("RECHTECK", SaveSetChangesDialogStrings.Rectangles);
            _elementsSet.Add("KREIS", SaveSetChangesDialogStrings.Circles);
            _elementsSet.Add("KLOTHO", SaveSetChangesDialogStrings.Clothoids);
            _elementsSet.Add("ELLIPSE", SaveSetChangesDialogStrings.Ellipses);
            _elementsSet.Add("MASSE", SaveSetChangesDialogStrings.Dimensions);
            _elementsSet.Add("BEWMASSE", SaveSetChangesDialogStrings.ReinforcementDimensions);
            _elementsSet.Add("HOEHKO", SaveSetChangesDialogStrings.DatumLevels);
            _elementsSet.Add("SCHRAF", SaveSetChangesDialogStrings.Hatch);
            _elementsSet.Add("EBT", SaveSetChangesDialogStrings.BuiltInParts);
            _elementsSet.Add("EBTLIS", SaveSetChangesDialogStrings.BuiltInPartsList);
            _elementsSet.Add("ELE", SaveSetChangesDialogStrings.BreakDown);
            _elementsSet.Add("ELELIS", SaveSetChangesDialogStrings.BreakDownList);
            _elementsSet.Add("STABSTAHL", SaveSetChangesDialogStrings.Rebar);
            _elementsSet.Add("STAHLMODUL", SaveSetChangesDialogStrings.RfoSchedModule);
            _elementsSet.Add("ENDMARK", SaveSetChangesDialogStrings.EndMark);
            _elementsSet.Add("MATTEN", SaveSetChangesDialogStrings.Mesh);
            _elementsSet.Add("DECKEN", SaveSetChangesDialogStrings.Slabs);
            _elementsSet.Add("DECKENPAKET", SaveSetChangesDialogStrings.SlabPacket);
            _elementsSet.Add("MASSIVDECKEN", SaveSetChangesDialogStrings.SolidSlabs);
            _elementsSet.Add("GTTRAEGER", SaveSetChangesDialogStrings.LatticeGirder);
            _elementsSet.Add("BEWEHRUNGSTEXTE", SaveSetChangesDialogStrings.ReinforcementTexts);
            _elementsSet.Add("WAND", SaveSetChangesDialogStrings.Walls);
            _elementsSet.Add("WHLIN", SaveSetChangesDialogStrings.WallEdgeLines);
            _elementsSet.Add("WANDELEMENT", SaveSetChangesDialogStrings.AutomBreakDownWall);
            _elementsSet.Add("DECKENELEMENT", SaveSetChangesDialogStrings.AutomBreakDownSlab);
            _elementsSet.Add("MASSIVDECELEMENT", SaveSetChangesDialogStrings.AutomBreakDownSolidSlab);
            _elementsSet.Add("MAKROELEMENT", SaveSetChangesDialogStrings.AutomBreakDownMacro);
            _elementsSet.Add("MAUERWERK", SaveSetChangesDialogStrings.BrickWorksBreakDown);
            _elementsSet.Add("STUE", SaveSetChangesDialogStrings.Columns);
            _elementsSet.Add("WOEFF", SaveSetChangesDialogStrings.WallOpening);
            _elementsSet.Add("KRAN", SaveSetChangesDialogStrings.Cranes);
            _elementsSet.Add("TEXTE", SaveSetChangesDialogStrings.Texts);
            _elementsSet.Add("POLYGON", SaveSetChangesDialogStrings.Polygons);
            _elementsSet.Add("BEWLIS", SaveSetChangesDialogStrings.ReinforcementList);
            _elementsSet.Add("DIN1356", SaveSetChangesDialogStrings.BendingShapesListToDin);
            _elementsSet.Add("APSTA", SaveSetChangesDialogStrings.Apstas);
            _elementsSet.Add("PLTKOM", SaveSetChangesDialogStrings.ReferenceViews);
            _elementsSet.Add("REPORT", SaveSetChangesDialogStrings.Reports);
            _elementsSet.Add("FTRECHNER", SaveSetChangesDialogStrings.FormulaSolver);
            _elementsSet.Add("POLYNOM", SaveSetChangesDialogStrings.Polynomes);
            _elementsSet.Add("WINDOWSFARBDLG", SaveSetChangesDialogStrings.DialogHatchingPenColors);
            _elementsSet.Add("POSITIONSPLAN", SaveSetChangesDialogStrings.LocationPlan);
            _elementsSet.Add("POSITIONSPLAN_S", SaveSetChangesDialogStrings.LocationPlanS);
            _elementsSet.Add("RADIALES_ACHSRASTER", SaveSetChangesDialogStrings.RadialAxisGrid);
            _elementsSet.Add("ORTHOGONALES_ACHSRASTER", SaveSetChangesDialogStrings.OrthogonalAxisGrid);
            _elementsSet.Add("ALLGELE", SaveSetChangesDialogStrings.PrefabItemNumbering);
            _elementsSet.Add("HOHLDIELEN", SaveSetChangesDialogStrings.HollowSlabCeiling);
            _elementsSet.Add("TREPPE", SaveSetChangesDialogStrings.BtaLayoutStairs);
            _elementsSet.Add("PODEST", SaveSetChangesDialogStrings.BtaLayoutLanding);
            _elementsSet.Add("FREIETEXTE", SaveSetChangesDialogStrings.ActiveTextCatalog);
            _elementsSet.Add("EBTDWG", SaveSetChangesDialogStrings.BuildInPartsDwg);
            _elementsSet.Add("WELPS", SaveSetChangesDialogStrings.WallBreakdownItemSymbol);
            _elementsSet.Add("FUGENBEWEHRUNG", SaveSetChangesDialogStrings.JointReinforcement);
            _elementsSet.Add("DIFFLISTE", SaveSetChangesDialogStrings.DifferenceList);
            _elementsSet.Add("SPLINES", SaveSetChangesDialogStrings.Splines);
            _elementsSet.Add("PUNKT_BESCHRIFTUNG", SaveSetChangesDialogStrings.PointLabeling);
            _elementsSet.Add("FRHANDLINIEN", SaveSetChangesDialogStrings.FreehandLines);
            _elementsSet.Add("ST_ALLGEMEIN", SaveSetChangesDialogStrings.SteelConstructionGeneral);
            _elementsSet.Add("ST_BESCHRIFTUNG", SaveSetChangesDialogStrings.SteelConstructionLabeling);
            _elementsSet.Add("ST_SCHWEISSNAHT", SaveSetChangesDialogStrings.SteelConstructionWelds);
            _elementsSet.Add("ST_STUECKLISTE", SaveSetChangesDialogStrings.SteelConstructionPartsList);
            _elementsSet.Add("ST_BLECHE", SaveSetChangesDialogStrings.SteelConstructionPlates);
            _elementsSet.Add("ST_SCHRAUBEN", SaveSetChangesDialogStrings.SteelConstructionBolts);
            _elementsSet.Add("ST_PROFIL", SaveSetChangesDialogStrings.SteelConstructionProfiles);
            _elementsSet.Add("ST_PROFIL_WA", SaveSetChangesDialogStrings.SteelConstructionAnotherProfileView);
            _elementsSet.Add("FLACHSTAHL", SaveSetChangesDialogStrings.FlatSteel);
            _elementsSet.Add("MULTILINIEN", SaveSetChangesDialogStrings.MultipleLines);
            _elementsSet.Add("SCHABLONE", SaveSetChangesDialogStrings.Template);
            _elementsSet.Add("ELEMENT3D", SaveSetChangesDialogStrings.FlexParts);
            _elementsSet.Add("MODELL3DREF", SaveSetChangesDialogStrings.ModelReferences);
            _elementsSet.Add("VERWALTUNG_EINTRAGSNAME", SaveSetChangesDialogStrings.Administration);
            _elementsSet.Add("CUTTINGLINE", SaveSetChangesDialogStrings.Cuttingline);
            _elementsSet.Add("3D", SaveSetChangesDialogStrings.Plan3D);
            _elementsSet.Add("3D-BEWEHRUNGSSICHTEN", SaveSetChangesDialogStrings.RebarView);
            _elementsSet.Add("TRASSE", SaveSetChangesDialogStrings.RoadWay);
            _elementsSet.Add("PLANINDEX_LISTE", SaveSetChangesDialogStrings.IndexList1);
            _elementsSet.Add("PLANINDEX2_LISTE", SaveSetChangesDialogStrings.IndexList2);
            _elementsSet.Add("ELEMENT3D_EXLISTE", SaveSetChangesDialogStrings.FlexList);
            _elementsSet.Add("ELEMENT3D_ANNLISTE", SaveSetChangesDialogStrings.FlexAnnList);
            _elementsSet.Add("ELEMENT3D_PARTLISTE", SaveSetChangesDialogStrings.FlexPartList);
            _elementsSet.Add("ELEMENT3D_PROJEKTLISTE", SaveSetChangesDialogStrings.FlexProjectList);
            _elementsSet.Add("OBJECT3D_EXLISTE", SaveSetChangesDialogStrings.ObjList);
            _elementsSet.Add("OBJECT3D_ANNLISTE", SaveSetChangesDialogStrings.ObjAnnList);
            _elementsSet.Add("OBJECT3D_PARTLISTE", SaveSetChangesDialogStrings.ObjPartList);
            _elementsSet.Add("PROJECT3D_LISTE", SaveSetChangesDialogStrings.ProjectList);
            _elementsSet.Add("ROOM3D_LISTE", SaveSetChangesDialogStrings.RoomList);
            _elementsSet.Add("ROOM3D_ANNLISTE", SaveSetChangesDialogStrings.RoomAnnList);
            _elementsSet.Add("SONDERMATTEN", SaveSetChangesDialogStrings.SpecialMeshes);
            _elementsSet.Add("BEWXML_LISTE", SaveSetChangesDialogStrings.RebarList);
            _elementsSet.Add("MATXML_LISTE", SaveSetChangesDialogStrings.MeshList);
            _elementsSet.Add("SONDERMATTEN_LISTE", SaveSetChangesDialogStrings.SpecialMeshesList);
            _elementsSet.Add("SONDERMATTEN_POS_LISTE", SaveSetChangesDialogStrings.SpecialMeshesPosList);
            _elementsSet.Add("GITTERTRAEGER_LISTE", SaveSetChangesDialogStrings.GirderList);
            _elementsSet.Add("EXPOSITIONSKLASSEN", SaveSetChangesDialogStrings.ExpoClass); 
        }

        //Returns null for a chapter that has no name in the dictionary.
        public string GetChapterNameFromDictionary(string shortName)
        {
            string fullName;
            if (_elementsSet.TryGetValue(shortName, out fullName))
                return fullName;
            return null;
        }


        //Returns list of short chapter names, like "BALKEN" or "STIFTE", chapters which are different in those two files.
        public List<string> GetSetDifferences()
        {
            List<string> chaptersNames = new List<string>();

            if (File.Exists(_setPath) && File.Exists(_sdbpodDatPath))
            {
                _setFile = new SysFile(_setPath);
                _sdbpodDat = new SysFile(_sdbpodDatPath);
                foreach (string shortName in _elementsSet.Keys)
                {
                    SysFileChapter sdbChapter = _sdbpodDat.GetChapter(shortName);
                    SysFileChapter setChapter = _setFile.GetChapter(shortName);
                    // The comparison always runs from the source chapter, which has already been
                    // checked for null, so Equals is never called on a null object.
                    if (_mode == Mode.FromSdbpodDat)
                    {
                        if (sdbChapter != null && !sdbChapter.Equals(setChapter))
                            chaptersNames.Add(shortName);
                    }
                    else
                    {
                        if (setChapter != null && !setChapter.Equals(sdbChapter))
                            chaptersNames.Add(shortName);
                    }
                }
            }
            return chaptersNames;
        }

        /// <summary>
        /// Only accepted rows are copied. Every row is a chapter that GetSetDifferences found in
        /// the source, so the source side is read with GetChapter, while the target side uses
        /// GetOrAddChapter because the target file may not have that chapter yet.
        /// </summary>
        public void SaveChosenChanges()
        {
            foreach (SetElement rec in _bindingList)
            {
                if (rec.Accept == true)
                {
                    if (_mode == Mode.FromSdbpodDat)
                    {
                        SysFileChapter sdbpodDatChapter = _sdbpodDat.GetChapter(rec.ChapterName);
                        SysFileChapter setChapter = _setFile.GetOrAddChapter(rec.ChapterName);
                        sdbpodDatChapter.CopyTo(setChapter);
                    }
                    else
                    {
                        SysFileChapter sdbpodDatChapter = _sdbpodDat.GetOrAddChapter(rec.ChapterName);
                        SysFileChapter setChapter = _setFile.GetChapter(rec.ChapterName);
                        setChapter.CopyTo(sdbpodDatChapter);
                    }     
                }
            }
            // When either file was missing at construction, the binding list is empty and the loop
            // above does nothing, so stopping here means nothing is written.
            if (_setFile == null || _sdbpodDat == null)
                return;
            if (_mode == Mode.FromSdbpodDat) //In FromSdbpodDat mode, changes are saved to the End-of-Day file (the "SetFile"), otherwise to the sdbpod.dat file.
            {
                // Writes the entire in-memory set file, including the chapters that were not
                // copied, back to its original path.
                _setFile.Write(_setPath);
            }
            else
            {
                _sdbpodDat.Write(_sdbpodDatPath);
            }
        }

        #region EventHandlers
        /// <summary>
        /// A negative RowIndex means the header row was clicked, so it is ignored. A click in the
        /// Accept column flips each selected row on its own. For example, with two rows selected,
        /// one checked and one unchecked, the checked row becomes unchecked and the unchecked row
        /// becomes checked. row.Index is used as the position in the binding list because the grid
        /// is bound to that list.
        /// </summary>
        private void _dataGridView_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            if (e.ColumnIndex == _acceptColumn.Index)
            {
                _dataGridView.MultiselectPrep(e.RowIndex);
                foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                {
                    SetElement element = _bindingList[row.Index] as SetElement;
                    element.Accept = !element.Accept;
                }
            }
        }
        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it and returns this value to
        /// the caller.
        /// </summary>
        private void _cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Only sets the result; the copying happens later, when the static caller calls
        /// SaveChosenChanges after ShowDialog returns OK.
        /// </summary>
        private void _okButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        //Show dialog with changes from container to end-of-day
        public static bool ShowSaveChangesToSetFileDialog(string setName)
        {
            SaveSetChangesDialog dialog = new SaveSetChangesDialog(setName, Mode.FromSdbpodDat);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                dialog.SaveChosenChanges();
                return true;
            }
            else
            {
                return false;
            }
        }
        //Show dialog with changes from end-of-day file/.set to .pod/.dat
        public static bool ShowSaveChangesFromSetFileDialog(string setName)
        {
            SaveSetChangesDialog dialog = new SaveSetChangesDialog(setName, Mode.ToSdbpodDat);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                dialog.SaveChosenChanges();
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Disposes the designer container when it exists, then lets the base Dialog dispose itself
        /// and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the split panel with the grid on one side and the info box on the other, applies
        /// the localized resources, and wires the grid's CellContentClick handler. The text column
        /// is read-only, so the Accept check box is the only thing the user can change.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fensarex.StrakonDialogs.SaveSetChangesDialog));
            this._mainPanel = new System.Windows.Forms.SplitContainer();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._acceptColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this._infoBox = new Fensarex.DialogsBase.Controls.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this._mainPanel)).BeginInit();
            this._mainPanel.Panel1.SuspendLayout();
            this._mainPanel.Panel2.SuspendLayout();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Name = "_mainPanel";
            // 
            // _mainPanel.Panel1
            // 
            this._mainPanel.Panel1.Controls.Add(this._dataGridView);
            // 
            // _mainPanel.Panel2
            // 
            this._mainPanel.Panel2.Controls.Add(this._infoBox);
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowAddRow = true;
            this._dataGridView.AllowPaste = true;
            this._dataGridView.AllowPrint = true;
            this._dataGridView.AllowUserToAddRows = false;
            this._dataGridView.AllowUserToDeleteRows = false;
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.EnterAsVisitNextEditable;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._nameColumn,
            this._acceptColumn});
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellContentClick);
            // 
            // _nameColumn
            // 
            this._nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this._nameColumn, "_nameColumn");
            this._nameColumn.Name = "_nameColumn";
            this._nameColumn.ReadOnly = true;
            // 
            // _acceptColumn
            // 
            this._acceptColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this._acceptColumn, "_acceptColumn");
            // Mono gives the fill column the grid's width without taking off header-sized columns,
            // which it pushes out of sight; sized to all cells once it has its header text, a check
            // box column is as wide as its header.
            if (Type.GetType("Mono.Runtime") != null)
                this._acceptColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this._acceptColumn.Name = "_acceptColumn";
            // 
            // _infoBox
            // 
            resources.ApplyResources(this._infoBox, "_infoBox");
            this._infoBox.Marked = false;
            this._infoBox.HideToolTip = true;
            this._infoBox.Name = "_infoBox";
            // 
            // SaveSetChangesDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OKCancelReset;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "SaveSetChangesDialog";
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.Panel1.ResumeLayout(false);
            this._mainPanel.Panel2.ResumeLayout(false);
            this._mainPanel.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._mainPanel)).EndInit();
            this._mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
