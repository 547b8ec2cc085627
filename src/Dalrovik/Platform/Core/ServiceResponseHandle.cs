using System;
using System.Runtime.InteropServices;

using Dalrovik.Platform.Extensions;

namespace Dalrovik.Platform.Core
{
	/// <summary>
	/// Carries a ServiceResponse through native code as a pointer; the native callback hands the
	/// pointer back, Fulfill completes the response and frees the handle.
	/// </summary>
	public class ServiceResponseHandle<T>
	{
		private readonly ServiceResponse<T> response = new ServiceResponse<T>();
		private GCHandle handle;

		public ServiceResponse<T> ServiceResponse { get { return this.response; } }

		public IntPtr GCHandleAsIntPtr
		{
			get
			{
				if (!this.handle.IsAllocated)
					this.handle = GCHandle.Alloc(this);
				return GCHandle.ToIntPtr(this.handle);
			}
		}

		/// <summary>
		/// Null for a pointer that is not a live handle of this type.
		/// </summary>
		public static ServiceResponseHandle<T> ServiceResponseHandleFromIntPtr(IntPtr ptr)
		{
			GCHandle gcHandle;
			if (!ptr.GetGCHandle(out gcHandle))
				return null;
			return gcHandle.Target as ServiceResponseHandle<T>;
		}

		public void Fulfill(T code)
		{
			if (this.handle.IsAllocated)
				this.handle.Free();
			this.response.Fulfill(code);
		}
	}
}
