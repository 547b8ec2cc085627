// Stand-in for the Thrift runtime's Thrift.Transport.TMemoryBuffer: bytes kept in memory, read in the order written.
using System;
using System.IO;

namespace Thrift.Transport
{
	public class TMemoryBuffer : TTransport
	{
		private readonly MemoryStream stream = new MemoryStream();
		private int readPosition;

		public TMemoryBuffer()
		{
		}

		/// <summary>
		/// A buffer holding buf, ready to be read.
		/// </summary>
		public TMemoryBuffer(byte[] buf)
		{
			stream.Write(buf, 0, buf.Length);
		}

		public override bool IsOpen
		{
			get { return true; }
		}

		public override void Open()
		{
		}

		public override void Close()
		{
		}

		/// <summary>
		/// Reads from where the last read stopped; writes always go to the end, so one buffer can be written by
		/// one side and read by the other.
		/// </summary>
		public override int Read(byte[] buf, int off, int len)
		{
			int n = Math.Min(len, (int)stream.Length - readPosition);
			Array.Copy(stream.GetBuffer(), readPosition, buf, off, n);
			readPosition += n;
			return n;
		}

		public override void Write(byte[] buf, int off, int len)
		{
			stream.Write(buf, off, len);
		}

		/// <summary>
		/// Everything written so far, read or not.
		/// </summary>
		public byte[] GetBuffer()
		{
			return stream.ToArray();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				stream.Dispose();
			}
		}
	}
}
