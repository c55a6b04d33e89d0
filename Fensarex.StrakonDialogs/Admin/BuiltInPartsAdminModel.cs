/*
 * Reports BuiltInParts as its administration type and names BuiltInPartsViewModel as the element
 * view model type. The constructor activates the items before it turns on property-change raising
 * and subscribes its handlers. The nested view model copies data both ways between its DataSource
 * and display properties. FromModelToView loads the name, description, a shortened date, a
 * comma-joined catalog string and four display file names, with raising switched off.
 * FromViewToModel writes them back, splitting the catalogs and converting display names to stored
 * file names. A change to any of the four file properties calls FileChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Fensarex.StrakonDialogs.Admin
{
    public class BuiltInPartsAdminModel : StandardAdminModel
    {
        public override AdministrationTypes AdministrationType
        {
            get { return AdministrationTypes.BuiltInParts; }
        }
        protected override Type ElementViewModelType
        {
            get { return typeof(BuiltInPartsViewModel); }
        }

        public BuiltInPartsAdminModel()
        {
            // Activation happens while this constructor has not yet set AllowRaisePropertyChanged
            // or attached its handlers.
            ActivateItems();

            AllowRaisePropertyChanged = true;
            this.PropertyChanged += HandlePropertyChanged;
            DisplayGroups.PropertyChanged += HandleDisplayGroupsPropertyChanged;
        }

        public class BuiltInPartsViewModel : StandardElementViewModel
        {
            /// <summary>
            /// These fields hold display names produced by FileNameToDisplayFileName, not the
            /// stored field values.
            /// </summary>
            string _layerFile;
            string _penFile;
            string _dimensionFile;
            string _textFile;

            public override AdministrationTypes AdminType
            {
                get { return AdministrationTypes.BuiltInParts; }
            }

            public string LayerFile
            {
                get { return _layerFile; }
                set
                {
                    // There is no equality check, so assigning the same value still calls
                    // OnPropertyChanged. The other three file setters follow the same pattern.
                    _layerFile = value;
                    OnPropertyChanged("LayerFile");
                }
            }

            public string PenFile
            {
                get { return _penFile; }
                set
                {
                    _penFile = value;
                    OnPropertyChanged("PenFile");
                }
            }

            public string DimensionFile
            {
                get { return _dimensionFile; }
                set
                {
                    _dimensionFile = value;
                    OnPropertyChanged("DimensionFile");
                }
            }

            public string TextFile
            {
                get { return _textFile; }
                set
                {
                    _textFile = value;
                    OnPropertyChanged("TextFile");
                }
            }

            /// <summary>
            /// The base handler runs first. Only the four file property names are routed to
            /// FileChanged; every other name is left to the base.
            /// </summary>
            protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                base.HandlePropertyChanged(sender, e);
                switch (e.PropertyName)
                {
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
                // Raising is switched off while the fields are loaded, and at the end it is set
                // back to true.
                bool saveContent = AllowRaisePropertyChanged;
                AllowRaisePropertyChanged = false;

                Name = DataSource.Name;
                Description = DataSource.Description;
                // Only the text before the first space is kept, so a stored "X Y" displays as "X".
                Date = DataSource.Date.Split(" ".ToCharArray())[0];

                // the first character of catalogs is a ',' character!!!
                // we need to remove it for displaying!!!
                Catalogs = string.Empty;
                // Each group adds a leading comma. For groups A and B this gives ",A,B", which the
                // removal below turns into "A,B".
                foreach (var group in DataSource.Groups)
                {
                    Catalogs += "," + group.Text;
                }
                // This guard is needed because with no groups the string is empty, and removing
                // one character from it would throw.
                if (Catalogs.Length > 0)
                    Catalogs = Catalogs.Remove(0, 1);

                // The lower-case keys name the stored fields, and the same keys are written back
                // in FromViewToModel.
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

                // "A,B" splits into A and B. An empty Catalogs string splits into one empty entry,
                // so it is saved as a single group with empty text.
                string[] catalogs = Catalogs.Split(",".ToCharArray());
                List<Fensarex.StrakonInterfaces.TextManagement.StringStruct> catalogsStruct =
                            new List<Fensarex.StrakonInterfaces.TextManagement.StringStruct>();
                foreach (string cat in catalogs)
                {
                    catalogsStruct.Add(new Fensarex.StrakonInterfaces.TextManagement.StringStruct() { Text = cat });
                }
                DataSource.Groups = catalogsStruct;

                // Reverses the display conversion used in FromModelToView before the values are
                // stored under the same keys.
                SetFieldValue("layerFile", AdminModelUtils.DisplayFileNameToFileName(LayerFile));
                SetFieldValue("penFile", AdminModelUtils.DisplayFileNameToFileName(PenFile));
                SetFieldValue("dimensionFile", AdminModelUtils.DisplayFileNameToFileName(DimensionFile));
                SetFieldValue("textFile", AdminModelUtils.DisplayFileNameToFileName(TextFile));
            }
        }
    }
}
