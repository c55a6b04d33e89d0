// Stand-in for the host editor's managed face (Fensarex.Editor.Editor, EditorDialog, View, IViewControl:
// C++/CLI wrappers of the native 3D editor). The editor keeps what it is given (views, title, mode,
// ribbon, commands, tree views, dynabar controls); given none, it has the host's plain ribbon whose
// OK, Cancel and Calculate commands go back to its dialog. The callbacks record the dialog's input.
// No native editor stands behind it.
using System;
using System.Collections.Generic;
using DkEdApi;

namespace Fensarex.Editor
{
    public interface IViewControl
    {
        void Invalidate();
        IntPtr GetHdc();
        void ReleaseDC(IntPtr hdc);
    }

    public class View : IDisposable
    {
        private IViewControl _control;

        public void OnCreate(long hdc, IViewControl control, int width, int height)
        {
            _control = control;
        }

        public IntPtr OnWinMsg(IntPtr hwnd, uint msg, IntPtr wParam, IntPtr lParam)
        {
            return IntPtr.Zero;
        }

        public void ZoomAll()
        {
            if (_control != null)
                _control.Invalidate();
        }

        public void OnDestroy()
        {
            _control = null;
        }

        public void Dispose()
        {
            _control = null;
        }
    }

    /// <summary>
    /// The editor's own dialog for editors that run without a window of this side.
    /// </summary>
    public class EditorDialog : IEditorDialog
    {
        public void SetStatusText(string msg) { }
        public void SetTitle(string msg) { }
        public void SetViewToolTip(string msg, int flag) { }
        public void SetViewToolTip(string msg) { }
        public void ShowViewToolTip() { }
        public void HideViewToolTip() { }
        public void ShowContextMenu(List<Dynabar.Control> controls) { }
        public void ExecuteDialogCommand(string commandName) { }
        public void SetNumericInputValue(string value) { }
        public void SetNumericInputLabel(string label) { }
        public void EditNumericInputValue() { }
        public void EnableNumericInput(bool b) { }
        public void UpdateCommandState() { }
        public void UpdateUi(UiUpdateMode mode) { }
        public void InvokeUpdateUi(UiUpdateMode mode) { }
        public void RebuildRibbon() { }
        public void RebuildUiPart2() { }
        public void InvokeRebuildRibbon() { }
        public void InvokeRebuildUiPart2() { }
        public void SetControlFocus(Dynabar.Control control) { }
        public void InvokeSetControlFocus(Dynabar.Control control) { }
        public void StrakonVersion(ref string version) { }
        public void Close() { }
        public void SetCursor(int cursor) { }
    }

    public class Editor : IDisposable
    {
        public enum OnCancelReaction { Accepted, Rejected, ReactLikeOK };

        private static readonly Dictionary<IntPtr, Editor> _editors = new Dictionary<IntPtr, Editor>();
        private static long _nextPointer = 1;

        private readonly IntPtr _rawPointer;
        private readonly List<View> _views = new List<View>();
        private readonly string _title;
        private readonly int _editorMode;
        private readonly Gui.Ribbon _ribbon;
        private readonly List<Command> _commands;
        private readonly Gui.TreeView _spatialStructureTreeView;
        private readonly Gui.TreeView _subModelTreeView;
        private readonly Gui.TreeView _modelRefTreeView;
        private readonly Gui.TreeView _viewModelTreeView;
        private readonly List<Dynabar.Control> _dynabarControls = new List<Dynabar.Control>();
        private readonly List<Dynabar.Control> _statusBarControls = new List<Dynabar.Control>();
        private readonly PropertyMetadataProvider _metadataProvider = new PropertyMetadataProvider();
        private IEditorDialog _editorDialog;
        private int _activeRibbonTab;
        private bool _disposed;

        public event EventHandler<string> Input;

        public Editor(int viewCount = 1, string title = "", int editorMode = 0, Gui.Ribbon ribbon = null,
                      IEnumerable<Command> commands = null, Gui.TreeView spatialStructureTreeView = null,
                      Gui.TreeView subModelTreeView = null, Gui.TreeView modelRefTreeView = null,
                      Gui.TreeView viewModelTreeView = null)
            : this(IntPtr.Zero, viewCount, title, editorMode, ribbon, commands, spatialStructureTreeView, subModelTreeView,
                   modelRefTreeView, viewModelTreeView)
        {
        }

        private Editor(IntPtr rawPointer, int viewCount, string title, int editorMode, Gui.Ribbon ribbon,
                       IEnumerable<Command> commands, Gui.TreeView spatialStructureTreeView, Gui.TreeView subModelTreeView,
                       Gui.TreeView modelRefTreeView, Gui.TreeView viewModelTreeView)
        {
            lock (_editors)
            {
                _rawPointer = rawPointer != IntPtr.Zero ? rawPointer : new IntPtr(_nextPointer++);
                _editors[_rawPointer] = this;
            }
            for (int i = 0; i < viewCount; i++)
                _views.Add(new View());
            _title = title ?? "";
            _editorMode = editorMode;
            _ribbon = ribbon ?? StandardRibbon();
            _commands = new List<Command>(commands ?? DialogCommands());
            _spatialStructureTreeView = spatialStructureTreeView;
            _subModelTreeView = subModelTreeView;
            _modelRefTreeView = modelRefTreeView;
            _viewModelTreeView = viewModelTreeView;
        }

