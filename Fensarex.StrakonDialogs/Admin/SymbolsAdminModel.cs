/*
 * Manages symbol entries, with SymbolsViewModel as the per-entry view model. Each view model
 * copies between its data source entry and display properties. Name and description are copied as
 * they are, the date keeps only its first space-separated part, and groups are joined into a
 * comma-separated catalog string. The layer and pen file values come from the "layerFile" and
 * "penFile" fields and are converted between stored and display names. Changing either file
 * property calls FileChanged, and loading from the model switches property-change raising off for
 * the whole copy.
 */
namespace Fensarex.StrakonDialogs.Admin
{
    using Fensarex.StrakonInterfaces;
    using Fensarex.StrakonInterfaces.TextManagement;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    public class SymbolsAdminModel : StandardAdminModel
    {
        public override AdministrationTypes AdministrationType =>
            AdministrationTypes.Symbols;

        protected override Type ElementViewModelType =>
            typeof(SymbolsViewModel);

        public SymbolsAdminModel()
        {
            // Items are activated before change raising is enabled and before any handlers are
            // attached.
            base.ActivateItems();
            base.AllowRaisePropertyChanged = true;
            base.PropertyChanged += new PropertyChangedEventHandler(this.HandlePropertyChanged);
            // Subscribes to the display groups' own PropertyChanged as well as to the model's.
            this.DisplayGroups.PropertyChanged += new PropertyChangedEventHandler(this.HandleDisplayGroupsPropertyChanged);
        }

        public class SymbolsViewModel : StandardAdminModel.StandardElementViewModel
        {
            private string _layerFile;
            private string _penFile;

            public override AdministrationTypes AdminType =>
                AdministrationTypes.Symbols;

            /// <summary>
            /// The setter raises "LayerFile" on every assignment, even when the value is unchanged,
            /// so HandlePropertyChanged runs FileChanged each time.
            /// </summary>
            public string LayerFile
            {
                get => 
                    this._layerFile;
                set
                {
                    this._layerFile = value;
                    this.OnPropertyChanged("LayerFile");
                }
            }

            public string PenFile
            {
                get => 
                    this._penFile;
                set
                {
                    this._penFile = value;
                    this.OnPropertyChanged("PenFile");
                }
            }

            /// <summary>
            /// Base handling runs first; only the two file properties trigger FileChanged.
            /// </summary>
            protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                base.HandlePropertyChanged(sender, e);
                string propertyName = e.PropertyName;
                if ((propertyName == "LayerFile") || (propertyName == "PenFile"))
                {
                    this.FileChanged();
                }
            }

            public override void FromModelToView()
            {
                // Raising is turned off while all properties are filled from the data source and
                // turned back on at the end.
                base.AllowRaisePropertyChanged = false;
                base.Name = base.DataSource.Name;
                base.Description = base.DataSource.Description;
                // Keeps the text before the first space, so "x y" becomes "x"; a date with no
                // space is kept whole.
                base.Date = base.DataSource.Date.Split(" ".ToCharArray())[0];
                base.Catalogs = string.Empty;
                // Each group is prepended with a comma, so groups "a" and "b" give ",a,b".
                foreach (StringStruct group in base.DataSource.Groups)
                {
                    base.Catalogs = base.Catalogs + "," + group.Text;
                }
                // Removes the leading comma, turning ",a,b" into "a,b"; with no groups Catalogs
                // stays empty.
                if (base.Catalogs.Length > 0)
                {
                    base.Catalogs = base.Catalogs.Remove(0, 1);
                }
                // Stored field values are shown as display file names, and FromViewToModel
                // converts them back.
                this.LayerFile = AdminModelUtils.FileNameToDisplayFileName(base.GetFieldValue("layerFile"));
                this.PenFile = AdminModelUtils.FileNameToDisplayFileName(base.GetFieldValue("penFile"));
                base.AllowRaisePropertyChanged = true;
            }

            public override void FromViewToModel()
            {
                base.DataSource.Name = base.Name;
                base.DataSource.Description = base.Description;
                // The date is written back as displayed, so any part dropped at load is not
                // restored.
                base.DataSource.Date = base.Date;
                // Splitting "a,b" gives two groups; an empty Catalogs string gives one group with
                // empty text.
                string[] strArray = base.Catalogs.Split(",".ToCharArray());
                List<StringStruct> list = new List<StringStruct>();
                foreach (string str in strArray)
                {
                    list.Add(new StringStruct { Text = str });
                }
                base.DataSource.Groups = (ListWrapper<StringStruct>) list;
                // Display names are converted back to stored file names before being written into
                // the fields.
                base.SetFieldValue("layerFile", AdminModelUtils.DisplayFileNameToFileName(this.LayerFile));
                base.SetFieldValue("penFile", AdminModelUtils.DisplayFileNameToFileName(this.PenFile));
            }
        }
    }
}
