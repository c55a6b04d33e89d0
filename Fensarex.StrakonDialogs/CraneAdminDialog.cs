/*
 * Lets a user keep crane load tables, each a text file of radius and load pairs in the system
 * "cranes" folder. Load fills the combo box with the file names found there, and each selection
 * change reads that crane's rows into a sortable binding list bound to the grid. Save and Save As
 * write the bound rows sorted by radius, and Delete removes the file and its combo entry. The
 * handlers share _path and _bindingList, which Load sets, so they depend on Load having run first.
 * Two static entry points either show the dialog or let a caller pick a crane name without opening
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Imagery;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;

namespace Fensarex.StrakonDialogs
{
	/// <summary>
	/// Administration of crane load tables (radius and load pairs) stored as files.
	/// </summary>
	public class CraneAdminDialog : Dialog
	{
		#region Class Data Members

		/// <summary>
		/// Extension without its dot; GetCraneNames filters by it, while GetSelectedFilePath and
		/// SaveFile append it after a dot.
		/// </summary>
		public const string FileExtension = "kra";
		/// <summary>
		/// Set in Load even when the folder does not exist; SaveFile creates the folder on first
		/// write.
		/// </summary>
		private string                          _path;
		/// <summary>
		/// Replaced, not refilled, on each selection change, so the grid's DataSource is reassigned
		/// together with it.
		/// </summary>
		private Fensarex.DialogsBase.SortableBindingList<CraneProperty> _bindingList;

		#endregion Class Data Members
		#region Control Data Members

		private System.ComponentModel.IContainer    components;
		private System.Windows.Forms.Panel          _mainPanel;
		private Fensarex.DialogsBase.Controls.ComboBox _fileSelection;
		private IconButtonSmall                     _save;
		private IconButtonSmall                     _saveAs;
		private IconButtonSmall                     _delete;
		private Fensarex.DialogsBase.Controls.DataGridView _craneLoads;
		private DataGridViewTextBoxColumn           _radiusColumn;
		private DataGridViewTextBoxColumn           _loadColumn;

		#endregion Control Data Members

		#region Constructor and Destructor

		public CraneAdminDialog()
		{
			InitializeComponent();
			LayoutMainControl(_mainPanel);

			// OK only closes the dialog; grid edits reach disk only through the save buttons.
			_okButton.Click+=HandleOkButtonClick;
			SetToolTip(_save, CraneAdminStrings.TooltipSave);
			SetToolTip(_saveAs, CraneAdminStrings.TooltipSaveAs);
			SetToolTip(_delete, CraneAdminStrings.TooltipDelete);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#endregion Constructor and Destructor
		#region Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CraneAdminDialog));
			this._mainPanel = new System.Windows.Forms.Panel();
			this._fileSelection = new Fensarex.DialogsBase.Controls.ComboBox();
			this._save = new Fensarex.DialogsBase.Controls.IconButtonSmall();
			this._saveAs = new Fensarex.DialogsBase.Controls.IconButtonSmall();
			this._delete = new Fensarex.DialogsBase.Controls.IconButtonSmall();
			this._craneLoads = new Fensarex.DialogsBase.Controls.DataGridView();
			this._radiusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._loadColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._mainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._craneLoads)).BeginInit();
			this.SuspendLayout();
			// 
			// _mainPanel
			// 
			this._mainPanel.Controls.Add(this._fileSelection);
			this._mainPanel.Controls.Add(this._save);
			this._mainPanel.Controls.Add(this._saveAs);
			this._mainPanel.Controls.Add(this._delete);
			this._mainPanel.Controls.Add(this._craneLoads);
			resources.ApplyResources(this._mainPanel, "_mainPanel");
			this._mainPanel.Name = "_mainPanel";
			// 
			// _fileSelection
			// 
			resources.ApplyResources(this._fileSelection, "_fileSelection");
			this._fileSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._fileSelection.FormattingEnabled = true;
			this._fileSelection.Name = "_fileSelection";
			this._fileSelection.SelectedIndexChanged += new System.EventHandler(this._fileSelection_SelectedIndexChanged);
			// 
			// _save
			// 
			resources.ApplyResources(this._save, "_save");
			this._save.Icon = Fensarex.Imagery.IconId12X12.Save;
			this._save.Marked = false;
			this._save.MinimumSize = new System.Drawing.Size(21, 21);
			this._save.Name = "_save";
			this._save.UseVisualStyleBackColor = true;
			this._save.Click += new System.EventHandler(this._save_Click);
			// 
			// _saveAs
			// 
			resources.ApplyResources(this._saveAs, "_saveAs");
			this._saveAs.Icon = Fensarex.Imagery.IconId12X12.SaveAs;
			this._saveAs.Marked = false;
			this._saveAs.MinimumSize = new System.Drawing.Size(21, 21);
			this._saveAs.Name = "_saveAs";
			this._saveAs.UseVisualStyleBackColor = true;
			this._saveAs.Click += new System.EventHandler(this._saveAs_Click);
			// 
			// _delete
			// 
			resources.ApplyResources(this._delete, "_delete");
			this._delete.Icon = Fensarex.Imagery.IconId12X12.Delete;
			this._delete.Marked = false;
			this._delete.MinimumSize = new System.Drawing.Size(21, 21);
			this._delete.Name = "_delete";
			this._delete.UseVisualStyleBackColor = true;
			this._delete.Click += new System.EventHandler(this._delete_Click);
			// 
			// _craneLoads
			// 
			this._craneLoads.AllowPaste = true;
			resources.ApplyResources(this._craneLoads, "_craneLoads");
			this._craneLoads.BackgroundColor = System.Drawing.SystemColors.Window;
			this._craneLoads.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
			this._craneLoads.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._craneLoads.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this._radiusColumn,
				this._loadColumn});
			this._craneLoads.Name = "_craneLoads";
			this._craneLoads.QuestionOnDeleteRows = false;
			this._craneLoads.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this._craneLoads_CellValidating);
			// 
			// _radiusColumn
			// 
			this._radiusColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this._radiusColumn.DataPropertyName = "Radius";
			resources.ApplyResources(this._radiusColumn, "_radiusColumn");
			this._radiusColumn.Name = "_radiusColumn";
			// 
			// _loadColumn
			// 
			this._loadColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this._loadColumn.DataPropertyName = "Load";
			resources.ApplyResources(this._loadColumn, "_loadColumn");
			this._loadColumn.Name = "_loadColumn";
			// 
			// CraneAdminDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel;
			this.Controls.Add(this._mainPanel);
			this.DoActivation = false;
			this.Name = "CraneAdminDialog";
			this.Load += new System.EventHandler(this.CraneAdminDialog_Load);
			this.Controls.SetChildIndex(this._mainPanel, 0);
			this._mainPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._craneLoads)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Designer generated code
		#region Control-event-handling methods

		private void CraneAdminDialog_Load(object sender, EventArgs e)
		{
			// Binding an empty list first gives the grid a source and lets Delete clear a non-null
			// list, even when no crane file exists.
			_bindingList = new SortableBindingList<CraneProperty>();
			_craneLoads.DataSource = _bindingList;
			Fensarex.StrakonInterfaces.Services.Strakon.GetSystemPath(false, "cranes", "", out _path);
			if (!Directory.Exists(_path))
				return;
			foreach (string craneName in GetCraneNames(_path))
				_fileSelection.Items.Add(craneName);
			// Setting SelectedIndex raises SelectedIndexChanged, which loads the first crane's
			// rows.
			if (_fileSelection.Items.Count > 0)
				_fileSelection.SelectedIndex = 0;
		}

		private void HandleOkButtonClick(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		private void _fileSelection_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Rows are read by crane name, but the title shows the full file path.
			_bindingList = CraneProperty.LoadBindingList(GetSelectedCraneName());
			_craneLoads.DataSource = _bindingList;
			this.Text = CraneAdminStrings.CraneAdmin+" - "+GetSelectedFilePath();
		}

		private void _craneLoads_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Empty cells pass unparsed; others must parse with the current culture's number
			// format, while SaveFile writes with the invariant culture.
			string newValue = e.FormattedValue.ToString();
			if (newValue=="")
				return;
			double x;
			if (!double.TryParse(newValue, out x))
			{
				NotifyDialog.ShowMessage(CraneAdminStrings.WrongCharacterTitle, CraneAdminStrings.WrongCharacterMessage);
				// Cancelling keeps the edit open in the cell until the user enters a number.
				e.Cancel = true;
			}
		}

		private void _save_Click(object sender, EventArgs e)
		{
			// GetSelectedCraneName needs a selected item, so saving does nothing when no crane
			// exists; Save As creates the first one.
			if (_fileSelection.Items.Count <= 0)
				return;
			SaveFile(GetSelectedCraneName());
			NotifyDialog.ShowMessage(CraneAdminStrings.SaveTitle, CraneAdminStrings.SaveMessage);
		}

		private void _saveAs_Click(object sender, EventArgs e)
		{
			string craneName = "";
			// Repeats the prompt until a name is accepted; an over-long name, or answering No to
			// overwriting, asks again.
			for (bool inputIsCorrect=false; !inputIsCorrect; )
			{
				// Suggests the current crane name, or nothing when the list is empty.
				if (!PropertiesDialog.RequestDialogModel.ShowDialog(CraneAdminStrings.SaveAsTitle, CraneAdminStrings.SaveAsRequest, (_fileSelection.Items.Count>0 ? GetSelectedCraneName() : ""), ref craneName))
					return; // cancel
				if (craneName.Length==0)
					return; // cancel

				inputIsCorrect = true;
				if (craneName.Length>256)
				{
					NotifyDialog.ShowMessage(CraneAdminStrings.TooLongNameTitle, CraneAdminStrings.TooLongNameMessage);
					inputIsCorrect = false;
				}
				else if (_fileSelection.Items.Contains(craneName))
				{
					if (NotifyDialog.ShowMessage(CraneAdminStrings.OverrideTitle, string.Format(CraneAdminStrings.OverrideRequest, craneName), NotifyButtonSet.YesNo)==NotifyDialogResult.No)
						inputIsCorrect = false;
				}
			}
			if (craneName!="")
			{
				SaveFile(craneName);
				// An existing name is not added twice; selecting a different crane reloads the
				// grid from the file just written.
				if (!_fileSelection.Items.Contains(craneName))
					_fileSelection.Items.Add(craneName);
				_fileSelection.SelectedItem = craneName;
			}
		}

		private void _delete_Click(object sender, EventArgs e)
		{
			if (_fileSelection.Items.Count <= 0)
				return;
			string question = string.Format(CraneAdminStrings.DeleteRequest, GetSelectedCraneName());
			if (NotifyDialog.ShowMessage(CraneAdminStrings.DeleteTitle, question, NotifyButtonSet.OkCancel) == NotifyDialogResult.Ok)
			{
				File.Delete(GetSelectedFilePath());
				// After removal the first remaining crane is selected and loaded, and with none
				// left the grid is emptied and the title loses its path.
				_fileSelection.Items.Remove(GetSelectedCraneName());
				if (_fileSelection.Items.Count > 0)
					_fileSelection.SelectedIndex = 0;
				else
				{
					_bindingList.Clear();
					this.Text = CraneAdminStrings.CraneAdmin;
				}
			}
		}

		#endregion Control-event-handling methods
		#region Private methods

		private string GetSelectedFilePath()
		{
			// For example, the name "A" gives the path _path + "\A.kra".
			return _path+"\\"+GetSelectedCraneName()+"."+FileExtension;
		}

		private string GetSelectedCraneName()
		{
			// Throws when nothing is selected, which is why callers check Items.Count first.
			return _fileSelection.SelectedItem.ToString();
		}

		private void SaveFile(string craneName)
		{
			var radii = new List <double>();
			var loads = new List <double>();
			// Rows are copied to a fresh list before SortBy, so the bound list's order stays as
			// the user entered it.
			var newBindingList = new SortableBindingList<CraneProperty>();
			for (int i=0; i<_bindingList.Count; i++)
				newBindingList.Add(_bindingList[i]);
			// For example, rows (20, 1) and (5, 4) are written with radius 5 first.
			newBindingList.SortBy("Radius", ListSortDirection.Ascending);

			foreach (CraneProperty p in newBindingList)
			{
				radii.Add(p.Radius);
				loads.Add(p.Load);
			}

			string aLine="";
			var plotLines = new List <string>();
			for (int i=0; i<radii.Count; i++)
			{
				// Two right-aligned 15-character fields with 8 decimals and a decimal point, as
				// Exports.ReadCraneProperties reads them. For example, radius 12.5 and load 3 give "
				// 12.50000000       3.00000000".
				aLine = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0,15:f8}  {1,15:f8}", radii[i], loads[i]);
				plotLines.Add(aLine);
			}
			// Does nothing when the folder exists; WriteAllLines then replaces any file of the
			// same name.
			Directory.CreateDirectory(_path);
			File.WriteAllLines(_path+"\\"+craneName+"."+FileExtension, plotLines);
		}

		/// <summary>
		/// Returns names without their extension, and an empty list when the folder is absent.
		/// </summary>
		private static List<string> GetCraneNames(string path)
		{
			if (!Directory.Exists(path))
				return new List <string>();
			string[] files = Directory.GetFiles(path, "*."+FileExtension);
			List <string> craneNames = new List <string>();
			string craneName = "";
			foreach (string fPath in files)
			{
				craneName = System.IO.Path.GetFileNameWithoutExtension(fPath);
				craneNames.Add(craneName);
			}
			return craneNames;
		}

		#endregion Private methods
		#region Public static methods

		/// <summary>
		/// Shows the crane administration dialog.
		/// </summary>
		public static bool ShowAdminDialog()
		{
			// When administration is forbidden the dialog is not shown and false is returned.
			if (StrakonPackages.IsAdministrationForbidden())
				return false;
			CraneAdminDialog dialog = new CraneAdminDialog();
			return dialog.ShowDialog()==DialogResult.OK;
		}

		/// <summary>
		/// Lets the user select one of the stored cranes.
		/// </summary>
		/// <param name="selectedCrane">Pass-through selected crane.</param>
		/// <returns>Whether a crane was selected.</returns>
		public static bool ShowSelectionDialog(ref string selectedCrane)
		{
			string path;
			Strakon.GetSystemPath(false, "cranes", "", out path);
			List <string> craneNames = GetCraneNames(path);
			// An unknown name gives -1, so the first crane is preselected instead.
			int index = craneNames.IndexOf(selectedCrane);
			if (index < 0)
				index = 0;
			int[] indexes = { index };
			// When the call returns true, the first picked index names the crane written back to
			// selectedCrane, and that same true is returned.
			bool cancelled = Exports.ShowStringSelectDialog(CraneAdminStrings.CraneSelection, "CraneSelectionDialog", craneNames.ToArray(), (int)StringSelectionFlags.Null, ref indexes);
			if (cancelled)
				selectedCrane = craneNames[indexes[0]];
			return cancelled;
		}

		#endregion Public static methods
	}

	/// <summary>
	/// One grid row; the property names must match the columns' DataPropertyName values and the
	/// "Radius" key that SaveFile sorts by.
	/// </summary>
	public class CraneProperty
	{
		private double _radius;
		private double _load;

		public double Radius
		{
			get { return _radius; }
			set { _radius = value; }
		}
		public double Load
		{
			get { return _load; }
			set { _load = value; }
		}

		/// <summary>
		/// A public parameterless constructor lets the binding list create new grid rows, which
		/// start at radius 0 and load 0.
		/// </summary>
		public CraneProperty() 
		{ 
			_radius = 0;
			_load = 0;
		}

		public CraneProperty(double radius, double load) 
		{
			_radius = radius;
			_load = load;
		}

		/// <summary>
		/// Pairs radii[i] with loads[i], with the row count taken from radii.
		/// </summary>
		public static SortableBindingList<CraneProperty> LoadBindingList(string craneName)
		{
			SortableBindingList<CraneProperty> newBindingList = new SortableBindingList<CraneProperty>();
			double[] radii, loads;
			Exports.ReadCraneProperties(craneName, out radii, out loads);
			for (int i=0; i<radii.Length; i++)
				newBindingList.Add(new CraneProperty(radii[i], loads[i]));
			return newBindingList;
		}
	}
}
