/*
 * Defines the polygon admin settings: RequestBeforeDeleting and ShowSelectedPolygons, both placed
 * in the general category, with ShowSelectedPolygons loaded through a value mapper when the object
 * is constructed. When a Change update finds ShowSelectedPolygons changed, a property change with
 * that name is raised, matching the tag PolygonAdminModel checks before redrawing.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonDialogs.PropertiesDialog;
using System.Collections.Generic;

namespace Fensarex.StrakonDialogs.Admin
{
    public class PolygonAdminModelSettings : AdminModelSettings
    {
        public class PolygonSettingsValueMapper : StrakonValueMapper
        {
            private readonly PolygonAdminModelSettings _model;
            public PolygonSettingsValueMapper(PolygonAdminModelSettings model)
            {
                this._model = model;;
            }

            /// <summary>
            /// Only ShowSelectedPolygons is mapped, converted through BoolTo10;
            /// RequestBeforeDeleting has no mapping here.
            /// </summary>
            protected override IEnumerable<IValueMapping> GetMappings()
            {
                yield return
                    Mapping<bool>(
                        _model.ShowSelectedPolygons,
                        this.StrasysVor("L____VAL", "Show_Selected_Polygons", "1"),
                        BoolTo10);
            }
        }

        public PolygonSettingsValueMapper Mapper { get; set; }
        public BoolField ShowSelectedPolygons;
        public PolygonAdminModelSettings(string id, string dialogTitle)
            : base(id, dialogTitle)
        {
            Mapper = new PolygonSettingsValueMapper(this);
            Mapper.GetValues();
        }
        protected override void InitializeFields(StrakonPropertiesModelBuilder builder)
        {

            builder.RootCategory(Strings.GeneralSettings);
            builder.BoolField(out RequestBeforeDeleting, AdminModelStrings.RequestBeforeDeleting, AdminModelStrings.HelpRequestBeforeDeleting);
            builder.BoolField(out ShowSelectedPolygons, AdminModelStrings.ShowSelectedPlygons, AdminModelStrings.HelpShowSelectedPlygons);
        }
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            base.UpdateModel(updateReason);
            // Other update reasons, or changes to other fields, raise nothing beyond what the base
            // does.
            if (updateReason == PropertiesUpdateReason.Change) {
                if(this.ShowSelectedPolygons.Changed)
                {
                    OnPropertyChanged("ShowSelectedPolygons");
                }
            }
        }
    }
}
