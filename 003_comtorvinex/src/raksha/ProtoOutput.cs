namespace raksha
{
	using System;
	using System.IO;
	using System.Text;
	using raksha.impl;

	/// <summary>
	/// Writes protobuf wire data: each Write puts the key with its wire type, then the value.
	/// Arrays go as one length-delimited value holding all elements (an empty array as length 0,
	/// a null one not at all); nested records are length-delimited.
	/// </summary>
	public class ProtoOutput
	{
		private MemoryStream _stream = new MemoryStream();

		public byte[] ToArray()
		{
			return _stream.ToArray();
		}

		public void Write(int key, int value)
		{
			WriteHeader(key, WireFormat.Varint);
			WriteVarint((ulong)(long)value);
		}

		public void Write(int key, uint value)
		{
			WriteHeader(key, WireFormat.Varint);
			WriteVarint(value);
		}

		public void Write(int key, long value)
		{
			WriteHeader(key, WireFormat.Varint);
			WriteVarint((ulong)value);
		}

		public void Write(int key, ulong value)
		{
			WriteHeader(key, WireFormat.Varint);
			WriteVarint(value);
		}

		public void Write(int key, bool value)
		{
			WriteHeader(key, WireFormat.Varint);
			WriteVarint(value ? 1UL : 0UL);
		}

		public void Write(int key, float value)
		{
			WriteHeader(key, WireFormat.Fixed32);
			WriteLittleEndian((uint)BitConverter.SingleToInt32Bits(value), 4);
		}

		public void Write(int key, double value)
		{
			WriteHeader(key, WireFormat.Fixed64);
			WriteLittleEndian((ulong)BitConverter.DoubleToInt64Bits(value), 8);
		}

		/// <summary>
		/// A null string goes as an empty one.
		/// </summary>
		public void Write(int key, string value)
		{
			WriteHeader(key, WireFormat.LengthDelimited);
			WriteString(value);
		}

		public void Write(int key, ProtoItem value)
		{
			WriteHeader(key, WireFormat.LengthDelimited);
			WriteItem(value);
		}

		public void Write(int key, string[] values)
		{
			WriteBlock(key, values, WriteString);
		}

		public void Write(int key, uint[] values)
		{
			WriteBlock(key, values, delegate(uint value) { WriteVarint(value); });
		}

		public void Write(int key, float[] values)
		{
			WriteBlock(key, values, delegate(float value) { WriteLittleEndian((uint)BitConverter.SingleToInt32Bits(value), 4); });
		}

		/// <summary>
		/// Each element is length-delimited; a null element goes as an empty record.
		/// </summary>
		public void Write(int key, ProtoItem[] values)
		{
			WriteBlock(key, values, WriteItem);
		}

		public void WriteZ(int key, int value)
		{
			WriteHeader(key, WireFormat.Varint);
			WriteVarint(WireFormat.ZigZag(value));
		}

		public void WriteZ(int key, long value)
		{
			WriteHeader(key, WireFormat.Varint);
			WriteVarint(WireFormat.ZigZag(value));
		}

		public void WriteZ(int key, int[] values)
		{
			WriteBlock(key, values, delegate(int value) { WriteVarint(WireFormat.ZigZag(value)); });
		}

		public void Write(uint key, int value) { Write((int)key, value); }
		public void Write(uint key, uint value) { Write((int)key, value); }
		public void Write(uint key, long value) { Write((int)key, value); }
		public void Write(uint key, bool value) { Write((int)key, value); }
		public void Write(uint key, float value) { Write((int)key, value); }
		public void Write(uint key, double value) { Write((int)key, value); }
		public void Write(uint key, string value) { Write((int)key, value); }
		public void Write(uint key, ProtoItem value) { Write((int)key, value); }
		public void Write(uint key, string[] values) { Write((int)key, values); }
		public void Write(uint key, ProtoItem[] values) { Write((int)key, values); }

		/// <summary>
		/// All elements as one length-delimited value; a null array is not written.
		/// </summary>
		private void WriteBlock<T>(int key, T[] values, Action<T> writeElement)
		{
			if (values == null)
			{
				return;
			}
			WriteHeader(key, WireFormat.LengthDelimited);
			MemoryStream outer = StartBlock();
			foreach (T value in values)
			{
				writeElement(value);
			}
			EndBlock(outer);
		}

		private void WriteItem(ProtoItem value)
		{
			MemoryStream outer = StartBlock();
			if (value != null)
			{
				value.Write(this);
			}
			EndBlock(outer);
		}

		private void WriteString(string value)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(value ?? string.Empty);
			WriteVarint((ulong)bytes.Length);
			_stream.Write(bytes, 0, bytes.Length);
		}

		/// <summary>
		/// Sends the writes that follow to a new buffer until EndBlock puts it, length first, into
		/// the returned outer one.
		/// </summary>
		private MemoryStream StartBlock()
		{
			MemoryStream outer = _stream;
			_stream = new MemoryStream();
			return outer;
		}

		private void EndBlock(MemoryStream outer)
		{
			byte[] block = _stream.ToArray();
			_stream = outer;
			WriteVarint((ulong)block.Length);
			_stream.Write(block, 0, block.Length);
		}

		private void WriteHeader(int key, int wireType)
		{
			WriteVarint(((ulong)(uint)key << 3) | (uint)wireType);
		}

		private void WriteVarint(ulong value)
		{
			while (value >= 0x80)
			{
				_stream.WriteByte((byte)(value | 0x80));
				value >>= 7;
			}
			_stream.WriteByte((byte)value);
		}

		private void WriteLittleEndian(ulong value, int count)
		{
			for (int i = 0; i < count; i++)
			{
				_stream.WriteByte((byte)(value >> (8 * i)));
			}
		}
	}
}
