/*
 * Unity component that owns a Beast for the life of its GameObject. Start calls ResetBeast and
 * then the AfterBeastInit hook. ResetBeast builds an environment, device info, account providers
 * and a server connection through virtual factory methods, and hands them, with the installed
 * services, to a new Beast. Update passes each frame on to the Beast so its routines advance, and
 * OnDestroy shuts it down. A subclass changes one part of the setup by overriding the matching
 * factory method.
 */
using UnityEngine;
using System.Net;
using System.Collections.Generic;
using Dalrovik.Platform.Coroutines;
using Dalrovik.Guts.Logging;
using Dalrovik.Guts.Beast.Accounts;

namespace Dalrovik.Guts.Beast
{
	public class BeastBehavior : MonoBehaviour
	{
	    public int LocalhostServerPort = 8080;
		public string DevServerURL = "localhost:8080";
		public string StagingServerURL = "localhost:8080";
		public string ProductionServerURL = "localhost:8080";
		
        [Tooltip("Server environment to use for device builds. In the editor, 'Editor Server' takes priority.")]
		public ServerEnvironment DeviceServerEnvironment = ServerEnvironment.Dev;

		private Beast beast;
		private IEnvironment environ;

		public Beast Beast { get { return beast; } }
		public IEnvironment Environ { get { return environ; } }

		public virtual void Start()
		{
			ResetBeast();
			AfterBeastInit();
		}

		/// <summary>
		/// Can be called again at run time. The old instance is shut down first so its routines and
		/// worker stop before the new one replaces it.
		/// </summary>
		public void ResetBeast()
		{
			// shutdown beast if it's already being hosted
			if (beast != null)
			{
				beast.Shutdown ();
				beast = null;
			}

			// environment
			ClientVersion clientVersion = GetClientVersion();
			ILogger logger = GetLogger();
			environ = GetEnvironment( clientVersion, logger );

			// device info
			var deviceInfo = GetDeviceInfoProvider( environ );

			// account providers
			var accountProviders = GetAccountProviders(environ, deviceInfo);

			// server connection
			var serverConnection = GetServerConnection(environ, deviceInfo);

			beast = new Beast();
			// With the default GetInstalledServices, every reset gets a fresh registry.
			beast.Init( GetInstalledServices(), environ, serverConnection, accountProviders );
		}

		public virtual ServiceRegistry GetInstalledServices()
		{
			// install services
			ServiceRegistry serviceRegistry = new ServiceRegistry();
			AccountsService.Install( serviceRegistry );
			ProfilesService.Install( serviceRegistry );
			GamesService.Install( serviceRegistry );
			return serviceRegistry;
		}

		public virtual ClientVersion GetClientVersion()
		{
			string keyText = "CHANGEME";
			ClientVersion clientVersion = new ClientVersion ("0.1.0", keyText);
			return clientVersion;
		}

		public virtual ILogger GetLogger()
		{
			return new UnityConsoleLogger();
		}

		public virtual ServerEnvironment GetServerEnvironment()
		{
				return DeviceServerEnvironment;
		}

		public virtual Guts.Beast.IEnvironment GetEnvironment(ClientVersion clientVersion, ILogger logger)
		{
			var serverEnvironment = GetServerEnvironment();
			string endpoint = string.Empty;
			switch (serverEnvironment)
			{
			case ServerEnvironment.Localhost:
				endpoint = string.Format("http://{0}:{1}/beast", System.Net.Dns.GetHostName(), LocalhostServerPort);
				break;
			case ServerEnvironment.Dev:
				endpoint = string.Format("http://{0}/beast", DevServerURL );
				break;
			case ServerEnvironment.Staging:
				endpoint = string.Format("http://{0}/beast", StagingServerURL );
				break;	
			case ServerEnvironment.Production:
				endpoint = string.Format("http://{0}/beast", ProductionServerURL );
				break;
			}

			return new DefaultEnvironment (clientVersion, new System.Uri(endpoint), logger);
		}

		public virtual IDeviceInfoProvider GetDeviceInfoProvider(IEnvironment environ)
		{
			return new SystemInfoDeviceInfoProvider ();
		}

		/// <summary>
		/// By default only one device-based account provider, built from the device info, is
		/// offered.
		/// </summary>
		public virtual IList<IAccountProvider> GetAccountProviders(IEnvironment environ, IDeviceInfoProvider deviceInfo)
		{
			return new List<IAccountProvider>() { new DeviceAccountProvider(deviceInfo) };
		}

		public virtual Guts.Beast.IServerConnection GetServerConnection(IEnvironment environ, IDeviceInfoProvider deviceInfo)
		{
			return new BestHttpServerConnection(environ);
		}

		public virtual void AfterBeastInit()
		{
		}

		/// <summary>
		/// Shuts the Beast down when Unity destroys the component so its routines stop.
		/// </summary>
		public virtual void OnDestroy()
		{
		  if (beast != null)
		  {
		    beast.Shutdown();
		    beast = null;
		  }
		}

		public virtual void Update()
		{
			if (beast != null)
			{
				beast.Update ();
			}
		}
	}
}
