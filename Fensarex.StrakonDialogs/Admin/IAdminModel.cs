using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.Admin
{
    /// <summary>
    /// Model side of an administration dialog: the entries shown in the grid of the hosted
    /// <see cref="IAdminControl"/> and the handling of the actions the control raises.
    /// </summary>
    public interface IAdminModel : INotifyPropertyChanged
    {
        event EventHandler ResetFilter;
        event EventHandler UpdatePreview;

        AdministrationTypes AdministrationType { get; }
        IBindingList Items { get; }
        int CurrentIndex { get; set; }
        string Workspace { get; set; }
        DisplayGroupsViewModel DisplayGroups { get; }
        bool ReadOnly { get; set; }
        object Tag { get; set; }
        bool AllowRaisePropertyChanged { get; set; }

        string[] GetOptionsForProperty(string propertyName);
        void HandleElementViewModelPropertyChanged(object sender, PropertyChangedEventArgs e);
        void HandlePerformAction(object sender, AdminControlActionEventArgs e);
        DialogResult ShowDialog();
    }

    /// <summary>
    /// Administration of entries that come from a data source (project, library, archive...).
    /// </summary>
    public interface IStandardAdminModel
    {
        SourceTypes SourceType { get; }
    }

    /// <summary>
    /// One row of an administration grid.
    /// </summary>
    public interface IElementViewModel
    {
        string Name { get; set; }
    }

    public delegate string[] SetOptionsDelegate(string propertyName);

    /// <summary>
    /// The control hosted by the <see cref="AdminDialog"/>; it raises PerformAction for every user
    /// action and lets the model do the work.
    /// </summary>
    [Flags]
    public enum ModelStates { None = 0, AllowCreateNewEntry = 1, AllowCreateNewLayer = 2, IsDirty = 4 }

    public interface IAdminControl
    {
        event EventHandler<AdminControlActionEventArgs> PerformAction;

        IAdminModel DataSource { get; set; }
        bool ReadOnly { get; set; }
        Control AutoFocusControl { get; }
        string DialogIdAdditions { get; }
        bool InvokeRequired { get; }

        void OwnerShown();
        object Invoke(Delegate method);
    }

    public interface IAdminControlSettingsContainer
    {
        AdminModelSettings AdminModelSettings { get; }

        void LoadSettings(Util.Settings settings);
        void SaveSettings(Util.Settings settings);
    }

    public enum AdminControlActionKeys
    {
        NotDefined = 0,
        Open,
        Copy,
        Delete,
        Settings,
        CurrentItemChanged,
        SelectionChanged,
        GraphicSelection,
        UpdateDisplayGroups,
        AssignReplace,
        AssignAdd,
        MakeImageFile,
        DeletePreviewImage,
        UpdateCash,
        DisplayAdditionalInfo,
        DrawingPreview,
        ModifyDrawingData,
        ChangeWorkingDirectory,
        ReadSession,
        SaveSession,
        TransferAutomatic,
        TransferManual,
        Unlock,
        PerformAction,
    }

    public enum LayerAdminControlActionKeys
    {
        NotDefined = 0,
        SelectEmptyLayers,
        VisibilitySwitch,
        ActivitySwitch,
        SaveCurrentStateAsGroup,
        OpenLayerTemplate,
        SaveLayerTemplate,
    }

    /// <summary>
    /// Extension keys of the controls travel as this type; the controls define their own values.
    /// </summary>
    public enum ControlActionKeys
    {
        NotDefined = 0,
    }

    public class AdminControlActionEventArgs : EventArgs
    {
        public AdminControlActionKeys ActionKey { get; private set; }
        public int KeyExtension { get; private set; }
        public object Tag { get; set; }

        public AdminControlActionEventArgs(AdminControlActionKeys actionKey, int keyExtension = 0)
        {
            ActionKey = actionKey;
            KeyExtension = keyExtension;
        }

        public AdminControlActionEventArgs(AdminControlActionKeys actionKey, ControlActionKeys keyExtension)
            : this(actionKey, (int)keyExtension)
        {
        }
    }

    public class CurrentItemChangedEventArgs : AdminControlActionEventArgs
    {
        public int NewIndex { get; set; }
        public string PreviewImageKey { get; set; }

        public CurrentItemChangedEventArgs()
            : base(AdminControlActionKeys.CurrentItemChanged, 0)
        {
        }
    }
}
