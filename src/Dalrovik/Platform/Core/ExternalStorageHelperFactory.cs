/*
 * Make always builds a new Android-backed helper and performs no platform check.
 */
namespace Dalrovik.Platform.Core
{
	public class ExternalStorageHelperFactory
	{
		public static IExternalStorageHelper Make()
		{
			return new AndroidExternalStorageHelper();
		}
	}
}
