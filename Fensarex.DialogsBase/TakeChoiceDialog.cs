/*
 * Lets the user pick and order a subset of a list of strings using two list views: the available
 * choices on the left and the chosen ones on the right, each item tagged with its index into the
 * choices. Arrow buttons and double-clicks move items between the lists, the up and down buttons
 * shift the selected block within the right list, and UpdateDialog resets the buttons' enabled
 * state after every change. The static ShowDialog overloads build the dialog and, only on OK, hand
 * back the chosen indices in their displayed order; always-selected indices can't be moved back
 * out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Fensarex.Imagery;
using Fensarex.Util;
using Fensarex.DialogsBase.Controls;

namespace Fensarex.DialogsBase
{
    public class TakeChoiceDialog : Dialog
    {
        /// <summary>
        /// The choices shown; each list item's Tag holds its index into this list, and that index
        /// is what ShowDialog returns.
        /// </summary>
        List<string> _list;
        /// <summary>
        /// Indices that MoveSelectedItemsToLeft keeps in the selected list and that are drawn in
        /// AlwaysSelectedForeColor.
        /// </summary>
        List<int> _alwaysSelected;
        #region private IContainer components;
        private IContainer components;

        private TableLayoutPanel _mainPanel;
        private System.Windows.Forms.Panel panel1;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _leftButton;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _rightButton;
        private Fensarex.DialogsBase.Controls.Label label1;
        private Fensarex.DialogsBase.Controls.Label label2;
        private System.Windows.Forms.Panel panel2;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _upButton;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _downButton;
        private TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ListView _selectedListView;
        private TableLayoutPanel tableLayoutPanel2;
        private Fensarex.DialogsBase.Controls.ListView _availableListView;
        #endregion
        /// <summary>
        /// Read only while items are added to the selected list, so changing it after construction
        /// doesn't recolour items already shown.
        /// </summary>
        public Color AlwaysSelectedForeColor { get; set; }
        /// <summary>
        /// Creates a new instance of the TakeChoiceDialog class with the specified titles.
        /// </summary>
        /// <param name="title">The dialog title and the titles of both lists.</param>
        public TakeChoiceDialog(string[] title, List<string> choices, List<int> selectedChoices, List<int> alwaysSelectedChoices)
        {


            // title needs at least three entries: [0] is the window text, [1] heads the available
            // list and [2] heads the selected list; the controls must exist before the labels and
            // lists are filled.
            InitializeComponent();
            // Set before FillListViews, which copies this colour onto always-selected items as it
            // adds them.
            AlwaysSelectedForeColor = Color.DarkGray;
            this.Text = title[0];
            label1.Text = title[1];
            label2.Text = title[2];
            FillListViews(choices, selectedChoices, alwaysSelectedChoices);
            SetToolTip(_upButton, Strings.MoveSelectionUp);
            SetToolTip(_downButton, Strings.MoveSelectionDown);
            SetToolTip(_leftButton, Strings.MoveSelectionLeft);
            SetToolTip(_rightButton, Strings.MoveSelectionRight);
        }

        /// <summary>
        /// Recomputes which of the four buttons may act; called after every move and on each
        /// selection change in either list.
        /// </summary>
        private void UpdateDialog()
        {
            int firstSelectedIdx = GetFirstSelectedIndex(_selectedListView);
            int lastSelectedIdx = GetLastSelectedIndex(_selectedListView);
            bool hasItemsSelectedListView = _selectedListView.Items.Count > 0;
            bool hasItemsAvailableListView = _availableListView.Items.Count > 0;
            bool hasSelectedIndicesSelectedListView = HasSelectedIndices(_selectedListView);
            bool hasSelectedIndicesAvailableListView = HasSelectedIndices(_availableListView);

            _leftButton.Enabled = hasItemsSelectedListView && hasSelectedIndicesSelectedListView;
            _rightButton.Enabled = hasItemsAvailableListView && hasSelectedIndicesAvailableListView;
            // Up and down also require a selection, so the index values returned when nothing is
            // selected never enable them; up needs the first selected row below row 0, down needs
            // the last one above the final row.
            _upButton.Enabled = hasSelectedIndicesSelectedListView && firstSelectedIdx > 0;
            _downButton.Enabled = hasSelectedIndicesSelectedListView && lastSelectedIdx < _selectedListView.Items.Count - 1;
        }

        /// <summary>
        /// Selected items are added in the order given by selected, which sets their starting order
        /// on the right; the indices left after GetDifference removes those in selected go to the
        /// available list.
        /// </summary>
        private void FillListViews(List<string> list, List<int> selected, List<int> alwaysSelected)
        {
            this._list = list;
            this._alwaysSelected = alwaysSelected;
            foreach (int idx in selected)
            {
                AddToSelectedListView(idx);
            }

            List<int> allIndices = new List<int>();
            for (int i = 0; i < list.Count; i++)
            {
                allIndices.Add(i);
            }
            allIndices = EnumerableTool.GetDifference<int>(allIndices, selected);
            foreach (int idx in allIndices )
            {
                AddToAvailableListView(idx);
            }
        }

        private void AddToSelectedListView(int idx)
        {
            // Each index passed in must be valid for _list, otherwise the indexer throws.
            ListViewItem item = _selectedListView.Items.Add(_list[idx]);
            item.Tag = idx;
            if (_alwaysSelected.Contains(idx))
            {
                item.ForeColor = AlwaysSelectedForeColor;
            }
        }

        private void AddToAvailableListView(int idx)
        {
            ListViewItem item = _availableListView.Items.Add(_list[idx]);
            item.Tag = idx;
        }

        /// <summary>
        /// Moved items go directly after the last selected row of the right list, or to its end if
        /// nothing there is selected; the running index keeps them in order. Example: A,B,C,D with
        /// B selected, moving X,Y gives A,B,X,Y,C,D.
        /// </summary>
        private void MoveSelectedItemsToRight()
        {
            // Both this flag and the insert position are read before the selection is cleared
            // below, since clearing loses them.
            bool hasSelectedItems = _selectedListView.SelectedItems.Count != 0;
            int firstSelectedIdx = GetLastSelectedIndex(_selectedListView) + 1;
            _selectedListView.SelectedItems.Clear();
            foreach (ListViewItem item in _availableListView.SelectedItems)
            {
                _availableListView.Items.Remove(item);
                if (hasSelectedItems)
                {
                    _selectedListView.Items.Insert(firstSelectedIdx, item);
                }
                else
                {
                    _selectedListView.Items.Add(item);
                }
                firstSelectedIdx++;
            }
        }

        /// <summary>
        /// Rebuilds the available list from scratch instead of moving items across, so it stays in
        /// the order of the choices rather than the order of removal; selected items whose index is
        /// in _alwaysSelected stay on the right.
        /// </summary>
        private void MoveSelectedItemsToLeft()
        {
            _availableListView.Clear();
            foreach (ListViewItem item in _selectedListView.SelectedItems)
            {
                if (!_alwaysSelected.Contains((int)item.Tag))
                {
                    _selectedListView.Items.Remove(item);
                }
            }

            for (int i = 0; i < _list.Count; i++)
            {
                if (! IsItemInSelectedChoices(i))
                {
                    AddToAvailableListView(i);
                }
            }
        }

        /// <summary>
        /// Linear search over the Tags of the selected list; the rebuild calls it once per choice,
        /// so it costs choices times selected items.
        /// </summary>
        private bool IsItemInSelectedChoices(int idx)
        {
            if (_selectedListView.Items.Count == 0)
            {
                return false;
            }
            foreach (ListViewItem item in _selectedListView.Items)
            {
                if (idx == (int) item.Tag)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Exposes SelectedIndices as IEnumerable&lt;int&gt; so the EnumerableTool helpers can
        /// count it and take its first and last entries.
        /// </summary>
        private IEnumerable<int> GetSelectedIndices(System.Windows.Forms.ListView listView)
        {
            foreach (int idx in listView.SelectedIndices)
            {
                yield return idx;
            }
        }

        /// <summary>
        /// Removes each selected item and reinserts it into _selectedListView at index. Moving up,
        /// index starts one above the block and advances per item; moving down it stays one past
        /// the last selected row, because each removal shifts later rows up by one.
        /// </summary>
        private void MoveSelectedItems(System.Windows.Forms.ListView listView, bool upDownSelect, int index)
        {
            foreach (ListViewItem item in listView.SelectedItems)
            {
                listView.Items.Remove(item);
                _selectedListView.Items.Insert(index, item);
                if (upDownSelect)
                {
                    index += 1;
                }
            }
        }
        /// <summary>
        /// Handles clicks to the OK button.
        /// </summary>
        /// <param name="sender">The object sending the event.</param>
        /// <param name="e">An <see cref="EventArgs" /> that contains the event data.</param>
        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            // ShowDialog reads the selected list only when this result is OK.
            this.DialogResult = DialogResult.OK;

        }

        private bool HasSelectedIndices(System.Windows.Forms.ListView listView)
        {
            return EnumerableTool.Count<int>(GetSelectedIndices(listView)) > 0;
        }

        private int GetFirstSelectedIndex(System.Windows.Forms.ListView listView)
        {
            return EnumerableTool.GetFirst<int>(GetSelectedIndices(listView), 0);
        }

        private int GetLastSelectedIndex(System.Windows.Forms.ListView listView)
        {
            return EnumerableTool.GetLast<int>(GetSelectedIndices(listView), listView.Items.Count - 1);
        }

        private void _SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDialog();
        }

        /// <summary>
        /// Buttons, layout and the OK handler are set up on Load; UpdateDialog then sets the
        /// initial button states.
        /// </summary>
        private void TakeChoiceDialog_Load(object sender, EventArgs e)
        {
            this.ButtonSet = StandardButtonSets.OkCancel;
            LayoutMainControl(_mainPanel);
            _okButton.Click += new EventHandler(HandleOkButtonClick);
            UpdateDialog();
        }

        /// <summary>
        /// Also handles double-clicks on the available list.
        /// </summary>
        private void _rightButton_Click(object sender, EventArgs e)
        {
            MoveSelectedItemsToRight();
            UpdateDialog();
        }

        /// <summary>
        /// Also handles double-clicks on the selected list.
        /// </summary>
        private void _leftButton_Click(object sender, EventArgs e)
        {
            MoveSelectedItemsToLeft();
            UpdateDialog();
        }

        private void _upButton_Click(object sender, EventArgs e)
        {
            // Example: A,B,C,D with C and D selected gives index 1; C goes to 1 (A,C,B,D), then D
            // to 2, giving A,C,D,B.
            int index = GetFirstSelectedIndex(_selectedListView) - 1;
            MoveSelectedItems(_selectedListView, true, index);
            UpdateDialog();
        }

        private void _downButton_Click(object sender, EventArgs e)
        {
            // Example: A,B,C,D with A and B selected gives index 2; removing A and inserting at 2
            // gives B,C,A,D, then B gives C,A,B,D.
            int index = GetLastSelectedIndex(_selectedListView) + 1;
            MoveSelectedItems(_selectedListView, false, index);
            UpdateDialog();
        }

        #region Static Methods
        /// <summary>
        /// Array form of the list overload: copies the inputs into lists and, only on OK, replaces
        /// selectedChoices with a new array in the displayed order; on cancel the caller's array is
        /// kept.
        /// </summary>
        public static bool ShowDialog(string[] title, string[] choicesList, ref int[] selectedChoices, int[] alwaysSelectedChoices)
        {
            List<string> choices = new List<string>();
            foreach (string item in choicesList)
            {
                choices.Add(item);
            }
            List<int> selected = new List<int>();
            foreach (int item in selectedChoices)
            {
                selected.Add(item);
            }
            List<int> alwaysSelected = new List<int>(alwaysSelectedChoices);
            bool success = TakeChoiceDialog.ShowDialog(title, choices, selected, alwaysSelected);
            if (success)
            {
                selectedChoices = selected.ToArray();
            }
            return success;
        }
        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <param name="title">The dialog title and the titles of both lists.</param>
        /// <returns>True if the OK button was clicked; the selected items are then written to selectedChoices.</returns>
        public static bool ShowDialog(string[] title, List<string> choices, List<int> selectedChoices, List<int> alwaysSelectedChoices)
        {
            TakeChoiceDialog dialog = new TakeChoiceDialog(title, choices, selectedChoices, alwaysSelectedChoices);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The caller's list is cleared and refilled from the Tags of the selected list, so
                // its order is the one the user arranged; on cancel it is left untouched.
                selectedChoices.Clear();
                foreach (ListViewItem item in dialog._selectedListView.Items)
                {
                    int idx = (int) item.Tag;
                    selectedChoices.Add(idx);
                }
                return true;
            }
            return false;
        }
        #endregion

        #region DISPOSE
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true; base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TakeChoiceDialog));
            this._mainPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this._leftButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._rightButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this.label1 = new Fensarex.DialogsBase.Controls.Label();
            this.label2 = new Fensarex.DialogsBase.Controls.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._selectedListView = new System.Windows.Forms.ListView();
            this.panel2 = new System.Windows.Forms.Panel();
            this._upButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._downButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this._availableListView = new Fensarex.DialogsBase.Controls.ListView();
            this._mainPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Controls.Add(this.panel1, 1, 1);
            this._mainPanel.Controls.Add(this.label1, 0, 0);
            this._mainPanel.Controls.Add(this.label2, 2, 0);
            this._mainPanel.Controls.Add(this.tableLayoutPanel1, 2, 1);
            this._mainPanel.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this._mainPanel.MinimumSize = new System.Drawing.Size(250, 150);
            this._mainPanel.Name = "_mainPanel";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this._leftButton);
            this.panel1.Controls.Add(this._rightButton);
            this.panel1.Name = "panel1";
            // 
            // _leftButton
            // 
            this._leftButton.Icon = Fensarex.Imagery.IconId20X20.IC_ARROW_180;
            resources.ApplyResources(this._leftButton, "_leftButton");
            this._leftButton.Marked = false;
            this._leftButton.MaximumSize = new System.Drawing.Size(30, 30);
            this._leftButton.MinimumSize = new System.Drawing.Size(30, 30);
            this._leftButton.Name = "_leftButton";
            this._leftButton.UseVisualStyleBackColor = true;
            this._leftButton.Click += new System.EventHandler(this._leftButton_Click);
            // 
            // _rightButton
            // 
            this._rightButton.Icon = Fensarex.Imagery.IconId20X20.IC_ARROW_000;
            resources.ApplyResources(this._rightButton, "_rightButton");
            this._rightButton.Marked = false;
            this._rightButton.MaximumSize = new System.Drawing.Size(30, 30);
            this._rightButton.MinimumSize = new System.Drawing.Size(30, 30);
            this._rightButton.Name = "_rightButton";
            this._rightButton.UseVisualStyleBackColor = true;
            this._rightButton.Click += new System.EventHandler(this._rightButton_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.FixedSize = false;
            this.label1.MinimumSize = new System.Drawing.Size(124, 14);
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.FixedSize = false;
            this.label2.MinimumSize = new System.Drawing.Size(158, 14);
            this.label2.Name = "label2";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this._selectedListView, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // _selectedListView
            // 
            resources.ApplyResources(this._selectedListView, "_selectedListView");
            this._selectedListView.HideSelection = false;
            this._selectedListView.Name = "_selectedListView";
            this._selectedListView.UseCompatibleStateImageBehavior = false;
            this._selectedListView.View = System.Windows.Forms.View.List;
            this._selectedListView.SelectedIndexChanged += new System.EventHandler(this._SelectedIndexChanged);
            this._selectedListView.DoubleClick += new System.EventHandler(this._leftButton_Click);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this._upButton);
            this.panel2.Controls.Add(this._downButton);
            this.panel2.Name = "panel2";
            // 
            // _upButton
            // 
            resources.ApplyResources(this._upButton, "_upButton");
            this._upButton.Icon = Fensarex.Imagery.IconId20X20.IC_NAV_UP;
            this._upButton.Marked = false;
            this._upButton.MaximumSize = new System.Drawing.Size(30, 30);
            this._upButton.MinimumSize = new System.Drawing.Size(30, 30);
            this._upButton.Name = "_upButton";
            this._upButton.UseVisualStyleBackColor = true;
            this._upButton.Click += new System.EventHandler(this._upButton_Click);
            // 
            // _downButton
            // 
            resources.ApplyResources(this._downButton, "_downButton");
            this._downButton.Icon = Fensarex.Imagery.IconId20X20.IC_NAV_DOWN;
            this._downButton.Marked = false;
            this._downButton.MaximumSize = new System.Drawing.Size(30, 30);
            this._downButton.MinimumSize = new System.Drawing.Size(30, 30);
            this._downButton.Name = "_downButton";
            this._downButton.UseVisualStyleBackColor = true;
            this._downButton.Click += new System.EventHandler(this._downButton_Click);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this._availableListView, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // _availableListView
            // 
            resources.ApplyResources(this._availableListView, "_availableListView");
            this._availableListView.HideSelection = false;
            this._availableListView.Name = "_availableListView";
            this._availableListView.UseCompatibleStateImageBehavior = false;
            this._availableListView.View = System.Windows.Forms.View.List;
            this._availableListView.SelectedIndexChanged += new System.EventHandler(this._SelectedIndexChanged);
            this._availableListView.DoubleClick += new System.EventHandler(this._rightButton_Click);
            // 
            // TakeChoiceDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(255, 215, 255);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "TakeChoiceDialog";
            this.Load += new System.EventHandler(this.TakeChoiceDialog_Load);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            this._mainPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
