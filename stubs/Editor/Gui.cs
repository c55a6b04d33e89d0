// Stand-in for the host editor's managed tree view and ribbon models (Fensarex.Editor.Gui, C++/CLI wrappers
// of the native editor's model tree, ribbon tabs, groups and commands). Plain objects: the tree keeps its
// items, selection, check and expand states, and moves items as the control asks.
using System;
using System.Collections.Generic;

namespace Fensarex.Editor.Gui
{
    public class TreeViewItem
    {
        private readonly string _guid;
        private string _name;
        private readonly string _description;
        private readonly int _iconId;
        private readonly TreeViewItemCanMove _canMove;
        private readonly List<TreeViewItem> _children = new List<TreeViewItem>();
        internal TreeViewItem Parent;
        internal bool Checked;
        internal bool Expanded;
        internal bool Hidden;

        public TreeViewItem(string guid, string name, string description = "", int iconId = 0,
                            TreeViewItemCanMove canMove = TreeViewItemCanMove.NO)
        {
            _guid = guid;
            _name = name ?? "";
            _description = description ?? "";
            _iconId = iconId;
            _canMove = canMove;
        }

        public TreeViewItem AddChild(TreeViewItem child)
        {
            child.Parent = this;
            _children.Add(child);
            return this;
        }

        public string GetGuid() { return _guid; }
        public string GetName() { return _name; }
        internal void SetName(string name) { _name = name ?? ""; }
        public string GetDescription() { return _description; }
        public int GetIconId() { return _iconId; }
        public List<TreeViewItem> GetChildren() { return _children; }
        public bool IsChecked() { return Checked; }
        public bool IsExpanded() { return Expanded; }
        public bool IsItemHidden() { return Hidden; }
        public TreeViewItemCanMove canMove() { return _canMove; }

        public bool canDropOn(TreeViewItem target, TreeViewItemPosition position)
        {
            if (_canMove == TreeViewItemCanMove.NO || target == null || target == this)
                return false;
            for (TreeViewItem p = target.Parent; p != null; p = p.Parent)
                if (p == this)
                    return false;
            if (_canMove == TreeViewItemCanMove.SAME_LEVEL_ONLY)
                return position != TreeViewItemPosition.Inside && target.Parent == Parent;
            return true;
        }
    }

    public class TreeView : IDisposable
    {
        private readonly List<TreeViewItem> _items;
        private readonly bool _withCheckBoxes;
        private readonly bool _allowMultiSelect;
        private readonly bool _withTriState;
        private List<TreeViewItem> _selection = new List<TreeViewItem>();
        private ITreeViewControl _control;
        private readonly List<Dynabar.Control> _toolStripControls = new List<Dynabar.Control>();
        private readonly List<Dynabar.Control> _contextMenuControls = new List<Dynabar.Control>();

        public event EventHandler<TreeViewItem> NodeMouseDoubleClick;

        public TreeView(IEnumerable<TreeViewItem> items, bool withCheckBoxes = false, bool allowMultiSelect = false, bool withTriState = false)
        {
            _items = new List<TreeViewItem>(items ?? new TreeViewItem[0]);
            _withCheckBoxes = withCheckBoxes;
            _allowMultiSelect = allowMultiSelect;
            _withTriState = withTriState;
        }

        public static uint foregroundColor() { return 0x000000; }
        public static uint backgroundColor() { return 0xFFFFFF; }

        public List<TreeViewItem> GetTreeViewItems() { return _items; }
        public bool withCheckBoxes() { return _withCheckBoxes; }
        public bool allowMultiSelect() { return _allowMultiSelect; }
        public bool withTriState() { return _withTriState; }
        public bool handelsChangedAffectedCheckboxes() { return false; }
        public bool allowConfirm() { return _selection.Count > 0; }
        public bool allowNodeMouseDoubleClick() { return NodeMouseDoubleClick != null; }
        public string GetAdditionalDlgTitleElement() { return ""; }
        public List<Dynabar.Control> GetToolStripControls() { return _toolStripControls; }
        public List<Dynabar.Control> GetContextMenuControls() { return _contextMenuControls; }

        public TreeViewItem GetSelected()
        {
            return _selection.Count > 0 ? _selection[0] : null;
        }

        public List<TreeViewItem> GetMultiSelection()
        {
            return new List<TreeViewItem>(_selection);
        }

        public void OnCreate(ITreeViewControl control) { _control = control; }
        public void OnDestroy() { _control = null; }
        public void OnClosing() { _selection.Clear(); }

        public void OnSelectionChanged(TreeViewItem item)
        {
            _selection = item == null ? new List<TreeViewItem>() : new List<TreeViewItem> { item };
        }

