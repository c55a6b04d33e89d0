/*
 * Data model for the macro admin list and its per-entry view model. MacroAdminModel reports the
 * macro administration type and names MacroViewModel as its element type. Its constructor
 * activates items before it switches on change notification. MacroViewModel copies a data source's
 * name, description, date, groups and five extra fields into bindable properties in
 * FromModelToView, and writes them back in FromViewToModel. On the way it converts the file fields
 * between stored and display form with AdminModelUtils. The resource class at the end gives lazy,
 * cached access to the MacroAdminModelStrings resources.
 */
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.TextManagement;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
namespace Fensarex.StrakonDialogs.Admin
{
    public class MacroAdminModel : StandardAdminModel
    {
        public override AdministrationTypes AdministrationType
        {
            get
            {
                return AdministrationTypes.Macro;
            }
        }
        protected override Type ElementViewModelType
        {
            get
            {
                // Returned to the base model as the element view model type for macro entries.
                return typeof(MacroViewModel);
            }
        }
        public MacroAdminModel() : base()
        {
            // Items are activated before AllowRaisePropertyChanged is set to true; notification
            // and both handlers are enabled only afterwards.
            ActivateItems();
            AllowRaisePropertyChanged = true;
            PropertyChanged += HandlePropertyChanged;
            DisplayGroups.PropertyChanged += HandleDisplayGroupsPropertyChanged;
        }
        public class MacroViewModel : StandardAdminModel.StandardElementViewModel
        {
            /// <summary>
            /// Backing fields for the five macro-specific columns; each setter raises
            /// PropertyChanged with the property's name, and HandlePropertyChanged below switches
            /// on that name.
            /// </summary>
            private string _f, _layerFile, _penFile, _dimensionFile, _textFile;
            public override AdministrationTypes AdminType { get { return AdministrationTypes.Macro; } }
            public string F { get { return _f; } set { _f = value; OnPropertyChanged("F"); } }
            public string LayerFile { get { return _layerFile; } set { _layerFile = value; OnPropertyChanged("LayerFile"); } }
            public string PenFile { get { return _penFile; } set { _penFile = value; OnPropertyChanged("PenFile"); } }
            public string DimensionFile { get { return _dimensionFile; } set { _dimensionFile = value; OnPropertyChanged("DimensionFile"); } }
            public string TextFile { get { return _textFile; } set { _textFile = value; OnPropertyChanged("TextFile"); } }
            protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // The base handling runs first. A change to any of the four file properties then
                // calls FileChanged, while F adds nothing here.
                base.HandlePropertyChanged(sender, e);
                string propertyName = e.PropertyName;

                switch (propertyName)
                {
                    case "F":
                        break;
                    case "LayerFile":
                    case "PenFile":
                    case "DimensionFile":
                    case "TextFile":
                        FileChanged();
                        break;
                }
            }
            public override void FromModelToView()
            {
                // Notifications are switched off while every property is loaded from DataSource
                // and switched back on at the end of this method.
                AllowRaisePropertyChanged = false;
                Name = DataSource.Name;
                Description = DataSource.Description;
                // Keeps only the text before the first space, so a date stored with a time part
                // shows just the date part; a value without a space is kept whole.
                Date = DataSource.Date.Split(" ".ToCharArray())[0];
                Catalogs = string.Empty;
                foreach (StringStruct groups in DataSource.Groups)
                {
                    // Builds a comma-joined list with a leading comma: groups A and B give ",A,B",
                    // which the step below trims to "A,B"; with no groups, Catalogs stays empty.
                    Catalogs = Catalogs + "," + groups.Text;
                }
                if (Catalogs.Length > 0)
                {
                    Catalogs = Catalogs.Remove(0, 1);
                }
                // The stored field keys differ in case from the view properties (layerFile vs
                // LayerFile); F is copied as is, while the file fields are converted to their
                // display form.
                F = GetFieldValue("F");
                LayerFile = AdminModelUtils.FileNameToDisplayFileName(GetFieldValue("layerFile"));
                PenFile = AdminModelUtils.FileNameToDisplayFileName(GetFieldValue("penFile"));
                DimensionFile = AdminModelUtils.FileNameToDisplayFileName(GetFieldValue("dimensionFile"));
                TextFile = AdminModelUtils.FileNameToDisplayFileName(GetFieldValue("textFile"));
                AllowRaisePropertyChanged = true;
            }
            public override void FromViewToModel()
            {
                DataSource.Name = Name;
                DataSource.Description = Description;
                DataSource.Date = Date;
                // Splits the comma list back into groups. An empty Catalogs string yields one
                // group with empty Text, and parts are not trimmed, so "A, B" gives "A" and " B".
                string[] inputGroups = Catalogs.Split(",".ToCharArray());
                List<StringStruct> outputGroups = new List<StringStruct>();
                foreach (string group in inputGroups)
                {
                    outputGroups.Add(new StringStruct { Text = group });
                }
                // Replaces the whole group list rather than merging it with the old one.
                DataSource.Groups = outputGroups;
                SetFieldValue("F", F);
                // Applies the reverse-named conversion of the one used in FromModelToView, under
                // the same lowercase field keys.
                SetFieldValue("layerFile", AdminModelUtils.DisplayFileNameToFileName(LayerFile));
                SetFieldValue("penFile", AdminModelUtils.DisplayFileNameToFileName(PenFile));
                SetFieldValue("dimensionFile", AdminModelUtils.DisplayFileNameToFileName(DimensionFile));
                SetFieldValue("textFile", AdminModelUtils.DisplayFileNameToFileName(TextFile));
            }
        }
    }
    /// <summary>
    /// Resource accessor for MacroAdminModelStrings; it holds one shared ResourceManager and an
    /// optional culture for lookups.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MacroAdminModelStrings
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MacroAdminModelStrings()
        {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Created on first access and cached in the static field, so later calls reuse the
                // same manager.
                if ((MacroAdminModelStrings.resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.Admin.MacroAdminModelStrings", typeof(MacroAdminModelStrings).Assembly);
                    MacroAdminModelStrings.resourceMan = temp;
                }
                return MacroAdminModelStrings.resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return MacroAdminModelStrings.resourceCulture;
            }
            // Only stores the culture; it is not passed to the ResourceManager here.
            set
            {
                MacroAdminModelStrings.resourceCulture = value;
            }
        }
    }
}
