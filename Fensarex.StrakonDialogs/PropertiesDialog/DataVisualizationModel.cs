/*
 * Backs a properties dialog in which the user builds a list of colour rules; each rule pairs a
 * property with a comparison operator, a value and a colour. ShowDataVisualizationDialog creates
 * the model and loads the caller's list into one field set per rule. It shows the dialog, and on
 * OK it writes the sets back into that list. The Open and Save As root actions read and write .sdv
 * files through Dialogs. UpdateModel adds or removes sets when the count field changes, and
 * CreateReplacementModel then hands the dialog this model once so it can rebuild. Loaded
 * properties that the holder lacks are kept so that they stay selectable.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Editor;
using Fensarex.Imagery;
using Fensarex.StrakonUtil;


namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public class DataVisualizationModel : StrakonPropertiesModel
	{
		/// <summary>
		/// Supplies the properties offered in every set's property list, together with the
		/// unmatched loaded ones.
		/// </summary>
		public PropertyHolder _propertyHolder;
		private PropertyMetadataProvider _metadataProvider;
		private DataVisualizationFields _dataVisualizationFields;
		/// <summary>
		/// Set to true whenever sets are added or removed, and consumed by CreateReplacementModel.
		/// </summary>
		private bool _allowReturnReplacement;
		/// <summary>
		/// Loaded properties with no holder property of the same runtime type and name.
		/// GetPropertieNames appends them to each set's options.
		/// </summary>
		private List<Property> _nonExistentProperties = new List<Property>();

		public DataVisualizationModel(PropertyMetadataProvider metadataProvider, PropertyHolder propertyHolder)
		{
			_propertyHolder = propertyHolder;
			_metadataProvider = metadataProvider;
			// InitFields must run first, because the root category and the Count field it creates
			// are used by every later step, including each set's constructor.
			InitFields();
            InitializeRootActionGroups();
		}

        protected override void InitializeRootActionGroups()
        {
	        RootActionsGroup1 = new List<BasicRootActionDescriptor>
	        {
		        new RootActionDescriptorDirectcall(IconId16X16.OpenFile, RootAction_OpenFile) {HelpText = Strings.Open},
		        new RootActionDescriptorDirectcall(IconId16X16.SaveAs, RootAction_SaveAs) {HelpText = Strings.SaveAs}
			};
	        RootActionsGroup2 =
		        StandardRightGroup(RightGroupType.Search);
        }
        /// <summary>
        /// Reset removes the current sets before new ones are created, so numbering restarts at
        /// Color1 rather than continuing after old sets. Cancelling the file dialog leaves the
        /// current sets untouched.
        /// </summary>
        private void RootAction_OpenFile()
        {
	        var openFileDialog = new System.Windows.Forms.OpenFileDialog()
	        {
		        Multiselect = false,
		        Filter = DataVisualizationModelStrings.Filter + "(*.sdv) | *.sdv"
	        };
	        
            if(openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
		        return;
            
            _dataVisualizationFields.Reset();
            var dataVisualizations = new List<DataVisualization>();
	        Dialogs.readDataForDataVisualizationDialog(openFileDialog.FileName, ref dataVisualizations);
	        // Each DynamicFieldSet adds itself to Sets, so Sets.Count already equals the loaded
	        // count here. The following call therefore only sets Count.Value and neither adds nor
	        // removes sets.
	        SetDataVisualizations(dataVisualizations);
	        var builder = new StrakonPropertiesModelBuilder(this);
	        _dataVisualizationFields.UpdateVisualizationFields(builder, dataVisualizations.Count);
	        // Flags the changed set structure so that CreateReplacementModel returns this model
	        // once.
	        _allowReturnReplacement = true;
        }

        /// <summary>
        /// Collects the rules from the fields when the action starts, before the save dialog
        /// appears. The file is written only if the user confirms.
        /// </summary>
        private void RootAction_SaveAs()
        {
	        var dataVisualizations = new List<DataVisualization>();
	        GetDataVisualizations(ref dataVisualizations);
	        var saveFileDialog = new System.Windows.Forms.SaveFileDialog
	        {
		        Filter = DataVisualizationModelStrings.Filter + "(*.sdv) | *.sdv"
	        };
	        
	        if (saveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
		        return;
	        Dialogs.writeDataOfDataVisualizationDialog(saveFileDialog.FileName, dataVisualizations);
        }

        /// <summary>
        /// Runs in two passes. The first pass registers unmatched properties, so that the option
        /// lists built by each new set already contain them when SetFromDisplayedValue looks them
        /// up by display name.
        /// </summary>
        private void SetDataVisualizations(List<DataVisualization> dataVisualizations)
        {
	        _dataVisualizationFields.Count.Value = dataVisualizations.Count;
	        foreach (var dv in dataVisualizations)
	        {
		        // A match needs the same runtime type and name. Checking _nonExistentProperties as
		        // well means that repeated unmatched properties are stored only once.
		        var matching = _propertyHolder.GetProperties().GetProperties().FirstOrDefault(t => t.GetType() == dv.Prop.GetType() && t.GetName() == dv.Prop.GetName());
                matching = matching ?? _nonExistentProperties.FirstOrDefault(t => t.GetType() == dv.Prop.GetType() && t.GetName() == dv.Prop.GetName());
                if (matching == null)
                    _nonExistentProperties.Add(dv.Prop);
	        }

            // Sets are named Color plus a one-based index, for example Color1, Color2 and Color3
            // for three rules.
            int i = 1;
	        foreach (var dv in dataVisualizations)
	        {
                var setName = Strings.Color + i.ToString();
                DataVisualizationFields.DynamicFieldSet set = new DataVisualizationFields.DynamicFieldSet(_dataVisualizationFields, setName, setName);
                // Selection is by display name, so the chosen option is the first property
                // registered under that name, which may be a holder property rather than dv.Prop
                // itself.
                set._propertyField.SetFromDisplayedValue(_metadataProvider.GetDisplayName(dv.Prop));
                set._operatorField.Value = dv.Operator;

                // Dispatches on the runtime generic type to copy the stored value into the
                // matching value field and make that field active. Properties of any other type
                // leave the value fields unchanged.
                if(dv.Prop is PropertyFor<bool>)
                {
                   set.GetPropertyValue<bool>(dv.Prop);
                }
                else if(dv.Prop is PropertyFor<int>)
                {
                    set.GetPropertyValue<int>(dv.Prop);
		       }
                else if(dv.Prop is PropertyFor<double>)
                {
                    set.GetPropertyValue<double>(dv.Prop);
                }
                else if(dv.Prop is PropertyFor<string>)
                {
                    set.GetPropertyValue<string>(dv.Prop);
                }
                else if (dv.Prop is PropertyFor<DateTime>)
                {
	                set.GetPropertyValue<DateTime>(dv.Prop);
                }
                else if (dv.Prop is PropertyFor<PartType>)
                {
	                set.GetPropertyValue<PartType>(dv.Prop);
                }
                
                // The colour field holds a BGR value, and ColorFromBgr converts it back in
                // GetDataVisualizations.
                set._colorField.Value = StrakonColor.BgrFromColor(dv.Clr);
                ++i;
	        }
        }

        /// <summary>
        /// Clears the caller's list and adds one entry per set in Sets order. Prop is the property
        /// object chosen in the list field, and SetPropertyValue writes the edited value into it,
        /// so each returned Prop carries the rule's value.
        /// </summary>
        private void GetDataVisualizations(ref List<DataVisualization> dataVisualizations)
        {
	        dataVisualizations.Clear();
	        foreach (var set in _dataVisualizationFields.Sets)
	        {
		        var dataVis = new DataVisualization();
		        dataVis.Prop = set._propertyField.Value;
		        dataVis.Operator = set._operatorField.Value;

		        if (dataVis.Prop is PropertyFor<bool>)
		        {
			        set.SetPropertyValue<bool>(dataVis.Prop);
		        }
		        else if (dataVis.Prop is PropertyFor<int>)
		        {
			        set.SetPropertyValue<int>(dataVis.Prop);
		        }
		        else if (dataVis.Prop is PropertyFor<double>)
		        {
			        set.SetPropertyValue<double>(dataVis.Prop);
		        }
		        else if (dataVis.Prop is PropertyFor<string>)
		        {
			        set.SetPropertyValue<string>(dataVis.Prop);
		        }
		        else if (dataVis.Prop is PropertyFor<DateTime>)
		        {
			        set.SetPropertyValue<DateTime>(dataVis.Prop);
		        }
		        else if (dataVis.Prop is PropertyFor<PartType>)
		        {
			        set.SetPropertyValue<PartType>(dataVis.Prop);
		        }
                
		        dataVis.Clr = StrakonColor.ColorFromBgr(set._colorField.Value);
		        dataVisualizations.Add(dataVis);
	        }
        }

        private ListFieldOptions<Property> GetPropertieNames()
        {
	        // Keyed by display name: the first property with a given name wins. Properties of the
	        // holder take precedence over stored ones that no longer exist. Each call, and so each
	        // set, gets its own copies of both, so sets that choose the same property keep their
	        // own values.
	        Dictionary<string, Property> propertyNames = new Dictionary<string, Property>();
			ListFieldOptions<Property> result = new ListFieldOptions<Property>();
	        foreach (var p in _propertyHolder.GetProperties().GetProperties())
	        {
                var n = _metadataProvider.GetDisplayName(p);
                if (!propertyNames.Keys.Contains(n))
                    propertyNames.Add(n, p);
	        }
	        var storedProperties = new PropertyContainer();
	        _nonExistentProperties.ForEach(storedProperties.ReplaceOrAdd);
	        foreach (var p in storedProperties.GetProperties())
	        {
		        var n = _metadataProvider.GetDisplayName(p);
		        if (!propertyNames.Keys.Contains(n))
			        propertyNames.Add(n, p);
	        }
	        foreach (var p in propertyNames)
	        {
		        // The label is the display name and the option value is the property object
		        // itself.
		        result.Add(new ListFieldOption<Property>(p.Key, null, p.Value));
	        }

			return result;
        }

        /// <summary>
        /// Creates the root Settings category under which every set's category is later nested,
        /// plus the Count field that drives how many sets exist.
        /// </summary>
        private void InitFields()
        {
            _dataVisualizationFields = new DataVisualizationFields();
            var builder = new StrakonPropertiesModelBuilder(this);
            _dataVisualizationFields.Category = builder.RootCategory(Strings.Settings);
            builder.NumberField(out _dataVisualizationFields.Count, DataVisualizationModelStrings.VisualizationCount, DataVisualizationModelStrings.VisualizationCountHelp);
        }

        /// <summary>
        /// Compares the number of existing sets with the Count field. For example, with 3 sets and
        /// Count changed to 5, sets Color4 and Color5 are appended and a replacement is flagged.
        /// With equal counts, only sets whose property changed get fresh operator options.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
	        var oldSetCount = _dataVisualizationFields.Sets.Count;
	        // The cast truncates any fractional part of the number field's value.
	        var newSetCount = (int)_dataVisualizationFields.Count.Value;
	        if (oldSetCount != newSetCount)
	        {
				var builder = new StrakonPropertiesModelBuilder(this);
		        _dataVisualizationFields.UpdateVisualizationFields(builder, newSetCount);
				_allowReturnReplacement = true;
			}
	        else
	        {
		        _dataVisualizationFields.UpdateSetsItems();
	        }
	        base.UpdateModel(updateReason);
        }

        /// <summary>
        /// The list is passed by reference. On OK its contents are replaced with the edited rules
        /// and the method returns true; otherwise the list is left as passed and it returns false.
        /// </summary>
        public static bool ShowDataVisualizationDialog(
			PropertyMetadataProvider metadataProvider, string title, PropertyHolder propertyHolder,
			ref List<DataVisualization> dataVisualizations)
        {
	        DataVisualizationModel model = new DataVisualizationModel(metadataProvider, propertyHolder);
	        model.SetDataVisualizations(dataVisualizations);

	        if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, title, "DataVisualizationDialog") ==
	            System.Windows.Forms.DialogResult.OK)
	        {
		        model.GetDataVisualizations(ref dataVisualizations);
		        return true;
	        }
	        return false;
        }

        /// <summary>
        /// Returns this model exactly once after each structural change and null otherwise.
        /// Clearing the flag makes the next call return null.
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
        /// Holds the root category, the Count field and the list of rule sets. Sets register
        /// themselves in their constructor, not here.
        /// </summary>
        public class DataVisualizationFields
		{
			public PropertiesCategory Category;
			public NumberField Count;
			public List<DynamicFieldSet> Sets { get; private set; }

			public DataVisualizationFields()
			{
				Sets = new List<DynamicFieldSet>();
			}

			/// <summary>
			/// Removes every set's category from the root and empties Sets, but leaves Count.Value
			/// as it was.
			/// </summary>
			public void Reset()
			{
				foreach (var s in Sets)
				{
					Category.RemoveObject(s.Category);
                }
                Sets.Clear();
			}

			public void UpdateSetsItems()
			{
				foreach (var s in Sets)
				{
					s.UpdateSet();
				}
			}

			/// <summary>
			/// Trims sets from the end and then appends new ones. For example, with 4 sets and a
			/// target of 2, Sets[3] and Sets[2] are removed and the add loop does not run. With 1
			/// set and a target of 3, Color2 and Color3 are created. The default of 0 removes all
			/// sets.
			/// </summary>
			public void UpdateVisualizationFields(StrakonPropertiesModelBuilder builder, int setsCount = 0)
			{
				var currentSetCount = Sets.Count;

				if (currentSetCount > setsCount)
				{
                    // The i > 0 guard keeps the index from going below zero when setsCount is
                    // negative.
                    for (int i = currentSetCount; i > setsCount && i > 0; --i)
                    {
						var set = Sets[i - 1];
						Category.RemoveObject(set.Category);
						Sets.Remove(set);
                    }
                }

				Count.Value = setsCount;
				for (int i = currentSetCount; i < setsCount; ++i)
				{
					var nr = i + 1;
					var setName = Strings.Color + nr.ToString();
					// The constructor adds the set to Sets, so the new object needs no further
					// storing.
					DynamicFieldSet set = new DynamicFieldSet(this, setName, setName);
					_ = nr;
				}
			}

			/// <summary>
			/// Holds the fields of one rule: a property list, an operator list, five value fields
			/// of which at most one is meant to be visible, and a colour field.
			/// </summary>
			public class DynamicFieldSet
			{
				public PropertiesCategory Category;
				public ListField<Property> _propertyField;
				public ListField<Operator> _operatorField;
				private List<PropertiesField> _valueFields;
                public PropertiesField _activeValueField;
				public StrakonColorField _colorField;

				public DynamicFieldSet(DataVisualizationFields parent, string label, string help)
				{					
					// Nesting every field under this category means that removing the category
					// removes the whole set from the dialog.
					Category = new PropertiesCategory(parent.Category, label, help);
					parent.Sets.Add(this);

					// Reaches the owning model through the parent category, so that category must
					// belong to a DataVisualizationModel.
					var propertyOptions = (parent.Category.Model as DataVisualizationModel).GetPropertieNames();
					_propertyField = new ListField<Property>(Category, DataVisualizationModelStrings.Properties, string.Empty, propertyOptions);
					_operatorField = new ListField<Operator>(Category, DataVisualizationModelStrings.Operators, string.Empty, new ListFieldOptions<Operator>());
                    InitValueFields();
					_colorField = new StrakonColorField(Category, Strings.Color, "");
					// Preselects the first property option, which assumes the option list is not
					// empty.
					_propertyField.Value = propertyOptions[0].Value;
                    // The operator list starts with no options and is filled by UpdateSet once the
                    // property selection changes.
                    _operatorField.Value = Operator.Equality;
				}

                /// <summary>
                /// Copies the active value field back into the property. Int values live in the
                /// double number field and are converted with Convert.ToInt32, which rounds to
                /// even, so 2.5 becomes 2 and 3.5 becomes 4.
                /// </summary>
                public void SetPropertyValue<T>(Property property)
                {
	                var p = property as PropertyFor<T>;
                    if (p is PropertyFor<int>)
                    {
						var temp = _activeValueField as IValueAccessor<double>;
                        (p as PropertyFor<int>).SetValue(Convert.ToInt32(temp.Value));
                    }
                    else if (p is PropertyFor<DateTime>)
                    {
	                    // Dates are held as dd.MM.yyyy text. For example, "07.03.2024" splits into
	                    // day 7, month 3 and year 2024. Text that does not split into three parts
	                    // leaves the property unchanged.
	                    var temp = _activeValueField as IValueAccessor<string>;
	                    var tempSplit = temp.Value.Split('.');
	                    if(tempSplit.Length != 3)
			                return;
	                    var tempDateTime = new DateTime(Convert.ToInt32(tempSplit[2]), Convert.ToInt32(tempSplit[1]), Convert.ToInt32(tempSplit[0]));
	                    (p as PropertyFor<DateTime>).SetValue(tempDateTime);
                    }
                    else if (p is PropertyFor<PartType>)
                    {
	                    var tempPartType = new PartType((_activeValueField as IValueAccessor<int>).Value);
	                    (p as PropertyFor<PartType>).SetValue(tempPartType);
                    }
                    else
                    {
                        // This covers the types that need no conversion, such as bool, double and
                        // string. A null field value is skipped.
                        var temp = _activeValueField as IValueAccessor<T>;
                        if(temp.Value != null)
                            p.SetValue(temp.Value);
                    }
                }

				/// <summary>
				/// Does the reverse of SetPropertyValue: it copies the property's value into the
				/// field for its type and makes that field active. The indices must match the order
				/// used in InitValueFields.
				/// </summary>
				public void GetPropertyValue<T>(Property property)
				{
					var p = property as PropertyFor<T>;
					if (p is PropertyFor<int>)
					{
						_activeValueField = _valueFields[1];
						(_activeValueField as IValueAccessor<double>).Value = (p as PropertyFor<int>).GetValue();
					}
					else if (p is PropertyFor<double>)
					{
						_activeValueField = _valueFields[1];
						(_activeValueField as IValueAccessor<double>).Value = (p as PropertyFor<double>).GetValue();
					}
                    else if (p is PropertyFor<bool>)
                    {
						_activeValueField = _valueFields[0];
                        (_activeValueField as IValueAccessor<bool>).Value = (p as PropertyFor<bool>).GetValue();
                    }
                    else if(p is PropertyFor<string>)
                    {
	                    _activeValueField = _valueFields[2];
                        (_activeValueField as IValueAccessor<string>).Value = (p as PropertyFor<string>).GetValue();
                    }
                    else if (p is PropertyFor<DateTime>)
                    {
	                    _activeValueField = _valueFields[3];
	                    // Uses the same dd.MM.yyyy layout that SetPropertyValue parses. In a
	                    // custom format the dots are literal characters.
	                    var tempDateTime = (p as PropertyFor<DateTime>).GetValue();
	                    (_activeValueField as IValueAccessor<string>).Value = tempDateTime.ToString("dd.MM.yyyy");
                    }
                    else if (p is PropertyFor<PartType>)
                    {
	                    _activeValueField = _valueFields[4];
                        var temp = (p as PropertyFor<PartType>).GetValue();
                        (_activeValueField as IValueAccessor<int>).Value = temp.GetValue();
                    }
				}

				/// <summary>
				/// Adding the fields in this order fixes their indices: 0 bool, 1 number for int
				/// and double, 2 text, 3 date, 4 part type. All five start hidden.
				/// </summary>
				private void InitValueFields()
				{
					_valueFields = new List<PropertiesField>();
                    _valueFields.Add(new BoolField(Category, DataVisualizationModelStrings.Value, string.Empty){Visible = false});
                    _valueFields.Add(new NumberField(Category, DataVisualizationModelStrings.Value, string.Empty){DecimalPlaces = 2, Visible = false});
                    _valueFields.Add(new TextField(Category, DataVisualizationModelStrings.Value, string.Empty){Visible = false});
                    _valueFields.Add(new DateSelectionField(Category, DataVisualizationModelStrings.Value, string.Empty){Visible = false});
                    _valueFields.Add(new PrefabSettingsModel.PartTypeAdministrationField(Category, DataVisualizationModelStrings.Value, string.Empty){Visible = false});
				}

				/// <summary>
				/// Only a changed property selection rebuilds the operator options. Marking the
				/// operator field as changed tells the dialog that its options were replaced.
				/// </summary>
				public void UpdateSet()
				{
					if (_propertyField.Changed)
					{
						_operatorField.SetOptions(GetOperators());
                        _operatorField.Changed = true;
                    }
				}

				/// <summary>
				/// Builds the operator choices for the selected property's type and switches the
				/// active value field to match. For dates, Earliest maps to GreaterThanEquals and
				/// Latest to LessThanEquals.
				/// </summary>
				private ListFieldOptions<Operator> GetOperators()
				{
					var result = new ListFieldOptions<Operator>();
					if (_propertyField.Value is PropertyFor<bool>)
					{
						result.Add(new ListFieldOption<Operator>(DataVisualizationModelStrings.Equality, null, Operator.Equality));
						_activeValueField = _valueFields[0];
					}
					else if (_propertyField.Value is PropertyFor<int> || _propertyField.Value is PropertyFor<double>)
					{
						result.Add(new ListFieldOption<Operator>(DataVisualizationModelStrings.Equality, null, Operator.Equality));
						result.Add(new ListFieldOption<Operator>(DataVisualizationModelStrings.Less, null, Operator.Less));
						result.Add(new ListFieldOption<Operator>(DataVisualizationModelStrings.Less_Equals, null, Operator.LessThanEquals));
						result.Add(new ListFieldOption<Operator>(DataVisualizationModelStrings.Greater, null, Operator.Greater));
						result.Add(new ListFieldOption<Operator>(DataVisualizationModelStrings.Greater_Equals, null, Operator.GreaterThanEquals));
                        _activeValueField = _valueFields[1];
                        // After each switch to a numeric property, the chosen property's value
                        // starts at 0.
                        if (_propertyField.Value is PropertyFor<int>)
							(_propertyField.Value as PropertyFor<int>).SetValue(0);
						else
							(_propertyField.Value as PropertyFor<double>).SetValue(0);

                    }
                    else if (_propertyField.Value is PropertyFor<string>)
                    {
	                    result.Add(new ListFieldOption<Operator>(DataVisualizationModelStrings.Is_Equal, null, Operator.Equality));
	                    result.Add(new ListFieldOption<Operator>(DataVisualizationModelStrings.Contain, null, Operator.Contains));
	                    _activeValueField = _valueFields[2];
                    }
                    else if (_propertyField.Value is PropertyFor<PartType>)
                    {
	                    result.Add(new ListFieldOption<Operator>(DataVisualizationModelStrings.Equality, null, Operator.Equality));
	                    _activeValueField = _valueFields[4];
                    }
                    else if (_propertyField.Value is PropertyFor<DateTime>)
                    {
	                    result.Add(new ListFieldOption<Operator>(DataVisualizationModelStrings.Is_Equal, null, Operator.Equality));
	                    result.Add(new ListFieldOption<Operator>(DataVisualizationModelStrings.Earliest, null, Operator.GreaterThanEquals));
	                    result.Add(new ListFieldOption<Operator>(DataVisualizationModelStrings.Latest, null, Operator.LessThanEquals));
	                    _activeValueField = _valueFields[3];
                    }

                    // Shows the active value field and hides the other four. If no field is
                    // active, all five stay hidden.
                    foreach (var valField in _valueFields)
                    {
						if(valField != _activeValueField)
							valField.Visible = false;
						else
                            valField.Visible = true;
                    }

                    return result;
				}
			}
		}
    }
}
