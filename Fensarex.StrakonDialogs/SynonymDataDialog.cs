////////////////////////////////////////////////////////////////////////////////////////////////////
// file:	Dialog\StrakonDialogs\Pfad-StandardKatalog\SynonymDataDialog.cs
//
// summary:	Implements the synoniem data dialog class
////////////////////////////////////////////////////////////////////////////////////////////////////
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Fensarex.DialogsBase;
using System.IO;

namespace Fensarex.StrakonDialogs
{
   /// <summary>
   /// Synonym data dialog.
   /// </summary>
   public class SynonymDataDialog : Dialog
   {
      /// <summary>
      /// Information about the synonym data.
      /// </summary>
      public class SynonymData
      {
         /// <summary>
         /// Gets or sets the synoniem.
         /// </summary>
         ///
         /// <value>
         /// The synoniem.
         /// </value>
         public string Synonym
         {
            get
            {
               // The trimmed value is stored back, so later reads and the saved list never carry
               // surrounding spaces. A null stored through the setter or the four-argument
               // constructor throws here on read.
               _synonym = _synonym.Trim();
               return _synonym;
            }
            set { _synonym = value; }
         }
         private string _synonym;
         /// <summary>
         /// Gets or sets the path.
         /// </summary>
         ///
         /// <value>
         /// The path.
         /// </value>
         public string Path
         {
            get
            {
               // While the flag is set, the WorkArea text is reported instead of the stored path.
               // The setter still writes _path, so the stored path comes back once the flag is
               // cleared.
               if (_inWorkingDirectory)
               {
                  _pathReturn = SynonymDataStrings.WorkArea;
                  return _pathReturn;
               }
               return _path;
            } 
            set { _path = value; }
         }
         private string _path;
         private string _pathReturn;
		   /// <summary>
		   /// Gets or sets the should use in working directory option.
		   /// </summary>
		   ///
		   /// <value>
		   /// True if the path is in working directory, false if not.
		   /// </value>
         public bool InWorkingDirectory
         {
            get { return _inWorkingDirectory; }
            set { _inWorkingDirectory = value; }
         }
         private bool _inWorkingDirectory;
		   /// <summary>
		   /// Gets or sets a value indicating whether this object is current.
		   /// </summary>
		   ///
		   /// <value>
		   /// True if this object is current, false if not.
		   /// </value>
         public bool IsCurrentCell
         {
            get { return _isCurrent; }
            set { _isCurrent = value; }
         }
         private bool _isCurrent;

		   /// <summary>
		   /// Default constructor.
		   /// </summary>
         public SynonymData()
         {
            _synonym = string.Empty;
            _path = string.Empty;
            _inWorkingDirectory = false;
            _isCurrent = false;
         }

		   /// <summary>
		   /// Constructor.
		   /// </summary>
		   ///
		   /// <param name="synonym">			The synonym.</param>
		   /// <param name="path">				Full pathname of the file.</param>
		   /// <param name="isCurrent">		True if is current.</param>
		   /// <param name="InWorkingDirectory">	True to in working directory.</param>
         public SynonymData(string synonym, string path, bool isCurrent, bool InWorkingDirectory)
         {
            _synonym = synonym;
            _path = path;
            _isCurrent = isCurrent;
            _inWorkingDirectory = InWorkingDirectory;
         }

