/*
 * Shows the drawing's layers in a grid with number, input-layer radio, visibility, active and name
 * columns, and puts a combo box of layer groups on the tool bar. Initialize must run once after
 * construction: it creates the combo, binds the grid columns to LayerView properties and fills the
 * bound list from the layer list fetched through Strakon. Cell clicks edit the views, copy them
 * back to their Layer objects and push the whole list with UpdateLayerList, while picking a group
 * applies it to a clone and pushes that. The _layerState field is shared by these paths and by
 * UpdateLayerBoxControl, so refreshes and combo events raised during an update don't rebuild or
 * re-apply anything.
 */
using System.Runtime.CompilerServices;
using System;
using System.ComponentModel;
using System.Drawing;
using Skybound;
using System.Windows.Forms;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;

using Fensarex.StrakonDialogs.Admin;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using UserControl = Fensarex.DialogsBase.Controls.UserControl;
namespace Fensarex.StrakonDialogs.Controls
{
	public class LayerBoxControl : UserControl
	{
		/// <summary>
		/// Created in InitializeComboBox, not by the designer, and hosted on _toolBar; it stays
		/// null until Initialize runs.
		/// </summary>
		private Fensarex.DialogsBase.Controls.ComboBox _layerGroupsComboBox = null;

		/// <summary>
		/// The column indexes below follow the order in which InitializeComponent adds the columns;
		/// InitDataGridView and the click handler depend on that order.
		/// </summary>
		private const int numberColumn = 0;

		private const int inputLayerColumn = 1;

		private const int visibilityColumn = 2;

		private const int activeColumn = 3;

		private const int layerNameColumn = 4;

		/// <summary>
		/// Layer list last fetched from Strakon. Each RebuildDataGridView replaces it, and the
		/// click and input-layer paths change it in place before pushing it back.
		/// </summary>
		private LayerList _layerList = null;

		/// <summary>
		/// The combo handler indexes these names by group number; names equal to UndefinedLayerSet
		/// are not added to the combo.
		/// </summary>
		private string[] _layerGroupsNames = null;

		/// <summary>
		/// 1-based number of the active group as reported by GetLayerGroups; the -1 branch of the
		/// combo handler sets it to 0.
		/// </summary>
		private int _actualLayerGroupNum = 0;

		/// <summary>
		/// A layer number, not a position in Items; IsInputLayer compares against it, and
		/// FillViewList and SetInputLayerNumber set it.
		/// </summary>
		private int _inputLayerNumber = 0;

		/// <summary>
		/// One view for each layer, in Items order; the click handler uses grid row indexes
		/// directly as indexes into this list.
		/// </summary>
		private SortableBindingList<LayerView> _layerViewList = null;

		private readonly Image nullImage = new System.Drawing.Bitmap(1, 1);

		/// <summary>
		/// Starts as User, so refreshes and combo picks take effect until a change is in progress.
		/// </summary>
		private LayerGroupChangedBy _layerState = LayerGroupChangedBy.User;

		private System.ComponentModel.IContainer components;

		
		
		private DataGridViewImageColumn dataGridViewImageColumn1;

		private DataGridViewImageColumn dataGridViewImageColumn2;

		private Fensarex.DialogsBase.Controls.ToolBar miniToolStrip;

		private Fensarex.DialogsBase.Controls.ToolBar _toolBar;

		private ToolStripButton _layerAdminButton;

		private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;

		private Panel panel1;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

		
		private DataGridViewTextBoxColumn _numberColumn;


		private RadioButtonColumn _inputLayerColumn;

		private ImageBooleanColumn _visibilityColumn;

		private ImageBooleanColumn _activeColumn;

		private DataGridViewTextBoxColumn _layerNameColumn;

		public LayerBoxControl()
		{
			this.InitializeComponent();
			// Only the designer columns are used, bound through the DataPropertyName values set in
			// InitDataGridView.
			this._dataGridView.AutoGenerateColumns = false;
		}

