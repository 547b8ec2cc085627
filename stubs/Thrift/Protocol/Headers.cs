// Stand-in for the Thrift runtime's wire headers: TType, TMessageType, TStruct, TField, TList, TMap, TMessage.
namespace Thrift.Protocol
{
	/// <summary>
	/// Type codes as the binary protocol writes them.
	/// </summary>
	public enum TType : byte
	{
		Stop = 0,
		Bool = 2,
		Byte = 3,
		Double = 4,
		I16 = 6,
		I32 = 8,
		I64 = 10,
		String = 11,
		Struct = 12,
		Map = 13,
		Set = 14,
		List = 15
	}

	/// <summary>
	/// Oneway (4) is not defined here, unlike Thrift's TMessageType, so a received oneway header
	/// casts to an unnamed value.
	/// </summary>
	public enum TMessageType
	{
		Call = 1,
		Reply = 2,
		Exception = 3
	}

	public struct TStruct
	{
		public TStruct(string name)
		{
			this.Name = name;
		}

		public string Name { get; set; }
	}

	public struct TField
	{
		public TField(string name, TType type, short id)
		{
			this.Name = name;
			this.Type = type;
			this.ID = id;
		}

		public string Name { get; set; }
		public TType Type { get; set; }
		public short ID { get; set; }
	}

	public struct TList
	{
		public TList(TType elementType, int count)
		{
			this.ElementType = elementType;
			this.Count = count;
		}

		public TType ElementType { get; set; }
		public int Count { get; set; }
	}

	public struct TMap
	{
		public TMap(TType keyType, TType valueType, int count)
		{
			this.KeyType = keyType;
			this.ValueType = valueType;
			this.Count = count;
		}

		public TType KeyType { get; set; }
		public TType ValueType { get; set; }
		public int Count { get; set; }
	}

	public struct TMessage
	{
		public TMessage(string name, TMessageType type, int seqid)
		{
			this.Name = name;
			this.Type = type;
			this.SeqID = seqid;
		}

		public string Name { get; set; }
		public TMessageType Type { get; set; }
		public int SeqID { get; set; }
	}
}
