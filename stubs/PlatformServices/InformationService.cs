// Stand-in for the device's information SDK: "net.connected" comes from this machine's network
// interfaces (one that is up and is not loopback).
using System.Linq;
using System.Net.NetworkInformation;
using Dalrovik.Platform.Core;

namespace PlatformServices
{
	public class InformationService : IInformationService
	{
		public bool Query(string key, out bool value)
		{
			value = false;
			if (key != "net.connected")
				return false;
			value = NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
			return true;
		}
	}
}
