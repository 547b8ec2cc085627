// Stand-in for the device's information SDK: "net.connected" is the device's connection, a setting
// of this stand-in (connected unless told otherwise), not this machine's network.
using Dalrovik.Platform.Core;

namespace PlatformServices
{
	public class InformationService : IInformationService
	{
		/// <summary>
		/// Whether the device is connected; a run or test without a connection clears it.
		/// </summary>
		public bool Connected = true;

		public bool Query(string key, out bool value)
		{
			value = false;
			if (key != "net.connected")
				return false;
			value = Connected;
			return true;
		}
	}
}
