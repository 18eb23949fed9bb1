// Stands in for JsonFx.Json.JsonIgnoreAttribute (JsonFx library): marks a member JSON leaves out.
namespace JsonFx.Json
{
	using System;

	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class JsonIgnoreAttribute : Attribute
	{
	}
}
