// Stand-in for the Thrift runtime's exceptions: Thrift.TException and Thrift.TApplicationException.
using System;
using Thrift.Protocol;

namespace Thrift
{
	public class TException : Exception
	{
		public TException()
		{
		}

		public TException(string message) : base(message)
		{
		}
	}

	/// <summary>
	/// A failure of the call itself (no such method, no result), sent in place of a reply as the struct
	/// { 1: message, 2: type }.
	/// </summary>
	public class TApplicationException : TException
	{
		/// <summary>
		/// Thrift names the codes from 0 to 10, but only these three exist here, so any other code
		/// that Read takes stays an unnamed number.
		/// </summary>
		public enum ExceptionType
		{
			Unknown = 0,
			UnknownMethod = 1,
			MissingResult = 5
		}

		public TApplicationException(ExceptionType type, string message) : base(message)
		{
			this.Type = type;
		}

		public ExceptionType Type { get; private set; }

		public static TApplicationException Read(TProtocol iprot)
		{
			string message = null;
			ExceptionType type = ExceptionType.Unknown;
			iprot.ReadStructBegin();
			while (true)
			{
				TField field = iprot.ReadFieldBegin();
				if (field.Type == TType.Stop)
				{
					break;
				}
				if (field.ID == 1 && field.Type == TType.String)
				{
					message = iprot.ReadString();
				}
				else if (field.ID == 2 && field.Type == TType.I32)
				{
					type = (ExceptionType)iprot.ReadI32();
				}
				else
				{
					TProtocolUtil.Skip(iprot, field.Type);
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
			return new TApplicationException(type, message);
		}

		public void Write(TProtocol oprot)
		{
			oprot.WriteStructBegin(new TStruct("TApplicationException"));
			if (!string.IsNullOrEmpty(Message))
			{
				oprot.WriteFieldBegin(new TField("message", TType.String, 1));
				oprot.WriteString(Message);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldBegin(new TField("type", TType.I32, 2));
			oprot.WriteI32((int)Type);
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
	}
}
