/*
 * Hosts a tree view in a tool-window panel that can shrink to the width of one toolbar strip. In
 * flyout mode it expands when the mouse hovers over the right toolbar and collapses 500 ms after
 * the mouse leaves. One instance lives in a static field: ShowCubeQuickBox creates and shows it or
 * brings it forward, and OnClosed clears it. Mouse moves on the panel's controls restart the
 * outside timer, whose tick collapses the panel, while the hover timer blocks hover expansion for
 * a short time. The owner is an open CubeRibbonDialog if there is one, and SetAccessFromUnderModal
 * moves the panel onto a modal dialog and back afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Editor.Gui;
using Fensarex.Imagery;
using Fensarex.StrakonDialogs.Controls;
using Fensarex.StrakonUtil;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs
{


    public class CubeQuickBoxDialog : Dialog
    {
#region variables
        /// <summary>
        /// The single live instance: null before the first ShowCubeQuickBox call and again after
        /// OnClosed, which is why CubeQuickBoxIsRunning only tests it for null.
        /// </summary>
        private static CubeQuickBoxDialog cubeQuickBox;

        // State of the dialog
        private bool _expanded = true;
        /// <summary>
        /// When true, the panel collapses by itself once the mouse has left and expands on hover
        /// over the right toolbar; the hide-automatically button toggles it.
        /// </summary>
        private bool _flyout = true;
        /// <summary>
        /// Raised only while ExpandCollapseDialogToolbarRight hides and moves a flyout panel that
        /// is collapsing, and cleared again before that method returns.
        /// </summary>
        private bool _dialogActivFlagIsInvalid;
        /// <summary>
        /// While true, hovering over the right toolbar does not expand the panel;
        /// OnIgnoreHoverTimer clears it.
        /// </summary>
        private bool _ignoreHover;
        /// <summary>
        /// Width restored on expanding; it is captured from Width just before each collapse and
        /// stored in the settings as ExpandedWidth.
        /// </summary>
        private int _userWidth = 500;
        /// <summary>
        /// Both timers live as long as the form; their Tick handlers are attached once in the
        /// constructor and both are stopped in OnClosed.
        /// </summary>
        private Timer _ignoreHoverTimer = new Timer();
        private Timer _outsideTimer = new Timer();

        /// <summary>
        /// Base title without the extra element from the tree model; updateTitle rebuilds Text from
        /// it each time.
        /// </summary>
        private string _dlgTitle;
        /// <summary>
        /// True from the first activation of a modal dialog, when the panel is shown owned by it,
        /// until that dialog closes; meanwhile further SetAccessFromUnderModal calls return at
        /// once, so a nested modal dialog does not take the panel.
        /// </summary>
        private static bool underModal;
#endregion

        public CubeQuickBoxDialog()
        {
            InitializeComponent();
            MinimumSize = new Size(354, 254);

            LayoutMainControl(_container);
            InitializeToolbarButtons();

            _ignoreHoverTimer.Tick += OnIgnoreHoverTimer;
            _outsideTimer.Tick += OnOutsideTimer;
        }

        /// <summary>
        /// Both side toolbars carry the same minimize and hide-automatically buttons; which side is
        /// visible is decided by LoadSettings and OnLoad.
        /// </summary>
        private void InitializeToolbarButtons()
        {
            _leftMinimize.Image = Images.GetIcon(IconId16X16.Hyperlink_Minimize);
            _leftMinimize.ToolTipText = QuickBoxDialogStrings.Minimize;
            _rightMinimize.Image = Images.GetIcon(IconId16X16.Hyperlink_Minimize);
            _rightMinimize.ToolTipText = QuickBoxDialogStrings.Minimize;

            InitializeFlyoutImage();
            _leftHideAutomatically.ToolTipText = QuickBoxDialogStrings.Flyout;
            _rightHideAutomatically.ToolTipText = QuickBoxDialogStrings.Flyout;
        }

        /// <summary>
        /// Picks the icon for the current _flyout value; it runs again after each toggle so the
        /// button shows the current mode.
        /// </summary>
        private void InitializeFlyoutImage()
        {
            if (_flyout)
            {
                _leftHideAutomatically.Image = Images.GetIcon(IconId16X16.Hyperlink_Customize);
                _rightHideAutomatically.Image = Images.GetIcon(IconId16X16.Hyperlink_Customize);
            }
            else
            {
                _leftHideAutomatically.Image = Images.GetIcon(IconId16X16.Hyperlink_Open_New);
                _rightHideAutomatically.Image = Images.GetIcon(IconId16X16.Hyperlink_Open_New);
            }
        }

        /// <summary>
        /// Binds the tree model to the embedded control and wires its events. The toolbar is
        /// rebuilt now and again after each selection change. A double-click handler is registered
        /// only if the model allows it, and it forwards only nodes whose Tag is a TreeViewItem.
        /// Each tree refresh re-renders the title.
        /// </summary>
        public void SetQuickBoxTreeView(Fensarex.Editor.Gui.TreeView treeView)
        {
            _treeViewControl.SetTreeViewModel(treeView, TreeViewType.QuickBox, true);
            InitializeTreeViewDynaBar();
            _treeViewControl.initDragAndDrop();
            _treeViewControl.AllowEditSelectedNodeName();
            _treeViewControl.setAfterSelectHandler((sender, args) => 
            {
                InitializeTreeViewDynaBar();
            });
            if (treeView.allowNodeMouseDoubleClick()) {
                _treeViewControl.setNodeMouseDoubleClickHandler((sender, args) =>
                {
                    Fensarex.Editor.Gui.TreeViewItem treeNode = args.Node.Tag as Fensarex.Editor.Gui.TreeViewItem;
                    if (treeNode != null) {
                        treeView.OnNodeMouseDoubleClick(treeNode);
                    }
                });
            }
            _treeViewControl.TreeRefreshed += (sender, args) =>
            {
                updateTitle(treeView);
            };
        }


        /// <summary>
        /// Starts from _dlgTitle every time, so repeated refreshes do not stack suffixes: title
        /// "Cubes" with element "3" gives "Cubes (3)", and a null or empty element leaves "Cubes".
        /// </summary>
        private void updateTitle(Fensarex.Editor.Gui.TreeView treeView)
        {
            Text = _dlgTitle;
            string title = treeView.GetAdditionalDlgTitleElement();
            if (!string.IsNullOrEmpty(title))
            {
                Text = string.Format("{0} ({1})", Text, title);
            }
        }

        /// <summary>
        /// Clears the tree control's tool strip and adds one item per control from
        /// GetToolStripControls through the DynabarControls factory; layout is suspended on both
        /// the form and the strip while this happens.
        /// </summary>
        private void InitializeTreeViewDynaBar()
        {
            DynabarControls controlFactory = new DynabarControls(this, DefaultForeColor);
            SuspendLayout();
            _treeViewControl.Tools.SuspendLayout();

            _treeViewControl.Tools.Items.Clear();
            foreach (Fensarex.Editor.Dynabar.Control control in _treeViewControl.GetToolStripControls())
            {
                controlFactory.AddControl(_treeViewControl.Tools, control);
            }
            _treeViewControl.Tools.ResumeLayout(true);
            ResumeLayout(true);
        }

        /// <summary>
        /// Returns the first CubeRibbonDialog in Application.OpenForms, or null if none is open;
        /// callers then show the panel without an owner.
        /// </summary>
        public static IWin32Window QuickBoxOwner 
        {
            get 
            {
                IWin32Window owner = null;

                // Always search for a new owner.
                // This is necessary if another parent has disappeared in the meantime.
                foreach (Form form in Application.OpenForms) 
                {
                    if (form is CubeRibbonDialog) 
                    {
                        // This is the best owner.
                        owner = form;
                        break;
                    }
                }
                return owner;
            }
        }

        /// <summary>
        /// Detaches the panel from its owner but keeps its position and size. It is hidden so the
        /// owner can be changed, and stays hidden until a caller shows it with its new owner.
        /// </summary>
        private void ResetOwner()
        {
            bool needHide = Visible;
            var location = this.Location;
            var size = this.Size;
            Hide();
            Owner = null;
            ShowInTaskbar = true;
            Location = location;
            Size = size;
            if (!needHide) 
            {
                Hide();
            }
        }

        /// <summary>
        /// Moves the panel onto a modal dialog. The panel is detached and hidden now and shown
        /// owned by the dialog on its first activation. Under Mono it is re-enabled after the
        /// dialog is shown. When the dialog starts closing, the panel is detached again, and once
        /// it has closed the panel is reshown under QuickBoxOwner. Each handler checks for a live
        /// instance because the panel may be closed while the dialog is open.
        /// </summary>
        public static void SetAccessFromUnderModal(Dialog modalDialog)
        {
            if (underModal)
                return;
            if (cubeQuickBox != null && !cubeQuickBox.IsDisposed)
            {
                cubeQuickBox.ResetOwner();
            }
            modalDialog.Activated += (sender, args) => 
            {
                if (cubeQuickBox != null && !cubeQuickBox.IsDisposed && !underModal)
                {
                    cubeQuickBox.Show(sender as Dialog);
                    underModal = true;
                }
            };
            // Mono's modal loop disables every form that has a window handle, hidden or not, once the modal dialog
            // is shown: the panel is enabled again from inside that loop.
            if (Type.GetType("Mono.Runtime") != null)
                modalDialog.Shown += (sender, args) => modalDialog.BeginInvoke(new Action(() =>
                {
                    if (cubeQuickBox != null && !cubeQuickBox.IsDisposed)
                    {
                        cubeQuickBox.Enabled = false;
                        cubeQuickBox.Enabled = true;
                    }
                }));
            // Detaching before the dialog is gone keeps the panel from being taken down together
            // with its owner.
            modalDialog.FormClosing += (sender, args) => 
            {
                if (cubeQuickBox != null && !cubeQuickBox.IsDisposed)
                {
                    cubeQuickBox.ResetOwner();
                }
            };
            modalDialog.FormClosed += (sender, args) =>
            {
                // When no ribbon window is left, the panel is shown again detached, without an
                // owner.
                if (cubeQuickBox != null && !cubeQuickBox.IsDisposed)
                {
                    if (cubeQuickBox.Visible)
                    {
                        cubeQuickBox.Hide();
                    }
                    cubeQuickBox.Owner = null;
                    cubeQuickBox.Show(QuickBoxOwner);
                }
                // Cleared even if the panel was closed in the meantime, so the next modal dialog
                // can take it.
                underModal = false;
            };
        }

        /// <summary>
        /// Only the first call builds the panel and binds the title, id and tree model; later calls
        /// ignore their arguments and just activate the window and restore it from minimized.
        /// Closing the panel calls the model's OnClosing, and OnClosed clears the static field so
        /// the next call builds a fresh panel.
        /// </summary>
        public static void ShowCubeQuickBox(string title, string dlgId, Fensarex.Editor.Gui.TreeView treeView) {
            if (cubeQuickBox == null) {
                cubeQuickBox = new CubeQuickBoxDialog();
                cubeQuickBox._dialogId = dlgId;
                cubeQuickBox.Text = title;
                cubeQuickBox._dlgTitle = title;
                cubeQuickBox.SetQuickBoxTreeView(treeView);
                cubeQuickBox.updateTitle(treeView);
                cubeQuickBox.FormClosing += (sender, args) => 
                {
                    treeView.OnClosing();
                };
                if (QuickBoxOwner != null)
                {
                    cubeQuickBox.Show(QuickBoxOwner);
                }
                else
                {
                    cubeQuickBox.Show();
                }
            }
            else
            {
                cubeQuickBox.Activate();
                cubeQuickBox.WindowState = FormWindowState.Normal;
            }
        }

        public static bool CubeQuickBoxIsRunning()
        {
            return cubeQuickBox != null;
        }

        /// <summary>
        /// Precondition: a panel must be running, as reported by CubeQuickBoxIsRunning; the static
        /// field is used directly.
        /// </summary>
        public static void SetVisible(bool visible)
        {
            cubeQuickBox.Visible = visible;
        }

        // This timer is called shortly after a control 
        // on a toolstrip was pressed.
        // It prevents, a flyout to close.
        private void StartIgnoreHoverTimer()
        {
            _ignoreHover = true;
            // The block lasts twice the system hover time; with a 400 ms hover time that is 800
            // ms.
            _ignoreHoverTimer.Interval = SystemInformation.MouseHoverTime * 2;
            _ignoreHoverTimer.Start();
        }

        private void OnIgnoreHoverTimer(object sender, EventArgs e)
        {
            _ignoreHover = false;
            _ignoreHoverTimer.Stop();
        }

        // This timer is called shortly after the mouse left the dialogbox.
        // If the mouse enters the dialogbox while this timer is running,
        // the dialogbox won't be closed.
        private void RestartOutsideTimer()
        {
            // Stopping before starting resets the countdown, so the 500 ms count from the latest
            // mouse move and each move postpones the collapse.
            _outsideTimer.Interval = 500;
            _outsideTimer.Stop();
            _outsideTimer.Start();
        }

        private void OnOutsideTimer(object sender, EventArgs e)
        {
            // These early returns leave the timer running, so it checks again on every later tick.
            if (!_expanded || !_flyout || WindowState == FormWindowState.Minimized)
                return;
            if (MouseIsInsideDialog())
                return;

            // The mouse left the dialogbox and the timer elapsed.
            // So close the dialogbox (collapse it).
            ExpandOrCollapseDialog();
        }

        protected bool MouseIsInsideDialog()
        {
            // Bounds and MousePosition are both in screen coordinates, so a pointer over the title
            // bar or border counts as inside.
            return Bounds.Contains(Control.MousePosition);
        }

        private int GetCollapsedWidth()
        {
            // Frame width (window width minus client width) plus the left strip width plus one
            // pixel, raised to at least MinimumSize.Width. For example, width 500, client 484 and
            // strip 30 give 16 + 30 + 1 = 47, which is raised to 354.
            int result = Width - ClientSize.Width + _leftToolStrip.Width + 1;
            return Math.Max(MinimumSize.Width, result);
        }

        /// <summary>
        /// With the left toolbar the left edge stays where it is, so only the width changes; the
        /// width is saved before collapsing so that expanding can restore it.
        /// </summary>
        private void ExpandCollapseDialogToolbarLeft()
        {
            if (_expanded)
            {
                _userWidth = Width;
                Width = GetCollapsedWidth();
                return;
            }
            Width = _userWidth;
        }

        /// <summary>
        /// With the right toolbar the right edge stays fixed. Left 100, Width 500 and a collapsed
        /// width of 354 give Left 246 and Width 354, and expanding with _userWidth 500 gives Left
        /// 100 again. The form is hidden while it moves, and the outside timer is stopped so it
        /// cannot toggle again straight away.
        /// </summary>
        private void ExpandCollapseDialogToolbarRight()
        {
            int collapsedWidth = GetCollapsedWidth();
            if (_flyout && _expanded)
            {
                _dialogActivFlagIsInvalid = true;
            }
            Visible = false;
            if (_expanded)
            {
                _userWidth = Width;
                Left = Left + Width - collapsedWidth;
                Width = collapsedWidth;
            }
            else
            {
                Left = Left - _userWidth + collapsedWidth;
                Width = _userWidth;
            }
            Visible = true;
            _dialogActivFlagIsInvalid = false;
            _outsideTimer.Stop();
        }

        private void ExpandOrCollapseDialog()
        {
            // Expanded state
            if (_container.LeftToolStripPanelVisible)
            {
                ExpandCollapseDialogToolbarLeft();
            }
            else
            {
                ExpandCollapseDialogToolbarRight();
            }
            _expanded = !_expanded;

            if (!_expanded)
            {
                // Save the settings if toggling back to the collapsed state
                SaveSettings(_settings);
                WriteSettings();
            }
        }

        /// <summary>
        /// Attaches the handler to c and recursively to every descendant it has at call time;
        /// controls added later get no handler.
        /// </summary>
        private void AddMouseMoveHandler(Control c)
        {
            c.MouseMove += CubeQuickBoxMouseMove;
            if (c.Controls.Count <= 0)
                return;
            foreach (Control control in c.Controls)
            {
                AddMouseMoveHandler(control);
            }
        }

        private void _container_RightToolStripPanel_MouseHover(object sender, EventArgs e)
        {
            // Only a collapsed flyout panel reacts; hover events come both from the right strip
            // panel and from the strip inside it.
            if (_ignoreHover || !_flyout || _expanded)
                return;

            _ignoreHover = true;
            StartIgnoreHoverTimer();
            ExpandOrCollapseDialog();
        }

        protected override void SaveSettings(Settings settings)
        {
            base.SaveSettings(settings);
            settings.SetBool("Flyout", _flyout);
            settings.SetBool("Expanded", _expanded);
            // Only an expanded, non-minimized window updates the remembered width, so a collapsed
            // or minimized size never overwrites it.
            if (_expanded && WindowState != FormWindowState.Minimized)
                _userWidth = Width;
            settings.SetInt("ExpandedWidth", _userWidth);
            settings.SetBool("ToolbarLeft", _container.LeftToolStripPanelVisible);
        }

        protected override void LoadSettings(Settings settings)
        {
            base.LoadSettings(settings);
            _userWidth = settings.GetInt("ExpandedWidth", 500);
            _flyout = settings.GetBool("Flyout", true);
            _expanded = settings.GetBool("Expanded", true);
            // Exactly one side toolbar is made visible.
            _container.LeftToolStripPanelVisible = settings.GetBool("ToolbarLeft", false);
            _container.RightToolStripPanelVisible = !_container.LeftToolStripPanelVisible;
            // If the panel was saved collapsed with the right toolbar, Left is moved so that
            // widening to _userWidth keeps the saved right edge in place.
            if (!_expanded && _container.RightToolStripPanelVisible)
            {
                Left = Left - _userWidth + GetCollapsedWidth();
            }
            Width = _userWidth;
            // Forced to true because the form now has its full width; OnLoad collapses it again
            // when flyout is on.
            _expanded = true;
        }

        private void CubeQuickBoxMouseMove(object sender, MouseEventArgs e)
        {
            RestartOutsideTimer();
        }

        private void _minimize_Click(object sender, EventArgs e)
        {
            if (WindowState != FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Minimized;
            }
        }

        private void _hideAutomatically_Click(object sender, EventArgs e)
        {
            _flyout = !_flyout;
            InitializeFlyoutImage();
            // Turning flyout off while collapsed expands the panel at once, because hover
            // expansion needs flyout to be on.
            if (!_flyout && !_expanded)
            {
                ExpandOrCollapseDialog();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The left toolbar panel is hidden here whatever the settings loaded; mouse moves are
            // then hooked on every control present, and a flyout panel starts collapsed.
            _container.LeftToolStripPanelVisible = false;
            AddMouseMoveHandler(this);
            InitializeFlyoutImage();
            if (_flyout)
            {
                ExpandOrCollapseDialog();
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Clearing the static field lets ShowCubeQuickBox build a new instance; the timers are
            // stopped so no tick reaches the closed form.
            cubeQuickBox = null;
            _ignoreHoverTimer.Stop();
            _outsideTimer.Stop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tree control fills the content panel of a container whose top and bottom strip
        /// panels are off; each side strip holds a minimize button and a hide-automatically button,
        /// and hovering over the right strip panel or strip goes to the expand handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CubeQuickBoxDialog));
            _container = new ToolStripContainer();
            _treeViewControl = new TreeViewControl();
            _leftToolStrip = new ToolStrip();
            _leftMinimize = new ToolStripButton();
            _leftHideAutomatically = new ToolStripButton();
            _rightToolStrip = new ToolStrip();
            _rightMinimize = new ToolStripButton();
            _rightHideAutomatically = new ToolStripButton();
            _container.ContentPanel.SuspendLayout();
            _container.LeftToolStripPanel.SuspendLayout();
            _container.RightToolStripPanel.SuspendLayout();
            _container.SuspendLayout();
            _leftToolStrip.SuspendLayout();
            _rightToolStrip.SuspendLayout();
            SuspendLayout();
            _container.BottomToolStripPanelVisible = false;
            _container.ContentPanel.Controls.Add(_treeViewControl);
            resources.ApplyResources(_container.ContentPanel, "_container.ContentPanel");
            resources.ApplyResources(_container, "_container");
            _container.LeftToolStripPanel.Controls.Add(_leftToolStrip);
            _container.Name = "_container";
            _container.RightToolStripPanel.Controls.Add(_rightToolStrip);
            _container.RightToolStripPanel.MouseHover += _container_RightToolStripPanel_MouseHover;
            _container.TopToolStripPanelVisible = false;
            resources.ApplyResources(_treeViewControl, "_treeViewControl");
            _treeViewControl.Name = "_treeViewControl";
            resources.ApplyResources(_leftToolStrip, "_leftToolStrip");
            _leftToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            _leftToolStrip.ImageScalingSize = new Size(20, 20);
            _leftToolStrip.Items.AddRange(new ToolStripItem[2] { _leftMinimize, _leftHideAutomatically });
            _leftToolStrip.Name = "_leftToolStrip";
            _leftMinimize.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(_leftMinimize, "_leftMinimize");
            _leftMinimize.Name = "_leftMinimize";
            _leftMinimize.Click += _minimize_Click;
            _leftHideAutomatically.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(_leftHideAutomatically, "_leftHideAutomatically");
            _leftHideAutomatically.Name = "_leftHideAutomatically";
            resources.ApplyResources(_rightToolStrip, "_rightToolStrip");
            _rightToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            _rightToolStrip.ImageScalingSize = new Size(20, 20);
            _rightToolStrip.Items.AddRange(new ToolStripItem[2] { _rightMinimize, _rightHideAutomatically });
            _rightToolStrip.Name = "_rightToolStrip";
            _rightToolStrip.MouseHover += _container_RightToolStripPanel_MouseHover;
            _rightMinimize.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(_rightMinimize, "_rightMinimize");
            _rightMinimize.Name = "_rightMinimize";
            _rightMinimize.Click += _minimize_Click;
            _rightHideAutomatically.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(_rightHideAutomatically, "_rightHideAutomatically");
            _rightHideAutomatically.Name = "_rightHideAutomatically";
            _rightHideAutomatically.Click += _hideAutomatically_Click;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_container);
            DoActivation = false;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Name = "CubeQuickBoxDialog";
            ShowInTaskbar = true;
            base.ShowLogo = false;
            base.WindowStyle = WindowStyle.NoSubmenus | WindowStyle.Explorer;
            Controls.SetChildIndex(_container, 0);
            _container.ContentPanel.ResumeLayout(false);
            _container.LeftToolStripPanel.ResumeLayout(false);
            _container.LeftToolStripPanel.PerformLayout();
            _container.RightToolStripPanel.ResumeLayout(false);
            _container.RightToolStripPanel.PerformLayout();
            _container.ResumeLayout(false);
            _container.PerformLayout();
            _leftToolStrip.ResumeLayout(false);
            _leftToolStrip.PerformLayout();
            _rightToolStrip.ResumeLayout(false);
            _rightToolStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #region controls
        private IContainer components;
        private ToolStripContainer _container;
        private ToolStrip _rightToolStrip;
        private ToolStripButton _rightMinimize;
        private ToolStripButton _rightHideAutomatically;
        private ToolStrip _leftToolStrip;
        private ToolStripButton _leftMinimize;
        private ToolStripButton _leftHideAutomatically;
        private TreeViewControl _treeViewControl;
        #endregion
    }
}
