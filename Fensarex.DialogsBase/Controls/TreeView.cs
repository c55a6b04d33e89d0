using Fensarex.Editor.Gui;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces.ColorManagement;
using Fensarex.StrakonUtil;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Fensarex.DialogsBase.Controls
{
    /// <summary>
    /// Tree with its own tri-state checkboxes drawn as state images, owner-drawn text and optional
    /// dark expand glyphs.
    /// </summary>
    public class TreeView : System.Windows.Forms.TreeView
    {
        #region snippets
        [DllImport("uxtheme.dll", EntryPoint = "SetWindowTheme", CharSet = CharSet.Unicode)]
        private static extern int SetWindowTheme(IntPtr hWnd, string pszSubAppName, string pszSubIdList);
        #endregion


        private bool _drawDark;
        private bool _themed;
        private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        public TreeView()
        {
            // Turns off the base two-state checkboxes and builds the unchecked, checked and mixed
            // images.
            InitStateImageList();
            HideSelection = false;
            DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.DrawNode += new DrawTreeNodeEventHandler(this.custom_DrawNode);
        }

        protected override void CreateHandle()
        {
            // SetWindowTheme needs a window handle, so it runs after the base creates one. It runs
            // again whenever the handle is recreated.
            base.CreateHandle();
            // reset to the Windows Explorer treeview style; without uxtheme.dll (Mono) the
            // tree keeps its own style.
            try
            {
                SetWindowTheme(Handle, "explorer", null);
            }
            catch (DllNotFoundException)
            {
            }
        }

        public void setDrawDark(bool dark)
        {
            _drawDark = dark;
        }

        public void setThemed(bool themed)
        {
            _themed = themed;
        }

        #region checkbox stuff
        private bool _checkBoxes;
        [Category("Appearance")]
        [Description("Sets tree view to display checkboxes or not.")]
        [DefaultValue(false)]
        public new bool CheckBoxes
        {
            get { return _checkBoxes; }
            set
            {
                _checkBoxes = value;
                if (_checkBoxes)
                {
                    StateImageList = _stateImages;
                }
                else
                {
                    StateImageList = null;
                }
            }
        }

        [Browsable(false)]
        public new ImageList StateImageList
        {
            get { return base.StateImageList; }
            set { base.StateImageList = value; }
        }

        [Category("Appearance")]
        [Description("Sets tree view to use tri-state checkboxes or not.")]
        [DefaultValue(true)]
        public bool CheckBoxesTriState { get; set; }

        /// <summary>
        /// Images are added in State order, so StateImageIndex equals (int)State: 0 unchecked, 1
        /// checked, 2 mixed.
        /// </summary>
        private void InitStateImageList()
        {
            // by setting it to false our base will stop rending its own checkboxes
            // we want to do this because we have more than two states
            base.CheckBoxes = false;
            _stateImages = new ImageList();
            CheckBoxState state = CheckBoxState.UncheckedNormal;

            for (int i = 0; i <= 2; i++)
            {
                // this is the code required to draw the checkbox onto a bitmap
                // that we can use as the image in the image list
                Bitmap img = new Bitmap(16, 16);
                Graphics g = Graphics.FromImage(img);
                switch (i)
                {
                    case 0:
                        state = CheckBoxState.UncheckedNormal;
                        break;
                    case 1:
                        state = CheckBoxState.CheckedNormal;
                        break;
                    case 2:
                        state = CheckBoxState.MixedNormal;
                        break;
                }

                CheckBoxRenderer.DrawCheckBox(g, new Point(2, 2), state);
                g.Save();
                _stateImages.Images.Add(img);
            }
            // Matches DefaultValue(true); the auto-property would otherwise start false.
            CheckBoxesTriState = true;

        }

        /// <summary>
        /// Recomputes every node's image from its Checked value before repainting.
        /// </summary>
        public override void Refresh()
        {
            if (CheckBoxes)
            {
                UpdateNodeStates();
            }
            base.Refresh();
        }

        private void custom_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }
            bool selected = (e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected;
            // The highlight is drawn by hand for a selected node while the tree lacks focus, and on
            // Mono while it has it too: Mono draws the text of the default selected node in the
            // highlight text colour without the highlight (white on white). In every other case
            // the base draws the node.
            bool focused = !e.Node.TreeView.Focused || IsMono;

            // Node colours are rewritten on every draw, overriding colours set elsewhere; only a
            // changed colour is set, since setting one repaints the node (on Mono even an equal one).
            Color foreColor = _themed ? StrakonColor.ColorFromUint(Editor.Gui.TreeView.foregroundColor()) : Color.Black;
            Color backColor = _themed ? StrakonColor.ColorFromUint(Editor.Gui.TreeView.backgroundColor()) : Color.White;
            if (e.Node.ForeColor != foreColor)
                e.Node.ForeColor = foreColor;
            if (e.Node.BackColor != backColor)
                e.Node.BackColor = backColor;

            if (selected & focused)
            {
                Font nodeFont = e.Node.NodeFont ?? e.Node.TreeView.Font;
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                TextRenderer.DrawText(e.Graphics, e.Node.Text, nodeFont, e.Bounds, SystemColors.HighlightText, TextFormatFlags.Default);
            }
            else
            {
                e.DrawDefault = true;
            }

            if (_drawDark)
            {
                // Leaves get no expand glyph.
                if (e.Node.Nodes.Count == 0) return;
                Image im = IconIdResolver.GetBitmap(IconSize.Small, IconId.SmallPlusSign);
                if (e.Node.IsExpanded)
                    im = IconIdResolver.GetBitmap(IconSize.Small, IconId.SmallMinusSign);
                SolidBrush sb = new SolidBrush(StrakonColor.ColorFromUint(Editor.Gui.TreeView.backgroundColor()));

                // Example: Level 1, Indent 19, Margin width 6 and a 16-px glyph give x =
                // 19+6+19-24-2 = 18.
                int x = e.Node.Level * Indent + Margin.Size.Width + Indent - im.Width * 3 / 2 - 2;

                int y = e.Bounds.Y+ e.Bounds.Height/2 - im.Height/2 + 1;
                // The background fill covers the default glyph before the dark one is drawn.
                e.Graphics.FillRectangle(sb, new Rectangle(x, y, im.Width, im.Height));
                e.Graphics.DrawImage(im, x, y);
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Refresh();
        }

        /// <summary>
        /// Nodes checked in code before the tree is shown get their images here too: Mono may lay
        /// the tree out while they are still being added, and draws no box for a node without one.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && CheckBoxes)
                UpdateNodeStates();
        }
        /// <summary>
        /// Lets the selection be cleared without raising BeforeSelect or AfterSelect.
        /// </summary>
        private bool _allowRaiseNodeSelectEvents = true;
        protected override void OnBeforeSelect(System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            if(_allowRaiseNodeSelectEvents)
            {
                base.OnBeforeSelect(e);
            }
            
        }

        protected override void OnAfterSelect(System.Windows.Forms.TreeViewEventArgs e)
        {
            if(_allowRaiseNodeSelectEvents)
            {
                base.OnAfterSelect(e);
            }
           
        }

        /// <summary>
        /// Set to 0 on mouse down and to 1 by a node click or double click. Mouse up with 0 clears
        /// the selection.
        /// </summary>
        short _mouseEventsFlag;

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            _mouseEventsFlag = 1;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _mouseEventsFlag = 0;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_mouseEventsFlag == 0 && !(IsMono && IsOnNodeItem(e.Location)))
            {
                _allowRaiseNodeSelectEvents = false;
                SelectedNode = null;
                _allowRaiseNodeSelectEvents = true;
            }
        }

        #region Node clicks on Mono
        // Windows selects a node clicked on its icon or text after MouseUp, so the clear above
        // leaves it selected; Mono selects it before MouseUp returns, and the clear took it away.
        private bool IsOnNodeItem(Point location)
        {
            TreeNode node = GetNodeAt(location);
            int imageWidth = ImageList == null ? 0 : ImageList.ImageSize.Width;
            return node != null && location.X >= node.Bounds.Left - imageWidth && location.X <= node.Bounds.Right;
        }
        #endregion

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            _mouseEventsFlag = 1;
            // hit test not to work if imagelist is null
            int imgSize = ImageList == null ? 0 : 18;
            // The checkbox hit area is 16 px wide, just left of the node bounds, and shifted 18 px
            // further when an ImageList is set. With Bounds.Left 60 and no ImageList, a hit needs
            // 44 <= X < 60.
            if (!_checkBoxes || (e.X >= e.Node.Bounds.Left - imgSize) || (e.X < (e.Node.Bounds.Left - (imgSize + 16))))
            {
                _mouseEventsFlag = 0;
                // we clicked outside the checkbox so just return 
                return;
            }
            OnCheckboxClick(e.Node);
        }

        private void OnCheckboxClick(TreeNode clickedNode)
        {
            // Mixed nodes have Checked true, so clicking a mixed box unchecks the whole subtree.
            State newState = clickedNode.Checked ? State.Unchecked : State.Checked;
            // The subtree is walked with an explicit stack rather than recursion.
            Stack<TreeNode> nodes = new Stack<TreeNode>(clickedNode.Nodes.Count);
            nodes.Push(clickedNode);

            do
            {
                var n = nodes.Pop();
                SetNodeState(n, newState);
                for (int i = 0; i < n.Nodes.Count; i++)
                {
                    nodes.Push(n.Nodes[i]);
                }
            } while (nodes.Count > 0);

            // update from child->parent
            UpdateNodeStates(clickedNode.Nodes);

            // Each ancestor is compared with its children's image indexes. Once mixed, the state
            // stays mixed up the chain. Without tri-state, differing children make the parent
            // checked.
            State combinedState = newState;
            State complexState = CheckBoxesTriState ? State.Mixed : State.Checked;
            for (TreeNode i = clickedNode.Parent; i != null; i = i.Parent)
            {
                if (combinedState != complexState)
                {
                    foreach (var n in i.Nodes)
                    {
                        if ((int)combinedState != ((TreeNode)n).StateImageIndex)
                        {
                            combinedState = complexState;
                            break;
                        }
                    }
                }

                SetNodeState(i, combinedState);
            }
        }
        /// <summary>
        /// Sets the image from Checked alone and ignores children.
        /// </summary>
        public static void UpdateNodeState(TreeNode node)
        {
            State newState = node.Checked ? State.Checked : State.Unchecked;
            node.StateImageIndex = (int)newState;
        }
        public void UpdateNodeStates(TreeNodeCollection nodes = null)
        {
            // if the input parameter is null it means we are traversing from the top.
            foreach (TreeNode node in nodes ?? this.Nodes)
            {
                UpdateNodeStates(node);
            }
        }
        /// <summary>
        /// Post-order walk. A leaf takes its Checked value. A parent gets the common child state,
        /// or Mixed (Checked without tri-state) when children differ.
        /// </summary>
        private State UpdateNodeStates(TreeNode node)
        {
            if (node.Nodes.Count == 0)
            {
                // this is a leaf node so start setting the back colors
                State newState = node.Checked ? State.Checked : State.Unchecked;
                node.StateImageIndex = (int)newState;
                return newState;
            }

            // None means no child seen yet. Every path here has at least one child, so None never
            // reaches SetNodeState.
            State combinedState = State.None;
            State complexState = CheckBoxesTriState ? State.Mixed : State.Checked;
            foreach (var i in node.Nodes)
            {
                State childState = UpdateNodeStates((TreeNode)i);

                if (combinedState != complexState)
                {
                    if (combinedState == State.None)
                    {
                        // first node
                        combinedState = childState;
                    }
                    else if (combinedState != childState)
                    {
                        combinedState = complexState;
                    }
                }
            }
            SetNodeState(node, combinedState);
            return combinedState;
        }

        /// <summary>
        /// Mixed keeps Checked true. None changes nothing.
        /// </summary>
        private static void SetNodeState(TreeNode node, State combinedState)
        {
            // what image to show for this state
            switch (combinedState)
            {
                case State.Unchecked:
                    node.Checked = false;
                    node.StateImageIndex = (int)State.Unchecked;
                    break;

                case State.Checked:
                    node.Checked = true;
                    node.StateImageIndex = (int)State.Checked;
                    break;

                case State.Mixed:
                    node.Checked = true;
                    node.StateImageIndex = (int)State.Mixed;
                    break;
            };
        }

        /// <summary>
        /// Values double as indexes into _stateImages. None is only a sentinel.
        /// </summary>
        enum State
        {
            Unchecked = 0,
            Checked = 1,
            Mixed = 2,
            None = -1
        }
        private ImageList _stateImages;
        #endregion

        public void SelectNode(string key)
        {
            // Searches node names at every level and selects the first match. With no match the
            // selection is left unchanged.
            var f = Nodes.Find(key, true);
            if (f.Length != 0)
            {
                SelectedNode = f[0];
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private TreeNode InternalFindNodeByPath(string path, TreeNodeCollection nodes)
        {
            foreach (TreeNode child in nodes)
            {
                if (child.FullPath.ToUpper() == path)
                    return child;

                if (child.Nodes.Count > 0)
                {
                    var rtn = InternalFindNodeByPath(path, child.Nodes);

                    if (rtn != null)
                        return rtn;
                }
            }

            return null;
        }

        /// <summary>
        /// A null path throws NullReferenceException.
        /// </summary>
        public TreeNode FindNodeByPath(string path) => InternalFindNodeByPath(path.ToUpper(), Nodes);
    }
}
