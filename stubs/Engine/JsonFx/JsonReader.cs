// Stand-in for the JsonFx library's JsonReader: reads JSON into public fields and properties
// through System.Text.Json. Not the library.
using System.Text.Json;

namespace JsonFx.Json
{
	public class JsonReader
	{
		private static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

		public static T Deserialize<T>(string value)
		{
			return JsonSerializer.Deserialize<T>(value, options);
		}
	}
}
