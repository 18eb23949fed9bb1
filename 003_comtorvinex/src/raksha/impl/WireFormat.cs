namespace raksha.impl
{
	/// <summary>
	/// Protobuf wire types and the zigzag mapping used by the Z forms of ProtoInput and ProtoOutput.
	/// </summary>
	public static class WireFormat
	{
		public const int Varint = 0;
		public const int Fixed64 = 1;
		public const int LengthDelimited = 2;
		public const int Fixed32 = 5;

		public static uint ZigZag(int value)
		{
			return (uint)((value << 1) ^ (value >> 31));
		}

		public static ulong ZigZag(long value)
		{
			return (ulong)((value << 1) ^ (value >> 63));
		}

		public static int UnZigZag(uint value)
		{
			return (int)(value >> 1) ^ -(int)(value & 1);
		}

		public static long UnZigZag(ulong value)
		{
			return (long)(value >> 1) ^ -(long)(value & 1);
		}
	}
}
