/*
 * Hosts an editor in a ribbon window. SetEditor binds an Editor.Editor, builds the ribbon tabs,
 * orb menu and quick access bar from the editor's command model, creates the dynabar control
 * factory and shows or removes the tree-view tabs the editor asks for. Each ribbon item built here
 * carries a RibbonItemTag, so clicks and later refreshes reach its command. UpdateUi refreshes the
 * ribbon, the floating dynamic toolbar, the status strip and the tree-view toolbars according to a
 * UiUpdateMode mask, and the Invoke* methods queue such work through BeginInvoke. Settings are
 * kept per editor mode, and closing depends on the terminating command recorded by
 * ExecuteDialogCommand together with the editor's OnCancel answer.
 */
using DkEdApi;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Editor;
using Fensarex.Editor.Gui;
using Fensarex.Geometry;
using Fensarex.Imagery;
using Fensarex.StrakonDialogs.Controls;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Fensarex.Util;
using Settings = Fensarex.Util.Settings;

namespace Fensarex.StrakonDialogs
{
    public partial class CubeRibbonDialog : DialogsBase.Dialog, Editor.IEditorDialog, IRibbonForm
    {
        /// <summary>
        /// Ids dispatched by ExecuteDialogCommand. Calculate and ShowCommandList are the only ids
        /// IsTerminatingCommand treats as non-terminating. OK and InsertView let HandleFormClosing
        /// close without asking the editor.
        /// </summary>
        public static class CommandIds
        {
            public const string OK = "Menu.OK";
            public const string Cancel = "Menu.Cancel";
            public const string ShowCommandList = "NotInRibbon.ShowCommandList";
            public const string Calculate = "Start.Calculate";
            public const string InsertView = "Start.InsertView";
        }

        /// <summary>
        /// Editor modes as returned by Editor.GetEditorMode and cast in SetEditor. The numbering
        /// has gaps, so a cast of an unlisted int gives an unnamed value, and its ToString is then
        /// the number. The mode name forms the settings key "Editor_&lt;Mode&gt;" and selects
        /// special handling for BuildingModeler, Preview and LayoutModeler.
        /// </summary>
        public enum Mode
        {
            Viewer = 1
            , BuildingModeler = 2
            , PartModeler = 3
            , Testing = 4
            , Preview2D = 5
            , SectionDefinition = 6
            , Stack = 7
            , ReinforcementViewer = 11
            , Preview = 12
            , ProfileEditor = 13
            , WallProfileEditor = 14
            , ShopdrawingInOverview = 15
            , FormworksDrawingPreview = 16
            , DerivedViewCreator = 17
            , EditModelRefPlan = 18
            , PartEditor = 19
            , ObjectModeler = 20
            , Unhide = 21
            , SimpleSlabEditor = 22
            , BridgeProfileEditor = 23
            , ReinforcementForStairs = 24
            , LayoutModeler = 31
        }

        /// <summary>
        /// Window-state memory shared by CubeRibbonDialog_SizeChanged and SetPreviousWindowsState.
        /// Collapsed marks that the window was minimized. PrevState holds the last state recorded
        /// by those two methods.
        /// </summary>
        private struct FormStateInfo
        {
            public bool Collapsed;
            public FormWindowState PrevState;
        }

        /// <summary>
        /// The bound editor. It is replaced only through SetEditor, queried by almost every method
        /// here and disposed at the very end of OnClosed.
        /// </summary>
        Editor.Editor _editor;
        /// <summary>
        /// Static handle to the instance that is non-modal and not in LayoutModeler mode. The
        /// constructor sets it, and OnClosed clears it only when this instance is the one stored.
        /// </summary>
        static CubeRibbonDialog _mainCubeInstance;
        bool _modal;
        /// <summary>
        /// Id of the command that is ending the dialog, or null for a plain close.
        /// HandleFormClosing and OnClosed read it, and callers read it through TerminatingCommand.
        /// </summary>
        String _terminatingCommand;
        bool _initialZoomAll;
        /// <summary>
        /// Reentrancy guard: while ReleaseDynamicToolBar runs, a nested call returns at once.
        /// </summary>
        bool _releasingDynamicToolBar;
        /// <summary>
        /// Floating toolbar inside _mainPanel. InitializeDynamicToolBar creates it lazily and
        /// ReleaseDynamicToolBar disposes it and sets it back to null.
        /// </summary>
        DialogsBase.Controls.ToolBar _dynamicToolBar;
        /// <summary>
        /// Numeric input box on the status strip. HandleLoad creates it, so it is null before the
        /// form loads, and it stays hidden until EnableNumericInput(true).
        /// </summary>
        ToolStripTextBox _inputValueTextBox;
        /// <summary>
        /// EditNumericInputValue clears this flag, so the next SetNumericInputValue leaves typed
        /// text untouched; that call sets the flag back to true.
        /// </summary>
        bool _mouseInputAllowed = true;

        /// <summary>
        /// Cursor codes accepted by SetCursor; any other value throws.
        /// </summary>
        private const int CursorDefault = 0;
        private const int CursorHand = 1;
        private const int CursorBrush = 2;

        /// <summary>
        /// Tag attached to each ribbon button and orb item built here. CmdIconId remembers the icon
        /// id now shown, so UpdateRibbonItem reloads images only when the command reports a
        /// different id.
        /// </summary>
        protected class RibbonItemTag
        {
            public DkEdApi.Command Cmd { get; set; }
            public IconId CmdIconId { get; set; }

            public RibbonItemTag(DkEdApi.Command cmd, IconId cmdIconId)
            {
                Cmd = cmd;
                CmdIconId = cmdIconId;
            }
        }

        /// <summary>
        /// Created in the constructor before InitializeComponent. The helper sees window messages
        /// first in WndProc and does all painting in OnPaint.
        /// </summary>
        private RibbonFormHelper _helper = null;
        private FormStateInfo _stateInfo;
        /// <summary>
        /// Update flags queued by InvokeUpdateUi. The next UpdateUi merges and clears them, so
        /// several queued requests collapse into one refresh.
        /// </summary>
        private UiUpdateMode pendingUiUpdate = UiUpdateMode.None;
        private DynabarControls _dynabarControlFactory;


        #region Settings

        /// <summary>
        /// Restores base settings, then the per-mode editor settings, then the two splitter
        /// distances (defaults 375 and 630). While the tree panel is collapsed the distances are
        /// parked in the splitter Tags, and InitializeTabs or RebuildUiPart2 apply them once the
        /// panel is shown. The helper receives the size of RestoreBounds as its stored size.
        /// </summary>
        protected override void LoadSettings(Settings settings)
        {
            base.LoadSettings(settings);
            LoadEditorSettings(settings);

            _helper.StoreSize = base.RestoreBounds.Size;

            int splitSpatStruct = settings.GetInt("SpatialStructTreeViewWidth", 375);
            int splitProjStruct = settings.GetInt("SpatialStructTreeViewHeight", 630);
            
            if (splitContainerMain.Panel1Collapsed)
            {
                splitContainerMain.Tag = splitSpatStruct;
                splitContainer1.Tag = splitProjStruct;
            }
            else
            {
                splitContainerMain.SplitterDistance = splitSpatStruct;
                splitContainer1.SplitterDistance = splitProjStruct;
            }
        }

        /// <summary>
        /// Mirror of LoadSettings. While the panel is collapsed, the value parked in each Tag (by
        /// the constructor, ResetTreeViews or LoadSettings) is written when it is an int, and the
        /// live SplitterDistance is only the fallback.
        /// </summary>
        protected override void SaveSettings(Settings settings)
        {
            base.SaveSettings(settings);
            SaveEditorSettings(settings);

            if (splitContainerMain.Panel1Collapsed)
            {
                int splitterOffset = splitContainerMain.Tag is int ? (int)splitContainerMain.Tag : splitContainerMain.SplitterDistance;
                int splitterDistanceProjects = splitContainer1.Tag is int ? (int)splitContainer1.Tag : splitContainer1.SplitterDistance;

                settings.SetInt("SpatialStructTreeViewWidth", splitterOffset);
                settings.SetInt("SpatialStructTreeViewHeight", splitterDistanceProjects);
            }
            else
            {
                settings.SetInt("SpatialStructTreeViewWidth", splitContainerMain.SplitterDistance);
                settings.SetInt("SpatialStructTreeViewHeight", splitContainer1.SplitterDistance);
            }
        }

        /// <summary>
        /// Writes the per-mode editor settings and flushes them to storage while the dialog stays
        /// open. It does nothing while no settings object has been read yet.
        /// </summary>
        public void PreSaveEditorSettings()
        {
            if (_settings == null)
            {
                return;
            }

            SaveEditorSettings(_settings);
            WriteSettings();
        }

        public void ReloadEditorSettings()
        {
            // reread settings from file since they
            // may have been stored within an editor session
            ReadSettings(true);
            // Only the per-mode part is applied again: the active ribbon tab and the pages of the
            // two tab controls. Splitter distances and base settings are left as they are.
            LoadEditorSettings(_settings);
        }

        /// <summary>
        /// Stores the selected page index under "&lt;name&gt;_Index"; a null control stores
        /// nothing.
        /// </summary>
        private static void SaveTabControlSettings(Settings settings, DialogsBase.Controls.TabControl tabControl, String tabControlName)
        {
            if (tabControl == null)
            {
                return;
            }

            settings.SetInt(tabControlName + "_Index", tabControl.SelectedIndex);
        }

