// Stand-in for the JsonFx library's JsonReader: reads JSON into public fields and properties
// through System.Text.Json. An object may name its class with a type hint, the property "__type"
// holding the class's name as Type.GetType reads it ("Namespace.Class, Assembly"), anywhere in the
// object; it is then read as that class (the declared one or a subclass of its assembly). Not the
// library.
using System;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace JsonFx.Json
{
	public class JsonReader
	{
		private static readonly JsonSerializerOptions options = new JsonSerializerOptions
		{
			IncludeFields = true,
			AllowOutOfOrderMetadataProperties = true,
			TypeInfoResolver = new DefaultJsonTypeInfoResolver { Modifiers = { ReadTypeHints } }
		};

		public static T Deserialize<T>(string value)
		{
			return JsonSerializer.Deserialize<T>(value, options);
		}

		private static void ReadTypeHints(JsonTypeInfo info)
		{
			if (info.Kind != JsonTypeInfoKind.Object || info.Type.IsSealed || info.Type.IsValueType) return;
			foreach (Type type in info.Type.Assembly.GetTypes())
			{
				if (!info.Type.IsAssignableFrom(type) || type.IsAbstract || type.ContainsGenericParameters) continue;
				if (info.PolymorphismOptions == null) info.PolymorphismOptions = new JsonPolymorphismOptions { TypeDiscriminatorPropertyName = "__type" };
				info.PolymorphismOptions.DerivedTypes.Add(new JsonDerivedType(type, type.FullName + ", " + type.Assembly.GetName().Name));
			}
		}
	}
}
