/*
 * Lets the user pick which registry properties belong to one property set and in what order. Two
 * list views are rebuilt from a UserPropertyRegistry and a PropertySetDefinition. The left list
 * shows unused properties in sorted order, and the right list shows the set's properties in the
 * set's own order. Each button or double-click first changes the registry or the set and then
 * calls UpdateLists, so the views always mirror the model and are never edited directly. SetData
 * must run before the dialog is shown, because UpdateLists reads the registry and set fields it
 * assigns.
 */
using Fensarex.DialogsBase;
using Fensarex.Imagery;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using DkPropApi;

namespace Fensarex.StrakonDialogs
{
    public partial class PropertySetSpecificationDialog : Dialog
    {
        /// <summary>
        /// Treats two definitions as equal when their id strings match exactly; UpdateLists uses it
        /// to work out which registry properties are already in the set.
        /// </summary>
        private class UserPropertyDefinitionEqualityComparer : IEqualityComparer<UserPropertyDefinition>
        {
            public bool Equals(UserPropertyDefinition x, UserPropertyDefinition y)
            {
                return x.id().value() == y.id().value();
            }

            public int GetHashCode(UserPropertyDefinition obj)
            {
                return obj.GetHashCode();
            }
        }

        /// <summary>
        /// Orders definitions by their id strings using StringTool.StringCompareLogical;
        /// multiplying by -1 reverses that order for descending sorts.
        /// </summary>
        private class UserPropertyDefinitionComparer : IComparer<UserPropertyDefinition>
        {
            private const int ASCENDING = 1;
            private const int DESCENDING = -1;

            /// <summary>
            /// Holds 1 or -1 and scales every comparison result, so one compare routine serves both
            /// directions.
            /// </summary>
            private readonly int _sortDirectionKey = ASCENDING;

            public UserPropertyDefinitionComparer(
               ListSortDirection sortDirection = ListSortDirection.Ascending)
            {
                _sortDirectionKey = sortDirection == 
                                    ListSortDirection.Ascending ? ASCENDING : DESCENDING;
            }

            public int Compare(UserPropertyDefinition x, UserPropertyDefinition y)
            {
                return Fensarex.Util.StringTool.StringCompareLogical(x.id().value(), y.id().value()) * _sortDirectionKey;
            }
        }

        private UserPropertyRegistry _registry;
        private PropertySetDefinition _propertySet;

        public PropertySetSpecificationDialog()
        {
            InitializeComponent();

            // Hands the designer-built table panel to the base Dialog, which places it in the
            // dialog's content area.
            base.LayoutMainControl(_mainPanel);

            // The OK and Cancel buttons come from the base Dialog; giving them results makes a
            // click close the modal dialog with that value.
            _okButton.DialogResult = DialogResult.OK;
            _cancelButton.DialogResult = DialogResult.Cancel;

            // Top and bottom only make sense for a contiguous block, so this handler switches them
            // as the selection changes; the double-click handlers are wired in InitializeComponent
            // instead.
            _selectedPropertiesListView.SelectedIndexChanged +=
                new EventHandler(_selectedPropertiesListView_SelectedIndexChanged);
        }

        /// <summary>
        /// Walks the selected indices, which must arrive in ascending order, and expects each one
        /// to be the previous plus one. For example, 2,3,4 keeps top/bottom enabled, while 1,3
        /// fails at 3 (expected 2) and disables them. When the selection becomes empty, the buttons
        /// keep their last state.
        /// </summary>
        private void _selectedPropertiesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No selection possible so exit ?
            if (_selectedPropertiesListView.SelectedIndices.Count == 0)
            {
                return;
            }

            // first selection is a consecutive number
            var nextIndex = _selectedPropertiesListView.SelectedIndices[0];
            foreach (Int32 index in _selectedPropertiesListView.SelectedIndices)
            {
                // selected item is not next current, selection has a gap so
                // disable last buttons and exit
                if (index != nextIndex)
                {
                    _bottomButton.Enabled = false;
                    _topButton.Enabled = false;
                    return;
                }
                nextIndex++;
            }

            // enable last buttons if selection is without gaps
            _bottomButton.Enabled = true;
            _topButton.Enabled = true;
        }

