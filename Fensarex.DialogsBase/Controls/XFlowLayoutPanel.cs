/*
 * Hosts selectable picture-box items in a flow layout and keeps a list of the checked ones in step
 * with their Checked state. Every child added gets focus, key, mouse and PropertyChanged handlers.
 * Key events record whether Ctrl and Shift are held, and a click toggles Checked. The Checked
 * change notification then updates _selectedControls and may raise ElementSelected. Code that
 * checks items itself goes through SetControlPropertyValue, which detaches the handlers first so
 * this update does not run. A context-menu delete moves items to _removedControls, and
 * GetSelectedTags reports their tags negated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

namespace Fensarex.DialogsBase.Controls
{
    public class XFlowLayoutPanel : FlowLayoutPanel
    {
        public enum ElementSelectionModes
        {
            SelectImmediately, MultiSelect
        }

        /// <summary>
        /// Checked children, kept in step by ctrl_PropertyChangedChecked, Add, SetSelectedIndexes,
        /// ClearSelection, the delete command and OnControlRemoved.
        /// </summary>
        private List<Control> _selectedControls = null;
        /// <summary>
        /// Children removed by the context-menu delete; they stay here so GetSelectedTags can
        /// report them.
        /// </summary>
        private List<Control> _removedControls = null;
        /// <summary>
        /// Set from each child's KeyDown and KeyUp and read when a click or Checked change decides
        /// whether other selections are kept.
        /// </summary>
        private bool _ctrlKeyPressed;
        private bool _shiftKeyPressed;

        private IContainer components = null;
        private ContextMenuStrip _hpbContextMenu;
        private ToolStripMenuItem item__Delete;
        private ContextMenuStrip _xflpContextMenu;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        
        /// <summary>
        /// Raised only in SelectImmediately mode, after a child's Checked change notification
        /// reports it as checked.
        /// </summary>
        public event EventHandler ElementSelected;

        public XFlowLayoutPanel()
        {
            this.InitializeComponent();
            this.NotAllowedForRemoveTags = new List<int>();
            _selectedControls = new List<Control>();
            _removedControls = new List<Control>();
            _ctrlKeyPressed = false;
            _shiftKeyPressed = false;
        }
        
        /// <summary>
        /// When true, a left click with Ctrl held switches SelectionMode to MultiSelect and one
        /// without Ctrl switches it back. It is also required before the right-click item menu
        /// opens.
        /// </summary>
        public bool AllowTempMultiSelect
        {
            get; set;
        }

        /// <summary>
        /// Tags the delete command skips. When every selected item carries one of them, Delete is
        /// disabled in the menu.
        /// </summary>
        public List<int> NotAllowedForRemoveTags
        {
            get; private set;
        }

        /// <summary>
        /// Example: items tagged 3 and 4 selected and item 7 deleted gives [3, 4, -7]. Removed
        /// items must have int tags for the negation cast.
        /// </summary>
        public IList<object> GetSelectedTags()
        {
            List<object> result = new List<object>();
            foreach (Control ctrl in _selectedControls)
            {
                result.Add(ctrl.Tag);
            }
            foreach (Control ctrl in _removedControls)
            {
                result.Add((int)ctrl.Tag * -1);
            }
            return result;
        }

        public XFlowLayoutPanel.ElementSelectionModes SelectionMode
        {
            get; set;
        }

        public new bool HScroll
        {
            get 
            { 
                return base.HScroll; 
            }
            set 
            { 
                base.HScroll = value; 
            }
        }

        public new bool VScroll
        {
            get
            {
                return base.VScroll;
            }
            set
            {
                base.VScroll = value;
            }
        }

        /// <summary>
        /// Indexes are positions in Controls. Outside MultiSelect only the first index is used, and
        /// it is ignored when out of range. In MultiSelect every index must be less than
        /// Controls.Count.
        /// </summary>
        public void SetSelectedIndexes(params int[] indexes)
        {
            if (indexes.Length == 0) return;
            if (this.Controls.Count == 0) return; 
            // Unchecks the previous selection first, so the result holds only the given indexes.
            this.ClearSelection();
            if (this.SelectionMode != ElementSelectionModes.MultiSelect && indexes[0] < this.Controls.Count)
            {
                SetControlPropertyValue(this.Controls[indexes[0]], "Checked", true, null);
                _selectedControls.Add(this.Controls[indexes[0]]);
            }
            else if (this.SelectionMode == ElementSelectionModes.MultiSelect)
            {
                foreach (int index in indexes)
                {
                    SetControlPropertyValue(this.Controls[index], "Checked", true, null);
                    _selectedControls.Add(this.Controls[index]);
                }
            }
        }

        /// <summary>
        /// The child's handlers are detached while the value is set. Otherwise the PropertyChanged
        /// handler would rerun selection updates the caller is doing itself. The handlers are
        /// reattached afterwards.
        /// </summary>
        private void SetControlPropertyValue(Control ctrl, string propertyName, object value, object[] index)
        {
            RemoveControlEventHandlers(ctrl);
            if (ctrl is HoverPictureBox && propertyName.ToUpper() == "CHECKED" && value is Boolean)
            {
                (ctrl as HoverPictureBox).Checked = (Boolean)value;
            }
            else
            {
                // Types other than HoverPictureBox are set through reflection. An
                // ArgumentException from the setter is swallowed and the value is left unchanged.
                PropertyInfo property = ctrl.GetType().GetProperty(propertyName);
                if (property != null)
                {
                    try
                    {
                        property.SetValue(ctrl, value, index);
                    }
                    catch (System.ArgumentException)
                    {
                        // this might be because value is 'true' for some nonselectable control without immediately selection mode
                    }
                }
            }
            AddControlEventHandlers(ctrl);
        }


        /// <summary>
        /// Unchecks through SetControlPropertyValue, so no change notifications reach
        /// ctrl_PropertyChangedChecked, then empties the list in one step.
        /// </summary>
        private void ClearSelection()
        {
            foreach (Control ctrl in _selectedControls)
            {
                SetControlPropertyValue(ctrl, "Checked", false, null);
            }
            _selectedControls.Clear();
        }

        /// <summary>
        /// Controls.Add triggers OnControlAdded, which wires the handlers. An item that was already
        /// checked on arrival raised no notification here, so it is added to the selection
        /// directly.
        /// </summary>
        public new void Add(Control control)
        {
            Controls.Add(control);

            if (!(control is IMarkableBoxControl))
                return;

            if ((control as IMarkableBoxControl).Checked)
                _selectedControls.Add(control);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            AddControlEventHandlers(e.Control);
        }

        /// <summary>
        /// Also drops the child from the selection. Children removed by the delete command remain
        /// recorded in _removedControls.
        /// </summary>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            RemoveControlEventHandlers(e.Control);
            _selectedControls.Remove(e.Control);
        }

        /// <summary>
        /// Focus passes on to the first child, whose GotFocus handler then marks it.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (this.Controls.Count == 0) return;
            this.Controls[0].Focus();
        }

        /// <summary>
        /// A click on the empty panel area takes focus, which OnGotFocus then hands to the first
        /// child.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            this.Focus();
        }

        protected override void OnTabStopChanged(EventArgs e)
        {
            base.OnTabStopChanged(e);
            this.Focus();
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
        }

        /// <summary>
        /// Removing and re-adding the same handler methods in pairs keeps one subscription per
        /// event for each child across repeated SetControlPropertyValue calls.
        /// </summary>
        private void AddControlEventHandlers(Control ctrl)
        {
            if (ctrl == null) return;
            ctrl.GotFocus += new EventHandler(ctrl_GotFocus);
            ctrl.LostFocus += new EventHandler(ctrl_LostFocus);
            ctrl.KeyDown += new KeyEventHandler(ctrl_KeyDown);
            ctrl.KeyUp +=new KeyEventHandler(ctrl_KeyUp);
            ctrl.PreviewKeyDown += new PreviewKeyDownEventHandler(ctrl_PreviewKeyDown);
            ctrl.KeyPress += new KeyPressEventHandler(ctrl_KeyPress);
            ctrl.MouseClick += new MouseEventHandler(ctrl_MouseClick);
            if (ctrl is INotifyPropertyChanged)
                (ctrl as INotifyPropertyChanged).PropertyChanged += new PropertyChangedEventHandler(ctrl_PropertyChanged);
        }

        private void RemoveControlEventHandlers(Control ctrl)
        {
            if (ctrl == null) return;
            ctrl.GotFocus -= new EventHandler(ctrl_GotFocus);
            ctrl.LostFocus -= new EventHandler(ctrl_LostFocus);
            ctrl.KeyDown -= new KeyEventHandler(ctrl_KeyDown);
            ctrl.KeyUp -= new KeyEventHandler(ctrl_KeyUp);
            ctrl.PreviewKeyDown -= new PreviewKeyDownEventHandler(ctrl_PreviewKeyDown);
            ctrl.KeyPress -= new KeyPressEventHandler(ctrl_KeyPress);
            ctrl.MouseClick -= new MouseEventHandler(ctrl_MouseClick);
            if (ctrl is INotifyPropertyChanged)
                (ctrl as INotifyPropertyChanged).PropertyChanged -= new PropertyChangedEventHandler(ctrl_PropertyChanged);
        }

        /// <summary>
        /// Marked follows focus. A sender that is not a HoverPictureBox causes a null reference,
        /// which is swallowed.
        /// </summary>
        private void ctrl_LostFocus(object sender, EventArgs e)
        {
            try
            {
                (sender as HoverPictureBox).Marked = false;
            }
            catch (System.Exception)
            {
                // do nothing
            }
        }

        private void ctrl_GotFocus(object sender, EventArgs e)
        {
            try
            {
                (sender as HoverPictureBox).Marked = true;
            }
            catch (System.Exception)
            {
                // do nothing
            }
        }

        /// <summary>
        /// The modifier flags come from the child that has focus when the key goes down or up.
        /// </summary>
        private void ctrl_KeyDown(object sender, KeyEventArgs e)
        {
            _ctrlKeyPressed = e.Control;
            _shiftKeyPressed = e.Shift;
        }

        private void ctrl_KeyUp(object sender, KeyEventArgs e)
        {
            _ctrlKeyPressed = e.Control;
            _shiftKeyPressed = e.Shift;
        }

        private void ctrl_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void ctrl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.Left:
                    break;
                case Keys.Up:
                    break;
                case Keys.Right:
                    break;
                case Keys.Down:
                    break;
            }
        }

        /// <summary>
        /// The mode switch runs before the toggle, so the Ctrl-click that enters MultiSelect
        /// already keeps the other selections. Setting Checked fires PropertyChanged, which updates
        /// the selection list.
        /// </summary>
        private void ctrl_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && this.AllowTempMultiSelect)
            {
                if (this.SelectionMode != ElementSelectionModes.MultiSelect && _ctrlKeyPressed)
                {
                    this.SelectionMode = ElementSelectionModes.MultiSelect;
                }
                else if (this.SelectionMode == ElementSelectionModes.MultiSelect && !_ctrlKeyPressed)
                {
                    this.SelectionMode = ElementSelectionModes.SelectImmediately;
                }
            }
            if (e.Button == MouseButtons.Left && !(sender as HoverPictureBox).Checked)
            {
                (sender as HoverPictureBox).Checked = true;
            }
            else if (e.Button == MouseButtons.Left && (sender as HoverPictureBox).Checked)
            {
                (sender as HoverPictureBox).Checked = false;
            }
            else if (e.Button == MouseButtons.Right && !(sender as HoverPictureBox).Checked)
            {
                // A right click on an unchecked item drops the current selection. Only in
                // MultiSelect with temporary multi-select allowed is the item checked and the menu
                // shown.
                this.ClearSelection();
                if (this.SelectionMode == ElementSelectionModes.MultiSelect && this.AllowTempMultiSelect)
                {
                    (sender as HoverPictureBox).Checked = true;
                    this._hpbContextMenu.Show(sender as Control, e.Location);
                }
            }
            else if (e.Button == MouseButtons.Right && (sender as HoverPictureBox).Checked && this.SelectionMode == ElementSelectionModes.MultiSelect && this.AllowTempMultiSelect)
            {
                // Example: three selected items with one protected tag leave Delete enabled. Three
                // selected items whose tags are all protected disable it.
                int noRemovableCount = 0;

                foreach (Control ctrl in _selectedControls)
                {
                    if (NotAllowedForRemoveTags.Contains((int)ctrl.Tag))
                        noRemovableCount++;
                }
                this.item__Delete.Enabled = _selectedControls.Count == noRemovableCount ? false : true;

                this._hpbContextMenu.Show(sender as Control, e.Location);
            }
        }

        private void ctrl_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!(sender is HoverPictureBox)) return;
            if (e.PropertyName == "Checked")
            {
                this.ctrl_PropertyChangedChecked(sender as HoverPictureBox);
            }
        }

        /// <summary>
        /// In SelectImmediately mode other items are always unchecked and the event is raised. In
        /// MultiSelect they are kept only while Ctrl is held. For example, a plain click on a
        /// fourth item leaves only that item selected.
        /// </summary>
        private void ctrl_PropertyChangedChecked(HoverPictureBox sender)
        {
            bool deselectOthers = true;
            bool invocteSelectEvent = false;

            switch (this.SelectionMode)
            { 
                case ElementSelectionModes.SelectImmediately:
                    invocteSelectEvent = true;
                    break;
                case ElementSelectionModes.MultiSelect:
                    deselectOthers = !this._ctrlKeyPressed;
                    break;
            }
            if (deselectOthers)
                ClearSelection();

            if (sender.Checked)
                _selectedControls.Add(sender);
            else
                _selectedControls.Remove(sender);

            // Unchecking an item never raises ElementSelected.
            if ((invocteSelectEvent) && (this.ElementSelected != null) && (sender.Checked))
                this.ElementSelected(this, System.EventArgs.Empty);
        }
        /// <summary>
        /// The names compared here must match the Name set on the menu items in
        /// InitializeComponent.
        /// </summary>
        private void hpbContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "item__Open":
                    break;
                case "item__Delete":
                    // Works on a copy because the loop removes items from _selectedControls.
                    // Controls.Remove also removes them through OnControlRemoved.
                    List<Control> controlsToDelete = new List<Control>(this._selectedControls);
                    foreach (Control ctrl in controlsToDelete)
                    {
                        if (NotAllowedForRemoveTags.Contains((int)ctrl.Tag))
                            continue;

                        this.Controls.Remove(ctrl);
                        _removedControls.Add(ctrl);
                        _selectedControls.Remove(ctrl);
                    }
                    this.Refresh();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Clicks on the panel's own menu items are received but start no action.
        /// </summary>
        private void xflpContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Checks the first marked (focused) HoverPictureBox and stops. Because Checked is set
        /// directly, the change notification updates the selection as a click would.
        /// </summary>
        public void CheckMarkedItem()
        {
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is HoverPictureBox)
                {
                    if (!(ctrl is HoverPictureBox) || (ctrl as HoverPictureBox).Marked)
                    {
                        (ctrl as HoverPictureBox).Checked = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when no item is selected. A marked item that is not checked loses its mark.
        /// A checked item is given focus, which marks it through GotFocus, and is then unchecked.
        /// </summary>
        public void SynchronizeMarkedAndSelected()
        {
            if (_selectedControls.Count == 0) return;
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is HoverPictureBox)
                {
                    if (ctrl is HoverPictureBox && (ctrl as HoverPictureBox).Marked && !(ctrl as HoverPictureBox).Checked)
                    {
                        (ctrl as HoverPictureBox).Marked = false;
                        continue;
                    }
                    if (ctrl is HoverPictureBox && (ctrl as HoverPictureBox).Checked)
                    {
                        (ctrl as HoverPictureBox).Focus();
                        (ctrl as HoverPictureBox).Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// The components container owns the two context menus, so disposing it releases them.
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
        /// Creates both context menus and applies their texts from the control's resources. The
        /// Delete item's Name must stay "item__Delete" for the click handler to act on it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XFlowLayoutPanel));
            this._hpbContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.item__Delete = new System.Windows.Forms.ToolStripMenuItem();
            this._xflpContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this._hpbContextMenu.SuspendLayout();
            this._xflpContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // _hpbContextMenu
            // 
            this._hpbContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.item__Delete});
            this._hpbContextMenu.Name = "contextMenuStrip1";
            resources.ApplyResources(this._hpbContextMenu, "_hpbContextMenu");
            this._hpbContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.hpbContextMenu_ItemClicked);
            // 
            // item__Delete
            // 
            this.item__Delete.Name = "item__Delete";
            resources.ApplyResources(this.item__Delete, "item__Delete");
            // 
            // _xflpContextMenu
            // 
            this._xflpContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this._xflpContextMenu.Name = "xflpContextMenu";
            resources.ApplyResources(this._xflpContextMenu, "_xflpContextMenu");
            this._xflpContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.xflpContextMenu_ItemClicked);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this._hpbContextMenu.ResumeLayout(false);
            this._xflpContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
