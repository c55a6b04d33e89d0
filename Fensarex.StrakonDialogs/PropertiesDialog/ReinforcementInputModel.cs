/*
 * Builds a property-sheet model for reinforcement input settings, shows it in a dialog and moves
 * its field values to and from stored settings. The constructor always lays out a connect
 * category, then adds either a representation category or a search-area category depending on the
 * Mode. The connect category holds growable lists of line-type and pen selector fields whose
 * starting length comes from a profile count. When the user edits one of the count fields,
 * UpdateModel resizes the matching list and sets a flag so that CreateReplacementModel hands this
 * model back once. ShowDialog loads values through the nested mapper, shows the dialog and writes
 * the values back only when the user confirms with OK.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Holds the dialog fields in three groups. The fields are assigned through the builder's out
    /// parameters during construction, so they are only usable once the constructor has returned.
    /// </summary>
    public class ReinforcementInputModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Chooses which second category is built and which settings the mapper reads and writes.
        /// GeneralSettings adds the search-area fields, while CountViewSingleSettings adds the
        /// representation fields.
        /// </summary>
        public enum Mode
        {
            GeneralSettings,
            CountViewSingleSettings
        }

        /// <summary>
        /// Set once in the constructor. InitFields, GetMappings and ShowDialog all branch on it.
        /// </summary>
        private Mode _mode;
        /// <summary>
        /// Set when a count field has resized a selector list, and cleared by the next call to
        /// CreateReplacementModel, so the model is returned as a replacement exactly once for each
        /// resize.
        /// </summary>
        private bool _allowReturnReplacement;

        /// <summary>
        /// Fields of the connect category, including the two variable-length selector lists and the
        /// profile counts that size them when the dialog is built.
        /// </summary>
        public class ConnectFields
        {
            public BoolField SymbolLine;
            public BoolField EbtLine;

            /// <summary>
            /// The first line-type selector is kept separately in LineTypeSelect, so LineTypeSet
            /// holds only selectors 2 through N. With N selectors in total, the list therefore has
            /// N - 1 entries.
            /// </summary>
            public class LineTypeFields
            {
                public BoolField ToLinetype;
                public BoolField ConnectToLineType;
                public NumberField CountLineTypes;
                public StrakonLineTypeField LineTypeSelect;
                /// <summary>
                /// Entry k of this list carries the label "(k + 2)." and is mapped to the setting
                /// key "BEW2000_LTYP_AUSWAHL" + (k + 2).
                /// </summary>
                public List<StrakonLineTypeField> LineTypeSet;

                public LineTypeFields()
                {
                    LineTypeSet = new List<StrakonLineTypeField>();
                }
            }

            /// <summary>
            /// Unlike the line types, every pen selector, including the first one, is stored in
            /// PenSelectSet. With N pens the list has N entries.
            /// </summary>
            public class PenSelectFields
            {
                public BoolField ToPen;
                public BoolField ConnectToPen;
                public NumberField CountPenSelects;
                public StrakonPenField PenSelect;
                /// <summary>
                /// Entry k of this list carries the label "(k + 1)." and is mapped to the setting
                /// key "BEW2000_STIFT" + (k + 1) + "_AUSWAHL".
                /// </summary>
                public List<StrakonPenField> PenSelectSet;

                public PenSelectFields()
                {
                    PenSelectSet = new List<StrakonPenField>();
                }
            }

            /// <summary>
            /// Created at declaration so the builder can assign into its fields through out
            /// parameters before any other code runs.
            /// </summary>
            public LineTypeFields LineTypes = new LineTypeFields();

            public PenSelectFields PenSelects = new PenSelectFields();
            public BoolField EdgeDistHA;
            public BoolField EdgeDistNA;
            public BoolField InExistReinforcmt;

            /// <summary>
            /// Initial number of line-type selectors, read from the profile with a default of 1. It
            /// is used only when the fields are first built.
            /// </summary>
            public int GetLineTypeCount()
            {
                return Profile.GetInt("BEW2000_LTYP_AUSWAHL_ANZAHL", 1);
            }

            /// <summary>
            /// Initial number of pen selectors, read from the profile with a default of 1. If the
            /// profile returns 0, no pen selectors are created.
            /// </summary>
            public int GetPenSelectCount()
            {
                return Profile.GetInt("BEW2000_STIFT_AUSWAHL_ANZAHL", 1);
            }

        }

        /// <summary>
        /// Numeric search-area fields that are shown only in GeneralSettings mode. Each one is in
        /// centimetres, limited to the range 0 to 100, and shown with one decimal place.
        /// </summary>
        public class SearchAreaFields
        {
            public NumberField
                SearchArrea,
                MaxIntrsectPoint,
                ArrowIntrsectPoint,
                HookLength,
                PointDistLegCor,
                PointDistCircleCor,
                PointDistEdge,
                DecPointIdent,
                DecPointAfterIdent,
                DecCircleIdent,
                DecCircleAfterIdent;
        }

        /// <summary>
        /// Fields that are shown only in CountViewSingleSettings mode. MirrorDiagonal is not stored
        /// by the mapper. It is passed in and out only through the ref parameter of ShowDialog.
        /// </summary>
        public class RepresentationFields
        {
            public BoolField MirrorDiagonal;
            public BoolField RequestAdditionalText;
        }
        
        /// <summary>
        /// These three field groups are always allocated, but only the groups that belong to the
        /// current mode have their fields assigned. In the other mode, the unused group's fields
        /// stay null.
        /// </summary>
        private ConnectFields ConnectField = new ConnectFields();
        private SearchAreaFields SearchAreaField = new SearchAreaFields();
        private RepresentationFields RepresentationField = new RepresentationFields();
        
        /// <summary>
        /// Builds the complete field layout straight away, so the model is ready to be filled by a
        /// value mapper once the constructor returns.
        /// </summary>
        public ReinforcementInputModel(Mode mode)
        {
            _mode = mode;
            InitFields();
        }

        /// <summary>
        /// A single builder is shared across both categories, so the order of these calls sets the
        /// order in which the categories appear in the dialog.
        /// </summary>
        private void InitFields()
        {
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
            InitConnectFields(builder);

            // The two modes never show both categories. The mapper uses the same test, so it never
            // touches fields that were not built.
            if (_mode == Mode.CountViewSingleSettings)
            {
                InitRepresentationFields(builder);
            }
            else
            {
                InitSearchAreaFields(builder);
            }
        }

        /// <summary>
        /// Adds the fields in display order: the two line toggles, the line-type block, the pen
        /// block, and then the three remaining toggles. The update code depends on the selectors in
        /// each block sitting together under the same parent category as their count field.
        /// </summary>
        private void InitConnectFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(
                ReinforcementInputModelStrings.ConnectCategory,
                ReinforcementInputModelStrings.ConnectCategoryHelp);

            builder
                .BoolField(out ConnectField.SymbolLine,
                    ReinforcementInputModelStrings.SymbolLine,
                    ReinforcementInputModelStrings.SymbolLineHelp);
            builder
                .BoolField(out ConnectField.EbtLine,
                    ReinforcementInputModelStrings.EbtLine,
                    ReinforcementInputModelStrings.EbtLineHelp);

            builder
                .BoolField(out ConnectField.LineTypes.ToLinetype,
                    ReinforcementInputModelStrings.ToLinetype,
                    ReinforcementInputModelStrings.ToLinetypeHelp);
            builder
                .BoolField(out ConnectField.LineTypes.ConnectToLineType,
                    ReinforcementInputModelStrings.ConnectToLineType,
                    ReinforcementInputModelStrings.ConnectToLineTypeHelp)
                .WithIndentation();
            // The range of 1 to 10 keeps the line-type value derived in UpdateCountLineTypes
            // (count minus 1) at zero or above.
            builder
                .NumberField(out ConnectField.LineTypes.CountLineTypes,
                    ReinforcementInputModelStrings.CountLineTypes,
                    ReinforcementInputModelStrings.CountLineTypesHelp)
                .WithRange(1, 10)
                .WithIndentation();
            // The first selector is created outside the loop and is never removed by resizing, so
            // at least one line-type selector always remains.
            builder.StrakonLineTypeField(out ConnectField.LineTypes.LineTypeSelect,
                    "1. " + ReinforcementInputModelStrings.Linetype,
                    ReinforcementInputModelStrings.LinetypeHelp)
                .WithIndentation();

            // The loop starts at 2 because selector 1 already exists. With a profile count of 3,
            // it adds "2." and "3." and LineTypeSet ends up with 2 entries.
            for (int i = 2; i <= ConnectField.GetLineTypeCount(); i++)
            {
                StrakonLineTypeField sltf;
                builder.StrakonLineTypeField(out sltf,
                        i + ". " + ReinforcementInputModelStrings.Linetype,
                        ReinforcementInputModelStrings.LinetypeHelp)
                    .WithIndentation();
                // Each added field goes into the list, so the list index lines up with the label
                // number minus 2.
                ConnectField.LineTypes.LineTypeSet.Add(sltf);
            }

            builder
                .BoolField(out ConnectField.PenSelects.ToPen,
                    ReinforcementInputModelStrings.ToPen,
                    ReinforcementInputModelStrings.ToPenHelp);
            builder
                .BoolField(out ConnectField.PenSelects.ConnectToPen,
                    ReinforcementInputModelStrings.ConnectToPen,
                    ReinforcementInputModelStrings.ConnectToPenHelp)
                .WithIndentation();
            builder
                .NumberField(out ConnectField.PenSelects.CountPenSelects,
                    ReinforcementInputModelStrings.CountPens,
                    ReinforcementInputModelStrings.CountPensHelp)
                .WithRange(1, 10)
                .WithIndentation();

            // The loop starts at 1 because there is no separately built first pen selector. With a
            // profile count of 2, it adds "1." and "2." to PenSelectSet.
            for (int i = 1; i <= ConnectField.GetPenSelectCount(); i++)
            {
                StrakonPenField ppf;
                builder.StrakonPenField(out ppf,
                        i + ". " + ReinforcementInputModelStrings.PenSelect,
                        ReinforcementInputModelStrings.PenSelectHelp)
                    .WithIndentation();
                ConnectField.PenSelects.PenSelectSet.Add(ppf);
            }

            builder
                .BoolField(out ConnectField.EdgeDistHA,
                    ReinforcementInputModelStrings.DistHA,
                    ReinforcementInputModelStrings.DistHAHelp);
            builder
                .BoolField(out ConnectField.EdgeDistNA,
                    ReinforcementInputModelStrings.DistNA,
                    ReinforcementInputModelStrings.DistNAHelp);
            builder
                .BoolField(out ConnectField.InExistReinforcmt,
                    ReinforcementInputModelStrings.InExistReinforcmt,
                    ReinforcementInputModelStrings.InExistReinforcmtHelp);
        }

        /// <summary>
        /// Only built in CountViewSingleSettings mode. MirrorDiagonal's value comes from the
        /// caller, and RequestAdditionalText is mapped to a stored setting.
        /// </summary>
        private void InitRepresentationFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(
                ReinforcementInputModelStrings.Representation,
                ReinforcementInputModelStrings.RepresentationHelp);


            builder
                .BoolField(out RepresentationField.MirrorDiagonal,
                    ReinforcementInputModelStrings.MirrorDiagonal,
                    ReinforcementInputModelStrings.MirrorDiagonalHelp);

            builder
                .BoolField(out RepresentationField.RequestAdditionalText,
                    ReinforcementInputModelStrings.RequestAdditionalText,
                    ReinforcementInputModelStrings.RequestAdditionalTextHelp);
        }
        
        /// <summary>
        /// Only built in GeneralSettings mode. Each field's stored default is supplied by the
        /// mapper.
        /// </summary>
        private void InitSearchAreaFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(
                ReinforcementInputModelStrings.SearchAreaCategory,
                ReinforcementInputModelStrings.SearchAreaCategoryHelp);

            builder
                .NumberField(out SearchAreaField.SearchArrea,
                    ReinforcementInputModelStrings.SearchArrow,
                    ReinforcementInputModelStrings.SearchArrowHelp)
                .WithUnit(Unit.Centimeter)
                .WithRange(0, 100)
                .WithDecimalPlaces(1);
            builder
                .NumberField(out SearchAreaField.MaxIntrsectPoint,
                    ReinforcementInputModelStrings.MaxIntersectionPoint,
                    ReinforcementInputModelStrings.MaxIntersectionPointHelp)
                .WithUnit(Unit.Centimeter)
                .WithRange(0, 100)
                .WithDecimalPlaces(1);
            builder
                .NumberField(out SearchAreaField.ArrowIntrsectPoint,
                    ReinforcementInputModelStrings.ArrowIntersectionPoint,
                    ReinforcementInputModelStrings.ArrowIntersectionPointHelp)
                .WithUnit(Unit.Centimeter)
                .WithRange(0, 100)
                .WithDecimalPlaces(1);
            builder
                .NumberField(out SearchAreaField.HookLength,
                    ReinforcementInputModelStrings.HookLength,
                    ReinforcementInputModelStrings.HookLengthHelp)
                .WithUnit(Unit.Centimeter)
                .WithRange(0, 100)
                .WithDecimalPlaces(1);
            builder
                .NumberField(out SearchAreaField.PointDistLegCor,
                    ReinforcementInputModelStrings.PointDistLegCor,
                    ReinforcementInputModelStrings.PointDistLegCorHelp)
                .WithUnit(Unit.Centimeter)
                .WithRange(0, 100)
                .WithDecimalPlaces(1);
            builder
                .NumberField(out SearchAreaField.PointDistCircleCor,
                    ReinforcementInputModelStrings.PointDistCircleCor,
                    ReinforcementInputModelStrings.PointDistCircleCorHelp)
                .WithUnit(Unit.Centimeter)
                .WithRange(0, 100)
                .WithDecimalPlaces(1);
            builder
                .NumberField(out SearchAreaField.PointDistEdge,
                    ReinforcementInputModelStrings.PointDistEdge,
                    ReinforcementInputModelStrings.PointDistEdgeHelp)
                .WithUnit(Unit.Centimeter)
                .WithRange(0, 100)
                .WithDecimalPlaces(1);
            builder
                .NumberField(out SearchAreaField.DecPointIdent,
                    ReinforcementInputModelStrings.PointIdent,
                    ReinforcementInputModelStrings.PointIdentHelp)
                .WithUnit(Unit.Centimeter)
                .WithRange(0, 100)
                .WithDecimalPlaces(1);
            builder
                .NumberField(out SearchAreaField.DecPointAfterIdent,
                    ReinforcementInputModelStrings.PointAfterIdent,
                    ReinforcementInputModelStrings.PointAfterIdentHelp)
                .WithUnit(Unit.Centimeter)
                .WithRange(0, 100)
                .WithDecimalPlaces(1);
            builder
                .NumberField(out SearchAreaField.DecCircleIdent,
                    ReinforcementInputModelStrings.CircleIdent,
                    ReinforcementInputModelStrings.CircleIdentHelp)
                .WithUnit(Unit.Centimeter)
                .WithRange(0, 100)
                .WithDecimalPlaces(1);
            builder
                .NumberField(out SearchAreaField.DecCircleAfterIdent,
                    ReinforcementInputModelStrings.CircleAfterIdent,
                    ReinforcementInputModelStrings.CircleAfterIdentHelp)
                .WithUnit(Unit.Centimeter)
                .WithRange(0, 100)
                .WithDecimalPlaces(1);
        }

        /// <summary>
        /// Called by the base dialog with the reason for the update. Each toggle switch enables or
        /// disables its own block, and each count change resizes its own list of selectors.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            // The whole block, including every selector currently in the list, follows the toggle.
            // Newly added selectors are not touched here, so they keep the enabled state they were
            // created with.
            if (ConnectField.LineTypes.ToLinetype.Changed)
            {
                ConnectField.LineTypes.ConnectToLineType.Enabled = ConnectField.LineTypes.ToLinetype.Value;
                ConnectField.LineTypes.CountLineTypes.Enabled = ConnectField.LineTypes.ToLinetype.Value;
                ConnectField.LineTypes.LineTypeSelect.Enabled = ConnectField.LineTypes.ToLinetype.Value;
                for (int i = 0; i < ConnectField.LineTypes.LineTypeSet.Count; i++)
                {
                    ConnectField.LineTypes.LineTypeSet[i].Enabled = ConnectField.LineTypes.ToLinetype.Value;
                }
            }

            // The pen block follows the same rule as the line-type block, covering the count field
            // and every pen selector in the list.
            if (ConnectField.PenSelects.ToPen.Changed)
            {
                ConnectField.PenSelects.ConnectToPen.Enabled = ConnectField.PenSelects.ToPen.Value;
                ConnectField.PenSelects.CountPenSelects.Enabled = ConnectField.PenSelects.ToPen.Value;
                for (int i = 0; i < ConnectField.PenSelects.PenSelectSet.Count; i++)
                {
                    ConnectField.PenSelects.PenSelectSet[i].Enabled = ConnectField.PenSelects.ToPen.Value;
                }
            }

            // Resizing is skipped during Initialize, where the list was already sized from the
            // profile. It is also skipped when the toggle changed in the same pass, so that
            // enabling or disabling does not trigger a rebuild as well.
            if (ConnectField.LineTypes.CountLineTypes.Changed &&
                updateReason != PropertiesUpdateReason.Initialize &&
                !ConnectField.LineTypes.ToLinetype.Changed)
            {
                UpdateCountLineTypes();
                _allowReturnReplacement = true;
            }

            if (ConnectField.PenSelects.CountPenSelects.Changed &&
                updateReason != PropertiesUpdateReason.Initialize &&
                !ConnectField.PenSelects.ToPen.Changed)
            {
                UpdateCountPenSelects();
                _allowReturnReplacement = true;
            }
        }

        /// <summary>
        /// Brings LineTypeSet to the size given by the count field minus 1, because selector 1
        /// lives outside the list. It grows by inserting new selectors right after the last
        /// existing one, and shrinks by removing selectors from the end.
        /// </summary>
        private void UpdateCountLineTypes()
        {
            // For example, a count of 4 gives 3 list entries, for selectors 2, 3 and 4.
            int value = (int) ConnectField.LineTypes.CountLineTypes.Value - 1;
            // Growing case. All children are removed and then added back in their original order,
            // so that the new fields can be placed right after the last existing line-type
            // selector instead of at the end of the category.
            if (value > ConnectField.LineTypes.LineTypeSet.Count)
            {
                // A snapshot is needed because the category's children are changed while the loop
                // runs.
                List<PropertiesObject> objects = new List<PropertiesObject>();
                objects.AddRange(ConnectField.LineTypes.CountLineTypes.ParentCategory.Children);
                foreach (PropertiesObject obj in objects)
                {
                    ConnectField.LineTypes.CountLineTypes.ParentCategory.RemoveObject(obj);
                }

                // With count list entries, the last existing selector has the label "(count +
                // 1).". When the list is empty, that label is "1.", which belongs to
                // LineTypeSelect.
                int count = ConnectField.LineTypes.LineTypeSet.Count;
                foreach (PropertiesObject obj in objects)
                {
                    if (obj is StrakonLineTypeField)
                    {
                        StrakonLineTypeField bo = (StrakonLineTypeField) obj;
                        ConnectField.LineTypes.CountLineTypes.ParentCategory.AddObject(obj);
                        // Only the current last line-type selector matches. Because count rises
                        // inside the inner loop, no later object in the snapshot can match again.
                        if (bo.Label == (count + 1) + ". " + ReinforcementInputModelStrings.Linetype)
                        {
                            // Trace for a count change from 2 to 4: value is 3 and count is 1.
                            // After "2." is re-added, i runs from 2 to 3, creating "3." and "4.",
                            // and the list grows to 3 entries.
                            for (int i = count + 1; i <= value; i++)
                            {
                                int j = i + 1;
                                string label = j + ". " + ReinforcementInputModelStrings.Linetype;
                                // A stored profile choice is used for the new selector when one
                                // exists. A result of 0 is treated as "none stored", and the field
                                // then keeps its default value.
                                int profile_index = Profile.GetInt("BEW2000_LTYP_AUSWAHL" + j, 0);
                                StrakonLineTypeField sltf = new StrakonLineTypeField(ConnectField.LineTypes
                                    .CountLineTypes.ParentCategory,
                                    label,
                                    ReinforcementInputModelStrings.LinetypeHelp, null);
                                sltf.WithIndentation();
                                if (profile_index != 0) sltf.Value = profile_index;
                                ConnectField.LineTypes.LineTypeSet.Add(sltf);
                                count++;
                            }
                        }
                    }
                    else
                    {
                        ConnectField.LineTypes.CountLineTypes.ParentCategory.AddObject(obj);
                    }
                }
            }
            else if (value < ConnectField.LineTypes.LineTypeSet.Count)
            {
                // Shrinking case. Fields are removed from the end of the list and from the
                // category until the list holds value entries. For example, going from 4 to 2
                // removes the list entries at indices 2 and 1, which are "4." and "3.".
                int i = ConnectField.LineTypes.LineTypeSet.Count - 1;
                while (ConnectField.LineTypes.LineTypeSet.Count > value)
                {
                    ConnectField.LineTypes.CountLineTypes.ParentCategory.RemoveObject(
                        ConnectField.LineTypes.LineTypeSet[i]);
                    ConnectField.LineTypes.LineTypeSet.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Works the same way as UpdateCountLineTypes, except that value is the full count, because
        /// every pen selector is in the list.
        /// </summary>
        private void UpdateCountPenSelects()
        {
            int value = (int) ConnectField.PenSelects.CountPenSelects.Value;
            // A count of 0 is raised to 1, both in the field and locally, so that at least one pen
            // selector remains.
            if (value == 0)
            {
                ConnectField.PenSelects.CountPenSelects.Value = 1;
                value = 1;
            }

            // When growing, the anchor is the selector labelled "count.", which is the last
            // existing pen selector. For example, going from 2 to 3 matches "2." and then adds
            // "3.".
            if (value > ConnectField.PenSelects.PenSelectSet.Count)
            {
                List<PropertiesObject> objects = new List<PropertiesObject>();
                objects.AddRange(ConnectField.PenSelects.CountPenSelects.ParentCategory.Children);
                foreach (PropertiesObject obj in objects)
                {
                    ConnectField.PenSelects.CountPenSelects.ParentCategory.RemoveObject(obj);
                }

                int count = ConnectField.PenSelects.PenSelectSet.Count;
                foreach (PropertiesObject obj in objects)
                {
                    if (obj is StrakonPenField)
                    {
                        StrakonPenField bo = (StrakonPenField) obj;
                        ConnectField.PenSelects.CountPenSelects.ParentCategory.AddObject(obj);
                        if (bo.Label == count + ". " + ReinforcementInputModelStrings.PenSelect)
                        {
                            // New pen selectors continue the numbering straight after the anchor
                            // selector.
                            for (int i = count + 1; i <= value; i++)
                            {
                                string label = i + ". " + ReinforcementInputModelStrings.PenSelect;
                                // The profile key puts the number before the suffix. A stored
                                // value of 0 leaves the new field at its default.
                                int profile_index = Profile.GetInt("BEW2000_STIFT" + i + "_AUSWAHL", 0);
                                StrakonPenField spf = new StrakonPenField(ConnectField.PenSelects.CountPenSelects
                                        .ParentCategory,
                                    label,
                                    ReinforcementInputModelStrings.PenSelectHelp, null);
                                spf.WithIndentation();
                                if (profile_index != 0) spf.Value = profile_index;
                                ConnectField.PenSelects.PenSelectSet.Add(spf);
                                count++;
                            }
                        }
                    }
                    else
                    {
                        ConnectField.PenSelects.CountPenSelects.ParentCategory.AddObject(obj);
                    }
                }
            }
            else if (value < ConnectField.PenSelects.PenSelectSet.Count)
            {
                // Removes pen selectors from the end until the list length equals the new count.
                int i = ConnectField.PenSelects.PenSelectSet.Count - 1;
                while (ConnectField.PenSelects.PenSelectSet.Count > value)
                {
                    ConnectField.PenSelects.CountPenSelects.ParentCategory.RemoveObject(
                        ConnectField.PenSelects.PenSelectSet[i]);
                    ConnectField.PenSelects.PenSelectSet.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// After a count resize, this returns the same model once and clears the flag. Otherwise it
        /// returns null.
        /// </summary>
        public override PropertiesModel CreateReplacementModel()
        {
            if (_allowReturnReplacement)
            {
                _allowReturnReplacement = false;
                return this;
            }

            return null;
        }

        /// <summary>
        /// Opens the dialog for the given mode. It returns true and writes the values back only
        /// when the user presses OK. In CountViewSingleSettings mode, mirrorDiagonal is also
        /// updated on OK. In every other case, mirrorDiagonal is left untouched.
        /// </summary>
        public static bool ShowDialog(Mode mode, ref bool mirrorDiagonal)
        {
            ReinforcementInputModel model = new ReinforcementInputModel(mode);
            ReinforcementInputValueMapper mapper = new ReinforcementInputValueMapper(model);

            // Stored values are loaded before the dialog opens, so the fields start with the saved
            // settings.
            mapper.GetValues();

            // The caller's flag can only switch MirrorDiagonal on. When the flag is false, the
            // field keeps its default value.
            if (model._mode == Mode.CountViewSingleSettings & mirrorDiagonal)
            {
                model.RepresentationField.MirrorDiagonal.Value = true;
            }

            // The dialog runs on this model, so any count resizes or enable changes made while it
            // is open are reflected in the values that PutValues writes.
            DialogResult result = StrakonPropertiesDialog.ShowDialog(
                PropertiesDialogStyle.Pure, model,
                ReinforcementInputModelStrings.DialogName,
                "ReinforcementInputModelDialog", false);

            // Cancelling discards every edit. Neither the stored settings nor mirrorDiagonal are
            // changed.
            if (result == DialogResult.OK)
            {
                mapper.PutValues();
                if (model._mode == Mode.CountViewSingleSettings)
                {
                    mirrorDiagonal = model.RepresentationField.MirrorDiagonal.Value;
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Links each model field to a stored setting given by a type code, a key and a default
        /// value, with an optional converter. Boolean fields are stored through BoolTo10.
        /// </summary>
        public class ReinforcementInputValueMapper : StrakonValueMapper
        {
            private readonly ReinforcementInputModel _model;

            public ReinforcementInputValueMapper(ReinforcementInputModel model)
            {
                _model = model;
            }

            /// <summary>
            /// The mappings are produced lazily. The loop bounds read the count field's value when
            /// enumeration reaches them, so the number of selector mappings follows the current
            /// list sizes.
            /// </summary>
            protected override IEnumerable<IValueMapping> GetMappings()
            {
                // These connect mappings are produced in both modes, because the connect category
                // is always built.
                yield return Mapping(_model.ConnectField.SymbolLine,
                    StrasysVor("I*2__VAL", "BEW2000_SYM", "0"), BoolTo10);
                yield return Mapping(_model.ConnectField.EbtLine,
                    StrasysVor("I*2__VAL", "BEW2000_EBT", "0"), BoolTo10);
                yield return Mapping(_model.ConnectField.LineTypes.ToLinetype,
                    StrasysVor("I*2__VAL", "BEW2000_LTYP", "0"), BoolTo10);
                yield return Mapping(_model.ConnectField.LineTypes.ConnectToLineType,
                    StrasysVor("L____VAL", "BEW2000_LTYP_ANBINDEN", "1"), BoolTo10);
                yield return Mapping(_model.ConnectField.LineTypes.CountLineTypes,
                    StrasysVor("I*2__VAL", "BEW2000_LTYP_AUSWAHL_ANZAHL", "1"), Number);
                yield return Mapping(_model.ConnectField.LineTypes.LineTypeSelect,
                    StrasysVor("I*2__VAL", "BEW2000_LTYP_AUSWAHL", "1"), IntNumber);
                // Index i - 2 pairs the key suffix i with the label "i.". This relies on
                // LineTypeSet holding exactly count - 1 entries.
                for (var i = 2; i <= _model.ConnectField.LineTypes.CountLineTypes.Value; i++)
                {
                    yield return Mapping(_model.ConnectField.LineTypes.LineTypeSet[i - 2],
                        StrasysVor("I*2__VAL", "BEW2000_LTYP_AUSWAHL" + i, "1"), IntNumber);
                }

                yield return Mapping(_model.ConnectField.PenSelects.ToPen,
                    StrasysVor("I*2__VAL", "BEW2000_STIFT1", "0"), BoolTo10);
                yield return Mapping(_model.ConnectField.PenSelects.ConnectToPen,
                    StrasysVor("L____VAL", "BEW2000_STIFT_ANBINDEN", "1"), BoolTo10);
                yield return Mapping(_model.ConnectField.PenSelects.CountPenSelects,
                    StrasysVor("I*2__VAL", "BEW2000_STIFT_AUSWAHL_ANZAHL", "1"), Number);
                // Index i - 1 pairs the key "BEW2000_STIFT" + i + "_AUSWAHL" with the label "i.".
                // This relies on PenSelectSet holding exactly count entries.
                for (var i = 1; i <= _model.ConnectField.PenSelects.CountPenSelects.Value; i++)
                {
                    yield return Mapping(_model.ConnectField.PenSelects.PenSelectSet[i - 1],
                        StrasysVor("I*2__VAL", "BEW2000_STIFT" + i + "_AUSWAHL", "1"), IntNumber);
                }

                yield return Mapping(_model.ConnectField.EdgeDistHA,
                    StrasysVor("L____VAL", "BEW2000_RARAB_HA", "0"), BoolTo10);
                yield return Mapping(_model.ConnectField.EdgeDistNA,
                    StrasysVor("L____VAL", "BEW2000_RARAB_NA", "0"), BoolTo10);
                yield return Mapping(_model.ConnectField.InExistReinforcmt,
                    StrasysVor("I*2__VAL", "BEW2000_INBEW", "1"), BoolTo10);
                // This matches the branch taken in InitFields, so only fields that were actually
                // built are mapped. The search-area numbers have no converter, and each of them
                // carries its own stored default.
                if (_model._mode != Mode.CountViewSingleSettings)
                {
                    yield return Mapping(_model.SearchAreaField.SearchArrea,
                        StrasysVor("R*4__VAL", "BEW2000_SUBE", "20"));
                    yield return Mapping(_model.SearchAreaField.MaxIntrsectPoint,
                        StrasysVor("R*4__VAL", "BEW2000_BUEG", "10"));
                    yield return Mapping(_model.SearchAreaField.ArrowIntrsectPoint,
                        StrasysVor("R*4__VAL", "BEW2000_KBUEGAB", "5"));
                    yield return Mapping(_model.SearchAreaField.HookLength,
                        StrasysVor("R*4__VAL", "BEW2000_HAKEN", "15"));
                    yield return Mapping(_model.SearchAreaField.PointDistLegCor,
                        StrasysVor("R*4__VAL", "BEW2000_SKOR", "15"));
                    yield return Mapping(_model.SearchAreaField.PointDistCircleCor,
                        StrasysVor("R*4__VAL", "BEW2000_KREKOR", "3"));
                    yield return Mapping(_model.SearchAreaField.PointDistEdge,
                        StrasysVor("R*4__VAL", "BEW2000_PKTRABLR", "15"));
                    yield return Mapping(_model.SearchAreaField.DecPointIdent,
                        StrasysVor("R*4__VAL", "BEW2000_NAHPUNK", "2.5"));
                    yield return Mapping(_model.SearchAreaField.DecPointAfterIdent,
                        StrasysVor("R*4__VAL", "BEW2000_ZIEPUNK", "15"));
                    yield return Mapping(_model.SearchAreaField.DecCircleIdent,
                        StrasysVor("R*4__VAL", "BEW2000_NAHKREI", "0.7"));
                    yield return Mapping(_model.SearchAreaField.DecCircleAfterIdent,
                        StrasysVor("R*4__VAL", "BEW2000_ZIEKREI", "7"));
                }
                else
                {
                    // In count-view mode, only RequestAdditionalText is stored here.
                    // MirrorDiagonal travels through ShowDialog's ref parameter instead.
                    yield return Mapping(_model.RepresentationField.RequestAdditionalText,
                        StrasysVor("L____VAL", "MAT_NA_EINZ_ZUTXT", "0"), BoolTo10);
                }
            } 
        }
    }
}