        /// <summary>
        /// The result only reports whether the dialog closed with OK. The add, remove and move
        /// calls reach the registry and set while the dialog is open, and no code here reverts them
        /// on Cancel.
        /// </summary>
        public static bool ShowDialog(UserPropertyRegistry registry, 
                                      PropertySetDefinition propertySet)
        {
            var dialog = new PropertySetSpecificationDialog();
            dialog.SetData(registry, propertySet);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs the dialog against a new empty registry and a set with id "Test" and an empty
        /// display name, so the title shows no parenthesised name.
        /// </summary>
        public static bool TestShowDialog()
        {
            UserPropertyRegistry reg = new UserPropertyRegistry();
            PropertySetDefinition ps = new PropertySetDefinition(new PropertySetId("Test"), string.Empty);
            var dialog = new PropertySetSpecificationDialog();
            dialog.SetData(reg, ps);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the title from the set id plus the display name in parentheses when that name is
        /// not blank. For example, id "Wall" with display name "Walls" gives "…" + " \"Wall
        /// (Walls)\"".
        /// </summary>
        private void SetData(UserPropertyRegistry registry, 
                             PropertySetDefinition propertySet)
        {
            string name = propertySet.id().value();
            var displayName = propertySet.displayName();

            bool dispDefined = !string.IsNullOrEmpty(displayName) &&
                               !string.IsNullOrWhiteSpace(displayName);
            name += dispDefined ? " (" + displayName + ")" : string.Empty;

            this.Text = PropertiesDefinitionStrings.PropertiesOfPropertySet + " \"" + name + "\"";

            // These must be assigned before UpdateLists, which reads both.
            _registry = registry;
            _propertySet = propertySet;

            UpdateLists();
        }

        /// <summary>
        /// Rebuilds both views from scratch. The available list is the sorted registry minus the
        /// set's members, matched by id. The selected list keeps the set's order, because the move
        /// buttons work on positions in that order. When ids is given, right-hand items whose id is
        /// in it are selected and focused again, which keeps a moved block selected after a
        /// reorder. The match is an exact string comparison against each item's Tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void UpdateLists(List<string> ids = null)
        {
            // clear all items first
            _selectedPropertiesListView.Items.Clear();
            _availablePropertiesListView.Items.Clear();

            var allUserProperties = _registry.propertyDefinitions().ToList();
            allUserProperties.Sort(new UserPropertyDefinitionComparer());

            // all properties used in set
            var propertiesFromSet =
                    _propertySet.propertyDefinitions(_registry).ToList();

            // all properties that are not used in this set yet
            var comparer = new UserPropertyDefinitionEqualityComparer();
            var propertiesNotUsed =
                allUserProperties.Where(p => !propertiesFromSet.Contains(p, comparer)).ToList();

            // fill available properties list
            Func<UserPropertyDefinition, 
                 List<string>, 
                 ListViewItem> addToView =
                (upd, indicies) =>
                {
                    var property = upd.id().value();
                    var propName = upd.displayName();
                    // The text shows "id (displayName)" when a display name exists, but Tag always
                    // holds the bare id string; the move and reorder code reads Tag back to build
                    // UserPropertyId values.
                    var item = new ListViewItem(
                            String.IsNullOrEmpty(propName) ? property : property + " (" + propName + ")")
                    {
                        Tag = upd.id().value()
                    };

                    if (indicies != null)
                    {
                        item.Selected = indicies.Contains(property);
                        item.Focused = item.Selected;
                    }

                    return item;
                };

            foreach (var propDef in propertiesNotUsed)
            {
                _availablePropertiesListView.Items.Add(addToView(propDef, null));
            }

            foreach (var propDef in propertiesFromSet)
            {
                _selectedPropertiesListView.Items.Add(addToView(propDef, ids));
            }
        }

        /// <summary>
        /// Adds every selected available property to the set. Failures do not stop the loop; their
        /// messages are collected and shown once in a single notice. The lists are rebuilt
        /// afterwards even on errors, so partial successes become visible.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void MoveItemsToRight()
        {
            var error = new StringBuilder();
            foreach (ListViewItem item in _availablePropertiesListView.SelectedItems)
            {
                UserPropertyId id = new UserPropertyId((String)item.Tag);
                // The id is matched case-insensitively against the registry, while the views and
                // the selection restore compare ids exactly.
                var upd = _registry.addPropertyIdToSet(
                    _propertySet.id(), id, CompareCaseInsensitive.Yes);
                if (upd.code != UserPropertyRegistry.UpdateResultCode.Ok)
                {
                    error.AppendLine(upd.message);
                }
            }

            if (error.Length > 0)
            {
                Fensarex.DialogsBase.NotifyDialog.ShowMessage(
                    Fensarex.StrakonDialogs.Strings.Message, error.ToString(), NotifyButtonSet.Ok);
            }

            UpdateLists();
        }

        /// <summary>
        /// Mirrors MoveItemsToRight for removal. Each failure line is prefixed with the property id
        /// so the user can tell which one was refused.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void MoveItemsToLeft()
        {
            var error = new StringBuilder();
            foreach (ListViewItem item in _selectedPropertiesListView.SelectedItems)
            {
                UserPropertyId id = new UserPropertyId((String)item.Tag);
                var upd = _registry.removePropertyIdFromSet(
                    _propertySet.id(), id, CompareCaseInsensitive.Yes);
                if (upd.code != UserPropertyRegistry.UpdateResultCode.Ok)
                {
                    var mes = id.value() + " : " + upd.message;
                    error.AppendLine(mes);
                }
            }

            if (error.Length > 0)
            {
                Fensarex.DialogsBase.NotifyDialog.ShowMessage(
                    Fensarex.StrakonDialogs.Strings.Message, error.ToString(), NotifyButtonSet.Ok);
            }

            UpdateLists();
        }

        private void _rightButton_Click(object sender, EventArgs e)
        {
            MoveItemsToRight();
        }

        private void _leftButton_Click(object sender, EventArgs e)
        {
            MoveItemsToLeft();
        }

        private void _availablePropertiesListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            MoveItemsToRight();
        }

        private void _selectedPropertiesListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            MoveItemsToLeft();
        }