		/// <summary>
		/// Must be called once before the control is used: RebuildComboBox needs the combo that
		/// InitializeComboBox creates, and the columns get their property names before the list is
		/// bound and filled.
		/// </summary>
		public void Initialize()
		{
			InitializeComboBox();
			RebuildComboBox();
			InitDataGridView();
			SetColumnNamesAndTooltips();
			_layerAdminButton.ToolTipText = LayerBoxControlStrings.LayerAdmin;
			_layerViewList = new Fensarex.DialogsBase.SortableBindingList<LayerView>();
			// The data source must be set before RebuildDataGridView fills the list, so rows
			// appear through binding.
			_dataGridView.DataSource = _layerViewList;
			RebuildDataGridView();

			
			_layerAdminButton.Image = Fensarex.Imagery.Images.GetIcon(Fensarex.Imagery.IconId20X20.MenuAdministrate_Ids090_Vs610);
		}

		/// <summary>
		/// Replaces _layerList, so FillViewList has to run afterwards to point the views at the new
		/// Layer objects.
		/// </summary>
		private void InitLayerList()
		{
			_layerList = Strakon.GetLayerList();
		}

		/// <summary>
		/// Rebuilds the views from Items in order. For example, with IndexInputLayer 2 and Items
		/// numbered 5, 7 and 9, _inputLayerNumber becomes 9; if the index matches no position, the
		/// previous number is kept.
		/// </summary>
		private void FillViewList()
		{
			this._layerViewList.Clear();

			int i = 0;

			foreach (Fensarex.StrakonInterfaces.DrawingData.Layer layer in this._layerList.Items)
			{
				LayerView layerView = new LayerView()
				{
					DataSource = layer
				};
				// Each view asks the control about the input layer by layer number, so the answer
				// stays right when the grid is sorted.
				layerView.IsInputLayer = new Func<int, bool>(this.IsInputLayer);
				layerView.SetInputLayerNumber = new Action<int>(this.SetInputLayerNumber);
				layerView.FromModelToView();
				// IndexInputLayer is a position in Items; it is stored here as a layer number.
				if (i == this._layerList.IndexInputLayer)
				{
					this._inputLayerNumber = layer.Number;
				}
				this._layerViewList.Add(layerView);
				i++;
			}
		}

		/// <summary>
		/// Binds each column by its index to a LayerView property name, and replaces the checked
		/// images of the visibility and active columns with library icons, overriding the resource
		/// images set in InitializeComponent.
		/// </summary>
		private void InitDataGridView()
		{
			this._dataGridView.Columns[numberColumn].DataPropertyName = "Number";
			this._dataGridView.Columns[inputLayerColumn].DataPropertyName = "InputLayer";
			this._dataGridView.Columns[visibilityColumn].DataPropertyName = "Visible";
			(this._dataGridView.Columns[visibilityColumn] as ImageBooleanColumn).ImageCheckOn = Fensarex.Imagery.Images.GetIcon(Fensarex.Imagery.IconId12X12.checkLayerVisibilityColumn_Ids111_Vs610);
			this._dataGridView.Columns[activeColumn].DataPropertyName = "Active";
			(this._dataGridView.Columns[activeColumn] as ImageBooleanColumn).ImageCheckOn = Fensarex.Imagery.Images.GetIcon(Fensarex.Imagery.IconId12X12.checkLayerActiveColumn_Ids112_Vs610);
			this._dataGridView.Columns[layerNameColumn].DataPropertyName = "Text";
		}

		/// <summary>
		/// Hosts the combo at the right end of the tool bar at a fixed 180 by 21 size; with
		/// AutoSize off, the host does not resize it.
		/// </summary>
		private void InitializeComboBox()
		{
			this._layerGroupsComboBox = new Fensarex.DialogsBase.Controls.ComboBox();
			this._layerGroupsComboBox.Height = 21;
			this._layerGroupsComboBox.Width = 180;
			this._layerGroupsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this._layerGroupsComboBox.Name = "_layerGroupsComboBox";
			this._layerGroupsComboBox.SelectedIndexChanged += new EventHandler(this._layerSetsComboBox_SelectedIndexChanged);
			
			ToolStripControlHost item = new ToolStripControlHost(this._layerGroupsComboBox)
			{
				AutoSize = false,
				Margin = new Padding(0, 0, 7, 0)
			};
			this._toolBar.Items.Add(item);
			item.Alignment = ToolStripItemAlignment.Right;

			ResumeLayout();
		}