        public void OnSelectionChanged(List<TreeViewItem> items)
        {
            _selection = new List<TreeViewItem>(items ?? new List<TreeViewItem>());
        }

        public void OnChecked(List<TreeViewItem> items, bool value)
        {
            foreach (TreeViewItem item in items)
                item.Checked = value;
        }

        public void OnExpanded(TreeViewItem item, bool expanded)
        {
            item.Expanded = expanded;
        }

        public void OnItemNameChanged(TreeViewItem item, string newName)
        {
            if (item != null && newName != null)
                item.SetName(newName);
        }

        public void OnNodeMouseDoubleClick(TreeViewItem item)
        {
            if (NodeMouseDoubleClick != null)
                NodeMouseDoubleClick(this, item);
        }

        /// <summary>
        /// Moves the item before, into or after the target, as the position says.
        /// </summary>
        public void OnMovedWithPosition(TreeViewItem item, int targetIndex, TreeViewItem target, TreeViewItemPosition position)
        {
            if (!item.canDropOn(target, position))
                return;
            SiblingsOf(item).Remove(item);
            if (position == TreeViewItemPosition.Inside)
            {
                target.AddChild(item);
            }
            else
            {
                List<TreeViewItem> siblings = SiblingsOf(target);
                int i = siblings.IndexOf(target) + (position == TreeViewItemPosition.Below ? 1 : 0);
                item.Parent = target.Parent;
                siblings.Insert(i, item);
            }
            if (_control != null)
                _control.Refill();
        }

        private List<TreeViewItem> SiblingsOf(TreeViewItem item)
        {
            return item.Parent == null ? _items : item.Parent.GetChildren();
        }

        public void Dispose()
        {
            _control = null;
        }
    }

    /// <summary>
    /// A node of the older aggregate tree.
    /// </summary>
    public class Aggregate
    {
        private readonly TreeViewItem _item;

        public Aggregate(TreeViewItem item)
        {
            _item = item;
        }

        public string GetName() { return _item.GetName(); }
        public string GetDescription() { return _item.GetDescription(); }
        public string GetGuid() { return _item.GetGuid(); }
        public int GetIconId() { return _item.GetIconId(); }
        public bool IsChecked() { return _item.IsChecked(); }
        public bool IsExpanded() { return _item.IsExpanded(); }
        public bool canMove() { return _item.canMove() != TreeViewItemCanMove.NO; }
        public bool canCheckAsChild() { return true; }

        public List<Aggregate> GetChildren()
        {
            return _item.GetChildren().ConvertAll(c => new Aggregate(c));
        }
    }

    public class RibbonCommand
    {
        private readonly string _commandId;
        private readonly int _sizeMode;
        private readonly List<string> _subCommandIds;

        public RibbonCommand(string commandId, int sizeMode, IEnumerable<string> subCommandIds = null)
        {
            _commandId = commandId;
            _sizeMode = sizeMode;
            _subCommandIds = new List<string>(subCommandIds ?? new string[0]);
        }

        public string GetCommandId() { return _commandId; }
        public int GetSizeMode() { return _sizeMode; }
        public List<string> GetSubCommandIds() { return _subCommandIds; }
    }

    public class RibbonGroup
    {
        private readonly string _name;
        private readonly int _iconId;
        private readonly List<RibbonCommand> _commands;

        public RibbonGroup(string name, int iconId, IEnumerable<RibbonCommand> commands)
        {
            _name = name ?? "";
            _iconId = iconId;
            _commands = new List<RibbonCommand>(commands ?? new RibbonCommand[0]);
        }

        public string GetName() { return _name; }
        public int GetIconId() { return _iconId; }
        public List<RibbonCommand> GetCommands() { return _commands; }
    }

    public class RibbonTab
    {
        private readonly string _name;
        private readonly List<RibbonGroup> _groups;

        public RibbonTab(string name, IEnumerable<RibbonGroup> groups)
        {
            _name = name ?? "";
            _groups = new List<RibbonGroup>(groups ?? new RibbonGroup[0]);
        }

        public string GetName() { return _name; }
        public List<RibbonGroup> GetGroups() { return _groups; }
    }

    public class Ribbon
    {
        private readonly List<RibbonTab> _tabs;
        private readonly RibbonTab _menuTab;

        public Ribbon(IEnumerable<RibbonTab> tabs, RibbonTab menuTab)
        {
            _tabs = new List<RibbonTab>(tabs ?? new RibbonTab[0]);
            _menuTab = menuTab ?? new RibbonTab("", null);
        }

        public List<RibbonTab> GetTabs() { return _tabs; }
        public RibbonTab GetMenuTab() { return _menuTab; }
    }
}