        /// <summary>
        /// The commands every host editor hands its dialog back: the dialog runs them itself.
        /// </summary>
        private IEnumerable<Command> DialogCommands()
        {
            foreach (string id in new[] { "Menu.OK", "Menu.Cancel", "Start.Calculate" })
            {
                string commandId = id;
                yield return new Command(commandId, commandId.Substring(commandId.IndexOf('.') + 1), commandId, 0,
                                         () => { if (_editorDialog != null) _editorDialog.ExecuteDialogCommand(commandId); });
            }
        }

        /// <summary>
        /// The host's plain ribbon: a Start tab with Calculate, and the menu tab with OK and Cancel.
        /// </summary>
        private static Gui.Ribbon StandardRibbon()
        {
            const int large = 4;
            return new Gui.Ribbon(
                new[] { new Gui.RibbonTab("Start", new[] { new Gui.RibbonGroup("Start", 0, new[] { new Gui.RibbonCommand("Start.Calculate", large) }) }) },
                new Gui.RibbonTab("Menu", new[] { new Gui.RibbonGroup("Menu", 0, new[] { new Gui.RibbonCommand("Menu.OK", large), new Gui.RibbonCommand("Menu.Cancel", large) }) }));
        }

        public static Editor Create()
        {
            return new Editor();
        }

        public static Editor CreateFromAdminType(bool reinforcement)
        {
            return new Editor();
        }

        /// <summary>
        /// The editor registered under the pointer; an unknown pointer gets a new one-view editor.
        /// </summary>
        public static Editor FromRawPointer(IntPtr rawPointer)
        {
            lock (_editors)
            {
                Editor editor;
                if (_editors.TryGetValue(rawPointer, out editor))
                    return editor;
            }
            return new Editor(rawPointer, 1, "", 0, null, null, null, null, null, null);
        }

        public IntPtr GetRawPointer() { return _rawPointer; }
        public List<View> GetViews() { return _views; }
        public View GetActiveView() { return _views.Count > 0 ? _views[0] : null; }
        public string GetTitle() { return _title; }
        public PropertyMetadataProvider GetPropertyMetadataProvider() { return _metadataProvider; }
        public int GetEditorMode() { return _editorMode; }
        public Gui.Ribbon GetRibbon() { return _ribbon; }
        public int GetActiveRibbonTab() { return _activeRibbonTab; }
        public void SetActiveRibbonTab(int index) { _activeRibbonTab = index; }
        public List<Command> GetCommands() { return _commands; }
        public List<Dynabar.Control> GetDynabarControls() { return _dynabarControls; }
        public List<Dynabar.Control> GetStatusBarControls() { return _statusBarControls; }

        public Command FindCommand(string id)
        {
            return _commands.Find(c => c.GetId() == id);
        }

        public bool WithTabs() { return WithTreeViews() || WithViewModelTreeView(); }
        public bool WithTreeViews() { return _spatialStructureTreeView != null && _modelRefTreeView != null; }
        public bool WithSubModelTreeView() { return _subModelTreeView != null; }
        public bool WithViewModelTreeView() { return _viewModelTreeView != null; }
        public bool WithLayoutsTreeView() { return false; }
        public bool WithBimCollab() { return false; }
        public Gui.TreeView GetSpatialStructureTreeView() { return _spatialStructureTreeView; }
        public Gui.TreeView GetSubModelTreeView() { return _subModelTreeView; }
        public Gui.TreeView GetModelRefTreeView() { return _modelRefTreeView; }
        public Gui.TreeView GetViewModelTreeView() { return _viewModelTreeView; }

        public void SetEditorDialog(IEditorDialog editorDialog)
        {
            _editorDialog = editorDialog;
        }

        public void OnInitialized()
        {
            if (_editorDialog != null)
                _editorDialog.SetTitle(_title);
        }

        public void OnInput(string text)
        {
            if (Input != null)
                Input(this, text);
        }

        public void OnKeyDown(string key)
        {
            Command command = FindCommand(key);
            if (command != null && command.IsEnabled())
                command.Execute();
        }

        public void OnDynabarButtonClick()
        {
            if (_editorDialog != null)
                _editorDialog.UpdateCommandState();
        }

        /// <summary>
        /// Accepted: the editor has aborted and its dialog closes; Rejected: the dialog stays open. No
        /// command runs in this stand-in, so it accepts every cancel.
        /// </summary>
        public OnCancelReaction OnCancel()
        {
            return OnCancelReaction.Accepted;
        }

        public void OnClosed()
        {
            _editorDialog = null;
        }

        public void cancel()
        {
        }

        public bool IsDisposed() { return _disposed; }

        public void Dispose()
        {
            _disposed = true;
            lock (_editors)
                _editors.Remove(_rawPointer);
        }
    }
}
