/* BEGIN_BODY */
using System;
using System.Collections.Generic;
using System.Linq;
using Fensarex.StrakonDialogs;
using System.ComponentModel;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonInterfaces.TextManagement;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.Admin
{
    /// <summary>
    /// Admin model for model-reference entries. Each row is a ModelReferenceViewModel wrapping an
    /// AdminEntry, and the selected entry can be rendered into a native 3D view.
    /// </summary>
    public class ModelReferenceAdminModel : StandardAdminModel
    {
        public override SourceTypes SourceType
        {
            get
            {
                return base.SourceType;
            }
            // The value goes into _sourceType and then a "SourceType" change notification is
            // raised by name.
            set
            {
                _sourceType = value;
                this.OnPropertyChanged("SourceType");
            }
        }

        public override AdministrationTypes AdministrationType
        {
            get { return AdministrationTypes.ModelReference; }
        }

        protected override Type ElementViewModelType
        {
            get { return typeof(ModelReferenceViewModel); }
        }

        /// <summary>
        /// The source type is set last, after both handlers are attached, so the setter's
        /// OnPropertyChanged call happens once HandlePropertyChanged is subscribed.
        /// </summary>
        public ModelReferenceAdminModel()
            : base()
        {
            ActivateItems();
            AllowRaisePropertyChanged = true;

            this.PropertyChanged += new PropertyChangedEventHandler(HandlePropertyChanged);
            this.DisplayGroups.PropertyChanged += new PropertyChangedEventHandler(HandleDisplayGroupsPropertyChanged);
            this.SourceType = SourceTypes.ActiveProject;
        }

        /// <summary>
        /// Expects _currentIndex to point at an item that is a ModelReferenceViewModel. Its
        /// AdminEntry is passed by ref together with the administration type as an integer and the
        /// workspace.
        /// </summary>
        public void FillAdminEntry3dView(IntPtr ptr)
        {
            AdminEntry data = (this.Items[this._currentIndex] as ModelReferenceViewModel).DataSource;
            Strakon.FillAdminEntry3dView(ptr, (Int32)this.AdministrationType, this.Workspace, ref data);
        }

        #region ModelReferenceViewModel
        public class ModelReferenceViewModel : StandardElementViewModel
        {
            /// <summary>
            /// Notifications are switched off while the fields are filled and back on at the end,
            /// so the copy does not raise one change per field.
            /// </summary>
            public override void FromModelToView()
            {
                AllowRaisePropertyChanged = false;

                this.Name = DataSource.Name;
                this.Description = DataSource.Description;
                // Keeps only the text before the first space, so a value like "12.03.2020 14:05"
                // shows as "12.03.2020".
                this.Date = DataSource.Date.Split(" ".ToCharArray())[0];
                this.Catalogs = string.Empty;
                // Each group name is prefixed with a comma, and the leading comma is stripped
                // afterwards. Groups "A" and "B" give ",A,B" and then "A,B". With no groups the
                // string stays empty and nothing is removed.
                foreach (StringStruct str in DataSource.Groups)
                {
                    this.Catalogs += "," + str.Text;
                }
                if (this.Catalogs.Length > 0)
                {
                    this.Catalogs = this.Catalogs.Remove(0, 1);
                }

                AllowRaisePropertyChanged = true;
            }

            /// <summary>
            /// Writes the shown values back to the AdminEntry. This is the reverse of
            /// FromModelToView, so Date goes back as the shortened text that view holds.
            /// </summary>
            public override void FromViewToModel()
            {
                DataSource.Name = this.Name;
                DataSource.Description = this.Description;
                DataSource.Date = this.Date;

                // The groups are rebuilt from the comma-separated names.
                string[] catalogs = this.Catalogs.Split(",".ToCharArray());
                // "A,B" splits into "A" and "B", giving two groups in the same order as in the
                // text.
                List<StringStruct> strs = new List<StringStruct>();
                foreach (string cat in catalogs)
                {
                    strs.Add(new StringStruct { Text = cat });
                }
                DataSource.Groups = (ListWrapper<StringStruct>)strs;
            }

            public override AdministrationTypes AdminType
            {
                get
                {
                    return AdministrationTypes.ModelReference;
                }
            }
        }
        #endregion
    }
}
/* END_BODY */