		   /// <summary>
		   /// Makes a list.
		   /// </summary>
		   ///
		   /// <param name="SynText">	The synonym text.</param>
		   /// <param name="PathText">	The path text.</param>
		   ///
		   /// <returns>
		   /// A list of.
		   /// </returns>
         public static BindingList<SynonymData> MakeList(List<string> SynText, List<string> PathText, List<bool> CheckList)
         {

            SynonymData sd;
            BindingList<SynonymData> retList = new BindingList<SynonymData>();
            bool test = false;
            // All three lists are indexed by i, so PathText and CheckList need at least
            // SynText.Count items. PathText is changed in place, so the caller's list sees the
            // WorkArea replacement.
            for (int i = 0; i < SynText.Count; i++)
            {
               //AVT.130 TFS2524 BugFix: in Methodenschritten wird der Ordener.dat-Pfad z.B D:\1234\PSS_Work_1234\ordner.dat als Pfad für das Synonym übergeben
               //wird die Synonme Tblelle aufgerufen steht hier derselbe Pfad.
               //Lösung: Wenn ordner.dat gefunden wird setze den Pfad auf 'derselbe' auf 'ordner.dat' als Pfad
               test = PathText[i].Contains("ordner.dat");
               // This is an ordinal, case-sensitive match anywhere in the path. Any path
               // containing "ordner.dat" becomes the WorkArea text, with the working-area flag
               // true.
               if (PathText[i].Contains("ordner.dat"))
               {
                  PathText[i] = SynonymDataStrings.WorkArea;
               }
               sd = new SynonymData(SynText[i], PathText[i], CheckList[i], test);
               retList.Add(sd);
            }

            return retList;
         }
      }

      private BindingList<SynonymData> _pathDataList;
      private IContainer components;
      private Panel _mainPanel;
      private BindingSource synonymDataBindingSource;
      private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
      private RadioButtonColumn _imageRadio;
      private DataGridViewTextBoxColumn _synonymCell;
      private DataGridViewCheckBoxColumn _inWorkingDirectory;
      private DataGridViewTextBoxColumn _pathCell;
      private IconButtonColumn _btnPath;

		/// <summary>
		/// Constructor.
		/// </summary>
      public SynonymDataDialog()
      {
         InitializeComponent();
         ButtonSet = StandardButtonSets.OkCancel;
         LayoutMainControl(_mainPanel);
         _okButton.Click += HandleOkButtonClick;
      }

      /// <summary>
      /// Handles the OK button click.
      /// </summary>
      ///
      /// <param name="sender">	Source of the event.</param>
      /// <param name="e">			Event information.</param>
      private void HandleOkButtonClick(object sender, EventArgs e)
      {
         DialogResult = DialogResult.OK;
      }

      /// <summary>
      /// Handles the load event of the SynonymDataDialog control.
      /// </summary>
      ///
      /// <param name="sender">	Source of the event.</param>
      /// <param name="e">			Event information.</param>
      private void SynonymDataDialog_Load(object sender, EventArgs e)
      {
         // The binding happens at load, so _pathDataList must be filled before ShowDialog.
         // ShowSynonymDataDialog does that.
         _dataGridView.DataSource = _pathDataList;
         AutoFocusControl = _dataGridView;
         if (_dataGridView.Rows.Count == 1)
         {
            _dataGridView.Rows[0].Cells[_synonymCell.Index].Selected = true;
            _dataGridView.Rows[0].Cells[_imageRadio.Index].Value = true;
         }

         //AVT.130 TFS2524 BugFix: in Methodenschritten wird der Ordener.dat-Pfad z.B D:\1234\PSS_Work_1234\ordner.dat als Pfad für das Synonym übergeben
         //wird die Synonme Tblelle aufgerufen steht hier derselbe Pfad.
         //Lösung: Wenn ordner.dat gefunden wird setze dre Pfad auf 'derselbe'/ als Pfad
         //prüfe in welcher Zeile 'derselbe' steht und aktiviere den Button und setze das Tooltip
         for (int i = 0; i < _dataGridView.Rows.Count - 1 ; i++)
         {
            // Working-area rows get a grey, read-only path. Other rows get the folder button
            // enabled and a tooltip with placeholders expanded.
            if ((bool)_dataGridView.Rows[i].Cells[_inWorkingDirectory.Index].Value)
            {
               _dataGridView.Rows[i].Cells[_pathCell.Index].Style.ForeColor = System.Drawing.Color.Gray;
               _dataGridView.Rows[i].Cells[_pathCell.Index].ReadOnly = true;
               _dataGridView.Rows[i].Cells[_pathCell.Index].ToolTipText = "";
            }
            else
            {
               ((IconButtonCell)_dataGridView.Rows[i].Cells[_btnPath.Index]).Enabled = true;
               DataGridViewCell cell = _dataGridView.Rows[i].Cells[_pathCell.Index];
               //Show full path if placeholders are used
               cell.ToolTipText = Strakon.ExpandPlaceholderString(cell.Value.ToString());
            }
         }
      }