		/// <summary>
		/// Refills the combo from GetLayerGroups for index 0 and selects the active group.
		/// </summary>
		private void RebuildComboBox()
		{
			_layerGroupsNames = Strakon.GetLayerGroups(0, out _actualLayerGroupNum);

			// Init makes _layerSetsComboBox_SelectedIndexChanged ignore the
			// Clear/Add/SelectedIndex calls below, so rebuilding never switches the layer group.
			this._layerState = LayerGroupChangedBy.Init;
			if (this._layerGroupsComboBox.Items.Count != 0)
			{
				this._layerGroupsComboBox.Items.Clear();
			}
			string[] strArray = this._layerGroupsNames;
			for (int i = 0; i < strArray.Length; i++)
			{
				string str = strArray[i];
				if (!str.Equals(LayerBoxControlStrings.UndefinedLayerSet))
				{
					this._layerGroupsComboBox.Items.Add(str);
				}
			}
			// Group numbers are 1-based; group 3 selects combo index 2.
			this._layerGroupsComboBox.SelectedIndex = this._actualLayerGroupNum - 1;
			this._layerState = LayerGroupChangedBy.User;
		}

		/// <summary>
		/// Refetches the list and refills the bound views. The sort mode of a currently sorted
		/// column is then switched off and back to Automatic, and the selection and current cell
		/// are cleared so that no row appears picked after a refresh.
		/// </summary>
		private void RebuildDataGridView()
		{
			this.InitLayerList();
			this.FillViewList();
			DataGridViewColumn sortedColumn = new DataGridViewColumn();
			if (this._dataGridView.SortedColumn != null)
			{
				sortedColumn = this._dataGridView.SortedColumn;
				sortedColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			if (sortedColumn != null)
			{
				sortedColumn.SortMode = DataGridViewColumnSortMode.Automatic;
			}
			this._dataGridView.ClearSelection();
			this._dataGridView.CurrentCell = null;
		}

		/// <summary>
		/// The three image columns show only the first character of their header strings; the full
		/// wording goes into their tooltips.
		/// </summary>
		private void SetColumnNamesAndTooltips()
		{
			this._numberColumn.HeaderText = Fensarex.StrakonDialogs.Strings.Number;
			this._numberColumn.ToolTipText = Fensarex.StrakonDialogs.Strings.Number;
			this._inputLayerColumn.HeaderText = LayerBoxControlStrings.InputLayerColumnHeaderName[0].ToString();
			this._inputLayerColumn.ToolTipText = LayerBoxControlStrings.InputLayerColumnHeaderToolTipText;
			this._visibilityColumn.HeaderText = LayerBoxControlStrings.VisibilityColumnHeaderName[0].ToString();
			this._visibilityColumn.ToolTipText = LayerBoxControlStrings.VisibilityColumnHeaderToolTipText;
			this._activeColumn.HeaderText = LayerBoxControlStrings.ActiveColumnHeaderName[0].ToString();
			this._activeColumn.ToolTipText = LayerBoxControlStrings.ActiveColumnHeaderToolTipText;
			this._layerNameColumn.HeaderText = LayerBoxControlStrings.LayerNameColumnHeaderName;
			new System.Windows.Forms.ToolTip().SetToolTip(this._layerGroupsComboBox, LayerBoxControlStrings.LayerGroupsComboBoxToolTip);
		}

		/// <summary>
		/// Handles clicks on the input, visibility and active columns; clicks on headers or row
		/// headers have a negative index and are ignored. Visibility and active clicks apply to
		/// every selected row, judged by the clicked row's current value: if that value is off, all
		/// selected rows are switched on; otherwise all selected rows except the input layer are
		/// switched off.
		/// </summary>
		private void _dataGridView_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex < 0 || e.RowIndex < 0)
			{
				return;
			}
			bool changed = false;
			if (e.ColumnIndex == inputLayerColumn && e.RowIndex != this._layerList.IndexInputLayer && this._layerViewList != null)
			{
				bool hiddenOrInactive = false;
				// Only a row that is both visible and active pushes the new input layer to the
				// drawing; for other rows the radio column handles the click and nothing is sent.
				if (!this._layerViewList[e.RowIndex].Visible || !this._layerViewList[e.RowIndex].Active)
				{
					hiddenOrInactive = true;
				}
				(this._dataGridView.Columns[inputLayerColumn] as RadioButtonColumn).OnCellClick(sender, e);
				if (hiddenOrInactive)
				{
					return;
				}
				// UpdateLayerBoxControl rebuilds only while the state is User, so any refresh that
				// arrives during this update leaves the grid and the combo untouched.
				this._layerState = LayerGroupChangedBy.LayerListChanged;
				LayerList layerList = this._layerList;
				Strakon.UpdateLayerList(ref layerList, true);
				this._layerState = LayerGroupChangedBy.User;
			}
			else if (e.ColumnIndex != visibilityColumn || this._layerViewList == null)
			{
				if (e.ColumnIndex == activeColumn && this._layerViewList != null)
				{
					// If MultiselectPrep returns false, the click is dropped without any change.
					if (!this._dataGridView.MultiselectPrep(e.RowIndex))
					{
						return;
					}
					// Making a layer active also makes it visible, so an active layer is never
					// hidden.
					if (!this._layerViewList[e.RowIndex].Active)
					{
						foreach (DataGridViewRow selectedRow in this._dataGridView.SelectedRows)
						{
							this._layerViewList[selectedRow.Index].Active = true;
							if (!this._layerViewList[selectedRow.Index].Visible)
							{
								this._layerViewList[selectedRow.Index].Visible = true;
							}
							// Set per row, so an empty selection pushes nothing.
							changed = true;
						}
					}
					else
					{
						foreach (DataGridViewRow dataGridViewRow in this._dataGridView.SelectedRows)
						{
							// The input layer can't be deactivated; one hint appears for each
							// selected row that is the input layer.
							if (!this._layerViewList[dataGridViewRow.Index].InputLayer)
							{
								this._layerViewList[dataGridViewRow.Index].Active = false;
								changed = true;
							}
							else
							{
								Fensarex.DialogsBase.NotifyDialog.ShowMessage(Fensarex.StrakonDialogs.Strings.MessageBox_Hint, LayerBoxControlStrings.NotifyTextForInputLayer, NotifyButtonSet.Ok);
							}
						}
					}
				}
			}
			else
			{
				if (!this._dataGridView.MultiselectPrep(e.RowIndex))
				{
					return;
				}
				if (!this._layerViewList[e.RowIndex].Visible)
				{
					foreach (DataGridViewRow selectedRow in this._dataGridView.SelectedRows)
					{
						this._layerViewList[selectedRow.Index].Visible = true;
					}
					// Set once outside the loop, unlike the active branch, so it is true even when
					// no row is selected.
					changed = true;
				}
				else
				{
					foreach (DataGridViewRow dataGridViewRow1 in this._dataGridView.SelectedRows)
					{
						if (!this._layerViewList[dataGridViewRow1.Index].InputLayer)
						{
							this._layerViewList[dataGridViewRow1.Index].Visible = false;
							// Hiding a layer also deactivates it, keeping the rule that active
							// implies visible.
							if (this._layerViewList[dataGridViewRow1.Index].Active)
							{
								LayerView item = this._layerViewList[dataGridViewRow1.Index];
								item.Active = false;
							}
							changed = true;
						}
						else
						{
							Fensarex.DialogsBase.NotifyDialog.ShowMessage(Fensarex.StrakonDialogs.Strings.MessageBox_Hint, LayerBoxControlStrings.NotifyTextForInputLayer, NotifyButtonSet.Ok);
						}
					}
				}
			}
			if (changed)
			{
				this._layerState = LayerGroupChangedBy.LayerListChanged;
				// Any manual change means no saved group applies any more; the handler's -1 branch
				// resets the group number.
				this._layerGroupsComboBox.SelectedIndex = -1;
				// Every view is copied back to its Layer before the list is pushed, not only the
				// selected rows.
				foreach (LayerView _layerViewList in this._layerViewList)
				{
					_layerViewList.FromViewToModel();
				}
				// The whole list is sent, unchanged rows included. The state then returns to User
				// so that later refreshes rebuild again.
				LayerList layerList1 = this._layerList;
				Strakon.UpdateLayerList(ref layerList1, true);
				this._layerState = LayerGroupChangedBy.User;
			}
		}