        private static void LoadTabControlSettings(Settings settings, DialogsBase.Controls.TabControl tabControl, String tabControlName)
        {
            if (tabControl == null)
            {
                return;
            }

            // Ok, because of settings persisting on file system since
            // version 1.0 experience tells us that tab-page count may vary between sessions.
            // therefore: before 'GetInt(tabControlName + "_Index", 0)'
            //            we need to check and - in case - correct stored tab page index.
            //            missing items may be caused by upgrading from slightly older versions
            //            or by different license settings that change tab page numbers

            if (tabControl.TabCount <= 0)
            {
                return;
            }

            // Example: a stored index of 3 with only two pages left (TabCount 2) fails the range
            // check, so page 0 is selected.
            int tabIndex = settings.GetInt(tabControlName + "_Index", 0);
            if (tabIndex < 0 || tabIndex >= tabControl.TabCount)
            {
                tabIndex = 0;
            }

            tabControl.SelectedIndex = tabIndex;
        }

        /// <summary>
        /// Index of the ribbon tab last saved or restored, -1 until settings are loaded.
        /// RebuildRibbon reselects it after a rebuild, falling back to 0.
        /// </summary>
        private int _activeRibbonTabIndex = -1;
        /// <summary>
        /// Mode of the bound editor, Testing until SetEditor runs. It is part of the settings key,
        /// so each mode keeps its own ribbon tab and page selection.
        /// </summary>
        private Mode _cubeViewerMode = Mode.Testing;

        /// <summary>
        /// Reads from Editors/Editor_&lt;mode&gt;, for example Editors/Editor_PartModeler. An
        /// out-of-range or hidden tab index falls back to 0, and the chosen index goes to both the
        /// ribbon and the editor, so the two agree.
        /// </summary>
        private void LoadEditorSettings(Settings settings)
        {
            Settings editorSettings = settings.GetOrCreateChild("Editors").GetOrCreateChild("Editor_" + _cubeViewerMode.ToString());

            _activeRibbonTabIndex = editorSettings.GetInt("ActiveRibbonTabIndex", 0);
            if (_activeRibbonTabIndex < 0 || _activeRibbonTabIndex >= _ribbon.Tabs.Count || !_ribbon.Tabs[_activeRibbonTabIndex].Visible)
            {
                _activeRibbonTabIndex = 0;
            }
            _ribbon.ActiveTab = _ribbon.Tabs[_activeRibbonTabIndex];
            _editor.SetActiveRibbonTab(_activeRibbonTabIndex);

            LoadTabControlSettings(editorSettings, this.tabControl1, "TabControl1");
            LoadTabControlSettings(editorSettings, this.tabControl2, "TabControl2");
        }

        /// <summary>
        /// Writes into the same Editors/Editor_&lt;mode&gt; node that LoadEditorSettings reads.
        /// </summary>
        private void SaveEditorSettings(Settings settings)
        {
            Settings editorSettings = settings.GetOrCreateChild("Editors").GetOrCreateChild("Editor_" + _cubeViewerMode.ToString());

            // Finds the first active tab. If none is active, the previous _activeRibbonTabIndex is
            // written unchanged.
            for (int i = 0; i < _ribbon.Tabs.Count; ++i)
            {
                if (_ribbon.Tabs[i].Active)
                {
                    _activeRibbonTabIndex = i;
                    break;
                }
            }

            editorSettings.SetInt("ActiveRibbonTabIndex", _activeRibbonTabIndex);

            SaveTabControlSettings(editorSettings, this.tabControl1, "TabControl1");
            SaveTabControlSettings(editorSettings, this.tabControl2, "TabControl2");
        }


        #endregion
        #region Functions

        public void focusCubeView()
        {
            if (_cubeView != null)
            {
                _cubeView.Focus();
            }
        }

        /// <summary>
        /// Uses _editor, so the constructor calls it only after SetEditor. Modal dialogs and layout
        /// modelers never become the static main instance.
        /// </summary>
        bool IsMainCubeInstance()
        {
            return (!_modal && _editor.GetEditorMode() != (int)Mode.LayoutModeler);
        }


        public static CubeRibbonDialog MainCubeInstance
        {
            get
            {
                return _mainCubeInstance;
            }
        }

        /// <summary>
        /// Order matters here. The helper exists before InitializeComponent builds the controls.
        /// Splitter distances are parked in the Tags before the left panel collapses. SetEditor
        /// runs before IsMainCubeInstance, which needs _editor.
        /// </summary>
        public CubeRibbonDialog(Editor.Editor editor, bool modal, bool zoomAll)
        {
            IntPtr editorLog;
            Strakon.LogGet("Dotnet.CubeInit", out editorLog);
            _modal = modal;
            _initialZoomAll = zoomAll;
            _helper = new RibbonFormHelper(this);
            this.DoActivation = modal;

            Strakon.LogDebug(editorLog, "Info: Komponenten werden initialisiert...");
            this.InitializeComponent();

            // Without tree views the left panel starts collapsed. All three current distances are
            // saved first, so later layout code can restore them from the Tags.
            if (!editor.WithTreeViews())
            {
                splitContainerMain.Tag = splitContainerMain.SplitterDistance;
                splitContainer1.Tag = splitContainer1.SplitterDistance;
                splitContainer2.Tag = splitContainer2.SplitterDistance;
                splitContainerMain.Panel1Collapsed = true;
            }
            else
            {
                // With tree views, the editor's raw pointer is handed to
                // BCF_Manager.App_Interface.
                BCF_Manager.App_Interface.SetEditor(editor.GetRawPointer());
            }

            // Only direct children of the form get the handler; controls nested deeper are not
            // subscribed here.
            foreach (Control child in this.Controls)
            {
                child.PreviewKeyDown += new PreviewKeyDownEventHandler(HandlePreviewKeyDown);
            }
            LayoutMainControl(_mainPanel);

            this.FhsEnabled = false;
            this.MinimumSize = new Size(600, 300);

            SetEditor(editor);

            if (this.IsMainCubeInstance())
            {
                _mainCubeInstance = this;
            }

            _cubeView.Invalidated += new InvalidateEventHandler(_cubeView_Invalidated);

            this.SizeChanged += new EventHandler(CubeRibbonDialog_SizeChanged);
            splitContainerMain.SplitterMoved += new SplitterEventHandler(OnSplitterMoved);

            _ribbon.ExpandedChanged += new EventHandler(_ribbon_ExpandedChanged);
        }

        /// <summary>
        /// Keeps the ribbon expanded: any change that leaves it minimized is undone at once.
        /// </summary>
        void _ribbon_ExpandedChanged(object sender, EventArgs e)
        {
            if (_ribbon.Minimized)
            {
                _ribbon.Minimized = false;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            IntPtr editorLog;
            Strakon.LogGet("Dotnet.CubeInit", out editorLog);
            Strakon.LogDebug(editorLog, "Info: OnSizeChanged");

            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Swaps the current and the remembered window state. Example: with PrevState Normal and
        /// the window minimized, restoreBounds is taken before the switch, Collapsed becomes false,
        /// PrevState is set to Minimized and the window returns to Normal with the restored width
        /// and height. The resize raised by that switch may then record Normal again in
        /// CubeRibbonDialog_SizeChanged.
        /// </summary>
        public void SetPreviousWindowsState()
        {
            var prevStateBackup = _stateInfo.PrevState;
            var restoreBounds = prevStateBackup == FormWindowState.Normal && this.WindowState == FormWindowState.Minimized ? this.RestoreBounds : Rectangle.Empty;

            _stateInfo.Collapsed = (_stateInfo.PrevState == FormWindowState.Minimized);
            _stateInfo.PrevState = this.WindowState;
            this.WindowState = prevStateBackup;

            if (!restoreBounds.IsEmpty)
            {
                this.Width = restoreBounds.Width;
                this.Height = restoreBounds.Height;
            }
        }

        /// <summary>
        /// Minimizing only sets Collapsed; any other state is recorded in PrevState, so this
        /// handler never stores Minimized there.
        /// </summary>
        private void CubeRibbonDialog_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                _stateInfo.Collapsed = true;
            }
            else
            {
                _stateInfo.PrevState = this.WindowState;
            }
        }

        void _cubeView_Invalidated(object sender, InvalidateEventArgs e)
        {

        }

        void OnSplitterMoved(object sender, SplitterEventArgs e)
        {
            // The dynabar path also repositions the floating toolbar, so it follows the splitter.
            this.UpdateUi(UiUpdateMode.Dynabar); // Avoid flickering during Splitter movement
        }

