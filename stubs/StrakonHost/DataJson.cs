// Part of the host stand-ins: how the host program stand-in (HostProgram) and the stair module stand-in (015
// HostStairs, which compiles this file too) read and write the data classes of 007 as JSON.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace StrakonHost
{
    internal static class DataJson
    {
        // The data classes as JSON of their public properties: no native handles, no property that throws, and
        // the read-only list wrappers read from an array. A class without a parameterless constructor is built
        // through its constructor with the most parameters, taken from the JSON by name.
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            ContractResolver = new DataResolver(),
            Converters = { new ListWrapperConverter() },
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
    }
}
