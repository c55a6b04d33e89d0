/*
 * Builds the editable fields of a properties dialog from typed Property objects and carries values
 * both ways between those fields and the properties. AddField picks a field kind from the runtime
 * type of each property and tags the field with its property. UpdateFieldValue refreshes a field
 * from its property, and SetProperty writes the user's entry back into the property and records
 * which holder it belongs to. OnConfirm then hands every recorded property to its holder.
 * PropertyHolderModel fills the dialog from one holder and writes back user-changed fields
 * whenever the model updates.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Editor;
using Fensarex.Util;


namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	/// <summary>
	/// Base model that turns properties into fields and keeps a pending map of edited properties
	/// until the dialog is confirmed.
	/// </summary>
	public abstract class PropertyHolderModelBase : StrakonPropertiesModel
	{
		/// <summary>
		/// Supplies display names for fields and is passed on when a property looks up its property
		/// set name.
		/// </summary>
		protected PropertyMetadataProvider _metadataProvider;
		/// <summary>
		/// Target unit for displaying length doubles; the base class never sets it, so a derived
		/// class must assign it before any fields are built.
		/// </summary>
		protected Unit _displayedLengthUnit;

		protected PropertyHolderModelBase(PropertyMetadataProvider metadataProvider)
		{
			_metadataProvider = metadataProvider;
		}

		/// <summary>
		/// Tries the supported property types in a fixed order and returns null for any other type,
		/// so callers may get no field. A non-null result has Tag set to the property, which is how
		/// UpdateModel later finds the property behind a user-edited field.
		/// </summary>
		protected PropertiesField AddField(Property property, StrakonPropertiesModelBuilder builder, bool editable)
		{
			PropertiesField newField = null;

			var validatorString = new StringValidator(80);
            if (property is PropertyFor<bool>)
			{
				newField = AddBoolField(property as PropertyFor<bool>, builder, editable);
			}
			else if (property is PropertyFor<int>)
            {
                // An int property named "Material" gets a material picker instead of a number
                // field; its enabled state comes from the property's access rather than from the
                // editable argument.
                if ((property as PropertyFor<int>).GetName() == "Material")
                {
                    StrakonMaterialField materialField;
                    builder.StrakonMaterialField(out materialField,
                                               _metadataProvider.GetDisplayName(property),
                                               property.GetPropertyDescription());
                    materialField.Value = (property as PropertyFor<int>).GetValue();
                    materialField.Enabled = property.GetAccess() == PropertyAccess.Write;
                    materialField.HasMultipleValues = property.GetHasMultipleValues();                    
                    return materialField;
                }

                newField = AddIntField(property as PropertyFor<int>, builder, editable);
            }
            else if (property is PropertyFor<double>)
			{
				newField = AddDoubleField(property as PropertyFor<double>, builder, editable);
			}
			else if (property is PropertyFor<string>)
			{
				newField = AddStringField(property as PropertyFor<string>, builder, editable);
				// Every string field except "DescriptionValue" gets the StringValidator created
				// above.
				if(property.GetName()!="DescriptionValue") newField.Validator = validatorString;
			}
			else if (property is PropertyFor<PartType>)
			{
				newField = AddPartTypeField(property as PropertyFor<PartType>, builder, editable);
			}
			else if (property is PropertyFor<DateTime>)
			{
				newField = AddDateField(property as PropertyFor<DateTime>, builder, editable);
			}

			if (newField != null)
				newField.Tag = property;
			return newField;
		}

		private BoolField AddBoolField(PropertyFor<bool> property, StrakonPropertiesModelBuilder builder, bool editable)
		{
			BoolField field;
			builder.BoolField(out field, _metadataProvider.GetDisplayName(property), property.GetPropertyDescription());
			field.Value = property.GetValue();
			field.Enabled = editable;
			field.HasMultipleValues = property.GetHasMultipleValues();
			return field;
		}

		/// <summary>
		/// Returns null when the property has no default values; otherwise each default becomes an
		/// option labelled with its ToString text and carrying the value itself.
		/// </summary>
		private static ListFieldOptions<T> GetFavorites<T>(PropertyFor<T> property)
		{
			if (property.GetDefaultValues().Count == 0)
				return null;
			var options = new ListFieldOptions<T>();
			foreach (var value in property.GetDefaultValues())
			{
				options.Add(value.ToString(), null, value);
			}
			return options;
		}

		/// <summary>
		/// Integer number field with no decimal places; a unit abbreviation unknown to
		/// Unit.ByAbbreviation becomes a new length unit with factor 1.
		/// </summary>
		private NumberWithFavoritesAndActionsField AddIntField(PropertyFor<int> property, StrakonPropertiesModelBuilder builder, bool editable)
		{
			NumberWithFavoritesAndActionsField field;

			Unit unit = Unit.None;
			var unitString = property.GetUnit();
			if (unitString != null)
			{
				unit = Unit.ByAbbreviation(unitString) ?? new Unit(unitString, UnitKind.Length, 1);
			}

			ListFieldOptions<int> favs = GetFavorites(property);

			// The number field takes double options, so the int favourites are copied into a
			// double list. This list is never null, only empty when there are no favourites.
			ListFieldOptions<double> optsf = new ListFieldOptions<double>();
			if (favs != null)
			{
				foreach (ListFieldOption<int> value in favs)
				{
					optsf.Add(value.Label, null, value.Value);
				}
			}

			builder.NumberWithFavoritesAndActionsField(out field, _metadataProvider.GetDisplayName(property),
				property.GetPropertyDescription(), (ActionDescriptor)null, optsf)
				.WithUnit(unit)
				.WithDecimalPlaces(0)
				.WithReadOnly(!editable);
			field.Editable = editable;
			field.Value = property.GetValue();
			field.HasMultipleValues = property.GetHasMultipleValues();
			return field;
		}

		private NumberWithFavoritesAndActionsField AddDoubleField(PropertyFor<double> property, StrakonPropertiesModelBuilder builder, bool editable)
		{
			NumberWithFavoritesAndActionsField field;

			Unit unit = Unit.None;
			var unitString = property.GetUnit();
			if (unitString != null)
			{
				unit = Unit.ByAbbreviation(unitString) ?? new Unit(unitString, UnitKind.Length, 1);
			}

			// A pending expression error is appended to the description, separated by a blank line
			// only when a description exists; with an empty description the error text stands
			// alone.
			string description = property.GetPropertyDescription();
			var expressionErrorMessage = property.GetExpressionErrorMessage();
			if (expressionErrorMessage != null)
			{
				description += (description.Length > 0 ? "\n\n" : "") + expressionErrorMessage;
			}

			builder.NumberWithFavoritesAndActionsField(out field, _metadataProvider.GetDisplayName(property),
				description, (ActionDescriptor)null, GetFavorites(property))
				.WithUnit(unit)
				.WithDecimalPlaces(3)
				.WithReadOnly(!editable);
			field.Editable = editable;
			if (unit != null)
			{
				PartType empty=new PartType();
				// Length properties with no property set name take the displayed length unit, except
				// the ProjectX/Y/Z coordinates, which are always shown in metres. Decimal places
				// follow that unit so a millimetre stays resolvable, e.g. a length shown in metres
				// needs 3 places.
				if (property.GetUnitKind() == (int)UnitKind.Length && string.IsNullOrEmpty(property.GetPropertySetName(_metadataProvider, empty)))
				{
					field.DisplayedUnit = (new List<string> { "ProjectX", "ProjectY", "ProjectZ" }.Contains(property.GetName()))
					? Unit.Meter
					: _displayedLengthUnit;
					field.DecimalPlaces = field.DisplayedUnit.GetDecimalPlacesForPrecisionOf(Unit.Millimeter);
				}
			}
			// The value is assigned after DisplayedUnit and DecimalPlaces have been set.
			field.Value = property.GetValue();
			field.HasMultipleValues = property.GetHasMultipleValues();
			return field;
		}

		private TextWithFavoritesAndActionsField AddStringField(PropertyFor<string> property, StrakonPropertiesModelBuilder builder, bool editable)
		{
			TextWithFavoritesAndActionsField field;
			builder.TextWithFavoritesAndActionsField(out field, _metadataProvider.GetDisplayName(property),
				property.GetPropertyDescription(), (ActionDescriptor)null, GetFavorites(property))
				.WithReadOnly(!editable);
			field.Editable = editable;
			field.Value = property.GetValue();
			field.HasMultipleValues = property.GetHasMultipleValues();
			return field;
		}

		private DateSelectionField AddDateField(PropertyFor<DateTime> property, StrakonPropertiesModelBuilder builder, bool editable)
		{
			DateSelectionField field;
			builder.DateSelectionField(out field, _metadataProvider.GetDisplayName(property), property.GetPropertyDescription())
				.WithReadOnly(!editable);
			field.Editable = editable;
            // Dates are shown as day.month.year with two-digit day and month; SetProperty parses
            // this same shape back.
            DateTime value = property.GetValue();
            // An empty date is recognised by DateTime.MinValue, the same empty marker used when
            // refreshing and writing back.
            if (value == DateTime.MinValue)
                field.Value = "";
            else
                field.Value = value.ToString("dd.MM.yyyy");
            field.HasMultipleValues = property.GetHasMultipleValues();
			return field;
		}

		/// <summary>
		/// The part type is shown as its integer value, and SetProperty wraps that integer in a new
		/// PartType when writing back.
		/// </summary>
		private PrefabSettingsModel.PartTypeAdministrationField AddPartTypeField(PropertyFor<PartType> property, StrakonPropertiesModelBuilder builder, bool editable)
		{
			PrefabSettingsModel.PartTypeAdministrationField field;

			builder.PartTypeField(out field, _metadataProvider.GetDisplayName(property), property.GetPropertyDescription());
			field.Enabled = editable;
			var partType = property.GetValue();
			field.Value = partType.GetValue();
			field.HasMultipleValues = property.GetHasMultipleValues();
			return field;
		}

		/// <summary>
		/// Copies a property value into its field, bridging type mismatches. An int property may
		/// sit in a double-valued number field or an int field, a DateTime goes in as formatted
		/// text with MinValue shown as empty, and a PartType goes in as its integer.
		/// </summary>
		public void UpdateFieldValue<T>(PropertiesField field, Property property)
		{
			var propertyT = property as PropertyFor<T>;
			var fieldT = field as IValueAccessor<T>;
			if (propertyT is PropertyFor<int>)
			{
				IValueAccessor<double> fieldD = field as IValueAccessor<double>;
				if (fieldD != null)
					fieldD.Value = (propertyT as PropertyFor<int>).GetValue();
				else
					(field as IValueAccessor<int>).Value = (propertyT as PropertyFor<int>).GetValue();
			}

			else if (propertyT is PropertyFor<DateTime>)
			{
				IValueAccessor<string> fieldStr = field as IValueAccessor<string>;
				var value = (propertyT as PropertyFor<DateTime>).GetValue();
				if (value == DateTime.MinValue)
					fieldStr.Value = "";
				else
					fieldStr.Value = value.ToString("dd.MM.yyyy");
			}
			else if (propertyT is PropertyFor<PartType>)
			{
				IValueAccessor<int> fieldInt = field as IValueAccessor<int>;
				PartType partType = (propertyT as PropertyFor<PartType>).GetValue();
				fieldInt.Value = partType.GetValue();
			}
			else
			{
				// For the remaining types the field and property share the same value type, so the
				// value is copied directly.
				fieldT.Value = propertyT.GetValue();
				field.HasMultipleValues = property.GetHasMultipleValues();
			}
		}

		/// <summary>
		/// Does nothing unless both properties have the same name, then picks the generic overload
		/// from the property's runtime type.
		/// </summary>
		public void UpdateFieldValue(PropertiesField field, Property property, Property fieldProperty)
		{
			if (property.GetName() != fieldProperty.GetName())
				return;
			if (property is PropertyFor<bool>) UpdateFieldValue<bool>(field, property);
			else if (property is PropertyFor<int>) UpdateFieldValue<int>(field, property);
			else if (property is PropertyFor<double>) UpdateFieldValue<double>(field, property);
			else if (property is PropertyFor<string>) UpdateFieldValue<string>(field, property);
			else if (property is PropertyFor<PartType>) UpdateFieldValue<PartType>(field,property);
		}
		
		/// <summary>
		/// Writes a field's value into its property. Both multiple-values flags are cleared first,
		/// because one entered value now applies to every selected object.
		/// </summary>
		public void SetProperty<T>(PropertiesField field, Property property)
		{
			var propertyT = property as PropertyFor<T>;
			var fieldT = field as IValueAccessor<T>;
			property.SetHasMultipleValues(false);
			field.HasMultipleValues = false;
			if (propertyT is PropertyFor<int>)
			{
				IValueAccessor<double> fielsD = field as IValueAccessor<double>;
				int value = 0;
				if (fielsD == null)
					value = (field as IValueAccessor<int>).Value;
				else
					value = Convert.ToInt32(fielsD.Value);
				(propertyT as PropertyFor<int>).SetValue(value);
			}
			else if (propertyT is PropertyFor<DateTime>)
			{
				// The text is split on dots. Anything without exactly three parts, including an
				// empty field, is stored as DateTime.MinValue, the empty marker. Three parts are
				// read in reverse order as year, month and day, and non-numeric parts or an
				// impossible date make the conversion throw.
				var strD = (field as IValueAccessor<string>).Value.Split('.');
                DateTime value;
                if (strD.Length != 3)
                    value = DateTime.MinValue;
                else
                    value = new DateTime(Convert.ToInt32(strD[2]), Convert.ToInt32(strD[1]), Convert.ToInt32(strD[0]));
				(propertyT as PropertyFor<DateTime>).SetValue(value);
			}
			else if (propertyT is PropertyFor<PartType>)
			{
				PartType value = new PartType((field as IValueAccessor<int>).Value);
				(propertyT as PropertyFor<PartType>).SetValue(value);
			}
			else propertyT.SetValue(fieldT.Value);
		}

		/// <summary>
		/// Pending writes, keyed by property; editing the same property again keeps one entry and
		/// replaces its holder.
		/// </summary>
		private readonly Dictionary<Property, PropertyHolder> _edits = new Dictionary<Property, PropertyHolder>();

		/// <summary>
		/// Writes the value the user entered in the field into its property; OK hands the property to its holder.
		/// </summary>
		public void SetProperty(PropertiesField field, Property property, PropertyHolder holder)
		{
			if (property is PropertyFor<bool>) SetProperty<bool>(field, property);
			else if (property is PropertyFor<int>) SetProperty<int>(field, property);
			else if (property is PropertyFor<double>) SetProperty<double>(field, property);
			else if (property is PropertyFor<string>) SetProperty<string>(field, property);
			else if (property is PropertyFor<DateTime>) SetProperty<DateTime>(field, property);
			else if (property is PropertyFor<PartType>) SetProperty<PartType>(field, property);
			// The property already carries the new value here; the holder only receives it when
			// the dialog is confirmed.
			_edits[property] = holder;
		}

		/// <summary>
		/// Hands each edited property to its recorded holder, then continues with the base
		/// confirmation.
		/// </summary>
		public override Fensarex.DialogsBase.PropertiesDialog.KeepDialogOpen OnConfirm()
		{
			foreach (var edit in _edits)
				edit.Value.SetProperty(edit.Key);
			return base.OnConfirm();
		}
	}

	/// <summary>
	/// Dialog model for a single property holder; all of the holder's properties go into one
	/// category.
	/// </summary>
	class PropertyHolderModel : PropertyHolderModelBase
	{
		private PropertyHolder _propertyHolder;

		public PropertyHolderModel(PropertyMetadataProvider metadataProvider, PropertyHolder propertyHolder, Unit displayedLengthUnit)
			: base(metadataProvider)
		{
			_propertyHolder = propertyHolder;
			// Set before Initialize because building the length fields reads _displayedLengthUnit.
			_displayedLengthUnit = displayedLengthUnit;
			var builder = new StrakonPropertiesModelBuilder(this);
			Initialize(builder);
		}

		void Initialize(StrakonPropertiesModelBuilder builder)
		{
			foreach (var category in GetCategories())
			{
				builder.RootCategory(category, "");
				foreach (var property in GetProperties(category))
				{
					// A field is editable only when the property grants write access.
					AddField(property, builder, property.GetAccess() == PropertyAccess.Write);
				}
			}
		}

		/// <summary>
		/// The category argument is not used; every category receives all of the holder's
		/// properties, so with the single category from GetCategories each property appears once.
		/// </summary>
		IEnumerable<Property> GetProperties(string category)
		{
			return _propertyHolder.GetProperties().GetProperties();
		}

		IEnumerable<string> GetCategories()
		{
			yield return PropertyHolderModelStrings.General;
		}

		/// <summary>
		/// After the base update, every field changed by user input whose Tag is a Property is
		/// written back and queued for OnConfirm; fields without such a tag are skipped.
		/// </summary>
		public override void UpdateModel(PropertiesUpdateReason updateReason)
		{
			base.UpdateModel(updateReason);
			foreach (var field in GetFields().Where(f => f.ChangeKind.HasFlag(ChangeKinds.UserInput) && f.Tag is Property))
				SetProperty(field, (Property)field.Tag, _propertyHolder);
		}
	}
}