        /// <summary>
        /// Rebuilds all ribbon tabs from the editor's ribbon model. Items whose command id does not
        /// resolve are skipped, and groups left empty add no panel. A tab without panels is still
        /// added, only hidden, so ribbon indices match model indices, and the editor's active index
        /// t maps to Tabs.Count - 1 right after each add.
        /// </summary>
        private void InitializeRibbonItems()
        {
            this.SuspendLayout();

            IntPtr editorLog;
            Strakon.LogGet("Dotnet.CubeInit", out editorLog);
            Strakon.LogDebug(editorLog, "Info: InitializeRibbonItems");

            _ribbon.Tabs.Clear();

            List<Editor.Gui.RibbonTab> ribTabs = _editor.GetRibbon().GetTabs();
            int activeTabIndex = _editor.GetActiveRibbonTab();
            int newActiveTabIndex = -1;
            for (int t = 0; t < ribTabs.Count; ++t)
            {
                // The fully qualified names keep the Windows Forms ribbon types apart from the
                // editor's Editor.Gui model types of the same names.
                System.Windows.Forms.RibbonTab tab = new System.Windows.Forms.RibbonTab(ribTabs[t].GetName());
                foreach (Editor.Gui.RibbonGroup ribGrp in ribTabs[t].GetGroups())
                {
                    System.Windows.Forms.RibbonPanel panel = new System.Windows.Forms.RibbonPanel(ribGrp.GetName());
                    panel.Image = GetIcon(IconSize.Size16, (IconId)ribGrp.GetIconId());

                    foreach (Editor.Gui.RibbonCommand ribCmd in ribGrp.GetCommands())
                    {
                        System.Windows.Forms.RibbonItem item = null;
                        if ((item = AddNewRibbonItem(ribCmd)) != null)
                        {
                            panel.Items.Add(item);
                        }
                    }
                    panel.ButtonMoreVisible = false;
                    if (panel.Items.Count > 0)
                    {
                        tab.Panels.Add(panel);
                    }
                }

                _ribbon.Tabs.Add(tab);

                if (tab.Panels.Count == 0)
                {
                    tab.Visible = false;
                }

                if (activeTabIndex == t)
                {
                    newActiveTabIndex = _ribbon.Tabs.Count - 1;
                }
            }

            // Stays -1 when the editor's active index matches no tab, and the ribbon then keeps
            // its default active tab.
            if (newActiveTabIndex >= 0 && newActiveTabIndex < _ribbon.Tabs.Count)
            {
                _ribbon.ActiveTab = _ribbon.Tabs[newActiveTabIndex];
            }

            this.ResumeLayout(false);
            this.PerformLayout();
        }


