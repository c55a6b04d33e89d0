/*
 * Administers wall built-in parts through a nested element view model that copies each entry
 * between its DataSource and editable properties. FromModelToView fills the name, description,
 * date and comma-joined catalogs, plus four file fields converted to display names.
 * FromViewToModel reverses each step. The four file properties use lower-case field keys, which
 * must stay identical in the load and the save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.TextManagement;
using Fensarex.StrakonUtil;

namespace Fensarex.StrakonDialogs.Admin
{
    public class WallBuiltInPartsAdminModel : StandardAdminModel
    {
        public override AdministrationTypes AdministrationType { get { return AdministrationTypes.WallBuiltInParts; } }

        /// <summary>
        /// Names the nested view model type as the element view model for this administration type.
        /// </summary>
        protected override Type ElementViewModelType
        {
            get { return typeof(WallBuiltInPartsViewModel); }
        }

        /// <summary>
        /// ActivateItems runs before AllowRaisePropertyChanged is set and before either handler is
        /// subscribed. Neither handler is attached while the items are being activated.
        /// </summary>
        public WallBuiltInPartsAdminModel():base()
        {                
            ActivateItems();
            AllowRaisePropertyChanged = true;
            PropertyChanged += HandlePropertyChanged;
            DisplayGroups.PropertyChanged += HandleDisplayGroupsPropertyChanged;
        }
        public class WallBuiltInPartsViewModel : StandardElementViewModel
        {
            public override AdministrationTypes AdminType { get { return AdministrationTypes.WallBuiltInParts; } }
            string _layerFile;
            public string LayerFile
            {
                get
                {
                    return _layerFile;
                }
                set
                {

                    _layerFile = value;
                    OnPropertyChanged("LayerFile");
                }
            }
            string _penFile;
            public string PenFile
            {
                get
                {
                    return _penFile;
                }
                set
                {
                   _penFile = value;
                    OnPropertyChanged("PenFile");
                }
            }
            string _dimensionFile;
            public string DimensionFile
            {
                get
                {
                    return _dimensionFile;
                }
                set
                {                          
                    _dimensionFile = value;
                    OnPropertyChanged("DimensionFile");
                }
            }
            string _textFile;
            public string TextFile
            {
                get
                {
                    return _textFile;
                }
                set
                {         
                   _textFile = value;
                    OnPropertyChanged("TextFile");
                }
            }

            protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // The base handler runs first. After it, a change to any of the four file
                // properties, and nothing else, leads to FileChanged.
                base.HandlePropertyChanged(sender, e);
                switch (e.PropertyName)
                {
                    case "LayerFile":
                    case "PenFile":
                    case "DimensionFile":
                    case "TextFile":
                        FileChanged();
                       break;
                    default:
                        break;
                }
            }
            public override void FromModelToView()
            {
                // The flag stays false for the whole copy and is set back to true only after the
                // last file field is assigned.
                AllowRaisePropertyChanged = false;

                Name = DataSource.Name;
                Description = DataSource.Description;
                // Only the text before the first space is kept. A value with no space is kept
                // whole.
                Date =  DataSource.Date.Split(" ".ToCharArray())[0];
                Catalogs = String.Empty;
                foreach (StringStruct cat in DataSource.Groups)
                {
                    // Each catalog is prefixed with a comma. For groups A and B this builds
                    // ",A,B".
                    Catalogs += "," + cat.Text;
                }
                if (Catalogs.Length>0)
                {
                    // Dropping the first character turns ",A,B" into "A,B". With no groups, the
                    // string stays empty and this step is skipped.
                    Catalogs = Catalogs.Remove(0,1); // remove ,
                }
                // Stored file names are turned into display names here. FromViewToModel turns them
                // back with DisplayFileNameToFileName.
                LayerFile =  AdminModelUtils.FileNameToDisplayFileName(GetFieldValue("layerFile"));
                PenFile = AdminModelUtils.FileNameToDisplayFileName(GetFieldValue("penFile"));
                DimensionFile =  AdminModelUtils.FileNameToDisplayFileName(GetFieldValue("dimensionFile"));
                TextFile =  AdminModelUtils.FileNameToDisplayFileName(GetFieldValue("textFile"));

                AllowRaisePropertyChanged = true;
            }

            public override void FromViewToModel()
            {
                DataSource.Name = Name;
                DataSource.Description = Description;
                DataSource.Date = Date;
                // "A,B" splits into two groups. An empty Catalogs string splits into one element,
                // the empty string, so one group with empty text is added.
                string[] cats = Catalogs.Split(",".ToCharArray());
                var groups = new List<StringStruct>();
                foreach (string cat in cats)
                {
                    groups.Add(new StringStruct() { Text = cat });
                }


                // This relies on an explicit conversion from the list to ListWrapper.
                DataSource.Groups = (ListWrapper<StringStruct>)groups;                            

                // These keys must match the ones read in FromModelToView, or saved values won't
                // load back into the same property.
                SetFieldValue("layerFile", AdminModelUtils.DisplayFileNameToFileName(LayerFile));
                SetFieldValue("penFile", AdminModelUtils.DisplayFileNameToFileName(PenFile));
                SetFieldValue("dimensionFile", AdminModelUtils.DisplayFileNameToFileName(DimensionFile));
                SetFieldValue("textFile", AdminModelUtils.DisplayFileNameToFileName(TextFile));
            }


        }
    }
}