        /// <summary>
        /// Moves the selection by minus the first selected index, so the block starts at position
        /// 0. For example, selected 3,4 gives a delta of -3, placing them at 0,1. This only lands
        /// as intended for a gap-free selection, which is why the button is disabled otherwise.
        /// </summary>
        private void _topButton_Click(object sender, EventArgs e)
        {
            if (_selectedPropertiesListView.SelectedIndices.Count == 0)
            {
                return;
            }


            // Indices are collected as unsigned values in the SizeTArray that movePropertyIds
            // takes, and ids are kept by Tag so the same items can be reselected after the
            // rebuild.
            SizeTArray listViewIndices = new SizeTArray();
            List<string> ids = new List<string>();

            foreach (int index in _selectedPropertiesListView.SelectedIndices)
            {
                listViewIndices.Add((UInt32)index);
                ids.Add((string)_selectedPropertiesListView.Items[index].Tag);
            }

            int ndelta = (_selectedPropertiesListView.SelectedIndices[0]) * -1;
            // The set is reordered before UpdateLists, because the right-hand list is rebuilt from
            // the set's current order.
            _propertySet.movePropertyIds(listViewIndices, ndelta);
            UpdateLists(ids);
            // Returns focus to the right-hand list so the restored selection can be moved again
            // right away.
            _selectedPropertiesListView.Focus();
        }

        private void _upButton_Click(object sender, EventArgs e)
        {
            if (_selectedPropertiesListView.SelectedIndices.Count == 0)
            {
                return;
            }

            SizeTArray listViewIndices = new SizeTArray();
            List<string> ids = new List<string>();

            foreach (int index in _selectedPropertiesListView.SelectedIndices)
            {
                listViewIndices.Add((UInt32)index);
                ids.Add((string)_selectedPropertiesListView.Items[index].Tag);
            }

            // Shifts every selected index by one position toward the top; what happens at the
            // first position is up to movePropertyIds.
            int ndelta = -1;
            _propertySet.movePropertyIds(listViewIndices, ndelta);
            UpdateLists(ids);
            _selectedPropertiesListView.Focus();
        }

