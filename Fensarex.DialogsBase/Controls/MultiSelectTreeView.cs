using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fensarex.Editor.Gui;

namespace Fensarex.DialogsBase.Controls
{
	/// <summary>
	/// A tree view in which Ctrl+click adds nodes to the selection when AllowMultiSelect is set.
	/// Checking a node raises ExecuteCheckedEvent with the items of the affected nodes: the
	/// selected nodes when the checked node is one of them, else the node alone.
	/// </summary>
	public class MultiSelectTreeView : TreeView
	{
		private List<TreeNode> _selectedNodes = new List<TreeNode>();

		public event ExecuteChecked ExecuteCheckedEvent;

		public bool AllowMultiSelect { get; set; }

		/// <summary>
		/// When set, the model updates the check boxes of the other affected nodes itself.
		/// </summary>
		public bool ChangeAffectedCheckboxesIsHandledByModel { get; set; }

		public List<TreeNode> SelectedNodes
		{
			get { return _selectedNodes; }
			set
			{
				SetSelection(value ?? new List<TreeNode>());
			}
		}

		public void SelectNodes(List<string> keys)
		{
			var nodes = new List<TreeNode>();
			foreach (string key in keys)
				nodes.AddRange(Nodes.Find(key, true));
			SetSelection(nodes);
			if (nodes.Count > 0)
				SelectedNode = nodes[0];
		}

		private void SetSelection(List<TreeNode> nodes)
		{
			foreach (TreeNode node in _selectedNodes)
				Paint(node, false);
			_selectedNodes = nodes;
			foreach (TreeNode node in _selectedNodes)
				Paint(node, true);
		}

		private void Paint(TreeNode node, bool selected)
		{
			node.BackColor = selected ? System.Drawing.SystemColors.Highlight : BackColor;
			node.ForeColor = selected ? System.Drawing.SystemColors.HighlightText : ForeColor;
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			if (e.Node != null)
			{
				if (AllowMultiSelect && (ModifierKeys & Keys.Control) == Keys.Control)
				{
					var nodes = new List<TreeNode>(_selectedNodes);
					if (nodes.Contains(e.Node))
						nodes.Remove(e.Node);
					else
						nodes.Add(e.Node);
					SetSelection(nodes);
				}
				else
					SetSelection(new List<TreeNode> { e.Node });
			}
			base.OnAfterSelect(e);
		}

		/// <summary>
		/// The node whose check box the user is clicking. The tree ticks it and the nodes its tick
		/// changes in code, so every AfterCheck says Unknown: only this node's tick is the user's.
		/// </summary>
		private TreeNode _clickedNode;

		protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
		{
			_clickedNode = e.Node;
			try { base.OnNodeMouseClick(e); }
			finally { _clickedNode = null; }
		}

		protected override void OnAfterCheck(TreeViewEventArgs e)
		{
			base.OnAfterCheck(e);
			if (e.Node != _clickedNode)
				return;
			List<TreeNode> affected = _selectedNodes.Contains(e.Node) ? new List<TreeNode>(_selectedNodes) : new List<TreeNode> { e.Node };
			if (!ChangeAffectedCheckboxesIsHandledByModel)
			{
				foreach (TreeNode node in affected.Where(n => n != e.Node))
					node.Checked = e.Node.Checked;
			}
			if (ExecuteCheckedEvent != null)
				ExecuteCheckedEvent(affected.Select(n => n.Tag as TreeViewItem).Where(i => i != null).ToList(), e.Node.Checked);
		}
	}
}
