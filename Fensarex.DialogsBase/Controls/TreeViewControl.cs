/*
 * Shows an external tree model (Fensarex.Editor.Gui.TreeView) in a multi-select WinForms tree with
 * a tool strip above it, and passes user actions back to that model. SetTreeViewModel must be
 * called first. It loads the icons for the chosen view type, builds one TreeNode per visible model
 * item, registers the control with the model and applies the model's selection. Selection,
 * expand/collapse, check, rename and drag-and-drop changes go to the model. The model in turn
 * calls the ITreeViewControl members to refill, re-icon or reselect. Each node's Tag holds its
 * item and its Name holds the item's GUID, and several methods rely on both to find nodes again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Fensarex.Editor;
using Fensarex.Editor.Dynabar;
using Fensarex.Editor.Gui;
using Fensarex.Imagery;

namespace Fensarex.DialogsBase.Controls
{
    /// <summary>
    /// Implementing ITreeViewControl lets the model drive this control after OnCreate hands it the
    /// instance.
    /// </summary>
    public class TreeViewControl : UserControl, ITreeViewControl
    {
        /// <summary>
        /// Null until SetTreeViewModel runs and again after FreeTreeViewModel. Apart from
        /// FreeTreeViewModel, every method that uses it dereferences it without a check, so it must
        /// be set first.
        /// </summary>
        private Fensarex.Editor.Gui.TreeView _treeViewModel = null;
        /// <summary>
        /// Maps each loaded IconId to its index in _treeView.ImageList, filled through the out
        /// parameter of Images.GetIcons. It stays null until a non-empty icon list has been loaded,
        /// and while it is null nodes get no image index and the icon and tooltip refreshes are
        /// skipped.
        /// </summary>
        private Dictionary<IconId, int> _indexDict = null;
        /// <summary>
        /// True while Refill or ApplySelection push the model's selection into the view, so
        /// HandleAfterSelect does not report that selection back to the model.
        /// </summary>
        private bool _duringInvalidate = false;
        /// <summary>
        /// Set by SetTreeViewModel; when true, every user selection recomputes the icons of all
        /// nodes.
        /// </summary>
        private bool _allowIconUpdates = false;
        /// <summary>
        /// Insertion marker shown above or below a node while dragging; it exists only after
        /// initDragAndDrop.
        /// </summary>
        private LineControl _lineControl = null;
        /// <summary>
        /// Last hover zone computed during a drag. A new zone is compared with it, so highlighting
        /// is only redrawn when the zone changes.
        /// </summary>
        private TreeViewItemPosition _dropLocation;
        /// <summary>
        /// Node most recently highlighted during a drag, kept so its colors can be restored when
        /// the cursor moves on or leaves.
        /// </summary>
        private TreeNode _currentNode = null;
        /// <summary>
        /// Kept so Refill knows whether the QuickBox icon list must be rebuilt.
        /// </summary>
        private TreeViewType _treeViewType;
        /// <summary>
        /// Receives the model's allowConfirm() result each time EnableOkButton runs.
        /// </summary>
        private OkButtonEnableHandler _myOkButtonEnableHandler = null;

        private System.ComponentModel.IContainer components;
        private ToolStrip _toolStrip;
        private ToolStripButton newSiteButton;
        private ToolStripButton newBuildingButton;
        private ToolStripButton newStoreyButton;
        private ToolStripButton newSpaceButton;
        private ToolStripButton deleteLevelButton;
        private MultiSelectTreeView _treeView;

        public TreeViewControl()
        {
            // Must come first because it creates _treeView, which the following lines configure
            // and subscribe to.
            InitializeComponent();

            _treeView.ShowNodeToolTips = true;
            _treeView.HideSelection = false;
            _treeView.AfterSelect += HandleAfterSelect;
            _treeView.AfterExpand += HandleAfterExpandCollapse;
            _treeView.AfterCollapse += HandleAfterExpandCollapse;
            // Receives the items whose check state changed and the new value, and forwards them to
            // the model as a batch.
            _treeView.ExecuteCheckedEvent += ExecuteCheckedOperations;

            _treeView.AfterLabelEdit += HandleAfterLabelEdit;
            _treeView.BeforeLabelEdit += HandleBeforeLabelEdit;
        }

        /// <summary>
        /// Only nodes with a parent may be renamed, and renaming works only after
        /// AllowEditSelectedNodeName has turned on LabelEdit.
        /// </summary>
        private void HandleBeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // The root item is not supposed to be edited.
            if (e.Node.Parent == null)
            {
                e.CancelEdit = true;
            }
        }

        private void HandleAfterLabelEdit(object sender, NodeLabelEditEventArgs args)
        {
            if (System.Object.ReferenceEquals(args, System.EventArgs.Empty))
            {
                return;
            }

            // WinForms passes a null Label when an edit ends without a change, so unchanged, empty
            // and blank names are all cancelled and the old text stays.
            if (string.IsNullOrWhiteSpace(args.Label))
            {
                args.CancelEdit = true;
                return;
            }

            // The model is notified later through the message loop, after this event has returned
            // and the tree has committed the new label, so the model may act on the tree without
            // interfering with the edit still in progress.
            this.BeginInvoke(new Action(() =>
            {
                var oldTreeViewItem = args.Node.Tag as TreeViewItem;
                _treeViewModel.OnItemNameChanged(oldTreeViewItem, args.Label);
            }));
        }

        #region toolstrip
        
        /// <summary>
        /// The tool strip created in InitializeComponent; Refill and ApplySelection invalidate it
        /// so it repaints.
        /// </summary>
        public ToolStrip Tools
        {
            get { return _toolStrip; }
        }

        #endregion

        #region TreeViewPopulation
        
        /// <summary>
        /// Adds the icon id of the item and of all its descendants, including hidden ones; the
        /// HashSet drops duplicates.
        /// </summary>
        public void GetIconsRecursive(HashSet<IconId> iconIds, TreeViewItem item)
        {
            iconIds.Add((IconId)item.GetIconId());

            foreach (TreeViewItem subItem in item.GetChildren())
            {
                GetIconsRecursive(iconIds, subItem);
            }
        }

        /// <summary>
        /// Picks the icon ids for the tree type and loads them at 16 px into the tree's ImageList.
        /// Images.GetIcons also returns the IconId-to-index map. Every type except QuickBox uses a
        /// fixed list, and QuickBox collects the ids its items use.
        /// </summary>
        private void InitIconList(TreeViewType treeViewType)
        {
            IEnumerable<IconId> imageList;

            switch (treeViewType)
            {
                case TreeViewType.SpatialStructure:
                { 
                    // Only icons for spatial structure are included to save space.
                    // Refresh icons if necessary.     
                    imageList = new List<IconId>
                    { 
                        IconId.IFCDocument,
                        IconId.IFCSite,
                        IconId.IFCBuilding,
                        IconId.IFCBuildingStorey,
                        IconId.IFCSpace,
                        IconId.IFCObject,
                        IconId.IFCObjectWarning,
                        IconId.IFCCurtainWall,
                        IconId.IFCCurtainWallWarning,
                        IconId.IFCCurtainWallObjectWarning,
                        IconId.Processing,
                        IconId.IfcWindow,
                        IconId.IfcWindowWarning,
                        IconId.IfcWindowObjectWarning,
                        IconId.IFCDoor,
                        IconId.IFCDoorWarning,
                        IconId.IFCDoorObjectWarning,
                        IconId.IFCWall,
                        IconId.IFCWallWarning,
                        IconId.IFCWallObjectWarning,
                        IconId.IfcSlab,
                        IconId.IfcSlabWarning,
                        IconId.IfcSlabObjectWarning,
                        IconId.IfcPlate,
                        IconId.IfcPlateWarning,
                        IconId.IfcPlateObjectWarning,
                        IconId.IFCNotdefined,
                        IconId.IFCNotdefinedWarning,
                        IconId.IFCNotdefinedObjectWarning,
                        IconId.IFCOutlet,
                        IconId.IFCOutletWarning,
                        IconId.IFCOutletObjectWarning,
                        IconId.IFCLightFixture,
                        IconId.IFCLightFixtureWarning,
                        IconId.IFCLightFixtureObjectWarning,
                        IconId.IFCSensor,
                        IconId.IFCSensorWarning,
                        IconId.IFCSensorObjectWarning,
                        IconId.IFCFurniture,
                        IconId.IFCFurnitureWarning,
                        IconId.IFCFurnitureObjectWarning,
                        IconId.IFCFlowTerminal,
                        IconId.IFCFlowTerminalWarning,
                        IconId.IFCFlowTerminalObjectWarning,
                        IconId.IFCDistributionControlElement,
                        IconId.IFCDistributionControlElementWarning,
                        IconId.IFCDistributionControlElementObjectWarning,
                        IconId.IFCFurnishingElement,
                        IconId.IFCFurnishingElementWarning,
                        IconId.IFCFurnishingElementObjectWarning,
                        IconId.IFCElectricDistributionBoard,
                        IconId.IFCElectricDistributionBoardWarning,
                        IconId.IFCElectricDistributionBoardObjectWarning,
                        IconId.IFCElectricAppliance,
                        IconId.IFCElectricApplianceWarning,
                        IconId.IFCElectricApplianceObjectWarning,
                        IconId.IFCCovering,
                        IconId.IFCCoveringWarning,
                        IconId.IFCCoveringObjectWarning
                    };
                    break;
                }
                case TreeViewType.SubModel:
                {
                    imageList = new List<IconId>
                    {
                        IconId.SubModelUnavailable,
                        IconId.SubModelRelated,
                        IconId.SubModelSelected,
                        IconId.SubModelViewsForward,
                        IconId.SubModelModelRefNotFound,
                        IconId.Processing,
                        IconId.SubModelCrossRef,
                        IconId.SubModelViewsBackward,
                        IconId.SubModelSharedSymbol,
                        IconId.SubModelLocked
                    };
                    break;
                }
                case TreeViewType.ViewModel:
                {
                    imageList = new List<IconId>
                    {
                        IconId.SubModelDetail,
                        IconId.SubModelView,
                        IconId.SubModelRelated,
                        IconId.SubModelSelected,
                        IconId.SubModelCrossRef
                    };
                    break;
                }
                case TreeViewType.ModelRef:
                {
                    imageList = new List<IconId>
                    {
                       IconId.ModelRefFile, 
                       IconId.SubModelSelected,
                       IconId.SubModelModelRefNotFound,
                       IconId.Processing
                    };
                    break;
                }
                case TreeViewType.ViewOrSubModel:
                {
                    imageList = new List<IconId>
                    {
                        IconId.SubModelDetail,
                        IconId.SubModelView,
                        IconId.SubModelUnavailable,
                        IconId.SubModelRelated,
                        IconId.Processing,
                        IconId.SubModelCrossRef,
                        IconId.SubModelSelected,
                        IconId.SubModelViewsForward,
                        IconId.SubModelViewsBackward,
                        IconId.SubModelSharedSymbol,
                        IconId.SubModelLocked
                    };
                    break;
                }
                // Reads the model's current items, so this case needs _treeViewModel to be set
                // already. SubModelRelated is always added, even when no item uses it.
                case TreeViewType.QuickBox:
                {
                    // Dynamically create list
                    HashSet<IconId> iconIds = new HashSet<IconId>();
                    foreach (TreeViewItem item in _treeViewModel.GetTreeViewItems())
                    {
                        GetIconsRecursive(iconIds, item);
                    }
                    iconIds.Add(IconId.SubModelRelated);
                    imageList = iconIds;
                    break;
                }
                default:
                {
                    imageList = new List<IconId>();   
                    break;
                }
            }

            // An empty list, as in the default case, leaves the previous ImageList and _indexDict
            // in place.
            if (imageList != null && imageList.Any())
            {
                _treeView.ImageList = Images.GetIcons(IconSize.Small16, imageList, out _indexDict);
            }

            // Stored so Refill can rebuild the QuickBox icon list later.
            _treeViewType = treeViewType;
        }

        /// <summary>
        /// Binds a model to the control. Icons load first because CreateTreeNode looks up
        /// _indexDict, InitTreeView then builds the nodes, and the model is registered only once
        /// the tree exists.
        /// </summary>
        public void SetTreeViewModel(Fensarex.Editor.Gui.TreeView treeViewModel, TreeViewType treeViewType, bool allowIconUpdates)
        {
            _treeViewModel = treeViewModel;
            _allowIconUpdates = allowIconUpdates;

            InitIconList(treeViewType);

            InitTreeView();

            // important to be after InitTreeView!
            treeViewModel.OnCreate(this); // register ourself
            SetSelection();
        }

        /// <summary>
        /// Copies the model's selection into the view by GUID, which works because CreateTreeNode
        /// stores each item's GUID as the node Name. In single-select mode nothing is selected when
        /// the model has no selection. The first selected node is then scrolled into view.
        /// </summary>
        public void SetSelection()
        {
            if (_treeView.AllowMultiSelect)
            {
                var multiSelection = _treeViewModel.GetMultiSelection();
                var nodeGuids = new List<string>(multiSelection.Count);
                foreach (TreeViewItem t in multiSelection)
                {
                    nodeGuids.Add(t.GetGuid());
                }

                _treeView.SelectNodes(nodeGuids);
            }
            else
            {
                TreeViewItem selected = _treeViewModel.GetSelected();

                if (selected != null)
                {
                    _treeView.SelectNode(selected.GetGuid());
                }
            }

            var selectedNodes = _treeView.SelectedNodes;
            if (selectedNodes.Count > 0)
            {
                selectedNodes[0].EnsureVisible();
            }
        }

        /// <summary>
        /// Subscribes in addition to HandleAfterSelect and runs after it. Each call adds another
        /// subscription, and the same holds for the two setters below.
        /// </summary>
        public void setAfterSelectHandler(TreeViewEventHandler handler)
        {
            _treeView.AfterSelect += handler;
        }

        public void setNodeMouseClickHandler(TreeNodeMouseClickEventHandler handler)
        {
            _treeView.NodeMouseClick += handler;
        }

        public void setNodeMouseDoubleClickHandler(TreeNodeMouseClickEventHandler handler)
        {
            _treeView.NodeMouseDoubleClick += handler;
        }

        /// <summary>
        /// Reports the current confirm state immediately, so the model must already be set.
        /// </summary>
        public void setEnableOkButtonHandler(OkButtonEnableHandler handler)
        {
            _myOkButtonEnableHandler = handler;
            EnableOkButton();
        }

        private void InitTreeView()
        {
            // The model decides checkboxes, multi-select, tri-state and whether it handles
            // dependent checkbox changes itself, before any node is created.
            _treeView.CheckBoxes = _treeViewModel.withCheckBoxes();
            _treeView.AllowMultiSelect = _treeViewModel.allowMultiSelect();
            _treeView.CheckBoxesTriState = _treeViewModel.withTriState();
            _treeView.ChangeAffectedCheckboxesIsHandledByModel = _treeViewModel.handelsChangedAffectedCheckboxes();
            _treeView.setThemed(true); // set the theme AFTER the setting "CheckBoxes = true" !!!

            FillTreeView();

            // Reports the confirm state once the tree has been filled.
            EnableOkButton();
        }

        /// <summary>
        /// Reassigns the icon from the item's current IconId, recursively. Every item's icon must
        /// be in the loaded list, because the dictionary indexer throws for a missing key, and
        /// every node's Tag must hold a TreeViewItem.
        /// </summary>
        private void UpdateIconsRecursive(TreeNode node)
        {
            TreeViewItem tvi = node.Tag as TreeViewItem;
            node.ImageIndex = _indexDict[(IconId)tvi.GetIconId()];
            node.SelectedImageIndex = node.ImageIndex;
            foreach (TreeNode subNode in node.Nodes)
            {
                UpdateIconsRecursive(subNode);
            }
        }

        /// <summary>
        /// With refresh false the caller can repaint once itself. The icon walk is skipped when no
        /// icons are loaded, but the confirm state is always reported.
        /// </summary>
        private void UpdateAllIcons(bool refresh = true)
        {
            if (_indexDict != null)
            {
                foreach (TreeNode node in _treeView.Nodes)
                {
                    UpdateIconsRecursive(node);
                }

                if (refresh)
                {
                    _treeView.Refresh();
                }
            }
            EnableOkButton();
        }

        /// <summary>
        /// Copies each item's current description into its node's tooltip, recursively.
        /// </summary>
        private void UpdateToolTipsRecursive(TreeNode node)
        {
            TreeViewItem tvi = node.Tag as TreeViewItem;
            node.ToolTipText = tvi.GetDescription();
            foreach (TreeNode subNode in node.Nodes)
            {
                UpdateToolTipsRecursive(subNode);
            }
        }

        private void UpdateAllToolTips(bool refresh = true)
        {
            // Tooltips are also refreshed only when an icon map has been loaded.
            if (_indexDict != null)
            {
                foreach (TreeNode node in _treeView.Nodes)
                {
                    UpdateToolTipsRecursive(node);
                }

                if (refresh)
                {
                    _treeView.Refresh();
                }
            }
            EnableOkButton();
        }

        void ITreeViewControl.UpdateIcons()
        {
            UpdateAllIcons(true);
        }

        /// <summary>
        /// Queues the icon update to run later on the control's UI thread instead of running it
        /// inside the caller's call.
        /// </summary>
        void ITreeViewControl.UpdateIconsLater()
        {
            BeginInvoke(new MethodInvoker(() => UpdateAllIcons(true)));
        }

        /// <summary>
        /// Reports user selection changes to the model unless _duringInvalidate is set.
        /// Multi-select sends all selected items, and single-select sends only the event node's
        /// item when its Tag is one.
        /// </summary>
        private void HandleAfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!_duringInvalidate)
            {
                if(_treeView.AllowMultiSelect)
                {
                    var tis = new List<TreeViewItem>();
                    foreach(TreeNode _node in _treeView.SelectedNodes)
                    {
                        tis.Add((_node.Tag as TreeViewItem));
                    }
                    _treeViewModel.OnSelectionChanged(tis);
                }
                else
                {
                    TreeViewItem tvi = e.Node.Tag as TreeViewItem;
                    if (tvi != null)
                    {
                        _treeViewModel.OnSelectionChanged(tvi);
                    }
                }

                // Icons are updated without repainting, because the tooltip update right after
                // repaints once for both.
                if (_allowIconUpdates)
                {
                    UpdateAllIcons(false);
                }

                UpdateAllToolTips(true);
            }
        }

        /// <summary>
        /// Discards every node and rebuilds from the model, so expansion comes only from each
        /// item's IsExpanded. A hidden top-level item drops its whole subtree.
        /// </summary>
        private void FillTreeView()
        {
            _treeView.Nodes.Clear();

            foreach (TreeViewItem item in _treeViewModel.GetTreeViewItems())
            {
                // root nodes should be hidden also
                if(!item.IsItemHidden())
                {
                    // Each node starts with the tree's own colors, which ResetNodeColors restores
                    // after drag highlighting.
                    _treeView.Nodes.Add(CreateTreeNode(item,_treeView.BackColor,_treeView.ForeColor));
                }
            }
        }

        /// <summary>
        /// Builds a node and its visible descendants recursively. The node copies the item's name,
        /// description and check state, and its Tag and Name let the rest of the control map nodes
        /// back to items and GUIDs.
        /// </summary>
        private TreeNode CreateTreeNode(TreeViewItem treeViewItem, Color back, Color fore)
        {
            TreeNode node = new TreeNode();
            node.Text = treeViewItem.GetName();
            node.ToolTipText = treeViewItem.GetDescription();
            node.Checked = treeViewItem.IsChecked();
            node.Tag = treeViewItem; // store ourselves
            node.Name = treeViewItem.GetGuid(); // used for identification
            node.ForeColor = fore;
            node.BackColor = back;
            
            if (_indexDict != null)
            {
                IconId iconId = (IconId)treeViewItem.GetIconId();
                node.ImageIndex = _indexDict[iconId];
            }

            // The selected node shows the same icon, or keeps the default index when no icon map
            // exists.
            node.SelectedImageIndex = node.ImageIndex;

            foreach (var subItem in treeViewItem.GetChildren())
            {
                if (!subItem.IsItemHidden()) // skip these nodes (e.g. IfcSpace nodes while showing storeys and spaces aside)
                {
                    node.Nodes.Add(CreateTreeNode(subItem, back, fore));
                }
            }

            if (treeViewItem.IsExpanded())
            {
                node.Expand();
            }

            return node;
        }

        /// <summary>
        /// Sends a batch of check changes to the model and then reports the confirm state again,
        /// since allowConfirm may now answer differently.
        /// </summary>
        private void ExecuteCheckedOperations(List<TreeViewItem> checkedItems, bool value)
        {
            _treeViewModel.OnChecked(checkedItems, value);
            EnableOkButton();
        }

        /// <summary>
        /// Does nothing until setEnableOkButtonHandler has supplied a callback.
        /// </summary>
        public void EnableOkButton()
        {
            if (_myOkButtonEnableHandler != null)
            {
                _myOkButtonEnableHandler(_treeViewModel.allowConfirm());
            }
        }
        #endregion

        #region ExpandCollapse
        /// <summary>
        /// Keeps the model's expansion flag in step with the view, and FillTreeView reads that flag
        /// back through IsExpanded when it rebuilds nodes.
        /// </summary>
        private void HandleAfterExpandCollapse(object sender, TreeViewEventArgs e)
        {
            TreeViewItem tvi = e.Node.Tag as TreeViewItem;
            if (tvi != null)
            {
                _treeViewModel.OnExpanded(tvi, e.Node.IsExpanded);
            }
        }

        #endregion

        #region ITreeViewControl Members
        /// <summary>
        /// base.Dispose() runs Dispose(true), which also frees the model; the tool strip is
        /// disposed afterwards.
        /// </summary>
        public void Dispose()
        {
            base.Dispose();
            _toolStrip.Dispose();
        }

        /// <summary>
        /// Afterwards the model is gone, so SetTreeViewModel must run again before other members
        /// are used.
        /// </summary>
        public void ResetTree()
        {
            _treeView.Nodes.Clear();
            FreeTreeViewModel();
        }

        /// <summary>
        /// OnDestroy comes before Dispose, and the field is nulled so a second call, such as
        /// ResetTree followed by disposal, does nothing.
        /// </summary>
        private void FreeTreeViewModel()
        {
            if (_treeViewModel == null)
                return;
            _treeViewModel.OnDestroy();
            _treeViewModel.Dispose();
            _treeViewModel = null;
        }

        /// <summary>
        /// Raised at the end of every Refill, after nodes and selection have been rebuilt.
        /// </summary>
        public event EventHandler TreeRefreshed;

        /// <summary>
        /// Full rebuild requested by the model: icons are rebuilt for QuickBox, all nodes are
        /// rebuilt, the selection is applied without echo, the tool strip repaints, and listeners
        /// are notified.
        /// </summary>
        void ITreeViewControl.Refill()
        {
            if (_treeViewType == TreeViewType.QuickBox)
            {
                // The icons in use may have changed, so
                // re-generate the list.
                InitIconList(_treeViewType);
            }

            FillTreeView();

            _treeView.Refresh();
            _duringInvalidate = true; // don't propagate our setting to the our model
            SetSelection();
            _duringInvalidate = false;

            Tools.Invalidate();

            TreeRefreshed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Same as the second half of Refill: applies the model's selection without rebuilding
        /// nodes.
        /// </summary>
        void ITreeViewControl.ApplySelection()
        {
            _treeView.Refresh();
            _duringInvalidate = true; // don't propagate our setting to the our model
            SetSelection();
            _duringInvalidate = false;

            Tools.Invalidate();
        }

        /// <summary>
        /// Needs a selected node and LabelEdit enabled; HandleBeforeLabelEdit still refuses
        /// top-level nodes.
        /// </summary>
        void ITreeViewControl.EditSelectedNodeName()
        {
            _treeView.SelectedNode.BeginEdit();
        }

        public void AllowEditSelectedNodeName()
        {
            _treeView.LabelEdit = true;
        }

        /// <summary>
        /// Builds the path of sibling indices from the top level down. Example: the third child
        /// (Index 2) of the second top-level node (Index 1) collects [2, 1] and is reversed to [1,
        /// 2].
        /// </summary>
        private List<int> nodeToTreeIndex(TreeNode node)
        {
            List<int> result = new List<int>();
            while (true)
            {
                result.Add(node.Index);
                if (node.Level == 0)
                    break;
                node = node.Parent;
            }

            result.Reverse();
            return result;
        }

        /// <summary>
        /// Follows a path from the top level down. It returns null when an index is too large, for
        /// example [1, 5] when the second top-level node has three children, and also for an empty
        /// path.
        /// </summary>
        private TreeNode treeIndexToNode(List<int> treeIndex)
        {
            TreeNodeCollection tnc = _treeView.Nodes;
            TreeNode result = null;
            foreach (int index in treeIndex)
            {
                if (index >= tnc.Count)
                {
                    return null;
                }
                result = tnc[index];
                tnc = result.Nodes;
            }
            return result;
        }

        /// <summary>
        /// Records the first visible row as an index path. The path stays usable after FillTreeView
        /// replaces every node object, as long as the structure is unchanged; an empty list means
        /// no top node.
        /// </summary>
        public List<int> GetTopNodeIndex()
        {
            if (_treeView.TopNode == null)
            {
                return new List<int>();
            }
            return nodeToTreeIndex(_treeView.TopNode);
        }

        /// <summary>
        /// Restores the first visible row from a path produced by GetTopNodeIndex.
        /// </summary>
        public void SetTopNodeIndex(ref List<int> index)
        {
            _treeView.TopNode = treeIndexToNode(index);
        }

        /// <summary>
        /// Drag and drop is opt-in. Each call adds another marker line and subscribes the handlers
        /// again. The marker is a child of the tree, so its Location uses the same client
        /// coordinates as node.Bounds.
        /// </summary>
        public void initDragAndDrop()
        {
            _lineControl = new LineControl(50, 2, SystemColors.Highlight);
            _lineControl.Visible = false;
            _lineControl.Location = new Point(0, 0);
            _treeView.Controls.Add(_lineControl);

            _treeView.ItemDrag += HandleItemDrag;
            _treeView.DragEnter += HandleDragEnter;
            _treeView.DragOver += HandleDragOver;
            _treeView.DragDrop += HandleDragDrop;
            _treeView.DragLeave += HandleDragLeave;
        }

        /// <summary>
        /// Only items whose canMove is not NotSupported start a drag. DoDragDrop blocks until the
        /// drag ends, so AllowDrop is on only while this control's own drag runs.
        /// </summary>
        private void HandleItemDrag(object sender, ItemDragEventArgs args)
        {
            TreeNode node = args.Item as TreeNode;
            if (node != null)
            {
                TreeViewItemCanMove priorityMoveSupport = (node.Tag as TreeViewItem).canMove();
                if (priorityMoveSupport != TreeViewItemCanMove.NotSupported)
                {
                    // allow our treeview to receive dropped nodes
                    _treeView.AllowDrop = true;
                    // start dragging
                    DoDragDrop(args.Item, DragDropEffects.Move);
                    _treeView.AllowDrop = false;
                }
            }
        }

        /// <summary>
        /// Runs repeatedly while a drag moves over the tree. It scrolls one row per event near the
        /// top or bottom edge, for example when Y is above 70 for a client height of 75, then
        /// updates the drop highlight.
        /// </summary>
        private void HandleDragOver(object sender, DragEventArgs args)
        {
            const int scrollRange = 5; // From Borders in pixels.

            // Drag event coordinates are in screen space and must be converted to tree client
            // coordinates.
            Point clientPoint = _treeView.PointToClient(new Point(args.X, args.Y));

            // Scroll.
            if (clientPoint.Y < scrollRange && _treeView.TopNode.PrevVisibleNode != null)
            {
                _treeView.TopNode = _treeView.TopNode.PrevVisibleNode;
            }
            else if (clientPoint.Y > _treeView.ClientSize.Height - scrollRange && _treeView.TopNode.NextVisibleNode != null)
            {
                _treeView.TopNode = _treeView.TopNode.NextVisibleNode;
            }

            // Check if a rect is hooverd by cursor.
            var nodeUnderMouse = _treeView.GetNodeAt(clientPoint);
            TreeViewItemPosition newDropLocation = CalculateNodeHooverArea(nodeUnderMouse, clientPoint);

            // GetData returns null when the dragged data is not a TreeNode, and then nothing is
            // highlighted.
            TreeNode draggetNode = (TreeNode)args.Data.GetData(typeof(TreeNode));
            // Highlighting is recomputed only when the zone differs from the last one and both a
            // target node and a dragged node exist.
            if (_dropLocation != newDropLocation && nodeUnderMouse != null && draggetNode != null)
            {
                if (_currentNode != null && !ReferenceEquals(_currentNode, nodeUnderMouse))
                {
                    ResetNodeColors(_currentNode);
                }

                bool canBeDropped = (draggetNode.Tag as TreeViewItem).canDropOn(nodeUnderMouse.Tag as TreeViewItem, newDropLocation);
                HighlightPosition(newDropLocation, nodeUnderMouse, canBeDropped);
                _dropLocation = newDropLocation;
                _currentNode = nodeUnderMouse;
            }
            else if (nodeUnderMouse == null)
            {
                _lineControl.Visible = false;
                _dropLocation = TreeViewItemPosition.MiddleArea;
            }
        }

        private TreeNode pickNode(int x, int y)
        {
            Point point = _treeView.PointToClient(new Point(x, y));
            return _treeView.GetNodeAt(point);
        }

        /// <summary>
        /// Every drag entering the tree is accepted as a move; each target is checked later through
        /// canDropOn.
        /// </summary>
        private void HandleDragEnter(object sender, DragEventArgs args)
        {
            args.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Recomputes the target and zone from the drop point instead of reusing the hover state,
        /// and checks canDropOn again. The model then gets the dragged item, the target's index
        /// among its siblings, the target item and the zone.
        /// </summary>
        private void HandleDragDrop(object sender, DragEventArgs args)
        {
            TreeNode target = pickNode(args.X, args.Y);

            if (target != null)
            {
                TreeNode dropedNode = (TreeNode)args.Data.GetData(typeof(TreeNode));
                Point clientPoint = _treeView.PointToClient(new Point(args.X, args.Y));
                TreeViewItemPosition dropPosition = CalculateNodeHooverArea(target, clientPoint);
                if ((dropedNode.Tag as TreeViewItem).canDropOn(target.Tag as TreeViewItem, dropPosition))
                {
                    _treeViewModel.OnMovedWithPosition((dropedNode.Tag as TreeViewItem), target.Index, target.Tag as TreeViewItem, dropPosition);
                }
            }
            _treeView.AllowDrop = false;
            _lineControl.Visible = false;
        }

        /// <summary>
        /// Hides the marker and restores the last highlighted node's colors when the drag leaves
        /// the tree.
        /// </summary>
        private void HandleDragLeave(object sender, EventArgs args)
        {
            _lineControl.Visible = false;
            ResetNodeColors(_currentNode);
        }

        /// <summary>
        /// The top 5 px of a node are TopHalf, the bottom 5 px are BottomHalf, and the rest is
        /// MiddleArea, as is a missing node. Example: Bounds Top 40 and Bottom 56 give TopHalf for
        /// Y 40 to 44, MiddleArea for 45 to 51 and BottomHalf for 52 to 55.
        /// </summary>
        private static TreeViewItemPosition CalculateNodeHooverArea(TreeNode node, Point pointInTree)
        {
            if (node != null)
            {
                Rectangle rect = node.Bounds;

                const int hooverOfs = 5;
                if (pointInTree.Y < rect.Top + hooverOfs)
                {
                    return TreeViewItemPosition.TopHalf;
                }
                if (pointInTree.Y > rect.Bottom - hooverOfs)
                {
                    return TreeViewItemPosition.BottomHalf;
                }
            }

            return TreeViewItemPosition.MiddleArea;
        }

        /// <summary>
        /// Top and bottom zones show the marker line at the node's edge, the middle zone paints the
        /// node in highlight colors to mark dropping onto it, and a refused drop shows nothing.
        /// </summary>
        private void HighlightPosition(TreeViewItemPosition position, TreeNode node, bool canDropOn)
        {
            const int yAlignment = 1;
            if (position == TreeViewItemPosition.TopHalf & canDropOn)
            {
                _lineControl.Location = new Point(node.Bounds.X, node.Bounds.Y - yAlignment);
                _lineControl.Visible = true;
                ResetNodeColors(node);
            }
            else if (position == TreeViewItemPosition.BottomHalf & canDropOn)
            {
                // Example: Bounds Y 32 and Height 16 place the line at y 47, 1 px above the node's
                // bottom edge.
                _lineControl.Location = new Point(node.Bounds.X, node.Bounds.Y + node.Bounds.Height - yAlignment);
                _lineControl.Visible = true;
                ResetNodeColors(node);
            }
            else if (position == TreeViewItemPosition.MiddleArea & canDropOn)
            {
                _lineControl.Visible = false;
                node.BackColor = SystemColors.Highlight;
                node.ForeColor = SystemColors.HighlightText;
            }
            else
            {
                _lineControl.Visible = false;
                ResetNodeColors(node);
            }
        }

        /// <summary>
        /// Selected nodes keep their colors so the selection stays visible; a null node is ignored.
        /// </summary>
        private void ResetNodeColors(TreeNode node)
        {
            if (node != null && !_treeView.SelectedNodes.Contains(node))
            {
                node.BackColor = _treeView.BackColor;
                node.ForeColor = _treeView.ForeColor;
            }
        }

        /// <summary>
        /// The toolbar and context-menu controls come from the model, so it must be set.
        /// </summary>
        public List<Fensarex.Editor.Dynabar.Control> GetToolStripControls()
        {
            return _treeViewModel.GetToolStripControls();
        }

        public List<Fensarex.Editor.Dynabar.Control> GetContextMenuControls()
        {
            return _treeViewModel.GetContextMenuControls();
        }

        #endregion

        /// <summary>
        /// Frees designer components, then the base control, then the model. Public Dispose()
        /// reaches this through base.Dispose().
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            if (disposing)
            {
                FreeTreeViewModel();
            }
        }

        /// <summary>
        /// Creates the tool strip with five image-only buttons, their images coming from the
        /// resource file, and a tree that fills the area below. The tree is added before the strip
        /// so that, under WinForms docking order, the strip claims the top edge first and the tree
        /// takes the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeViewControl));
            _toolStrip = new ToolStrip();
            newSiteButton = new ToolStripButton();
            newBuildingButton = new ToolStripButton();
            newStoreyButton = new ToolStripButton();
            newSpaceButton = new ToolStripButton();
            deleteLevelButton = new ToolStripButton();
            _treeView = new MultiSelectTreeView();
            _toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // _toolStrip
            // 
            _toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            _toolStrip.Items.AddRange(new ToolStripItem[] { newSiteButton, newBuildingButton, newStoreyButton, newSpaceButton, deleteLevelButton });
            _toolStrip.Location = new Point(0, 0);
            _toolStrip.Name = "_toolStrip";
            _toolStrip.Size = new Size(150, 25);
            _toolStrip.TabIndex = 0;
            _toolStrip.Text = "toolStrip1";
            // 
            // newSiteButton
            // 
            newSiteButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            newSiteButton.Image = (Image)resources.GetObject("newSiteButton.Image");
            newSiteButton.ImageTransparentColor = Color.Magenta;
            newSiteButton.Name = "newSiteButton";
            newSiteButton.Size = new Size(23, 22);
            newSiteButton.Text = "neues Gelände";
            // 
            // newBuildingButton
            // 
            newBuildingButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            newBuildingButton.Image = (Image)resources.GetObject("newBuildingButton.Image");
            newBuildingButton.ImageTransparentColor = Color.Magenta;
            newBuildingButton.Name = "newBuildingButton";
            newBuildingButton.Size = new Size(23, 22);
            newBuildingButton.Text = "neues Gebäude";
            // 
            // newStoreyButton
            // 
            newStoreyButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            newStoreyButton.Image = (Image)resources.GetObject("newStoreyButton.Image");
            newStoreyButton.ImageTransparentColor = Color.Magenta;
            newStoreyButton.Name = "newStoreyButton";
            newStoreyButton.RightToLeftAutoMirrorImage = true;
            newStoreyButton.Size = new Size(23, 22);
            newStoreyButton.Text = "neues Stockwerk";
            // 
            // newSpaceButton
            // 
            newSpaceButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            newSpaceButton.Image = (Image)resources.GetObject("newSpaceButton.Image");
            newSpaceButton.ImageTransparentColor = Color.Magenta;
            newSpaceButton.Name = "newSpaceButton";
            newSpaceButton.Size = new Size(23, 22);
            newSpaceButton.Text = "neuer Raum";
            // 
            // deleteLevelButton
            // 
            deleteLevelButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            deleteLevelButton.Image = (Image)resources.GetObject("deleteLevelButton.Image");
            deleteLevelButton.ImageTransparentColor = Color.Magenta;
            deleteLevelButton.Name = "deleteLevelButton";
            deleteLevelButton.Size = new Size(23, 22);
            deleteLevelButton.Text = "Level löschen";
            // 
            // _treeView
            // 
            _treeView.AllowMultiSelect = false;
            _treeView.Dock = DockStyle.Fill;
            _treeView.HideSelection = false;
            _treeView.Location = new Point(0, 25);
            _treeView.Name = "_treeView";
            _treeView.SelectedNodes = (List<TreeNode>)resources.GetObject("_treeView.SelectedNodes");
            _treeView.Size = new Size(150, 75);
            _treeView.TabIndex = 1;
            // 
            // TreeViewControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(_treeView);
            this.Controls.Add(_toolStrip);
            this.Name = "TreeViewControl";
            this.Size = new Size(150, 100);
            _toolStrip.ResumeLayout(false);
            _toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
