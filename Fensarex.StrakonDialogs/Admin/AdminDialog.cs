/*
 * A resizable OK/Cancel dialog that hosts the admin control for one administration type. The
 * control is either built by a switch over the type or passed in directly. The control must
 * implement IAdminControl, because the constructor uses it through AdminControl without a check.
 * User actions are forwarded to the model only after SetDataSource has been called. The control's
 * settings are kept in a child node named "AdminControl" within the dialog's settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Button = Fensarex.DialogsBase.Controls.Button;

namespace Fensarex.StrakonDialogs.Admin
{
    /// <summary>
    /// Dialog hosting the admin control of one administration type. The control raises its
    /// actions, the model set with <see cref="SetDataSource"/> handles them. When picking an entry
    /// (read-only model) the OK button opens the entry and needs exactly one selected row.
    /// </summary>
    public class AdminDialog : Dialog
    {
        private readonly AdministrationTypes _administrationType;
        private readonly Control _adminControl;
        /// <summary>
        /// This stays null until SetDataSource is called. Until then, actions raised by the control
        /// are dropped.
        /// </summary>
        private IAdminModel _dataSource;

        public AdminDialog(AdministrationTypes administrationType)
            : this(administrationType, MissionModes.Standard)
        {
        }

        /// <summary>
        /// Only the FlexBody type uses the mission mode.
        /// </summary>
        public AdminDialog(AdministrationTypes administrationType, MissionModes missionMode)
            : this(administrationType, CreateAdminControl(administrationType, missionMode))
        {
        }

        internal AdminDialog(AdministrationTypes administrationType, Control adminControl)
        {
            _administrationType = administrationType;
            _adminControl = adminControl;

            FormBorderStyle = FormBorderStyle.Sizable;
            MaximizeBox = true;
            // The resource key is the type name followed by "Admin", so Symbols looks up
            // "SymbolsAdmin". A missing or empty string falls back to the bare type name.
            string title = AdminModelStrings.ResourceManager.GetString(administrationType + "Admin");
            Text = string.IsNullOrEmpty(title) ? administrationType.ToString() : title;

            AddButtons(StandardButtonSets.OkCancel);
            // The entry preview is rendered at the size of the other admin previews (128 x 68).
            if (AdminControlPreviewImageManager.ImageLimits.IsEmpty)
            {
                AdminControlPreviewImageManager.ImageLimits = new Size(128, 68);
            }
            // 150 x 150 is the WinForms UserControl default, so a control left at an empty or
            // default size opens at 800 x 500 instead.
            if (_adminControl.Size.IsEmpty || _adminControl.Size == new Size(150, 150))
            {
                _adminControl.Size = new Size(800, 500);
            }
            LayoutMainControl(_adminControl);

            // AdminControl is used without a null check here, so a control that does not implement
            // IAdminControl throws at this point.
            AdminControl.PerformAction += AdminControl_PerformAction;
            AutoFocusControl = AdminControl.AutoFocusControl;
            // The id combines the type with the control's own additions, so each type and variant
            // gets its own dialog id.
            _dialogId = "AdminDialog" + administrationType + AdminControl.DialogIdAdditions;
        }

        private static Control CreateAdminControl(AdministrationTypes administrationType, MissionModes missionMode)
        {
            // Grouped case labels share one control class across several types. A type missing
            // from the switch throws NotSupportedException.
            switch (administrationType)
            {
                case AdministrationTypes.Files: return new FilesAdminControl();
                case AdministrationTypes.Symbols: return new SymbolsAdminControl();
                case AdministrationTypes.Details: return new DetailsAdminControl();
                case AdministrationTypes.AdditionalProgramms: return new AdditionalProgrammsAdminControl();
                case AdministrationTypes.Macro: return new MacroAdminControl();
                case AdministrationTypes.BuiltInParts: return new BuiltInPartsAdminControl();
                case AdministrationTypes.ElementBreakDown: return new ElementBreakDownAdminControl();
                case AdministrationTypes.FEM:
                case AdministrationTypes.FriedrichLochnerFEM: return new FEMAdminControl();
                case AdministrationTypes.HelpWindows: return new HelpWindowsAdminControl();
                case AdministrationTypes.Derivation: return new DerivationAdminControl();
                case AdministrationTypes.PatternHatching: return new PatternHatchingAdminControl();
                case AdministrationTypes.WallBuiltInParts: return new WallBuiltInPartsAdminControl();
                case AdministrationTypes.ReferenceView: return new ReferenceViewAdminControl();
                case AdministrationTypes.MeshWeldPoints: return new MeshWeldPointsAdminControl();
                // The FlexBody variants come from factory methods rather than constructors, and
                // only the first of them receives the mission mode.
                case AdministrationTypes.FlexBody: return FlexBodyAdminControl.ActivateFlexBodyAdminControl(missionMode);
                case AdministrationTypes.FlexBodyLibrary: return FlexBodyAdminControl.ActivateFlexBodyLibraryAdminControl();
                case AdministrationTypes.FlexBodyPrefab: return FlexBodyAdminControl.ActivateFlexBodyPrefabAdminControl();
                case AdministrationTypes.FlexBodyStair: return FlexBodyAdminControl.ActivateFlexBodyStairAdminControl();
                case AdministrationTypes.FlexBuiltInParts:
                case AdministrationTypes.FlexBuiltInPartsProfile: return new FlexBuiltInPartsAdminControl();
                case AdministrationTypes.Profile:
                // Both profile types go through one factory, which receives the type itself.
                case AdministrationTypes.WallProfile: return ProfileAdminControl.ActivateProfileAdminControl(administrationType);
                case AdministrationTypes.ModelReference: return new ModelReferenceAdminControl();
                case AdministrationTypes.Reinforcement:
                case AdministrationTypes.ReinforcementLibrary: return new ReinforcementAdminControl();
                case AdministrationTypes.SpecialMeshes: return new SpecialMeshesAdminControl();
                case AdministrationTypes.OpeningProfiles: return new OpeningProfilesAdminControl();
                case AdministrationTypes.Drawing: return new DrawingAdminControl();
                case AdministrationTypes.Layer: return new LayerAdminControl(0);
                case AdministrationTypes.Polygon: return new PolygonAdminControl();
                case AdministrationTypes.Textures: return new TexturesAdminControl();
                case AdministrationTypes.Issue: return new IssueAdminControl();
                default: throw new NotSupportedException("No admin control for " + administrationType);
            }
        }

        public IAdminControl AdminControl
        {
            // This returns null when the hosted control does not implement IAdminControl.
            get { return _adminControl as IAdminControl; }
        }

        public AdminModelSettings AdminModelSettings
        {
            // This returns null when the control keeps no settings.
            get { return (_adminControl as IAdminControlSettingsContainer)?.AdminModelSettings; }
        }

        public void SetDataSource(IAdminModel dataSource)
        {
            _dataSource = dataSource;
            // dataSource must be non-null, since its ReadOnly flag is read right away.
            AdminControl.ReadOnly = dataSource.ReadOnly;
            AdminControl.DataSource = dataSource;
            if (_okButton != null && dataSource.ReadOnly)
            {
                // A read-only model means the dialog is used for picking, so OK is relabelled to
                // open the entry.
                _okButton.Text = Strings.Open;
            }
        }

        /// <summary>
        /// Only a pick (read-only model) needs a single selected entry to be confirmed.
        /// </summary>
        public void SwitchOpenButton(bool enabled)
        {
            // Nothing changes for editable models or before SetDataSource has been called. In
            // those cases the OK button keeps its current state.
            if (_okButton != null && _dataSource != null && _dataSource.ReadOnly)
            {
                _okButton.Enabled = enabled;
            }
        }

        private void AdminControl_PerformAction(object sender, AdminControlActionEventArgs e)
        {
            if (_dataSource != null)
            {
                // The sender and the event arguments are passed to the model unchanged.
                _dataSource.HandlePerformAction(sender, e);
            }
        }

        protected override void LoadSettings(Util.Settings settings)
        {
            base.LoadSettings(settings);
            (_adminControl as IAdminControlSettingsContainer)?.LoadSettings(settings.GetOrCreateChild("AdminControl"));
        }

        protected override void SaveSettings(Util.Settings settings)
        {
            base.SaveSettings(settings);
            (_adminControl as IAdminControlSettingsContainer)?.SaveSettings(settings.GetOrCreateChild("AdminControl"));
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // base.OnShown raises the Shown event, so the control is notified after the Shown
            // handlers have run.
            AdminControl.OwnerShown();
        }
    }
}
