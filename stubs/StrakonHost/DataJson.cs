// Part of the host stand-ins: how the host program stand-in (HostProgram) and the stair module stand-in (Fensarex.DialogsBase
// HostStairs, which compiles this file too) read and write the data classes of Fensarex.StrakonInterfaces and the host editor as JSON.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace StrakonHost
{
    /// <summary>
    /// Builds Newtonsoft.Json settings for the shared data classes, and every serialization error
    /// is swallowed. A resolver drops IntPtr properties, and for a reference type with no
    /// serializable properties it exposes parameterless public Get and Is methods as properties,
    /// writable when a matching Set method exists. A type with no default creator and more than one
    /// public constructor is created through the one with the most parameters, matched from the
    /// JSON. ListWrapper types are read by passing a deserialized List to their constructor. Editor
    /// properties are read as PropertyFor&lt;T&gt; chosen by their PropertyType, and holders are
    /// read from arrays.
    /// </summary>
    internal static class DataJson
    {
        // The data classes as JSON of their public properties: no native handles, no property that throws, and
        // the read-only list wrappers read from an array. A class without a parameterless constructor is built
        // through its constructor with the most parameters, taken from the JSON by name. The host editor's classes,
        // which have methods in place of properties, show their Get/Is methods (written back through Set); a
        // property of theirs reads as the PropertyFor<T> its PropertyType names, a property holder as the array of
        // its properties.
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            ContractResolver = new DataResolver(),
            Converters = { new ListWrapperConverter(), new EditorPropertyConverter() },
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            Error = (sender, e) => e.ErrorContext.Handled = true,
        };

        private class DataResolver : DefaultContractResolver
        {
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty property = base.CreateProperty(member, memberSerialization);
                if (property.PropertyType == typeof(IntPtr)) property.Ignored = true;
                return property;
            }

            protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
            {
                IList<JsonProperty> properties = base.CreateProperties(type, memberSerialization);
                if (properties.Count > 0 || type.IsValueType)
                    return properties;
                foreach (MethodInfo getter in type.GetMethods(BindingFlags.Public | BindingFlags.Instance))
                {
                    string name = getter.Name.StartsWith("Get") ? getter.Name.Substring(3) : getter.Name.StartsWith("Is") ? getter.Name : "";
                    if (name.Length == 0 || getter.ReturnType == typeof(void) || getter.GetParameters().Length > 0
                        || getter.IsGenericMethod || getter.GetBaseDefinition().DeclaringType == typeof(object))
                        continue;
                    MethodInfo setter = type.GetMethod("Set" + name, new[] { getter.ReturnType });
                    properties.Add(new JsonProperty
                    {
                        PropertyName = name, UnderlyingName = name, PropertyType = getter.ReturnType, DeclaringType = type,
                        ValueProvider = new MethodValueProvider(getter, setter), Readable = true, Writable = setter != null,
                        ObjectCreationHandling = ObjectCreationHandling.Replace,
                    });
                }
                return properties;
            }

            protected override JsonObjectContract CreateObjectContract(Type type)
            {
                JsonObjectContract contract = base.CreateObjectContract(type);
                ConstructorInfo[] constructors = type.GetConstructors();
                if (contract.DefaultCreator == null && constructors.Length > 1)
                {
                    ConstructorInfo constructor = constructors.OrderBy(c => c.GetParameters().Length).Last();
                    contract.OverrideCreator = args => constructor.Invoke(args);
                    foreach (JsonProperty parameter in CreateConstructorParameters(constructor, contract.Properties))
                        contract.CreatorParameters.Add(parameter);
                }
                return contract;
            }
        }

        private class MethodValueProvider : IValueProvider
        {
            private readonly MethodInfo _getter, _setter;

            public MethodValueProvider(MethodInfo getter, MethodInfo setter)
            {
                _getter = getter;
                _setter = setter;
            }

            public object GetValue(object target) { return _getter.Invoke(target, null); }
            public void SetValue(object target, object value) { _setter.Invoke(target, new[] { value }); }
        }

        private class ListWrapperConverter : JsonConverter
        {
            public override bool CanWrite => false;

            public override bool CanConvert(Type type)
            {
                return type.IsGenericType && type.GetGenericTypeDefinition().FullName == "Fensarex.StrakonInterfaces.ListWrapper`1";
            }

            public override object ReadJson(JsonReader reader, Type type, object existing, JsonSerializer serializer)
            {
                Type list = typeof(List<>).MakeGenericType(type.GetGenericArguments());
                return Activator.CreateInstance(type, serializer.Deserialize(reader, list));
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }
        }

        private class EditorPropertyConverter : JsonConverter
        {
            private static readonly Dictionary<string, Type> ValueTypes = new Dictionary<string, Type>
            {
                { "Bool", typeof(bool) }, { "Integer", typeof(int) }, { "Double", typeof(double) },
                { "DoubleFormula", typeof(double) }, { "String", typeof(string) }, { "Date", typeof(DateTime) },
            };

            public override bool CanConvert(Type type)
            {
                return type.FullName == "Fensarex.Editor.Property" || type.FullName == "Fensarex.Editor.PropertyHolder";
            }

            public override object ReadJson(JsonReader reader, Type type, object existing, JsonSerializer serializer)
            {
                if (type.Name == "PropertyHolder")
                {
                    object holder = Activator.CreateInstance(type);
                    MethodInfo set = type.GetMethod("SetProperty");
                    foreach (JToken item in JArray.Load(reader))
                        set.Invoke(holder, new[] { item.ToObject(set.GetParameters()[0].ParameterType, serializer) });
                    return holder;
                }
                JObject json = JObject.Load(reader);
                string name = Enum.Parse(type.GetNestedType("Type"), (string)json["PropertyType"]).ToString();
                Type valueType = ValueTypes.TryGetValue(name, out Type known) ? known : type.Assembly.GetType("Fensarex.Editor." + name);
                return json.ToObject(type.Assembly.GetType("Fensarex.Editor.PropertyFor`1").MakeGenericType(valueType), serializer);
            }

            public override void WriteJson(JsonWriter writer, object holder, JsonSerializer serializer)
            {
                object properties = holder.GetType().GetMethod("GetProperties").Invoke(holder, null);
                serializer.Serialize(writer, properties.GetType().GetMethod("GetProperties").Invoke(properties, null));
            }
        }
    }
}
