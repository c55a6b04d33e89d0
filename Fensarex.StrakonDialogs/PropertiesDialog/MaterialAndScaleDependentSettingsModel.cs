/*
 * Edits seven groups of edge display settings (pen, line type and layer for cutting, visible and
 * hidden edges, hidden edges behind the section plane, and cutting, visible and hidden boundary
 * edges) in a properties dialog. The constructor builds the field tree through a builder, and the
 * mode picks which root category heads it. ShowDialog then copies a MaterialAndScaleData into the
 * fields, shows the modal dialog, and writes the edited values back into the same object only when
 * the user confirms with OK. Fields must exist before values are set, so construction always comes
 * first.
 */
using System;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces.DialogConfiguration;



namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class MaterialAndScaleDependentSettingsModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Only compared with 0 in IsMaterialAndScaleDependentMode; any other value selects the
        /// reinforcement drawing layout.
        /// </summary>
        private Int32 _mode;

        /// <summary>
        /// True only for mode 0, so mode 1 or -1 both count as the other layout.
        /// </summary>
        private Boolean IsMaterialAndScaleDependentMode()
        {
            return _mode == 0;
        }


        /// <summary>
        /// Each group object is created here, before the constructor body runs, so InitFields can
        /// fill its members through out parameters.
        /// </summary>
        public EdgesFields CubeViewCuttingEdges = new EdgesFields();
        public EdgesFields CubeViewVisibleEdges = new EdgesFields();
        public EdgesFields CubeViewHiddenEdges = new EdgesFields();
        public EdgesFields CubeViewCuttingBoundaryEdges = new EdgesFields();
        public EdgesFields CubeViewVisibleBoundaryEdges = new EdgesFields();
        public EdgesFields CubeViewHiddenBoundaryEdges = new EdgesFields();
        public EdgesFields CubeViewHiddenEdgesBehindSectionPlane = new EdgesFields();

        /// <summary>
        /// Holds the three dialog fields of one edge kind; its members stay null until InitFields
        /// assigns them.
        /// </summary>
        public class EdgesFields
        {
            public StrakonPenField Pen;
            public StrakonLineTypeField LineType;
            public StrakonLayerField Layer;
        }

        /// <summary>
        /// The mode is stored before InitFields runs because InitFields reads it to choose the root
        /// category.
        /// </summary>
        public MaterialAndScaleDependentSettingsModel(Int32 mode)
        {
            _mode = mode;
            InitFields();
        }

        /// <summary>
        /// The field calls take no category argument, so each field's place in the dialog follows
        /// from the category call made before it. Reordering lines here moves fields between
        /// groups.
        /// </summary>
        private void InitFields()
        {
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);

            // With mode 0 the tree is headed by CubeViews; with mode 1 it is headed by
            // ReinforcementDrawing. The sub-tree below is identical in both cases.
            if (IsMaterialAndScaleDependentMode())
                builder.RootCategory(CubeViewSettingsStrings.CubeViews);
            else
                builder.RootCategory(CubeViewSettingsStrings.ReinforcementDrawing);

            builder.SubCategory(CubeViewSettingsStrings.CuttingEdges);
            // Setting Value to 1 gives the pen a starting value. ShowDialog overwrites it at once
            // through SetFieldValues, so it only lasts for a model built and used without data.
            builder.StrakonPenField(out CubeViewCuttingEdges.Pen, MaterialAndScaleDependentSettingsStrings.Pen, CubeViewSettingsStrings.CuttingEdgesPenHelp).Value = 1;
            builder.StrakonLineTypeField(out CubeViewCuttingEdges.LineType, MaterialAndScaleDependentSettingsStrings.LineType, CubeViewSettingsStrings.CuttingEdgesLineTypeHelp);
            builder.StrakonLayerField(out CubeViewCuttingEdges.Layer, MaterialAndScaleDependentSettingsStrings.Layer, CubeViewSettingsStrings.CuttingEdgeLayerHelp)
                .AdditionalAllowed(true);

            builder.SubCategory(CubeViewSettingsStrings.VisibleEdges);
            builder.StrakonPenField(out CubeViewVisibleEdges.Pen, MaterialAndScaleDependentSettingsStrings.Pen, CubeViewSettingsStrings.VisibleEdgesPenHelp).Value = 1;
            builder.StrakonLineTypeField(out CubeViewVisibleEdges.LineType, MaterialAndScaleDependentSettingsStrings.LineType, CubeViewSettingsStrings.VisibleEdgesLineTypeHelp);
            builder.StrakonLayerField(out CubeViewVisibleEdges.Layer, MaterialAndScaleDependentSettingsStrings.Layer, CubeViewSettingsStrings.VisibleEdgeLayerHelp)
                .AdditionalAllowed(true);

            builder.SubCategory(CubeViewSettingsStrings.HiddenEdges);
            builder.StrakonPenField(out CubeViewHiddenEdges.Pen, MaterialAndScaleDependentSettingsStrings.Pen, CubeViewSettingsStrings.HiddenEdgesPenHelp).Value = 1;
            builder.StrakonLineTypeField(out CubeViewHiddenEdges.LineType, MaterialAndScaleDependentSettingsStrings.LineType, CubeViewSettingsStrings.HiddenEdgesLineTypeHelp);
            builder.StrakonLayerField(out CubeViewHiddenEdges.Layer, MaterialAndScaleDependentSettingsStrings.Layer, CubeViewSettingsStrings.HiddenEdgesLayerHelp)
                .AdditionalAllowed(true);

            // This group and the three boundary groups below pass no help text, unlike the first
            // three groups.
            builder.SubCategory(CubeViewSettingsStrings.HiddenEdgesBehindSectionPlane);
            builder.StrakonPenField(out CubeViewHiddenEdgesBehindSectionPlane.Pen, MaterialAndScaleDependentSettingsStrings.Pen).Value = 1;
            builder.StrakonLineTypeField(out CubeViewHiddenEdgesBehindSectionPlane.LineType, MaterialAndScaleDependentSettingsStrings.LineType);
            builder.StrakonLayerField(out CubeViewHiddenEdgesBehindSectionPlane.Layer, MaterialAndScaleDependentSettingsStrings.Layer)
                .AdditionalAllowed(true);

            // The boundary group reuses the CuttingEdges, VisibleEdges and HiddenEdges captions as
            // third-level categories. This keeps them apart from the earlier second-level groups
            // of the same name.
            builder.SubCategory(CubeViewSettingsStrings.BoundaryEdges);
            builder.SubSubCategory(CubeViewSettingsStrings.CuttingEdges);
            builder.StrakonPenField(out CubeViewCuttingBoundaryEdges.Pen, MaterialAndScaleDependentSettingsStrings.Pen).Value = 1;
            builder.StrakonLineTypeField(out CubeViewCuttingBoundaryEdges.LineType, MaterialAndScaleDependentSettingsStrings.LineType);
            builder.StrakonLayerField(out CubeViewCuttingBoundaryEdges.Layer, MaterialAndScaleDependentSettingsStrings.Layer)
                .AdditionalAllowed(true);

            builder.SubSubCategory(CubeViewSettingsStrings.VisibleEdges);
            builder.StrakonPenField(out CubeViewVisibleBoundaryEdges.Pen, MaterialAndScaleDependentSettingsStrings.Pen).Value = 1;
            builder.StrakonLineTypeField(out CubeViewVisibleBoundaryEdges.LineType, MaterialAndScaleDependentSettingsStrings.LineType);
            builder.StrakonLayerField(out CubeViewVisibleBoundaryEdges.Layer, MaterialAndScaleDependentSettingsStrings.Layer)
                .AdditionalAllowed(true);

            builder.SubSubCategory(CubeViewSettingsStrings.HiddenEdges);
            builder.StrakonPenField(out CubeViewHiddenBoundaryEdges.Pen, MaterialAndScaleDependentSettingsStrings.Pen).Value = 1;
            builder.StrakonLineTypeField(out CubeViewHiddenBoundaryEdges.LineType, MaterialAndScaleDependentSettingsStrings.LineType);
            builder.StrakonLayerField(out CubeViewHiddenBoundaryEdges.Layer, MaterialAndScaleDependentSettingsStrings.Layer)
                .AdditionalAllowed(true);
        }

        /// <summary>
        /// Copies every stored value into its dialog field. It needs InitFields to have run,
        /// because it dereferences each Pen, LineType and Layer member.
        /// </summary>
        private void SetFieldValues(MaterialAndScaleData data)
        {
            CubeViewCuttingEdges.Pen.Value = data.CubeViewCuttingEdgesPen;
            CubeViewCuttingEdges.LineType.Value = data.CubeViewCuttingEdgesLineType;
            CubeViewCuttingEdges.Layer.Value = data.CubeViewCuttingEdgesLayer;

            CubeViewVisibleEdges.Pen.Value = data.CubeViewVisibleEdgesPen;
            CubeViewVisibleEdges.LineType.Value = data.CubeViewVisibleEdgesLineType;
            CubeViewVisibleEdges.Layer.Value = data.CubeViewVisibleEdgesLayer;

            CubeViewHiddenEdges.Pen.Value = data.CubeViewHiddenEdgesPen;
            CubeViewHiddenEdges.LineType.Value = data.CubeViewHiddenEdgesLineType;
            CubeViewHiddenEdges.Layer.Value = data.CubeViewHiddenEdgesLayer;

            // The data object uses shortened property names for this group and the boundary
            // groups, so each pairing has to be matched by hand when a setting is added.
            CubeViewHiddenEdgesBehindSectionPlane.Pen.Value = data.CubeViewHidEdgBehPlanePen;
            CubeViewHiddenEdgesBehindSectionPlane.LineType.Value = data.CubeViewHidEdgBehPlaneLineType;
            CubeViewHiddenEdgesBehindSectionPlane.Layer.Value = data.CubeViewHidEdgBehPlaneLayer;

            CubeViewCuttingBoundaryEdges.Pen.Value = data.CubeViewCutBoundaryEdgesPen;
            CubeViewCuttingBoundaryEdges.LineType.Value = data.CubeViewCutBoundaryEdgesLineType;
            CubeViewCuttingBoundaryEdges.Layer.Value = data.CubeViewCutBoundaryEdgesLayer;

            CubeViewVisibleBoundaryEdges.Pen.Value = data.CubeViewVisBoundaryEdgesPen;
            CubeViewVisibleBoundaryEdges.LineType.Value = data.CubeViewVisBoundaryEdgesLineType;
            CubeViewVisibleBoundaryEdges.Layer.Value = data.CubeViewVisBoundaryEdgesLayer;

            CubeViewHiddenBoundaryEdges.Pen.Value = data.CubeViewHidBoundaryEdgesPen;
            CubeViewHiddenBoundaryEdges.LineType.Value = data.CubeViewHidBoundaryEdgesLineType;
            CubeViewHiddenBoundaryEdges.Layer.Value = data.CubeViewHidBoundaryEdgesLayer;
        }

        /// <summary>
        /// Mirror of SetFieldValues: it writes every field back into data, overwriting all 21
        /// properties, whether or not the user changed them.
        /// </summary>
        private void GetFieldValues(MaterialAndScaleData data)
        {
            data.CubeViewCuttingEdgesPen = CubeViewCuttingEdges.Pen.Value;
            data.CubeViewCuttingEdgesLineType = CubeViewCuttingEdges.LineType.Value;
            data.CubeViewCuttingEdgesLayer = CubeViewCuttingEdges.Layer.Value;

            data.CubeViewVisibleEdgesPen = CubeViewVisibleEdges.Pen.Value;
            data.CubeViewVisibleEdgesLineType = CubeViewVisibleEdges.LineType.Value;
            data.CubeViewVisibleEdgesLayer = CubeViewVisibleEdges.Layer.Value;

            data.CubeViewHiddenEdgesPen = CubeViewHiddenEdges.Pen.Value;
            data.CubeViewHiddenEdgesLineType = CubeViewHiddenEdges.LineType.Value;
            data.CubeViewHiddenEdgesLayer = CubeViewHiddenEdges.Layer.Value;

            data.CubeViewHidEdgBehPlanePen = CubeViewHiddenEdgesBehindSectionPlane.Pen.Value;
            data.CubeViewHidEdgBehPlaneLineType = CubeViewHiddenEdgesBehindSectionPlane.LineType.Value;
            data.CubeViewHidEdgBehPlaneLayer = CubeViewHiddenEdgesBehindSectionPlane.Layer.Value;

            data.CubeViewCutBoundaryEdgesPen = CubeViewCuttingBoundaryEdges.Pen.Value;
            data.CubeViewCutBoundaryEdgesLineType = CubeViewCuttingBoundaryEdges.LineType.Value;
            data.CubeViewCutBoundaryEdgesLayer = CubeViewCuttingBoundaryEdges.Layer.Value;

            data.CubeViewVisBoundaryEdgesPen = CubeViewVisibleBoundaryEdges.Pen.Value;
            data.CubeViewVisBoundaryEdgesLineType = CubeViewVisibleBoundaryEdges.LineType.Value;
            data.CubeViewVisBoundaryEdgesLayer = CubeViewVisibleBoundaryEdges.Layer.Value;

            data.CubeViewHidBoundaryEdgesPen = CubeViewHiddenBoundaryEdges.Pen.Value;
            data.CubeViewHidBoundaryEdgesLineType = CubeViewHiddenBoundaryEdges.LineType.Value;
            data.CubeViewHidBoundaryEdgesLayer = CubeViewHiddenBoundaryEdges.Layer.Value;
        }

        /// <summary>
        /// Returns true and updates data only when the dialog ends with OK. Any other result
        /// returns false and leaves data exactly as it was passed in.
        /// </summary>
        public static Boolean ShowDialog(Int32 mode, MaterialAndScaleData data)
        {
            MaterialAndScaleDependentSettingsModel model = new MaterialAndScaleDependentSettingsModel(mode);
            // Values are loaded before the dialog opens, so the user starts from the caller's
            // current settings rather than the builder defaults.
            model.SetFieldValues(data);
            System.Windows.Forms.DialogResult modalDialogWithFooter = StrakonPropertiesDialog.ShowDialog(
                PropertiesDialogStyle.Pure,
                model, 
                MaterialAndScaleDependentSettingsStrings.MaterialAndScaleDependentSettingsRepresentation,
                "MaterialAndScaleDependentSettings",
                false);
            // Cancel, or closing the dialog any other way, skips the copy back, so edits made in
            // the dialog are discarded.
            if (modalDialogWithFooter == System.Windows.Forms.DialogResult.OK)
            {
                // The caller's object is changed in place; the method produces no new data object.
                model.GetFieldValues(data);
                return true;
            }
            return false;
        }
    }
}