		/// <summary>
		/// Check list fill.
		/// </summary>
		///
		/// <param name="syn">	[in,out] The syn.</param>
		/// <param name="s">	[in,out] The Synonym string.</param>
		///
		/// <returns>
		/// A List of booleans which shows which synonym is the current synonym
		/// </returns>
      private List<bool> CheckListFill(string[] syn, string s)
      {
         // Matching is exact and case-sensitive. An empty array gives an empty list.
         List<bool> newList = new List<bool>();
         for (int i = 0; i < syn.Length; i++)
         {
            newList.Add(syn[i] == s);
         }

         // If nothing matches, the first entry is made current, so a non-empty list always has a
         // current row. Example: {"A","B"} with "C" gives {true,false}.
         if (newList.Count > 0 && !newList.Contains(true))
         {
            newList[0] = true;
         }
         return newList;
      }

		/// <summary>
		/// Check exist synonym.
		/// </summary>
		///
		/// <param name="rowIndex">	[in,out] Zero-based index of the row.</param>
      private void CheckExistSynonym(int rowIndex)
      {
         // The row's own entry is among those counted, so a count of 1 means the name is unique.
         // Matching ignores case.
         int appearance = 0;
         string sTemp = string.Empty;
         List<string> sList = new List<string>();
         for (int i = 0; i < _pathDataList.Count; i++)
         {
            sList.Add(_pathDataList[i].Synonym);
         }

         for (int i = 0; i < sList.Count; i++)
         {
            if (string.Equals(sList[i], _dataGridView.Rows[rowIndex].Cells[_synonymCell.Index].Value.ToString(), StringComparison.InvariantCultureIgnoreCase))
            {
               appearance++;
            }
         }
         // Duplicates get " (n)" appended, starting at 2 and increasing until the name is unused.
         // Example: "Beam" twice with "Beam (2)" taken gives "Beam (3)".
         if (appearance > 1)
         {
            appearance = 1;
            do
            {
               appearance++;
               sTemp = _dataGridView.Rows[rowIndex].Cells[_synonymCell.Index].Value.ToString() + " (" + appearance.ToString() + ")";
            } while (sList.Any(s => string.Equals(s, sTemp, StringComparison.InvariantCultureIgnoreCase)));

            // Writing the value raises CellValueChanged again. That pass finds one match only and
            // leaves the name as it is.
            _dataGridView.Rows[rowIndex].Cells[_synonymCell.Index].Value = sTemp;
         }
      }

		/// <summary>
		/// Shows the synonym data dialog.
		/// </summary>
		///
		/// <param name="title">			The title.</param>
		/// <param name="entryName">	[in,out] Name of the entry.</param>
		/// <param name="synonym">		[in,out] The synoniem.</param>
		///
		/// <returns>
		/// True if it succeeds, false if it fails.
		/// </returns>
      public bool ShowSynonymDataDialog(string title, string entryName, ref string synonym)
      {
         // Only OK writes back through SetAllSynonyms. On cancel nothing is saved, synonym is
         // unchanged and the result is false.
         int entry = 0;

         Strakon.GetAllSynonyms(entryName, out string[] pathArr, out string[] pathReturn, out entry);

         List<string> syn = new List<string>(pathArr);
         List<string> p = new List<string>(pathReturn);
         List<bool> isCurrent = CheckListFill(pathArr, synonym);

         _pathDataList = SynonymData.MakeList(syn, p, isCurrent);

         Text = title;
         if (ShowDialog() == DialogResult.OK)
         {
            syn = new List<string>();
            p = new List<string>();

            // The position is 1-based: a current third row gives entry 3. If no row is current,
            // entry keeps the value from GetAllSynonyms and synonym stays unchanged.
            int position = 0;
            foreach (SynonymData sd in _pathDataList)
            {
               position++;
               // A null path becomes empty so the Equals call below cannot throw.
               if (sd.Path == null)
               {
                  sd.Path = string.Empty;
               }
               syn.Add(sd.Synonym);
               // This reverses MakeList: the WorkArea text is saved as "ordner.dat", so the marker
               // survives the round trip.
               if (sd.Path.Equals(SynonymDataStrings.WorkArea))
               {
                  p.Add("ordner.dat");
               }
               else
               {
                  p.Add(sd.Path);
               }
               // If several rows were flagged, the last one wins.
               if (sd.IsCurrentCell)
               {
                  synonym = sd.Synonym;
                  entry = position;
               }
            }
            pathArr = syn.ToArray();
            pathReturn = p.ToArray();
            Strakon.SetAllSynonyms(entryName, pathArr, pathReturn, entry);
            return true;
         }
         return false;
      }

