/*
 * Plugs the dynamic property set into TypeDescriptor for DynamicView. It keeps the provider that
 * was current when it was built and wraps that provider's descriptor, replacing only the property
 * list.
 */
using System.ComponentModel;

namespace Fensarex.StrakonDialogs
{
	public class DynamicViewTypeDescriptionProvider : TypeDescriptionProvider
	{
		private readonly TypeDescriptionProvider _provider;
		private readonly PropertyDescriptor[] _properties;

		public DynamicViewTypeDescriptionProvider(PropertyDescriptor[] properties)
		{
			_provider = TypeDescriptor.GetProvider(typeof(DynamicView));
			_properties = properties;
		}

		public override ICustomTypeDescriptor GetTypeDescriptor(System.Type objectType, object instance)
		{
			return new DynamicViewTypeDescriptor(_properties, _provider.GetTypeDescriptor(objectType, instance));
		}
	}
}
