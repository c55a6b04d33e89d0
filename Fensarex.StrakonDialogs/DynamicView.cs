/*
 * Property bag whose properties are defined at run time by the provider DynamicViewBuilder
 * registers for this type. Values live in a dictionary keyed by name and are reached through the
 * static GetValue and SetValue; each set raises PropertyChanged.
 */
using System.ComponentModel;
using System.Collections.Generic;
using System;


namespace Fensarex.StrakonDialogs
{
	public class DynamicView : INotifyPropertyChanged
	{
		#region Properties

		private Dictionary<String, Object> PropValues { get; set; }

		#endregion

		/// <summary>
		/// Seeds one entry for each property registered at this moment: value types get their
		/// default and others get null, so GetValue&lt;T&gt; never unboxes null. Reading a property
		/// registered later throws KeyNotFoundException.
		/// </summary>
		public DynamicView()
		{
			PropValues = new Dictionary<string, object>();
			foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(this))
			{
				object initVal = pd.PropertyType.IsValueType ? Activator.CreateInstance(pd.PropertyType) : null;
				PropValues.Add(pd.Name, initVal);
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		private void OnPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		private T InternalGetValue<T>(String propertyName)
		{
			return (T)PropValues[propertyName];
		}

		private void InternalSetValue<T>(String propertyName, T value)
		{
			PropValues[propertyName] = value;
			OnPropertyChanged(propertyName);
		}

		public static T GetValue<T>(DynamicView component, String propertyName)
		{
			return component.InternalGetValue<T>(propertyName);
		}

		public static void SetValue<T>(DynamicView component, String propertyName, T value)
		{
			component.InternalSetValue<T>(propertyName, value);
		}
	}
}