		/// <summary>
		/// Data grid view cell click.
		/// </summary>
		///
		/// <param name="sender">	[in,out] Source for the event.</param>
		/// <param name="e">			[in,out] Event information.</param>
      private void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
      {
         //AVT.115  TFS2470 ignore clicks outside of rows or columns
         if (e.ColumnIndex < 0 || e.RowIndex < 0)
         {
            // A header click reports -1 as its index.
            return;
         }

         //AVT.115  TFS2470
         if (_dataGridView.Rows[e.RowIndex].IsNewRow)
         {
            // The working-area and path cells stay locked on the new-entry row until a synonym is
            // entered. CellValueChanged unlocks them. Nothing below applies to that row (no synonym
            // yet, the radio column skips it); on Mono its cells read null while it is the new row.
            _dataGridView.Rows[e.RowIndex].Cells[_inWorkingDirectory.Index].ReadOnly = true;
            _dataGridView.Rows[e.RowIndex].Cells[_pathCell.Index].ReadOnly = true;
            return;
         }

         // The folder browser opens only for rows outside the working area that have a non-empty
         // synonym.
         if (!(bool)_dataGridView.Rows[e.RowIndex].Cells[_inWorkingDirectory.Index].Value &&
            e.ColumnIndex == _btnPath.Index &&
            _dataGridView.Rows[e.RowIndex].Cells[_synonymCell.Index].Value.ToString() != string.Empty)
         {
            FolderSelectionDialog fsd = new FolderSelectionDialog();
            // Stored paths may be relative to Config.StrakonDirectory. They are made absolute to
            // give the browser its start folder.
            if (_dataGridView.Rows[e.RowIndex].Cells[_pathCell.Index].Value != null)
            {
               //AVT.115  TFS2470 check value can be relative under standard directory and absolute
               if (Path.IsPathRooted(_dataGridView.Rows[e.RowIndex].Cells[_pathCell.Index].Value.ToString()))
               {
                  fsd.InputPath = _dataGridView.Rows[e.RowIndex].Cells[_pathCell.Index].Value.ToString();
               }
               else
               {
                  fsd.InputPath = Config.StrakonDirectory + "\\" + _dataGridView.Rows[e.RowIndex].Cells[_pathCell.Index].Value.ToString();
               }
            }
            bool? ret = fsd.ShowDialog(Handle, false);
            // A null or false result leaves the cell unchanged.
            if (ret.HasValue)
            {
               if (ret == true)
               {
                  // The comparison ignores case.
                  var lowerResultPath = fsd.ResultPath.ToLower();
                  var lowerStandardDirectory = Config.StrakonDirectory.ToLower();
                  if (lowerResultPath.Equals(lowerStandardDirectory))
                  {
                     // Save the standard directory itself as absolute path
                     _dataGridView.Rows[e.RowIndex].Cells[_pathCell.Index].Value = fsd.ResultPath;
                  }
                  else if (lowerResultPath.StartsWith(lowerStandardDirectory + Path.DirectorySeparatorChar, StringComparison.Ordinal))
                  {
                     // Save result without the standard directory substring (remove leading separator)
                     _dataGridView.Rows[e.RowIndex].Cells[_pathCell.Index].Value = fsd.ResultPath.Remove(0, lowerStandardDirectory.Length + 1);
                  }
                  else
                  {
                     // Save full path as selected
                     _dataGridView.Rows[e.RowIndex].Cells[_pathCell.Index].Value = fsd.ResultPath;
                  }
               }
            }
         }

         // The radio column handles the current-row selection itself.
         if (e.ColumnIndex == _imageRadio.Index)
         {
            RadioButtonColumn imgRadio = _dataGridView.Columns[e.ColumnIndex] as RadioButtonColumn;
            if (imgRadio == null)
            {
               return;
            }

            imgRadio.OnCellClick(sender, e);
         }
      }

