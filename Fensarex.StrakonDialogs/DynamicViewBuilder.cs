/*
 * Defines the property set of DynamicView objects and creates instances of it. AddProperty makes a
 * typed DynamicViewPropertyDescriptor for each name. BuildNew registers these descriptors as a
 * TypeDescriptor provider for the DynamicView type before it constructs the instance, because the
 * DynamicView constructor seeds its values from that set. The get and set helpers look each
 * descriptor up by name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Fensarex.StrakonDialogs
{
  public class DynamicViewBuilder
  {
    #region Fields

    private DynamicViewTypeDescriptionProvider _provider;

    private readonly Dictionary<String, PropertyDescriptor> _propertiesMap
      = new Dictionary<string, PropertyDescriptor>();

    private readonly List<PropertyDescriptor> _properties = new List<PropertyDescriptor>();

    /// <summary>
    /// Set by every change to the property set, so the next BuildNew registers the provider again.
    /// </summary>
    private Boolean _providerUpdateIsNeeded;

    #endregion

    /// <summary>
    /// After a reset, the next BuildNew registers an empty property set.
    /// </summary>
    public void Reset()
    {
      _properties.Clear();
      _propertiesMap.Clear();
      _providerUpdateIsNeeded = true;
    }

    public PropertyDescriptor GetProperty(String name)
    {
      return _propertiesMap[name];
    }

    /// <summary>
    /// Creates the generic descriptor through reflection, because the property type is known only
    /// at run time. Adding the same name twice throws ArgumentException from the dictionary.
    /// </summary>
    public void AddProperty(String propertyName, Type propertyType, bool isReadOnly = false)
    {
      var descriptor = (PropertyDescriptor)Activator.CreateInstance(
        typeof(DynamicViewPropertyDescriptor<>).MakeGenericType(propertyType),
        propertyName, new Attribute[] { new ReadOnlyAttribute(isReadOnly) });
      _properties.Add(descriptor);
      _propertiesMap.Add(propertyName, descriptor);

      _providerUpdateIsNeeded = true;
    }

    /// <summary>
    /// Besides the read-only flag, this overload attaches browsable and display name attributes.
    /// </summary>
    public void AddProperty(String propertyName, Type propertyType, bool isReadOnly, String displayName, int order, bool browsable)
    {
      var descriptor = (PropertyDescriptor)Activator.CreateInstance(
        typeof(DynamicViewPropertyDescriptor<>).MakeGenericType(propertyType),
        propertyName, new Attribute[] { new ReadOnlyAttribute(isReadOnly), new BrowsableAttribute(browsable), new DisplayNameAttribute(displayName) });
      _properties.Add(descriptor);
      _propertiesMap.Add(propertyName, descriptor);

      _providerUpdateIsNeeded = true;
    }

    /// <summary>
    /// The old provider is removed before the new one is built, because the new provider captures
    /// whichever provider is current for DynamicView. Registration applies to the whole type, so
    /// views built earlier also report the new set, though their stored values only have the names
    /// they were seeded with.
    /// </summary>
    public DynamicView BuildNew()
    {
      if (_providerUpdateIsNeeded)
      {
        if (_provider != null)
        {
          TypeDescriptor.RemoveProvider(_provider, typeof(DynamicView));
        }
        _provider = new DynamicViewTypeDescriptionProvider(_propertiesMap.Values.ToArray());
        TypeDescriptor.AddProvider(_provider, typeof(DynamicView));
        _providerUpdateIsNeeded = false;
      }

      return (DynamicView)Activator.CreateInstance(typeof(DynamicView));
    }

    public object GetPropertyValue(DynamicView component, String propertyName)
    {
      return _propertiesMap[propertyName].GetValue(component);
    }

    /// <summary>
    /// Goes through the descriptor's cast and raises PropertyChanged. The value must be exactly the
    /// property's type; for example, a boxed int fails for a long property. The read-only flag is
    /// not checked.
    /// </summary>
    public void SetPropertyValue(DynamicView component, String propertyName, object value)
    {
      _propertiesMap[propertyName].SetValue(component, value);
    }

    public string[] PropertyNames
    {
      get { return _propertiesMap.Keys.ToArray(); }
    }

    /// <summary>
    /// Every descriptor made here carries a ReadOnlyAttribute, so for a known name the attribute is
    /// always there.
    /// </summary>
    public Boolean IsReadOnlyProperty(String propertyName)
    {
      return (_propertiesMap[propertyName].Attributes[typeof(ReadOnlyAttribute)] as ReadOnlyAttribute).IsReadOnly;
    }
  }
}
