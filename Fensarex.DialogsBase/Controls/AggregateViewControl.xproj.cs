/*
 * Binds a tree model of aggregates to the Windows Forms tree view and relays the user's tree
 * actions back to that model. SetTreeViewModel stores the model, builds an icon list, rebuilds
 * every node from the model's aggregates, hands itself to the model and restores the prior
 * selection. Each node keeps its aggregate in Tag and its GUID in Name, which the select, check,
 * expand, collapse and drag handlers use to report to the model. Invalidate rebuilds the tree
 * while suppressing selection callbacks. FreeTreeViewModel destroys the model at most once,
 * whether it is reached by ResetTree, Dispose or the Disposed event.
 */
using System;
using System.Windows.Forms;
using Fensarex.Editor;
using Fensarex.Editor.Gui;
using Fensarex.Imagery;
using System.Linq;
using System.Collections.Generic;
using Fensarex.StrakonUtil;
using Fensarex.Editor.Brep;
using Fensarex.Editor.Base;

namespace Fensarex.DialogsBase.Controls
{
	public partial class AggregateViewControl : UserControl, ITreeViewControl
	{
		public AggregateViewControl ()
		{
			InitializeComponent ();
			// Tooltips show each aggregate's description, and HideSelection off keeps the selected
			// node highlighted after focus leaves the tree.
			_treeView.ShowNodeToolTips = true;
			_treeView.HideSelection = false;
			_treeView.AfterSelect += HandleAfterSelect;
			_treeView.AfterCheck += HandleAfterCheck;
			_treeView.CanCheckAsChild = CanCheckAsChild;
			_treeView.AfterExpand += HandleAfterExpandCollapse;
			_treeView.AfterCollapse += HandleAfterExpandCollapse;
			// Ties the model's lifetime to the control's, so disposing the control also destroys
			// and disposes the model.
			Disposed += (s, e) => FreeTreeViewModel ();
		}

		public ToolStrip Tools
		{
			get { return _toolStrip; }
		}

		public void setDrawDark(bool dark)
		{
			_treeView.setDrawDark(dark);
		}

		public void setDrawThemed(bool themed)
		{
			_treeView.setThemed(themed);
		}

		Gui.TreeView _treeViewModel;

		public void SetTreeViewModel (Gui.TreeView treeViewModel, IEnumerable<IconId> iconIds)
		{
			 _treeViewModel = treeViewModel;
			_treeView.BackColor =
				StrakonColor.ColorFromUint(Gui.TreeView.backgroundColor());
			// The selection is read from the incoming model before the tree is rebuilt, so it can
			// be reselected once the matching node exists.
			Gui.Aggregate oldSel = _treeViewModel.GetSelected();
			// When no icon IDs are given, the image list and index map from any earlier call stay
			// in place, and if none was ever built, nodes get no images.
			if (iconIds != null && iconIds.Count () > 0) {
				_treeView.ImageList = Images.GetIcons (IconSize.Size16x16, iconIds, out _indexDict);
			}
			InitTreeView ();
			// The model receives this control, which it can later use to request a rebuild through
			// Invalidate.
			treeViewModel.OnCreate (this);
			if (oldSel != null) {
				// Nodes are looked up by GUID, matching the Name each node gets in CreateTreeNode;
				// unlike Invalidate, no duringInvalidate guard is set here.
				_treeView.SelectNode (oldSel.GetGuid());
			}
		}

		public void setAfterSelectHandler(TreeViewEventHandler handler) {
			_treeView.AfterSelect += handler; }

		public void setNodeMouseClickHandler(TreeNodeMouseClickEventHandler handler)
		{
			_treeView.NodeMouseClick += handler;
		}

		Dictionary<Fensarex.Imagery.IconId, int> _indexDict;

		void InitTreeView ()
		{
			_treeView.Nodes.Clear ();
			// Check boxes are switched before nodes are added, so each node's Checked value
			// applies to a visible box.
			_treeView.CheckBoxes = _treeViewModel.showCheckBoxes();
			foreach (Aggregate aggregate in _treeViewModel.GetAggregates()) {
				_treeView.Nodes.Add (CreateTreeNode (aggregate));
			}
		}
		/// <summary>
		/// True only while Invalidate restores the old selection, so that programmatic reselection
		/// is not reported to the model as a user change.
		/// </summary>
		bool duringInvalidate;

		void HandleAfterSelect (object sender, TreeViewEventArgs e)
		{
			if (!duringInvalidate)
			{
				Aggregate node = e.Node.Tag as Aggregate;
				if (node != null)
					_treeViewModel.OnSelectionChanged (node);
			}
		}

		/// <summary>
		/// Builds the node and its whole subtree depth first.
		/// </summary>
		TreeNode CreateTreeNode (Aggregate aggregate)
		{
			TreeNode node = new TreeNode ();
			node.Text = aggregate.GetName ();
			node.ToolTipText = aggregate.GetDescription ();
			node.Checked = aggregate.IsChecked ();
			node.Tag = aggregate;
			node.Name = aggregate.GetGuid ();
			node.BackColor = Fensarex.StrakonUtil.StrakonColor.ColorFromUint(Gui.TreeView.backgroundColor());
			if (_indexDict != null)
				node.ImageIndex = _indexDict[(Fensarex.Imagery.IconId)aggregate.GetIconId()];
			node.SelectedImageIndex = node.ImageIndex;
			foreach (Aggregate ch in aggregate.GetChildren()) {
				node.Nodes.Add (CreateTreeNode (ch));
			}
			// The expansion state is applied after the children are added, so there are child
			// nodes to show.
			if(aggregate.IsExpanded())
				node.Expand();
			return node;
		}

