namespace raksha
{
	/// <summary>
	/// A record on the wire: protobuf format, one varint key (field number and wire type) before
	/// each value, nested records length-delimited. ReadKey gets each key of the record in turn.
	/// </summary>
	public abstract class ProtoItem
	{
		protected virtual void ReadKey(int _key, ProtoInput _input)
		{
			_input.Skip();
		}

		public virtual void Write(ProtoOutput _output)
		{
		}

		/// <summary>
		/// Reads keys until the end of the current message (key 0).
		/// </summary>
		internal void ReadFields(ProtoInput _input)
		{
			int key;
			while ((key = _input.ReadFieldHeader()) != 0)
			{
				ReadKey(key, _input);
			}
		}

		public byte[] ToBytes()
		{
			ProtoOutput output = new ProtoOutput();
			Write(output);
			return output.ToArray();
		}

		public static T FromBytes<T>(byte[] data) where T : ProtoItem, new()
		{
			return FromBytes<T>(data, null);
		}

		/// <summary>
		/// Reads a record written by ToBytes; RakshaItems read get the given root.
		/// </summary>
		public static T FromBytes<T>(byte[] data, RakshaRoot root) where T : ProtoItem, new()
		{
			T item = new T();
			new ProtoInput(data, root).ReadMessage(item);
			return item;
		}
	}
}
