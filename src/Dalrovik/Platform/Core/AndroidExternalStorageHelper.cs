/*
 * Reports whether external storage is available and where it is by calling two native functions
 * exported from the "game" library through P/Invoke.
 */
using System.Runtime.InteropServices;

using Dalrovik.Platform.Extensions;

namespace Dalrovik.Platform.Core
{
	public class AndroidExternalStorageHelper : IExternalStorageHelper
	{
		public bool IsAvailable
		{
			get
			{
				// The native int result is turned into a bool with the ToBool extension.
				return BFFilesystemExternalStorageAvailable().ToBool();
			}
		}

		public string ExternalStoragePath { get { return BFFilesystemExternalStoragePath(); } }

		[DllImport("game")]
		private static extern int BFFilesystemExternalStorageAvailable();

		[DllImport("game")]
		private static extern string BFFilesystemExternalStoragePath();
	}
}