		void HandleAfterCheck (object sender, TreeViewEventArgs e)
		{
			Aggregate node = e.Node.Tag as Aggregate;
			if (node != null)
				_treeViewModel.OnChecked (node, e.Node.Checked);
		}

		/// <summary>
		/// Supplied to the custom tree view as its check rule; nodes without an aggregate cannot be
		/// checked as children.
		/// </summary>
		bool CanCheckAsChild(TreeNode node)
		{
			Aggregate aggregate = node.Tag as Aggregate;
			if (aggregate == null) {
				return false;
			}
			return aggregate.canCheckAsChild();
		}

		void HandleAfterExpandCollapse (object sender, TreeViewEventArgs e)
		{
			Aggregate node = e.Node.Tag as Aggregate;
			if (node != null) {
				_treeViewModel.OnExpanded (node, e.Node.IsExpanded);
			}
		}
		/// <summary>
		/// Calling base.Dispose raises Disposed, which already frees the model, so the second
		/// FreeTreeViewModel call returns at its null check.
		/// </summary>
		public void Dispose(){
			base.Dispose();
			FreeTreeViewModel ();
			_toolStrip.Dispose();
		}

		/// <summary>
		/// After this call the control has no model, so Invalidate must not run until
		/// SetTreeViewModel is called again.
		/// </summary>
		public void ResetTree()
		{
			_treeView.Nodes.Clear();
			FreeTreeViewModel ();
		}

		private void FreeTreeViewModel() {
			if (_treeViewModel == null) {
				return;
			}
			Gui.TreeView model = _treeViewModel;
			// The field is cleared before OnDestroy and Dispose, so a call made again during
			// teardown returns early and the model is destroyed only once.
			_treeViewModel = null;
			model.OnDestroy ();
			model.Dispose();
		}

		void ITreeViewControl.Invalidate ()
		{
			Gui.Aggregate oldSel = _treeViewModel.GetSelected();
			InitTreeView ();
			_treeView.Refresh ();
			if (oldSel != null) {
				duringInvalidate = true;
				// SelectNode here reselects a node the model already treats as selected, so the
				// flag keeps HandleAfterSelect from reporting it again.
				_treeView.SelectNode (oldSel.GetGuid ());
				duringInvalidate = false;
			}
			Tools.Invalidate ();
		}

		/// <summary>
		/// Dragging works only after this is called; dropping is allowed only while a drag started
		/// here is in progress.
		/// </summary>
		public void initSameLevelDragAndDrop() {
			_treeView.ItemDrag += HandleItemDrag;
			_treeView.DragEnter += HandleDragEnter;
			_treeView.DragDrop += HandleDragDrop;
		}

		private void HandleItemDrag(Object sender, ItemDragEventArgs args) {
			TreeNode node = args.Item as TreeNode;
			// Only aggregates that report canMove start a drag.
			if (node != null && (node.Tag as Aggregate).canMove()) {
				_treeView.AllowDrop = true;
				DoDragDrop(args.Item, DragDropEffects.Move);
			}
		}

		private TreeNode pickNode (int x, int y) {
			// Drag event coordinates are in screen space and must be converted before the hit
			// test.
			System.Drawing.Point point = _treeView.PointToClient(new System.Drawing.Point(x, y));
			return _treeView.GetNodeAt(point);
		}

		private static bool areSiblings(TreeNode node1, TreeNode node2) {
			// Root nodes all have a null parent, so two different top-level nodes also count as
			// siblings.
			return node1 != null && node2 != null && node1 != node2 && node1.Parent == node2.Parent;
		}

		private void HandleDragEnter(Object sender, DragEventArgs args) {
			// Any drag is accepted as a move here; whether the target is valid is decided on drop.
			args.Effect = DragDropEffects.Move;
		}

		private void HandleDragDrop(Object sender, DragEventArgs args) {
			TreeNode node = pickNode (args.X, args.Y);
			TreeNode drag = args.Data.GetData(typeof(TreeNode)) as TreeNode;
			if (areSiblings(node, drag) && (node.Tag as Aggregate).canMove()) {
				// The dragged aggregate is moved to the target's position, so dropping a node onto
				// the sibling at index 2 calls OnMoved(dragged, 2).
				_treeViewModel.OnMoved(drag.Tag as Aggregate, node.Index);
			}
			// Dropping is turned off again after every drop, accepted or not.
			_treeView.AllowDrop = false;
		}

		public void updateColorTheme()
		{
			System.Drawing.Color backColor =
				StrakonColor.ColorFromUint(Gui.TreeView.backgroundColor());
			// ARGB values are compared because Color equality also compares the colour name; any
			// background other than exact white turns on dark drawing.
			setDrawDark(backColor.ToArgb().Equals(System.Drawing.Color.White.ToArgb()) == false);
			_treeView.BackColor = backColor;
			_treeView.ForeColor =
				StrakonColor.ColorFromUint(Editor.Gui.TreeView.foregroundColor());
		}
	}
}
