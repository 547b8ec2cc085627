using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Dalrovik.Platform.Extensions
{
	public static class IntPtrExtensions
	{
		/// <summary>
		/// False for a null pointer or one that is no allocated GCHandle.
		/// </summary>
		public static bool GetGCHandle(this IntPtr ptr, out GCHandle handle)
		{
			handle = default(GCHandle);
			if (ptr == IntPtr.Zero)
				return false;
			try
			{
				handle = GCHandle.FromIntPtr(ptr);
			}
			catch (InvalidOperationException)
			{
				return false;
			}
			return handle.IsAllocated;
		}

		/// <summary>
		/// Reads length bytes of UTF-8 text from native memory.
		/// </summary>
		public static string IntPtrByteArrayToString(this IntPtr ptr, int length)
		{
			var bytes = new byte[length];
			Marshal.Copy(ptr, bytes, 0, length);
			return Encoding.UTF8.GetString(bytes);
		}
	}
}
