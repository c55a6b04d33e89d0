/*
 * The model drives a quick-select form with four parts: a property list taken from the property
 * holder, an operator list that depends on the chosen property's value type, one value editor per
 * value type of which only the matching one is shown, and a selection behavior list. Construction
 * first builds every field and then restores the previous choice from a static record that all
 * instances share. UpdateModel rebuilds the operator options and switches the visible editor when
 * the property changes, and writes the editor's value back into the selected property object.
 * GetQuickSelectData writes that value once more, stores the current choice for the next dialog
 * and returns it.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Editor;
using System;
using System.Collections.Generic;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    class QuickSelectPropertiesModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Holds the selected Property object itself; the operator list, the active editor and the
        /// value copying all branch on its runtime PropertyFor&lt;T&gt; type.
        /// </summary>
        private ListField<Property> _propertyField;
        private ListField<Operator> _operatorField;
        /// <summary>
        /// Editors sit at fixed indexes: 0 bool, 1 number (shared by int and double), 2 text, 3
        /// date selection, 4 part type; SetActiveValueField relies on exactly this order.
        /// </summary>
        private List<PropertiesField> _valueFields;
        /// <summary>
        /// Set by SetActiveValueField; if a property matches none of its six type branches, this
        /// keeps whatever editor it held before.
        /// </summary>
        private PropertiesField _activeValueField;
        private ListField<SelectionBehavior> _behaviorField;
        /// <summary>
        /// Static, so the last choice outlives each dialog instance; before any dialog has finished
        /// it means no property, Equals and SelectionAdd.
        /// </summary>
        private static QuickSelection _lastQuickSelection = new QuickSelection { Prop = null, Op = Operator.Equals, Behavior = SelectionBehavior.SelectionAdd };

        public struct QuickSelection
        {
            public Property Prop;
            public Operator Op;
            public SelectionBehavior Behavior;
        }


        public QuickSelectPropertiesModel(PropertyMetadataProvider metadataProvider, PropertyHolder propertyHolder)
        {
            // Order matters: SetQuickSelectData reads _propertyField, _operatorField and
            // _valueFields, which only exist after InitFields.
            this.InitFields(metadataProvider, propertyHolder);
            this.SetQuickSelectData(metadataProvider);
        }

        private void InitFields(PropertyMetadataProvider metadataProvider, PropertyHolder propertyHolder)
        {
            var builder = new StrakonPropertiesModelBuilder(this);

            PropertiesCategory category = builder.RootCategory(QuickSelectPropertiesStrings.Searchkriteria, QuickSelectPropertiesStrings.Searchkriteria);
            var propertyNames = this.GetPropertyNameList(metadataProvider, propertyHolder);
            // The first option is preselected, so the property list is expected to hold at least
            // one entry; an empty list makes propertyNames[0] throw.
            builder.ListField(out _propertyField, QuickSelectPropertiesStrings.Properties, "", propertyNames).Value = propertyNames[0].Value;
            // Created without options; SetQuickSelectData fills them once the selected property is
            // known.
            builder.ListField(out _operatorField, QuickSelectPropertiesStrings.Operators, "");
            this.InitValueFields(category);
            builder.ListField(out _behaviorField, QuickSelectPropertiesStrings.Selectionbehavior, "", this.GetBehaviorList());
        }

        private void InitValueFields(PropertiesCategory category)
        {
            // All editors start hidden and share the same label; DecimalPlaces 2 applies to both
            // int and double values because they use the same number field.
            _valueFields = new List<PropertiesField>
            {
                new BoolField(category, QuickSelectPropertiesStrings.Value, string.Empty) { Visible = false },
                new NumberField(category, QuickSelectPropertiesStrings.Value, string.Empty) { DecimalPlaces = 2, Visible = false },
                new TextField(category, QuickSelectPropertiesStrings.Value, string.Empty) { Visible = false },
                new DateSelectionField(category, QuickSelectPropertiesStrings.Value, string.Empty) { Visible = false },
                new PrefabSettingsModel.PartTypeAdministrationField(category, QuickSelectPropertiesStrings.Value, string.Empty) { Visible = false },
            };
        }

        private void SetActiveValueField(Property property)
        {
            // int and double deliberately resolve to the same number editor at index 1.
            if (property is PropertyFor<int>)
            {
                _activeValueField = _valueFields[1];
            }
            else if (property is PropertyFor<double>)
            {
                _activeValueField = _valueFields[1];
            }
            else if (property is PropertyFor<bool>)
            {
                _activeValueField = _valueFields[0];
            }
            else if (property is PropertyFor<string>)
            {
                _activeValueField = _valueFields[2];
            }
            else if (property is PropertyFor<DateTime>)
            {
                _activeValueField = _valueFields[3];
            }
            else if (property is PropertyFor<PartType>)
            {
                _activeValueField = _valueFields[4];
            }

            // Afterwards only the active editor is visible, so the form shows a single value input
            // matching the property type.
            foreach (var field in _valueFields)
            {
                if (field != _activeValueField)
                {
                    field.Visible = false;
                }
                else
                {
                    field.Visible = true;
                }
            }
        }

        /// <summary>
        /// Groups properties by display name so that properties sharing one can be told apart in
        /// the list.
        /// </summary>
        private ListFieldOptions<Property> GetPropertyNameList(PropertyMetadataProvider metadataProvider, PropertyHolder propertyHolder)
        {
            var properties = new Dictionary<string, List<Property>>();
            ListFieldOptions<Property> propertyNameList = new ListFieldOptions<Property>();

            foreach (Property property in propertyHolder.GetProperties().GetProperties())
            {
                var displayString = metadataProvider.GetDisplayName(property);
                if (properties.ContainsKey(displayString))
                {
                    properties[displayString].Add(property);
                }
                else
                {
                    List<Property> propList = new List<Property>();
                    propList.Add(property);
                    properties.Add(displayString, propList);
                }
            }

            foreach (var pair in properties)
            {
                // A display name used by one property is listed as is.
                if (pair.Value.Count == 1)
                {
                    propertyNameList.Add(new ListFieldOption<Property>(pair.Key, null, pair.Value[0], null, null));
                }
                else
                {
                    foreach (var prop in pair.Value)
                    {
                        string text = pair.Key;

                        // Inside a shared display name, each property whose name differs from it
                        // gets the name appended without a space, e.g. display "Length" with names
                        // "Length" and "Len" gives "Length" and "Length(Len)".
                        if (prop.GetName() != metadataProvider.GetDisplayName(prop))
                        {
                            text = text + "(" + prop.GetName() + ")";
                        }

                        propertyNameList.Add(new ListFieldOption<Property>(text, null, prop, null, null));
                    }
                }
            }

            return propertyNameList;
        }

        /// <summary>
        /// Builds the operators allowed for the selected property's runtime type; any other type
        /// yields an empty list.
        /// </summary>
        private ListFieldOptions<Operator> GetOperatorList()
        {
            ListFieldOptions<Operator> operatorList = new ListFieldOptions<Operator>();

            if (this._propertyField.Value is PropertyFor<bool>)
            {
                operatorList.Add(new ListFieldOption<Operator>(QuickSelectPropertiesStrings.Equality, null, Operator.Equals, null, null));
            }
            else if (this._propertyField.Value is PropertyFor<int> || this._propertyField.Value is PropertyFor<double>)
            {
                operatorList.Add(new ListFieldOption<Operator>(QuickSelectPropertiesStrings.Equality, null, Operator.Equals, null, null));
                operatorList.Add(new ListFieldOption<Operator>(QuickSelectPropertiesStrings.Less, null, Operator.LessThan, null, null));
                operatorList.Add(new ListFieldOption<Operator>(QuickSelectPropertiesStrings.Less_Equals, null, Operator.LessThanOrEqual, null, null));
                operatorList.Add(new ListFieldOption<Operator>(QuickSelectPropertiesStrings.Greater, null, Operator.GreaterThan, null, null));
                operatorList.Add(new ListFieldOption<Operator>(QuickSelectPropertiesStrings.Greater_Equals, null, Operator.GreaterThanOrEqual, null, null));
            }
            else if (this._propertyField.Value is PropertyFor<string>)
            {
                operatorList.Add(new ListFieldOption<Operator>(QuickSelectPropertiesStrings.Is_Equal, null, Operator.Equals, null, null));
                operatorList.Add(new ListFieldOption<Operator>(QuickSelectPropertiesStrings.Contain, null, Operator.Contains, null, null));
            }
            else if (this._propertyField.Value is PropertyFor<PartType>)
            {
                operatorList.Add(new ListFieldOption<Operator>(QuickSelectPropertiesStrings.Equality, null, Operator.Equals, null, null));
            }
            else if (this._propertyField.Value is PropertyFor<DateTime>)
            {
                operatorList.Add(new ListFieldOption<Operator>(QuickSelectPropertiesStrings.Is_Equal, null, Operator.Equals, null, null));
                // For dates, "earliest" maps to GreaterThanOrEqual and "latest" to
                // LessThanOrEqual, so the entered date acts as a lower or upper bound.
                operatorList.Add(new ListFieldOption<Operator>(QuickSelectPropertiesStrings.Earliest, null, Operator.GreaterThanOrEqual, null, null));
                operatorList.Add(new ListFieldOption<Operator>(QuickSelectPropertiesStrings.Latest, null, Operator.LessThanOrEqual, null, null));
            }

            return operatorList;
        }

        private ListFieldOptions<SelectionBehavior> GetBehaviorList()
        {
            ListFieldOptions<SelectionBehavior> behaviorList = new ListFieldOptions<SelectionBehavior>();

            behaviorList.Add(new ListFieldOption<SelectionBehavior>(QuickSelectPropertiesStrings.Selection_Replace, null, SelectionBehavior.SelectionReplace, null, null));
            behaviorList.Add(new ListFieldOption<SelectionBehavior>(QuickSelectPropertiesStrings.Selection_Add, null, SelectionBehavior.SelectionAdd, null, null));
            behaviorList.Add(new ListFieldOption<SelectionBehavior>(QuickSelectPropertiesStrings.Selection_Remove, null, SelectionBehavior.SelectionRemove, null, null));

            return behaviorList;
        }

        #region Value Geters

        /// <summary>
        /// Copies the property's current value into the active editor and returns nothing;
        /// SetActiveValueField must have run for the same property type first, since each branch
        /// casts the editor to that type's accessor.
        /// </summary>
        public void GetPropertyValue(Property property)
        {
            if (property is PropertyFor<int>)
            {
                (this._activeValueField as IValueAccessor<double>).Value = (property as PropertyFor<int>).GetValue();
            }
            else if (property is PropertyFor<double>)
            {
                (this._activeValueField as IValueAccessor<double>).Value = (property as PropertyFor<double>).GetValue();
            }
            else if (property is PropertyFor<bool>)
            {
                (this._activeValueField as IValueAccessor<bool>).Value = (property as PropertyFor<bool>).GetValue();
            }
            else if (property is PropertyFor<string>)
            {
                (this._activeValueField as IValueAccessor<string>).Value = (property as PropertyFor<string>).GetValue();
            }
            else if (property is PropertyFor<DateTime>)
            {
                // Dates are shown as text in day.month.year form with two-digit day and month;
                // SetPropertyValue parses this same layout back.
                var date = (property as PropertyFor<DateTime>).GetValue();
                (this._activeValueField as IValueAccessor<string>).Value = date.ToString("dd.MM.yyyy");
            }
            else if (property is PropertyFor<PartType>)
            {
                // A part type is carried in its editor as its integer value and rebuilt from it on
                // the way back.
                var type = (property as PropertyFor<PartType>).GetValue();
                (this._activeValueField as IValueAccessor<int>).Value = type.GetValue();
            }
        }

        #endregion

        #region Value Seters

        /// <summary>
        /// Reverse of GetPropertyValue: reads the active editor and writes into the property; T
        /// must match the property's value type, which the parameterless overload guarantees.
        /// </summary>
        public void SetPropertyValue<T>(Property property)
        {
            PropertyFor<T> propertyFor = property as PropertyFor<T>;
            if (propertyFor is PropertyFor<int>)
            {
                // Convert.ToInt32 rounds to the nearest integer with ties to even, so 2.5 becomes
                // 2 and 3.5 becomes 4.
                var floatPropertyValue = this._activeValueField as IValueAccessor<double>;
                (propertyFor as PropertyFor<int>).SetValue(Convert.ToInt32(floatPropertyValue.Value));
            }
            else if (propertyFor is PropertyFor<DateTime>)
            {
                var date = this._activeValueField as IValueAccessor<string>;
                // Empty date text leaves the property unchanged.
                if (date.Value == null)
                {
                    return;
                }

                string[] dates = date.Value.Split('.');
                // Text that does not split into exactly three dot-separated parts is ignored,
                // again leaving the property unchanged.
                if (dates.Length != 3)
                {
                    return;
                }

                // Parts are read as day, month, year; non-numeric or out-of-range parts make
                // Convert.ToInt32 or the DateTime constructor throw.
                DateTime value = new DateTime(Convert.ToInt32(dates[2]), Convert.ToInt32(dates[1]), Convert.ToInt32(dates[0]));
                (propertyFor as PropertyFor<DateTime>).SetValue(value);
            }
            else if (propertyFor is PropertyFor<PartType>)
            {
                var partTypeId = this._activeValueField as IValueAccessor<int>;
                var partType = new PartType(partTypeId.Value);
                (propertyFor as PropertyFor<PartType>).SetValue(partType);
            }
            else
            {
                // Handles bool, double and string; a null editor value is skipped so the property
                // keeps its previous value.
                var typedPropertyValue = this._activeValueField as IValueAccessor<T>;
                if (typedPropertyValue.Value != null)
                {
                    propertyFor.SetValue(typedPropertyValue.Value);
                }
            }
        }

        /// <summary>
        /// Picks the generic argument from the selected property's runtime type; a property of any
        /// other type is left untouched.
        /// </summary>
        public void SetPropertyValue()
        {
            Property property = this._propertyField.Value;

            if (property is PropertyFor<bool>)
            {
                this.SetPropertyValue<bool>(property);
            }
            else if (property is PropertyFor<int>)
            {
                this.SetPropertyValue<int>(property);
            }
            else if (property is PropertyFor<double>)
            {
                this.SetPropertyValue<double>(property);
            }
            else if (property is PropertyFor<string>)
            {
                this.SetPropertyValue<string>(property);
            }
            else if (property is PropertyFor<DateTime>)
            {
                this.SetPropertyValue<DateTime>(property);
            }
            else if (property is PropertyFor<PartType>)
            {
                this.SetPropertyValue<PartType>(property);
            }

        }
        #endregion

        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            // NotUpdate returns before any work, so base.UpdateModel is skipped too.
            if (updateReason == PropertiesUpdateReason.NotUpdate)
            {
                return;
            }

            // A new property needs a new operator set and possibly a different editor.
            if (_propertyField.Changed)
            {
                _operatorField.SetOptions(this.GetOperatorList());
                this.SetActiveValueField(this._propertyField.Value);
            }

            // An operator missing from the current options falls back to Equals, which every
            // non-empty list built by GetOperatorList contains.
            if (_operatorField.Changed && this._operatorField.GetOptions().GetOptionIndexForValue(this._operatorField.Value) == -1)
            {
                this._operatorField.Value = Operator.Equals;
            }

            // Editor changes are written straight into the selected property object, not kept only
            // in the form.
            if (this._activeValueField.Changed)
            {
                this.SetPropertyValue();
            }

            base.UpdateModel(updateReason);
        }

        /// <summary>
        /// The value lives in the Property object itself; SetPropertyValue runs first so the
        /// returned and remembered Prop carry the editor's current value.
        /// </summary>
        public QuickSelection GetQuickSelectData()
        {
            this.SetPropertyValue();

            // Only references and enum values are kept statically; the next dialog reads the value
            // back out of this property object.
            _lastQuickSelection.Prop = this._propertyField.Value;
            _lastQuickSelection.Op = this._operatorField.Value;
            _lastQuickSelection.Behavior = this._behaviorField.Value;

            return new QuickSelection
            {
                Prop = this._propertyField.Value,
                Op = this._operatorField.Value,
                Behavior = this._behaviorField.Value
            };
        }

        public bool IsValueSet()
        {
            // True when the active editor holds a non-null value.
            return this._activeValueField.GetValue() != null;
        }

        /// <summary>
        /// Setzt die QuickSelect Daten auf die zuletzt verwendeten Werte
        /// </summary>
        private void SetQuickSelectData(PropertyMetadataProvider metadataProvider)
        {
            // The remembered property is restored only when its display name appears among the
            // current options; otherwise the first option's editor is shown and loaded with that
            // property's value.
            if (_lastQuickSelection.Prop == null || !_propertyField.GetOptions().GetValuesToDisplay().Exists(s => s == metadataProvider.GetDisplayName(_lastQuickSelection.Prop)))
            {
                SetActiveValueField(this._propertyField.Value);
                GetPropertyValue(this._propertyField.Value);
            }
            else
            {
                // Matching is by display name, so a different property object with the same
                // display name in the new list gets selected.
                _propertyField.SetFromDisplayedValue(metadataProvider.GetDisplayName(_lastQuickSelection.Prop));
                SetActiveValueField(_lastQuickSelection.Prop);
                // The value comes from the remembered property object, and SetPropertyValue then
                // writes it into the newly selected property, carrying the last entered value
                // over.
                GetPropertyValue(_lastQuickSelection.Prop);
                SetPropertyValue();
            }

            // Operator options are rebuilt only now that the property is settled; the remembered
            // operator is assigned without being checked against them.
            _operatorField.SetOptions(this.GetOperatorList());
            _operatorField.Value = _lastQuickSelection.Op;
            _behaviorField.Value = _lastQuickSelection.Behavior;
        }
    }
}