		/// <summary>
		/// Data grid view user deleting row.
		/// </summary>
		///
		/// <param name="sender">	Source for the event.</param>
		/// <param name="e">			Event information.</param>
      private void _dataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
      {
         // Deleting the current row is refused, so the dialog never loses its current entry.
         if (_pathDataList[e.Row.Index].IsCurrentCell)
         {
            e.Cancel = true;
            NotifyDialog.ShowMessage(SynonymDataStrings.info, SynonymDataStrings.Message);
         }
      }

		/// <summary>
		/// Data grid view cell value changed.
		/// </summary>
		///
		/// <param name="sender">	[in,out] Source for the event.</param>
		/// <param name="e">			[in,out] Event information.</param>
      private void _dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
      {
         //AVT.115  TFS2470
         if (e.ColumnIndex < 0 || e.RowIndex < 0 || _dataGridView.Rows[e.RowIndex].IsNewRow)
         {
            // Header cells and the new-entry row are ignored.
            return;
         }

         //AVT.130 TFS2524 BugFix: Entfernen vom drecksigen Leerzeichen am Anfang 
         CheckExistSynonym(e.RowIndex);
         DataGridViewCell newcell = _dataGridView.Rows[e.RowIndex].Cells[_pathCell.Index];
         // Path values are kept trimmed on every change.
         newcell.Value = newcell.Value.ToString().Trim();
         //Show full path if placeholders are used
         newcell.ToolTipText = Strakon.ExpandPlaceholderString(newcell.Value.ToString());

         DataGridViewCell newCellSyn = _dataGridView.Rows[e.RowIndex].Cells[_synonymCell.Index];
         IconButtonCell btnCell = (IconButtonCell)_dataGridView.Rows[e.RowIndex].Cells[_btnPath.Index];
         // Once a synonym exists, the working-area checkbox unlocks. The path and browse button
         // unlock only when the row is not in the working area.
         if (!string.IsNullOrEmpty(newCellSyn.FormattedValue.ToString()))
         {
            _dataGridView.Rows[e.RowIndex].Cells[_inWorkingDirectory.Index].ReadOnly = false;

            if (!(bool)_dataGridView.Rows[e.RowIndex].Cells[_inWorkingDirectory.Index].Value)
            {
               newcell.ReadOnly = false;
               btnCell.Enabled = true;
            }
         }
         if (e.ColumnIndex == _inWorkingDirectory.Index)
         {
            // This reads the edited value, because the checkbox commit comes from
            // CurrentCellDirtyStateChanged.
            if ((bool)_dataGridView.CurrentCell.EditedFormattedValue)
            {
               newcell.Style.ForeColor = System.Drawing.Color.Gray;
               newcell.ReadOnly = true;
               btnCell.Enabled = false;
            }
            else
            {
               // The cell may still show the WorkArea text after unchecking. It is cleared so that
               // a real path must be entered.
               if (newcell.Value == null || newcell.Value.Equals(SynonymDataStrings.WorkArea))
               {
                  newcell.Value = string.Empty;
               }
               newcell.Style.ForeColor = System.Drawing.Color.Black;
            }
         }
         // Only the first failure is shown, checked in this order: empty synonym, empty path, too
         // long. ErrorText is cleared only when all checks pass.
         if (string.IsNullOrEmpty(newCellSyn.FormattedValue.ToString()))
         {
            _dataGridView.Rows[e.RowIndex].ErrorText = SynonymDataStrings.SynonymEmptyWarning;
            return;
         }

         if (string.IsNullOrEmpty(newcell.FormattedValue.ToString()))
         {
            _dataGridView.Rows[e.RowIndex].ErrorText = SynonymDataStrings.PathEmptyWarning;
            return;
         }

         // Because of ">=", 80 characters is already too long, so the longest accepted synonym is
         // 79.
         if (!string.IsNullOrEmpty(newCellSyn.FormattedValue.ToString()) && newCellSyn.FormattedValue.ToString().Length >= MAX_SYN_LEN)
         {
            _dataGridView.Rows[e.RowIndex].ErrorText = SynonymDataStrings.SynonymToLongWarning;
            return;
         }

         _dataGridView.Rows[e.RowIndex].ErrorText = null;
      }

