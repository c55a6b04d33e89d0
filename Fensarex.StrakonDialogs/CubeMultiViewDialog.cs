/*
 * Hosts an editor inside a ribbon window with two editor views. The ribbon, orb menu and quick
 * access toolbar are built from the editor's command model. A dynabar toolbar floats over the
 * first view, the status bar carries a numeric input box, and the left panel holds optional tree
 * view and BCF tabs. SetEditor binds an editor: it assigns its two views, rebuilds the ribbon,
 * creates the dynabar control factory and shows only the tree pages the editor supports. From then
 * on the editor drives the dialog through UpdateUi and the Invoke* methods, which queue work with
 * BeginInvoke onto the dialog's thread. Closing runs through HandleFormClosing, which asks the
 * editor whether a cancel is accepted unless a terminating command was recorded, and OnClosed,
 * which disposes the views and finally the editor.
 */
using DkEdApi;
using Fensarex.Editor;
using Fensarex.Imagery;
using Fensarex.StrakonDialogs.Controls;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// CubeViewer dialog for a deep integration of the native CubeViewer.
    /// </summary>

    public class CubeMultiViewDialog : Dialog, IEditorDialog, IRibbonForm
    {
        #region Public data
        
        /// <summary>
        /// Values are produced by casting editor.GetEditorMode(), so each member's number must
        /// match the mode number the editor reports. The member name is also part of the settings
        /// key "Editor_&lt;name&gt;" used by LoadEditorSettings and SaveEditorSettings, so renaming
        /// a member moves where that mode's settings are stored.
        /// </summary>
        public enum Mode
        {
            Viewer             = 1,
            BuildingModeler    = 2,
            Testing            = 4,
            PartModeler        = 3,
            Preview            = 12,
            Preview2D          = 5,
            SectionDefinition  = 6,
            Stack              = 7,
            ReinforcementViewer= 11, 
            ProfileEditor      = 13,
            WallProfileEditor  = 14,
            ShopdrawingInOverview = 15,
            FormworksDrawingPreview = 16,
            DerivedViewCreator = 17,
            EditModelRefPlan   = 18,
            PartEditor         = 19,
            ObjectModeler      = 20, 
            Unhide             = 21,
            SimpleSlabEditor   = 22,
            BridgeProfileEditor = 23,
            ReinforcementForStairs=24,
            LayoutModeler      = 31
        }
        
        /// <summary>
        /// Dialog command ids dispatched by ExecuteDialogCommand. Only Calculate and
        /// ShowCommandList are non-terminating. When OK or InsertView is the recorded terminating
        /// command, HandleFormClosing closes without asking the editor OnCancel.
        /// </summary>
        public static class CommandIds
        {
            public const string OK                  = "Menu.OK";
            public const string Cancel              = "Menu.Cancel";
            public const string ShowCommandList     = "NotInRibbon.ShowCommandList";
            public const string Calculate           = "Start.Calculate";
            public const string InsertView          = "Start.InsertView";
        }
        #endregion
        #region Private data
        
        /// <summary>
        /// The bound editor supplies the commands, the two views, the ribbon model, the dynabar,
        /// status bar and tree models. SetEditor replaces it, and OnClosed disposes it as its last
        /// step.
        /// </summary>
        private Fensarex.Editor.Editor _editor;
        /// <summary>
        /// Set by the constructor for non-modal dialogs and cleared in OnClosed; there is one
        /// static slot, so a second non-modal dialog overwrites the reference to the first.
        /// </summary>
        private static CubeMultiViewDialog _nonModalInstance = null;
        
        private bool _modal = false;
        /// <summary>
        /// Id of the command that ends the dialog, set by ExecuteDialogCommand and reset to null by
        /// ribbon clicks, by cancel and by non-modal Strakon commands. Null at close time means the
        /// close came from the window icon, Escape or Cancel. In that case the editor is asked
        /// OnCancel and the building modeler is cancelled in OnClosed.
        /// </summary>
        private string _terminatingCommand = null;
        private bool _initialZoomAll = false;
        /// <summary>
        /// Guard that makes a nested ReleaseDynamicToolBar call return at once while the toolbar is
        /// being disposed and removed.
        /// </summary>
        private bool _releasingDynamicToolBar = false;

        private Fensarex.DialogsBase.Controls.ToolBar _dynamicToolBar = null;
        private ToolStripTextBox _inputValueTextBox = null;

        private RibbonFormHelper _helper;
        private FormStateInfo _stateInfo;

        /// <summary>
        /// Loaded from the per-mode settings, reset to 0 when out of range or pointing at a hidden
        /// tab, and refreshed from the active ribbon tab when settings are saved.
        /// </summary>
        private int _activeRibbonTabIndex = -1;

        private Mode _cubeViewerMode = Mode.Testing;

        /// <summary>
        /// Flags accumulated by InvokeUpdateUi until UpdateUi or UpdateUiLater consumes and clears
        /// them.
        /// </summary>
        private UiUpdateMode pendingUiUpdate = 0;

        private DynabarControls _dynabarControlFactory;
        /// <summary>
        /// Cleared by EditNumericInputValue; the next SetNumericInputValue is then swallowed once
        /// and sets this back to true.
        /// </summary>
        private bool _mouseInputAllowed = true;

        /// <summary>
        /// Access to the non-modal instance. If this is not null, the dialog has been
        /// created as non-modal instance.
        /// For natural (modal) dialog instances, this is always null.
        /// </summary>
        public static CubeMultiViewDialog NonModalInstance
        {
            get { return _nonModalInstance; }
        }
        #endregion
        #region General methods
        
        public CubeMultiViewDialog(Fensarex.Editor.Editor editor, bool modal, bool zoomAll)
        {

            IntPtr handle;
            // Gets the log handle for the "Dotnet.CubeInit" category that the following LogDebug
            // call writes to; several methods repeat this pair for their own trace line.
            Strakon.LogGet("Dotnet.CubeInit", out handle);

            _modal = modal;
            _initialZoomAll = zoomAll;
            _helper = new RibbonFormHelper(this);
            this.DoActivation = modal;

            Strakon.LogDebug(handle, "Info: Komponenten werden initialisiert...");

            InitializeComponent();

            // Set after InitializeComponent so these docking values override whatever the
            // resources applied.
            splitContainer3.Dock = DockStyle.Fill;
            _cubeView2.Dock = DockStyle.Fill;

            // Without tree views, the current splitter distances are parked in the Tag properties
            // and the left panel is collapsed. InitializeTabs, RebuildUiPart2 and SaveSettings
            // read the Tags back as int, to restore the sizes or to persist them while hidden.
            if (editor.WithTreeViews() == false)
            {
                splitContainerMain.Tag = splitContainerMain.SplitterDistance;
                splitContainer1.Tag = splitContainer1.SplitterDistance;
                splitContainer2.Tag = splitContainer2.SplitterDistance;
                splitContainerMain.Panel1Collapsed = true;
            }
            else
            {
                // With tree views, the BCF manager is handed the editor's native pointer before
                // the BCF page is used.
                BCF_Manager.App_Interface.SetEditor(editor.GetRawPointer());
            }

            // Only the form's direct children (the main panel and the ribbon) get the handler. It
            // marks every key as an input key, so keys such as arrows and Tab reach the control's
            // own key handling instead of moving the focus.
            foreach (Control control in this.Controls)
                control.PreviewKeyDown += HandlePreviewKeyDown;
            LayoutMainControl(_mainPanel);
            this.FhsEnabled = false;
            this.MinimumSize = new System.Drawing.Size(600, 300);
            
            // Publishes this instance through NonModalInstance; OnClosed clears it again.
            if (!modal)
                _nonModalInstance = this;

            // Runs after the controls exist, because it fills the ribbon, the views and the tab
            // pages created by InitializeComponent. _editor is still null here, so the no-change
            // check in SetEditor is skipped.
            SetEditor(editor);
            
            _cubeView. Invalidated += _cubeView_Invalidated;
            _cubeView2.Invalidated += _cubeView_Invalidated;
            // Tracks window state changes into _stateInfo, which SetPreviousWindowsState uses to
            // switch back.
            SizeChanged           += CubeMultiViewDialog_SizeChanged;

            // Moving the main splitter shifts the cube view's left edge. A dynabar update
            // recomputes the floating toolbar's position, either in UpdateDynamicToolBar or when
            // the toolbar is recreated.
            splitContainerMain   .SplitterMoved += OnSplitterMoved;
            _ribbon              .ExpandedChanged+= _ribbon_ExpandedChanged;
            

        }

        /// <summary>
        /// Keeps the ribbon expanded: whenever it reports being minimized, the minimize is undone
        /// at once.
        /// </summary>
        private void _ribbon_ExpandedChanged(object sender, EventArgs e)
        {

            if (_ribbon.Minimized==true)
            {
                _ribbon.Minimized = false;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            IntPtr handle;
            Strakon.LogGet("Dotnet.CubeInit", out handle);
            Strakon.LogDebug(handle, "Info: OnSizeChanged");
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Switches between the current window state and the one stored in _stateInfo.PrevState.
        /// Example: minimized with PrevState Normal: the restore bounds are captured, Collapsed
        /// becomes false, PrevState becomes Minimized, and the window is set to Normal and resized
        /// to the captured width and height.
        /// </summary>
        public void SetPreviousWindowsState()
        {
            FormWindowState newState = _stateInfo.PrevState;
            // Restore bounds are only needed when leaving Minimized for Normal; every other
            // transition gets an empty rectangle and so no resize below.
            Rectangle restoreBounds = (newState == FormWindowState.Normal && WindowState == FormWindowState.Minimized)
                ? RestoreBounds : Rectangle.Empty;
            _stateInfo.Collapsed = (_stateInfo.PrevState == FormWindowState.Minimized);
            // The current state is stored so that the next call can switch back to it.
            _stateInfo.PrevState = WindowState;
            WindowState = newState;
            if (!restoreBounds.IsEmpty)
            {
                Width = restoreBounds.Width;
                Height = restoreBounds.Height;
            }
        }

        /// <summary>
        /// Minimizing only sets Collapsed and leaves PrevState at the last non-minimized state; any
        /// other state becomes the new PrevState.
        /// </summary>
        private void CubeMultiViewDialog_SizeChanged(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
                _stateInfo.Collapsed = true;
            else
                _stateInfo.PrevState = WindowState;
        }

        void _cubeView_Invalidated(object sender, InvalidateEventArgs e)
        {
        }

        private void OnSplitterMoved(object sender, SplitterEventArgs e)
        {
            UpdateUi(UiUpdateMode.Dynabar);
        }

        /// <summary>
        /// Rebuilds every ribbon tab from the editor's ribbon model. Each model group becomes a
        /// panel holding buttons for the commands the editor can resolve, and panels left empty are
        /// dropped. Every model tab is added, even one without panels (it is only hidden), so
        /// ribbon tab index i always corresponds to model tab i.
        /// </summary>
        private void InitializeRibbonItems()
        {
            SuspendLayout();
            IntPtr handle;
            Strakon.LogGet("Dotnet.CubeInit", out handle);

            Strakon.LogDebug(handle, "Info: InitializeRibbonItems");
            _ribbon.Tabs.Clear();

            List<Fensarex.Editor.Gui.RibbonTab> tabs = _editor.GetRibbon().GetTabs();

            // Because every model tab is added, Tabs.Count - 1 right after adding tab i equals i,
            // so the editor's saved index maps to the same ribbon tab.
            int previousActiveTabIdx = _editor.GetActiveRibbonTab();
            int newActiveTabIdx = -1;

            for (int i = 0; i < tabs.Count; i++)
            {
                RibbonTab tab = new RibbonTab(tabs[i].GetName());

                foreach (var group in tabs[i].GetGroups())
                {
                    RibbonPanel panel = new RibbonPanel(group.GetName());
                    // The group's icon id is cast to IconId and fetched as a fresh bitmap copy
                    // through GetIcon.
                    panel.Image = GetIcon(IconSize.Normal, (IconId)group.GetIconId());
                    foreach (var cmd in group.GetCommands())
                    {
                        RibbonItem tmp;
                        if ((tmp = AddNewRibbonItem(cmd)) != null)
                            panel.Items.Add(tmp);
                    }
                    panel.ButtonMoreVisible = false;
                    if (panel.Items.Count == 0)
                        continue;     // Remove empty panel
                    tab.Panels.Add(panel);
                }
                _ribbon.Tabs.Add(tab);
                // Hidden rather than skipped, so the indices used by settings and
                // SetActiveRibbonTab stay aligned with the model.
                if (tab.Panels.Count == 0)
                    tab.Visible = false;

                // Restore saved active tab index to display referenced tab
                if (previousActiveTabIdx == i)
                    newActiveTabIdx = _ribbon.Tabs.Count - 1;
            }

            // The referenced tab must be made visible AFTER all tabs have been added to the
            // ribbon. Otherwise, the active ribbon tab selection may be randomized.
            if (newActiveTabIdx >= 0 && newActiveTabIdx < _ribbon.Tabs.Count)
                _ribbon.ActiveTab = _ribbon.Tabs[newActiveTabIdx];
            
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Fills the orb drop-down and the quick access toolbar from the editor's menu tab. Each
        /// group with at least one resolvable command gets a separator titled with the group name,
        /// then one orb menu item per command; each of those commands also gets a quick access
        /// button. Both lists are cleared first, so RebuildRibbon can run this again without
        /// duplicates.
        /// </summary>
        private void InitializeRibbonOrbMenu()
        {
            SuspendLayout();

            IntPtr handle;
            Strakon.LogGet("Dotnet.CubeInit", out handle);

            Strakon.LogDebug(handle, "Info: InitializeRibbonOrbMenu");
            _ribbon.OrbDropDown.MenuItems.Clear();
            _ribbon.QuickAcessToolbar.Items.Clear();

            var ribbonTab = _editor.GetRibbon().GetMenuTab();
            var orbMenu = _ribbon.OrbDropDown;
            orbMenu.BorderRoundness = 8;
            orbMenu.Location = new Point(0, 0);

            _ribbon.OrbStyle = RibbonOrbStyle.Office_2010;
            _ribbon.OrbText = ribbonTab.GetName();

            // Used only to measure menu item captions, so the drop-down width fits the widest one.
            Graphics g = Graphics.FromHwnd(_ribbon.Handle);
            int maxTextLen = 0;

            foreach (var group in ribbonTab.GetGroups())
            {
                // Check whether commands are present and add separator and command buttons.
                List<DkEdApi.Command> commands = new List<DkEdApi.Command>();
                foreach (var cmd in group.GetCommands())
                {
                    Command command = _editor.FindCommand(cmd.GetCommandId());
                    if (command != null)
                        commands.Add(command);
                }
                // Groups whose commands all fail to resolve produce neither a separator nor items.
                if (commands.Count == 0)   // skip empty group
                    continue;
                orbMenu.MenuItems.Add(new RibbonSeparator(group.GetName()));

                foreach (DkEdApi.Command cmd in commands)
                {
                    RibbonOrbMenuItem btn1 = new RibbonOrbMenuItem();
                    btn1.Image = GetIcon(IconSize.Large, (IconId)cmd.GetIconId());
                    btn1.SmallImage = GetIcon(IconSize.Normal, (IconId)cmd.GetIconId());
                    btn1.Text = cmd.GetName();
                    // The tag keeps the command and the icon id it was drawn with, which
                    // UpdateRibbonItem compares later.
                    btn1.Tag = new RibbonItemTag(cmd, (IconId)cmd.GetIconId());
                    btn1.Click += HandleCommandButtonClick;
                    var size = g.MeasureString(btn1.Text, _ribbon.Font);
                    if (maxTextLen < (int)size.Width)
                        maxTextLen = (int)size.Width;
                    orbMenu.MenuItems.Add(btn1);

                    // Quick access buttons mirror the orb items and carry the tooltip without the
                    // key binding.
                    RibbonButton qatButton = new RibbonButton(GetIcon(IconSize.Large, (IconId)cmd.GetIconId()));
                    qatButton.SmallImage = GetIcon(IconSize.Normal, (IconId)cmd.GetIconId());
                    qatButton.ToolTip = cmd.GetToolTip();
                    qatButton.Tag = new RibbonItemTag(cmd, (IconId)cmd.GetIconId());
                    qatButton.Click += HandleCommandButtonClick;
                    _ribbon.QuickAcessToolbar.Items.Add(qatButton);
                }
            }
            orbMenu.TabIndex = 0;
            // Example: a widest caption of 150 pixels gives 32 + 150 + 12 + 20 = 214 pixels; the
            // height is fixed at 900.
            orbMenu.Width = 32 + maxTextLen + 12 + 20;
            orbMenu.Height = 900;
            _ribbon.OrbDropDown.ContentButtonsMinWidth = _ribbon.OrbDropDown.ContentBounds.Width;
            _ribbon.QuickAcessToolbar.DropDownButtonVisible = false;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Returns null when the editor cannot resolve the command id, and the caller then skips
        /// it. Sub-command ids become drop-down entries and turn the button into a split drop-down.
        /// A GroupCommand that displays a menu instead becomes a plain drop-down listing its
        /// sub-commands, and the button itself gets no click handler.
        /// </summary>
        private RibbonItem AddNewRibbonItem(Fensarex.Editor.Gui.RibbonCommand command)
        {
            Command cmd = _editor.FindCommand(command.GetCommandId());
            if (cmd == null)
                return null;

            RibbonButton button = new RibbonButton();
            button.Image = GetIcon(IconSize.Large, (IconId)cmd.GetIconId());
            button.SmallImage = GetIcon(IconSize.Normal, (IconId)cmd.GetIconId());
            button.Text = cmd.GetName();
            button.Enabled = cmd.IsEnabled();
            button.Tag = new RibbonItemTag(cmd, (IconId)cmd.GetIconId());
            button.ToolTip = GetToolTipWithKeybinding(cmd);
            // The model's size mode is cast directly, so its numbering must match
            // RibbonElementSizeMode; min and max are equal, which pins the button to one size.
            button.MinSizeMode = (RibbonElementSizeMode)command.GetSizeMode();
            button.MaxSizeMode = (RibbonElementSizeMode)command.GetSizeMode();
            // Ids the editor cannot resolve are skipped; once the first entry is added, the button
            // becomes a split drop-down.
            foreach (string itemId in command.GetSubCommandIds())
            {
                Command subcmd = _editor.FindCommand(itemId);
                if (subcmd == null)
                    continue;
                RibbonButton submenuButton = new RibbonButton();
                submenuButton.Image = GetIcon(IconSize.Large, (IconId)subcmd.GetIconId());
                submenuButton.SmallImage = GetIcon(IconSize.Normal, (IconId)subcmd.GetIconId());
                submenuButton.Text = subcmd.GetName();
                submenuButton.Enabled = subcmd.IsEnabled();
                submenuButton.Tag = new RibbonItemTag(subcmd, (IconId)subcmd.GetIconId());
                submenuButton.ToolTip = GetToolTipWithKeybinding(subcmd);
                submenuButton.Click += HandleCommandButtonClick;
                button.DropDownItems.Add(submenuButton);
                if (button.DropDownItems.Count > 0)
                    button.Style = RibbonButtonStyle.SplitDropDown;
            }

            // This branch overwrites the style set above with DropDown. Its sub-commands are
            // appended to the same drop-down list as any resolved sub-command ids.
            if (cmd is GroupCommand && (cmd as GroupCommand).isMenuDisplayed())
            {
                button.Style = RibbonButtonStyle.DropDown;
                foreach (DkEdApi.Command item in (cmd as GroupCommand).GetSubCommands())
                {
                    RibbonButton subcmd = new RibbonButton(GetIcon(IconSize.Normal, (IconId)item.GetIconId()));
                    subcmd.Image = GetIcon(IconSize.Large, (IconId)item.GetIconId());
                    subcmd.Text = item.GetName();
                    subcmd.Enabled = item.IsEnabled();
                    subcmd.Tag = new RibbonItemTag(item, (IconId)item.GetIconId());
                    subcmd.ToolTip = GetToolTipWithKeybinding(item);
                    subcmd.MinSizeMode = RibbonElementSizeMode.Large;
                    // These entries use HandleGroupCommandSubCommandClick, which always focuses
                    // the cube view after executing, unlike the main button handler.
                    subcmd.Click += HandleGroupCommandSubCommandClick;
                    button.DropDownItems.Add(subcmd);
                }
            }
            else
                button.Click += HandleCommandButtonClick;

            return button;
        }
        /// <summary>
        /// Builds the tooltip plus any key binding in parentheses; test versions also append the
        /// command id. Example: tooltip "Move", binding "M", id "X": a normal build gives "Move
        /// (M)", a test version gives "Move (M, X)", and with no binding a normal build gives just
        /// "Move".
        /// </summary>
        private static string GetToolTipWithKeybinding(DkEdApi.Command cmd)
        {
            string tooltip = cmd.GetToolTip();
            string keybinding = cmd.GetKeyBinding();
            if (Strakon.IsTestVersion())
            {
                if (!String.IsNullOrEmpty(keybinding))
                    keybinding += ", ";
                keybinding += cmd.GetId();
            }
            if (!String.IsNullOrEmpty(keybinding))
                tooltip += " (" + keybinding + ")";
            return tooltip;
        }

        private static Bitmap GetIcon(IconSize size, IconId id)
        {
            // We need to make a clone; otherwise, the system would
            // dispose a bitmap handed over to us if we deliver it ourselves.
            Bitmap bitmap = Images.GetIcon(size, id);
            // A null bitmap is passed through unchanged, so callers may set a null image; every
            // non-null result is a separate copy.
            if (bitmap != null)
                bitmap = bitmap.Clone() as Bitmap;
            return bitmap;
        }

        /// <summary>
        /// Does nothing unless the editor uses tabs. Otherwise it expands the left panel, restores
        /// parked splitter distances and binds each tree model the editor provides. It removes the
        /// tab pages for features the editor lacks; no method of this dialog adds those pages back.
        /// </summary>
        private void InitializeTabs()
        {
            if (_editor.WithTabs())
            {
                splitContainerMain.Panel1Collapsed = false;
                
                // The Tag holds an int only if the constructor, LoadSettings or ResetTreeViews
                // parked a distance there.
                if (splitContainerMain.Tag is int)
                {
                    int width = (int)splitContainerMain.Tag;
                    splitContainerMain.SplitterDistance = width;
                }
                
                if (_editor.WithTreeViews())
                {
                    var spatialStructureTreeView = _editor.GetSpatialStructureTreeView();
                    // The tree bindings use _dynabarControlFactory for their toolbars, so
                    // SetEditor creates the factory before calling this method.
                    SetSpatialStructureTreeView(spatialStructureTreeView);

                    if (_editor.WithSubModelTreeView())
                    {
                        var subModelTreeView = _editor.GetSubModelTreeView();
                        SetSubModelTreeView(subModelTreeView);
                    }
                    else
                    {
                        // With tree views but no sub-model tree, only the sub-model page is
                        // removed; the references page stays in tabControl2.
                        tabControl2.TabPages.Remove(subPage3);
                    }

                    var modelRefTreeView = _editor.GetModelRefTreeView();
                    SetModelRefTreeView(modelRefTreeView);


                    if (splitContainer1.Tag is int)
                    {
                        int height = (int)splitContainer1.Tag;
                        splitContainer1.SplitterDistance = height;
                    }
                }
                else
                {
                    tabControl1.TabPages.Remove(page1);
                }


                if (_editor.WithViewModelTreeView())
                {
                    var viewModelTreeView = _editor.GetViewModelTreeView();
                    SetViewModelTreeView(viewModelTreeView);

                    if (_editor.WithLayoutsTreeView())
                    {
                        // The stored size is restored only when the layouts pane is in use;
                        // without it, the second panel is collapsed instead.
                        if (splitContainer2.Tag is int)
                        {
                            int size = (int)splitContainer2.Tag;
                            splitContainer2.SplitterDistance = size;
                        }
                    }
                    else
                    {
                        //Hide Layout tree
                        splitContainer2.Panel2Collapsed = true;
                    }
                }
                else
                {
                    tabControl1.TabPages.Remove(page2);
                }
                

                // The BCF page is removed for editors without BIM collaboration, which also shifts
                // the indices saved for tabControl1.
                if (!_editor.WithBimCollab())
                {
                    tabControl1.TabPages.Remove(page3);
                }
            }
        }

        /// <summary>
        /// Switch the basic configuration of the dialog (mode, input actions etc.)
        /// to the selected editor.
        /// </summary>
        /// <param name="editor"></param>
        public void SetEditor(Fensarex.Editor.Editor editor)
        {
            // Rebinding the same native editor in the same mode returns at once and keeps the
            // whole UI as it is.
            if (_editor != null)
            {
                if (_editor.GetRawPointer() == editor.GetRawPointer()
                    && _cubeViewerMode == (Mode)editor.GetEditorMode())
                {
                    // No change
                    return;
                }

                // The old editor's trees are reset and their sizes parked before the new editor is
                // bound, because ResetTreeViews reads the flags of the current _editor.
                if (_editor.WithTabs())
                    ResetTreeViews();

                // Avoid double cancel messages to the client when the cancel icon is pressed.
                // The client gets EditorDialog.onCancel() from the Editor in C++ which must
                // take this action. This modifies the client's situation.
                // Afterwards, the CubeMultiViewDialog must not call Editor.onCancel()
                // a second time before another editor is loaded.
                _editor.SetEditorDialog(null);
                // Of the previous editors, only the building modeler is cancelled; other modes are
                // detached without a cancel.
                if (_cubeViewerMode == Mode.BuildingModeler)
                    _editor.cancel();
            }
            _editor = editor;

            _cubeViewerMode = (Mode)editor.GetEditorMode();

            _editor.SetEditorDialog(this);
            // The editor must supply at least two views. The first goes to the main view, which
            // also anchors the dynabar and receives focus; the second goes to the other split
            // panel.
            _cubeView.View = (editor.GetViews()[0]);
            _cubeView2.View = (editor.GetViews()[1]);
            InitializeRibbonItems();
            InitializeRibbonOrbMenu();
            SetTitle(_editor.GetTitle());
            // The factory must exist before InitializeTabs, because binding tree views builds
            // their toolbars through it.
            InitializeDynabarControlFactory();
            InitializeTabs();
        }

        public Fensarex.Editor.Editor GetEditor()
        {
            return _editor;
        }

        /// <summary>
        /// Executes the command only if the editor finds it, but always invalidates both views and
        /// focuses the main view, even for an unknown id.
        /// </summary>
        private void Send(string cmdId)
        {
            Command cmd = _editor.FindCommand(cmdId);
            if (cmd != null)
                cmd.Execute();
            _cubeView.Invalidate();
            _cubeView.Focus();
            _cubeView2.Invalidate();
        }

        private void UiLog(string message)
        {
        }

        /// <summary>
        /// Update the user interface. This method is called whenever
        /// the command availability may have changed and the ribbon needs updating.
        /// </summary>
        private void UpdateUi()
        {
            UpdateUi(UiUpdateMode.All);
        }

        /// <summary>
        /// Update the user interface. Update mode determines which parts of the UI
        /// (ribbon, dynabar, statusbar, tree view toolbars) are updated.
        /// </summary>
        public void UpdateUi(UiUpdateMode mode)
        {
            // Flags queued by InvokeUpdateUi are merged in and cleared first, so a direct call
            // also serves pending requests, and the queued UpdateUiLater then finds nothing to do.
            mode |= pendingUiUpdate;
            pendingUiUpdate = 0;

            // With a disposed editor, nothing is updated, and the pending flags merged above are
            // already discarded.
            if (_editor.IsDisposed())
                return;

            IntPtr handle;
            Strakon.LogGet("Dotnet.CubeInit", out handle);
            Strakon.LogDebug(handle, "Info: UpdateUi");

            // First, update command availability of all ribbon controls.
            if ((mode & UiUpdateMode.Ribbon) != 0)
            {
                UiLog("Update Ribbon");
                
                // Predefined ribbon items - currently used in command finding dialog:
                foreach (RibbonItem btn in _ribbon.QuickAcessToolbar.Items)
                    UpdateRibbonItem(btn);
                // The orb menu also contains separators, whose null Tag makes UpdateRibbonItem
                // return false without changes.
                foreach (RibbonItem item in _ribbon.OrbDropDown.MenuItems)
                    UpdateRibbonItem(item);
                for (int i = 0; i < _ribbon.Tabs.Count; ++i)
                {
                    foreach (RibbonPanel panel in _ribbon.Tabs[i].Panels)
                    {
                        foreach (RibbonItem item in panel.Items)
                        {
                            UpdateRibbonItem(item);
                            // Panel items are the RibbonButtons made by AddNewRibbonItem; their
                            // drop-down entries are refreshed as well, because each carries its
                            // own command.
                            if ((item as RibbonButton).Style == RibbonButtonStyle.DropDown || (item as RibbonButton).Style == RibbonButtonStyle.SplitDropDown)
                                foreach (RibbonItem subitem in (item as RibbonButton).DropDownItems)
                                    UpdateRibbonItem(subitem);
                        }
                    }
                }
            }

            // Dynabar
            if ((mode & UiUpdateMode.Dynabar) != 0)
            {
                var dynabarControls = _editor.GetDynabarControls();
                // A null control list always goes to the rebuild branch, which removes the toolbar
                // and creates none. An empty list with an existing toolbar updates in place only
                // if that toolbar also has zero items; otherwise the toolbar is removed and not
                // recreated.
                if (_dynamicToolBar != null
                    && dynabarControls != null
                    && InPlaceUpdate(_dynamicToolBar.Items, dynabarControls, "Update Dynabar: "))
                {
                    // In-place update:
                    // The dynabar is already present in the same control structure.
                    // We only need to update the control contents.
                    UiLog("Update Dynabar (in-place)");
                    UpdateDynamicToolBar(_dynamicToolBar, dynabarControls);
                }
                else
                {
                    // Rebuild:
                    // The dynabar is not present or the control hierarchy has changed.
                    // We therefore need to completely remove and re-add the dynabar.
                    UiLog("Update Dynabar (rebuild)");
                    ReleaseDynamicToolBar();
                    // A new toolbar is created only when the editor supplies at least one control.
                    if (dynabarControls != null && dynabarControls.Count > 0)
                        InitializeDynamicToolBar(dynabarControls);
                }
            }

            // Status bar
            if ((mode & UiUpdateMode.StatusBar) != 0)
            {
                // The list is passed straight to InitializeStatusBar, which replaces only the
                // items tagged with dynabar controls.
                var statusBarControls = _editor.GetStatusBarControls();
                // For the moment, we only support to completely remove and rebuild the control hierarchy.
                // Otherwise, we had to reference the last formatted values in C#.
                UiLog("Update Statusbar (rebuild)");

                InitializeStatusBar(statusBarControls);
            }

            // Tree view tool bars (context tool)
            if ((mode & UiUpdateMode.TreeViews) != 0)
            {
                // Each tree toolbar is rebuilt completely; only trees the editor supports are
                // touched, which matches the pages InitializeTabs kept.
                if (_editor.WithTreeViews())
                {
                    UiLog("Update TreeView toolbars");
                    InitializeTreeViewDynaBar(_spatialStructureTreeView);
                    if (_editor.WithSubModelTreeView())
                        InitializeTreeViewDynaBar(_subModelTreeView);
                    InitializeTreeViewDynaBar(_modelRefTreeView);
                }

                if (_editor.WithViewModelTreeView())
                {
                    UiLog("Update view-model TreeView toolbars");
                    InitializeTreeViewDynaBar(_viewModelTreeView);
                }
            }
        }

        /// <summary>
        /// Runs from the message queue. If a direct UpdateUi already consumed the flags, mode is
        /// None and nothing happens. Several InvokeUpdateUi calls before the queue runs collapse
        /// into one update, and the later callbacks find no pending flags.
        /// </summary>
        private void UpdateUiLater()
        {
            UiUpdateMode mode = pendingUiUpdate;
            pendingUiUpdate = 0;
            if (mode != UiUpdateMode.None)
                UpdateUi(mode);
        }

        public void InvokeUpdateUi(UiUpdateMode mode)
        {
            // Flags are OR-ed, so requests for different parts add up until one update runs.
            // BeginInvoke needs the window handle, so this works only once the form's handle
            // exists.
            pendingUiUpdate |= mode;
          
            this.BeginInvoke(new MethodInvoker(() => { UpdateUiLater(); }));
        }

        /// <summary>
        /// After both rebuilds, the stored _activeRibbonTabIndex overrides the tab chosen by
        /// InitializeRibbonItems. It falls back to tab 0 when the stored index is out of range or
        /// hidden, and the editor is told the result. Example: a stored index of 5 with three tabs
        /// becomes 0.
        /// </summary>
        public void RebuildRibbon()
        {
            InitializeRibbonItems();
            InitializeRibbonOrbMenu();
            if (_activeRibbonTabIndex < 0 || _activeRibbonTabIndex >= _ribbon.Tabs.Count || !_ribbon.Tabs[_activeRibbonTabIndex].Visible)
                _activeRibbonTabIndex = 0;

            // Note: Setting ActiveTab.Value does not work here,
            // the previously selected tab is always active.
            _ribbon.ActiveTab = _ribbon.Tabs[_activeRibbonTabIndex];

            _editor.SetActiveRibbonTab(_activeRibbonTabIndex);
        }

        /// <summary>
        /// Rebinds the trees and restores the parked splitter sizes like InitializeTabs, but
        /// removes no tab pages and does not collapse the left panel for editors without tabs. It
        /// ends with a full UpdateUi.
        /// </summary>
        public void RebuildUiPart2()
        {
            SetTitle(_editor.GetTitle());
            if (_editor.WithTabs())
            {
                splitContainerMain.Panel1Collapsed = false;

                //Project Tree

                if (_editor.WithTreeViews())
                {
                    var spatialStructureTreeView   = _editor.GetSpatialStructureTreeView();
                    var modelRefTreeView           = _editor.GetModelRefTreeView();

                    SetSpatialStructureTreeView(spatialStructureTreeView);
                    SetModelRefTreeView(modelRefTreeView);

                    if (splitContainerMain.Tag is int)
                    {
                        int width = (int)splitContainerMain.Tag;
                        splitContainerMain.SplitterDistance = width;
                    }

                    if (splitContainer1.Tag is int)
                    {
                        int height = (int)splitContainer1.Tag;
                        splitContainer1.SplitterDistance = height;
                    }

                    if (_editor.WithSubModelTreeView())
                    {
                        var subModelTreeView        = _editor.GetSubModelTreeView();
                        SetSubModelTreeView(subModelTreeView);
                    }
                }

                if (_editor.WithViewModelTreeView()) 
                { 
                    var viewModelTreeView = _editor.GetViewModelTreeView();
                    SetViewModelTreeView(viewModelTreeView);
                    if (_editor.WithLayoutsTreeView())
                    {
                        if (splitContainer2.Tag is int)
                        {
                            int size = (int)splitContainer2.Tag;
                            splitContainer2.SplitterDistance = size;
                        }
                    }
                }
            }
            UpdateUi();
        }

        public void InvokeRebuildRibbon()
        {
            // Queued with BeginInvoke so the rebuild runs on the dialog's thread after the current
            // message is handled.
            this.BeginInvoke(new MethodInvoker(() => { RebuildRibbon(); }));
        }

        public void InvokeRebuildUiPart2()
        {
            this.BeginInvoke(new MethodInvoker(() => { RebuildUiPart2(); }));
        }


        /// <summary>
        /// Looks for the dynabar item whose Tag wraps the same object as control. A text box or
        /// combo box gets the focus, and a split button opens its drop-down. The scan ends at the
        /// first match or at the first item whose Tag is not a dynabar control; nothing happens for
        /// a null control or a missing toolbar.
        /// </summary>
        public void SetControlFocus(Fensarex.Editor.Dynabar.Control control)
        {
            if(control == null)
                return;
            if(_dynamicToolBar == null)
                return;

            for(int i = 0; i < _dynamicToolBar.Items.Count; i++)
            {
                Fensarex.Editor.Dynabar.Control item = _dynamicToolBar.Items[i].Tag as Fensarex.Editor.Dynabar.Control;
                if(item == null)
                {
                    return;
                }

                if(control.WrapsSameObject(item))
                {
                    // this is the corresponding ToolStripTextBox

                    if(_dynamicToolBar.Items[i] is ToolStripTextBox)
                    {
                        (_dynamicToolBar.Items[i] as ToolStripTextBox).Focus();
                    }
                    else if(_dynamicToolBar.Items[i] is ToolStripComboBox)
                    {
                        (_dynamicToolBar.Items[i] as ToolStripComboBox).Focus();
                    }
                    else if(_dynamicToolBar.Items[i] is ToolStripSplitButton)
                    {
                        // e.g. the profile category-button
                        (_dynamicToolBar.Items[i] as ToolStripSplitButton).ShowDropDown();
                    }
                    return;
                }
            }
        }

        public void InvokeSetControlFocus(Fensarex.Editor.Dynabar.Control control)
        {
            this.BeginInvoke(new MethodInvoker(() => { SetControlFocus(control); }));
        }



        /// <summary>
        /// Compare ToolStrip items list to the control list.
        /// This is used to decide whether it is possible to edit controls in-place,
        /// which would be a lot faster than removing and re-creating all controls.
        /// Most important, in-place update improves user experience:
        ///  - The control being used (where the cursor is) is updated instead of being re-created.
        ///    This allows the user to edit text contents and would send intermediate keyboard input.
        ///  - Respect case sensitivity: New controls may differ from the previous only in the case
        ///    (upper or lower) of their contents.
        ///  - Allow displaying the single digit of a number as visual feedback without re-initializing the field.
        /// </summary>
        /// <param name="curItems"></param>
        /// <param name="newControls"></param>
        /// <returns>True if the undelying control hierarchies are equal, false if they differ.</returns>
        static private bool InPlaceUpdate(ToolStripItemCollection curItems, List<Fensarex.Editor.Dynabar.Control> newControls, string debug)
        {
            // Items are compared position by position. Example: 3 current items and 4 new controls
            // return false at once; swapping two controls of different types also returns false at
            // the first mismatching index.
            int n = newControls.Count;
            if (n != curItems.Count)
            {
                DynabarControls.Log(debug + String.Format("In-place update not possible: different number of controls: {0} vs {1}", curItems.Count, n));
                return false;
            }
            for (int i = 0; i < n; ++i)
            {
                Fensarex.Editor.Dynabar.Control tag = curItems[i].Tag as Fensarex.Editor.Dynabar.Control;
                Fensarex.Editor.Dynabar.Control newControl = newControls[i];
                if (tag == null)
                {
                    DynabarControls.Log(debug + "In-place update not possible: current control is null");
                    return false;
                }
                if (newControl == null)
                {
                    DynabarControls.Log(debug + "In-place update not possible: new control is null");
                    return false;
                }
                // Only verify that the new control is of the correct type to wrap its data field,
                // otherwise return false. We do not check the equality of the control contents
                // to make sure that controls will be updated even if their data has not changed:
                // - Contents may have changed from upper to lower case or vice versa
                // - Rebuilding the dynabar will update text boxes and also provide the list of
                //   alternative values
                if (!tag.IsSameTypeAs(newControl))
                {
                    DynabarControls.Log(debug + "In-place update not possible: different control types");
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Update ribbon item availability, title text and tool tip.
        /// </summary>
        /// <param name="item"></param>
        private bool UpdateRibbonItem(RibbonItem item)
        {
            if (item.Tag == null)
                return false;
            Command cmd=(item.Tag as RibbonItemTag).Cmd;
            if (cmd == null)
                return false;
            bool value = cmd.IsEnabled();
            if (item.Enabled != value)
                item.Enabled = value;
            if (item.Text != cmd.GetName())
                item.Text = cmd.GetName();
            string cmdTooltip = GetToolTipWithKeybinding(cmd);
            if (item.ToolTip != cmdTooltip)
                item.ToolTip = cmdTooltip;
            // The icon id stored in the tag is compared with the command's current one; after
            // reloading both icon sizes, the new id is stored so the next call does nothing.
            if ((item.Tag as RibbonItemTag).CmdIconId != (IconId)cmd.GetIconId())
            {
                item.Image = GetIcon(IconSize.Large, (IconId)cmd.GetIconId());
                if (item as RibbonButton != null)
                    (item as RibbonButton).SmallImage = GetIcon(IconSize.Normal, (IconId)cmd.GetIconId());
                (item.Tag as RibbonItemTag).CmdIconId = (IconId)cmd.GetIconId();
            }

            return true;
        }


        /// <summary>
        /// Attached as Tag to every command item in the ribbon, orb menu and quick access toolbar.
        /// CmdIconId is writable so that UpdateRibbonItem can record which icon is currently shown.
        /// </summary>
        protected class RibbonItemTag
        {
            public DkEdApi.Command Cmd
            {
                get;
                set;
            }

            public IconId CmdIconId
            {
                get;
                set;
            }

            public RibbonItemTag(DkEdApi.Command cmd, IconId cmdIconId)
            {
                Cmd = cmd;
                CmdIconId = cmdIconId;
            }
        }

        /// <summary>
        /// Because this is a struct held in a field, statements such as _stateInfo.Collapsed = ...
        /// change the stored value directly; copying it to a local first would only change the
        /// copy.
        /// </summary>
        private struct FormStateInfo
        {
            public bool Collapsed;
            public FormWindowState PrevState;
        }
        #endregion

        #region Settings

        /// <summary>
        /// Tree pane sizes default to 375 and 630 pixels when not stored. With the left panel
        /// collapsed, they are parked in the Tags for InitializeTabs; otherwise they are applied at
        /// once. splitContainer3 is set to 800 on every load, independent of the saved settings.
        /// </summary>
        protected override void LoadSettings(Fensarex.Util.Settings settings)
        {
            base.LoadSettings(settings);
            // Editor settings are loaded before the tree sizes; they select the active ribbon tab
            // and the tab control pages for the current mode.
            LoadEditorSettings(settings);
            _helper.StoreSize = RestoreBounds.Size;

            int width = settings.GetInt("SpatialStructTreeViewWidth", 375);
            int height = settings.GetInt("SpatialStructTreeViewHeight", 630);
            if (splitContainerMain.Panel1Collapsed)
            {
                // Tree views are hidden: keep the sizes until the tree views are shown again
                splitContainerMain.Tag = width;
                splitContainer1.Tag = height;
            }
            else
            {
                splitContainerMain.SplitterDistance = width;
                splitContainer1.SplitterDistance = height;
            }

            splitContainer3.Tag = 800;
            splitContainer3.SplitterDistance = 800;
        }

        /// <summary>
        /// With the left panel collapsed, the parked Tag values are saved, and the current distance
        /// is used only when no int was parked. Example: collapsed with Tag 420 saves width 420
        /// even though the live splitter differs.
        /// </summary>
        protected override void SaveSettings(Fensarex.Util.Settings settings)
        {
            base.SaveSettings(settings);
            SaveEditorSettings(settings);

            if (splitContainerMain.Panel1Collapsed)
            {
                int width = splitContainerMain.Tag is int ? (int)splitContainerMain.Tag : splitContainerMain.SplitterDistance;
                int height = splitContainer1.Tag is int ? (int)splitContainer1.Tag : splitContainer1.SplitterDistance;
                settings.SetInt("SpatialStructTreeViewWidth", width);
                settings.SetInt("SpatialStructTreeViewHeight", height);
            }
            else
            {
                settings.SetInt("SpatialStructTreeViewWidth", splitContainerMain.SplitterDistance);
                settings.SetInt("SpatialStructTreeViewHeight", splitContainer1.SplitterDistance);
            }
        }

        /// <summary>
        /// Returns without writing when no settings object has been read yet. Otherwise it stores
        /// the per-mode part and writes the settings out.
        /// </summary>
        public void PreSaveEditorSettings()
        {
            if (_settings == null)
                return;

            SaveEditorSettings(_settings);
            WriteSettings();
        }

        public void ReloadEditorSettings()
        {
            ReadSettings(true);
            LoadEditorSettings(_settings);
        }

        /// <summary>
        /// Stores the selected page under "&lt;name&gt;_Index"; a null tab control is skipped.
        /// </summary>
        private static void SaveTabControlSettings(Fensarex.Util.Settings settings, Fensarex.DialogsBase.Controls.TabControl tabControl, string tabControlName)
        {
            if (tabControl == null)
                return;

            settings.SetInt(tabControlName + "_Index", tabControl.SelectedIndex);
        }

        /// <summary>
        /// Indices outside the current page count fall back to 0. Example: a stored 2 after
        /// InitializeTabs removed a page, leaving two pages, selects page 0.
        /// </summary>
        private static void LoadTabControlSettings(Fensarex.Util.Settings settings, Fensarex.DialogsBase.Controls.TabControl tabControl, string tabControlName)
        {
            if (tabControl == null)
                return;
            if (tabControl.TabCount <= 0)
                return;

            int index = settings.GetInt(tabControlName + "_Index", 0);
            if (index < 0 || index >= tabControl.TabCount)
                index = 0;
            tabControl.SelectedIndex = index;
        }

        /// <summary>
        /// Settings live under Editors/Editor_&lt;mode name&gt;, so each editor mode remembers its
        /// own ribbon tab and page choices; for example BuildingModeler uses
        /// "Editor_BuildingModeler".
        /// </summary>
        private void LoadEditorSettings(Fensarex.Util.Settings settings)
        {
            Fensarex.Util.Settings editorSettings = settings.GetOrCreateChild("Editors").GetOrCreateChild("Editor_" + _cubeViewerMode.ToString());

            _activeRibbonTabIndex = editorSettings.GetInt("ActiveRibbonTabIndex", 0);
            // Out-of-range or hidden tabs fall back to 0, and the editor is told the index
            // actually shown.
            if (_activeRibbonTabIndex < 0 || _activeRibbonTabIndex >= _ribbon.Tabs.Count || !_ribbon.Tabs[_activeRibbonTabIndex].Visible)
                _activeRibbonTabIndex = 0;
            _ribbon.ActiveTab = _ribbon.Tabs[_activeRibbonTabIndex];
            _editor.SetActiveRibbonTab(_activeRibbonTabIndex);

            LoadTabControlSettings(editorSettings, tabControl1, "TabControl1");
            LoadTabControlSettings(editorSettings, tabControl2, "TabControl2");
        }

        /// <summary>
        /// Takes the index of the active ribbon tab; if no tab reports itself active, the previous
        /// _activeRibbonTabIndex is saved unchanged.
        /// </summary>
        private void SaveEditorSettings(Fensarex.Util.Settings settings)
        {
            Fensarex.Util.Settings editorSettings = settings.GetOrCreateChild("Editors").GetOrCreateChild("Editor_" + _cubeViewerMode.ToString());

            for (int i = 0; i < _ribbon.Tabs.Count; i++)
            {
                if (_ribbon.Tabs[i].Active)
                {
                    _activeRibbonTabIndex = i;
                    break;
                }
            }
            editorSettings.SetInt("ActiveRibbonTabIndex", _activeRibbonTabIndex);

            SaveTabControlSettings(editorSettings, tabControl1, "TabControl1");
            SaveTabControlSettings(editorSettings, tabControl2, "TabControl2");
        }
        #endregion

        #region Trees


        /// <summary>
        /// Binds the spatial structure model and builds its toolbar. The toolbar is rebuilt after
        /// each selection, and a right click selects the node before showing its context menu. Only
        /// this tree also initialises drag and drop.
        /// </summary>
        public void SetSpatialStructureTreeView(Fensarex.Editor.Gui.TreeView treeView)
        {
            _spatialStructureTreeView.SetTreeViewModel(treeView, TreeViewType.SpatialStructure, false);

            InitializeTreeViewDynaBar(_spatialStructureTreeView);
            _spatialStructureTreeView.setAfterSelectHandler(delegate (object sender, TreeViewEventArgs args) 
            {
                // Commands of the tree node's context menu may be valid only for the
                // selected node, so we need to also update the content of the context menu.
                // Command availability may change with selection.
                // Update the context tool in the left top corner
                InitializeTreeViewDynaBar(_spatialStructureTreeView);
            });

            // Only right clicks show a menu; the node is selected first so that the menu controls
            // reflect that node.
            _spatialStructureTreeView.setNodeMouseClickHandler(delegate(object sender, TreeNodeMouseClickEventArgs args)
            {
                if (args.Button == MouseButtons.Right)
                {
                    // make sure selection was performed before showing context menu.
                    args.Node.TreeView.SelectedNode = args.Node;
                    _dynabarControlFactory.ShowContextMenu(_spatialStructureTreeView.GetContextMenuControls());
                }
            });
            _spatialStructureTreeView.initDragAndDrop();
        }

        /// <summary>
        /// Same binding pattern as the spatial structure tree, for the sub-model tree, without drag
        /// and drop.
        /// </summary>
        public void SetSubModelTreeView(Fensarex.Editor.Gui.TreeView treeView)
        {
            _subModelTreeView.SetTreeViewModel(treeView, TreeViewType.SubModel, true);
            InitializeTreeViewDynaBar(_subModelTreeView);
            _subModelTreeView.setAfterSelectHandler(delegate(object sender, TreeViewEventArgs args)
            {
                // Commands of the tree node's context menu may be valid only for the
                // selected node, so we need to also update the content of the context menu.
                // Command availability may change with selection.
                // Update the context tool in the left top corner
                InitializeTreeViewDynaBar(_subModelTreeView);
            });

            _subModelTreeView.setNodeMouseClickHandler(delegate (object sender, TreeNodeMouseClickEventArgs args)
            {
                if (args.Button == MouseButtons.Right)
                {
                    // make sure selection was performed before showing context menu.
                    args.Node.TreeView.SelectedNode = args.Node;
                    _dynabarControlFactory.ShowContextMenu(_subModelTreeView.GetContextMenuControls());
                }
            });
        }

        /// <summary>
        /// Same binding pattern for the model reference tree, without drag and drop.
        /// </summary>
        public void SetModelRefTreeView(Fensarex.Editor.Gui.TreeView treeView)
        {
            _modelRefTreeView.SetTreeViewModel(treeView, TreeViewType.ModelRef, true);
            InitializeTreeViewDynaBar(_modelRefTreeView);
            _modelRefTreeView.setAfterSelectHandler(delegate(object sender, TreeViewEventArgs args)
            {
                // Commands of the tree node's context menu may be valid only for the
                // selected node, so we need to also update the content of the context menu.
                // Command availability may change with selection.
                // Update the context tool in the left top corner
                InitializeTreeViewDynaBar(_modelRefTreeView);
            });

            _modelRefTreeView.setNodeMouseClickHandler(delegate (object sender, TreeNodeMouseClickEventArgs args)
            {
                if (args.Button == MouseButtons.Right)
                {
                    // make sure selection was performed before showing context menu.
                    args.Node.TreeView.SelectedNode = args.Node;
                    _dynabarControlFactory.ShowContextMenu(_modelRefTreeView.GetContextMenuControls());
                }
            });
        }

        /// <summary>
        /// Same binding pattern for the view model tree, without drag and drop.
        /// </summary>
        public void SetViewModelTreeView(Fensarex.Editor.Gui.TreeView treeView)
        {
            _viewModelTreeView.SetTreeViewModel(treeView, TreeViewType.ViewModel, true);
            InitializeTreeViewDynaBar(_viewModelTreeView);
            _viewModelTreeView.setAfterSelectHandler(delegate(object sender, TreeViewEventArgs args)
            {
                // Commands of the tree node's context menu may be valid only for the
                // selected node, so we need to also update the content of the context menu.
                // Command availability may change with selection.
                // Update the context tool in the left top corner
                InitializeTreeViewDynaBar(_viewModelTreeView);
            });

            _viewModelTreeView.setNodeMouseClickHandler(delegate (object sender, TreeNodeMouseClickEventArgs args)
            {
                if (args.Button == MouseButtons.Right)
                {
                    // make sure selection was performed before showing context menu.
                    args.Node.TreeView.SelectedNode = args.Node;
                    _dynabarControlFactory.ShowContextMenu(_viewModelTreeView.GetContextMenuControls());
                }
            });
        }

        /// <summary>
        /// Parks the current splitter distances in the Tags before collapsing, so that
        /// InitializeTabs can restore them for the next editor. It clears the trees the current
        /// _editor supports, which is why SetEditor calls it before replacing _editor.
        /// </summary>
        public void ResetTreeViews()
        {
            splitContainerMain.Tag = splitContainerMain.SplitterDistance;
            splitContainerMain.Panel1Collapsed = true;

            if (_editor.WithTreeViews())
            {
                _spatialStructureTreeView.ResetTree();

                if (_editor.WithSubModelTreeView())
                {
                    _subModelTreeView.ResetTree();
                }

                _modelRefTreeView.ResetTree();

                splitContainer1.Tag = splitContainer1.SplitterDistance;
            }

            if (_editor.WithViewModelTreeView())
            {
                _viewModelTreeView.ResetTree();
                if (_editor.WithLayoutsTreeView())
                {
                    splitContainer2.Tag = splitContainer2.SplitterDistance;
                }
            }
        }
        #endregion
        #region Event handlers
        /// <summary>
        /// Runs the command stored in the clicked item's tag and redraws the main view. The view is
        /// focused only when the command allows it.
        /// </summary>
        private void HandleCommandButtonClick(object sender, EventArgs e)
        {
            // Cleared first, so that a value left by an earlier dialog command does not change how
            // a later close is handled.
            _terminatingCommand = null;

            RibbonItem btn = sender as RibbonItem;
            if (btn != null)
            {
                if (btn.Tag != null && (btn.Tag as RibbonItemTag).Cmd != null)
                {
                    Command cmd = (btn.Tag as RibbonItemTag).Cmd;

                    cmd.Execute();
                    _cubeView.Invalidate();

                    if (cmd.CubeViewFocusOnExecuteEnabled())
                        _cubeView.Focus();
                }
            }
        }

        /// <summary>
        /// Handles entries of a group command's drop-down; unlike HandleCommandButtonClick, it
        /// always focuses the main view after executing.
        /// </summary>
        private void HandleGroupCommandSubCommandClick(object sender, EventArgs e)
        {
            _terminatingCommand = null;

            RibbonItem btn = sender as RibbonItem;
            if (btn != null)
            {
                if (btn.Tag != null)
                {
                    DkEdApi.Command cmd = (btn.Tag as RibbonItemTag).Cmd;
                    cmd.Execute();
                    _cubeView.Invalidate();
                    _cubeView.Focus();
                }
            }
        }

        /// <summary>
        /// Creates the numeric input box at load time, so EnableNumericInput calls before this only
        /// toggle the label. The editor is notified as initialised before the optional zoom to all.
        /// </summary>
        private void HandleLoad(object sender, EventArgs e)
        {
            AddInputValueTextBox();
            SetStatusText(CubeDialogStrings.SelectFunction);
            _editor.OnInitialized();
            if (_initialZoomAll)
                _cubeView.ZoomAll();
            _cubeView.Focus();
        }

        private void HandleShown(object sender, EventArgs e)
        {
            // Only the Preview mode hands activation back to the main Strakon window once the
            // dialog is first shown.
            if (_cubeViewerMode == Mode.Preview)
            {
                // Activate the main Strakon window 
                Strakon2.ActivateStrakonWindow(true);
            }
        }

        /// <summary>
        /// A 180-pixel text box appended to the status strip, hidden until
        /// EnableNumericInput(true). Key filtering happens in its KeyUp and KeyPress handlers.
        /// </summary>
        private void AddInputValueTextBox()
        {
            _inputValueTextBox = new ToolStripTextBox();
            Size size = _inputValueTextBox.Size;
            size.Width = 180;
            _inputValueTextBox.Size = size;
            _inputValueTextBox.ShortcutsEnabled = true;
		    _inputValueTextBox.KeyUp += _inputValueTextBox_KeyUp;
		    _inputValueTextBox.KeyPress += _inputValueTextBox_KeyPress;
            _inputValueTextBox.Visible = false;
            _statusStrip.Items.Add(_inputValueTextBox);
        }

        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            // First, we test whether the user may close the dialog window.
            // If we call 'TheEditor->onCancel()' we have already told
            // the editor instance to abort, so there is no possibility for the
            // user to cancel closing the dialog window any more.

            bool confirmClosing = false;  // Shall closing be canceled by the user?
            // Only OK and InsertView skip the editor's cancel query; every other case, including a
            // terminating Strakon command, goes to the else branch below.
            if (_terminatingCommand == CommandIds.OK)
            {
                // OK selected - close the dialog in any case.
                // The Editor will treat the OK command and then call OnPreClosing()
                confirmClosing = false;
            }
            else if (_terminatingCommand == CommandIds.InsertView)
            {
   
                    confirmClosing = false;
            }
            else
            {
                // We close via the window manager icon or via the
                // Escape or Backspace keys.
                Fensarex.Editor.Editor.OnCancelReaction onCancelReaction = _editor.OnCancel();
                // Accepted closes, Rejected asks to keep the window open, and ReactLikeOK closes
                // with an OK result.
                switch (onCancelReaction)
                {
                    case Fensarex.Editor.Editor.OnCancelReaction.Accepted:
                        confirmClosing = false;
                        break;
                    case Fensarex.Editor.Editor.OnCancelReaction.Rejected:
                        confirmClosing = true;
                        break;
                    case Fensarex.Editor.Editor.OnCancelReaction.ReactLikeOK:
                        confirmClosing = false;
                        // Set DialogResult so the client knows that the result is OK
                        DialogResult = DialogResult.OK;
                        break;
                }
            }
            // Closing is stopped only when no terminating command was recorded and the editor
            // rejected the cancel. Example: the close box with OnCancel returning Rejected keeps
            // the window open. After a terminating Strakon command, OnCancel is still asked, but
            // its Rejected answer cannot stop the close.
            e.Cancel = (_terminatingCommand == null) && confirmClosing;
        }

        /// <summary>
        /// The order matters: the editor is notified and queried for its tree flags before it is
        /// disposed last. The main view is disposed first, the active tab index is handed to the
        /// editor, and the tree and BCF controls are disposed per editor flag. Then the building
        /// modeler is cancelled only when no terminating command exists, and the non-modal
        /// registration is undone.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            _editor.OnClosed();
            _cubeView.Dispose();
            // Save the selected active ribbon tab index so the tab can be selected af next loading
            int activeRibbonTabIdx = _ribbon.Tabs.IndexOf(_ribbon.ActiveTab);
            _editor.SetActiveRibbonTab(activeRibbonTabIdx);


            if (_editor.WithTreeViews())
            {
                _spatialStructureTreeView.Dispose();
                if (_editor.WithSubModelTreeView())
                    _subModelTreeView.Dispose();

                _modelRefTreeView.Dispose();
            }

            if (_editor.WithViewModelTreeView())
            {
                _viewModelTreeView.Dispose();
            }
            if (_editor.WithBimCollab())
            {
                _bcfIssueView.Dispose();
            }

            base.OnClosed(e);

            // We only send a cancel command to the building modeler.
            // For other loaded file types, we must not cancel the command. For example, hitting
            // the escape key must not cancel the currently edited drawing in the main Strakon window.
            // Also, the explorer preview must not terminate because of a modal cube view preview ending.
            if (_cubeViewerMode == Mode.BuildingModeler && _terminatingCommand == null)
                _editor.cancel();

            if (!_modal)
            {
                _nonModalInstance = null;
                Strakon.OnNonModalDialogClosed();
                OwnerHwndTranslator.SetHwnd(null);
            }

            // Free some resources:
            // Clear and dispose all unused resouces
            foreach (var item in _statusStrip.Items.OfType<ToolStripItem>().ToList())
            {
                _statusStrip.Items.Remove(item);
                item.Dispose();
            }

            // Releasing the dynabar and disposing the editor come last, after everything that
            // still queries _editor.
            ReleaseDynamicToolBar();
            _editor.Dispose();
        }
        #endregion

        #region Dynabar
        /// <summary>
        /// A new factory is created for each bound editor and tied to the main view. Key downs and
        /// button clicks from dynabar controls go to the editor, and its UpdateUiEvent is routed to
        /// UpdateUi.
        /// </summary>
        private void InitializeDynabarControlFactory()
        {
            _dynabarControlFactory = new DynabarControls(_cubeView, Control.DefaultForeColor);
            _dynabarControlFactory.KeyDownEvent    += _editor.OnKeyDown;
            _dynabarControlFactory.ButtonClickEvent+= _editor.OnDynabarButtonClick;
            _dynabarControlFactory.UpdateUiEvent   += UpdateUi;
        }

        /// <summary>
        /// The toolbar is created once and floats undocked. Its left edge is the cube view's X plus
        /// the left panel width when expanded, plus 8; it sits 5 pixels below the view's top.
        /// Example: view X 0 and splitter 375 give left 383. Child index 0 puts it on top of the
        /// main panel's z-order.
        /// </summary>
        private void InitializeDynamicToolBar(List<Fensarex.Editor.Dynabar.Control> controls)
        {
            SuspendLayout();
            if (_dynamicToolBar == null)
            {
                _dynamicToolBar = new Fensarex.DialogsBase.Controls.ToolBar();
                _dynamicToolBar.Dock = DockStyle.None;
                //Set Location of dynabar outside Cubeviewdialog.Cubeview.
                int left = _cubeView.Location.X + (splitContainerMain.Panel1Collapsed ? 0 : splitContainerMain.SplitterDistance) + 8;
                _dynamicToolBar.Location = new Point(left, _cubeView.Location.Y+5);
                _dynamicToolBar.AutoSize = true;
                _dynamicToolBar.GripStyle = ToolStripGripStyle.Hidden;
                _dynamicToolBar.BackColor = _ribbon.BackColor;
                _dynamicToolBar.Size = new System.Drawing.Size(_ribbon.Width,_ribbon.Height-12);
                _dynamicToolBar.ImageScalingSize = new System.Drawing.Size(20, 20);
                _dynamicToolBar.Margin = _ribbon.Margin;
                _dynamicToolBar.Padding = _ribbon.Padding;


                _mainPanel.Controls.Add(_dynamicToolBar);
                _mainPanel.Controls.SetChildIndex(_dynamicToolBar, 0);
            }
            _dynamicToolBar.KeyDown += _dynamicToolBar_KeyDown;
            _dynamicToolBar.KeyUp   += _dynamicToolBar_KeyUp;
            _dynamicToolBar.GotFocus += _dynamicToolBar_GotFocus;
            _dynamicToolBar.LostFocus += _dynamicToolBar_LostFocus;
            // Existing items are cleared and refilled in control order, which is the order
            // InPlaceUpdate later compares against.
            _dynamicToolBar.Items.Clear();

            // Fill the tool bar with controls from the dynabar
            foreach (var control in controls)
                _dynabarControlFactory.AddControl(_dynamicToolBar, control);
            
            ResumeLayout(false);
            PerformLayout();
        }
        

        private void _dynamicToolBar_LostFocus(object sender, EventArgs e)
        {
            // Leaving the toolbar switches the factory's Tab-jump flag off again.
            _dynabarControlFactory.allowTabKeyToJumpOutOfTextBox = false;
            DynabarControls.Log("Dynabar.LostFocus");
        }
        private void _dynamicToolBar_GotFocus(object sender, EventArgs e)
        {
            DynabarControls.Log("Dynabar.GotFocus");
        }

        private void _dynamicToolBar_KeyUp(object sender, KeyEventArgs e)
        {
            DynabarControls.Log(String.Format("Dynabar.KeyUp({0})", e.KeyCode));
        }

        private void _dynamicToolBar_KeyDown(object sender, KeyEventArgs e)
        {
            DynabarControls.Log(String.Format("Dynabar.KeyDown({0})", e.KeyCode));
        }

        /// <summary>
        /// Disposes and removes the floating toolbar and nulls the field, so the next dynabar
        /// update creates a fresh one. It returns at once when nothing exists or a release is
        /// already running.
        /// </summary>
        private void ReleaseDynamicToolBar()
        {
            if (_releasingDynamicToolBar)
                return;
            if (_dynamicToolBar == null)
                return; // nothing to do, return..
            _releasingDynamicToolBar = true;
            SuspendLayout();
            _dynamicToolBar.Dispose();
            _mainPanel.Controls.Remove(_dynamicToolBar);
            _dynamicToolBar = null;

            ResumeLayout(false);
            PerformLayout();
            _releasingDynamicToolBar = false;
        }
        #endregion

        #region Statusbar

        /// <summary>
        /// Removes only items tagged with a dynabar control, so the status label, the input label
        /// and the numeric box stay; the new controls are appended after them.
        /// </summary>
        private void InitializeStatusBar(List<Fensarex.Editor.Dynabar.Control> controls)
        {

            SuspendLayout();
            _statusStrip.SuspendLayout();

            // Clear already added controls
            foreach (var item in _statusStrip.Items.OfType<ToolStripItem>()
                .Where(i => i.Tag is Editor.Dynabar.Control).ToList())
            {
                _statusStrip.Items.Remove(item);
                item.Dispose();
            }

            foreach (var control in controls)
            {
                _dynabarControlFactory.AddControl(_statusStrip, control);
            }

            _statusStrip.ResumeLayout(false);
            _statusStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        #region Treeviewbar

        /// <summary>
        /// Tree toolbars have no in-place path: all items are cleared and recreated from the tree's
        /// current controls.
        /// </summary>
        private void InitializeTreeViewDynaBar(TreeViewControl treeView)
        {
            SuspendLayout();
            treeView.Tools.SuspendLayout();

            treeView.Tools.Items.Clear();

            foreach (var control in treeView.GetToolStripControls())
                _dynabarControlFactory.AddControl(treeView.Tools, control);

            treeView.Tools.ResumeLayout(true);
            ResumeLayout(true);
        }
        #endregion
        // Context menu showing needs to be called from CubeMultiViewDialog 
        // because an update of the whole dynabar would break further context menu operation.
        public void ShowContextMenu(List<Fensarex.Editor.Dynabar.Control> controls)
        {
            _dynabarControlFactory.ShowContextMenu(controls);
        }

        /// <summary>
        /// Recomputes the floating position with the same formula as InitializeDynamicToolBar, so
        /// splitter moves shift the toolbar, and then updates the existing items' contents.
        /// </summary>
        private void UpdateDynamicToolBar(ToolStrip toolStrip,
                                           List<Fensarex.Editor.Dynabar.Control> controls)
        {
            int left = _cubeView.Location.X + (splitContainerMain.Panel1Collapsed ? 0 : splitContainerMain.SplitterDistance) + 8;
            _dynamicToolBar.Location = new Point(left, _cubeView.Location.Y+5);
            _dynabarControlFactory.UpdateToolStripItems(toolStrip, controls);
        }

        /// <summary>
        /// Every id except Calculate and ShowCommandList counts as terminating, including Cancel
        /// (which ExecuteCancelCommand clears again) and any Strakon command id.
        /// </summary>
        private static bool IsTerminatingCommand(string commandId)
        {
            return commandId != CommandIds.Calculate && 
                   commandId != CommandIds.ShowCommandList;
        }

        /// <summary>
        /// Execute a dialog-specific command.
        /// </summary>
        /// <param name="commandId">ID of the command to execute</param>
        public void ExecuteDialogCommand(string commandId)
        {
            // Set before dispatch, so that the HandleFormClosing triggered by Close inside the
            // command already sees it.
            _terminatingCommand = IsTerminatingCommand(commandId) ? commandId : null;
            switch (commandId)
            {
                case CommandIds.Calculate:
                    ExecuteCalculateCommand();
                    break;
                case CommandIds.ShowCommandList:
                    ExecuteShowCommandListCommand();
                    break;
                case CommandIds.OK:
                    ExecuteOkCommand();
                    break;
                case CommandIds.Cancel:
                    ExecuteCancelCommand();
                    break;
                default:
                    ExecuteStrakonCommand(commandId);
                    break;
            }
        }

        /// <summary>
        /// Execute a command of the parent Strakon window
        /// </summary>
        /// <param name="commandId">ID of the command to execute</param>
        private void ExecuteStrakonCommand(string commandId)
        {
            // A modal dialog closes with OK and keeps the command id in TerminatingCommand for the
            // caller to run. A non-modal dialog forwards the id to Strakon directly and stays
            // open.
            if (_modal)
            {
                // We must close the dialog, taking a client confirmation for cancelling, so
                // we need to use an OK confirmed by the client.
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // We cannot simply close the User interface and perform the command afterwards.
                // The cancel procedure in Strakon has cleared the selection already.
                Fensarex.StrakonInterfaces.Services.Strakon.SendCommandToStrakon(ref commandId);
                // Work around Windows weirdness. This call activates the underlying Strakon window if the
                // command needs it.
                Strakon2.ActivateStrakonWindow(true);
                // Cleared because the non-modal dialog stays open; a later close must again be
                // treated as a cancel.
                _terminatingCommand = null;
            }
        }

        /// <summary>
        /// Run a selection dialog to search a command not displayed in the ribbon and execute it
        /// </summary>
        private void ExecuteShowCommandListCommand()
        {
            // The selection values are list indices 0..n-1 paired with the tooltip texts. The
            // chosen index is used on a second GetCommands() call, which assumes the same order.
            // Example: picking the third entry yields 2 and runs GetCommands()[2]. Only a single
            // selection on OK executes anything.
            List<string> tooltips = new List<string>();
            List<int> values = new List<int>();
            int i = -1;
            foreach (var item in _editor.GetCommands())
            {
                values.Add(++i);
                tooltips.Add(GetToolTipWithKeybinding(item));
            }
            StringSelectDialog dlg = new StringSelectDialog(CubeDialogStrings.CommandSelection, "CubeCommandSelection", StringSelectionFlags.Null | StringSelectionFlags.Null);
            int[] selectedValues = { };
            dlg.SetTextsAndValues(values.ToArray(), tooltips.ToArray(), selectedValues, 0);
            DialogResult res = dlg.ShowDialog(this);
            selectedValues = (int[])dlg.GetSelectedValues();
            if (res == DialogResult.OK && selectedValues.Length == 1 && selectedValues[0] >= 0)
            {
                _editor.GetCommands()[selectedValues[0]].Execute();
                _cubeView.Invalidate();
                _cubeView.Focus();
            }
        }
        /// <summary>
        /// Show the material quantity take-off
        /// </summary>
        private static void ExecuteCalculateCommand()
        {
            // Joins the material list with the model volumes by chapter number. Each matching pair
            // yields a row with its volume and a weight of specific weight times volume; for
            // example 25 and 2.0 give 50. Without a material list, the dialog shows an empty list,
            // and duplicate chapter numbers produce several rows.
            int[] numberOfChapter;
            double[] volume;
            List<CubeCalculate> list = new List<CubeCalculate>();

            MaterialList materialList = StrakonMaterialUtil.GetExtendedMaterialList();
            Strakon.GetCubeModelMaterialVolume(out numberOfChapter, out volume);
            int nlength = numberOfChapter.Length;
            if (materialList != null)
            {
                foreach (Material material in materialList.Items)
                {
                    for (int i = 0; i < nlength; ++i)
                    {
                        if (material.NumberOfChapter == numberOfChapter[i])
                        {
                            CubeCalculate newData = new CubeCalculate (MaterialData.MaterialType2DisplayedType(material.Type), 
                            material.ShortName,
                            material.Description,
                            volume[i],
                            material.SpecificWeight * volume[i]);
                            list.Add(newData);
                        }
                    }
                }
            }

            CubeCalculateDialog dlg1 = new CubeCalculateDialog();
            dlg1.ShowCubeCalculateDialog(list);

        }

        /// <summary>
        /// Close the dialog with an OK message to the native FENSAREX/2
        /// </summary>
        private void ExecuteOkCommand()
        {
            // _terminatingCommand already holds OK here, so HandleFormClosing closes without
            // asking the editor.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Close the dialog with the native strakon windown, accepting cancellation from the client.
        /// </summary>
        private void ExecuteCancelCommand()
        {
            // Cleared so that HandleFormClosing asks the editor OnCancel, which may keep the
            // window open; a building modeler is then cancelled in OnClosed.
            _terminatingCommand = null;
            Close();
        }
        #region Numeric input control
        
        private static bool _inputValueTextBox_KeyInArray(Keys key, Keys[] validKeys)
        {
            foreach (Keys k in validKeys)
                if (key == k) return true;
            return false;
        }

        /// <summary>
        /// Any Alt combination is invalid; with Ctrl only the listed keys pass; every other key,
        /// with or without Shift, is valid.
        /// </summary>
        private static bool _inputValueTextBox_KeyValid(Keys key, bool Shift, bool Control, bool Alt)
        {
            // No alt-modified keys are valid
            if (Alt)
                return false;

            // No Ctrl-modified keys are invalid either, unless one of the following exceptions is hit
            if (Control)
            {
                // Allow Ctrl-Z, Ctrl-C, Ctrl-X, Ctrl-V, Ctrl-L, Ctrl-R, Ctrl-E, Ctrl-I, Ctrl-Y
                // Ctrl-Backspace, Ctrl-Delete, Ctrl-End, Ctrl-Home
                Keys[] validCtrlKeys = { Keys.Z, Keys.C, Keys.X, Keys.V, Keys.L, Keys.R,
                                           Keys.E, Keys.I, Keys.Y, Keys.Back,
                                           Keys.Delete, Keys.End, Keys.Home };
                return _inputValueTextBox_KeyInArray(key, validCtrlKeys);
            }

            // Input valid, but further processing might expose strange behaviour if character output is desired
            // Requests for further processing or downstream opportunities for consumption of these keys have not been included
            return true;
        }

        /// <summary>
        /// Return sends the box text to the editor and returns focus to the view; Escape only
        /// returns focus without input; Ctrl+A selects all. Keys the filter rejects are flagged as
        /// suppressed and handled.
        /// </summary>
        private void _inputValueTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                _editor.OnInput(_inputValueTextBox.Text);
                _cubeView.Focus();
                _cubeView.Invalidate();
            }

            if (e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                _cubeView.Focus();
            }

            // Support standard Windows shortcuts within the text entry box
            if (e.Control && e.KeyCode == Keys.A)
            {
                _inputValueTextBox.SelectAll();
                e.Handled = true;
            }

            // Eat up invalid keys
            if (!_inputValueTextBox_KeyValid(e.KeyCode, e.Shift, e.Control, e.Alt))
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Digits, brackets, the four arithmetic signs, comma, period and backspace pass; any other
        /// character is marked handled and never reaches the box. Example: "3.5*2" is accepted, and
        /// typing "a" has no effect.
        /// </summary>
        private void _inputValueTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Filter input to allow numbers and common series operators
            // Special characters will come through on KeyUp instead
            char[] validInput = { '(', ')', '+', '-', '*', '/', ',', '.', '\b'};
            if (!Char.IsDigit(e.KeyChar) && !validInput.Contains(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        // By registering preview events as input events, the focus won't come across.
        private void HandlePreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Applies to every key, so none of them is used for dialog navigation before the
            // control sees it.
            e.IsInputKey = true;            
        }

        /// <summary>
        /// Change the keyboard focus back from the custom tool window to the cube view
        /// (when the mouse enters the cube view)
        /// </summary>
        private void HandleEnter(object sender, EventArgs e)
        {
            _cubeView.Focus();
        }

        /// <summary>
        /// Help is shown only for Shift without Ctrl. In every other case, the method returns
        /// without marking the event handled and without calling base.OnHelpRequested.
        /// </summary>
        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            if (Control.ModifierKeys.HasFlag(Keys.Control))
                // Ctrl pressed
                return;

            if (!Control.ModifierKeys.HasFlag(Keys.Shift))
                // Shift not pressed
                return;

            // At this point we can be sure that F1 and Shift were pressed, but Ctrl wasn't
            Fensarex.StrakonInterfaces.Services.Strakon.ShowHelpFromCube();
            hevent.Handled = true;
        }
        #endregion
        #region Status bar
        
        public void SetStatusText(string msg)
        {
            _statusLabel.Text = msg;
        }

        public void SetTitle(string title)
        {
            Text = title;
            _ribbon.Invalidate();
        }

        public void SetViewToolTip(string toolTip)
        {
            _toolTip.SetToolTip(_cubeView, toolTip);
            _toolTip.Tag = null;
        }

        public void SetViewToolTip(string toolTip, int flag)
        {
            // Flag 1 deactivates the tooltip and marks it through Tag, so the next ShowViewToolTip
            // uses the 1000 ms delay; any other flag behaves like the one-argument overload.
            if (flag == 1)
            {
                _toolTip.Active = false;
                _toolTip.SetToolTip(_cubeView, toolTip);
                _toolTip.Tag = flag; // Prepare the tooltip to get initial delay of 1000 ms
                return;
            }

            _toolTip.SetToolTip(_cubeView, toolTip);
            _toolTip.Tag = null;
        }

        /// <summary>
        /// The delay depends on the Tag: 500 ms for tooltips set without a flag, 1000 ms after a
        /// flag-1 call; either stays visible for up to 30 seconds.
        /// </summary>
        public void ShowViewToolTip()
        {
            // Set the initial delay standard
            if (_toolTip.Tag == null) // Happens, when _toolTip.SetToolTip(control, text) was set directly
                _toolTip.InitialDelay = 500; // Initial time till tooltip appears
            else // Happens when the tooltip in SetViewTooltip(text, flag) has been set
                _toolTip.InitialDelay = 1000;
            _toolTip.AutoPopDelay = 30000; // Visible for 30 seconds after being appeared    
            _toolTip.Active = true;
        }

        public void HideViewToolTip()
        {
            _toolTip.Active = false;
            _toolTip.Tag = null; // Re-nullification of initial delay standard
        }

        /// <summary>
        /// Places the caret at the end with no selection and clears _mouseInputAllowed, so the next
        /// value pushed by SetNumericInputValue is ignored once.
        /// </summary>
        public void EditNumericInputValue()
        {
            _inputValueTextBox.Focus();
            _inputValueTextBox.SelectionLength = 0;
            _inputValueTextBox.SelectionStart = _inputValueTextBox.Text.Length;
            _mouseInputAllowed = false;
        }

        public void SetNumericInputLabel(string label)
        {
            _inputValueLabel.Text = label;
        }

        public void SetNumericInputValue(string value)
        {
            // Example: after EditNumericInputValue, SetNumericInputValue("12") leaves the text
            // unchanged and resets the flag, and a following SetNumericInputValue("13") writes
            // "13".
            if (!_mouseInputAllowed)
            {
                // This is a "magic" update which serves for transmitting a unit change to the
                // input box, but shall revert back just like that.
                _mouseInputAllowed = true;
                return;
            }
            _inputValueTextBox.Text = value;
        }

        /// <summary>
        /// Show or hide the numeric input label and text box in the status bar.
        /// </summary>
        /// <param name="enable">True: The numeric input is made visible. False: The numeric input is hidden.</param>
        public void EnableNumericInput(bool enable)
        {
            // The label is toggled in every case; the text box only after HandleLoad has created
            // it.
            _inputValueLabel.Visible = enable;
            if (_inputValueTextBox != null && _inputValueTextBox.TextBox != null)
                _inputValueTextBox.Visible = enable;
        }

        public void UpdateCommandState()
        {
            UpdateUi();
        }

        public void StrakonVersion(ref string version)
        {
            version = Fensarex.StrakonUtil.Config.StrakonVersion();
        }
        #endregion
        #region Ribbon form

        public RibbonFormHelper Helper
        {
            get { return _helper; }
        }

        protected override void OnNotifyMessage(Message m)
        {
            base.OnNotifyMessage(m);
        }

        protected override void WndProc(ref Message m)
        {
            // The ribbon helper gets each message first; when it handles one, the base window
            // procedure is skipped.
            if (!Helper.WndProc(ref m))
            {
                if (m.Msg == 0x0053)     // WM_HELP
                    return;

                base.WndProc(ref m);
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // The extra style bits are added only on Windows with glass composition disabled.
                CreateParams ret = base.CreateParams;
                // In desktop compositions, non-layered windows can draw
                // non-Aero themes only when they don't have the WS_EX_COMPOSITED style.
                if (RibbonHelpers.WinApi.IsWindows && !RibbonHelpers.WinApi.IsGlassEnabled)
                    ret.Style |= 0x20000 | 0x40000 | 0x80000;  //MinimizeBox, SizeBox, SystemMenu
                return ret;
            }
        }
        #endregion


        /// <summary>
        /// Read by the caller after the dialog closes, to learn which command ended it; null means
        /// it was cancelled or closed without one.
        /// </summary>
        public string TerminatingCommand
        {
            get
            {
                return _terminatingCommand;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Painting is delegated entirely to the ribbon helper; base.OnPaint is not called.
            _helper.Form_Paint(this, e);
        }

        public void SetCursor(int cursor)
        {
            // Only codes 0, 1 and 2 are mapped; any other value throws NotImplementedException.
            switch(cursor)
            {
                case 0: // DEFAULT_CURSOR
                    Cursor.Current = Cursors.Arrow;
                    break;
                case 1: // HAND_CURSOR
                    Cursor.Current = Cursors.Hand;
                    break;
                case 2: // PAINT_BRUSH
                    Cursor.Current = CubeMultiViewDialog.paintBrush;
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Left side of splitContainerMain: tabControl1 with page1 (spatial tree above tabControl2
        /// holding the sub-model and reference trees), page2 (view model tree above tabControl3
        /// with the layouts tree) and page3 (BCF issues). Right side: splitContainer3 holding the
        /// two editor views. The status strip and ribbon sit outside this split.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CubeMultiViewDialog));
            this._mainPanel = new System.Windows.Forms.Panel();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new Fensarex.DialogsBase.Controls.TabControl();
            this.page1 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this._spatialStructureTreeView = new TreeViewControl();
            this.tabControl2 = new Fensarex.DialogsBase.Controls.TabControl();
            this.subPage3 = new System.Windows.Forms.TabPage();
            this._subModelTreeView = new TreeViewControl();
            this.subPage2 = new System.Windows.Forms.TabPage();
            this._modelRefTreeView = new TreeViewControl();
            this.page2 = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this._viewModelTreeView = new TreeViewControl();
            this.tabControl3 = new Fensarex.DialogsBase.Controls.TabControl();
            this.subPage4 = new System.Windows.Forms.TabPage();
            this._layoutsTreeView = new TreeViewControl();
            this.page3 = new System.Windows.Forms.TabPage();
            this._bcfIssueView = new BcfWrapperControl();
            this._cubeView = new Fensarex.DialogsBase.Controls.EditorViewControl();
            this._cubeView2 = new Fensarex.DialogsBase.Controls.EditorViewControl();
            this._statusStrip = new System.Windows.Forms.StatusStrip();
            this._statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this._inputValueLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this._ribbon = new System.Windows.Forms.Ribbon();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.page1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.subPage3.SuspendLayout();
            this.subPage2.SuspendLayout();
            this.page2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.subPage4.SuspendLayout();
            this.page3.SuspendLayout();
            this._statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this.splitContainerMain);
            this._mainPanel.Controls.Add(this._statusStrip);
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Name = "_mainPanel";
            // 
            // splitContainerMain
            // 
            resources.ApplyResources(this.splitContainerMain, "splitContainerMain");
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.tabControl1);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.splitContainer3);
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this._cubeView);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this._cubeView2);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.page1);
            this.tabControl1.Controls.Add(this.page2);
            this.tabControl1.Controls.Add(this.page3);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // page1
            // 
            this.page1.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.page1, "page1");
            this.page1.Name = "page1";
            this.page1.Text = Strings.ProjectStructure;
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this._spatialStructureTreeView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl2);
            // 
            // _spatialStructureTreeView
            // 
            resources.ApplyResources(this._spatialStructureTreeView, "_spatialStructureTreeView");
            this._spatialStructureTreeView.Name = "_spatialStructureTreeView";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.subPage3);
            this.tabControl2.Controls.Add(this.subPage2);
            resources.ApplyResources(this.tabControl2, "tabControl2");
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            // 
            // subPage3
            // 
            this.subPage3.Controls.Add(this._subModelTreeView);
            resources.ApplyResources(this.subPage3, "subPage3");
            this.subPage3.Name = "subPage3";
            this.subPage3.UseVisualStyleBackColor = true;
            // 
            // _subModelTreeView
            // 
            resources.ApplyResources(this._subModelTreeView, "_subModelTreeView");
            this._subModelTreeView.Name = "_subModelTreeView";
            // 
            // subPage2
            // 
            this.subPage2.Controls.Add(this._modelRefTreeView);
            resources.ApplyResources(this.subPage2, "subPage2");
            this.subPage2.Name = "subPage2";
            this.subPage2.Text = Strings.References;
            // 
            // _modelRefTreeView
            // 
            resources.ApplyResources(this._modelRefTreeView, "_modelRefTreeView");
            this._modelRefTreeView.Name = "_modelRefTreeView";
            // 
            // page2
            // 
            this.page2.Controls.Add(this.splitContainer2);
            resources.ApplyResources(this.page2, "page2");
            this.page2.Name = "page2";
            this.page2.Text = Strings.ViewModels;
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this._viewModelTreeView);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tabControl3);
            // 
            // _viewModelTreeView
            // 
            resources.ApplyResources(this._viewModelTreeView, "_viewModelTreeView");
            this._viewModelTreeView.Name = "_viewModelTreeView";
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.subPage4);
            resources.ApplyResources(this.tabControl3, "tabControl3");
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            // 
            // subPage4
            // 
            this.subPage4.Controls.Add(this._layoutsTreeView);
            resources.ApplyResources(this.subPage4, "subPage4");
            this.subPage4.Name = "subPage4";
            this.subPage4.UseVisualStyleBackColor = true;
            // 
            // _layoutsTreeView
            // 
            resources.ApplyResources(this._layoutsTreeView, "_layoutsTreeView");
            this._layoutsTreeView.Name = "_layoutsTreeView";
            // 
            // page3
            // 
            this.page3.Controls.Add(this._bcfIssueView);
            resources.ApplyResources(this.page3, "page3");
            this.page3.Name = "page3";
            this.page3.Text = Strings.BcfManager;
            // 
            // _bcfIssueView
            // 
            resources.ApplyResources(this._bcfIssueView, "_bcfIssueView");
            this._bcfIssueView.Name = "_bcfIssueView";
            // 
            // _cubeView
            // 
            resources.ApplyResources(this._cubeView, "_cubeView");
            this._cubeView.Name = "_cubeView";
            this._cubeView.View = null;
            // 
            // _cubeView2
            // 
            resources.ApplyResources(this._cubeView2, "_cubeView2");
            this._cubeView2.Name = "_cubeView2";
            this._cubeView2.View = null;
            // 
            // _statusStrip
            // 
            this._statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this._statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._statusLabel,
            this._inputValueLabel});
            resources.ApplyResources(this._statusStrip, "_statusStrip");
            this._statusStrip.Name = "_statusStrip";
            this._statusStrip.ShowItemToolTips = true;
            // 
            // _statusLabel
            // 
            this._statusLabel.Name = "_statusLabel";
            resources.ApplyResources(this._statusLabel, "_statusLabel");
            this._statusLabel.Spring = true;
            // 
            // _inputValueLabel
            // 
            this._inputValueLabel.Name = "_inputValueLabel";
            resources.ApplyResources(this._inputValueLabel, "_inputValueLabel");
            // 
            // _ribbon
            // 
            resources.ApplyResources(this._ribbon, "_ribbon");
            this._ribbon.Minimized = false;
            this._ribbon.Name = "_ribbon";
            // 
            // 
            // 
            this._ribbon.OrbDropDown.BorderRoundness = 8;
            this._ribbon.OrbDropDown.Location = ((System.Drawing.Point)(resources.GetObject("_ribbon.OrbDropDown.Location")));
            this._ribbon.OrbDropDown.Name = "";
            this._ribbon.OrbDropDown.Size = ((System.Drawing.Size)(resources.GetObject("_ribbon.OrbDropDown.Size")));
            this._ribbon.OrbDropDown.TabIndex = ((int)(resources.GetObject("_ribbon.OrbDropDown.TabIndex")));
            this._ribbon.OrbImage = null;
            this._ribbon.RibbonTabFont = new System.Drawing.Font("Trebuchet MS", 9F);
            this._ribbon.TabsMargin = new System.Windows.Forms.Padding(12, 26, 20, 0);
            this._ribbon.ThemeColor = System.Windows.Forms.RibbonTheme.Blue;
            // 
            // CubeMultiViewDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._mainPanel);
            this.Controls.Add(this._ribbon);
            this.DoActivation = false;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "CubeMultiViewDialog";
            this.ShowInTaskbar = true;
            this.ShowLogo = false;
            this.WindowStyle = Fensarex.StrakonUtil.WindowStyle.StrakonRoundBorders;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HandleFormClosing);
            this.Load += new System.EventHandler(this.HandleLoad);
            this.Shown += new System.EventHandler(this.HandleShown);
            this.Enter += new System.EventHandler(this.HandleEnter);
            this.Controls.SetChildIndex(this._ribbon, 0);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            this._mainPanel.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.page1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.subPage3.ResumeLayout(false);
            this.subPage2.ResumeLayout(false);
            this.page2.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.subPage4.ResumeLayout(false);
            this.page3.ResumeLayout(false);
            this._statusStrip.ResumeLayout(false);
            this._statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// _cubeView receives the editor's first view and anchors the dynabar; _cubeView2 receives
        /// the second.
        /// </summary>
        private Fensarex.DialogsBase.Controls.EditorViewControl _cubeView;
        private Fensarex.DialogsBase.Controls.EditorViewControl _cubeView2;
        private System.Windows.Forms.Panel _mainPanel;
        private System.Windows.Forms.StatusStrip _statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel _statusLabel;
        private System.Windows.Forms.ToolStripStatusLabel _inputValueLabel;
        private System.Windows.Forms.Ribbon _ribbon;
        private TreeViewControl _spatialStructureTreeView;
        private TreeViewControl _viewModelTreeView;
        private BcfWrapperControl _bcfIssueView;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private Fensarex.DialogsBase.Controls.TabControl tabControl1;
        private System.Windows.Forms.TabPage page1;
        private System.Windows.Forms.TabPage page2;
        private System.Windows.Forms.TabPage page3;
        private Fensarex.DialogsBase.Controls.TabControl tabControl2;
        private System.Windows.Forms.TabPage subPage3;
        private System.Windows.Forms.TabPage subPage2;
        private TreeViewControl _modelRefTreeView;
        private TreeViewControl _subModelTreeView;
        private Fensarex.DialogsBase.Controls.TabControl tabControl3;
        private System.Windows.Forms.TabPage subPage4;
        private TreeViewControl _layoutsTreeView;
        #endregion
        #region Editor dialog
        
        /// <summary>
        /// Routes the editor's close request through the normal Form.Close, so HandleFormClosing
        /// applies with whatever terminating command is recorded.
        /// </summary>
        void IEditorDialog.Close()
        {
            Close();
        }

        /// <summary>
        /// Mouse cursor for the paint brush mode.
        /// </summary>
        private static Cursor paintBrush = new Cursor(IconIdResolver.GetBitmap(IconSize.Normal, IconId.PEN).GetHicon());
        #endregion




    }
}
