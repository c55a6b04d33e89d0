/*
 * Satisfies the admin control interfaces with an empty user control whose only setup is the
 * designer container. Setting DataSource or ReadOnly only stores the value, and loading or saving
 * settings stores nothing.
 */
using System;
using System.Windows.Forms;
using Fensarex.StrakonInterfaces.DialogConfiguration;

namespace Fensarex.StrakonDialogs.Admin
{
    /// <summary>
    /// Admin control for simulation model definition files. Its members are empty, and
    /// AdminModelSettings, DialogIdAdditions and AutoFocusControl return null.
    /// </summary>
    public class SmdFilesAdminControl : UserControl, IAdminControl, IAdminControlSettingsContainer
    {
        #region Events
        public event System.EventHandler<AdminControlActionEventArgs> PerformAction;
        #endregion Events

        private System.ComponentModel.IContainer components;

        #region Constructor
        public SmdFilesAdminControl()
        {
            InitializeComponent();
        }
        #endregion

        #region IAdminControl implementation

        /// <summary>
        /// Plain auto-properties: a value set here changes nothing in the control.
        /// </summary>
        public IAdminModel DataSource { get; set; }
        public bool ReadOnly { get; set; }
        public AdminModelSettings AdminModelSettings { get; }
        public string DialogIdAdditions { get; }
        public Control AutoFocusControl { get; }
        /// <summary>
        /// The settings object is neither read here nor written to in SaveSettings.
        /// </summary>
        public void LoadSettings(Fensarex.Util.Settings settings)
        {
        }


        public void OwnerShown()
        {
        }

        public void SaveSettings(Fensarex.Util.Settings settings)
        {
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The container is created here, so Dispose finds it non-null and releases it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