        /// <summary>
        /// Fills the orb drop-down and the quick access toolbar from the editor's menu tab. Each
        /// resolved command appears twice: as an orb item under a separator named after its group,
        /// and as a quick access button. A group whose commands all fail to resolve adds neither a
        /// separator nor items.
        /// </summary>
        private void InitializeRibbonOrbMenu()
        {
            this.SuspendLayout();

            IntPtr editorLog;
            Strakon.LogGet("Dotnet.CubeInit", out editorLog);
            Strakon.LogDebug(editorLog, "Info: InitializeRibbonOrbMenu");

            _ribbon.OrbDropDown.MenuItems.Clear();
            _ribbon.QuickAcessToolbar.Items.Clear();

            Editor.Gui.RibbonTab menuTab = _editor.GetRibbon().GetMenuTab();
            _ribbon.OrbDropDown.BorderRoundness = 8;
            _ribbon.OrbDropDown.Location = new Point(0, 0);
            _ribbon.OrbStyle = RibbonOrbStyle.Office_2010;
            _ribbon.OrbText = menuTab.GetName();
            Graphics graph = Graphics.FromHwnd(_ribbon.Handle);
            int maxWidth = 0;

            foreach (Editor.Gui.RibbonGroup ribGrp in menuTab.GetGroups())
            {
                List<DkEdApi.Command> cmds = new List<Command>();
                foreach (Editor.Gui.RibbonCommand ribCmd in ribGrp.GetCommands())
                {
                    Command cmd = _editor.FindCommand(ribCmd.GetCommandId());
                    if (cmd != null)
                    {
                        cmds.Add(cmd);
                    }
                }

                if (cmds.Count > 0)
                {
                    _ribbon.OrbDropDown.MenuItems.Add(new System.Windows.Forms.RibbonSeparator(ribGrp.GetName()));
                    foreach (Command cmd in cmds)
                    {
                        System.Windows.Forms.RibbonOrbMenuItem item = new System.Windows.Forms.RibbonOrbMenuItem();
                        item.Image = GetIcon(IconSize.Size24, (IconId)cmd.GetIconId());
                        item.SmallImage = GetIcon(IconSize.Size16, (IconId)cmd.GetIconId());
                        item.Text = cmd.GetName();
                        item.Tag = new RibbonItemTag(cmd, (IconId)cmd.GetIconId());
                        item.Click += new EventHandler(HandleCommandButtonClick);

                        // Text width is measured with the ribbon font on a Graphics created for
                        // the ribbon's handle; the widest text sizes the drop-down below.
                        SizeF fontSize = graph.MeasureString(item.Text, _ribbon.Font);
                        if (maxWidth < fontSize.Width)
                        {
                            maxWidth = (int)fontSize.Width;
                        }

                        _ribbon.OrbDropDown.MenuItems.Add(item);

                        System.Windows.Forms.RibbonButton butt = new System.Windows.Forms.RibbonButton(GetIcon(IconSize.Size24, (IconId)cmd.GetIconId()));
                        butt.SmallImage = GetIcon(IconSize.Size16, (IconId)cmd.GetIconId());
                        butt.ToolTip = cmd.GetToolTip();
                        butt.Tag = new RibbonItemTag(cmd, (IconId)cmd.GetIconId());
                        butt.Click += new EventHandler(HandleCommandButtonClick);

                        _ribbon.QuickAcessToolbar.Items.Add(butt);
                    }
                }
            }

            _ribbon.OrbDropDown.TabIndex = 0;
            // Icon column, widest text and fixed margins. Example: a widest text of 120 px gives
            // 32 + 120 + 12 + 20 = 184. The height is fixed at 900.
            _ribbon.OrbDropDown.Width = 32 + maxWidth + 12 + 20;
            _ribbon.OrbDropDown.Height = 900;
            _ribbon.OrbDropDown.ContentButtonsMinWidth = _ribbon.OrbDropDown.ContentBounds.Width;

            _ribbon.QuickAcessToolbar.DropDownButtonVisible = false;

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Builds one ribbon button for a model command, or returns null when its id does not
        /// resolve, and the caller then skips it. The model's size mode is used for both minimum
        /// and maximum, which fixes the button's size.
        /// </summary>
        private System.Windows.Forms.RibbonItem AddNewRibbonItem(Editor.Gui.RibbonCommand command)
        {
            Command strakonCommand = _editor.FindCommand(command.GetCommandId());
            if (strakonCommand == null)
            {
                return null;
            }

            System.Windows.Forms.RibbonButton ribButt = new System.Windows.Forms.RibbonButton();
            ribButt.Image = GetIcon(IconSize.Size24, (IconId)strakonCommand.GetIconId());

            ribButt.SmallImage = GetIcon(IconSize.Size16, (IconId)strakonCommand.GetIconId());
            ribButt.Text = strakonCommand.GetName();
            ribButt.Enabled = strakonCommand.IsEnabled();
            ribButt.Tag = new RibbonItemTag(strakonCommand, (IconId)strakonCommand.GetIconId());
            ribButt.ToolTip = GetToolTipWithKeybinding(strakonCommand);
            ribButt.MinSizeMode = (RibbonElementSizeMode)command.GetSizeMode();
            ribButt.MaxSizeMode = (RibbonElementSizeMode)command.GetSizeMode();

            // Sub-command ids that resolve become drop-down entries. Once at least one exists, the
            // button becomes a split button whose main part still runs its own command through the
            // click handler set further down.
            foreach (string id in command.GetSubCommandIds())
            {
                Command subCommand = _editor.FindCommand(id);
                if (subCommand != null)
                {
                    System.Windows.Forms.RibbonButton subMenuButt = new System.Windows.Forms.RibbonButton();
                    subMenuButt.Image = GetIcon(IconSize.Size24, (IconId)subCommand.GetIconId());
                    subMenuButt.SmallImage = GetIcon(IconSize.Size16, (IconId)subCommand.GetIconId());
                    subMenuButt.Text = subCommand.GetName();
                    subMenuButt.Enabled = subCommand.IsEnabled();
                    subMenuButt.Tag = new RibbonItemTag(subCommand, (IconId)subCommand.GetIconId());
                    subMenuButt.ToolTip = GetToolTipWithKeybinding(subCommand);
                    subMenuButt.Click += new EventHandler(HandleCommandButtonClick);

                    ribButt.DropDownItems.Add(subMenuButt);
                }

                if (ribButt.DropDownItems.Count > 0)
                {
                    ribButt.Style = RibbonButtonStyle.SplitDropDown;
                }
            }

            // A GroupCommand that displays its menu becomes a plain drop-down, which replaces any
            // split style set above. Its sub-commands run through
            // HandleGroupCommandSubCommandClick, and the button itself gets no click handler.
            GroupCommand groupCommand = strakonCommand as GroupCommand;
            if (groupCommand != null && groupCommand.isMenuDisplayed())
            {
                ribButt.Style = RibbonButtonStyle.DropDown;
                foreach (Command subCmd in groupCommand.GetSubCommands())
                {
                    System.Windows.Forms.RibbonButton subMenuButt = new System.Windows.Forms.RibbonButton(GetIcon(IconSize.Size16, (IconId)subCmd.GetIconId()));
                    subMenuButt.Image = GetIcon(IconSize.Size24, (IconId)subCmd.GetIconId());
                    subMenuButt.Text = subCmd.GetName();
                    subMenuButt.Enabled = subCmd.IsEnabled();
                    subMenuButt.Tag = new RibbonItemTag(subCmd, (IconId)subCmd.GetIconId());
                    subMenuButt.ToolTip = GetToolTipWithKeybinding(subCmd);
                    subMenuButt.MinSizeMode = RibbonElementSizeMode.Medium;
                    subMenuButt.Click += new EventHandler(HandleGroupCommandSubCommandClick);
                    ribButt.DropDownItems.Add(subMenuButt);
                }
            }
            else
            {
                ribButt.Click += new EventHandler(HandleCommandButtonClick);
            }

            return ribButt;
        }

        /// <summary>
        /// Appends the key binding, and in a test version also the command id, in parentheses.
        /// Example: tooltip "Move", binding "M", id "X1" gives "Move (M, X1)" in a test version and
        /// "Move (M)" otherwise. With no binding and no test version the tooltip is returned
        /// unchanged.
        /// </summary>
        private static string GetToolTipWithKeybinding(Command cmd)
        {
            string toolTip = cmd.GetToolTip();
            string keybinding = cmd.GetKeyBinding();

            if (Strakon.IsTestVersion())
            {
                // In test version also add the command id to the tool tip
                if (!string.IsNullOrEmpty(keybinding))
                {
                    keybinding += ", ";
                }
                keybinding += cmd.GetId();
            }

            if (!string.IsNullOrEmpty(keybinding))
            {
                toolTip = toolTip + " (" + keybinding + ")";
            }

            return toolTip;
        }

        /// <summary>
        /// Returns a clone of the image from Images, so each ribbon item holds its own bitmap; a
        /// missing icon gives null.
        /// </summary>
        private static Bitmap GetIcon(IconSize size, IconId id)
        {
            Bitmap bitmap = Images.GetIcon(size, id);
            if (bitmap != null)
            {
                bitmap = bitmap.Clone() as Bitmap;
            }
            return bitmap;
        }

        /// <summary>
        /// Does nothing unless the editor uses tabs. It shows the left panel, restores the parked
        /// splitter distances and binds the tree views the editor offers. Pages for the views it
        /// lacks are removed, not hidden, so the page count differs between editors, which is one
        /// way a stored tab index can go out of range.
        /// </summary>
        private void InitializeTabs()
        {
            if (_editor.WithTabs())
            {
                splitContainerMain.Panel1Collapsed = false;
                Object splitterOffset = splitContainerMain.Tag;
                if (splitterOffset is int)
                {
                    int splitContainerOffset = (int)splitterOffset;
                    splitContainerMain.SplitterDistance = splitContainerOffset;
                }

                if (_editor.WithTreeViews())
                {
                    SetSpatialStructureTreeView(_editor.GetSpatialStructureTreeView());
                    if (_editor.WithSubModelTreeView())
                    {
                        SetSubModelTreeView(_editor.GetSubModelTreeView());
                    }
                    else
                    {
                        // Without a sub-model tree, only its page in tabControl2 is removed; the
                        // spatial and model-ref trees are still bound.
                        tabControl2.TabPages.Remove(subPage3);
                    }
                    
                    SetModelRefTreeView(_editor.GetModelRefTreeView());
                    splitterOffset = splitContainer1.Tag;

                    if (splitterOffset is int)
                    {
                        int splitContainerHeight = (int)splitterOffset;
                        splitContainer1.SplitterDistance = splitContainerHeight;
                    }

                }
                else
                {
                    tabControl1.TabPages.Remove(page1);
                }

                if (_editor.WithViewModelTreeView())
                {
                    SetViewModelTreeView(_editor.GetViewModelTreeView());
                    if (_editor.WithLayoutsTreeView())
                    {
                        splitterOffset = splitContainer2.Tag;

                        if (splitterOffset is int)
                        {
                            int splitContainerHeight = (int)splitterOffset;
                            splitContainer2.SplitterDistance = splitContainerHeight;
                        }
                    }
                    else
                    {
                        // Without a layouts tree, the lower half of splitContainer2 is collapsed
                        // and its parked distance is not applied.
                        splitContainer2.Panel2Collapsed = true;
                    }
                }
                else
                {
                    tabControl1.TabPages.Remove(page2);
                }

                if (!_editor.WithBimCollab())
                {
                    tabControl1.TabPages.Remove(page3);
                }
            }
        }

        /// <summary>
        /// Binding the same editor again in the same mode returns at once. Otherwise the previous
        /// editor is detached: its tree views are reset while the With* queries still refer to it,
        /// its dialog link is cleared, and a BuildingModeler editor is cancelled. Then the new
        /// editor's first view feeds the cube view, and the ribbon, orb menu, title, dynabar
        /// factory and tabs are rebuilt in that order. The factory must exist before
        /// InitializeTabs, because binding a tree view adds toolbar controls through it.
        /// </summary>
        public void SetEditor(Editor.Editor editor)
        {
            if (_editor != null)
            {
                if (_editor.GetRawPointer() == editor.GetRawPointer()
                    && _cubeViewerMode == (Mode)editor.GetEditorMode())
                {
                    //do not use editor again!!!
                    return;
                }

                if (_editor.WithTabs())
                {
                    ResetTreeViews();
                }

                _editor.SetEditorDialog(null);

                if (_cubeViewerMode == Mode.BuildingModeler)
                {
                    _editor.cancel();
                }
            }
            _editor = editor;
            _cubeViewerMode = (Mode)editor.GetEditorMode();
            _editor.SetEditorDialog(this);
            
            // initialize the view
            _cubeView.View = editor.GetViews()[0];

            InitializeRibbonItems();
            InitializeRibbonOrbMenu();

            this.SetTitle(_editor.GetTitle());
            InitializeDynabarControlFactory();
            InitializeTabs();
        }

        public Editor.Editor GetEditor()
        {
            return _editor;
        }

        /// <summary>
        /// Explicit interface implementation, so an editor-initiated close runs the normal form
        /// closing path, including HandleFormClosing.
        /// </summary>
        void Editor.IEditorDialog.Close()
        {
            base.Close();
        }

        /// <summary>
        /// Runs the command with this id if the editor knows it. The cube view is repainted and
        /// focused in any case.
        /// </summary>
        private void Send(string cmdId)
        {
            DkEdApi.Command strakonCommand = _editor.FindCommand(cmdId);
            if (strakonCommand != null)
                strakonCommand.Execute();

            _cubeView.Invalidate();
            _cubeView.Focus();
        }

        private void UiLog(string message)
        {
        }

        private void UpdateUi()
        {
            UpdateUi(UiUpdateMode.All);
        }

        /// <summary>
        /// Queued flags are merged first and cleared even when the editor is already disposed, in
        /// which case nothing is refreshed.
        /// </summary>
        public void UpdateUi(UiUpdateMode mode)
        {
            mode |= pendingUiUpdate;
            pendingUiUpdate = UiUpdateMode.None;

            if (_editor.IsDisposed())
            {
                return;
            }

            IntPtr editorLog;
            Strakon.LogGet("Dotnet.CubeInit", out editorLog);
            Strakon.LogDebug(editorLog, "Info: UpdateUi");

            // Covers the quick access buttons, the orb items, each panel item and, for drop-down
            // and split buttons, their drop-down entries. Separators and other items without a tag
            // are left untouched by UpdateRibbonItem.
            if ((mode & UiUpdateMode.Ribbon) != 0)
            {
                UiLog("Update Ribbon");
                foreach (System.Windows.Forms.RibbonItem callerRibbonItem in _ribbon.QuickAcessToolbar.Items)
                {
                    this.UpdateRibbonItem(callerRibbonItem);
                }
                foreach (System.Windows.Forms.RibbonItem callerRibbonItem in _ribbon.OrbDropDown.MenuItems)
                {
                    this.UpdateRibbonItem(callerRibbonItem);
                }

                for (int i = 0; i < _ribbon.Tabs.Count; ++i)
                {
                    foreach (System.Windows.Forms.RibbonPanel callerRibbonPanel in _ribbon.Tabs[i].Panels)
                    {
                        foreach (System.Windows.Forms.RibbonItem callerRibbonItem in callerRibbonPanel.Items)
                        {
                            this.UpdateRibbonItem(callerRibbonItem);
                            if ((callerRibbonItem as System.Windows.Forms.RibbonButton).Style == System.Windows.Forms.RibbonButtonStyle.DropDown || (callerRibbonItem as System.Windows.Forms.RibbonButton).Style == System.Windows.Forms.RibbonButtonStyle.SplitDropDown)
                            {
                                foreach (System.Windows.Forms.RibbonItem callerRibbonDropItem in (callerRibbonItem as System.Windows.Forms.RibbonButton).DropDownItems)
                                {
                                    this.UpdateRibbonItem(callerRibbonDropItem);
                                }
                            }
                        }
                    }
                }

            }

            // The existing toolbar is updated in place when InPlaceUpdate finds the same number of
            // items with matching control types. Otherwise the toolbar is released and rebuilt,
            // and it is not recreated when the editor offers no controls.
            if ((mode & UiUpdateMode.Dynabar) != 0)
            {
                var controls = _editor.GetDynabarControls();
                if (_dynamicToolBar != null && controls != null &&
                    InPlaceUpdate(_dynamicToolBar.Items, controls, "Update Dynabar: "))
                {
                    UiLog("Update Dynabar (in-place)");
                    UpdateDynamicToolBar(_dynamicToolBar, controls);
                }
                else
                {
                    UiLog("Update Dynabar (rebuild)");
                    ReleaseDynamicToolBar();
                    if (controls != null && controls.Count > 0)
                        InitializeDynamicToolBar(controls);
                }
            }

            // The status bar is always rebuilt, never updated in place.
            if ((mode & UiUpdateMode.Statusbar) != 0)
            {
                var controls = _editor.GetStatusBarControls();
                UiLog("Update Statusbar (rebuild)");
                InitializeStatusBar(controls);
            }

            if ((mode & UiUpdateMode.TreeViews) != 0)
            {
                if (_editor.WithTreeViews())
                {
                    UiLog("Update TreeView toolbars");
                    InitializeTreeViewDynaBar(_spatialStructureTreeView);
                    if (_editor.WithSubModelTreeView())
                    {
                        InitializeTreeViewDynaBar(_subModelTreeView);
                    }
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
        /// Runs the work queued through BeginInvoke. If an earlier direct UpdateUi already took the
        /// flags, mode is None and nothing happens.
        /// </summary>
        private void UpdateUiLater()
        {
            var mode = pendingUiUpdate;
            pendingUiUpdate = UiUpdateMode.None;
            if (mode != UiUpdateMode.None)
                UpdateUi(mode);
        }

        /// <summary>
        /// Example: InvokeUpdateUi(Ribbon) and then InvokeUpdateUi(Dynabar) before the message loop
        /// runs: the first posted call updates both parts, and the second finds None and returns.
        /// </summary>
        public void InvokeUpdateUi(UiUpdateMode mode)
        {
            pendingUiUpdate |= mode;
            BeginInvoke(new MethodInvoker(() => UpdateUiLater()));
        }

        /// <summary>
        /// Rebuilds ribbon and orb menu, then reselects the remembered tab rather than the editor's
        /// active one, falling back to 0 when that index is out of range or hidden in the new
        /// ribbon.
        /// </summary>
        public void RebuildRibbon()
        {
            InitializeRibbonItems();
            InitializeRibbonOrbMenu();

            if (_activeRibbonTabIndex < 0 || _activeRibbonTabIndex >= _ribbon.Tabs.Count || !_ribbon.Tabs[_activeRibbonTabIndex].Visible)
            {
                _activeRibbonTabIndex = 0;
            }
            _ribbon.ActiveTab = _ribbon.Tabs[_activeRibbonTabIndex];
            _editor.SetActiveRibbonTab(_activeRibbonTabIndex);
        }

        /// <summary>
        /// Rebinds the tree views the editor offers and restores parked splitter distances, then
        /// ends with a full UpdateUi. Unlike InitializeTabs it removes no pages and restores the
        /// main splitter only when tree views exist.
        /// </summary>
        public void RebuildUiPart2()
        {
            this.SetTitle(_editor.GetTitle());

            if (_editor.WithTabs())
            {
                splitContainerMain.Panel1Collapsed = false;
                if (_editor.WithTreeViews())
                {
                    SetSpatialStructureTreeView(_editor.GetSpatialStructureTreeView());
                    SetModelRefTreeView(_editor.GetModelRefTreeView());
                    Object splitterOffset = splitContainerMain.Tag;

                    if (splitterOffset is int)
                    {
                        int splitContainerOffset = (int)splitterOffset;
                        splitContainerMain.SplitterDistance = splitContainerOffset;
                    }
                    splitterOffset = splitContainer1.Tag;

                    if (splitterOffset is int)
                    {
                        int splitContainerHeight = (int)splitterOffset;
                        splitContainer1.SplitterDistance = splitContainerHeight;
                    }
                    if (_editor.WithSubModelTreeView())
                    {
                        SetSubModelTreeView(_editor.GetSubModelTreeView());
                    }
                }

                if (_editor.WithViewModelTreeView())
                {
                    SetViewModelTreeView(_editor.GetViewModelTreeView());
                    if (_editor.WithLayoutsTreeView())
                    {
                        Object splitterOffset = splitContainer2.Tag;

                        if (splitterOffset is int)
                        {
                            int splitContainerHeight = (int)splitterOffset;
                            splitContainer2.SplitterDistance = splitContainerHeight;
                        }
                    }
                }

            }

            this.UpdateUi();
        }

        /// <summary>
        /// Posts the rebuild to the form's message queue and returns before it runs.
        /// </summary>
        public void InvokeRebuildRibbon()
        {
            BeginInvoke(new MethodInvoker(() => RebuildRibbon()));
        }

        public void InvokeRebuildUiPart2()
        {
            BeginInvoke(new MethodInvoker(() => RebuildUiPart2()));
        }

        /// <summary>
        /// Looks for the dynabar item whose tag wraps the same object as control. A text box or
        /// combo box gets focus, a split button opens its drop-down, and any other match is left
        /// alone. The scan ends at the first item whose tag yields no dynabar control.
        /// </summary>
        public void SetControlFocus(Fensarex.Editor.Dynabar.Control control)
        {
            if (control == null || _dynamicToolBar == null)
            {
                return;
            }
            for (int i = 0; i < _dynamicToolBar.Items.Count; ++i)
            {
                Fensarex.Editor.Dynabar.Control itemControl = null;
                // A tag is either the dynabar control itself or an element handler that wraps one;
                // InPlaceUpdate resolves tags the same way.
                if (_dynamicToolBar.Items[i].Tag is Fensarex.Editor.Dynabar.Control)
                {
                    itemControl = _dynamicToolBar.Items[i].Tag as Fensarex.Editor.Dynabar.Control;
                }
                else if (_dynamicToolBar.Items[i].Tag is DynabarControls.IDynabarElementHandler)
                {
                    itemControl = (_dynamicToolBar.Items[i].Tag as DynabarControls.IDynabarElementHandler).DynabarControl;
                }

                if (itemControl == null)
                {
                    return;
                }
                if (control.WrapsSameObject(itemControl))
                {
                    ToolStripTextBox itemAsToolStripTextBox = _dynamicToolBar.Items[i] as ToolStripTextBox;
                    if (itemAsToolStripTextBox != null)
                    {
                        itemAsToolStripTextBox.Focus();
                        return;
                    }
                    ToolStripComboBox itemAsToolStripComboBox = _dynamicToolBar.Items[i] as ToolStripComboBox;
                    if (itemAsToolStripComboBox != null)
                    {
                        itemAsToolStripComboBox.Focus();
                        return;
                    }
                    ToolStripSplitButton toolStripSplitButton = _dynamicToolBar.Items[i] as ToolStripSplitButton;
                    if (toolStripSplitButton != null)
                    {
                        toolStripSplitButton.ShowDropDown();
                        return;
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Posts the focus change to the message queue and returns before it runs.
        /// </summary>
        public void InvokeSetControlFocus(Fensarex.Editor.Dynabar.Control control)
        {
            BeginInvoke(new MethodInvoker(() => SetControlFocus(control)));
        }

        /// <summary>
        /// Returns true only when the counts match and, position by position, each item tag
        /// resolves to a control of the same type as the new control. The first mismatch is logged
        /// with the debug prefix. Example: 3 items against 4 controls logs "3 vs 4" and returns
        /// false, while two empty lists count as a match.
        /// </summary>
        private static bool InPlaceUpdate(ToolStripItemCollection curItems, List<Fensarex.Editor.Dynabar.Control> newControls, string debug)
        {
            int newCount = newControls.Count;
            if (newCount != curItems.Count)
            {
                DynabarControls.Log(debug+string.Format("In-place update not possible: different number of controls: {0} vs {1}",
                    curItems.Count, newCount));

                return false;
            }
            for (int i = 0; i < newCount; i++)
            {
                Fensarex.Editor.Dynabar.Control curControl = null;

                if (curItems[i].Tag is Fensarex.Editor.Dynabar.Control)
                {
                    curControl = curItems[i].Tag as Fensarex.Editor.Dynabar.Control;
                }
                else if (curItems[i].Tag is DynabarControls.IDynabarElementHandler)
                {
                    curControl = (curItems[i].Tag as DynabarControls.IDynabarElementHandler).DynabarControl;
                }

                Fensarex.Editor.Dynabar.Control newControl = newControls[i];
                if (curControl == null)
                {
                    DynabarControls.Log(debug + string.Format("In-place update not possible: current control is null"));
                    return false;
                }
                if (newControl == null)
                {
                    DynabarControls.Log(debug + string.Format("In-place update not possible: new control is null"));
                    return false;
                }
                if (!curControl.IsSameTypeAs(newControl))
                {
                    DynabarControls.Log(debug + string.Format("In-place update not possible: different control types"));
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Returns false for items without a tag or command, and true otherwise. Enabled state,
        /// text and tooltip are assigned only when they differ.
        /// </summary>
        private bool UpdateRibbonItem(System.Windows.Forms.RibbonItem item)
        {
            if (item.Tag == null)
            {
                return false;
            }
            DkEdApi.Command cmd = (item.Tag as RibbonItemTag).Cmd;
            if (cmd == null)
            {
                return false;
            }

            bool newEnabled = cmd.IsEnabled();
            if (item.Enabled != newEnabled)
            {
                item.Enabled = newEnabled;
            }
            if (item.Text != cmd.GetName())
            {
                item.Text = cmd.GetName();
            }

            string newToolTip = GetToolTipWithKeybinding(cmd);
            if (item.ToolTip != newToolTip)
            {
                item.ToolTip = newToolTip;
            }
            // Images are reloaded only when the command's icon id differs from the one recorded in
            // the tag. The tag then records the new id, so later refreshes skip the reload.
            if ((int)(item.Tag as RibbonItemTag).CmdIconId != cmd.GetIconId())
            {
                item.Image = GetIcon(IconSize.Size24, (IconId)cmd.GetIconId());

                System.Windows.Forms.RibbonButton ribbonButton = item as System.Windows.Forms.RibbonButton;
                if (ribbonButton != null)
                {
                    ribbonButton.SmallImage = GetIcon(IconSize.Size16, (IconId)cmd.GetIconId());
                }
                (item.Tag as RibbonItemTag).CmdIconId = (IconId)cmd.GetIconId();
            }

            return true;
        }

        /// <summary>
        /// Binds the tree model, builds its toolbar, rebuilds that toolbar after each selection
        /// and, on a right click, selects the clicked node before asking the tree for its
        /// context-menu controls. Of the four tree views, only this one also enables drag and drop.
        /// </summary>
        public void SetSpatialStructureTreeView(Editor.Gui.TreeView treeView)
        {
            _spatialStructureTreeView.SetTreeViewModel(treeView, TreeViewType.SpatialStructure, false);
            InitializeTreeViewDynaBar(_spatialStructureTreeView);
            _spatialStructureTreeView.setAfterSelectHandler((object sender, TreeViewEventArgs args) => { InitializeTreeViewDynaBar(_spatialStructureTreeView); });
            _spatialStructureTreeView.setNodeMouseClickHandler((Object sender, TreeNodeMouseClickEventArgs args) =>
            {
                if (args.Button == MouseButtons.Right)
                {
                    args.Node.TreeView.SelectedNode = args.Node;
                    _dynabarControlFactory.ShowContextMenu(_spatialStructureTreeView.GetContextMenuControls());
                }
            });
            _spatialStructureTreeView.initDragAndDrop();
        }
        /// <summary>
        /// Same wiring as SetSpatialStructureTreeView for the sub-model tree, with true as third
        /// argument and no drag and drop.
        /// </summary>
        public void SetSubModelTreeView(Editor.Gui.TreeView treeView)
        {
            _subModelTreeView.SetTreeViewModel(treeView, TreeViewType.SubModel, true);
            InitializeTreeViewDynaBar(_subModelTreeView);
            _subModelTreeView.setAfterSelectHandler((object sender, TreeViewEventArgs args) => { InitializeTreeViewDynaBar(_subModelTreeView); });
            _subModelTreeView.setNodeMouseClickHandler((Object sender, TreeNodeMouseClickEventArgs args) =>
            {
                if (args.Button == MouseButtons.Right)
                {
                    args.Node.TreeView.SelectedNode = args.Node;
                    _dynabarControlFactory.ShowContextMenu(_subModelTreeView.GetContextMenuControls());
                }
            });
        }



        /// <summary>
        /// Same wiring as SetSubModelTreeView, for the model-reference tree.
        /// </summary>
        public void SetModelRefTreeView(Editor.Gui.TreeView treeView)
        {
            _modelRefTreeView.SetTreeViewModel(treeView, TreeViewType.ModelRef, true);
            InitializeTreeViewDynaBar(_modelRefTreeView);
            _modelRefTreeView.setAfterSelectHandler((object sender, TreeViewEventArgs args) => { InitializeTreeViewDynaBar(_modelRefTreeView); });
            _modelRefTreeView.setNodeMouseClickHandler((Object sender, TreeNodeMouseClickEventArgs args) =>
            {
                if (args.Button == MouseButtons.Right)
                {
                    args.Node.TreeView.SelectedNode = args.Node;
                    _dynabarControlFactory.ShowContextMenu(_modelRefTreeView.GetContextMenuControls());
                }
            });
        }

        /// <summary>
        /// Same wiring as SetSubModelTreeView, for the view-model tree.
        /// </summary>
        public void SetViewModelTreeView(Editor.Gui.TreeView treeView)
        {
            _viewModelTreeView.SetTreeViewModel(treeView, TreeViewType.ViewModel, true);
            InitializeTreeViewDynaBar(_viewModelTreeView);
            _viewModelTreeView.setAfterSelectHandler((object sender, TreeViewEventArgs args) => { InitializeTreeViewDynaBar(_viewModelTreeView); });
            _viewModelTreeView.setNodeMouseClickHandler((Object sender, TreeNodeMouseClickEventArgs args) =>
            {
                if (args.Button == MouseButtons.Right)
                {
                    args.Node.TreeView.SelectedNode = args.Node;
                    _dynabarControlFactory.ShowContextMenu(_viewModelTreeView.GetContextMenuControls());
                }
            });
        }

        /// <summary>
        /// Parks the current splitter distances in the Tags before collapsing the panel, so
        /// InitializeTabs or RebuildUiPart2 can restore them for the next editor. Then it clears
        /// the trees the current editor uses.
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

        /// <summary>
        /// Clears any terminating command, so a later close asks the editor's OnCancel. Focus
        /// returns to the cube view only when the command allows it.
        /// </summary>
        void HandleCommandButtonClick(object sender, EventArgs e)
        {
            _terminatingCommand = null;
            System.Windows.Forms.RibbonItem ribbonItem = sender as System.Windows.Forms.RibbonItem;
            if (ribbonItem != null && ribbonItem.Tag != null)
            {
                DkEdApi.Command cmd = (ribbonItem.Tag as RibbonItemTag).Cmd;

                if (cmd != null)
                {
                    cmd.Execute();
                    _cubeView.Invalidate();
                    if (cmd.CubeViewFocusOnExecuteEnabled())
                    {
                        _cubeView.Focus();
                    }
                }

            }
        }

        /// <summary>
        /// Like HandleCommandButtonClick, but it always focuses the cube view and does not check
        /// the command for null.
        /// </summary>
        void HandleGroupCommandSubCommandClick(object sender, EventArgs e)
        {
            _terminatingCommand = null;
            System.Windows.Forms.RibbonItem ribbonItem = sender as System.Windows.Forms.RibbonItem;
            if (ribbonItem != null && ribbonItem.Tag != null)
            {
                (ribbonItem.Tag as RibbonItemTag).Cmd.Execute();
                _cubeView.Invalidate();
                _cubeView.Focus();
            }
        }

        /// <summary>
        /// Creates the status-strip input box and sets the select-function prompt before the
        /// editor's OnInitialized runs. Zoom-all runs only when requested in the constructor.
        /// </summary>
        void HandleLoad(object sender, EventArgs e)
        {
            AddInputValueTextBox();
            this.SetStatusText(CubeDialogStrings.SelectFunction);
            _editor.OnInitialized();


            if (_initialZoomAll)
            {
                _cubeView.ZoomAll();
            }

            _cubeView.Focus();
        }

        /// <summary>
        /// In Preview mode, once the window is shown, the main application window is activated
        /// again.
        /// </summary>
        void HandleShown(object sender, EventArgs e)
        {
            if (_cubeViewerMode == Mode.Preview)
            {
                Strakon2.ActivateStrakonWindow(true);
            }
        }

        /// <summary>
        /// Width is fixed at 180. Return submits the text, Escape returns focus to the view and
        /// KeyPress filters characters. The box starts hidden and is added to the status strip
        /// without a tag, so InitializeStatusBar keeps it.
        /// </summary>
        void AddInputValueTextBox()
        {
            _inputValueTextBox = new ToolStripTextBox();
            Size size = _inputValueTextBox.Size;
            size.Width = 180;
            _inputValueTextBox.Size = size;
            _inputValueTextBox.ShortcutsEnabled = true;
            _inputValueTextBox.KeyUp += new KeyEventHandler(_inputValueTextBox_KeyUp);
            _inputValueTextBox.KeyPress += new KeyPressEventHandler(_inputValueTextBox_KeyPress);
            _inputValueTextBox.Visible = false;
            _statusStrip.Items.Add(_inputValueTextBox);
        }

        /// <summary>
        /// OK and InsertView close without asking. Otherwise the editor's OnCancel decides. A Rejected
        /// reaction keeps the window open while no terminating command is set, and any other
        /// reaction lets it close. A ReactLikeOK reaction also sets DialogResult.OK.
        /// </summary>
        void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            bool cancel = false;

            if (_terminatingCommand == CommandIds.OK)
            {
                cancel = false;
            }
            else if (_terminatingCommand == CommandIds.InsertView)
            {
                cancel = false;
            }
            else
            {
                // For other ids, including ones passed through ExecuteStrakonCommand in a modal
                // dialog, OnCancel is still called, but a Rejected answer cannot stop the close
                // while _terminatingCommand is set.
                Editor.Editor.OnCancelReaction cancelReaction = _editor.OnCancel();

                if (cancelReaction == Editor.Editor.OnCancelReaction.Rejected)
                {
                    cancel = true;
                }
                else
                {
                    cancel = false;
                    if (cancelReaction == Editor.Editor.OnCancelReaction.ReactLikeOK)
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }

            // Example: a user close (command null) with reaction Rejected gives e.Cancel true. Any
            // terminating command gives false.
            e.Cancel = _terminatingCommand == null && cancel;

            // Records whether the quick box is running on every closing attempt, including ones
            // that end up cancelled.
            Strakon.SaveQuickBoxIsOpen(CubeQuickBoxDialog.CubeQuickBoxIsRunning());
        }

        /// <summary>
        /// The editor is notified first, the cube view is disposed, and the active ribbon tab index
        /// goes back to the editor. The tree views it used are disposed before base.OnClosed. A
        /// BuildingModeler editor without a terminating command is cancelled only after that, and
        /// the editor is disposed last, once status items and the dynamic toolbar are released.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            _editor.OnClosed();
            _cubeView.Dispose();

            int index = _ribbon.Tabs.IndexOf(_ribbon.ActiveTab);
            _editor.SetActiveRibbonTab(index);

            if (_editor.WithTreeViews())
            {
                _spatialStructureTreeView.Dispose();
                if (_editor.WithSubModelTreeView())
                {
                    _subModelTreeView.Dispose();
                }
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

            if (_cubeViewerMode == Mode.BuildingModeler && _terminatingCommand == null)
            {
                _editor.cancel();
            }

            // Only the main instance clears the static handle, reports the non-modal close and
            // clears the owner window handle.
            if (_mainCubeInstance == this)
            {
                _mainCubeInstance = null;
                Strakon.OnNonModalDialogClosed();
                OwnerHwndTranslator.SetHwnd(null);
            }

			// Every status-strip item is removed and disposed, the label and the numeric input box
			// included.
			foreach (var item in _statusStrip.Items.OfType<ToolStripItem>().ToList())
			{
				_statusStrip.Items.Remove(item);
				item.Dispose();
			}
			ReleaseDynamicToolBar();
            _editor.Dispose();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            //Wenn der "CQB" geöffnet ist, versteckt sich dieser im gleichen Fall, wie der "CCD" beim öffnen neuer "Start Funktion", sprich nach erstmaligen betätigen eines Hauptmenuelements
            if (CubeQuickBoxDialog.CubeQuickBoxIsRunning() && CubeQuickBoxDialog.QuickBoxOwner == this)
            {
                // The quick box follows this dialog's visibility only while it is running and
                // owned by this dialog.
                CubeQuickBoxDialog.SetVisible(Visible);
            }
            base.OnVisibleChanged(e);
        }
        #endregion

        #region  dynabar
        /// <summary>
        /// A new factory is created for each editor bound. Key and button events go straight to the
        /// editor, and update requests from the factory come back to UpdateUi(mode).
        /// </summary>
        private void InitializeDynabarControlFactory()
        {
            _dynabarControlFactory = new DynabarControls(_cubeView, Control.DefaultForeColor);
            _dynabarControlFactory.KeyDownEvent += _editor.OnKeyDown;
            _dynabarControlFactory.ButtonClickEvent += _editor.OnDynabarButtonClick;
            _dynabarControlFactory.UpdateUiEvent += UpdateUi;
        }
        /// <summary>
        /// The toolbar is created once and floats over the cube view, 8 px right of the tree panel
        /// edge and 5 px below the view's top. Example: view at X 0 with the splitter at 375 gives
        /// X 383. Child index 0 places it in front of the other panel controls. On each call its
        /// items are cleared and refilled by the factory.
        /// </summary>
        private void InitializeDynamicToolBar(List<Fensarex.Editor.Dynabar.Control> controls)
        {
            this.SuspendLayout();

            if (_dynamicToolBar == null)
            {
                _dynamicToolBar = new Fensarex.DialogsBase.Controls.ToolBar();
                _dynamicToolBar.Dock = DockStyle.None;

                int dynaToolBarPos_X = _cubeView.Location.X + (splitContainerMain.Panel1Collapsed ? 0 : splitContainerMain.SplitterDistance) + 8;

                _dynamicToolBar.Location = new Point(dynaToolBarPos_X, _cubeView.Location.Y + 5);
                _dynamicToolBar.AutoSize = true;
                _dynamicToolBar.GripStyle = ToolStripGripStyle.Hidden;
                
                _dynamicToolBar.BackColor = _ribbon.BackColor;
                _dynamicToolBar.Size = new Size(_ribbon.Width, _ribbon.Height - 12);
                _dynamicToolBar.ImageScalingSize = new Size(20, 20);
                _dynamicToolBar.Margin = _ribbon.Margin;
                _dynamicToolBar.Padding = _ribbon.Padding;
                _mainPanel.Controls.Add(_dynamicToolBar);
                _mainPanel.Controls.SetChildIndex(_dynamicToolBar, 0);
            }

            _dynamicToolBar.KeyDown += _dynamicToolBar_KeyDown;
            _dynamicToolBar.KeyUp += _dynamicToolBar_KeyUp;

            _dynamicToolBar.GotFocus += _dynamicToolBar_GotFocus;
            _dynamicToolBar.LostFocus += _dynamicToolBar_LostFocus;
            _dynamicToolBar.Items.Clear();

            foreach (var control in controls)
            {
                _dynabarControlFactory.AddControl(_dynamicToolBar, control);
            }
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        void _dynamicToolBar_LostFocus(object sender, EventArgs e)
        {
            _dynabarControlFactory.allowTabKeyToJumpOutOfTextBox = false;
            DynabarControls.Log("Dynabar.LostFocus");
        }

        void _dynamicToolBar_GotFocus(object sender, EventArgs e)
        {
            DynabarControls.Log("Dynabar.GotFocus");
        }

        void _dynamicToolBar_KeyUp(object sender, KeyEventArgs e)
        {
            DynabarControls.Log(string.Format("Dynabar.KeyUp({0})", e.KeyCode));
        }

        void _dynamicToolBar_KeyDown(object sender, KeyEventArgs e)
        {
            DynabarControls.Log(string.Format("Dynabar.KeyDown({0})", e.KeyCode));
        }

        /// <summary>
        /// Disposes the floating toolbar, removes it from the panel and sets the field to null, so
        /// the next dynabar update builds a new one.
        /// </summary>
        private void ReleaseDynamicToolBar()
        {
            if (_releasingDynamicToolBar)
            {
                return;
            }
            if (null == _dynamicToolBar)
            {
                return;
            }

            _releasingDynamicToolBar = true;
            this.SuspendLayout();
            _dynamicToolBar.Dispose();
            _mainPanel.Controls.Remove(_dynamicToolBar);
            _dynamicToolBar = null;
            this.ResumeLayout(false);
            this.PerformLayout();
            _releasingDynamicToolBar = false;
        }

        /// <summary>
        /// Only items tagged with a dynabar control are replaced. Items without such a tag, like
        /// the input box from AddInputValueTextBox, stay in place.
        /// </summary>
        private void InitializeStatusBar(List<Fensarex.Editor.Dynabar.Control> controls)
        {
            this.SuspendLayout();
            _statusStrip.SuspendLayout();
            foreach (var item in _statusStrip.Items.OfType<ToolStripItem>().Where(i => i.Tag is Fensarex.Editor.Dynabar.Control).ToList())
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
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Rebuilds a tree view's own toolbar from the controls that tree view reports; it is used
        /// after binding, after each selection and in UpdateUi.
        /// </summary>
        private void InitializeTreeViewDynaBar(TreeViewControl treeView)
        {
            this.SuspendLayout();
            treeView.Tools.SuspendLayout();

            treeView.Tools.Items.Clear();
            var controls = treeView.GetToolStripControls();
            foreach (var control in controls)
            {
                _dynabarControlFactory.AddControl(treeView.Tools, control);
            }
            treeView.Tools.ResumeLayout(true);
            this.ResumeLayout(true);
        }

        public void ShowContextMenu(List<Fensarex.Editor.Dynabar.Control> controls)
        {
            _dynabarControlFactory.ShowContextMenu(controls);
        }

        /// <summary>
        /// In-place path: the toolbar is repositioned with the same formula as in
        /// InitializeDynamicToolBar, since the splitter may have moved, then the factory refreshes
        /// the existing items.
        /// </summary>
        private void UpdateDynamicToolBar(Fensarex.DialogsBase.Controls.ToolBar toolStrip, List<Fensarex.Editor.Dynabar.Control> controls)
        {
            int dynaToolBarPos_X = _cubeView.Location.X + (splitContainerMain.Panel1Collapsed ? 0 : splitContainerMain.SplitterDistance) + 8;
            _dynamicToolBar.Location = new Point(dynaToolBarPos_X, _cubeView.Location.Y + 5);
            _dynabarControlFactory.UpdateToolStripItems(toolStrip, controls);
        }

        #endregion

        /// <summary>
        /// Any id other than Calculate and ShowCommandList counts as terminating, Cancel included,
        /// which ExecuteCancelCommand then resets to null.
        /// </summary>
        private static bool IsTerminatingCommand(string commandId)
        {
            return commandId != CommandIds.Calculate  
                && commandId != CommandIds.ShowCommandList;
        }

        /// <summary>
        /// The id is recorded before dispatch, so HandleFormClosing sees it when the command closes
        /// the dialog. Ids not listed in CommandIds go to ExecuteStrakonCommand.
        /// </summary>
        public void ExecuteDialogCommand(String commandId)
        {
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
        /// A modal dialog closes with OK and keeps the id as TerminatingCommand for its caller. A
        /// non-modal one sends the id to the main application, activates that window and clears the
        /// id again.
        /// </summary>
        private void ExecuteStrakonCommand(string commandId)
        {
            if (Modal)
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            else
            {
                Strakon.SendCommandToStrakon(ref commandId);
                Strakon2.ActivateStrakonWindow(true);
                _terminatingCommand = null;
            }
        }

        /// <summary>
        /// Lists each editor command by its tooltip text and uses its list position as value. A
        /// single OK selection runs the command at that position, taken from a second GetCommands
        /// call. Example: picking the third entry returns 2.
        /// </summary>
        private void ExecuteShowCommandListCommand()
        {
            List<string> choices = new List<string>();
            List<int> indices = new List<int>();
            int index = -1;
            foreach (var cmd in _editor.GetCommands())
            {
                indices.Add(++index);
                choices.Add(GetToolTipWithKeybinding(cmd));
            }
            var dialog = new StringSelectDialog(CubeDialogStrings.CommandSelection, "CubeCommandSelection", StringSelectionFlags.Null | StringSelectionFlags.Null);

            var selectedIndices = new int[0];
            dialog.SetTextsAndValues(indices.ToArray(), choices.ToArray(), selectedIndices, 0);
            var result = dialog.ShowDialog(this);
            selectedIndices = (int[])dialog.GetSelectedValues();
            if (result == System.Windows.Forms.DialogResult.OK && selectedIndices.Length == 1 && selectedIndices[0] >= 0)
            {
                _editor.GetCommands()[selectedIndices[0]].Execute();
                _cubeView.Invalidate();
                _cubeView.Focus();
            }
        }

        /// <summary>
        /// Joins materials with per-chapter volumes by chapter number. Each material matching
        /// chapter i gets a row with totalHeights[i] and SpecificWeight × totalHeights[i]; for
        /// example 2.5 and 4.0 give 10.0. A material matching several chapters gives several rows,
        /// and a null material list shows an empty dialog.
        /// </summary>
        private static void ExecuteCalculateCommand()
        {
            int[] chapterNumbers;
            double[] totalHeights;

            List<CubeCalculate> CubeCalculateHeaders = new List<CubeCalculate>();

            MaterialList materialList = StrakonMaterialUtil.GetExtendedMaterialList();
            Strakon.GetCubeModelMaterialVolume(out chapterNumbers, out totalHeights);

            int chapterCount = chapterNumbers.Length;
            if (materialList != null)
            {
                foreach (Material iMaterialData in materialList.Items)	//fuer jeden Materialtypen
                {
                    for (int i = 0; i < chapterCount; i++)
                    {
                        if (iMaterialData.NumberOfChapter == chapterNumbers[i])
                        {
                            // CubeCalculate setzt Data in das Layout
                            CubeCalculate newChill = new CubeCalculate(MaterialData.MaterialType2DisplayedType(iMaterialData.Type), iMaterialData.ShortName, iMaterialData.Description, totalHeights[i], (iMaterialData.SpecificWeight * totalHeights[i]));
                            CubeCalculateHeaders.Add(newChill);
                        }
                    }
                }
            }

            CubeCalculateDialog ccDialog = new CubeCalculateDialog();
            ccDialog.ShowCubeCalculateDialog(CubeCalculateHeaders);
        }

        private void ExecuteOkCommand()
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Clears the id, so HandleFormClosing asks the editor's OnCancel, which can keep the
        /// window open.
        /// </summary>
        private void ExecuteCancelCommand()
        {
            _terminatingCommand = null;
            Close();
        }

        #region event handling of numeric input

        static bool _inputValueTextBox_KeyInArray(Keys key, Keys[] validKeys)
        {
            foreach (Keys iKey in validKeys)
            {
                if (key == iKey)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// With Alt every key is invalid. With Control only the listed editing shortcuts are valid.
        /// Otherwise every key passes and KeyPress does the character filtering. Shift plays no
        /// part.
        /// </summary>
        static bool _inputValueTextBox_KeyValid(Keys key, bool Shift, bool Control, bool Alt)
        {
            bool valid = false;

            if (Alt == false)
            {
                if (Control == true)
                {
                    Keys[] validKeys = new Keys[] {
                    Keys.Z
                    ,Keys.C
                    ,Keys.X
                    ,Keys.V
                    ,Keys.L
                    ,Keys.R
                    ,Keys.E
                    ,Keys.I
                    ,Keys.Y
                    ,Keys.Back
                    ,Keys.Delete
                    ,Keys.End
                    ,Keys.Home
                };
                    valid = _inputValueTextBox_KeyInArray(key, validKeys);
                }
                else
                {
                    valid = true;
                }
            }

            return valid;
        }

        /// <summary>
        /// Return passes the text to the editor and returns focus to the view; Escape only returns
        /// focus. Ctrl+A selects all the text.
        /// </summary>
        void _inputValueTextBox_KeyUp(object sender, KeyEventArgs e)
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

            if (e.Control == true)
            {
                if (e.KeyCode == Keys.A)
                {
                    _inputValueTextBox.SelectAll();
                    e.Handled = true;
                }
            }

            if (_inputValueTextBox_KeyValid(e.KeyCode, e.Shift, e.Control, e.Alt) == false)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Allows digits, brackets, the four arithmetic operators, comma, dot and backspace (char
        /// 8). Any other character is marked handled and dropped; for example '7' and '*' pass,
        /// while 'a' and a space are dropped.
        /// </summary>
        void _inputValueTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {

            char[] charsOperators = new char[] { '(', ')', '+', '-', '*', '/', ',', '.', (char)8 };
            if (!Char.IsDigit(e.KeyChar) && !charsOperators.Contains(e.KeyChar))
            {
                e.Handled = true;
            }
        }


        /// <summary>
        /// Each previewed key is marked as an input key, so arrow, Tab and Enter keys go to the
        /// focused control rather than to the form's navigation.
        /// </summary>
        void HandlePreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            e.IsInputKey = true;
        }

        void HandleEnter(object sender, EventArgs e)
        {
            _cubeView.Focus();
        }

        #endregion

        #region IRibbonOwner Members

        /// <summary>
        /// Shows help only for Shift without Control. In no case is base.OnHelpRequested called, so
        /// the request otherwise stays unhandled.
        /// </summary>
        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            if (Control.ModifierKeys.HasFlag(Keys.Control))
            {
                return;
            }

            if (!Control.ModifierKeys.HasFlag(Keys.Shift))
            {
                return;
            }

            Strakon.ShowHelpFromCube();
            hevent.Handled = true;
        }

        public void SetStatusText(string msg)
        {
            _statusLabel.Text = msg;
        }

        public void SetTitle(string title)
        {
            this.Text = title;
            _ribbon.Invalidate();
        }

        public void SetViewToolTip(string toolTip)
        {
            _toolTip.SetToolTip(_cubeView, toolTip);
            _toolTip.Tag = null;
        }

        /// <summary>
        /// Flag 1 deactivates the tooltip and marks its Tag, so ShowViewToolTip uses the longer
        /// delay. Any other flag acts like the one-argument overload.
        /// </summary>
        public void SetViewToolTip(string toolTip, int flag)
        {
            switch(flag)
            {
                case 1:
                    _toolTip.Active = false;
                    _toolTip.SetToolTip(_cubeView, toolTip);
                    _toolTip.Tag = flag;
                    break;
                case 0:
                default:
                    _toolTip.SetToolTip(_cubeView, toolTip);
                    _toolTip.Tag = null;
                    break;
            }
            
        }

        /// <summary>
        /// The delay is 500 ms normally and 1000 ms after flag 1; the tooltip stays up for 30 s.
        /// </summary>
        public void ShowViewToolTip()
        {
            if (_toolTip.Tag == null)
            {
                _toolTip.InitialDelay = 500;
            }
            else
            {
                _toolTip.InitialDelay = 1000;
            }
            _toolTip.AutoPopDelay = 30000;
            _toolTip.Active = true;
        }

        public void HideViewToolTip()
        {
            _toolTip.Active = false;
            _toolTip.Tag = null;
        }

        public void EditNumericInputValue()
        {
            // activate the numeric input control
            _inputValueTextBox.Focus();
            // The caret goes to the end of the text, with no selection.
            _inputValueTextBox.SelectionLength = 0;
            _inputValueTextBox.SelectionStart = _inputValueTextBox.Text.Length;

            // switch off any mouse pointer movement
            _mouseInputAllowed = false;
        }

        public void SetNumericInputLabel(string label)
        {
            _inputValueLabel.Text = label;
        }

        public void SetNumericInputValue(string value)
        {
            if (!_mouseInputAllowed)
            {
                // if text was edited do not refresh it
                // for following mouse pointer movement events
                // until        ulNotify_EditCurrPosInpValue()
                // is called again
                _mouseInputAllowed = true;
                return;
            }

            _inputValueTextBox.Text = value;
        }

        public void EnableNumericInput(bool enable)
        {
            // the numeric dynabar control always exists
            // may be it is currently invisible though
            _inputValueLabel.Visible = enable;

            // The box is null until HandleLoad runs, hence the check; the label always exists.
            if(_inputValueTextBox != null && _inputValueTextBox.TextBox != null)
                _inputValueTextBox.Visible = enable;
        }

        /// <summary>
        /// Full refresh of ribbon, dynabar, status bar and tree-view toolbars.
        /// </summary>
        public void UpdateCommandState()
        {
            UpdateUi();
        }

        public void StrakonVersion(ref string version)
        {
            version = Config.StrakonVersion();
        }

        #endregion IRibbonOwner

        #region RibbonFormhelper

        public RibbonFormHelper Helper => _helper;

        #endregion

        #region Messages


        protected override void OnNotifyMessage(Message m)
        {
            base.OnNotifyMessage(m);
        }

        protected override void WndProc(ref Message m)
        {
            // The helper gets each message first. Messages it does not handle go to the base,
            // except message id 0x53, which is dropped.
            if (!Helper.WndProc(ref m))
            {
                if (m.Msg == 0x53)
                    return;

                base.WndProc(ref m);
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The frame style bits are added only on Windows without glass.
                if (System.Windows.Forms.RibbonHelpers.WinApi.IsWindows && !System.Windows.Forms.RibbonHelpers.WinApi.IsGlassEnabled)
                    cp.Style |= 0x000E0000; // WS_SYSMENU | WS_THICKFRAME | WS_MINIMIZEBOX

                return cp;
            }
        }

        #endregion

        #region  ICubeRibbonOwner
        public String TerminatingCommand
        {
            get
            {
                return _terminatingCommand;
            }
        }
        #endregion

        /// <summary>
        /// Painting is left to the helper. base.OnPaint is not called, so Paint handlers attached
        /// to this form do not run.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            _helper.Form_Paint(this, e);
        }

        /// <summary>
        /// Sets Cursor.Current for the codes 0 to 2 and throws ArgumentOutOfRangeException for any
        /// other code.
        /// </summary>
        public void SetCursor(int cursor)
        {
            switch (cursor)
            {
                case CursorDefault:
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
                    break;

                case CursorHand:
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;
                    break;

                case CursorBrush:
                    System.Windows.Forms.Cursor.Current = paintBrush;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("cursor");
            }
        }

        /// <summary>
        /// Brush cursor, built once from a 16-px icon's handle and shared by all instances.
        /// </summary>
        private static System.Windows.Forms.Cursor paintBrush = new System.Windows.Forms.Cursor(IconIdResolver.GetBitmap(IconSize.Size16, IconId.Win_UI_8).GetHicon());
    }
}
