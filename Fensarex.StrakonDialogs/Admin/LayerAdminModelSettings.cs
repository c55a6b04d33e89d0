/*
 * Declares the layer admin dialog's settings model. InitializeFields places four boolean fields
 * under a general-settings root category; one of them is hidden. The nested mapper pairs two of
 * those fields with stored values. The constructor creates the mapper after the base constructor
 * has run, then calls GetValues on it.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonDialogs.PropertiesDialog;
using System.Collections.Generic;

namespace Fensarex.StrakonDialogs.Admin
{
    public class LayerAdminModelSettings : AdminModelSettings
    {
        #region fields
        public BoolField ReferenceToInactiveLayersOnPlanChange;
        public BoolField ReferenceToInactiveLayersOnMove;

        #endregion fields

        #region properties

        public LayerSettingsValueMapper Mapper { get; set; }

        #endregion properties

        #region constructors

        /// <summary>
        /// The mapper is created in the constructor body, so it exists only after the base
        /// constructor has completed.
        /// </summary>
        public LayerAdminModelSettings(string id, string dialogTitle)
            : base(id, dialogTitle)
        {
            Mapper = new LayerSettingsValueMapper(this);
            // GetValues runs the mappings from GetMappings against this instance's fields.
            Mapper.GetValues();          
        }

        #endregion constructors

        #region methods
        /// <summary>
        /// Adds the fields in display order under one root category, with no help text except for
        /// RequestBeforeDeleting.
        /// </summary>
        protected override void InitializeFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(Strings.GeneralSettings, null);
            builder.BoolField(out RequestBeforeDeleting, AdminModelStrings.RequestBeforeDeleting, AdminModelStrings.HelpRequestBeforeDeleting);
            // RequestBeforeRename is still created, so it is never left unassigned, but it is
            // hidden from the dialog.
            builder.BoolField(out RequestBeforeRename, "RequestBeforeRename", string.Empty).Visible = false;
            builder.BoolField(out ReferenceToInactiveLayersOnPlanChange, AdminModelStrings.ReferenceToInactiveLayersOnPlanChange, string.Empty);
            builder.BoolField(out ReferenceToInactiveLayersOnMove, AdminModelStrings.ReferenceToInactiveLayersOnMove, string.Empty);
        }

        #endregion methods

        #region nested class

        /// <summary>
        /// Reads its mappings from the owning model's field references rather than from copies.
        /// </summary>
        public class LayerSettingsValueMapper : StrakonValueMapper
        {
            #region fields
            private readonly LayerAdminModelSettings _model;

            #endregion fields

            #region constructors
            public LayerSettingsValueMapper(LayerAdminModelSettings model)
            {
                _model = model;
            }

            #endregion constructors

            #region methods
            /// <summary>
            /// Only the two layer-reference fields are mapped. Both use the same first key argument
            /// and "1" as the third argument, and both convert through BoolTo10.
            /// </summary>
            protected override IEnumerable<IValueMapping> GetMappings()
            {
                yield return Mapping<bool>(_model.ReferenceToInactiveLayersOnPlanChange, StrasysVor("L____VAL", "Ebenen_Info_An", "1"), BoolTo10);
                yield return Mapping<bool>(_model.ReferenceToInactiveLayersOnMove, StrasysVor("L____VAL", "Ebenen_InfoVer_An", "1"), BoolTo10);
            }
            #endregion methods
        }

        #endregion nested class
    }
}
