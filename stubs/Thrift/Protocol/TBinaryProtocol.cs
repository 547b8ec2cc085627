// Stand-in for the Thrift runtime's Thrift.Protocol.TBinaryProtocol: Thrift's binary wire format, big-endian.
using System;
using System.Buffers.Binary;
using System.Text;
using Thrift.Transport;

namespace Thrift.Protocol
{
	public class TBinaryProtocol : TProtocol
	{
		private const uint VERSION_MASK = 0xffff0000;
		private const uint VERSION_1 = 0x80010000;

		private readonly byte[] buf = new byte[8];

		public TBinaryProtocol(TTransport trans) : base(trans)
		{
		}

		/// <summary>
		/// Writes the strict header: version and type in one i32, then the name and the sequence id.
		/// </summary>
		public override void WriteMessageBegin(TMessage message)
		{
			WriteI32((int)(VERSION_1 | (uint)message.Type));
			WriteString(message.Name);
			WriteI32(message.SeqID);
		}

		public override void WriteMessageEnd()
		{
		}

		public override void WriteStructBegin(TStruct struc)
		{
		}

		public override void WriteStructEnd()
		{
		}

		public override void WriteFieldBegin(TField field)
		{
			WriteByte((byte)field.Type);
			BinaryPrimitives.WriteInt16BigEndian(buf, field.ID);
			Transport.Write(buf, 0, 2);
		}

		public override void WriteFieldEnd()
		{
		}

		public override void WriteFieldStop()
		{
			WriteByte((byte)TType.Stop);
		}

		public override void WriteListBegin(TList list)
		{
			WriteByte((byte)list.ElementType);
			WriteI32(list.Count);
		}

		public override void WriteListEnd()
		{
		}

		public override void WriteMapBegin(TMap map)
		{
			WriteByte((byte)map.KeyType);
			WriteByte((byte)map.ValueType);
			WriteI32(map.Count);
		}

		public override void WriteMapEnd()
		{
		}

		public override void WriteI32(int i32)
		{
			BinaryPrimitives.WriteInt32BigEndian(buf, i32);
			Transport.Write(buf, 0, 4);
		}

		public override void WriteString(string s)
		{
			WriteBinary(Encoding.UTF8.GetBytes(s));
		}

		public override void WriteBinary(byte[] b)
		{
			WriteI32(b.Length);
			Transport.Write(b, 0, b.Length);
		}

		private void WriteByte(byte b)
		{
			buf[0] = b;
			Transport.Write(buf, 0, 1);
		}

		/// <summary>
		/// Takes the strict header only: the version with the type in its low byte, the name, the sequence id.
		/// </summary>
		public override TMessage ReadMessageBegin()
		{
			int size = ReadI32();
			// This stub has no strict-read switch and rejects every header without the version
			// word, which Thrift's TBinaryProtocol accepts in its old form when strict reading is
			// off; the failure is INVALID_DATA here, where Thrift raises BAD_VERSION.
			if (((uint)size & VERSION_MASK) != VERSION_1)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA, "bad message version " + (uint)size);
			}
			string name = ReadString();
			return new TMessage(name, (TMessageType)(size & 0xff), ReadI32());
		}

		public override void ReadMessageEnd()
		{
		}

		public override TStruct ReadStructBegin()
		{
			return new TStruct();
		}

		public override void ReadStructEnd()
		{
		}

		public override TField ReadFieldBegin()
		{
			TType type = (TType)ReadByte();
			if (type == TType.Stop)
			{
				return new TField(null, TType.Stop, 0);
			}
			return new TField(null, type, ReadI16());
		}

		public override void ReadFieldEnd()
		{
		}

		public override TList ReadListBegin()
		{
			TType elementType = (TType)ReadByte();
			return new TList(elementType, ReadSize());
		}

		public override void ReadListEnd()
		{
		}

		public override TMap ReadMapBegin()
		{
			TType keyType = (TType)ReadByte();
			TType valueType = (TType)ReadByte();
			return new TMap(keyType, valueType, ReadSize());
		}

		public override void ReadMapEnd()
		{
		}

		public override bool ReadBool()
		{
			return ReadByte() == 1;
		}

		public override sbyte ReadByte()
		{
			Transport.ReadAll(buf, 0, 1);
			return (sbyte)buf[0];
		}

		public override short ReadI16()
		{
			Transport.ReadAll(buf, 0, 2);
			return BinaryPrimitives.ReadInt16BigEndian(buf);
		}

		public override int ReadI32()
		{
			Transport.ReadAll(buf, 0, 4);
			return BinaryPrimitives.ReadInt32BigEndian(buf);
		}

		public override long ReadI64()
		{
			Transport.ReadAll(buf, 0, 8);
			return BinaryPrimitives.ReadInt64BigEndian(buf);
		}

		public override double ReadDouble()
		{
			return BitConverter.Int64BitsToDouble(ReadI64());
		}

		public override string ReadString()
		{
			return Encoding.UTF8.GetString(ReadBinary());
		}

		public override byte[] ReadBinary()
		{
			return ReadBytes(ReadSize());
		}

		private int ReadSize()
		{
			int size = ReadI32();
			if (size < 0)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA, "negative size " + size);
			}
			return size;
		}

		private byte[] ReadBytes(int size)
		{
			byte[] bytes = new byte[size];
			Transport.ReadAll(bytes, 0, size);
			return bytes;
		}
	}
}
