/*
 * Hosts the layer box control in one shared tool window that can shrink to its toolbar strip and
 * expand again. Static methods create, activate, close and query that instance, which is cleared
 * when the form closes. In flyout mode, hovering the toolbar of a collapsed window expands it, and
 * a 500 ms timer restarted by mouse moves collapses it once the cursor is outside. Collapsing
 * keeps the left edge fixed when the toolbar is on the left, and the right edge when it is on the
 * right. Activation disables the layer control and notifies the host until Execute enables it
 * again.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using Fensarex.Imagery;
using Fensarex.Util;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.DialogsBase;
using Fensarex.StrakonDialogs.Controls;

#endregion

namespace Fensarex.StrakonDialogs
{
    public partial class LayerBoxDialog : Dialog
    {

        private LayerBoxControl _layerBoxControl;

        // static
        private static LayerBoxDialog   layerBox;

        /// <summary>
        /// Items are added in InitializeContextMenu in the order Left, Right, Minimize, Flyout, and
        /// OnContextMenuClick and _HideAutomatically_Click reach them by index 0 to 3.
        /// </summary>
        ContextMenu                     _contextMenu = new System.Windows.Forms.ContextMenu();
        Timer _ignoreHoverTimer = new System.Windows.Forms.Timer();
        Timer _outsideTimer = new System.Windows.Forms.Timer();
        bool _dialogActivFlag = false;
        /// <summary>
        /// True while ExpandCollapseDialogToolbarRight hides and reshows a flyout window, so the
        /// Activated and Deactivate events caused by that are ignored.
        /// </summary>
        bool _dialogActivFlagIsInvalid = false;
        bool _expanded = true;
        bool _flyout = true;
        bool _ignoreHover = false;
        /// <summary>
        /// Width of the expanded window, kept while collapsed so expanding can restore it; 500
        /// matches the default read in LoadSettings.
        /// </summary>
        int _userWidth = 500;

#region static methods

        public LayerBoxDialog() : base()
        {
            InitializeComponent();
            // GetCollapsedWidth never returns less than this minimum width of 354.
            this.MinimumSize = new Size(354, 254);
            base.LayoutMainControl(_container);
            _layerBoxControl.Initialize();
        }

        public static void ShowLayerBoxDialog()
        {
            
            if (layerBox == null)
            {   // open Dialog
                layerBox = new LayerBoxDialog();
                layerBox.DoActivation = false;
                IWin32Window owner = StrakonHwndWrapper.GetStrakonHwnd();
                if (owner != null)
                {
                    int screen = Strakon.GetScreenNumberByHwnd(owner.Handle);
                    // Records the screen number of the host window in the profile before the
                    // dialog is shown on it.
                    Profile.SetValue("I*2__VAL", "LayerBoxParent", screen.ToString());
                    layerBox.Show(owner);
                }
                else
                    layerBox.Show();
            }
            else
            {
                // An existing dialog is not rebuilt; it is brought forward and taken out of the
                // minimized or maximized state.
                layerBox.Activate();
                layerBox.WindowState = FormWindowState.Normal;
            }
        }

        public static void ShowLayerBoxDialog(int wndnr)
        {

            if (layerBox == null)
            {   // open Dialog
                layerBox = new LayerBoxDialog();
                layerBox.DoActivation = false;
                // Unlike the parameterless overload, the owner is picked by screen number and
                // nothing is written to the profile.
                IWin32Window owner = StrakonHwndWrapper.GetStrakonHwndByScreenNumber(wndnr);
                if (owner != null)
                    layerBox.Show(owner);
                else
                    layerBox.Show();
            }
            else
            {
                layerBox.Activate();
                layerBox.WindowState = FormWindowState.Normal;
            }
        }

        public static void StopLayerBoxDialog()
        {
            if (layerBox != null)
            {   // close Dialog
                layerBox.Close();
            }
        }

        public static bool LayerBoxIsRunning()
        {
            return layerBox != null;
        }
#endregion

        protected override void SaveSettings(Settings settings)
        {
            base.SaveSettings(settings);
            settings.SetBool("Flyout", _flyout);
            settings.SetBool("Expanded", _expanded);
            // The width is taken only while expanded and not minimized, because the collapsed or
            // minimized width is not the one the user chose.
            if (_expanded && this.WindowState != FormWindowState.Minimized)
                _userWidth = this.Width;
            settings.SetInt("ExpandedWidth", _userWidth);
            settings.SetBool("ToolbarLeft", _container.LeftToolStripPanelVisible);
        }

        protected override void LoadSettings(Settings settings)
        {
            base.LoadPositionAndSizeOfDialog(settings);

            // Width
            _userWidth = settings.GetInt("ExpandedWidth", 500);

            _flyout = settings.GetBool("Flyout", true);
            _expanded = settings.GetBool("Expanded", true);
            
            // settings of the toolbar
            _container.LeftToolStripPanelVisible = settings.GetBool("ToolbarLeft", false);
            // Exactly one toolbar side is shown; the right side is the default because ToolbarLeft
            // defaults to false.
            _container.RightToolStripPanelVisible = !_container.LeftToolStripPanelVisible;

            if (!_expanded && _container.RightToolStripPanelVisible)
            {
                // A dialog saved collapsed with the toolbar on the right is moved left so its
                // right edge stays put once widened. Example: Left 1000, collapsed width 354, user
                // width 500 gives Left 854, keeping the right edge at 1354.
                this.Left = this.Left - _userWidth + GetCollapsedWidth();
            }
            //the width of dialog
            this.Width = _userWidth;
            // The dialog always starts expanded, whatever state was saved.
            _expanded = true;

            base.CheckVisibilityOfDialog();
        }

        private void StartIgnoreHoverTimer()
        {
            _ignoreHover = true;
            // Hover events are ignored for twice the system hover time after a hover expands the
            // dialog.
            _ignoreHoverTimer.Interval = SystemInformation.MouseHoverTime * 2;
            _ignoreHoverTimer.Start();
        }

        private void OnIgnoreHoverTimer(object sender, EventArgs e)
        {
            _ignoreHover = false;
            _ignoreHoverTimer.Stop();
        }

        private void RestartOutsideTimer()
        {
            // Stopping before starting resets the countdown, so each mouse move gives another full
            // 500 ms.
            _outsideTimer.Interval = 500;
            _outsideTimer.Stop();
            _outsideTimer.Start();
        }

        private void OnOutsideTimer(object sender, EventArgs e)
        {
            // Collapses only an expanded, unminimized flyout dialog whose bounds no longer hold
            // the cursor; otherwise the tick does nothing and the timer keeps running.
            if (_expanded && _flyout && this.WindowState != FormWindowState.Minimized)
            {
                // is the mouse in the dialog?
                if (MouseIsInsideDialog())
                {
                    return;
                }
                ExpandOrCollapseDialog();
            }
        }

        protected bool MouseIsInsideDialog()
        {
            // Form Bounds and MousePosition are both in screen coordinates, so the non-client area
            // counts as inside.
            if (this.Bounds.Contains(Control.MousePosition))
                return true;
            return false;
        }

        private int GetCollapsedWidth()
        {
            // Border width (window width minus client width) plus the toolbar width plus one
            // pixel, raised to the minimum width. Example: 16 + 30 + 1 = 47, so 354 is returned.
            int width = this.Width - this.ClientSize.Width + _leftToolStrip.Width + 1;
            return Math.Max(this.MinimumSize.Width, width);
        }

        #region expanding menu_
        // expand or collapse the dialog
        private void ExpandCollapseDialogToolbarLeft()
        {
            // With the toolbar on the left the Left position is untouched, so the window shrinks
            // or grows toward its right side.
            if (_expanded)
            {
                //first save user width
                _userWidth = this.Width;
                this.Width = GetCollapsedWidth();
            }
            else
            {
                this.Width = _userWidth;
            }
        }

        // expand or collapse the dialog
        private void ExpandCollapseDialogToolbarRight()
        {
            // Computed before any resize, while Width still holds the current expanded or
            // collapsed width.
            int collapsedWidth = GetCollapsedWidth();

            //suppresses the activation handling while the dialog is hidden
            if (_flyout && _expanded)
                _dialogActivFlagIsInvalid = true;
            // The window is hidden while Left and Width change, and shown again afterwards.
            this.Visible = false;

            if (_expanded)
            {
                //first save user width
                _userWidth = this.Width;
                // Keeps the right edge fixed. Example: Left 100, Width 500, collapsed 354 gives
                // Left 246 and Width 354, so the right edge stays at 600.
                this.Left = this.Left + this.Width - collapsedWidth;
                this.Width = collapsedWidth;
            }
            else
            {
                this.Left = this.Left - _userWidth + collapsedWidth;
                this.Width = _userWidth;
            }

            this.Visible = true;
            _dialogActivFlagIsInvalid = false;
            // Stops the outside timer so it cannot collapse the window again right after this
            // move.
            _outsideTimer.Stop();
        }

        private void ExpandOrCollapseDialog()
        {
            if (_container.LeftToolStripPanelVisible)
                ExpandCollapseDialogToolbarLeft();
            else
                ExpandCollapseDialogToolbarRight();

            // The flag is flipped after resizing, because both resize helpers decide the direction
            // from its old value.
            _expanded = !_expanded;
            if (!_expanded)
            {
                // On collapse the settings are saved and written at once, then the host window is
                // activated.
                SaveSettings(_settings);
                WriteSettings();
                Strakon2.ActivateStrakonWindow(true);
            }
        }
        #endregion


        /// <summary>
        /// Hovering the right toolbar of a collapsed flyout dialog expands it and blocks further
        /// hover handling until the ignore timer fires.
        /// </summary>
        private void OnRightToolStripPanel_MouseHover(object sender, EventArgs e)
        {
            if (_ignoreHover)
                return;

            if (!_flyout || _expanded)
                return;

            _ignoreHover = true;
            StartIgnoreHoverTimer();
            ExpandOrCollapseDialog();
        }

        private void OnLeftToolStripPanel_MouseHover(object sender, EventArgs e)
        {
            if (_ignoreHover)
                return;

            if (!_flyout || _expanded)
                return;

            // Same expansion as the right side, but without starting the ignore-hover timer.
            ExpandOrCollapseDialog();
        }

        private void LayerBoxMouseMove(object sender, MouseEventArgs e)
        {
            // Wired to the form and all its child controls in LayerBoxDialog_Load, so any movement
            // over the dialog postpones the automatic collapse.
            RestartOutsideTimer();
        }

        #region Toolbar button events
        private void Minimize_Click(object sender, System.EventArgs e)
        {
            if (this.WindowState != FormWindowState.Minimized)
                this.WindowState = FormWindowState.Minimized;
        }

        private void _HideAutomatically_Click(object sender, System.EventArgs e)
        {
            // Toggles flyout mode, updates both toolbar icons and the Flyout context item (index
            // 3), and expands a collapsed dialog when flyout is switched off, so it cannot stay
            // collapsed without a way to expand.
            _flyout = !_flyout;
            InitializeFlyoutImage();
            _contextMenu.MenuItems[3].Checked = !_contextMenu.MenuItems[3].Checked;
            if (!_flyout && !_expanded)
            {
                ExpandOrCollapseDialog();
            }
        }
        #endregion

        #region ContextMenu events
        private void OnContextMenuPopup(object sender, EventArgs e)
        {
            // The outside timer is stopped while the menu is open, so the dialog does not collapse
            // under it.
            _outsideTimer.Stop();
        }

        private void OnContextMenuCollapse(object sender, EventArgs e)
        {
            RestartOutsideTimer();
        }

        private void OnContextMenuClick(object sender, EventArgs e)
        {
            MenuItem menuItem = sender as MenuItem;
            if (menuItem == null)
                return;

            if (menuItem.Index == 0)
            {
                _contextMenu.MenuItems[0].Checked = true;
                _contextMenu.MenuItems[1].Checked = false;
                _container.LeftToolStripPanelVisible = true;
                _container.RightToolStripPanelVisible = false;
            }
            else if (menuItem.Index == 1)
            {
                _contextMenu.MenuItems[1].Checked = true;
                _contextMenu.MenuItems[0].Checked = false;
                _container.LeftToolStripPanelVisible = false;
                _container.RightToolStripPanelVisible = true;
            }
            else if (menuItem.Index == 2)
            {
                this.WindowState = FormWindowState.Minimized;
            }
            else//flyout
            {
                // Index 3 is the Flyout item; it does the same as the toolbar's hide-automatically
                // button.
                _flyout = !_flyout;
                InitializeFlyoutImage();
                menuItem.Checked = !menuItem.Checked;

                if (!_flyout && !_expanded)
                {
                    ExpandOrCollapseDialog();
                }
            }
        }
        #endregion

        #region Activation

        private void LayerBoxDialog_Activated(object sender, EventArgs e)
        {
            // Only the first activation is handled; the layer control is disabled and the host is
            // sent an event, and the flag stays set until Deactivate or Execute changes it.
            if (!_dialogActivFlag && !_dialogActivFlagIsInvalid)
            {
                _dialogActivFlag = true;

                //disable mouse activation
                _layerBoxControl.Enabled = false;

                //send layerBoxMsg
                Strakon.SendLayerBoxEvent();
            }
        }

        private void LayerBoxDialog_Deactivate(object sender, EventArgs e)
        {
            if (!_dialogActivFlagIsInvalid)
            {
                // Clearing the flag lets the next activation notify the host again; it is kept
                // while the window is hidden and reshown during a resize.
                _dialogActivFlag = false;
            }
        }

        public static void LayerBoxExecute()
        {
            if (layerBox != null)
            {
                layerBox.Execute();
            }
        }

        public void Execute()
        {
            // A collapsed flyout dialog leaves the flag as it is, while in every case the layer
            // control is enabled again.
            if (!_flyout || _expanded)
                _dialogActivFlag = true;

            _layerBoxControl.Enabled = true;
        }

        public static void UpdateLayerBox()
        {
            if (layerBox != null)
            {
                // Forwarded to the control only while a dialog is open; otherwise the call does
                // nothing.
                layerBox._layerBoxControl.UpdateLayerBoxControl();
            }
        }

        public static void SetNewInputLayer(ref int indexNewInputLayer)
        {
            if (layerBox != null)
            {
                layerBox._layerBoxControl.SetNewInputLayer(indexNewInputLayer);
            }
        }
        #endregion

        #region initializing
        private void InitializeToolbarButton()
        {
            //set images
            _leftMinimize.Image = Images.GetIcon(IconId16X16.WindowMinimize);
            _leftMinimize.ToolTipText = QuickBoxDialogStrings.Minimize;

            _rightMinimize.Image = Images.GetIcon(IconId16X16.WindowMinimize);
            _rightMinimize.ToolTipText = QuickBoxDialogStrings.Minimize;

            _leftLayerBoxButton.Image = Images.GetIcon(IconId20X20.Layer);
            _rightLayerBoxButton.Image = Images.GetIcon(IconId20X20.Layer);

            InitializeFlyoutImage();
            _leftHideAutomatically.ToolTipText = QuickBoxDialogStrings.Flyout;
            _rightHideAutomatically.ToolTipText = QuickBoxDialogStrings.Flyout;
        }

        private void InitializeFlyoutImage()
        {
            // Shows the flyout icon when the dialog collapses automatically and the lock icon when
            // it stays open.
            if (_flyout)
            {
                _leftHideAutomatically.Image = Images.GetIcon(IconId16X16.Flyout);
                _rightHideAutomatically.Image = Images.GetIcon(IconId16X16.Flyout);
            }
            else
            {
                _leftHideAutomatically.Image = Images.GetIcon(IconId16X16.Lock);
                _rightHideAutomatically.Image = Images.GetIcon(IconId16X16.Lock);
            }
        }

        private void InitializeContextMenu()
        {
            MenuItem menuItem = new MenuItem(QuickBoxDialogStrings.Left, new EventHandler(OnContextMenuClick));
            // Check marks copy the current toolbar side and flyout state, so they match the fields
            // when the menu is built.
            menuItem.Checked = _container.LeftToolStripPanelVisible;
            _contextMenu.MenuItems.Add(menuItem);

            menuItem = new MenuItem(QuickBoxDialogStrings.Right, new EventHandler(OnContextMenuClick));
            menuItem.Checked = _container.RightToolStripPanelVisible;
            _contextMenu.MenuItems.Add(menuItem);

            menuItem = new MenuItem(QuickBoxDialogStrings.Minimize, new EventHandler(OnContextMenuClick));
            _contextMenu.MenuItems.Add(menuItem);

            menuItem = new MenuItem(QuickBoxDialogStrings.Flyout, new EventHandler(OnContextMenuClick));
            menuItem.Checked = _flyout;
            _contextMenu.MenuItems.Add(menuItem);

            _contextMenu.Popup += new EventHandler(OnContextMenuPopup);
            _contextMenu.Collapse += new EventHandler(this.OnContextMenuCollapse);

            this.ContextMenu = _contextMenu;
        }

        private void AddMouseMoveHandler(Control c)
        {
            c.MouseMove += new MouseEventHandler(LayerBoxMouseMove);
            // Recurses through nested controls; only controls present when this runs get the
            // handler.
            if (c.Controls.Count > 0)
            {
                foreach (Control ctrl in c.Controls)
                    AddMouseMoveHandler(ctrl);
            }
        }

        private void _layerBoxControl_DialogOpened(object sender, EventArgs e)
        {
            _outsideTimer.Stop();
        }
        #endregion

        #region Event_Method
        private void LayerBoxDialog_Load(object sender, EventArgs e)
        {
            InitializeToolbarButton();
            InitializeContextMenu();
            // Timer handlers are attached at load, so the timers do nothing before the form is
            // loaded.
            _ignoreHoverTimer.Tick += new System.EventHandler(this.OnIgnoreHoverTimer);
            _outsideTimer.Tick += new EventHandler(this.OnOutsideTimer);
            AddMouseMoveHandler(this);
        }

        private void LayerBoxDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both timers are stopped so no tick runs against a closing form.
            _ignoreHoverTimer.Stop();
            _outsideTimer.Stop();
        }

        private void LayerBoxClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the static reference lets the next ShowLayerBoxDialog create a new dialog.
            layerBox = null;
        }
        #endregion
    }
}
