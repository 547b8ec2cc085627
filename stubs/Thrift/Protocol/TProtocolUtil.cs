// Stand-in for the Thrift runtime's Thrift.Protocol.TProtocolUtil and TProtocolException.
namespace Thrift.Protocol
{
	public class TProtocolException : TException
	{
		/// <summary>
		/// The data read does not make the struct or message it should (a required field missing, a bad
		/// size or header).
		/// </summary>
		public const int INVALID_DATA = 1;

		public TProtocolException(int type) : this(type, "invalid data")
		{
		}

		public TProtocolException(int type, string message) : base(message)
		{
			this.Type = type;
		}

		public int Type { get; private set; }
	}

	public static class TProtocolUtil
	{
		/// <summary>
		/// Reads past one value of the given type, so a field this side does not know leaves the stream at
		/// the next field.
		/// </summary>
		public static void Skip(TProtocol prot, TType type)
		{
			switch (type)
			{
				case TType.Bool:
					prot.ReadBool();
					break;
				case TType.Byte:
					prot.ReadByte();
					break;
				case TType.I16:
					prot.ReadI16();
					break;
				case TType.I32:
					prot.ReadI32();
					break;
				case TType.I64:
					prot.ReadI64();
					break;
				case TType.Double:
					prot.ReadDouble();
					break;
				case TType.String:
					prot.ReadBinary();
					break;
				case TType.Struct:
					prot.ReadStructBegin();
					while (true)
					{
						TField field = prot.ReadFieldBegin();
						if (field.Type == TType.Stop)
						{
							break;
						}
						Skip(prot, field.Type);
						prot.ReadFieldEnd();
					}
					prot.ReadStructEnd();
					break;
				case TType.Map:
					TMap map = prot.ReadMapBegin();
					for (int i = 0; i < map.Count; i++)
					{
						Skip(prot, map.KeyType);
						Skip(prot, map.ValueType);
					}
					prot.ReadMapEnd();
					break;
				// A set has the same header as a list on the wire.
				case TType.Set:
				case TType.List:
					TList list = prot.ReadListBegin();
					for (int i = 0; i < list.Count; i++)
					{
						Skip(prot, list.ElementType);
					}
					prot.ReadListEnd();
					break;
				default:
					throw new TProtocolException(TProtocolException.INVALID_DATA, "unknown type " + type);
			}
		}
	}
}
