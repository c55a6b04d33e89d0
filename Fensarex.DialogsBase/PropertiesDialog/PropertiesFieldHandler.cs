/*
 * A bridge between PropertiesField objects and grid properties. Subclasses create the grid
 * property for a field, and the base pushes field state into it and pulls edited values back.
 * UpdateProperty copies read-only state, enabled state, label, help text, validator and value,
 * colours the text by validity, and sets visibility last. OnPropertyChanged writes the displayed
 * value back into the field. Grid must be assigned before any method or Model is used.
 */
using System;
using System.Drawing;
using VisualHint.SmartPropertyGrid;
using Fensarex.DialogsBase.Controls;

namespace Fensarex.DialogsBase.PropertiesDialog
{
	public abstract class PropertiesFieldHandler
	{
		#region Members
	
		public PropertiesGrid Grid;
	
		public PropertiesModel Model
		{
			get
			{
				return this.Grid.Model;
			}
		}
		#endregion Members
	
		#region Constructors
	
		#endregion Constructors
	
		#region Methods
	
		public virtual void UpdateProperty(PropertiesField field, PropertyEnumerator propEnum)
		{
			// set ReadOnly if specified for Numberfield and Textfield
			if (field is NumberField)
				propEnum.Property.Value.ReadOnly = (field as NumberField).ReadOnly;
			else if (field is TextField)
				propEnum.Property.Value.ReadOnly = (field as TextField).ReadOnly;

			Grid.EnableProperty(propEnum, field.Enabled);
			Grid.SetManuallyDisabled(propEnum, field.CanBeDisabledManually);
			propEnum.Property.DisplayName = field.GetLabelToDisplay(field.UseIndentation);
			propEnum.Property.Comment = field.GetHelpTextToDisplay();

			if (field.Validator != null)
			{
				// A new wrapper is built on each update while the field has a validator. If the
				// validator later becomes null, the property keeps its previous wrapper.
				propEnum.Property.Value.Validator = new ValidatorWrapper(field.Validator);
			}

			propEnum.Property.Value.SetValue(field.GetValueToDisplay());

			// Update field text color to indicate valid/invalid field state.
			if (field.IsValid())
			{
				Color normalText = System.Drawing.Color.FromKnownColor(KnownColor.ControlText);
				Color normalReadOnlyText = System.Drawing.Color.FromKnownColor(KnownColor.GrayText);
	
				// Colours are assigned only when they differ, so repeated updates leave unchanged
				// colours alone.
				if (!propEnum.Property.Value.ForeColor.Equals(normalText))
				{
					propEnum.Property.Value.ForeColor = normalText;
				}
				if (!propEnum.Property.Value.ReadOnlyForeColor.Equals(normalReadOnlyText))
				{
					propEnum.Property.Value.ReadOnlyForeColor = normalReadOnlyText;
				}
			}
			else
			{
				// Invalid fields show red text, and salmon text when read-only.
				if (!propEnum.Property.Value.ForeColor.Equals(System.Drawing.Color.Red))
				{
					propEnum.Property.Value.ForeColor = System.Drawing.Color.Red;
				}
				if (!propEnum.Property.Value.ReadOnlyForeColor.Equals(System.Drawing.Color.Salmon))
				{
					propEnum.Property.Value.ReadOnlyForeColor = System.Drawing.Color.Salmon;
				}
			}
			Grid.ShowProperty(propEnum, field.Visible);
		}
	
		public virtual void OnPropertyChanged(PropertiesField field, PropertyEnumerator propEnum)
		{
			field.SetFromDisplayedValue(propEnum.Property.Value.GetValue());
			// After an edit a single value applies, so the field stops reporting multiple values.
			field.HasMultipleValues = false;
		}
	
		/// <summary>
		/// This hook and the next two are empty, so subclasses override them to react to grid
		/// events.
		/// </summary>
		public virtual void OnInPlaceCtrlVisible(PropertiesField field, InPlaceCtrlVisibleEventArgs e)
		{
			return ;
		}
	
		public virtual void OnDisplayedValuesNeeded(PropertiesField field, DisplayedValuesNeededEventArgs e)
		{
			return ;
		}
	
		public virtual void OnPropertyButtonClicked(PropertiesField field, PropertyButtonClickedEventArgs e)
		{
			return ;
		}
	
		public abstract PropertyEnumerator CreateProperty(PropertiesField field, PropertyEnumerator categoryEnum);
	
		#endregion Methods
	}
}