		private void _layerAdminButton_Click(object sender, EventArgs e)
		{
			// The control does not rebuild itself after the dialog closes.
			Strakon.ShowLayerAdminDialog();
		}

		/// <summary>
		/// Combo index i stands for group number i + 1 and for _layerGroupsNames[i + 1]; for
		/// example, picking the second entry (index 1) selects group 2. Nothing is done while the
		/// state is Init, or when the already active group is picked again.
		/// </summary>
		private void _layerSetsComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this._layerState != LayerGroupChangedBy.Init && this._layerGroupsComboBox.SelectedIndex != this._actualLayerGroupNum - 1 && this._layerGroupsComboBox.SelectedIndex != -1)
			{
				this._actualLayerGroupNum = this._layerGroupsComboBox.SelectedIndex + 1;
				// The caller's state is saved and restored after the push; LayerGroupChanged
				// blocks UpdateLayerBoxControl in the meantime.
				LayerGroupChangedBy layerState = this._layerState;
				this._layerState = LayerGroupChangedBy.LayerGroupChanged;
				// The group is applied to a clone, which is then pushed with UpdateLayerList. The
				// grid is rebuilt afterwards from a freshly fetched list rather than from
				// _layerList.
				LayerList layerList = this._layerList.MakeClone();
				Strakon.ChangeLayerGroup(0, this._layerGroupsNames[this._actualLayerGroupNum], ref layerList);
				Strakon.UpdateLayerList(ref layerList, true);
				this._layerState = layerState;
				// The previous state is restored first. When the change came from the cell-click
				// path (LayerListChanged), the grid is left alone because that path has already
				// written the list back.
				if (this._layerState != LayerGroupChangedBy.LayerListChanged)
				{
					RebuildDataGridView();
					return;
				}
			}
			else if (this._layerState != LayerGroupChangedBy.Init && this._layerGroupsComboBox.SelectedIndex == -1)
			{
				// With no selection the group number drops to 0 and the empty name is applied to a
				// clone; this branch does not pass the clone to UpdateLayerList.
				LayerList layerList1 = this._layerList.MakeClone();
				this._actualLayerGroupNum = 0;
				Strakon.ChangeLayerGroup(0, "", ref layerList1);
				this._actualLayerGroupNum = 0;
			}
		}

		public void Execute()
		{
			NotifyDialog.ShowMessage("Hinweis", "ich bin bei Execute, Yuhu!", NotifyButtonSet.Ok);
		}

		/// <summary>
		/// Public refresh entry point. It runs the full rebuild only in the User state, so calls
		/// made while this control is pushing its own changes are ignored. The combo is rebuilt
		/// before the grid, and RebuildComboBox leaves the state at User when it finishes.
		/// </summary>
		public void UpdateLayerBoxControl()
		{
			if (this._layerState == LayerGroupChangedBy.User)
			{
				RebuildComboBox();
				RebuildDataGridView();
			}
		}

		/// <summary>
		/// Takes a position in Items, not a layer number, and returns at once if that position is
		/// already the input layer. It then looks for the row whose view carries that layer's
		/// number and turns its radio on; for example, index 1 with Items numbered 5, 7 and 9 looks
		/// for the row showing 7. If no row matches, no radio changes, but the grid is still
		/// repainted.
		/// </summary>
		public void SetNewInputLayer(int indexNewInputLayer)
		{
			if (indexNewInputLayer == this._layerList.IndexInputLayer)
			{
				return;
			}
			this._layerList.IndexInputLayer = indexNewInputLayer;
			int rowIndex = 0;
			foreach (LayerView layerView in this._layerViewList)
			{
				if (layerView.Number != this._layerList.Items[this._layerList.IndexInputLayer].Number)
				{
					rowIndex++;
				}
				else
				{
					RadioButtonColumn radioButtonColumn = this._dataGridView.Columns[inputLayerColumn] as RadioButtonColumn;
					if (radioButtonColumn == null)
					{
						break;
					}
					radioButtonColumn.InitRadioButtonOn(this._dataGridView.Rows[rowIndex]);
					break;
				}
			}
			// A repaint is needed so the radio images show the new input layer.
			this._dataGridView.Refresh();
		}

		/// <summary>
		/// Each LayerView calls this through the delegate set in FillViewList.
		/// </summary>
		private bool IsInputLayer(int number)
		{
			return number == this._inputLayerNumber;
		}

		/// <summary>
		/// Maps a layer number to its position in Items. If the number is not present, nothing
		/// changes; if it occurs twice, the last match wins.
		/// </summary>
		private void SetInputLayerNumber(int number)
		{
			int index = 0;
			foreach (Layer item in this._layerList.Items)
			{
				if (number == item.Number)
				{
					this._layerList.IndexInputLayer = index;
					this._inputLayerNumber = number;
				}
				index++;
			}
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			// The grid's enabled state is set explicitly to follow the control's.
			this._dataGridView.Enabled = this.Enabled;
			base.OnEnabledChanged(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-built layout: the grid and the tool bar sit in panel1, the grid's five columns
		/// are added in the order the column constants assume, and resource images are applied to
		/// the image columns. The number column's header text set here is replaced later in
		/// SetColumnNamesAndTooltips.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fensarex.StrakonDialogs.Controls.LayerBoxControl));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.miniToolStrip = new Fensarex.DialogsBase.Controls.ToolBar();
			this._toolBar = new Fensarex.DialogsBase.Controls.ToolBar();
			this._layerAdminButton = new System.Windows.Forms.ToolStripButton();
			this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
			this.panel1 = new System.Windows.Forms.Panel();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._numberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._inputLayerColumn = new Fensarex.DialogsBase.RadioButtonColumn();
			this._visibilityColumn = new Fensarex.DialogsBase.ImageBooleanColumn();
			this._activeColumn = new Fensarex.DialogsBase.ImageBooleanColumn();
			this._layerNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
			this._toolBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			resources.ApplyResources(this.miniToolStrip, "miniToolStrip");
			this.miniToolStrip.BackColor = System.Drawing.Color.Transparent;
			this.miniToolStrip.CanOverflow = false;
			this.miniToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.miniToolStrip.Name = "miniToolStrip";
			resources.ApplyResources(this._toolBar, "_toolBar");
			this._toolBar.BackColor = System.Drawing.Color.Transparent;
			this._toolBar.GripMargin = new System.Windows.Forms.Padding(0);
			this._toolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this._toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._layerAdminButton});
			this._toolBar.Name = "_toolBar";
			this._layerAdminButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this._layerAdminButton, "_layerAdminButton");
			this._layerAdminButton.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this._layerAdminButton.Name = "_layerAdminButton";
			this._layerAdminButton.Click += new System.EventHandler(this._layerAdminButton_Click);
			this._dataGridView.AllowAddRow = false;
			this._dataGridView.AllowPaste = true;
			this._dataGridView.AllowPrint = true;
			this._dataGridView.AllowUserToAddRows = false;
			this._dataGridView.AllowUserToDeleteRows = false;
			this._dataGridView.AllowUserToResizeRows = false;
			resources.ApplyResources(this._dataGridView, "_dataGridView");
			this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Control;
			this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this._dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._numberColumn,
            this._inputLayerColumn,
            this._visibilityColumn,
            this._activeColumn,
            this._layerNameColumn});
			this._dataGridView.Name = "_dataGridView";
			this._dataGridView.QuestionOnDeleteRows = false;
			this._dataGridView.RowHeadersVisible = false;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this._dataGridView.RowsDefaultCellStyle = dataGridViewCellStyle2;
			this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this._dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellClick);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this._dataGridView);
			this.panel1.Controls.Add(this._toolBar);
			this.panel1.Name = "panel1";
			this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this._numberColumn.HeaderText = Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.mqvr;
			this._numberColumn.Name = "_numberColumn";
			this._numberColumn.ReadOnly = true;
			resources.ApplyResources(this._numberColumn, "_numberColumn");
			this._inputLayerColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			resources.ApplyResources(this._inputLayerColumn, "_inputLayerColumn");
			this._inputLayerColumn.ImageEmpty = ((System.Drawing.Image)(resources.GetObject("_inputLayerColumn.ImageEmpty")));
			this._inputLayerColumn.ImageRadioOff = ((System.Drawing.Image)(resources.GetObject("_inputLayerColumn.ImageRadioOff")));
			this._inputLayerColumn.ImageRadioOn = ((System.Drawing.Image)(resources.GetObject("_inputLayerColumn.ImageRadioOn")));
			this._inputLayerColumn.Name = "_inputLayerColumn";
			this._inputLayerColumn.OnlyCheckedVisible = true;
			this._inputLayerColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this._inputLayerColumn.UserCheckedImage = Fensarex.DialogsBase.RadioButtonColumn.UserImage.On;
			this._visibilityColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			resources.ApplyResources(this._visibilityColumn, "_visibilityColumn");
			this._visibilityColumn.ImageCheckOff = ((System.Drawing.Image)(resources.GetObject("_visibilityColumn.ImageCheckOff")));
			this._visibilityColumn.ImageCheckOn = ((System.Drawing.Image)(resources.GetObject("_visibilityColumn.ImageCheckOn")));
			this._visibilityColumn.ImageEmpty = ((System.Drawing.Image)(resources.GetObject("_visibilityColumn.ImageEmpty")));
			this._visibilityColumn.ImageVisibility = Fensarex.DialogsBase.ImageBooleanColumn.ImageVisibilityOptions.ShowOnCurrentRow;
			this._visibilityColumn.Name = "_visibilityColumn";
			this._visibilityColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this._activeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			resources.ApplyResources(this._activeColumn, "_activeColumn");
			this._activeColumn.ImageCheckOff = ((System.Drawing.Image)(resources.GetObject("_activeColumn.ImageCheckOff")));
			this._activeColumn.ImageCheckOn = ((System.Drawing.Image)(resources.GetObject("_activeColumn.ImageCheckOn")));
			this._activeColumn.ImageEmpty = ((System.Drawing.Image)(resources.GetObject("_activeColumn.ImageEmpty")));
			this._activeColumn.ImageVisibility = Fensarex.DialogsBase.ImageBooleanColumn.ImageVisibilityOptions.ShowOnCurrentRow;
			this._activeColumn.Name = "_activeColumn";
			this._activeColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this._layerNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this._layerNameColumn, "_layerNameColumn");
			this._layerNameColumn.Name = "_layerNameColumn";
			this._layerNameColumn.ReadOnly = true;
			this.dataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
			this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
			this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewImageColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			resources.ApplyResources(this.dataGridViewImageColumn2, "dataGridViewImageColumn2");
			this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
			this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.panel1);
			this.Name = "LayerBoxControl";
			resources.ApplyResources(this, "$this");
			this._toolBar.ResumeLayout(false);
			this._toolBar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Records who started the current change, so that re-entrant events from the drawing or
		/// the combo are ignored.
		/// </summary>
		public enum LayerGroupChangedBy
		{
			/// <summary>
			/// No change is in progress, so refreshes and combo picks are handled.
			/// </summary>
			User,
			/// <summary>
			/// Set while RebuildComboBox refills the combo; combo events are ignored.
			/// </summary>
			Init,
			/// <summary>
			/// Set while the click handler pushes the list. It blocks refreshes, and after a group
			/// push started from the combo it skips the grid rebuild.
			/// </summary>
			LayerListChanged,
			/// <summary>
			/// Set while a picked group is pushed; it blocks refreshes.
			/// </summary>
			LayerGroupChanged
		}
	}
}