		/// <summary>
		/// Maximum synoniem length.
		/// </summary>
      public int MAX_SYN_LEN = 80;

		/// <summary>
		/// Data grid view cell validating.
		/// </summary>
		///
		/// <param name="sender">	[in,out] Source for the event.</param>
		/// <param name="e">			Event information.</param>
      private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
      {
         //AVT.115  TFS2470 can generate an extra row if user presses enter when creating a new row
         if (_dataGridView.Rows[e.RowIndex].IsNewRow)
         {
            return;
         }

         // Emptying the synonym while editing cancels the edit and restores the previous name, so
         // an existing row cannot become nameless.
         if (_dataGridView.CurrentCell.IsInEditMode && e.ColumnIndex == _synonymCell.Index &&
            e.FormattedValue.ToString() == string.Empty)
         {
            _dataGridView.CancelEdit();
         }
      }

		/// <summary>
		/// Data grid view current cell dirty state changed.
		/// </summary>
		///
		/// <param name="sender">	[in,out] Source for the event.</param>
		/// <param name="e">			[in,out] Event information.</param>
      private void _dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
      {
         // The checkbox commits at once, so CellValueChanged fires on the click rather than on
         // leaving the cell.
         if (_dataGridView.Columns[_inWorkingDirectory.Index].Index == _dataGridView.CurrentCell.ColumnIndex &&
            _dataGridView.IsCurrentCellDirty)
         {
            _dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
         }

         // The first typed character commits, which runs CellValueChanged and unlocks the row's
         // other cells as soon as a name exists.
         if (_dataGridView.Columns[_synonymCell.Index].Index == _dataGridView.CurrentCell.ColumnIndex &&
            _dataGridView.CurrentCell.EditedFormattedValue.ToString().Length == 1)
         {
            _dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
         }
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      ///
      /// <param name="disposing">	True if managed resources should be disposed.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Required method for Designer support.
      /// </summary>
      private void InitializeComponent()
      {
         components = new Container();
         ComponentResourceManager resources = new ComponentResourceManager(typeof(SynonymDataDialog));
         _mainPanel = new Panel();
         _dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
         _imageRadio = new RadioButtonColumn();
         _synonymCell = new DataGridViewTextBoxColumn();
         _inWorkingDirectory = new DataGridViewCheckBoxColumn();
         _pathCell = new DataGridViewTextBoxColumn();
         _btnPath = new IconButtonColumn();
         synonymDataBindingSource = new BindingSource(components);
         _mainPanel.SuspendLayout();
         ((ISupportInitialize)_dataGridView).BeginInit();
         ((ISupportInitialize)synonymDataBindingSource).BeginInit();
         SuspendLayout();
         // 
         // _mainPanel
         // 
         _mainPanel.Controls.Add(_dataGridView);
         resources.ApplyResources(_mainPanel, "_mainPanel");
         _mainPanel.Name = "_mainPanel";
         // 
         // _dataGridView
         // 
         _dataGridView.AllowAddRow = true;
         _dataGridView.AllowPaste = true;
         _dataGridView.AllowPrint = true;
         _dataGridView.AutoGenerateColumns = false;
         _dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
         _dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.EnterAsRightArrow;
         _dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         _dataGridView.Columns.AddRange(new DataGridViewColumn[] {
            _imageRadio,
            _synonymCell,
            _inWorkingDirectory,
            _pathCell,
            _btnPath});
         _dataGridView.Cursor = Cursors.Default;
         _dataGridView.DataSource = synonymDataBindingSource;
         resources.ApplyResources(_dataGridView, "_dataGridView");
         _dataGridView.MultiSelect = false;
         _dataGridView.Name = "_dataGridView";
         _dataGridView.QuestionOnDeleteRows = false;
         _dataGridView.CellClick += _dataGridView_CellClick;
         _dataGridView.CellValidating += _dataGridView_CellValidating;
         _dataGridView.CellValueChanged += _dataGridView_CellValueChanged;
         _dataGridView.CurrentCellDirtyStateChanged += _dataGridView_CurrentCellDirtyStateChanged;
         _dataGridView.UserDeletingRow += _dataGridView_UserDeletingRow;
         // 
         // _imageRadio
         // 
         _imageRadio.DataPropertyName = "IsCurrentCell";
         resources.ApplyResources(_imageRadio, "_imageRadio");
         _imageRadio.ImageEmpty = (System.Drawing.Image)resources.GetObject("_imageRadio.ImageEmpty");
         _imageRadio.ImageRadioOff = (System.Drawing.Image)resources.GetObject("_imageRadio.ImageRadioOff");
         _imageRadio.ImageRadioOn = (System.Drawing.Image)resources.GetObject("_imageRadio.ImageRadioOn");
         _imageRadio.Name = "_imageRadio";
         _imageRadio.OnlyCheckedVisible = true;
         _imageRadio.Resizable = DataGridViewTriState.True;
         _imageRadio.UserCheckedImage = RadioButtonColumn.UserImage.None;
         // 
         // _synonymCell
         // 
         _synonymCell.DataPropertyName = "Synonym";
         resources.ApplyResources(_synonymCell, "_synonymCell");
         _synonymCell.Name = "_synonymCell";
         // 
         // _inWorkingDirectory
         // 
         _inWorkingDirectory.DataPropertyName = "InWorkingDirectory";
         resources.ApplyResources(_inWorkingDirectory, "_inWorkingDirectory");
         _inWorkingDirectory.Name = "_inWorkingDirectory";
         // 
         // _pathCell
         // 
         _pathCell.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
         _pathCell.DataPropertyName = "Path";
         resources.ApplyResources(_pathCell, "_pathCell");
         _pathCell.Name = "_pathCell";
         // 
         // _btnPath
         // 
         _btnPath.Enabled = false;
         _btnPath.HeaderText = TableSelect.MeshReferencePointsStrings.lutv;
         _btnPath.Image = Fensarex.Imagery.IconId12X12.FolderOpen;
         _btnPath.Name = "_btnPath";
         _btnPath.Resizable = DataGridViewTriState.True;
         resources.ApplyResources(_btnPath, "_btnPath");
         // 
         // synonymDataBindingSource
         // 
         synonymDataBindingSource.DataSource = typeof(SynonymData);
         // 
         // SynonymDataDialog
         // 
         resources.ApplyResources(this, "$this");
         AutoScaleMode = AutoScaleMode.Font;
         Controls.Add(_mainPanel);
         DoActivation = false;
         Name = "SynonymDataDialog";
         Text = TableSelect.MeshReferencePointsStrings.lutv;
         Load += SynonymDataDialog_Load;
         Controls.SetChildIndex(_mainPanel, 0);
         _mainPanel.ResumeLayout(false);
         ((ISupportInitialize)_dataGridView).EndInit();
         ((ISupportInitialize)synonymDataBindingSource).EndInit();
         ResumeLayout(false);
         PerformLayout();
      }
   }
}
