/*
 * Stub helper that always reports storage as unavailable and gives a null path.
 */
namespace Dalrovik.Platform.Core
{
	public class NullExternalStorageHelper : IExternalStorageHelper
	{
		public bool IsAvailable
		{
			get { return false; }
		}

		public string ExternalStoragePath
		{
			get { return null; }
		}
	}
}
