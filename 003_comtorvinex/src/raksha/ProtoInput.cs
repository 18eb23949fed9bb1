namespace raksha
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using raksha.impl;

	/// <summary>
	/// Reads protobuf wire data. ReadFieldHeader gives the next key of the current message, or 0 at
	/// its end; the ReadX member matching the field then reads its value. Arrays are one
	/// length-delimited value holding all elements, nested records each length-delimited.
	/// </summary>
	public class ProtoInput
	{
		/// <summary>
		/// A saved read position, taken at the start of a nested record so it can be scanned and
		/// then read again from its start.
		/// </summary>
		public class CheckpointItem
		{
			internal int position;
			internal int limit;
			internal int wireType;
		}

		private readonly byte[] _data;
		private int _position;
		private int _limit;
		private int _wireType;
		private int _key;
		private readonly RakshaRoot _root;

		public ProtoInput(byte[] data) : this(data, null)
		{
		}

		public ProtoInput(byte[] data, RakshaRoot root)
		{
			_data = data;
			_limit = data.Length;
			_root = root;
		}

		public int ReadFieldHeader()
		{
			if (_position >= _limit)
			{
				return 0;
			}
			ulong header = ReadVarint();
			_wireType = (int)(header & 7);
			_key = (int)(header >> 3);
			return _key;
		}

		/// <summary>
		/// Skips the value of the key just read.
		/// </summary>
		public void Skip()
		{
			switch (_wireType)
			{
				case WireFormat.Varint:
					ReadVarint();
					break;
				case WireFormat.Fixed64:
					Advance(8);
					break;
				case WireFormat.LengthDelimited:
					Advance(ReadLength());
					break;
				case WireFormat.Fixed32:
					Advance(4);
					break;
				default:
					throw new FormatException("raksha: unsupported wire type " + _wireType);
			}
		}

		/// <summary>
		/// Enters the nested record that comes next and saves the position before it.
		/// </summary>
		public CheckpointItem StartCheckPoint()
		{
			CheckpointItem checkpoint = new CheckpointItem();
			checkpoint.position = _position;
			checkpoint.wireType = _wireType;
			checkpoint.limit = EnterBlock();
			return checkpoint;
		}

		public void RestoreCheckpoint(CheckpointItem checkpoint)
		{
			_position = checkpoint.position;
			_limit = checkpoint.limit;
			_wireType = checkpoint.wireType;
		}

		public string ReadString()
		{
			int length = ReadLength();
			string value = Encoding.UTF8.GetString(_data, _position, length);
			Advance(length);
			return value;
		}

		public int ReadInt()
		{
			return (int)ReadVarint();
		}

		public int ReadIntZ()
		{
			return WireFormat.UnZigZag((uint)ReadVarint());
		}

		public uint ReadUint()
		{
			return (uint)ReadVarint();
		}

		public long ReadLong()
		{
			return (long)ReadVarint();
		}

		public long ReadLongZ()
		{
			return WireFormat.UnZigZag(ReadVarint());
		}

		public ulong ReadUlong()
		{
			return ReadVarint();
		}

		public bool ReadBool()
		{
			return ReadVarint() != 0;
		}

		public float ReadFloat()
		{
			return BitConverter.Int32BitsToSingle((int)ReadLittleEndian(4));
		}

		public double ReadDouble()
		{
			return BitConverter.Int64BitsToDouble((long)ReadLittleEndian(8));
		}

		public string[] ReadStrings()
		{
			return ReadBlock(ReadString);
		}

		/// <summary>
		/// Reads one length-delimited array, or, for an array written one key per element (enum
		/// arrays), this element and those of the same key that follow it directly.
		/// </summary>
		public uint[] ReadUints()
		{
			List<uint> values = new List<uint>();
			if (_wireType == WireFormat.Varint)
			{
				do
				{
					values.Add(ReadUint());
				}
				while (NextHeaderIs(_key, WireFormat.Varint));
				return values.ToArray();
			}
			return ReadBlock(ReadUint);
		}

		public int[] ReadIntsZ()
		{
			return ReadBlock(ReadIntZ);
		}

		public float[] ReadFloats()
		{
			return ReadBlock(ReadFloat);
		}

		/// <summary>
		/// Reads a nested record into a new instance of the type.
		/// </summary>
		public object ReadObject(Type type)
		{
			return ReadObject((ProtoItem)Activator.CreateInstance(type));
		}

		/// <summary>
		/// Reads a nested record into the given instance and returns it.
		/// </summary>
		public ProtoItem ReadObject(ProtoItem item)
		{
			int limit = EnterBlock();
			ReadMessage(item);
			_position = _limit;
			_limit = limit;
			return item;
		}

		public Array ReadObjects(Type type)
		{
			return ReadObjects(type, delegate(ProtoInput input) { return (ProtoItem)input.ReadObject(type); });
		}

		/// <summary>
		/// Reads an array of records, each created by the factory (e.g. a ReadAndCreate choosing the
		/// subclass), which gets the input at the element's length.
		/// </summary>
		public Array ReadObjects(Type type, Func<ProtoInput, ProtoItem> factory)
		{
			ProtoItem[] values = ReadBlock(delegate { return factory(this); });
			Array array = Array.CreateInstance(type, values.Length);
			Array.Copy(values, array, values.Length);
			return array;
		}

		/// <summary>
		/// Reads the keys of the current message into the item, giving a RakshaItem without a root
		/// this input's root.
		/// </summary>
		internal void ReadMessage(ProtoItem item)
		{
			RakshaItem rakshaItem = item as RakshaItem;
			if (rakshaItem != null && rakshaItem._root == null)
			{
				rakshaItem._root = _root;
			}
			item.ReadFields(this);
		}

		/// <summary>
		/// Reads past the next header when it is the given key and wire type; else stays put.
		/// </summary>
		private bool NextHeaderIs(int key, int wireType)
		{
			int start = _position;
			if (_position < _limit && ReadVarint() == (((ulong)(uint)key << 3) | (uint)wireType))
			{
				return true;
			}
			_position = start;
			return false;
		}

		/// <summary>
		/// Reads one length-delimited value as the elements that fill it.
		/// </summary>
		private T[] ReadBlock<T>(Func<T> readElement)
		{
			List<T> values = new List<T>();
			int limit = EnterBlock();
			while (_position < _limit)
			{
				values.Add(readElement());
			}
			_limit = limit;
			return values.ToArray();
		}

		private int EnterBlock()
		{
			int length = ReadLength();
			int limit = _limit;
			_limit = _position + length;
			return limit;
		}

		private int ReadLength()
		{
			int length = (int)ReadVarint();
			if (length < 0 || length > _limit - _position)
			{
				throw new FormatException("raksha: length past the end of the message");
			}
			return length;
		}

		private ulong ReadVarint()
		{
			ulong value = 0;
			for (int shift = 0; ; shift += 7)
			{
				if (_position >= _limit)
				{
					throw new FormatException("raksha: varint past the end of the message");
				}
				byte b = _data[_position++];
				value |= (ulong)(b & 0x7F) << shift;
				if ((b & 0x80) == 0)
				{
					return value;
				}
			}
		}

		private ulong ReadLittleEndian(int count)
		{
			int start = _position;
			Advance(count);
			ulong value = 0;
			for (int i = count - 1; i >= 0; i--)
			{
				value = (value << 8) | _data[start + i];
			}
			return value;
		}

		private void Advance(int count)
		{
			if (count > _limit - _position)
			{
				throw new FormatException("raksha: value past the end of the message");
			}
			_position += count;
		}
	}
}
