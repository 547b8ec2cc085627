// Stand-in for the Thrift runtime's Thrift.Transport.TTransport: the byte channel a protocol reads and writes.
using System;
using System.IO;

namespace Thrift.Transport
{
	public abstract class TTransport : IDisposable
	{
		public abstract bool IsOpen { get; }

		public abstract void Open();

		public abstract void Close();

		public abstract int Read(byte[] buf, int off, int len);

		public abstract void Write(byte[] buf, int off, int len);

		/// <summary>
		/// Reads exactly len bytes; running out of data ends in an EndOfStreamException (an IOException, which
		/// a Processor takes as the end of its input).
		/// </summary>
		public int ReadAll(byte[] buf, int off, int len)
		{
			int got = 0;
			while (got < len)
			{
				int n = Read(buf, off + got, len - got);
				if (n <= 0)
				{
					throw new EndOfStreamException(string.Format("transport ended after {0} of {1} bytes", got, len));
				}
				got += n;
			}
			return got;
		}

		/// <summary>
		/// A transport that buffers nothing has nothing to flush.
		/// </summary>
		public virtual void Flush()
		{
		}

		/// <summary>
		/// Asynchronous flushing belongs to the transports that offer it; the others refuse it.
		/// </summary>
		public virtual IAsyncResult BeginFlush(AsyncCallback callback, object state)
		{
			throw new NotSupportedException(GetType().Name + " does not flush asynchronously");
		}

		public virtual void EndFlush(IAsyncResult asyncResult)
		{
			throw new NotSupportedException(GetType().Name + " does not flush asynchronously");
		}

		public void Dispose()
		{
			Dispose(true);
		}

		protected abstract void Dispose(bool disposing);
	}
}