        private void _downButton_Click(object sender, EventArgs e)
        {
            if (_selectedPropertiesListView.SelectedIndices.Count == 0)
            {
                return;
            }

            SizeTArray listViewIndices = new SizeTArray();
            List<string> ids = new List<string>();

            foreach (int index in _selectedPropertiesListView.SelectedIndices)
            {
                listViewIndices.Add((UInt32)index);
                ids.Add((string)_selectedPropertiesListView.Items[index].Tag);
            }

            // Shifts every selected index by one position toward the bottom; the last position is
            // handled by movePropertyIds.
            int ndelta = 1;
            _propertySet.movePropertyIds(listViewIndices, ndelta);
            UpdateLists(ids);
            _selectedPropertiesListView.Focus();
        }

        /// <summary>
        /// Moves the block by the gap between the last item and the last selected index. For
        /// example, with 10 items and selection 5,6, the delta is 9-6=3, so the block lands at 8,9.
        /// </summary>
        private void _bottomButton_Click(object sender, EventArgs e)
        {
            if (_selectedPropertiesListView.SelectedIndices.Count == 0)
            {
                return;
            }

            SizeTArray listViewIndices = new SizeTArray();
            List<string> ids = new List<string>();
            var lastItemIndex = _selectedPropertiesListView.Items.Count - 1;

            var lastSelectedItemIndex = 0;
            foreach (int index in _selectedPropertiesListView.SelectedIndices)
            {
                listViewIndices.Add((UInt32)index);
                ids.Add((string)_selectedPropertiesListView.Items[index].Tag);
                lastSelectedItemIndex = index;
            }

            int ndelta = lastItemIndex - lastSelectedItemIndex;
            _propertySet.movePropertyIds(listViewIndices, ndelta);
            UpdateLists(ids);
            _selectedPropertiesListView.Focus();
        }

