/*
 * Satisfies IAdminModel and INotifyPropertyChanged with auto-properties that only hold what
 * callers set. Option lookups return an empty array, and the event handlers and OnPropertyChanged
 * are empty.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Fensarex.DialogsBase.Controls;
using Fensarex.DialogsBase.PropertiesDialog;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonInterfaces.TextManagement;
using Fensarex.Util;
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;

namespace Fensarex.StrakonDialogs.Admin
{
    /// <summary>
    /// Model for simulation model definition files. Items and DisplayGroups are null, no events are
    /// raised, and actions are ignored.
    /// </summary>
    public class SmdFilesAdminModel : IAdminModel, INotifyPropertyChanged
    {
        #region AdminModel Implementation

        /// <summary>
        /// There is no setter or initializer, so this keeps the enum's default value.
        /// </summary>
        public AdministrationTypes AdministrationType { get; }
        #region IAdminModel Members
        public string Workspace { get; set; }
        #endregion

        public IBindingList Items { get;}
        /// <summary>
        /// The value is stored as given and is not checked against Items, which stays null.
        /// </summary>
        public int CurrentIndex { get; set; }
        public bool ReadOnly { get; set; }
        public object Tag { get; set; }
        public bool AllowRaisePropertyChanged { get; set; }
        public DisplayGroupsViewModel DisplayGroups { get; }


        #region Initialization


        /// <summary>
        /// Returns an empty array, never null, for any property name, so a caller can iterate the
        /// result directly.
        /// </summary>
        public string[] GetOptionsForProperty(string propertyName)
        {
            return new string[0];
        }


        #endregion

        #region Event Handling

        public event EventHandler ResetFilter;

        public event EventHandler UpdatePreview;


        public void HandleElementViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
        public void HandlePerformAction(object sender, AdminControlActionEventArgs e)
        {
        }
        #endregion

        #region INotifyPropertyChanged Implementation

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// PropertyChanged is not raised here, even when AllowRaisePropertyChanged is true.
        /// </summary>
        public void OnPropertyChanged(String propertyName)
        {
        }

        /// <summary>
        /// Returns None without showing anything.
        /// </summary>
        public DialogResult ShowDialog()
        {
            return DialogResult.None;
        }
        #endregion
    }
}
