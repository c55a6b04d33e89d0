/*
 * Modal Ok/Cancel dialog that hosts a TreeViewControl for an editor TreeView model and is opened
 * from native code through the static ShowDialog. SetViewOrSubModelStructureTreeView must run
 * before showing. It loads the model, fills the control's toolbar through DynabarControls, and
 * hooks selection and right-click so the toolbar and context menu follow the current node. It can
 * also turn on drag and drop and let the control switch the Ok button through EnableOkButton.
 */
namespace Fensarex.StrakonDialogs
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Fensarex.DialogsBase;
    using Fensarex.DialogsBase.Controls;
    using Fensarex.Editor.Gui;
    using Fensarex.StrakonDialogs.Controls;

    /// <summary>
    /// Dialog that shows a tree view for selecting view or sub models
    /// </summary>
    public class TreeViewDialog : Dialog
    {
        /// <summary>
        /// Turns the editor's Dynabar control descriptions into toolbar items and context menus on
        /// this form.
        /// </summary>
        private readonly DynabarControls _dynabarControls;
        private IContainer components;
        private System.Windows.Forms.Panel _mainPanel;
        private TreeViewControl _viewModelStructureTreeView;


        public TreeViewDialog()
        {
            // Diese Klasse benötigt Windows.Forms Classes Support
            InitializeComponent();

            // Must follow InitializeComponent, which creates the panel being laid out.
            LayoutMainControl(_mainPanel);
            _dialogId = "TreeViewDialog";
            // Lets the buttons close the modal dialog with the result that the static ShowDialog
            // checks.
            _okButton.DialogResult = DialogResult.OK;
            _cancelButton.DialogResult = DialogResult.Cancel;
            _dynabarControls = new DynabarControls(this, DefaultForeColor);
        }

        //////////////////////////////////////////////////////////////////////
        // Set the TreeView Model
        // Used for Add/Remove selection of ViewModels or SubModelInPresentationModels
        public void SetViewOrSubModelStructureTreeView(Fensarex.Editor.Gui.TreeView treeView, bool withDragAndDrop, bool withEnableOk)
        {
            _viewModelStructureTreeView.SetTreeViewModel(treeView, TreeViewType.ViewOrSubModel, true);
            #region Dynabar
            InitializeTreeViewDynaBar(_viewModelStructureTreeView);
            // Rebuilds the toolbar after every selection change, so it shows whatever
            // GetToolStripControls returns for the new selection.
            _viewModelStructureTreeView.setAfterSelectHandler((sender, args) =>
            {
                InitializeTreeViewDynaBar(_viewModelStructureTreeView);
            });
            _viewModelStructureTreeView.setNodeMouseClickHandler((sender, args) =>
                {
                    if (args.Button == MouseButtons.Right)
                    {
                        // Selects the clicked node first, so GetContextMenuControls runs while
                        // that node is the selected one.
                        args.Node.TreeView.SelectedNode = args.Node;
                        _dynabarControls.ShowContextMenu(_viewModelStructureTreeView.GetContextMenuControls());
                    }
                });
            #endregion Dynabar
            
            if (withDragAndDrop)
            {
                _viewModelStructureTreeView.initDragAndDrop();
            }

            if (withEnableOk)
            {
                _viewModelStructureTreeView.setEnableOkButtonHandler(EnableOkButton);
            }
        }

        private void InitializeTreeViewDynaBar(TreeViewControl treeView)
        {
            // Layout is suspended while the items are cleared and refilled, then resumed for the
            // toolbar and the form.
            SuspendLayout();
            treeView.Tools.SuspendLayout();
            treeView.Tools.Items.Clear();
            Fensarex.Editor.Dynabar.Control[] controls = treeView.GetToolStripControls().ToArray();
            foreach (var c in controls)
            {
                _dynabarControls.AddControl(treeView.Tools, c);
            }
            treeView.Tools.ResumeLayout(true);
            ResumeLayout(true);
        }

        public void EnableOkButton(bool enable)
        {
            // Writes only when the state actually changes.
            if (_okButton.Enabled != enable)
            {
                _okButton.Enabled = enable;
            }
        }

        //Exports to use the TreeViewDialog in C++
        public static bool ShowDialog(Fensarex.Editor.Gui.TreeView treeView, string title, bool withDragAndDrop, bool withEnableOk)
        {
            // The FocusRestorer is disposed once the modal dialog has closed, on both return
            // paths.
            using (new FocusRestorer())
            {
                TreeViewDialog dialog = new TreeViewDialog();
                dialog.SetViewOrSubModelStructureTreeView(treeView, withDragAndDrop, withEnableOk);
                dialog.Text = title;
                // Only Ok returns true; Cancel or closing the window returns false.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Verwende die richtigen Ressourcen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit Dispose, not from the finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Vom Windows Form Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeViewDialog));
            _mainPanel = new System.Windows.Forms.Panel();
            _viewModelStructureTreeView = new Fensarex.DialogsBase.Controls.TreeViewControl();
            _mainPanel.SuspendLayout();
            SuspendLayout();
            // 
            // _mainPanel
            // 
            resources.ApplyResources(_mainPanel, "_mainPanel");
            _mainPanel.Controls.Add(_viewModelStructureTreeView);
            _mainPanel.Name = "_mainPanel";
            // 
            // _viewModelStructureTreeView
            // 
            resources.ApplyResources(_viewModelStructureTreeView, "_viewModelStructureTreeView");
            _viewModelStructureTreeView.Name = "_viewModelStructureTreeView";
            // 
            // TreeViewDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            ButtonSet = StandardButtonSets.OkCancel;
            Controls.Add(_mainPanel);
            DoActivation = false;
            Name = "TreeViewDialog";
            Controls.SetChildIndex(_mainPanel, 0);
            _mainPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
