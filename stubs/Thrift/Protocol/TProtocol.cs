// Stand-in for the Thrift runtime's Thrift.Protocol.TProtocol, TBase and TAbstractBase: how structs meet the wire.
using System;
using Thrift.Transport;

namespace Thrift.Protocol
{
	/// <summary>
	/// A struct that writes itself.
	/// </summary>
	public interface TAbstractBase
	{
		void Write(TProtocol oprot);
	}

	/// <summary>
	/// A struct that writes itself and reads itself back.
	/// </summary>
	public interface TBase : TAbstractBase
	{
		void Read(TProtocol iprot);
	}

	/// <summary>
	/// Encodes values on a transport. Disposing the protocol disposes its transport.
	/// </summary>
	public abstract class TProtocol : IDisposable
	{
		protected TProtocol(TTransport trans)
		{
			this.Transport = trans;
		}

		public TTransport Transport { get; private set; }

		public void Dispose()
		{
			Transport.Dispose();
		}

		public abstract void WriteMessageBegin(TMessage message);
		public abstract void WriteMessageEnd();
		public abstract void WriteStructBegin(TStruct struc);
		public abstract void WriteStructEnd();
		public abstract void WriteFieldBegin(TField field);
		public abstract void WriteFieldEnd();
		public abstract void WriteFieldStop();
		public abstract void WriteListBegin(TList list);
		public abstract void WriteListEnd();
		public abstract void WriteMapBegin(TMap map);
		public abstract void WriteMapEnd();
		public abstract void WriteI32(int i32);
		public abstract void WriteString(string s);
		public abstract void WriteBinary(byte[] b);

		public abstract TMessage ReadMessageBegin();
		public abstract void ReadMessageEnd();
		public abstract TStruct ReadStructBegin();
		public abstract void ReadStructEnd();
		public abstract TField ReadFieldBegin();
		public abstract void ReadFieldEnd();
		public abstract TList ReadListBegin();
		public abstract void ReadListEnd();
		public abstract TMap ReadMapBegin();
		public abstract void ReadMapEnd();
		public abstract bool ReadBool();
		public abstract sbyte ReadByte();
		public abstract short ReadI16();
		public abstract int ReadI32();
		public abstract long ReadI64();
		public abstract double ReadDouble();
		public abstract string ReadString();
		public abstract byte[] ReadBinary();
	}
}
