// Stand-in for the Unity engine's SystemInfo, read from this machine.
using System;

namespace UnityEngine
{
	public static class SystemInfo
	{
		/// <summary>
		/// This machine's id (/etc/machine-id), else its host name.
		/// </summary>
		public static string deviceUniqueIdentifier
		{
			get
			{
				try
				{
					return System.IO.File.ReadAllText("/etc/machine-id").Trim();
				}
				catch (Exception)
				{
					return Environment.MachineName;
				}
			}
		}

		public static string deviceName { get { return Environment.MachineName; } }

		public static string deviceModel { get { return System.Runtime.InteropServices.RuntimeInformation.OSArchitecture.ToString(); } }

		public static string operatingSystem { get { return System.Runtime.InteropServices.RuntimeInformation.OSDescription; } }
	}
}
