/*
 * Answers property queries with a fixed collection and leaves all other metadata to the wrapped
 * descriptor.
 */
using System;
using System.ComponentModel;

namespace Fensarex.StrakonDialogs
{
	public class DynamicViewTypeDescriptor : CustomTypeDescriptor
	{
		private readonly PropertyDescriptorCollection _properties;

		public DynamicViewTypeDescriptor(PropertyDescriptor[] properties, ICustomTypeDescriptor descriptor)
			: base(descriptor)
		{
			_properties = new PropertyDescriptorCollection(properties);
		}

		public override PropertyDescriptorCollection GetProperties()
		{
			return GetProperties(null);
		}

		/// <summary>
		/// The attribute filter is ignored, so every call returns the same full collection.
		/// </summary>
		public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			return _properties;
		}
	}
}
