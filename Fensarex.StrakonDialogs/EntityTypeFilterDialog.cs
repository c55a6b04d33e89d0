/*
 * Shows a hierarchy of TreeViewItem objects as a checkable WinForms tree and reports each check
 * change back to the owning TreeView. The constructor copies the items node by node and keeps each
 * item in its node's Tag. treeView_AfterCheck maps a node back through that Tag and calls
 * OnChecked, so changes reach the tree as they happen, before OK or Cancel is chosen.
 * ShowTypeFilterDialog runs the dialog modally and returns whether OK was chosen, along with the
 * checkbox state.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Fensarex.Editor.Gui;
using TreeView = Fensarex.Editor.Gui.TreeView;

namespace Fensarex.StrakonDialogs
{
    public partial class EntityTypeFilterDialog : DialogsBase.Dialog
    {
        private TreeView _tree;

        /// <summary>
        /// Depth-first copy: each node is added before its children are added under it, so the
        /// WinForms tree keeps the same nesting and order as the items.
        /// </summary>
        protected void addTreeViewItemsRecursive(TreeNodeCollection treeViewNodes, TreeViewItem treeViewItem)
        {
            TreeNode tempNode = treeViewNodes.Add(treeViewItem.GetName());
            tempNode.Tag = treeViewItem;
            tempNode.Checked = treeViewItem.IsChecked();
            if (treeViewItem.IsExpanded())
            {
                tempNode.Expand();
            }
            foreach (TreeViewItem childItem in treeViewItem.GetChildren())
            {
                addTreeViewItemsRecursive(tempNode.Nodes, childItem);
            }
        }

        public EntityTypeFilterDialog(ref TreeView tree)
        {
            InitializeComponent();
            LayoutMainControl(this._mainPanel);
            // _tree is set before the nodes are built because setting Checked on a node that
            // already belongs to the tree can raise AfterCheck, whose handler calls into _tree.
            _tree = tree;

            ButtonSet = StandardButtonSets.OkCancel;

            _buttonStyle = ButtonStyle.OKCancel;

            _okButton.Click += (sender, s) => { DialogResult = DialogResult.OK; };

            _treeView.BeginUpdate();
            _tree.GetTreeViewItems().ForEach(treeViewItem => { addTreeViewItemsRecursive(this._treeView.Nodes, treeViewItem); });
            _treeView.EndUpdate();
        }

        public static bool ShowTypeFilterDialog(ref TreeView treeView, out bool checkBoxState)
        {
            EntityTypeFilterDialog EDialog = new EntityTypeFilterDialog(ref treeView);
            if (EDialog.ShowDialog() == DialogResult.OK)
            {
                treeView = EDialog._tree;
                checkBoxState = EDialog._filterTypeCheckBox.Checked;
                return true;
            }
            // The checkbox state is reported on Cancel as well as on OK.
            checkBoxState = EDialog._filterTypeCheckBox.Checked;

            return false;
        }

        private void treeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            List<TreeViewItem> item = new List<TreeViewItem> { (TreeViewItem)e.Node.Tag };
            _tree.OnChecked(item, e.Node.Checked);
        }
    }
}