        /// <summary>
        /// Disposes the designer's component container when disposing managed resources, then lets
        /// the base Dialog release its own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertySetSpecificationDialog));
            this._mainPanel = new System.Windows.Forms.TableLayoutPanel();
            this._selectedPropertiesListView = new Fensarex.DialogsBase.Controls.ListView();
            this._availablePropertiesListView = new Fensarex.DialogsBase.Controls.ListView();
            this._buttonsPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._rightButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._leftButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._buttonsPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this._topButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._upButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._downButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._bottomButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._availablePropertiesLabel = new Fensarex.DialogsBase.Controls.Label();
            this.label1 = new Fensarex.DialogsBase.Controls.Label();
            this._mainPanel.SuspendLayout();
            this._buttonsPanel1.SuspendLayout();
            this._buttonsPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Controls.Add(this._selectedPropertiesListView, 2, 1);
            this._mainPanel.Controls.Add(this._availablePropertiesListView, 0, 1);
            this._mainPanel.Controls.Add(this._buttonsPanel1, 1, 1);
            this._mainPanel.Controls.Add(this._buttonsPanel2, 3, 1);
            this._mainPanel.Controls.Add(this._availablePropertiesLabel, 0, 0);
            this._mainPanel.Controls.Add(this.label1, 2, 0);
            this._mainPanel.Name = "_mainPanel";
            // 
            // _selectedPropertiesListView
            // 
            resources.ApplyResources(this._selectedPropertiesListView, "_selectedPropertiesListView");
            this._selectedPropertiesListView.HideSelection = false;
            this._selectedPropertiesListView.Name = "_selectedPropertiesListView";
            this._selectedPropertiesListView.UseCompatibleStateImageBehavior = false;
            this._selectedPropertiesListView.View = System.Windows.Forms.View.List;
            this._selectedPropertiesListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this._selectedPropertiesListView_MouseDoubleClick);
            // 
            // _availablePropertiesListView
            // 
            resources.ApplyResources(this._availablePropertiesListView, "_availablePropertiesListView");
            this._availablePropertiesListView.FullRowSelect = true;
            this._availablePropertiesListView.HideSelection = false;
            this._availablePropertiesListView.Name = "_availablePropertiesListView";
            this._availablePropertiesListView.UseCompatibleStateImageBehavior = false;
            this._availablePropertiesListView.View = System.Windows.Forms.View.List;
            this._availablePropertiesListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this._availablePropertiesListView_MouseDoubleClick);
            // 
            // _buttonsPanel1
            // 
            resources.ApplyResources(this._buttonsPanel1, "_buttonsPanel1");
            this._buttonsPanel1.Controls.Add(this._rightButton, 1, 1);
            this._buttonsPanel1.Controls.Add(this._leftButton, 1, 2);
            this._buttonsPanel1.Name = "_buttonsPanel1";
            // 
            // _rightButton
            // 
            this._rightButton.Icon = IconId20X20.MoveColumnRight;
            resources.ApplyResources(this._rightButton, "_rightButton");
            this._rightButton.Marked = false;
            this._rightButton.Name = "_rightButton";
            this._toolTip.SetToolTip(this._rightButton, resources.GetString("_rightButton.ToolTip"));
            this._rightButton.UseVisualStyleBackColor = true;
            this._rightButton.Click += new System.EventHandler(this._rightButton_Click);
            // 
            // _leftButton
            // 
            this._leftButton.Icon = IconId20X20.MoveColumnLeft;
            resources.ApplyResources(this._leftButton, "_leftButton");
            this._leftButton.Marked = false;
            this._leftButton.Name = "_leftButton";
            this._toolTip.SetToolTip(this._leftButton, resources.GetString("_leftButton.ToolTip"));
            this._leftButton.UseVisualStyleBackColor = true;
            this._leftButton.Click += new System.EventHandler(this._leftButton_Click);
            // 
            // _buttonsPanel2
            // 
            resources.ApplyResources(this._buttonsPanel2, "_buttonsPanel2");
            this._buttonsPanel2.Controls.Add(this._topButton, 1, 1);
            this._buttonsPanel2.Controls.Add(this._upButton, 1, 2);
            this._buttonsPanel2.Controls.Add(this._downButton, 1, 3);
            this._buttonsPanel2.Controls.Add(this._bottomButton, 1, 4);
            this._buttonsPanel2.Name = "_buttonsPanel2";
            // 
            // _topButton
            // 
            this._topButton.Icon = IconId20X20.MoveTop;
            resources.ApplyResources(this._topButton, "_topButton");
            this._topButton.Marked = false;
            this._topButton.Name = "_topButton";
            this._toolTip.SetToolTip(this._topButton, resources.GetString("_topButton.ToolTip"));
            this._topButton.UseVisualStyleBackColor = true;
            this._topButton.Click += new System.EventHandler(this._topButton_Click);
            // 
            // _upButton
            // 
            this._upButton.Icon = IconId20X20.MoveUp;
            resources.ApplyResources(this._upButton, "_upButton");
            this._upButton.Marked = false;
            this._upButton.Name = "_upButton";
            this._toolTip.SetToolTip(this._upButton, resources.GetString("_upButton.ToolTip"));
            this._upButton.UseVisualStyleBackColor = true;
            this._upButton.Click += new System.EventHandler(this._upButton_Click);
            // 
            // _downButton
            // 
            this._downButton.Icon = IconId20X20.MoveDown;
            resources.ApplyResources(this._downButton, "_downButton");
            this._downButton.Marked = false;
            this._downButton.Name = "_downButton";
            this._toolTip.SetToolTip(this._downButton, resources.GetString("_downButton.ToolTip"));
            this._downButton.UseVisualStyleBackColor = true;
            this._downButton.Click += new System.EventHandler(this._downButton_Click);
            // 
            // _bottomButton
            // 
            this._bottomButton.Icon = IconId20X20.MoveBottom;
            resources.ApplyResources(this._bottomButton, "_bottomButton");
            this._bottomButton.Marked = false;
            this._bottomButton.Name = "_bottomButton";
            this._toolTip.SetToolTip(this._bottomButton, resources.GetString("_bottomButton.ToolTip"));
            this._bottomButton.UseVisualStyleBackColor = true;
            this._bottomButton.Click += new System.EventHandler(this._bottomButton_Click);
            // 
            // _availablePropertiesLabel
            // 
            resources.ApplyResources(this._availablePropertiesLabel, "_availablePropertiesLabel");
            this._availablePropertiesLabel.FixedSize = false;
            this._availablePropertiesLabel.Name = "_availablePropertiesLabel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.FixedSize = false;
            this.label1.Name = "label1";
            // 
            // PropertySetSpecificationDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OK_Cancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "PropertySetSpecificationDialog";
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            this._mainPanel.PerformLayout();
            this._buttonsPanel1.ResumeLayout(false);
            this._buttonsPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
