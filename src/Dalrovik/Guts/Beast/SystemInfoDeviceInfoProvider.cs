/*
 * Device details for account creation, read from Unity's SystemInfo, with fixed values for time
 * zone, country and language. CreateMetadata copies them into a new AccountMetadata.
 */
using UnityEngine;
using Dalrovik.Guts.Beast.Core;
using Dalrovik.Guts.Beast.Accounts;

namespace Dalrovik.Guts.Beast
{
	public class SystemInfoDeviceInfoProvider : IDeviceInfoProvider
	{
		public SystemInfoDeviceInfoProvider ()
		{
		}
		public string DeviceType
		{
			get { return SystemInfo.deviceModel; }
		}
		public string DeviceName
		{
			get {return SystemInfo.deviceName; }
		}
		/// <summary>
		/// IDFA and InstallId both return the same device identifier from SystemInfo.
		/// </summary>
		public string IDFA
		{
			get {return SystemInfo.deviceUniqueIdentifier; }
		}
		public string TimeZone
		{
			get {return "America/Denver"; }
		}
		public string Country
		{
			get { return "US"; }
		}
		public string Language
		{
			get { return "en"; }
		}
		public string OS
		{
			get { return SystemInfo.operatingSystem; }
		}

		public string InstallId
		{
			get { return SystemInfo.deviceUniqueIdentifier; }
		}

		/// <summary>
		/// Each call reads the values again and builds a new object. The device name is used as
		/// both the display name and the device info name.
		/// </summary>
		public AccountMetadata CreateMetadata()
		{
			var metadata = new AccountMetadata();
			metadata.DisplayName = this.DeviceName;
			metadata.DeviceInfo = new DeviceInfo();
			metadata.DeviceInfo.Name = this.DeviceName;
			metadata.DeviceInfo.Idfa = this.IDFA;
			metadata.DeviceInfo.Os = this.OS;
			
			metadata.LocaleInfo = new LocaleInfo ();
			metadata.LocaleInfo.TimeZone = this.TimeZone;
			metadata.LocaleInfo.CountryCode = this.Country;
			metadata.LocaleInfo.LanguageCode = this.Language;
			
			return metadata;
		}
	}
}
