// Not a Unity type: reads the stand-in's asset files (".asset" in the resources), JSON standing in
// for the engine's serialized assets: "type" names the asset's class (any loaded assembly), every
// other key a field of it. A field holding an engine object takes the resource path of the asset
// it refers to; other fields take their JSON value. Unknown keys are skipped.
using System;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	internal static class AssetFile
	{
		private static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

		internal static Object Read(string json, string name)
		{
			using (JsonDocument document = JsonDocument.Parse(json))
			{
				JsonElement root = document.RootElement;
				Type type = FindType(root.GetProperty("type").GetString());
				if (type == null) return null;
				Object asset = (Object)Activator.CreateInstance(type, true);
				asset.name = name;
				GameObject prefab = asset as GameObject;
				if (prefab != null) prefab.RemoveFromScene();
				foreach (JsonProperty property in root.EnumerateObject())
				{
					FieldInfo field = type.GetField(property.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					if (field == null) continue;
					object value;
					if (typeof(Object).IsAssignableFrom(field.FieldType))
					{
						value = property.Value.ValueKind == JsonValueKind.String ? Resources.Load(property.Value.GetString()) : null;
						if (!field.FieldType.IsInstanceOfType(value)) value = null;
					}
					else
					{
						value = property.Value.Deserialize(field.FieldType, options);
					}
					field.SetValue(asset, value);
				}
				return asset;
			}
		}

		private static Type FindType(string name)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type type = assembly.GetType(name);
				if (type != null) return type;
			}
			return null;
		}
	}
}
