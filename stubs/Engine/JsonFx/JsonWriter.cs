// Stand-in for the JsonFx library's JsonWriter: serializes public fields and properties through
// System.Text.Json. Not the library.
using System.Text.Json;

namespace JsonFx.Json
{
	public class JsonWriter
	{
		private static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

		public static string Serialize(object value)
		{
			return JsonSerializer.Serialize(value, value == null ? typeof(object) : value.GetType(), options);
		}
	}
}
