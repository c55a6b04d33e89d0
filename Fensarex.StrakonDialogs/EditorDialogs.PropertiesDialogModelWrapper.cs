/*
 * Turns the editor's properties dialog model (PropertiesDialogModel with its categories, fields
 * and buttons) into the grid-based PropertiesModel that the properties dialog shows, and keeps the
 * two in step. The constructor builds the grid's category and field tree from the model, and each
 * grid field keeps its model field in Tag. The CopyFrom* methods fill grid fields from those model
 * fields, and CopyToModel writes the edited grid values back. UpdateModel and OnConfirm push the
 * edits, let the model react, and then re-align the tree. Structural changes set _forcedRebuild,
 * which CreateReplacementModel reports until ResetReplacementModel clears it. Field and toolbar
 * buttons become actions whose clicks are routed to the model.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Fensarex.Editor;
using System.Linq;
using Fensarex.DialogsBase.PropertiesDialog;


namespace Fensarex.StrakonDialogs
{
    internal partial class EditorDialogs
    {

        private partial class PropertiesDialogModelWrapper : PropertiesModel
        {
            /// <summary>
            /// The wrapped editor model. The constructor assigns it once; after that every read of
            /// the model and every write-back goes through this reference.
            /// </summary>
            private PropertiesDialogModel _model;
            /// <summary>
            /// Set to true whenever a category or field is added, moved or removed in the grid
            /// tree. CreateReplacementModel reads it, and the constructor and ResetReplacementModel
            /// clear it.
            /// </summary>
            private bool _forcedRebuild;

            /// <summary>
            /// Passed to GetLabel on model categories and fields, so their labels are resolved
            /// through this provider and not read from the model objects directly.
            /// </summary>
            PropertyMetadataProvider _metadataProvider;

            /// <summary>
            /// Copies the part shared by categories and fields: label, help text and change flag.
            /// CopyFromField uses it, and so does the end of UpdateFromCategory for the category
            /// itself.
            /// </summary>
            private void CopyFromObject(PropertiesObject target, PropertiesDialogObject source)
            {
                // The label is the only part that needs the metadata provider; the help text and
                // the change flag are read straight from the model object.
                target.Label = source.GetLabel(_metadataProvider);
                target.HelpText = source.GetHelpText();
                target.Changed = source.IsChanged();
            }

            /// <summary>
            /// What every field takes from its model field: label, help text, change flag and
            /// enabling. The model's buttons become the field's actions; a click goes back to the model.
            /// </summary>
            private void CopyFromField(PropertiesField target, PropertiesDialogField source)
            {
                CopyFromObject(target, source);
                // Enabling exists only on fields, which is why it is copied here and not in
                // CopyFromObject.
                target.Enabled = source.IsEnabled();
                // Only grid fields that implement IFieldWithActions can show buttons. For any
                // other field type, the model's buttons are ignored.
                IFieldWithActions withActions = target as IFieldWithActions;
                // When the model reports no buttons, ActionDescriptors is not assigned, so
                // whatever list the field already held stays in place.
                if (withActions != null && source.GetButtons().Count > 0)
                {
                    var actions = new List<ActionDescriptor>();
                    foreach (PropertiesDialogButtonInfo button in source.GetButtons())
                    {
                        // Copying to a per-iteration local gives each lambda its own button to
                        // capture, so each action reports the button it was built for.
                        PropertiesDialogButtonInfo clicked = button;
                        // The model's icon id is cast straight to the 12x12 icon enum. The tooltip
                        // becomes the action's help text, and the click goes to OnButtonClick with
                        // both the grid field and the model field.
                        actions.Add(new ActionDescriptor((Fensarex.Imagery.IconId12X12)button.IconId(), new Action(() => OnButtonClick(target, source, clicked))) { HelpText = button.ToolTip() });
                    }
                    withActions.ActionDescriptors = actions;
                }
            }

            /// <summary>
            /// Hands the button name and the whole model to the model field's handler. A true
            /// return means the model changed something, and only then is this single grid field
            /// re-read. Other fields and the tree structure are not refreshed here.
            /// </summary>
            private void OnButtonClick(PropertiesField dialogField, PropertiesDialogField modelField, PropertiesDialogButtonInfo button)
            {
                if (modelField.OnButtonClick(button.Name(), _model))
                {
                    // UpdateFromObject re-copies only when the field's Tag still IsEqualTo the
                    // model field, so a field that has been re-tagged in the meantime is left
                    // alone.
                    UpdateFromObject(dialogField, modelField);
                }
            }

            private void CopyFromTextFieldWithFavorites(TextWithFavoritesAndActionsField target, PropertiesDialogTextField source)
            {
                // The shared part is copied first; then the value, the favorites list and the
                // editable flag.
                CopyFromField(target, source);
                target.Value = source.GetValue();
                target.SetFavorites(source.GetFavorites());
                target.Editable = source.Editable();
            }

            /// <summary>
            /// Optional variant of the text copy. A model field without a value is shown as a field
            /// with several differing values and empty text.
            /// </summary>
            private void CopyFromOptionalTextFieldWithFavorites(TextWithFavoritesAndActionsField target, PropertiesDialogOptionalTextField source)
            {
                CopyFromField(target, source);
                // HasMultipleValues is the negation of HasValue. For example, a selection of two
                // objects with different texts gives HasValue false, which shows the
                // multiple-values state.
                target.HasMultipleValues = !source.HasValue();
                if (source.HasValue())
                {
                    target.Value = source.GetValue();
                }
                else
                {
                    // The text is cleared so that a value left over from an earlier refresh is not
                    // shown next to the multiple-values state.
                    target.Value = "";
                }
                target.SetFavorites(source.GetFavorites());
                target.Editable = source.Editable();
            }

            private void CopyFromBoolField(BoolField target, PropertiesDialogBoolField source)
            {
                CopyFromField(target, source);
                target.Value = source.GetValue();
            }

            /// <summary>
            /// A null nullable bool means several differing values. The check box then shows the
            /// multiple-values state with false underneath.
            /// </summary>
            private void CopyFromOptionalBoolField(BoolField target, PropertiesDialogOptionalBoolField source)
            {
                CopyFromField(target, source);
                target.HasMultipleValues = !source.GetValue().HasValue;
                if (source.GetValue().HasValue)
                {
                    target.Value = source.GetValue().Value;
                }
                else
                {
                    target.Value = false;
                }
            }

            /// <summary>
            /// Fills a plain number field: value, decimal places, optional range and unit.
            /// </summary>
            private void CopyFromNumberField(NumberField target, PropertiesDialogNumberField source)
            {
                CopyFromField(target, source);
                target.Value = source.GetValue();
                target.DecimalPlaces = source.GetDecimalPlaces();
                // The range is applied only when min is strictly below max. For example, min 0 and
                // max 0 (or min 5 and max 1) call no WithRange, and whatever range the field
                // already had stays.
                if (source.GetMinValue() < source.GetMaxValue())
                {
                    target.WithRange(source.GetMinValue(), source.GetMaxValue());
                }
                // The unit is looked up by abbreviation. An unknown abbreviation gets an ad-hoc
                // Unit built from that same text, with UnitKind.None and 1.0, so the abbreviation
                // is still displayed.
                target.Unit = Fensarex.Util.Unit.ByAbbreviation(source.GetUnit()) ?? new Fensarex.Util.Unit(source.GetUnit(), Fensarex.Util.UnitKind.None, 1.0);
            }

            /// <summary>
            /// Optional variant without favorites. It copies only the value and the multiple-values
            /// state; decimal places, range and unit are not set here.
            /// </summary>
            private void CopyFromOptionalNumberField(NumberField target, PropertiesDialogOptionalNumberField source)
            {
                CopyFromField(target, source);
                target.HasMultipleValues = !source.GetValue().HasValue;
                if (source.GetValue().HasValue)
                {
                    target.Value = source.GetValue().Value;
                }
                else
                {
                    // A missing value is shown as 0 under the multiple-values state.
                    target.Value = 0;
                }
            }

            /// <summary>
            /// Same steps as CopyFromNumberField, plus the favorites list that made AddField choose
            /// this field type.
            /// </summary>
            private void CopyFromNumberFieldWithFavorites(NumberWithFavoritesAndActionsField target, PropertiesDialogNumberField source)
            {
                CopyFromField(target, source);
                target.Value = source.GetValue();
                target.DecimalPlaces = source.GetDecimalPlaces();
                if (source.GetMinValue() < source.GetMaxValue())
                {
                    target.WithRange(source.GetMinValue(), source.GetMaxValue());
                }
                target.Unit = Fensarex.Util.Unit.ByAbbreviation(source.GetUnit()) ?? new Fensarex.Util.Unit(source.GetUnit(), Fensarex.Util.UnitKind.None, 1.0);
                target.SetFavorites(source.GetFavorites());
            }

            /// <summary>
            /// Optional number field with favorites. Unlike the plain optional variant, it also
            /// copies decimal places, range, unit and favorites.
            /// </summary>
            private void CopyFromOptionalNumberFieldWithFavorites(NumberWithFavoritesAndActionsField target, PropertiesDialogOptionalNumberField source)
            {
                CopyFromField(target, source);

                target.HasMultipleValues = !source.GetValue().HasValue;
                if (source.GetValue().HasValue)
                {
                    target.Value = source.GetValue().Value;
                }
                else
                {
                    // Here a missing value becomes NaN, not 0 as in the plain optional number
                    // field.
                    target.Value = double.NaN;
                }
                target.DecimalPlaces = source.GetDecimalPlaces();
                if (source.GetMinValue() < source.GetMaxValue())
                {
                    target.WithRange(source.GetMinValue(), source.GetMaxValue());
                }
                target.Unit = Fensarex.Util.Unit.ByAbbreviation(source.GetUnit()) ?? new Fensarex.Util.Unit(source.GetUnit(), Fensarex.Util.UnitKind.None, 1.0);
                target.SetFavorites(source.GetFavorites());
            }

            /// <summary>
            /// Acts only when the target really is a ListField&lt;int&gt;; any other IListField is
            /// left untouched.
            /// </summary>
            private void CopyFromListField(IListField target, PropertiesDialogListField source)
            {
                if (target is ListField<int>)
                {
                    CopyFromField(target as ListField<int>, source);
                    (target as ListField<int>).Value = source.GetValue();
                    // The option list is rebuilt from scratch on every copy from the model's
                    // options, so options the model has dropped disappear. Each option keeps only
                    // its label and int value; the other constructor arguments are null.
                    ListFieldOptions<int> options = new ListFieldOptions<int>();
                    foreach (var option in source.GetOptions())
                    {
                        options.Add(new ListFieldOption<int>(option.GetLabel(), null, option.GetValue(), null, null));
                    }
                    (target as ListField<int>).SetOptions(options);
                }
            }

            /// <summary>
            /// Optional list field. A model value of null selects -1 and sets HasMultipleValues;
            /// otherwise the model's int is selected.
            /// </summary>
            private void CopyFromOptionalListField(IListField target, PropertiesDialogOptionalListField source)
            {
                if (target is ListField<int>)
                {
                    CopyFromField(target as ListField<int>, source);
                    if (source.GetValue().HasValue)
                    {
                        (target as ListField<int>).Value = source.GetValue().Value;
                    }
                    else
                    {
                        (target as ListField<int>).Value = -1;
                    }
                    (target as ListField<int>).HasMultipleValues = !source.GetValue().HasValue;
                    ListFieldOptions<int> options = new ListFieldOptions<int>();
                    foreach (var option in source.GetOptions())
                    {
                        options.Add(new ListFieldOption<int>(option.GetLabel(), null, option.GetValue(), null, null));
                    }
                    (target as ListField<int>).SetOptions(options);
                }
            }

            /// <summary>
            /// Copies the value only when the model has one. With a null model value, the grid
            /// field keeps whatever value it already held.
            /// </summary>
            private void CopyFromStrakonIndexField(TypedFieldWithFavoritesAndActions<int> target, PropertiesDialogStrakonIndexField source)
            {
                CopyFromField(target, source);
                if (source.GetValue().HasValue)
                {
                    target.Value = source.GetValue().Value;
                }
            }

            

            /// <summary>
            /// Fills the portions-definition field: value, the name of the dialog it opens, the
            /// distance column name, and the column unit looked up by abbreviation.
            /// </summary>
            private void CopyFromDialogField(GridPortionsDefinitionField target, PropertiesDialogPortionsDefinitionField source)
            {
                CopyFromField(target, source);
                target.Value = source.GetValue();
                target.DlgName = source.GetDialogName();
                target.DlgDistanceColumnName = source.GetDlgColumnName();
                target.DlgDistanceColumnUnit = Fensarex.Util.Unit.ByAbbreviation(source.GetDlgColumnUnit());
            }



            /// <summary>
            /// In the write-back direction only the change flag goes to the model. Label and help
            /// text flow from the model to the grid only.
            /// </summary>
            private void CopyToObject(PropertiesDialogObject target, PropertiesObject source)
            {
                target.SetChanged(source.Changed);
            }

            /// <summary>
            /// Adds the enabled state to the shared write-back.
            /// </summary>
            private void CopyToField(PropertiesDialogField target, PropertiesField source)
            {
                CopyToObject(target, source);
                target.SetEnabled(source.Enabled);
            }

            private void CopyToTextFieldWithFavorites(PropertiesDialogTextField target, TextWithFavoritesAndActionsField source)
            {
                CopyToField(target, source);
                target.SetValue(source.Value);
            }

            /// <summary>
            /// When the grid still shows several differing values, the model value is reset, so the
            /// model knows the user left it undecided.
            /// </summary>
            private void CopyToOptionalTextFieldWithFavorites(PropertiesDialogOptionalTextField target, TextWithFavoritesAndActionsField source)
            {
                CopyToField(target, source);
                if (source.HasMultipleValues)
                {
                    target.ResetValue();
                }
                else
                {
                    target.SetValue(source.Value);
                }
            }

            private void CopyToBoolField(PropertiesDialogBoolField target, BoolField source)
            {
                CopyToField(target, source);
                target.SetValue(source.Value);
            }

            /// <summary>
            /// Several differing values are written back as null, which mirrors
            /// CopyFromOptionalBoolField.
            /// </summary>
            private void CopyToOptionalBoolField(PropertiesDialogOptionalBoolField target, BoolField source)
            {
                CopyToField(target, source);
                if (source.HasMultipleValues)
                {
                    target.SetValue(null);
                }
                else
                {
                    target.SetValue(source.Value);
                }
            }

            private void CopyToNumberField(PropertiesDialogNumberField target, NumberField source)
            {
                CopyToField(target, source);
                target.SetValue(source.Value);
            }

            /// <summary>
            /// Same null-for-multiple rule as the bool variant, here for numbers.
            /// </summary>
            private void CopyToOptionalNumberField(PropertiesDialogOptionalNumberField target, NumberField source)
            {
                CopyToField(target, source);
                if (source.HasMultipleValues)
                {
                    target.SetValue(null);
                }
                else
                {
                    target.SetValue(source.Value);
                }
            }

            private void CopyToNumberFieldWithFavorites(PropertiesDialogNumberField target, NumberWithFavoritesAndActionsField source)
            {
                CopyToField(target, source);
                target.SetValue(source.Value);
            }
            /// <summary>
            /// Favorites variant of the optional number write-back. While the multiple-values state
            /// is shown, NaN from the read side is never written; null is written instead.
            /// </summary>
            private void CopyToOptionalNumberFieldWithFavorites(PropertiesDialogOptionalNumberField target, NumberWithFavoritesAndActionsField source)
            {
                CopyToField(target, source);
                if (source.HasMultipleValues)
                {
                    target.SetValue(null);
                }
                else
                {
                    target.SetValue(source.Value);
                }
            }

            private void CopyToListField(PropertiesDialogListField target, ListField<int> source)
            {
                CopyToField(target, source);
                target.SetValue(source.Value);
            }
            /// <summary>
            /// A list still in the multiple-values state writes null, not the -1 that
            /// CopyFromOptionalListField put in.
            /// </summary>
            private void CopyToOptionalListField(PropertiesDialogOptionalListField target, ListField<int> source)
            {
                CopyToField(target, source);
                if (source.HasMultipleValues)
                {
                    target.SetValue(null);
                }
                else
                {
                    target.SetValue(source.Value);
                }
            }

            /// <summary>
            /// The value is written unconditionally, even when the model had no value on the way in
            /// and the field kept an older one.
            /// </summary>
            private void CopyToStrakonIndexField(PropertiesDialogStrakonIndexField target, TypedFieldWithFavoritesAndActions<int> source)
            {
                CopyToField(target, source);
                target.SetValue(source.Value);
            }

            private void CopyToDialogField(PropertiesDialogPortionsDefinitionField target, GridPortionsDefinitionField source)
            {
                CopyToField(target, source);
                target.SetValue(source.Value);
            }
            
            

            /// <summary>
            /// Creates an empty grid field whose type fits the model field's class. Label, help
            /// text and values are left empty and are filled later through CopyFromField. Returns
            /// null for model field types with no grid counterpart.
            /// </summary>
            private PropertiesField AddField(PropertiesCategory parent, PropertiesDialogField field)
            {
                PropertiesField result = null;

                // The tests below are separate ifs, so if a model field matched several of them,
                // the last match would decide the grid field.
                if ((field is PropertiesDialogOptionalTextField) || (field is PropertiesDialogTextField))
                {
                    result = new TextWithFavoritesAndActionsField(parent, "", "", new List<ActionDescriptor>());
                }
                if (field is PropertiesDialogBoolField)
                {
                    result = new BoolField(parent, "", "");
                }
                if (field is PropertiesDialogOptionalBoolField)
                {
                    result = new BoolField(parent, "", "");
                }
                // The optional number class is tested first, with an else-if before the
                // non-optional one. Within each branch, an empty favorites list gives a plain
                // NumberField and a non-empty one the favorites variant. The type is fixed at
                // creation, so favorites that appear later do not change it.
                if (field is PropertiesDialogOptionalNumberField)
                {
                    if ((field as PropertiesDialogOptionalNumberField).GetFavorites().Count == 0)
                    {
                        result = new NumberField(parent, "", "");
                    }
                    else
                    {
                        result = new NumberWithFavoritesAndActionsField(parent, "", "", new List<ActionDescriptor>());
                    }
                }
                else if (field is PropertiesDialogNumberField)
                {
                    if ((field as PropertiesDialogNumberField).GetFavorites().Count == 0)
                    {
                        result = new NumberField(parent, "", "");
                    }
                    else
                    {
                        result = new NumberWithFavoritesAndActionsField(parent, "", "", new List<ActionDescriptor>());
                    }
                }

                if (field is PropertiesDialogStrakonIndexField)
                {
                    // GetType() here is the index field's own method, and its result is compared
                    // with the PEN and LINETYPE kinds. Any other kind creates no field.
                    if ((field as PropertiesDialogStrakonIndexField).GetType() == PropertiesDialogStrakonIndexField.Type.PEN)
                    {
                        result = new Fensarex.StrakonDialogs.PropertiesDialog.StrakonPenField(parent, "", "");
                    }
                    else if ((field as PropertiesDialogStrakonIndexField).GetType() == PropertiesDialogStrakonIndexField.Type.LINETYPE)
                    {
                        result = new Fensarex.StrakonDialogs.PropertiesDialog.StrakonLineTypeField(parent, "", "");
                    }
                }

                if (field is PropertiesDialogListField || field is PropertiesDialogOptionalListField)
                {
                    result = new ListField<int>(parent, "", "", null);
                }

                if (field is PropertiesDialogPortionsDefinitionField)
                {
                    result = new GridPortionsDefinitionField(parent, "", "");
                }

                if (result != null)
                {
                    // Tagging the grid field with its model field is what the later dispatch in
                    // CopyFromField, CopyToModel, UpdateFromObject and findDialogField relies on.
                    result.Tag = field;
                }

                return result;
            }

            /// <summary>
            /// Picks the right copy method from the pair of grid field class and Tag class. A grid
            /// class whose Tag has an unexpected class falls through without copying anything.
            /// </summary>
            private void CopyFromField(PropertiesField field)
            {
                if (field is TextWithFavoritesAndActionsField)
                {
                    if (field.Tag is PropertiesDialogTextField)
                    {
                        CopyFromTextFieldWithFavorites(field as TextWithFavoritesAndActionsField, field.Tag as PropertiesDialogTextField);
                    }
                    else if (field.Tag is PropertiesDialogOptionalTextField)
                    {
                        CopyFromOptionalTextFieldWithFavorites(field as TextWithFavoritesAndActionsField, field.Tag as PropertiesDialogOptionalTextField);
                    }
                }
                else if (field is BoolField)
                {
                    if (field.Tag is PropertiesDialogBoolField)
                    {
                        CopyFromBoolField(field as BoolField, field.Tag as PropertiesDialogBoolField);
                    }
                    else if (field.Tag is PropertiesDialogOptionalBoolField)
                    {
                        CopyFromOptionalBoolField(field as BoolField, field.Tag as PropertiesDialogOptionalBoolField);
                    }
                }
                else if (field is NumberWithFavoritesAndActionsField)
                {
                    if (field.Tag is PropertiesDialogNumberField)
                    {
                        CopyFromNumberFieldWithFavorites(field as NumberWithFavoritesAndActionsField, field.Tag as PropertiesDialogNumberField);
                    }
                    else if (field.Tag is PropertiesDialogOptionalNumberField)
                    {
                        CopyFromOptionalNumberFieldWithFavorites(field as NumberWithFavoritesAndActionsField, field.Tag as PropertiesDialogOptionalNumberField);
                    }
                }
                else if (field is NumberField)
                {
                    if (field.Tag is PropertiesDialogNumberField)
                    {
                        CopyFromNumberField(field as NumberField, field.Tag as PropertiesDialogNumberField);
                    }
                    else if (field.Tag is PropertiesDialogOptionalNumberField)
                    {
                        CopyFromOptionalNumberField(field as NumberField, field.Tag as PropertiesDialogOptionalNumberField);
                    }
                }
                else if (field is ListField<int>)
                {
                    if (field.Tag is PropertiesDialogListField)
                    {
                        CopyFromListField(field as ListField<int>, field.Tag as PropertiesDialogListField);
                    }
                    else if (field.Tag is PropertiesDialogOptionalListField)
                    {
                        CopyFromOptionalListField(field as ListField<int>, field.Tag as PropertiesDialogOptionalListField);
                    }
                }
                else if (field is TypedFieldWithFavoritesAndActions<int>) // hier kommen nur noch die Color- und Linetype-Felder an
                {
                    if (field.Tag is PropertiesDialogStrakonIndexField)
                    {
                        CopyFromStrakonIndexField(field as TypedFieldWithFavoritesAndActions<int>, field.Tag as PropertiesDialogStrakonIndexField);
                    }
                }
                else if (field is GridPortionsDefinitionField)
                {
                    // This branch casts the Tag with as and does not test its class first.
                    CopyFromDialogField(field as GridPortionsDefinitionField, field.Tag as PropertiesDialogPortionsDefinitionField);
                }
            }

            /// <summary>
            /// Writes every grid field's current state back into the model field held in its Tag.
            /// The dispatch mirrors CopyFromField, so a new field type needs a branch in both
            /// places.
            /// </summary>
            private void CopyToModel()
            {
                foreach (PropertiesField field in GetFields())
                {
                    if (field is TextWithFavoritesAndActionsField)
                    {
                        if (field.Tag is PropertiesDialogTextField)
                        {
                            CopyToTextFieldWithFavorites(field.Tag as PropertiesDialogTextField, field as TextWithFavoritesAndActionsField);
                        }
                        else if (field.Tag is PropertiesDialogOptionalTextField)
                        {
                            CopyToOptionalTextFieldWithFavorites(field.Tag as PropertiesDialogOptionalTextField, field as TextWithFavoritesAndActionsField);
                        }
                    }
                    else if (field is BoolField)
                    {
                        if (field.Tag is PropertiesDialogBoolField)
                        {
                            CopyToBoolField(field.Tag as PropertiesDialogBoolField, field as BoolField);
                        }
                        else if (field.Tag is PropertiesDialogOptionalBoolField)
                        {
                            CopyToOptionalBoolField(field.Tag as PropertiesDialogOptionalBoolField, field as BoolField);
                        }
                    }
                    else if (field is NumberWithFavoritesAndActionsField)
                    {
                        if (field.Tag is PropertiesDialogNumberField)
                        {
                            CopyToNumberFieldWithFavorites(field.Tag as PropertiesDialogNumberField, field as NumberWithFavoritesAndActionsField);
                        }
                        else if (field.Tag is PropertiesDialogOptionalNumberField)
                        {
                            CopyToOptionalNumberFieldWithFavorites(field.Tag as PropertiesDialogOptionalNumberField, field as NumberWithFavoritesAndActionsField);
                        }
                    }
                    else if (field is NumberField)
                    {
                        if (field.Tag is PropertiesDialogNumberField)
                        {
                            CopyToNumberField(field.Tag as PropertiesDialogNumberField, field as NumberField);
                        }
                        else if (field.Tag is PropertiesDialogOptionalNumberField)
                        {
                            CopyToOptionalNumberField(field.Tag as PropertiesDialogOptionalNumberField, field as NumberField);
                        }
                    }
                    else if (field is ListField<int>)
                    {
                        if (field.Tag is PropertiesDialogListField)
                        {
                            CopyToListField(field.Tag as PropertiesDialogListField, field as ListField<int>);
                        }
                        else if (field.Tag is PropertiesDialogOptionalListField)
                        {
                            CopyToOptionalListField(field.Tag as PropertiesDialogOptionalListField, field as ListField<int>);
                        }
                    }
                    else if ((field is Fensarex.StrakonDialogs.PropertiesDialog.StrakonPenField) || (field is Fensarex.StrakonDialogs.PropertiesDialog.StrakonLineTypeField))
                    {
                        if (field.Tag is PropertiesDialogStrakonIndexField)
                        {
                            CopyToStrakonIndexField(field.Tag as PropertiesDialogStrakonIndexField, field as TypedFieldWithFavoritesAndActions<int>);
                        }
                    }
                    else if (field is GridPortionsDefinitionField)
                    {
                        CopyToDialogField(field.Tag as PropertiesDialogPortionsDefinitionField, field as GridPortionsDefinitionField);
                    }
                }
            }

            /// <summary>
            /// Refreshes one grid object from its model object. Categories recurse into
            /// UpdateFromCategory; fields are refreshed only when their Tag still matches.
            /// </summary>
            private void UpdateFromObject(PropertiesObject target, PropertiesDialogObject source)
            {
                if (target is PropertiesCategory)
                {
                    if (source is PropertiesDialogCategory)
                    {
                        UpdateFromCategory(target as PropertiesCategory, source as PropertiesDialogCategory);
                    }
                }
                else if (target is PropertiesField)
                {
                    PropertiesField field = target as PropertiesField;
                    // A field whose Tag holds no model field is never refreshed.
                    if (!(field.Tag is PropertiesDialogField))
                    {
                        return;
                    }
                    // Only when the old model field IsEqualTo the new one is the Tag swapped for
                    // the fresh model object. From then on, CopyToModel writes into the current
                    // model instance and not into a stale one.
                    if ((field.Tag as PropertiesDialogField).IsEqualTo(source))
                    {
                        field.Tag = source;
                        CopyFromField(field);
                    }
                }
            }

            /// <summary>
            /// Linear search of a category's children from startIndex for a sub-category with
            /// exactly the same label and help text. Fields are skipped, and the first match wins
            /// when there are duplicates. The caller passes its current position, so children
            /// already placed before it are never reused.
            /// </summary>
            private int? findDialogCategory(PropertiesCategory category, int startIndex, string categoryLabel, string categoryHelpText)
            {
                for (int i = startIndex; i < category.Children.Count(); i++)
                {
                    if (category.Children.ElementAt(i) is PropertiesCategory)
                    {
                        if ((category.Children.ElementAt(i).Label == categoryLabel)
                            && (category.Children.ElementAt(i).HelpText == categoryHelpText))
                        {
                            return i;
                        }
                    }
                }
                return null;
            }



            /// <summary>
            /// Same search for fields, matched by IsEqualTo against each child field's Tag.
            /// Children whose Tag holds no model field never match.
            /// </summary>
            private int? findDialogField(PropertiesCategory category, int startIndex, PropertiesDialogField field)
            {
                for (int i = startIndex; i < category.Children.Count(); i++)
                {
                    if (category.Children.ElementAt(i) is PropertiesField)
                    {
                        object Tag = (category.Children.ElementAt(i) as PropertiesField).Tag;
                        if (Tag is PropertiesDialogField)
                        {
                            if ((Tag as PropertiesDialogField).IsEqualTo(field))
                            {
                                return i;
                            }
                        }
                    }
                }
                return null;
            }

            /// <summary>
            /// Returns the index of a matching sub-category at or after minIndex. If none exists,
            /// it creates one under parent and returns the child count read before creation, so the
            /// caller expects the new category at the end.
            /// </summary>
            private int? FindOrAssignCategory(PropertiesCategory parent, PropertiesDialogCategory category, int minIndex)
            {
                string categoryHelpText = category.GetHelpText();
                // as int? yields null when the help image id is null or not an int, and then no
                // help image is set.
                int? categoryHelpImageId = category.GetHelpImageId() as int?;

                string categoryLabel = category.GetLabel(_metadataProvider);
                int? res1 = findDialogCategory(parent, minIndex, categoryLabel, categoryHelpText);
                if (!res1.HasValue)
                {
                    res1 = parent.Children.Count();
                    var newCategory = new PropertiesCategory(parent, categoryLabel, categoryHelpText);

                    if (categoryHelpImageId.HasValue)
                    {
                        // An id that the HelpImageId enum does not define is replaced by 3 before
                        // the cast.
                        if (!Enum.IsDefined(typeof(Fensarex.Imagery.HelpImageId), categoryHelpImageId))
                        {
                            categoryHelpImageId = 3;
                        }
                        newCategory.WithHelpImage((Fensarex.Imagery.HelpImageId)categoryHelpImageId.Value);
                    }

                    // A new category changes the tree structure, so the dialog is told to rebuild.
                    _forcedRebuild = true;

                }
                return res1;
            }

            /// <summary>
            /// Returns the index of the child field matching the model field at or after minIndex.
            /// Otherwise it adds a new grid field at the end and returns its index, or null when
            /// AddField knows no grid type for this model field.
            /// </summary>
            private int? FindOrAssignField(PropertiesCategory parent, PropertiesDialogField field, int minIndex)
            {
                int? res1 = findDialogField(parent, minIndex, field);
                int? fieldHelpImageId = field.GetHelpImageId() as int?;
                // An existing field is reused as it is: no help image is set and the rebuild flag
                // is not touched.
                if (res1.HasValue)
                {
                    return res1;
                }

                // Read before AddField, so that it is the index the new field takes at the end of
                // the children.
                int count = parent.Children.Count();

                PropertiesField ns = AddField(parent, field);

                // The help image is set only when AddField created a grid field.
                if (ns != null && fieldHelpImageId.HasValue)
                {
                    if (!Enum.IsDefined(typeof(Fensarex.Imagery.HelpImageId), fieldHelpImageId))
                    {
                        fieldHelpImageId = 3;
                    }
                    ns.WithHelpImage((Fensarex.Imagery.HelpImageId)fieldHelpImageId.Value);
                }

                _forcedRebuild = true;

                if (ns != null)
                {
                    return count;
                }

                // Null makes UpdateFromCategory count this model child as skipped.
                return null;
            }

            /// <summary>
            /// Aligns a category's children with the model's children. Example: model [A, B, C] and
            /// grid [B, X]. A is created and moved to 0, giving [A, B, X]; B is found at 1; C is
            /// created at 3 and moved to 2, giving [A, B, C, X]; the trim then removes X.
            /// </summary>
            private void UpdateFromCategory(PropertiesCategory target, PropertiesDialogCategory source)
            {
                var modelChildren = source.GetChildren();
                // Counts model children without a grid counterpart, so grid positions do not
                // advance for them. With model [A, U, B] where U has no grid type, B is placed at
                // position 1.
                int skipped = 0;

                // Children are aligned with the model in order: each model child is found or
                // created, then moved to its position before it is updated.
                for (int i = 0; i < modelChildren.Count(); i += 1)
                {
                    PropertiesDialogObject modelChild = source.GetChildren()[i];
                    int pos = i - skipped;

                    int? hr = null;

                    if (modelChild is PropertiesDialogCategory)
                    {
                        hr = FindOrAssignCategory(target, modelChild as PropertiesDialogCategory, pos);
                    }
                    else if (modelChild is PropertiesDialogField)
                    {
                        hr = FindOrAssignField(target, modelChild as PropertiesDialogField, pos);
                    }

                    if (!hr.HasValue)
                    {
                        skipped += 1;
                        continue;
                    }

                    // A child found or created further back is moved forward to its position, and
                    // that is a structural change.
                    if (hr.Value != pos)
                    {
                        target.MoveObject(hr.Value, pos);
                        _forcedRebuild = true;
                    }
                    // The update runs after the move, so the child at pos is the one just matched.
                    UpdateFromObject(target.Children.ElementAt(pos), modelChild);
                }

                // Children left over after all model children are placed sit at the end and are
                // removed from the back. The target count is the model count minus the skipped
                // ones.
                while (target.Children.Count() > modelChildren.Count - skipped)
                {
                    target.RemoveObject(target.Children.ElementAt(target.Children.Count() - 1));
                    _forcedRebuild = true;
                }

                // The category's own label, help text and change flag are copied after its
                // children, followed by its expanded state.
                CopyFromObject(target, source);
                target.Expanded = source.isExpanded();
            }

            /// <summary>
            /// Top-level version of the category search. It looks through the wrapper's Categories
            /// rather than a category's children, and matches by the same label and help text rule.
            /// </summary>
            new private int? findDialogCategory(int startIndex, string categoryLabel, string categoryHelpText)
            {
                for (int i = startIndex; i < this.Categories.Count(); i++)
                {
                    if ((this.Categories.ElementAt(i).Label == categoryLabel)
                        && (this.Categories.ElementAt(i).HelpText == categoryHelpText))
                    {
                        return i;
                    }
                }
                return null;
            }

            /// <summary>
            /// Returns the id unchanged when the HelpImageId enum defines it; otherwise it returns
            /// 3, the same fallback used inline elsewhere.
            /// </summary>
            private int CheckHelpImageId(int inputId)
            {
                if (Enum.IsDefined(typeof(Fensarex.Imagery.HelpImageId), inputId))
                {
                    return inputId;
                }
                return 3;
            }

            /// <summary>
            /// Top-level counterpart of UpdateFromCategory. Each model category is found from
            /// position i onward or created, moved to i, and then refreshed recursively. Surplus
            /// grid categories are removed from the end afterwards.
            /// </summary>
            private void UpdateFromModel()
            {
                List<PropertiesDialogCategory> modelCategories = _model.GetCategories();

                for (int i = 0; i < modelCategories.Count; i++)
                {
                    string categoryHelpText = modelCategories[i].GetHelpText();
                    int? categoryHelpImageId = modelCategories[i].GetHelpImageId() as int?;

                    string categoryLabel = modelCategories[i].GetLabel(_metadataProvider);
                    // Starting the search at i keeps categories already placed at 0..i-1 from
                    // being matched a second time.
                    int? res1 = findDialogCategory(i, categoryLabel, categoryHelpText);
                    if (!res1.HasValue)
                    {
                        // The category count before construction is the new category's index when
                        // the category is appended to the wrapper.
                        res1 = Categories.Count();
                        var cat = new PropertiesCategory(this, categoryLabel, categoryHelpText);

                        if (categoryHelpImageId.HasValue)
                        {
                            if (!Enum.IsDefined(typeof(Fensarex.Imagery.HelpImageId), categoryHelpImageId))
                            {
                                categoryHelpImageId = 3;
                            }
                            cat.WithHelpImage((Fensarex.Imagery.HelpImageId)categoryHelpImageId.Value);
                        }

                    }
                    if (res1.Value != i)
                    {
                        this.MoveCategory(res1.Value, i);
                        _forcedRebuild = true;
                    }
                    // The category at i is the matched one here because it was moved into place on
                    // the line before.
                    UpdateFromCategory(this.Categories.ElementAt(i), modelCategories[i]);
                }

                // Every model category gets a grid category, so the categories to keep are exactly
                // the model's count; there is no skip counter here.
                while (this.Categories.Count() > modelCategories.Count())
                {
                    this.RemoveCategory(this.Categories.ElementAt(this.Categories.Count() - 1));
                    _forcedRebuild = true;
                }
            }

            /// <summary>
            /// The order matters: grid edits first go into the model, the model then recomputes,
            /// and the tree is re-read. Reversing the first and last steps would overwrite the
            /// user's edits with stale model values.
            /// </summary>
            public override void UpdateModel(PropertiesUpdateReason updateReason)
            {
                // The update reason is not passed on; the same three steps run for every reason.
                CopyToModel();
                _model.UpdateModel();
                UpdateFromModel();
            }

            /// <summary>
            /// Writes the grid's edits back, then lets the model decide whether the dialog stays
            /// open. Only when it answers YES is the tree refreshed and the dialog kept open; any
            /// other answer closes it without a refresh.
            /// </summary>
            public override Fensarex.DialogsBase.PropertiesDialog.KeepDialogOpen OnConfirm()
            {
                CopyToModel();
                if (_model.OnConfirm() == Fensarex.Editor.KeepDialogOpen.YES)
                {
                    UpdateFromModel();
                    // The editor's KeepDialogOpen and the dialog library's KeepDialogOpen are
                    // separate enums, so the answer is mapped explicitly.
                    return Fensarex.DialogsBase.PropertiesDialog.KeepDialogOpen.YES;
                }
                return Fensarex.DialogsBase.PropertiesDialog.KeepDialogOpen.NO;
            }

            /// <summary>
            /// Returns this same wrapper, and not a new model, when the structure changed since the
            /// last reset, so the dialog rebuilds its grid from it. Otherwise it returns null.
            /// </summary>
            public override PropertiesModel CreateReplacementModel()
            {
                if (_forcedRebuild)
                {
                    return this;
                }

                return null;
            }

            public override void ResetReplacementModel()
            {
                _forcedRebuild = false;
            }

            /// <summary>
            /// The suffix comes from the model on every read; nothing is cached.
            /// </summary>
            public override string Suffix
            {
                get { return _model.Suffix(); }
            }

            /// <summary>
            /// Both fields must be assigned before UpdateFromModel, which reads the model and
            /// resolves labels through the provider. The action groups are built last, once _model
            /// is set.
            /// </summary>
            public PropertiesDialogModelWrapper(PropertyMetadataProvider metadataProvider, PropertiesDialogModel model)
            {
                _metadataProvider = metadataProvider;
                _model = model;
                _forcedRebuild = false;
                UpdateFromModel();
                InitializeRootActionGroups();
            }

            /// <summary>
            /// A toolbar click that the model answers with true re-reads the whole tree, unlike a
            /// field button, which refreshes a single field.
            /// </summary>
            private void OnToolbarButtonClick(PropertiesDialogButtonInfo button)
            {
                if (_model.OnToolbarButtonClick(button.Name()))
                {
                    UpdateFromModel();
                }
            }

            /// <summary>
            /// Builds the toolbar: the first group holds one action per model toolbar button, and
            /// the second holds the standard search group.
            /// </summary>
            protected override void InitializeRootActionGroups()
            {
                // While _model is still null, for example in a call made before the constructor
                // assigns it, nothing is built.
                if (_model == null)
                {
                    return;
                }

                this.RootActionsGroup1 = new List<BasicRootActionDescriptor>();
                foreach (var b in _model.GetToolbarButtons())
                {
                    // Per-iteration copy, so each toolbar lambda captures its own button.
                    PropertiesDialogButtonInfo buttonInfo = b;
                    // The model's icon id is cast directly to the 16x16 icon enum, while field
                    // buttons use the 12x12 enum.
                    Fensarex.Imagery.IconId16X16 icon = (Fensarex.Imagery.IconId16X16)b.IconId();
                    this.RootActionsGroup1.Add(new RootActionDescriptorDirectcall(icon, new Action(() => OnToolbarButtonClick(buttonInfo)))
                    {
                        HelpText = b.ToolTip()
                    });
                }

                this.RootActionsGroup2 = this.StandardRightGroup(RightGroupType.Search, null);
            }
        }
    }
}
