/*
 * Typed PropertyDescriptor for one DynamicView entry, whose reads and writes go through
 * DynamicView's static GetValue and SetValue under the stored name.
 */
using System.ComponentModel;
using System;

namespace Fensarex.StrakonDialogs
{
	public class DynamicViewPropertyDescriptor<TProperty> : PropertyDescriptor
	{
		private readonly Func<DynamicView, String, TProperty> getter;
		private readonly Action<DynamicView, String, TProperty> setter;
		private readonly String propertyName;

		#region Constructors

		public DynamicViewPropertyDescriptor(string propertyName, Attribute[] attributes)
			: base(propertyName, attributes ?? new Attribute[] { })
		{
			// Both delegates are always set; read-only behaviour
			// comes only from the ReadOnlyAttribute passed in.
			setter = DynamicView.SetValue;
			getter = DynamicView.GetValue<TProperty>;
			this.propertyName = propertyName;
		}

		#endregion

		#region PropertyDescriptor overrides

		/// <summary>
		/// Equality and the hash use only the name, so two descriptors with the same property type
		/// and name count as equal.
		/// </summary>
		public override bool Equals(Object obj)
		{
			DynamicViewPropertyDescriptor<TProperty> other = obj as DynamicViewPropertyDescriptor<TProperty>;
			return other != null && other.propertyName.Equals(propertyName);
		}

		public override int GetHashCode()
		{
			return propertyName.GetHashCode();
		}

		public override bool CanResetValue(object component)
		{
			return true;
		}

		public override Type ComponentType
		{
			get { return typeof(DynamicView); }
		}

		public override object GetValue(object component)
		{
			return getter((DynamicView)component, propertyName);
		}

		/// <summary>
		/// The constructor always sets the setter, so this comes down to the ReadOnlyAttribute that
		/// was passed in.
		/// </summary>
		public override bool IsReadOnly
		{
			get { return setter == null || Attributes.Contains(ReadOnlyAttribute.Yes); }
		}

		public override Type PropertyType
		{
			get { return typeof(TProperty); }
		}

		public override void ResetValue(object component)
		{
		}

		/// <summary>
		/// For a value-type TProperty, a null value fails at the unboxing cast with
		/// NullReferenceException; a value of another type throws InvalidCastException.
		/// </summary>
		public override void SetValue(object component, object value)
		{
			setter((DynamicView)component, propertyName, (TProperty)value);
		}

		public override bool ShouldSerializeValue(object component)
		{
			return true;
		}

		#endregion
	}
}
